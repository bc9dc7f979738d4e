/*
 * Writes and reads the trailing footer of a ladder or FBD program file: the program-level settings
 * block followed by optional sections for subroutines, remote hosts, e-mail, web-server settings,
 * text table and expansion modules. Each writer appends its sections to the FileStream in a fixed
 * order, and the matching reader must consume them in that same order because nothing in the
 * stream marks where one section ends. WriteProgramFooter gathers the first settings into a
 * DataBuffer, flushes it in one write, then appends the key matrix directly. On the read side, the
 * stored file version and end-of-stream checks decide which sections are present. Any read failure
 * resets the affected settings and shows a warning instead of propagating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CommonInterfaces;
using WindLDR.CommonClasses;
using WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization.ExpansionModules;

namespace WindLDR.Serialization
{
    /// <summary>
    /// A ladder footer is read or written as one call on an open stream. The constructor's file
    /// version affects only the read methods.
    /// </summary>
    public class LadderFooterSerializer
    {
        private const int FUDGEFACTOR = 1;

        /// <summary>
        /// Version of the file being read, compared against thresholds such as 7, 9, 12, 130, 140,
        /// 142 and 150 to decide which footer fields exist. The initial 11 holds only until the
        /// constructor overwrites it.
        /// </summary>
        private int fileVersion = 11;


        /// <summary>
        /// Pass the version taken from the file header when reading. The write methods ignore it
        /// and always emit the full layout.
        /// </summary>
        public LadderFooterSerializer(int ladderFileVersion)
        {
            fileVersion = ladderFileVersion;
        }

        /// <summary>
        /// Section order is program footer, subroutines, remote hosts, address book, e-mails,
        /// custom HTML settings (expandable PLC only), text table, then expansion modules.
        /// ReadLadderFooter expects exactly this order, so any new section must be added in the
        /// same place on both sides.
        /// </summary>
        public void WriteLadderFooter(FileStream a_FileStream, ILadder a_Ladder)
        {
            DataBuffer footerData = new DataBuffer();

            WriteProgramFooter(a_FileStream, a_Ladder, footerData);

            if (a_Ladder.SubroutineCount >= 0) // always save subroutine data 
            {
                BinaryWriter l_binaryWriter = new BinaryWriter(a_FileStream);
                // The count is written as four raw bytes, which the reader takes back with
                // ReadInt32, so both sides share the same byte order.
                l_binaryWriter.Write(BitConverter.GetBytes(a_Ladder.SubroutineCount));

                foreach (KeyValuePair<int, string> kvp in a_Ladder.SubroutineInfoList)
                {
                    String label = kvp.Value;
                    // Each label is stored as a one-byte UTF-8 byte count followed by its bytes.
                    // The reader uses that byte to size its buffer.
                    l_binaryWriter.Write((Byte)Encoding.UTF8.GetByteCount(label));
                    l_binaryWriter.Write(Encoding.UTF8.GetBytes(label));
                }
            }

            IRemoteHostList remoteHostList = ((IProgramEditor)a_Ladder).RemoteHostList;

            if (remoteHostList != null)
            {
                RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                remoteHostListSerializer.WriteRemoteHostList(remoteHostList, a_FileStream);
            }

            IEmailAddressBook emailAddressBook = a_Ladder.EmailAddressBook;

            if (emailAddressBook != null)
            {
                EmailAddressBookSerializer emailAddressBookSerializer = new EmailAddressBookSerializer();
                emailAddressBookSerializer.WriteEmailAddressBook(emailAddressBook, a_FileStream);
            }

            IEmails emails = a_Ladder.Emails;

            if (emails != null)
            {
                EmailsSerializer emailsSerializer = new EmailsSerializer();
                emailsSerializer.WriteEmails(emails, a_FileStream, a_Ladder);
            }

            // These web-server fields are written only for an expandable PLC, which matches the
            // reader's PLC-type check. The cast inside WriteCustomHtmlSettings requires its
            // function area settings to be FAS_FC5A_Book.
            if (((IProgramEditor)a_Ladder).GetPlc() != null && ((IProgramEditor)a_Ladder).GetPlc().GetPLCType() == EnumPLCTypes.WINDLDR_EXPANDABLE)
            {
                WriteCustomHtmlSettings(a_FileStream, a_Ladder);
            }

            ITextTable textTable = ((IProgramEditor)a_Ladder).TextList;

            if (textTable != null)
            {
                TextTableSerializer textTableSerializer = new TextTableSerializer();
                textTableSerializer.WriteTextTable(textTable, a_FileStream);
            }

            IExpansionModulesInfo expMod = a_Ladder.ExpansionModulesInfo;

            if (expMod != null)
            {
                ExpansionModulesInfoSerializer expModSerializer = new ExpansionModulesInfoSerializer();
                expModSerializer.WriteExpansionModulesInfo(expMod, a_FileStream);
            }
        }

        /// <summary>
        /// The FBD footer is the shared program footer plus only the remote host list and text
        /// table. ReadFBDFooter reads them back in that order.
        /// </summary>
        public void WriteFBDFooter(FileStream a_FileStream, IProgramEditor a_Ladder)
        {
            DataBuffer footerData = new DataBuffer();

            WriteProgramFooter(a_FileStream, a_Ladder, footerData);


            IRemoteHostList remoteHostList = a_Ladder.RemoteHostList;

            if (remoteHostList != null)
            {
                RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                remoteHostListSerializer.WriteRemoteHostList(remoteHostList,
                    a_FileStream); // write the remote host list settings
            }

            ITextTable textTable = a_Ladder.TextList;

            if (textTable != null)
            {
                TextTableSerializer textTableSerializer = new TextTableSerializer();
                textTableSerializer.WriteTextTable(textTable, a_FileStream); // write the text table
            }
        }

        /// <summary>
        /// The buffer receives the ex-data word or settings, an integer 1 that the reader checks as
        /// a marker, the document width and height, then the Modbus unit-id block. The buffer goes
        /// to the stream in one write, and the key matrix is written straight to the stream after
        /// it.
        /// </summary>
        private void WriteProgramFooter(FileStream a_FileStream, IProgramEditor a_Ladder, DataBuffer buffer)
        {
            // A UInt16 0 stands in when no preset range is used, so the reader always finds a type
            // word here. Zero tells the reader that no ex-data settings follow.
            if (a_Ladder.ExDataRegisterSettings != null)
            {
                if (a_Ladder.ExDataRegisterSettings.UsePresetRange1 ||
                    a_Ladder.ExDataRegisterSettings.UsePresetRange2)
                {
                    ExDataRegisterSerializer exDataRegisterSerializer = new ExDataRegisterSerializer();
                    exDataRegisterSerializer.WriteExDataRegisterSettingsToLadderFile(
                        buffer, a_Ladder.ExDataRegisterSettings);
                }
                else
                {
                    buffer.Add((UInt16)0); // Dummy.
                }
            }
            else
            {
                buffer.Add((UInt16)0); // Dummy.
            }

            // This 1 is read back with ReadInt32 in ReadProgramFooter, and any other value makes
            // the read fail with a warning.
            buffer.Add(1);

            Size size = a_Ladder.GetDocumentSize();
            buffer.Add(size.Width);
            buffer.Add(size.Height);

            if (a_Ladder.GetPlc() != null)
            {
                if (a_Ladder.GetPlc().IsFc5a() || a_Ladder.GetPlc().IsFT1A())
                {
                    // The Hashtable maps slot keys to lists of unit ids. Only FC5A and FT1A PLCs
                    // store this block, and every other case writes a single UInt16 0 count.
                    Hashtable hash = a_Ladder.GetModbusInfo();
                    // The header holds the total number of unit ids across all slots, not the
                    // number of slots. For slots holding 3 and 2 ids it is 5, which the reader
                    // uses to know when to stop reading groups.
                    UInt16 numUnitIds = 0;
                    // number of unit ids
                    foreach (DictionaryEntry entry in hash)
                    {
                        List<UInt16> unitIds = (List<UInt16>) entry.Value;
                        numUnitIds = Convert.ToUInt16(numUnitIds + unitIds.Count);
                    }

                    buffer.Add(numUnitIds);

                    foreach (DictionaryEntry entry in hash)
                    {
                        List<UInt16> unitIds = (List<UInt16>) entry.Value;
                        UInt16 numUnits = (UInt16) unitIds.Count;
                        int key = (int) entry.Key;
                        // Each slot key from 2 to 10 is written as a code that ReadProgramFooter's
                        // switch maps back to the same key. A key outside that range writes no
                        // code before its count.
                        switch (key)
                        {
                            case 2: buffer.Add((UInt16)117); break;
                            case 3: buffer.Add((UInt16)136); break;
                            case 4: buffer.Add((UInt16)137); break;
                            case 5: buffer.Add((UInt16)138); break;
                            case 6: buffer.Add((UInt16)139); break;
                            case 7: buffer.Add((UInt16)140); break;
                            case 8: buffer.Add((UInt16)145); break;
                            case 9: buffer.Add((UInt16)146); break;
                            case 10: buffer.Add((UInt16)147); break;
                        }

                        buffer.Add(numUnits);

                        // Each group is laid out as code, count, then that many unit ids, all as
                        // UInt16 values.
                        for (UInt16 i = 0; i < numUnits; i++)
                        {
                            buffer.Add(unitIds[i]);
                        }
                    }
                }
                else
                {
                    buffer.Add((UInt16)0);
                }
            }
            else
            {
                buffer.Add((UInt16)0);
            }

            try
            {
                // The whole buffered block is written at once, so none of it reaches the stream
                // before the Modbus section has been built.
                a_FileStream.Write(buffer.GetDataBuffer(), 0, buffer.Size);
                buffer.Close();
            }
            catch (Exception)
            {
                throw;
            }
            
            // A null PLC skips the key matrix entirely. The reader, however, calls GetPlc()
            // unconditionally for version 12 and above.
            if (a_Ladder.GetPlc() != null)
            {
                // The key matrix is written only when a PLC is set. The reader, from version 12
                // on, expects it for every PLC that is not OpenNet, so it is written for each of them:
                // settings that keep none (OpenNet's, whose PLC reports FC4A_MICRO_SMART) write an empty one.
                IKeyMatrixSettings keyMatrixSettings = a_Ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix ?? new KeyMatrixSettings();

                if (a_Ladder.GetPlc().IsOpenNet() == false)
                {
                    KeyMatrixSerializer keyMatrixSerializer = new KeyMatrixSerializer();
                    keyMatrixSerializer.WriteKeyMatrixSettings(keyMatrixSettings, a_FileStream);
                }
            }
        }

        /// <summary>
        /// Reading starts with the program footer, then the sections added in version 140 and
        /// later. Each later group is read only if its version threshold is met and bytes remain.
        /// Both catch blocks reset the ex-data, Modbus and key-matrix settings and show the same
        /// localized warning, so a bad footer leaves a usable program rather than an exception.
        /// </summary>
        public void ReadLadderFooter(FileStream a_fileStream, ILadder a_Ladder)
        {
            // Closing this reader in the finally block also closes a_fileStream, so the caller
            // cannot read further from the stream after this method returns.
            BinaryReader l_binaryReader = new BinaryReader(a_fileStream);

            try
            {
                ReadProgramFooter(a_fileStream, a_Ladder, l_binaryReader);

                // The end-of-stream test lets a file that stops after the program footer load
                // without the newer sections.
                if (fileVersion >= 140 && l_binaryReader.BaseStream.Position != l_binaryReader.BaseStream.Length)
                {
                    Int32 l_numSubroutines = l_binaryReader.ReadInt32();

                    for (int i = 0; i < l_numSubroutines; i++)
                    {
                        // This length byte sizes the buffer, so labels hold at most 255 encoded
                        // bytes.
                        int length = l_binaryReader.ReadByte();
                        byte[] data = new byte[length];

                        for (int j = 0; j < length; j++)
                        {
                            data[j] = l_binaryReader.ReadByte();
                        }

                        string str = GlobalObjects.FileEncoding.GetString(data);
                        // The first space-separated token of the label is parsed as the subroutine
                        // number and used as the key, while the whole label is kept as the value.
                        // For example, "3 Init" is stored under key 3. An empty label or a
                        // non-numeric first token throws, which ends in the general catch.
                        string tmp = str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];

                        a_Ladder.SubroutineInfoList.Add(Int32.Parse(tmp), str);
                    }

                    RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                    IRemoteHostList remoteHostList = new RemoteHostList();
                    // The serializer's result replaces the freshly constructed list, so only what
                    // was read from the file is assigned.
                    remoteHostList = remoteHostListSerializer.ReadRemoteHostList(a_fileStream);
                    
                    ((IProgramEditor) a_Ladder).RemoteHostList = remoteHostList;

                    EmailAddressBookSerializer emailAddressBookSerializer = new EmailAddressBookSerializer();
                    IEmailAddressBook emailAddressBook = new EmailAddressBook();
                    emailAddressBook = emailAddressBookSerializer.ReadEmailAddressBook(a_fileStream);

                    a_Ladder.EmailAddressBook = emailAddressBook;

                    EmailsSerializer emailsSerializer = new EmailsSerializer(a_Ladder, fileVersion);
                    IEmails emails = new Emails();
                    emails = emailsSerializer.ReadEmailAddressBook(a_fileStream, a_Ladder);

                    a_Ladder.Emails = emails;

                    // Custom HTML settings are read only for an expandable PLC and only if bytes
                    // remain, matching the writer's condition.
                    if (((IProgramEditor) a_Ladder).GetPlc().GetPLCType() == EnumPLCTypes.WINDLDR_EXPANDABLE &&
                        a_fileStream.Length > a_fileStream.Position)
                    {
                        ReadCustomHtmlSettings(a_fileStream, a_Ladder);
                    }
                }

                // The text table comes before the expansion modules here, the same order the
                // writer uses, even though its version threshold is higher.
                if (fileVersion >= 150 && l_binaryReader.BaseStream.Position != l_binaryReader.BaseStream.Length)
                {
                    TextTableSerializer textTableSerializer = new TextTableSerializer();
                    ITextTable textTable = new TextTable();
                    textTable = textTableSerializer.ReadTextTable(a_fileStream);
                    ((IProgramEditor)a_Ladder).TextList = textTable;
                }
                
                if (fileVersion >= 142 && l_binaryReader.BaseStream.Position != l_binaryReader.BaseStream.Length)
                {
                    ExpansionModulesInfoSerializer expModSerializer = new ExpansionModulesInfoSerializer();
                    IExpansionModulesInfo expMod = expModSerializer.ReadExpansionModulesInfo(a_fileStream);
                    a_Ladder.ExpansionModulesInfo = expMod;
                }
            }
            catch (EndOfStreamException)
            {
                // The settings are reset so that partly read ex-data, Modbus or key-matrix values
                // are not left on the program.
                ClearSettingsAfterError(a_Ladder);

                string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                ClearSettingsAfterError(a_Ladder);

                string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                l_binaryReader.Close();
            }
        }

        /// <summary>
        /// Unlike the ladder path, the remote host list is read without any version or
        /// end-of-stream check. A file that ends here raises EndOfStreamException, which the first
        /// catch handles.
        /// </summary>
        public void ReadFBDFooter(FileStream a_fileStream, IProgramEditor a_Ladder)
        {
            BinaryReader l_binaryReader = new BinaryReader(a_fileStream);

            try
            {
                ReadProgramFooter(a_fileStream, a_Ladder, l_binaryReader);

                
                RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                IRemoteHostList remoteHostList = new RemoteHostList();
                remoteHostList = remoteHostListSerializer.ReadRemoteHostList(a_fileStream);
                
                a_Ladder.RemoteHostList = remoteHostList;

                // The text table is optional: it is read only from version 150 on and only when
                // bytes remain.
                if (fileVersion >= 150 && l_binaryReader.BaseStream.Position != l_binaryReader.BaseStream.Length)
                {
                    TextTableSerializer textTableSerializer = new TextTableSerializer();
                    ITextTable textTable = new TextTable();
                    textTable = textTableSerializer.ReadTextTable(a_fileStream);
                    a_Ladder.TextList = textTable;
                }
            }
            catch (EndOfStreamException)
            {
                ClearSettingsAfterError(a_Ladder);

                string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                ClearSettingsAfterError(a_Ladder);

                string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                l_binaryReader.Close();
            }
        }

        /// <summary>
        /// This method mirrors WriteProgramFooter. On the empty-stream and bad-marker paths it
        /// resets settings, shows the warning and returns without throwing, so the calling method
        /// goes on with its own version and end-of-stream checks.
        /// </summary>
        private void ReadProgramFooter(FileStream a_fileStream, IProgramEditor a_Ladder,
            BinaryReader l_binaryReader)
        {
            bool exDataNotUsed = true;

            // Files older than version 7 have no ex-data type word, so the marker check below
            // always runs for them.
            if (fileVersion >= 7)
            {
                ushort dataType = l_binaryReader.ReadUInt16();
                if (dataType != 0)
                {
                    // Type 1 is followed by one more UInt16 that is discarded, and the integer
                    // marker check is skipped for this layout.
                    if (dataType == 1)
                    {
                        l_binaryReader.ReadUInt16();

                        // No ex data settings. For FC4A - Legacy Code.
                        exDataNotUsed = false;
                    }
                    else
                    {
                        // Any other nonzero type means ex-data settings follow. They are read into
                        // the program's existing settings object, which is created here if
                        // missing.
                        ExDataRegisterSerializer exDataRegisterSerializer = new ExDataRegisterSerializer();

                        if (a_Ladder.ExDataRegisterSettings == null)
                        {
                            a_Ladder.ExDataRegisterSettings = new ExpansionDataRegisterSettings();
                        }

                        exDataRegisterSerializer.ReadExDataRegisterSettingsFromLadderFile(
                            l_binaryReader, a_Ladder.ExDataRegisterSettings);
                    }
                }
            }

            // A stream already at its end at this point means the file holds no footer, which is
            // reported with the same warning as a corrupt one.
            if (exDataNotUsed)
            {
                if (a_fileStream.Position.Equals(a_fileStream.Length))
                {
                    ClearSettingsAfterError(a_Ladder);

                    string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                    string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                    MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // This is the integer 1 that WriteProgramFooter places after the ex-data field.
                if (l_binaryReader.ReadInt32() != 1)
                {
                    ClearSettingsAfterError(a_Ladder);

                    string l_message = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                    string l_title = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");

                    MessageBox.Show(l_message, l_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The document size is restored before the Modbus block, the same order in which it
            // was written.
            int l_width = l_binaryReader.ReadInt32();
            int l_height = l_binaryReader.ReadInt32();
            a_Ladder.SetDocumentSize(new Size(l_width, l_height));

            if (fileVersion >= 9)
            {
                if (fileVersion >= 130)
                {
                    // Version 130 and later store the total unit-id count followed by
                    // code/count/ids groups.
                    UInt16 numUnitIds = (UInt16) l_binaryReader.ReadInt16();
                    Hashtable modbusInfo = a_Ladder.GetModbusInfo();
                    // i advances once per unit id read in the inner loop, not once per group. With
                    // a total of 5 and groups of 3 and 2, the loop ends after the second group.
                    for (int i = 0; i < numUnitIds;)
                    {
                        int plcId = (int) l_binaryReader.ReadInt16();
                        UInt16 numModules = (UInt16) l_binaryReader.ReadInt16();
                        List<UInt16> unitIds = new List<UInt16>();
                        for (int j = 0; j < numModules; j++)
                        {
                            UInt16 l_unitId = (UInt16) l_binaryReader.ReadInt16();
                            unitIds.Add(l_unitId);
                            i++;
                        }

                        int m_iSlot = 0;
                        // This inverts the writer's slot-to-code switch. An unknown code leaves
                        // the slot at 0, so its ids are consumed from the stream but then dropped.
                        switch (plcId)
                        {
                            case 117: m_iSlot = 2; break;
                            case 136: m_iSlot = 3; break;
                            case 137: m_iSlot = 4; break;
                            case 138: m_iSlot = 5; break;
                            case 139: m_iSlot = 6; break;
                            case 140: m_iSlot = 7; break;
                            case 145: m_iSlot = 8; break;
                            case 146: m_iSlot = 9; break;
                            case 147: m_iSlot = 10; break;
                        }

                        // A slot already present in the table keeps its earlier list, and the
                        // later duplicate from the file is ignored.
                        if ((m_iSlot != 0) && (modbusInfo.ContainsKey(m_iSlot) == false))
                            modbusInfo.Add(m_iSlot, unitIds);
                    }
                }
                else
                {
                    // Versions 9 to 129 hold a single count and id list, which replaces the whole
                    // table as the entry for slot key 2. A count of zero leaves the existing table
                    // as it is.
                    List<UInt16> unitIds = new List<ushort>();
                    if (unitIds != null)
                    {
                        UInt16 numUnits = (UInt16) l_binaryReader.ReadInt16();

                        if (numUnits > 0)
                        {
                            for (int i = 0; i < numUnits; i++)
                            {
                                UInt16 l_unitId = (UInt16) l_binaryReader.ReadInt16();
                                unitIds.Add(l_unitId);
                            }

                            Hashtable modbusInfo = a_Ladder.GetModbusInfo();
                            modbusInfo.Clear();
                            int key = 2;
                            modbusInfo.Add(key, unitIds);
                        }
                    }
                }
            }

            // The key matrix follows for version 12 and later on every PLC that is not OpenNet,
            // matching the writer's condition.
            if (fileVersion >= 12 && a_Ladder.GetPlc().IsOpenNet() == false)
            {
                KeyMatrixSerializer keyMatrixSerializer = new KeyMatrixSerializer();
                IKeyMatrixSettings keyMatrixSettings = keyMatrixSerializer.ReadKeyMatrixSettings(a_fileStream);
                a_Ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix = keyMatrixSettings;
            }
        }

        /// <summary>
        /// The fields must be read in the writer's order: bool, Int32, two length-prefixed strings,
        /// then Int32. The function area settings must be FAS_FC5A_Book, or the cast throws.
        /// </summary>
        private void ReadCustomHtmlSettings(FileStream fileStream, ILadder ladder)
        {
            IFunctionAreaSettings funcAreaSettings = ((IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings();

            BinaryReader binaryReader = new BinaryReader(fileStream);

            ((FAS_FC5A_Book)funcAreaSettings).EnableDataRegisterMonitoring = binaryReader.ReadBoolean();
            ((FAS_FC5A_Book)funcAreaSettings).MonitoringInterval = binaryReader.ReadInt32();
            ((FAS_FC5A_Book)funcAreaSettings).RedirectLocation = binaryReader.ReadString();
            ((FAS_FC5A_Book)funcAreaSettings).WebServerSelectedLanguage = binaryReader.ReadString();
            ((FAS_FC5A_Book)funcAreaSettings).TrendMonitorInterval = binaryReader.ReadInt32();
        }

        /// <summary>
        /// BinaryWriter prefixes each string with its encoded length, which is what ReadString in
        /// ReadCustomHtmlSettings expects.
        /// </summary>
        private void WriteCustomHtmlSettings(FileStream fileStream, ILadder ladder)
        {
            IFunctionAreaSettings funcAreaSettings = ((IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings();

            BinaryWriter binaryWriter = new BinaryWriter(fileStream);

            binaryWriter.Write(((FAS_FC5A_Book)funcAreaSettings).EnableDataRegisterMonitoring);
            binaryWriter.Write(((FAS_FC5A_Book)funcAreaSettings).MonitoringInterval);
            binaryWriter.Write(((FAS_FC5A_Book)funcAreaSettings).RedirectLocation);
            binaryWriter.Write(((FAS_FC5A_Book)funcAreaSettings).WebServerSelectedLanguage);
            binaryWriter.Write(((FAS_FC5A_Book)funcAreaSettings).TrendMonitorInterval);
        }

        /// <summary>
        /// Only the ex-data settings, the Modbus table and the key matrix are reset. Subroutines,
        /// remote hosts, e-mail and text-table data already assigned are kept.
        /// </summary>
        private void ClearSettingsAfterError(IProgramEditor ladder)
        {
            ladder.ExDataRegisterSettings = new ExpansionDataRegisterSettings();
            ladder.GetModbusInfo().Clear();
            ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix = new KeyMatrixSettings();
        }
    }
}
