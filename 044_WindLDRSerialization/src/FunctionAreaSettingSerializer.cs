/*
 * Moves a PLC's function area settings block between an IFunctionAreaSettings object, an LDR file
 * stream and a code-file DataBuffer, and renders the same settings as aligned item/value text
 * rows. The LDR methods frame the block as a four-byte version, a four-byte length and the raw
 * bytes; the version is kept from the last read and reused by the writes. The code-file writer
 * either patches fixed offsets or appends, and the code-file reader consumes bytes off the front
 * of the buffer. ListFASData picks one listing routine from GlobalFunctions.PLCType and whether
 * the program is FBD, and the listing routines send each row through ProcessValues. ProcessValues
 * pads item and value to 60 columns each, appends them to two shared lists and, when ListFASData
 * opened a file, also writes the joined line trimmed to 120 bytes in the system ANSI code page.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Open only while a ListFASData call that received a non-empty file name is running; its
        /// finally block closes the writer and sets this back to null. Rows listed while it is null
        /// go only into the two lists.
        /// </summary>
        private StreamWriter streamWriter;
        /// <summary>
        /// Modbus request data that ListFASData stores before listing. ListModBusMasterProtocol
        /// looks entries up by port number, and the two connection listings look them up by
        /// connection index plus 8 (keys 8, 9 and 10), casting each entry to List&lt;ushort&gt;.
        /// </summary>
        private Hashtable htModbusInfo;
        /// <summary>
        /// ProcessValues appends to this list and to stringValues in the same call, so index n of
        /// both lists always describes the same row. ListFASData hands these same instances to the
        /// caller, and nothing here clears them, so a second listing on the same instance appends
        /// after the rows of the first.
        /// </summary>
        private List<string> stringItems = new List<string>();
        private List<string> stringValues = new List<string>();
        /// <summary>
        /// Source of every localized label and title in the listings; the two-argument calls pass
        /// an English string alongside the key.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Indentation unit of four spaces; nested rows use two, three or four of them, giving 8,
        /// 12 and 16 spaces. Static field initializers run in textual order, so strTab must stay
        /// declared above the combined strings, otherwise they would be built from null and come
        /// out empty.
        /// </summary>
        private static string strTab = "    ";
        private static string str2Tabs = strTab + strTab;
        private static string str3Tabs = strTab + strTab + strTab;
        private static string str4Tabs = strTab + strTab + strTab + strTab;
        /// <summary>
        /// Six-space gap used only between the "+0" to "+7" column titles of the FT1A input filter
        /// table.
        /// </summary>
        private static string str6space = "      ";

        #region Public methods

        /// <summary>
        /// The Win32 GetACP function returns the identifier of the system's current ANSI code page;
        /// ProcessValues uses it to measure each output line in bytes rather than characters.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetACP")]
		public static extern int GetACP();

        /// <summary>
        /// Reads the function area block at the stream's current position: a four-byte version, a
        /// four-byte length, then that many raw bytes, which are returned. The version is kept in
        /// m_iVersionNumber so the LDR write methods later emit the same value.
        /// </summary>
        public byte[] ReadFunctionAreaSettingFromLDRFile(FileStream a_FileStream)
        {
            try
            {
                int i;
                // The reader is never disposed, so the caller's stream stays open and ends up
                // positioned just past the block, ready for whatever section follows.
                BinaryReader l_Reader = new BinaryReader(a_FileStream);

                // Read file version.
                m_iVersionNumber = l_Reader.ReadInt32();

                // Read Function Area Settings information
                i = l_Reader.ReadInt32();
                // Rejects a length larger than the bytes left, e.g. length 500 with 300 bytes
                // remaining throws EndOfStreamException before any allocation. A negative length
                // passes this test and makes the array creation below throw OverflowException,
                // which the catch hands on to the caller.
                if (i > a_FileStream.Length - a_FileStream.Position)
                    throw new EndOfStreamException();
                byte[] bytearr = new byte[i];
                // Reads one byte per pass, so on return the stream has advanced by exactly the
                // header eight bytes plus the block length.
                for (int j = 0; j < i; j++)
                    bytearr[j] = l_Reader.ReadByte();
                return bytearr;
            }
            catch (OverflowException l_OverflowException)
            {
                throw l_OverflowException;
            }
        }

        /// <summary>
        /// Writes the function area block in the layout ReadFunctionAreaSettingFromLDRFile expects:
        /// version, size, then size bytes. For OpenNet PLCs the program's part-protect address and
        /// id are copied into the settings object before its byte array is requested.
        /// </summary>
        public void WriteFunctionAreaSettingToLDRFile(FileStream a_FileStream, global::CommonInterfaces.IProgramEditor program)
        {
            try
            {
                // An editor without a PLC writes nothing and raises no error, leaving the stream
                // as it was.
                if (program.GetPlc() != null)
                {
                    // Get Function Area settings from program editor
                    IFunctionAreaSettings FunctionAreaSettings = program.GetPlc().GetFunctionAreaSettings();

                    // Get settings size.
                    int iFASSize = FunctionAreaSettings.FunctionAreaSettingsSize;

                    // A non-positive size prints a console message and throws a plain Exception
                    // before anything reaches the stream; the catch below rethrows it unchanged.
                    if (FunctionAreaSettings == null || iFASSize <= 0)
                    {
                        Console.WriteLine("Function Area Settings Data is not proper ...\nLDR file not created.");
                        throw (new System.Exception());
                    }

                    if (program.GetPlc().IsOpenNet())
                    {
                        var ladder = (ILadder)program;
                        // Values flow from the program into the settings here;
                        // ReadFunctionAreaSettingsFromCodeFile copies them from the settings back
                        // into ladder programs.
                        FunctionAreaSettings.PartProtectAddress = program.PartProtectedAddress;
                        FunctionAreaSettings.PartProtectId = program.PartProtectedId;
                    }

                    // Write file version number..
                    a_FileStream.Write(BitConverter.GetBytes(m_iVersionNumber), 0, 4);

                    // Write Function Area Settings size.
                    a_FileStream.Write(BitConverter.GetBytes(iFASSize), 0, 4);

                    // Write contents of FASArray to file.
                    Byte[] byteArray = (Byte[])FunctionAreaSettings.GetFunctionAreaByteArray();
                    // Writes exactly iFASSize bytes, so the array must hold at least that many or
                    // FileStream.Write throws. The two headers above come from BitConverter in
                    // host byte order, which matches BinaryReader's little-endian reads on
                    // little-endian machines; the version is whatever the last read on this
                    // instance stored, or zero if no read ran.
                    a_FileStream.Write(byteArray, 0, iFASSize);
                }
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Same LDR layout as WriteFunctionAreaSettingToLDRFile but takes the PLC directly and
        /// skips the part-protect copy, so the settings are written exactly as the PLC holds them.
        /// </summary>
        public void WriteFBDFunctionAreaSettingToLDRFile(FileStream a_FileStream, IPlc plc)
        {
            try
            {
                // Get Function Area settings from program editor
                IFunctionAreaSettings FunctionAreaSettings = plc.GetFunctionAreaSettings();

                // Get settings size.
                int iFASSize = FunctionAreaSettings.FunctionAreaSettingsSize;

                // Same guard as the editor-based writer: non-positive size means a console message
                // and a plain Exception with nothing written.
                if (FunctionAreaSettings == null || iFASSize <= 0)
                {
                    Console.WriteLine("Function Area Settings Data is not proper ...\nLDR file not created.");
                    throw (new System.Exception());
                }

                // Write file version number..
                a_FileStream.Write(BitConverter.GetBytes(m_iVersionNumber), 0, 4);

                // Write Function Area Settings size.
                a_FileStream.Write(BitConverter.GetBytes(iFASSize), 0, 4);

                // Write contents of FASArray to file.
                byte[] byteArray = FunctionAreaSettings.GetFunctionAreaByteArray();
                // The block follows the eight header bytes; iFASSize bytes are taken from the
                // start of the array.
                a_FileStream.Write(byteArray, 0, iFASSize);
            }
            catch (System.Exception) { throw; }
        }

        /// <summary>
        /// Places the function area bytes into a code-file buffer. FT1A and FC6A brick PLCs
        /// overwrite a fixed range after a 48-byte header, 320 bytes at positions 48..367 or 18432
        /// bytes at 48..18479; any other PLC appends the whole array. Returns true whenever it
        /// returns normally; failures surface only as exceptions.
        /// </summary>
        public bool WriteFunctionAreaSettingToCodeFile(DataBuffer a_CodeFileBuffer, global::CommonInterfaces.IProgramEditor programEditor)
        {
            try
            {
                IPlc plc = programEditor.GetPlc();
                int iFASSize = plc.GetFunctionAreaSettings().FunctionAreaSettingsSize;
                // Part-protect id and address are taken from the editor first so the OpenNet
                // branch can store them into the settings before the bytes are copied.
                var programId = programEditor.PartProtectedId;
                UInt16 programAddress = programEditor.PartProtectedAddress;

                // A non-positive size prints a console message and throws before the buffer is
                // touched.
                if (plc.GetFunctionAreaSettings() == null || iFASSize <= 0)
                {
                    Console.WriteLine("Function Area Settings Data is not proper ...\nCode file not created.");
                    throw (new Exception());
                }

                IFunctionAreaSettings FunctionAreaSettings = plc.GetFunctionAreaSettings();

                // Only OpenNet PLCs receive the editor's part-protect values; other types keep
                // whatever the settings already hold.
                if (plc.IsOpenNet())
                {
                    FunctionAreaSettings.PartProtectAddress = programAddress;
                    FunctionAreaSettings.PartProtectId = programId;
                }

                // Write contents of FASArray to file.
                if (plc.IsFT1A())
                {
                    Byte[] byteArray = FunctionAreaSettings.GetFunctionAreaByteArray();
                    // Start of the function area inside the FT1A code-file buffer. The loop
                    // assigns through the indexer instead of appending, so it expects positions up
                    // to 48 + 320 - 1 = 367 to exist, and the settings array must hold at least
                    // 320 bytes or the read side throws IndexOutOfRangeException.
                    int iFTFASHeaderSize = 48;
                    int iFASSizeFT1A = 320;
                    for (int i = 0; i < iFASSizeFT1A; i++)
                    {
                        a_CodeFileBuffer[iFTFASHeaderSize + i] = byteArray[i];
                    }
                }
                else if (plc.IsFC6ABrick())
                {
                    Byte[] byteArray = FunctionAreaSettings.GetFunctionAreaByteArray();
                    int iFTFASHeaderSize = 48;
                    // 18432 bytes go to positions 48 through 18479 of the buffer; the settings
                    // array must be at least that long.
                    int iFASSizeFC6A = 18432;   // 0x4800
                    for (int i = 0; i < iFASSizeFC6A; i++)
                    {
                        a_CodeFileBuffer[iFTFASHeaderSize + i] = byteArray[i];
                    }
                }
                else
                {
                    // Other PLCs get the entire settings array added after whatever the buffer
                    // already holds, with no fixed offset.
                    a_CodeFileBuffer.Add(FunctionAreaSettings.GetFunctionAreaByteArray());
                }
            }
            catch (Exception e) { throw e; }

            return true;
        }

        /// <summary>
        /// Reads the function area from the front of a code-file buffer into the program's settings
        /// object, using the settings object's own size as the length. Bytes are removed as they
        /// are read, so afterwards the buffer starts with whatever followed the block.
        /// </summary>
        public void ReadFunctionAreaSettingsFromCodeFile(DataBuffer a_CodeFileBuffer, global::CommonInterfaces.IProgramEditor program)
        {
            // Read <size> bytes from <a_CodeFileBuffer> into the byte array <FASByteArray>.
            IFunctionAreaSettings faSettings = program.GetPlc().GetFunctionAreaSettings();
            // The length comes from the current settings object, not from the buffer, so the PLC
            // must already be of the type that wrote the block for the byte count to match.
            int size = faSettings.FunctionAreaSettingsSize;
            byte[] FASByteArray = new byte[size];
            for (int i = 0; i < size; i++)
            {
                // Always reads element 0 and then removes it, so each pass consumes one byte from
                // the front; a size of 320 removes the first 320 entries.
                FASByteArray[i] = a_CodeFileBuffer[0];
                a_CodeFileBuffer.RemoveAt(0);
            }
            faSettings.SetFunctionAreaByteArray(FASByteArray);
            // The byte at index 2 of the local array is rewritten 26 to 18, 27 to 19, 28 to 20 and
            // 30 to 22; every other value, 29 included, is left as read. A size below 3 makes this
            // index throw IndexOutOfRangeException.
            switch (FASByteArray[2])
            {
                case 26:
                    FASByteArray[2] = 18;
                    break;
                case 27:
                    FASByteArray[2] = 19;
                    break;
                case 28:
                    FASByteArray[2] = 20;
                    break;
                case 30:
                    FASByteArray[2] = 22;
                    break;
            }
            // Only ladder programs take the part-protect id and address back from the settings;
            // other editors keep their own values.
            if (program is ILadder)
            {
                program.PartProtectedId = faSettings.PartProtectId;
                program.PartProtectedAddress = faSettings.PartProtectAddress;
            }
        }

        /// <summary>
        /// Method is used to list the Function Area settings.
        /// </summary>
        /// <param name="program">Program interface</param>        
        public void ListFASData(global::CommonInterfaces.IProgramEditor program, IFunctionAreaSettings fas, Hashtable objModbusInfo, out List<string> strItems, out List<string> strValues, string fileName)
        {
            // An empty name means rows go only into the lists; any other name creates or
            // overwrites that file through the StreamWriter constructor. A null name throws here
            // because Equals is called on it.
            if (!fileName.Equals(string.Empty))
            {
                streamWriter = new StreamWriter(fileName);
            }
            // Kept in a field so the Modbus listings reached several calls deeper can read it
            // without passing it along.
            htModbusInfo = objModbusInfo;
            try
            {
                // FC6A lists OpenNet-style rows for ladder programs only, FT1A types list for
                // ladder and FBD alike, and every other type lists FC4A/FC5A rows for ladder
                // programs only. An FBD program on FC6A or on a non-FT1A type produces no rows at
                // all.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A)
                {
                    if (!GlobalFunctions.IsFBDProgram())
                        this.ListFASDataForOpenNet((ILadder)program, fas);
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    this.ListFASDataForFT1A(program, fas);
                }
                else if (!GlobalFunctions.IsFBDProgram())
                {
                    // The ILadder casts here and for FC6A require the editor to implement ILadder;
                    // any other editor throws InvalidCastException.
                    this.ListFASDataForFC4AAndFC5A((ILadder)program, fas);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs even when a listing throws, so an opened file is always closed and the
                // field reset before the next call.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
            // Hands back the live field lists rather than copies, so the caller sees later rows if
            // the same instance lists again.
            strItems = this.stringItems;
            strValues = this.stringValues;
            return;
        }

        /// <summary>
        /// This method provides the function area setting overview for the OpenNet PLC only.
        /// </summary>
        private void ListFASDataForOpenNet(ILadder ladder, IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            // OpenNet capacity comes from ProgramSize, whereas the FC4A/FC5A and FT1A listings use
            // ActualProgramSizeInBytes.
            string strValue = ((global::CommonInterfaces.IProgramEditor)ladder).ProgramSize.ToString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
            strValue = fas.GetPLCTypeAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            // Section titles are ordinary rows with an empty value; ProcessValues pads them like
            // any other row, so the title sits alone in the item column.
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            // Padding after each label differs (23 spaces after "Stop Input", 22 after "Reset
            // Input") so that, with the English labels, the range texts start in the same column.
            strItem = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input") + "                       (0- 597)";
            strValue = fas.GetStopInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input") + "                      (0- 597)";
            strValue = fas.GetResetInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strValue = fas.GetRunStopSelectionAtMBEAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation") + " (0-2557)";
            strValue = fas.GetIRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation") + " (0- 255)";
            strValue = fas.GetSRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation") + "       (0- 255)";
            strValue = fas.GetCNTClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation") + " (0-7999)";
            strValue = fas.GetDRClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            // Sections follow in a fixed order: module ID, filter/catch, data link, comm ports,
            // open bus, then the others title and rows.
            this.ListModuleIDDataForOpenNet(fas);

            this.ListFilterCatchDataForOpenNet(fas);

            this.ListDataLinkDataForOpenNet(fas);

            this.ListCommPortDataForOpenNet(fas);

            this.ListOpenBusDataForOpenNet(fas);

            strItem = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListOthersDataForOpenNet(fas);
        }

        /// <summary>
        /// Lists the module ID section: the operation selection row, then one row per slot 01..15
        /// whose columns depend on that slot's module type.
        /// </summary>
        private void ListModuleIDDataForOpenNet(IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_MODULE_ID_TITLE", "[Module ID]");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_MODULE_ID_OPERATION_SELECTION", "Module ID Operation Selection");
            strValue = fas.GetModuleIDOperationSelectionAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            // Slots are indexed 0..14 for the getters and shown as 01..15 by formatting iCount + 1
            // with "00".
            for (int iCount = 0; iCount < 15; iCount++)
            {
                string strSlotNumber;
                string strModuleType;
                string strDIOType;
                string strDIOSpec;
                string strDIOPoint;
                string strDIOConnectorType;
                string strFMType;
                string strFMSpec;

                strSlotNumber = (iCount + 1).ToString("00");
                strModuleType = fas.GetModuleTypeAsString(iCount);

                // Digital I/O slots show type, spec, point and connector columns; functional
                // modules show type and spec; any other module type shows only the slot and
                // module-type text. Each row carries all its columns in the item, separated by
                // tabs, with an empty value.
                switch (fas.GetModuleType(iCount))
                {
                    case ModuleType.DigitalIO:
                        strDIOType = fas.GetDigitalIOTypeAsString(iCount);
                        strDIOSpec = fas.GetDigitalIOSpecAsString(iCount);
                        strDIOPoint = fas.GetDigitalIOPointAsString(iCount);
                        strDIOConnectorType = fas.GetDigitalIOConnectorTypeAsString(iCount);

                        strItem = strTab + strSlotNumber + strTab + strModuleType + strTab + strDIOType + strTab + strDIOSpec + strTab + strDIOPoint + strTab + strDIOConnectorType;
                        strValue = string.Empty;
                        this.ProcessValues(strItem, strValue, streamWriter);
                        break;

                    case ModuleType.FunctionalModule:
                        strFMType = fas.GetFunctionalModuleTypeAsString(iCount);
                        strFMSpec = fas.GetFunctionalModuleSpecAsString(iCount);
                        strItem = strTab + strSlotNumber + strTab + strModuleType + strTab + strFMType + strTab + strFMSpec;
                        strValue = string.Empty;
                        this.ProcessValues(strItem, strValue, streamWriter);
                        break;

                    default:
                        strItem = strTab + strSlotNumber + strTab + strModuleType;
                        strValue = string.Empty;
                        this.ProcessValues(strItem, strValue, streamWriter);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a table: one header row of column titles, then one row per slot 01..15 with four
        /// input filter columns and eight catch-input columns.
        /// </summary>
        private void ListFilterCatchDataForOpenNet(IFunctionAreaSettings fas)
        {
            string strItem = "[" + xmlResourceManager.GetMLString("ONCFAS_TAB_FILTER", "Filter/Catch") + "]";
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            // A line to display the Titles
            strItem = strTab + "  ";
            for (int iCount = 0; iCount <= 3; iCount++)
            {
                // Each filter title is right-justified to 8 characters, e.g. "FLT0" becomes four
                // spaces followed by "FLT0".
                strItem += FormatLength(xmlResourceManager.GetMLString("IDS_FLT", "FLT") + iCount.ToString(), 1, 8/*Align*/);
            }
            for (int iCount = 0; iCount <= 7; iCount++)
            {
                // Catch-input titles 0..7 are right-justified to 3 characters, e.g. "0" becomes "
                // 0".
                strItem += FormatLength(iCount.ToString(), 1, 3/*Align*/);
            }
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            for (int iCount = 0; iCount < 15; iCount++)
            {
                int iSlotCount = iCount + 1;
                strItem = strTab + iSlotCount.ToString("00");

                for (int iInputCount = 0; iInputCount <= 3; iInputCount++)
                {
                    // Values use the same widths as the header, 8 for filters and 3 for catch
                    // inputs, so each sits under its title as long as it fits; String.Format
                    // alignment never truncates, so a longer value pushes the rest of the row
                    // right.
                    strItem += FormatLength(fas.GetInputFilterAsString(iCount, iInputCount), 1, 8/*Align*/);
                }

                for (int iRegisterCount = 0; iRegisterCount <= 7; iRegisterCount++)
                {
                    strItem += FormatLength(fas.GetCatchInputAsStringForPrinting(iCount, iRegisterCount), 1, 3/*Align*/);
                }

                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Lists the data link refresh mode and baud rate, then one transmit/receive row for each
        /// of slaves 1..31.
        /// </summary>
        private void ListDataLinkDataForOpenNet(IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_DATA_LINK_TITLE", "[Data Link]");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_REFRESH_OPERATION", "Refresh Operation");
            strValue = fas.GetDataLinkRefreshOperationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            strValue = fas.GetDataLinkBaudRateAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            string strSlave = xmlResourceManager.GetMLString("IDS_AsiSlave", "Slave");
            string strTx = xmlResourceManager.GetMLString("IDS_TX", "TX:");
            string strRx = xmlResourceManager.GetMLString("IDS_RX", "RX:");

            for (int iCount = 1; iCount <= 31; iCount++)
            {
                string strTransmit;
                string strReceive;

                // The getters are zero-based, so slave 1 reads index 0 and slave 31 index 30.
                strTransmit = fas.GetDataLinkTransmitAsString(iCount - 1);
                strReceive = fas.GetDataLinkReceiveAsString(iCount - 1);

                // With the English labels slave 5 renders as four spaces, "Slave05: TX:", the
                // transmit text, two spaces, "RX:" and the receive text; the whole line is the
                // item and the value stays empty.
                strItem = strTab + strSlave + iCount.ToString("00") + ": " +
                          strTx + strTransmit.ToString() + "  " +
                          strRx + strReceive.ToString();
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Lists ports 0, 1 and 2 the same way: a used/unused row with the port's label, then the
        /// seven detail rows from ListPortDataForOpenNet.
        /// </summary>
        private void ListCommPortDataForOpenNet(IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_COMM_PORT_TITLE", "[Comm Port]");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            // For the 0'th port.
            string strInputNumber = fas.GetPortSettingSwitchAsString(0);

            strItem = strTab + xmlResourceManager.GetMLString("COMMUNICATION_PORT_SETTING_0", "Communication Port Setting (RS485)");
            // Any switch text other than the localized UNUSED text marks the port USED and is
            // later shown as its input number; for an unused port the UNUSED text becomes the row
            // value and the input number is replaced by the dash placeholder text.
            if (!strInputNumber.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
                strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
            else
            {
                strValue = strInputNumber;
                strInputNumber = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
            }
            this.ProcessValues(strItem, strValue, streamWriter);

            this.ListPortDataForOpenNet(fas, 0, strInputNumber);

            // For the 1'st port.
            strInputNumber = fas.GetPortSettingSwitchAsString(1);

            strItem = strTab + xmlResourceManager.GetMLString("PORT_1_COMMUNICATION__0", "Port 1 Communication Mode Setting (RS232C)");
            if (!strInputNumber.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
                strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
            else
            {
                strValue = strInputNumber;
                strInputNumber = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
            }
            this.ProcessValues(strItem, strValue, streamWriter);

            this.ListPortDataForOpenNet(fas, 1, strInputNumber);

            // For the 2'nd port.
            strInputNumber = fas.GetPortSettingSwitchAsString(2);

            strItem = strTab + xmlResourceManager.GetMLString("PORT_ 2_COMMUNICATION_MODE_0", "Port 2 Communication Mode Setting (RS232C)");
            if (!strInputNumber.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
                strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
            else
            {
                strValue = strInputNumber;
                strInputNumber = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
            }
            this.ProcessValues(strItem, strValue, streamWriter);

            this.ListPortDataForOpenNet(fas, 2, strInputNumber);
        }

        /// <summary>
        /// this method list the Port Data for OpenNet only.
        /// </summary>
        /// <param name="fas"></param>
        /// <param name="portNumber"></param>
        private void ListPortDataForOpenNet(IFunctionAreaSettings fas, int portNumber, string strInputNumber)
        {
            // Seven detail rows of one OpenNet port; strInputNumber is the text chosen by
            // ListCommPortDataForOpenNet, not read again from the settings.
            string strItem = str2Tabs + xmlResourceManager.GetMLString("INPUT_NUMBER_0", "Input Number");
            string strValue = strInputNumber;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            strValue = fas.GetPortBaudRateAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBitsAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParityAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBitsAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_TERMINATE_CODE", "Terminator Code");
            strValue = fas.GetPortTerminatorCodeAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
            strValue = fas.GetPortTimeoutAsString(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// This method list the open bus data for OpenNet PLC.
        /// </summary>
        /// <param name="fas"></param>
        private void ListOpenBusDataForOpenNet(IFunctionAreaSettings fas)
        {
            // Lists the master module and node count, a column header row, then transmit and
            // receive values for modules 01..07.
            string strItem = xmlResourceManager.GetMLString("IDS_OPEN_BUS_TITLE", "[Open Bus]");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_COMM_MASTER_MODULE", "Communication Master Module");
            strValue = fas.GetCommunicationMasterModuleAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_QUANTITY_OF_NODES_CONNECTED", "Quantity of Nodes Connected");
            strValue = fas.GetCommunicationNodeAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDES_MODULE_NUMBER", "Module Number");
            strItem += strTab + xmlResourceManager.GetMLString("IDES_TRANSMIT_RECEIVE", "Transmit/Receive");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            string strByte = xmlResourceManager.GetMLString("IDES_BYTE", "Byte");

            for (int iCount = 1; iCount <= 7; iCount++)
            {
                string strTransmit;
                string strReceive;

                // Indices 0..6 serve modules 01..07; the localized Byte text is appended with no
                // space in between.
                strTransmit = fas.GetSlaveStationTransmitAsString(iCount - 1) + strByte;
                strReceive = fas.GetSlaveStationReceiveAsString(iCount - 1) + strByte;

                // Module number sits two tabs in, then three tabs before transmit and one before
                // receive, to fall under the header row above.
                strItem = str2Tabs + iCount.ToString("00") + str3Tabs + strTransmit.ToString() + strTab + strReceive.ToString();
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// FC4A/FC5A listing: run/stop, keep, special inputs, communication ports, refresh and
        /// clear rows, key matrix where supported, others, and for FC5A_D12 the network, e-mail,
        /// network management, remote host, web server and connection sections, in that order.
        /// </summary>
        private void ListFASDataForFC4AAndFC5A(ILadder ladder, IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            // Capacity here is ActualProgramSizeInBytes, unlike the OpenNet listing.
            string strValue = ((global::CommonInterfaces.IProgramEditor)ladder).ActualProgramSizeInBytes.ToString();

            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
            strValue = fas.GetPLCTypeAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            strValue = fas.GetStopInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            strValue = fas.GetResetInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strValue = fas.GetRunStopSelectionAtMBEAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            strValue = fas.GetRunStopSelectionAtPowerUpAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation");
            strValue = fas.GetIRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation");
            strValue = fas.GetSRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation");
            strValue = fas.GetCNTClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation");
            strValue = fas.GetDRClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputData(fas);

            strItem = xmlResourceManager.GetMLString("IDS_COMMUNICATION_TITLE", "[Communication]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            // Port count by type: FC5AD 1, FC5A_D12 5, FC5A book types 7, all other types 2. The
            // checks run in this order, so FC5A_D12 gets 5 even if it also counted as a book type.
            // Ports are numbered from 1, as the getters below expect.
            int iPorts = 1;
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5AD)
            {
                iPorts = 1;
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                iPorts = 5;
            }
            else if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                iPorts = 7;
            }
            else
            {
                iPorts = 2;
            }

            for (int iCount = 1; iCount <= iPorts; iCount++)
            {
                strItem = xmlResourceManager.GetMLString("PORT_2", "Port") + " " + iCount.ToString();
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + fas.GetCommunicationPortAsString(iCount);
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                // Each protocol has its own detail routine; the RTU and ASCII Modbus slave
                // variants share one with tcp false, and the ASCII and RTU masters share another.
                // A protocol not named here gets only the two header rows.
                switch (fas.GetCommunicationPrt(iCount))
                {
                    case Communication.Maintenance:
                        this.ListMaintenanceProtocol(fas, iCount);
                        break;
                    case Communication.UserMode:
                        this.ListUserProtocol(fas, iCount);
                        break;
                    case Communication.Modem:
                        this.ListModemProtocol(fas, iCount);
                        break;
                    case Communication.DataLinkMaster:
                        this.ListDataLinkMasterProtocol(fas, iCount);
                        break;
                    case Communication.DataLinkSlave:
                        this.ListDataLinkSlaveProtocol(fas, iCount);
                        break;
                    case Communication.ModBusSlave:
                    case Communication.ModBusSlaveAscii:
                        this.ListModbusSlaveProtocol(fas, iCount, false);
                        break;
                    case Communication.ModBusSlaveTcp:
                        // TCP Modbus ports add detail rows only when GlobalFunctions.IsFC5ABook
                        // holds for the current type; otherwise the break leaves just the port and
                        // protocol rows.
                        if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                            break;
                        this.ListModbusSlaveProtocol(fas, iCount, true);
                        break;
                    case Communication.ModBusMasterAscii:
                    case Communication.ModBusMasterRtu:
                        this.ListModBusMasterProtocol(fas, iCount);
                        break;
                    case Communication.ModBusMasterTcp:
                        if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                            break;
                        this.ListModBusMasterProtocol(fas, iCount);
                        break;
                }
            }

            // Refresh and clear rows appear once, after all ports, whatever the port count.
            strItem = xmlResourceManager.GetMLString("REFRESH_COMMUNICATION", "Communication Refresh for Port 3 through 7");
            strValue = fas.GetCommunicationRefreshSettings();
            this.ProcessValues(strItem, strValue, streamWriter);

            // FC5A_D12 uses a differently worded label; both branches show the same
            // GetClearDRsForSlaveAddresses value.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                // FC5A-D12x1E
                strItem = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT_FC5AD12X1E_PLC", "Clear slave numbers and IP address when the program is downloaded.");
            }
            else
                strItem = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT", "Clear D8100 and D8040 to D8044 when the program is downloaded");
            strValue = fas.GetClearDRsForSlaveAddresses();
            this.ProcessValues(strItem, strValue, streamWriter);

            // The key matrix section is listed only for FC5A_D12 and FC5A book types.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12 || PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                ListKeyMatrixSettings(fas);
            }

            strItem = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            // FC4A types get the FC4A others rows; every other type reaching this listing gets the
            // FC5A rows.
            if (PLC.IsFc4a(GlobalFunctions.PLCType))
            {
                this.ListOthersDataForFC4A(fas);
            }
            else
            {
                ListOthersDataForFC5A(fas);
            }

            // The FC5A_D12-only sections sit in separate checks that run back to back, so they
            // always come out in this order.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                strItem = xmlResourceManager.GetMLString("NETWORK_SETTINGS_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                this.ListNetworkSettingsData(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                strItem = xmlResourceManager.GetMLString("EMAIL_SETTINGS_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                this.ListEmailSettingsData(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                strItem = xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                this.ListNetworkManagementSettingsData(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                // The remote host list comes from the program editor, not from the settings
                // object.
                ListRemoteHostList(((global::CommonInterfaces.IProgramEditor)ladder).RemoteHostList);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
                this.ListWebServerSettings(fas);

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                strItem = xmlResourceManager.GetMLString("CONNECTION_SETTINGS_0", "[Connection Settings]");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                this.ListConnectionSettingData(fas);
            }
        }

        /// <summary>
        /// Lists special input groups 1..4, each as a title row, the group's mode row and the
        /// mode-specific rows, followed by the timer interrupt row where it applies.
        /// </summary>
        private void ListSpecialInputData(IFunctionAreaSettings fas)
        {
            string strValue;
            string strItem;
            int groupNumber = 1;

            strItem = strTab + xmlResourceManager.GetMLString("GROUP1_I0_2", "Group 1 (I0-I2)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            // groupNumber runs 1..4 and is passed to the getters unchanged; it is incremented
            // between groups.
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            strItem = strTab + xmlResourceManager.GetMLString("GROUP2_I3", "Group 2 (I3)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            strItem = strTab + xmlResourceManager.GetMLString("GROUP3_I4", "Group 3 (I4)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            // FC5A book types, FC5AD40 and FC5A_D12 use the IDS_GROUP_4_I5_I7 label for group 4;
            // every other type uses IDS_GROUP_4_I5.
            if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5AD40 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                strItem = strTab + xmlResourceManager.GetMLString("IDS_GROUP_4_I5_I7");
            }
            else
                strItem = strTab + xmlResourceManager.GetMLString("IDS_GROUP_4_I5");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            // The timer interrupt row is left out for FC5AD, FC5A_D12, FC5AD24 and FC5AD40 and
            // listed for every other type.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FC5AD && GlobalFunctions.PLCType != EnumPLCTypes.FC5A_D12 && GlobalFunctions.PLCType != EnumPLCTypes.FC5AD24 && GlobalFunctions.PLCType != EnumPLCTypes.FC5AD40)
            {
                strItem = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
                strValue = fas.GetUseTimerInterruptAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Adds the rows for the selected mode of one special input group; the FT1A listing uses it
        /// too. Catch and interrupt modes add one row each, high-speed counter modes hand over to a
        /// routine chosen by PLC family, and any other mode adds nothing.
        /// </summary>
        private void ListSpecialInputGroupData(IFunctionAreaSettings fas, int groupNumber)
        {
            string strItem = string.Empty;
            string strValue = string.Empty;
            switch (fas.GetSpecialInputGroup(groupNumber))
            {
                case SpecialInput.CatchInput:
                    strItem = str2Tabs + fas.GetCatchInputAsString(groupNumber);
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);
                    break;

                case SpecialInput.InterruptInput:
                    strItem = str2Tabs + fas.GetInterruptInputAsString(groupNumber);
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);
                    break;

                case SpecialInput.HighSpeedCounter1Phase1Input:
                case SpecialInput.HighSpeedCounter2Phase1Input:
                    {
                        // Checked in this order: FC5A book first, then FT1A, and every remaining
                        // type uses the Valteren routine.
                        if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
                        {
                            this.ListHighSpeedCounterForFC5ABook(fas, groupNumber);
                        }
                        else if (PLC.IsFt1a(GlobalFunctions.PLCType))
                        {
                            this.ListHighSpeedCounterForFT1A(fas, groupNumber);
                        }
                        else
                        {
                            ListHighSpeedCounterForValteren(fas, groupNumber);
                        }
                        break;
                    }
                default: ;
                    break;
            }
        }

        /// <summary>
        /// Lists one group's high-speed counter for FC5A book types. Comparison 1 is listed for
        /// every group; comparison 2, overflow, underflow and reset input only for groups 1 and 4,
        /// so group 2 shows counting mode, action and comparison 1 only.
        /// </summary>
        private void ListHighSpeedCounterForFC5ABook(IFunctionAreaSettings fas, int groupNumber)
        {
            // Counting Mode.
            string strItem = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string strValue = fas.GetHSCCountingModeAsString(groupNumber);
            ProcessValues(strItem, strValue, streamWriter);

            // Comparison Action.
            strItem = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            strValue = fas.GetHSCComparisonActionAsString(groupNumber, 1);
            ProcessValues(strItem, strValue, streamWriter);

            // Output rows are labelled Comparison Output when the action text equals that label
            // and Label Number otherwise; the same choice labels the comparison, overflow and
            // underflow output rows.
            string stringOutput = xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output");
            if (fas.GetHSCComparisonActionAsString(groupNumber, 1) != xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output"))
            {
                stringOutput = xmlResourceManager.GetMLString("LABEL_NUMBER_0", "Label Number");
            }

            // Enable Comparison 1.
            if (fas.GetHSCEnableComparison(groupNumber, 1))
            {
                strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_1", "Comparison 1");
                strValue = string.Empty;
                ProcessValues(strItem, strValue, streamWriter);

                strItem = str4Tabs + stringOutput;
                strValue = fas.GetHSCComparisonOutputAsString(groupNumber, 1);
                ProcessValues(strItem, strValue, streamWriter);

                // Keep current value.
                if (groupNumber == 1 || groupNumber == 4)
                {
                    strItem = str4Tabs + xmlResourceManager.GetMLString("KEEP_CURRENT_VALUE_0", "Keep Current Value");
                    strValue = fas.GetHSCKeepCurrentValueAsString(groupNumber, 1);
                    ProcessValues(strItem, strValue, streamWriter);
                }
            }
            else
            {
                strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_1", "Comparison 1");
                strValue = fas.GetHSCEnableComparisonAsString(groupNumber, 1);
                ProcessValues(strItem, strValue, streamWriter);
            }

            // Enable Comparison 2, Overflow and Underflow available only for group 1 and group 4.
            if (groupNumber == 1 || groupNumber == 4)
            {
                // Enable Comparison 2.
                if (fas.GetHSCEnableComparison(groupNumber, 2))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_2", "Comparison 2");
                    strValue = string.Empty;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str4Tabs + stringOutput;
                    strValue = fas.GetHSCComparisonOutputAsString(groupNumber, 2);
                    ProcessValues(strItem, strValue, streamWriter);

                    // Keep current value.
                    strItem = str4Tabs + xmlResourceManager.GetMLString("KEEP_CURRENT_VALUE_0", "Keep Current Value");
                    strValue = fas.GetHSCKeepCurrentValueAsString(groupNumber, 2);
                    ProcessValues(strItem, strValue, streamWriter);
                }
                else
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_2", "Comparison 2");
                    strValue = fas.GetHSCEnableComparisonAsString(groupNumber, 2);
                    ProcessValues(strItem, strValue, streamWriter);
                }

                // Enable Overflow.
                if (fas.GetHSCEnableOverflow(groupNumber))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_OVERFLOW", "Overflow");
                    strValue = string.Empty;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str4Tabs + stringOutput;
                    strValue = fas.GetHSCOverflowOutputAsString(groupNumber);
                    ProcessValues(strItem, strValue, streamWriter);
                }
                else
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_OVERFLOW", "Overflow");
                    strValue = fas.GetHSCEnableOverflowAsString(groupNumber);
                    ProcessValues(strItem, strValue, streamWriter);
                }

                // Enable Underflow.
                if (fas.GetHSCEnableUnderflow(groupNumber))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_UNDERFLOW", "Underflow");
                    strValue = string.Empty;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str4Tabs + stringOutput;
                    strValue = fas.GetHSCUnderflowOutputAsString(groupNumber);
                    ProcessValues(strItem, strValue, streamWriter);
                }
                else
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("IDS_UNDERFLOW", "Underflow");
                    strValue = fas.GetHSCEnableUnderflowAsString(groupNumber);
                    ProcessValues(strItem, strValue, streamWriter);
                }
            }

            // HSC Reset Input is available only for group 1 and group 4.
            if (groupNumber == 1 || groupNumber == 4)
            {
                strItem = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "HSC Reset Input");
                strValue = fas.GetHSCResetInputAsString(groupNumber);
                ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Valteren counter listing: the enable row, the output row only when comparison 1 is
        /// enabled, and the reset input for group 1, or for group 4 only on FC4A book types.
        /// </summary>
        private void ListHighSpeedCounterForValteren(IFunctionAreaSettings fas, int groupNumber)
        {

            // Enable Comparison 1.
            string strItem = str2Tabs + xmlResourceManager.GetMLString("ENABLE_COMPARISON_0", "Enable Comparison");
            string strValue = fas.GetHSCEnableComparisonAsString(groupNumber, 1);
            ProcessValues(strItem, strValue, streamWriter);
            if (fas.GetHSCEnableComparison(groupNumber, 1))
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output");
                strValue = fas.GetHSCComparisonOutputAsString(groupNumber, 1);
                ProcessValues(strItem, strValue, streamWriter);
            }

            // HSC Reset Input is available only for group 1 and group 4.
            if (groupNumber == 1 || (groupNumber == 4 && GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType)))
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "HSC Reset Input");
                strValue = fas.GetHSCResetInputAsString(groupNumber);
                ProcessValues(strItem, strValue, streamWriter);
            }
        }

        private void ListKeyMatrixSettings(IFunctionAreaSettings fas)
        {
            string strItem = "[" + xmlResourceManager.GetMLString("IDS_KEY_MATRIX", "Key matrix") + "]";
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            // Five key matrix sets, shown as 1..5 from indices 0..4; an enabled set lists five
            // detail rows two tabs in, a disabled set one row with the Disabled text.
            for (int i = 0; i < 5; ++i)
            {
                if (fas.KeyMatrix.KeySetEnabled[i])
                {
                    strItem = strTab + xmlResourceManager.GetMLString("IDS_KEY_MATRIX") + " " + System.Convert.ToString(i + 1);
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT");
                    strValue = fas.KeyMatrix.GetInputRelayOperandString(i);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_INPUT");
                    // Input and output quantities are plain numbers turned into text with
                    // Convert.ToString.
                    strValue = System.Convert.ToString(fas.KeyMatrix.NumberOfInputs[i]);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_OUTPUT");
                    strValue = fas.KeyMatrix.GetOutputRelayOperandString(i);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_OUTPUT");
                    strValue = System.Convert.ToString(fas.KeyMatrix.NumberOfOutputs[i]);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_IR");
                    strValue = fas.KeyMatrix.GetInternalRelayOperandString(i);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }
                else
                {
                    strItem = strTab + xmlResourceManager.GetMLString("IDS_KEY_MATRIX") + " " + System.Convert.ToString(i + 1);
                    strValue = xmlResourceManager.GetMLString("IDS_DISABLED");
                    this.ProcessValues(strItem, strValue, streamWriter);
                }
            }
        }

        /// <summary>
        /// This method provides output of network settings.
        /// </summary>
        /// <param name="fas"></param>
        private void ListNetworkSettingsData(IFunctionAreaSettings fas)
        {
            // Six network rows for FC5A_D12: host name, IP address, subnet mask, gateway and two
            // DNS servers.
            string strItem = strTab + xmlResourceManager.GetMLString("HOST_NAME_1");
            string strValue = fas.GetHostNameAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("IP_ADDRESS_2");
            strValue = fas.GetIpAddressAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strValue = fas.GetSubnetMaskAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strValue = fas.GetDefaultGatewayAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_1");
            strValue = fas.GetPrimaryDnsServerAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            strValue = fas.GetSecondaryDnsServerAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// FT1A variant with three rows only: IP address, subnet mask and gateway.
        /// </summary>
        private void ListNetworkSettingsDataForFT1A(IFunctionAreaSettings fas)
        {
            string strItem = strTab + xmlResourceManager.GetMLString("IP_ADDRESS_2");
            string strValue = fas.GetIpAddressAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strValue = fas.GetSubnetMaskAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            strItem = strTab + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strValue = fas.GetDefaultGatewayAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// E-mail rows: server, port, sender address and name, authentication switch, the account
        /// rows only when authentication is enabled, the data register setting, then an encoding
        /// title with four rows one level deeper.
        /// </summary>
        private void ListEmailSettingsData(IFunctionAreaSettings fas)
        {
            string strItem = strTab + xmlResourceManager.GetMLString("EMAIL_SMTP_SERVER_1");
            string strValue = fas.GetSmtpServerAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("SMTP_SERVER_PORT_1");
            strValue = fas.GetSmtpServerPortAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("EMAIL_SENDER_ADDRESS_1");
            strValue = fas.GetSenderEmailAddressAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("EMAIL_SENDER_NAME_1");
            strValue = fas.GetSenderNameAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0");
            strValue = fas.GetSmtpAuthenticationEnabledAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            if (fas.GetSmtpAuthenticationEnabled())
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_NAME_1");
                strValue = fas.GetSmtpAuthUserNameAsString();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_PASSWORD_1");
                strValue = fas.GetSmtpAuthPasswordAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            // Every ':' in the localized label is removed before it is used as the item.
            strItem = strTab + xmlResourceManager.GetMLString("DR_CONFIGUREE_MAIL_SETTINGS").Replace(":", "");
            strValue = fas.GetUseDataRegisterForConfEmailSetting();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODING_GROUP_0");
            this.ProcessValues(strItem, string.Empty, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("TEXT_CHAR_SET_1");
            strValue = fas.GetEmailTextCharacterSetAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODE_TYPE_1");
            strValue = fas.GetEmailTextEncodingTypeAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1");
            strValue = fas.GetEmailDecimalSymbolAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("SEPERATOR_1");
            strValue = fas.GetEmailSeperatingCharacterlAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// SNTP server, port and time zone rows appear only when SNTP adjustment is enabled; the
        /// ping timeout row always follows.
        /// </summary>
        private void ListNetworkManagementSettingsData(IFunctionAreaSettings fas)
        {
            string strItem = strTab + xmlResourceManager.GetMLString("ENABLE_SNTP_ADJUSTMENT_0");
            string strValue = fas.GetSntpClockAdjustmentEnabledAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
            if (fas.GetSntpClockAdjustmentEnabled())
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_NAME_1");
                strValue = fas.GetSntpServerAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
                strItem = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_PORT_1");
                strValue = fas.GetSntpServerPortAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
                strItem = str2Tabs + xmlResourceManager.GetMLString("SNTP_TIME_ZONE_1");
                strValue = fas.GetSntpTimezoneAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            strItem = strTab + xmlResourceManager.GetMLString("PING_TIMEOUT_1");
            strValue = fas.GetPingTimeoutAsString();
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// Two rows, read then write protection, both two tabs in; callers pass text that is
        /// already localized.
        /// </summary>
        private void ListReadWriteProtectProgramValues(string strRead, string strWrite)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("READ_PROTECT", "Read Protect");
            string strValue = strRead;
            ProcessValues(strItem, strValue, streamWriter);
            strItem = str2Tabs + xmlResourceManager.GetMLString("WRITE_PROTECT", "Write Protect");
            strValue = strWrite;
            ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// Maintenance protocol: baud rate, data bits, parity, stop bits, timeout and network
        /// number, plus the mode selection input except on FT1A types.
        /// </summary>
        private void ListMaintenanceProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
            strValue = fas.GetPortTimeout(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NO_0", "Network Number:");
            strValue = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_MODE_SELECT_INPUT", "Mode Selection Input");
                strValue = fas.GetModeSelectionInputAsString(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// User protocol: the same five serial rows as maintenance, without the network number or
        /// mode selection.
        /// </summary>
        private void ListUserProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
            strValue = fas.GetPortTimeout(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// Modem: the six serial and network-number rows of the maintenance listing, without mode
        /// selection.
        /// </summary>
        private void ListModemProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
            strValue = fas.GetPortTimeout(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NO_0", "Network Number:");
            strValue = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// Data link master: baud rate, the status DR row for ports 3..7 only, a Slaves title, then
        /// one TX/RX row for each of 31 slaves.
        /// </summary>
        private void ListDataLinkMasterProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            if (portNumber >= 3 && portNumber <= 7)
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_STATUS_DR", "Status DR");
                strValue = fas.GetPortStatusDR(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            strItem = str2Tabs + xmlResourceManager.GetMLString("SLAVES_0", "Slaves:");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            string strSlave = xmlResourceManager.GetMLString("IDS_AsiSlave", "Slave");
            string strTx = xmlResourceManager.GetMLString("IDS_TX", "TX:");
            string strRx = xmlResourceManager.GetMLString("IDS_RX", "RX:");

            const int iNoOfSlaves = 31;
            for (int iCount = 1; iCount <= iNoOfSlaves; iCount++)
            {
                string strTransmit;
                string strReceive;

                // The slave's data-port value gives TX from its low four bits and RX from the next
                // four, e.g. 0x52 shows TX 2 and RX 5. The cast requires fas to be the concrete
                // FAS type or throws InvalidCastException.
                strTransmit = System.Convert.ToString(((FAS)fas).GetSlaveDataPort(iCount - 1) & 0xF);
                strReceive = System.Convert.ToString((((FAS)fas).GetSlaveDataPort(iCount - 1) >> 4) & 0xF);

                strItem = str2Tabs + strSlave + iCount.ToString("00") + ": " +
                          strTx + strTransmit.ToString() + "  " +
                          strRx + strReceive.ToString();
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
            }

        }

        /// <summary>
        /// Data link slave: slave number, baud rate and the status DR row for ports 3..7 only.
        /// </summary>
        private void ListDataLinkSlaveProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_SLAVE_NUMBER_1", "Slave Number");
            string strValue = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            if (portNumber >= 3 && portNumber <= 7)
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_STATUS_DR", "Status DR");
                strValue = fas.GetPortStatusDR(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Modbus slave: four serial rows, a timeout row only for TCP on FC5A book types, then the
        /// slave number.
        /// </summary>
        private void ListModbusSlaveProtocol(IFunctionAreaSettings fas, int portNumber, bool tcp)
        {
            string strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

            if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                if (tcp)
                {
                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
                    strValue = fas.GetPortTimeout(portNumber);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }

            strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_SLAVE_NO", "Slave No.");
            strValue = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(strItem, strValue, streamWriter);

        }

        /// <summary>
        /// Modbus master: error status update row where applicable, serial rows, retry cycle,
        /// timeout in 10 ms units, transmission wait for ports 3..7, then the command count and
        /// request rows when htModbusInfo holds the port.
        /// </summary>
        private void ListModBusMasterProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            try
            {
                // A Hashtable indexer returns null for a missing key, so a port with no entry
                // passes null on to ModbusComSettingInfo.
                List<ushort> DiscreteInput_Info = (List<ushort>)htModbusInfo[portNumber];

                ModbusComSettingInfo objModbusComSettingInfo = new ModbusComSettingInfo(0x01, 1, 1, fas, DiscreteInput_Info);
                List<string> strItems = new List<string>();
                List<string> strValues = new List<string>();
                // Fills the local strItems and strValues with request rows; they serve both the
                // error status lookup below and the command listing at the end.
                objModbusComSettingInfo.ListCommandRequestData(out strItems, out strValues, fas.GetPortSingleDrRequest(portNumber));

                string strItem = str2Tabs + XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update");
                string strValue = string.Empty;
                // ListCommandRequestData must emit a row whose text equals IDS_ERROR_STATUS;
                // otherwise FindIndex returns -1 and indexing strValues with it throws
                // ArgumentOutOfRangeException.
                int indexError = strItems.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
                // An unused error status shows "-"; otherwise GetErrorStatusUpdate true shows the
                // at-error-only text and false the always-update text.
                if (strValues[indexError] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                {
                    strValue = "-";
                }
                else if (fas.GetErrorStatusUpdate(portNumber, DiscreteInput_Info))
                {
                    strValue = XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1");
                }
                else
                {
                    strValue = XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
                }

                // The error row is listed for FC5A_D12, FT1A types, or whenever the port runs
                // Modbus RTU or ASCII master; a TCP master on any other type gets no row.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12 || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || fas.GetCommunicationPrt(portNumber) == Communication.ModBusMasterRtu || fas.GetCommunicationPrt(portNumber) == Communication.ModBusMasterAscii)
                {
                    ProcessValues(strItem, strValue, streamWriter);
                }

                strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
                strValue = fas.GetPortBaudRate(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
                strValue = fas.GetPortParity(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
                strValue = fas.GetPortStopBit(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("RETRY_CYCLE_0", "Retry Cycle");
                strValue = fas.GetPortRetryCycle(portNumber);
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_1", "Receive Timeout (10 ms)");
                // Converts the timeout to 10 ms units by integer division, e.g. "250" gives "25"
                // and "255" also gives "25"; the getter's text must parse as an integer or
                // Convert.ToInt32 throws.
                strValue = Convert.ToString(Convert.ToInt32(fas.GetPortTimeout(portNumber)) / 10);
                this.ProcessValues(strItem, strValue, streamWriter);

                // Transmission Wait Time is avaialble for the portNumber3 - 7.
                if (portNumber >= 3 && portNumber <= 7)
                {
                    strItem = str2Tabs + xmlResourceManager.GetMLString("TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms):");
                    strValue = fas.GetPortTransmissionWaitTime(portNumber);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }

                // Command rows are listed only when the table holds an entry for this port; the
                // count comes from ModbusComSettingInfo.
                if (htModbusInfo.ContainsKey(portNumber))
                {
                    int iNoOfCommands = objModbusComSettingInfo.GetNumberofCommands();

                    strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                    strValue = Convert.ToString(iNoOfCommands);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    string bstrItem = xmlResourceManager.GetMLString("IDS_REQ_NO");

                    if (strItems.Count > 0)
                    {
                        for (int i = 0; i < strItems.Count; i++)
                        {
                            // Rows containing the request-number text start each request two tabs
                            // in; the rows under them go three tabs in.
                            if (strItems[i].Contains(bstrItem))
                            {
                                strItem = str2Tabs + strItems[i];
                            }
                            else
                            {
                                strItem = str3Tabs + strItems[i];
                            }
                            strValue = strValues[i];
                            this.ProcessValues(strItem, strValue, streamWriter);
                        }
                    }

                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Lists the remote host count, then a host row and a port row for each remote host,
        /// numbered from 1.
        /// </summary>
        private void ListRemoteHostList(IRemoteHostList remoteHostList)
        {
            string strItem = xmlResourceManager.GetMLString("REMOTE_HOST_LIST_TITLE", "[Remote Host List]");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("NUMBER_OF_REMOTE_HOSTS", "Number of Remote Hosts");
            strValue = remoteHostList.GetNumberOfRemoteHosts().ToString();
            this.ProcessValues(strItem, strValue, streamWriter);

            for (int i = 0; i < remoteHostList.GetNumberOfRemoteHosts(); i++)
            {
                IRemoteHost remoteHost = remoteHostList.GetRemoteHost(i);
                strItem = strTab + xmlResourceManager.GetMLString("REMOTE_HOST", "Remote Host") + " " + (i + 1).ToString();
                strValue = remoteHost.Host;
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("PORT_2", "Port");
                strValue = remoteHost.Port.ToString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Web server section for FC5A_D12; the casts need fas to be FAS_FC5A_Book or throw
        /// InvalidCastException. Port, user name and password rows appear only when the server is
        /// enabled, monitoring intervals only when data register monitoring is enabled; the replace
        /// option rows always follow.
        /// </summary>
        private void ListWebServerSettings(IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("WEB_SERVER_TITLE");
            string strValue = string.Empty;

            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("WEB_SERVER");
            strValue = fas.IsEnableWebServer() ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            this.ProcessValues(strItem, strValue, streamWriter);

            if (fas.IsEnableWebServer())
            {
                strItem = strTab + xmlResourceManager.GetMLString("WEB_SERVER_PORT_0");
                strValue = fas.GetWebServerPort();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("USER_NAME_0");
                strValue = fas.GetWebServerUserName();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("IDS_PASSWORD");
                strValue = fas.GetWebServerPassword();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            strItem = strTab + xmlResourceManager.GetMLString("DATA_REGISTER_MONITORING_01", "Data Register Monitoring");
            bool isDataRegMonitoringEnabled = ((FAS_FC5A_Book)fas).EnableDataRegisterMonitoring ? true : false;
            strValue = isDataRegMonitoringEnabled ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            this.ProcessValues(strItem, strValue, streamWriter);

            if (isDataRegMonitoringEnabled)
            {
                strItem = strTab + xmlResourceManager.GetMLString("MONITORING_INTERVAL_01", "Monitoring interval (MS)");
                // The monitoring interval gets a " ms" suffix; the trend interval is shown as the
                // bare number.
                strValue = ((FAS_FC5A_Book)fas).MonitoringInterval.ToString() + " ms";
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("TREND_MONITOR_INTERVAL_01", "Trend monitor interval");
                strValue = ((FAS_FC5A_Book)fas).TrendMonitorInterval.ToString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }
            // Option for REPLACE_OPTION
            strItem = strTab + xmlResourceManager.GetMLString("REPLACE_OPTION_0");
            strValue = string.Empty;
            ProcessValues(strItem, strValue, streamWriter);
            // Redirect Target
            strItem = str2Tabs + xmlResourceManager.GetMLString("REDIRECT_TARGET_01", "Redirect Target");
            strValue = ((FAS_FC5A_Book)fas).RedirectLocation;
            // RedirectLocation is used as a resource key, and the row shows the text looked up for
            // it.
            strValue = xmlResourceManager.GetMLString(strValue);
            ProcessValues(strItem, strValue, streamWriter);
            // Language
            strItem = str2Tabs + xmlResourceManager.GetMLString("LANGUAGE_01", "Language");
            strValue = ((FAS_FC5A_Book)fas).WebServerSelectedLanguage.ToString();
            ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// FC5A_D12 connection settings: the maintenance server, eight server connections and three
        /// client connections, all read through the FAS_FC5A_Book cast.
        /// </summary>
        private void ListConnectionSettingData(IFunctionAreaSettings fas)
        {
            String itemString = strTab + xmlResourceManager.GetMLString("MAINTENANCE_SERVER_0");
            String valueString;

            // The maintenance server counts as enabled when it has at least one connection; its
            // detail rows appear only then.
            if (((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.NumberOfConnections > 0)
            {
                valueString = xmlResourceManager.GetMLString("IDS_ENABLED");
            }
            else
            {
                valueString = xmlResourceManager.GetMLString("IDS_DISABLED");
            }

            ProcessValues(itemString, valueString, streamWriter);

            if (((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.NumberOfConnections > 0)
            {
                itemString = str2Tabs + xmlResourceManager.GetMLString("LOCAL_HOST_NO_0");
                valueString = ((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.PortNumber.ToString();
                ProcessValues(itemString, valueString, streamWriter);
                itemString = str2Tabs + xmlResourceManager.GetMLString("NUMBER_CONNECTIONS_1");
                valueString = ((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.NumberOfConnections.ToString();
                ProcessValues(itemString, valueString, streamWriter);
                itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                // Timeout
                int timeout = 10;
                // Shown timeout is ten times the stored value, e.g. 5 becomes "50".
                timeout *= ((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.Timeout;
                valueString = timeout.ToString();
                ProcessValues(itemString, valueString, streamWriter);
                itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_RESTRICT_ACCESS_IP_1");
                if (((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.AccessControlEnabled)
                {
                    valueString = xmlResourceManager.GetMLString("IDS_ENABLED");
                }
                else
                {
                    valueString = xmlResourceManager.GetMLString("IDS_DISABLED");
                }
                ProcessValues(itemString, valueString, streamWriter);

                if (((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.AccessControlEnabled)
                {
                    // Three allowed addresses, numbered 1..3 through the format string, each
                    // converted from its byte array to IP address text.
                    for (int ipAddressIndex = 0; ipAddressIndex < 3; ipAddressIndex++)
                    {
                        itemString = str3Tabs + string.Format(xmlResourceManager.GetMLString("ALLOWED_IP_ADDRESS_1"), ipAddressIndex + 1);
                        valueString = GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)fas).MaintenanceCommunicationServer.GetIpAddress(ipAddressIndex));
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                }
            }

            // Server
            for (int serverModelIndex = 0; serverModelIndex < 8; serverModelIndex++)
            {
                // Eight server connections, numbered 1..8 through the format string; details
                // appear only when the mode text is not the unused text.
                itemString = strTab + string.Format(xmlResourceManager.GetMLString("SERVER_CONNECTION_1"), serverModelIndex + 1);
                string temp = ((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].GetCommunicationModeString();
                valueString = ((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].GetCommunicationModeString();
                ProcessValues(itemString, valueString, streamWriter);

                if (!temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1");
                    valueString = ((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].LocalPortNumber.ToString();
                    ProcessValues(itemString, valueString, streamWriter);

                    // Maintenance-mode servers skip the timeout row; other modes show ten times
                    // the stored timeout.
                    if (((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].GetCommunicationMode() != ConnectionSettings.CommunicationMode.Maintenance)
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        // Timeout
                        int timeout = 10;
                        timeout *= ((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].Timeout;
                        valueString = timeout.ToString();
                        ProcessValues(itemString, valueString, streamWriter);
                    }

                    itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1");

                    if (((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].AccessControlEnabled)
                    {
                        // The allowed IP row shows the address when access control is on and the
                        // Disabled text otherwise.
                        valueString = GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].AllowedIpAddress);
                    }
                    else
                    {
                        valueString = xmlResourceManager.GetMLString("IDS_DISABLED");
                    }
                    ProcessValues(itemString, valueString, streamWriter);

                    // The PT over Modbus RTU row appears only for Modbus server mode.
                    if (((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusServer)
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("ENABLE_PT_OVER_MODBUS_RTU_1");

                        if (((FAS_FC5A_Book)fas).ServerConnections[serverModelIndex].PTOverModbusRTUEnabled)
                        {
                            valueString = xmlResourceManager.GetMLString("IDS_ENABLED");
                        }
                        else
                        {
                            valueString = xmlResourceManager.GetMLString("IDS_DISABLED");
                        }
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                }
            }
            // Client
            List<ushort> bModbusInfo = new List<ushort>();
            List<string> strItems = new List<string>();
            List<string> strValues = new List<string>();

            // Three client connections; each reads its Modbus info from htModbusInfo key index +
            // 8, i.e. 8, 9 and 10.
            for (int clinetModelIndex = 0; clinetModelIndex < 3; clinetModelIndex++)
            {
                itemString = strTab + string.Format(xmlResourceManager.GetMLString("CLIENT_CONNECTION_1"), clinetModelIndex + 1);
                string temp = ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].GetCommunicationModeString();
                valueString = temp;
                ProcessValues(itemString, valueString, streamWriter);

                // Null when the key is missing; the Modbus client and maintenance branch below
                // calls GetRange on it and so needs an entry.
                List<ushort> bDiscreteInputInfo = (List<ushort>)htModbusInfo[clinetModelIndex + 8];

                if (((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient ||
                    ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance)
                {
                    // GetRange(0, Count) makes a new list with the same elements, so
                    // ModbusComSettingInfo gets a list of its own.
                    bModbusInfo = bDiscreteInputInfo.GetRange(0, bDiscreteInputInfo.Count);

                    ModbusComSettingInfo objModbusInfo = new ModbusComSettingInfo(0x01, 1, 1, fas, bModbusInfo, true);

                    strItems = new List<string>();
                    strValues = new List<string>();
                    objModbusInfo.ListCommandRequestData(out strItems, out strValues, ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].CommonDrEnabled);

                    itemString = str2Tabs + XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update");
                    valueString = string.Empty;
                    // Same error status logic as the serial master, with CommonFailEnabled
                    // deciding between at-error-only and always-update.
                    int indexError = strItems.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
                    if (strValues[indexError] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                    {
                        valueString = "-";
                    }
                    else if (((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].CommonFailEnabled)
                    {
                        valueString = XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1");
                    }
                    else
                    {
                        valueString = XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
                    }

                    ProcessValues(itemString, valueString, streamWriter);
                }

                if (!temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // A user client shows remote host, connect-at-startup and ten times the
                    // timeout; any other used mode with a table entry shows the raw timeout in 100
                    // ms units and its command rows.
                    if (temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        valueString = ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].RemoteHostId.ToString();
                        ProcessValues(itemString, valueString, streamWriter);

                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0");
                        valueString = ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].PortOpenAtStartUp ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                        ProcessValues(itemString, valueString, streamWriter);


                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        int iTimeout = 10;
                        iTimeout *= ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].Timeout;
                        valueString = iTimeout.ToString();
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                    else if (!htModbusInfo.Count.Equals(0) && htModbusInfo.ContainsKey(clinetModelIndex + 8))
                    {
                        bDiscreteInputInfo = (List<ushort>)htModbusInfo[clinetModelIndex + 8];

                        bModbusInfo = bDiscreteInputInfo.GetRange(0, bDiscreteInputInfo.Count);
                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):");
                        // Shown unscaled; the label itself states the 100 ms unit.
                        valueString = ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].Timeout.ToString();
                        this.ProcessValues(itemString, valueString, streamWriter);

                        ModbusComSettingInfo objModbusInfo = new ModbusComSettingInfo(0x01, 1, 1, fas, bModbusInfo, true);

                        strItems = new List<string>();
                        strValues = new List<string>();
                        objModbusInfo.ListCommandRequestData(out strItems, out strValues, ((FAS_FC5A_Book)fas).ClientConnections[clinetModelIndex].CommonDrEnabled);

                        int iNoOfCommands = objModbusInfo.GetNumberofCommands();

                        itemString = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                        valueString = Convert.ToString(iNoOfCommands);
                        this.ProcessValues(itemString, valueString, streamWriter);

                        string bstrItem = xmlResourceManager.GetMLString("IDS_REQ_NO");
                        if (strItems.Count > 0)
                        {
                            for (int i = 0; i < strItems.Count; i++)
                            {
                                if (strItems[i].Contains(bstrItem))
                                {
                                    itemString = str2Tabs + strItems[i];
                                }
                                else
                                {
                                    itemString = str3Tabs + strItems[i];
                                }

                                valueString = strValues[i];
                                this.ProcessValues(itemString, valueString, streamWriter);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// FT1A listing: run/stop, keep, special inputs, timer interrupt, analog/digital inputs,
        /// touch analog sections, communication, LCD, others, calendar, network, remote hosts and
        /// connections, with model checks dropping some sections.
        /// </summary>
        private void ListFASDataForFT1A(global::CommonInterfaces.IProgramEditor program, IFunctionAreaSettings fas)
        {
            string strItem = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            string strValue = program.ActualProgramSizeInBytes.ToString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
            strValue = fas.GetPLCTypeAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            strValue = fas.GetStopInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            strValue = fas.GetResetInputAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strValue = fas.GetRunStopSelectionAtMBEAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            strValue = fas.GetRunStopSelectionAtPowerUpAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);


            strItem = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation");
            strValue = fas.GetIRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation");
            strValue = fas.GetSRKeepDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation");
            strValue = fas.GetCNTClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation");
            strValue = fas.GetDRClearDesignationAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            // Special Inputs.
            strItem = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputDataForFT1A(fas);

            // Timer interrupt.
            if (!GlobalFunctions.IsFBDProgram())
            {
                // The timer interrupt row is listed for ladder programs only.
                strItem = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
                strValue = fas.GetUseTimerInterruptAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            strItem = xmlResourceManager.GetMLString("IDS_ANALOG_DIGITAL_1", "[Analog/Digital Input]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            this.ListAnalogDigitalInput(fas);

            // Analog output and analog cartridge sections appear only when the enhanced touch
            // analog option is selected.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                strItem = xmlResourceManager.GetMLString("IDS_ANALOGOUTPUT_1");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                this.ListAnalogOutputTouchOnly(fas);

            }

            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                strItem = xmlResourceManager.GetMLString("IDS_ANALOG_CARTRIDGE_1");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                this.ListAnalogCartridgeTouchOnly(fas);
            }


            // X12 and X24 have no communication section; X40 and X48 list three ports, and every
            // other type reaching this block lists one.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12 && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = xmlResourceManager.GetMLString("IDS_COMMUNICATION_TITLE", "[Communication]");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                int iPorts = 1;
                if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24)
                {
                    iPorts = 2;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48)
                {
                    iPorts = 3;
                }

                for (int iCount = 1; iCount <= iPorts; iCount++)
                {
                    strItem = xmlResourceManager.GetMLString("PORT_2", "Port") + " " + iCount.ToString();
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = strTab + fas.GetCommunicationPortAsString(iCount);
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    // On FT1A only maintenance, user, Modbus slave and Modbus RTU master ports get
                    // detail rows.
                    switch (fas.GetCommunicationPrt(iCount))
                    {
                        case Communication.Maintenance:
                            this.ListMaintenanceProtocol(fas, iCount);
                            break;
                        case Communication.UserMode:
                            this.ListUserProtocol(fas, iCount);
                            break;
                        case Communication.ModBusSlave:
                            this.ListModbusSlaveProtocol(fas, iCount, false);
                            break;
                        case Communication.ModBusMasterRtu:
                            this.ListModBusMasterProtocol(fas, iCount);
                            break;
                    }
                }
            }

            strItem = xmlResourceManager.GetMLString("LCD_SETTINGS_1", "[LCD Settings]");
            strValue = string.Empty;
            // The LCD title is dropped only for an FBD program on X24; the LCD rows below are
            // listed either way.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24 || !GlobalFunctions.IsFBDProgram())
            {
                this.ProcessValues(strItem, strValue, streamWriter);
            }
            this.ListLCDSettingsData(fas);

            strItem = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListOthersDataForFT1A(fas);

            strItem = xmlResourceManager.GetMLString("CALENDAR_CLOCK_TITLE", "[Calendar & Clock]");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListCalendarClockData(fas);


            // The network section is left out on X12 and X24; the remote host list and connection
            // settings below are left out only on X12.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12 && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = xmlResourceManager.GetMLString("NETWORK_SETTINGS_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                this.ListNetworkSettingsDataForFT1A(fas);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
            {
                this.ListRemoteHostList(program.RemoteHostList);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
            {
                strItem = xmlResourceManager.GetMLString("CONNECTION_SETTINGS_0", "[Connection Settings]");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                this.ListConnectionSettingDataForFT1A(fas);
            }
        }

        /// <summary>
        /// Lists two cartridge slots. Slot 1's settings start at 0x120 and slot 2's at 0x130, and
        /// every slot 2 offset is the slot 1 offset plus 0x10, e.g. the channel 1 signal type at +2
        /// becomes +0x12. A slot with a cartridge lists two channels: filter, signal type and, for
        /// used signal types, data type, min, max, data and status.
        /// </summary>
        private void ListAnalogCartridgeTouchOnly(IFunctionAreaSettings fas)
        {
            int startAdd = 0x120; //288;
            string strValue;
            string strItem;
            string selectedTypeOfCartridge = string.Empty;

            string selectedIO = string.Empty;
            string selectedSignalType = string.Empty;
            string selectedDataType = string.Empty;


            strItem = strTab + xmlResourceManager.GetMLString("SLOT", "Slot") + "1";
            // When the cartridge type equals the unused text, the slot ends after this row.
            strValue = ((FAS_FT1A)fas).GetAnalogCartridgeType(startAdd);
            selectedTypeOfCartridge = strValue;
            this.ProcessValues(strItem, strValue, streamWriter);

            if (strValue != xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0", "Unused"))
            {
                // Channel heading from GetStringValueForChannel, e.g. "IN0 : AI2" for an input
                // cartridge in slot 1 with the default template.
                strValue = GetStringValueForChannel(selectedTypeOfCartridge, 1, 1);
                strItem = str2Tabs + strValue;
                strValue = string.Empty;
                //Input Signal related data CH1 area
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
                // Channel 1 offsets from startAdd: filter +8, signal and data type +2, min +4, max
                // +6.
                strValue = fas.GetAnalogCartridgeFilterAsString(startAdd + 8, string.Empty, string.Empty);
                strValue += " ms";

                // The filter row is built first but listed only for cartridges other than PK2AV
                // and PK2AW whose signal type is not unused.
                if (selectedTypeOfCartridge != "FC6A-PK2AV" && selectedTypeOfCartridge != "FC6A-PK2AW")
                {
                    if (fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 2) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        this.ProcessValues(strItem, strValue, streamWriter);
                    }
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
                strValue = fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 2);
                selectedSignalType = strValue;
                this.ProcessValues(strItem, strValue, streamWriter);


                if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_TYPE_0");
                    strValue = fas.GetAnalogCartridgeDataTypeAsString(startAdd + 2);
                    selectedDataType = strValue;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                    // Min is formatted with empty data and signal types, while max gets the
                    // selected ones.
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 4, string.Empty, string.Empty);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 6, selectedDataType, selectedSignalType);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                    strValue = fas.GetAnalogCartridgeDataAsString(1);
                    // The data text carries both channels: characters 0..4 for channel 1 and 6..10
                    // for channel 2, so it must be at least 11 characters, e.g. "01234 56789"
                    // yields "01234" and "56789".
                    strValue = strValue.Substring(0, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                    strValue = fas.GetAnalogCartridgeStatusAsString(1);
                    strValue = strValue.Substring(0, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }

                strValue = GetStringValueForChannel(selectedTypeOfCartridge, 1, 2);
                strItem = str2Tabs + strValue;
                strValue = string.Empty;
                //Input Signal related data CH2 area
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
                // Channel 2 offsets from startAdd: filter +0xe, signal and data type +3, min +10,
                // max +0xc.
                strValue = fas.GetAnalogCartridgeFilterAsString(startAdd + 0xe, string.Empty, string.Empty);
                strValue += " ms";

                if (selectedTypeOfCartridge != "FC6A-PK2AV" && selectedTypeOfCartridge != "FC6A-PK2AW")
                {
                    if (fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 3) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        this.ProcessValues(strItem, strValue, streamWriter);
                    }
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
                strValue = fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 3);
                selectedSignalType = strValue;
                this.ProcessValues(strItem, strValue, streamWriter);


                if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_TYPE_0");
                    strValue = fas.GetAnalogCartridgeDataTypeAsString(startAdd + 3);
                    selectedDataType = strValue;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 10, string.Empty, string.Empty);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 0xc, selectedDataType, selectedSignalType);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                    strValue = fas.GetAnalogCartridgeDataAsString(1);
                    strValue = strValue.Substring(6, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                    strValue = fas.GetAnalogCartridgeStatusAsString(1);
                    strValue = strValue.Substring(6, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }
            }

            strItem = strTab + xmlResourceManager.GetMLString("SLOT", "Slot") + "2";
            // Slot 2 starts at startAdd + 0x10, and its data and status strings come from index 2.
            strValue = ((FAS_FT1A)fas).GetAnalogCartridgeType(startAdd + 0x10);
            selectedTypeOfCartridge = strValue;
            this.ProcessValues(strItem, strValue, streamWriter);

            if (strValue != xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0", "Unused"))
            {
                strValue = GetStringValueForChannel(selectedTypeOfCartridge, 2, 1);
                strItem = str2Tabs + strValue;
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
                strValue = fas.GetAnalogCartridgeFilterAsString(startAdd + 0x18, string.Empty, string.Empty);
                strValue += " ms";

                if (selectedTypeOfCartridge != "FC6A-PK2AV" && selectedTypeOfCartridge != "FC6A-PK2AW")
                {
                    if (fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 0x12) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        this.ProcessValues(strItem, strValue, streamWriter);
                    }
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
                strValue = fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 0x12);
                selectedSignalType = strValue;
                this.ProcessValues(strItem, strValue, streamWriter);


                if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_TYPE_0");
                    strValue = fas.GetAnalogCartridgeDataTypeAsString(startAdd + 0x12);
                    selectedDataType = strValue;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 20, string.Empty, string.Empty);
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 0x16, selectedDataType, selectedSignalType);
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                    strValue = fas.GetAnalogCartridgeDataAsString(2);
                    strValue = strValue.Substring(0, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                    strValue = fas.GetAnalogCartridgeStatusAsString(2);
                    strValue = strValue.Substring(0, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);
                }

                strValue = GetStringValueForChannel(selectedTypeOfCartridge, 2, 2);
                strItem = str2Tabs + strValue;
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
                strValue = fas.GetAnalogCartridgeFilterAsString(startAdd + 0x1e, string.Empty, string.Empty);
                strValue += " ms";

                if (selectedTypeOfCartridge != "FC6A-PK2AV" && selectedTypeOfCartridge != "FC6A-PK2AW")
                {
                    if (fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 0x13) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        this.ProcessValues(strItem, strValue, streamWriter);
                    }
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
                strValue = fas.GetAnalogCartridgeSignalTypeAsString(startAdd + 0x13);
                selectedSignalType = strValue;
                this.ProcessValues(strItem, strValue, streamWriter);

                if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_TYPE_0");
                    strValue = fas.GetAnalogCartridgeDataTypeAsString(startAdd + 0x13);
                    selectedDataType = strValue;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 26, string.Empty, string.Empty);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                    strValue = fas.GetAnalogCartridgefilterMinMaxValueAsString(startAdd + 0x1c, selectedDataType, selectedSignalType);
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                    strValue = fas.GetAnalogCartridgeDataAsString(2);
                    strValue = strValue.Substring(6, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                    strValue = fas.GetAnalogCartridgeStatusAsString(2);
                    strValue = strValue.Substring(6, 0x5);
                    this.ProcessValues(strItem, strValue, streamWriter);

                }
            }
        }
        /// <summary>
        /// Builds the heading for one cartridge channel. PJ2A and PJ2CP give IN0/IN1 with AI
        /// numbers, PK2AV and PK2AW give OUT0/OUT1 with AQ numbers; slot 1 maps channels to 2 and
        /// 3, any other slot to 4 and 5. With the default "{0} : {1}" template ("FC6A-PJ2A", 2, 2)
        /// gives "IN1 : AI5"; any other type returns the type string unchanged.
        /// </summary>
        private static string GetStringValueForChannel(string strValue, int selectedPortNo, int channelNumber)
        {
            switch (strValue)
            {

                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":

                    if (selectedPortNo == 1)
                    {
                        if (channelNumber == 1)
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "IN0", "AI2");
                        }
                        else
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "IN1", "AI3");
                        }
                    }
                    else
                    {
                        if (channelNumber == 1)
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "IN0", "AI4");
                        }
                        else
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "IN1", "AI5");
                        }
                    }
                    break;
                case "FC6A-PK2AV":
                case "FC6A-PK2AW":

                    if (selectedPortNo == 1)
                    {
                        if (channelNumber == 1)
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "OUT0", "AQ2");
                        }
                        else
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "OUT1", "AQ3");
                        }
                    }
                    else
                    {
                        if (channelNumber == 1)
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "OUT0", "AQ4");
                        }
                        else
                        {
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "OUT1", "AQ5");
                        }
                    }
                    break;
                default:
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// FT1A connection listing: three connections with Modbus info from htModbusInfo keys
        /// 8..10; timeouts are GetIncrementValueOfTimeout for the PLC type times the stored
        /// timeout.
        /// </summary>
        private void ListConnectionSettingDataForFT1A(IFunctionAreaSettings fas)
        {
            string itemString;
            string valueString;

            // Connections
            List<ushort> bModbusInfo = new List<ushort>();
            List<string> strItems = new List<string>();
            List<string> strValues = new List<string>();

            for (int i = 0; i < 3; ++i)
            {
                // Connection 1-3
                itemString = strTab + String.Format(xmlResourceManager.GetMLString("CONNECTION_1"), i + 1);
                string temp = ((FAS_FT1A)fas).ConnectionSetting[i].GetCommunicationModeString();
                valueString = temp;
                this.ProcessValues(itemString, valueString, streamWriter);

                List<ushort> bDiscreteInputInfo = (List<ushort>)htModbusInfo[i + 8];

                // Only Modbus client mode adds the error status row here, using the same lookup as
                // the serial master.
                if (((FAS_FT1A)fas).ConnectionSetting[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    bModbusInfo = bDiscreteInputInfo.GetRange(0, bDiscreteInputInfo.Count);

                    ModbusComSettingInfo objModbusInfo = new ModbusComSettingInfo(0x01, 1, 1, fas, bModbusInfo, true);

                    strItems = new List<string>();
                    strValues = new List<string>();
                    objModbusInfo.ListCommandRequestData(out strItems, out strValues, ((FAS_FT1A)fas).ConnectionSetting[i].CommonDrEnabled);

                    itemString = str2Tabs + XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update");
                    valueString = string.Empty;
                    int indexError = strItems.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
                    if (strValues[indexError] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                    {
                        valueString = "-";
                    }
                    else if (((FAS_FT1A)fas).ConnectionSetting[i].CommonFailEnabled)
                    {
                        valueString = XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1");
                    }
                    else
                    {
                        valueString = XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
                    }

                    ProcessValues(itemString, valueString, streamWriter);
                }

                if (!temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // Server modes list local port, timeout except for ethernetIpAdapter, and
                    // allowed IP; user client lists remote host, connect-at-startup and timeout;
                    // remote I/O master lists remote host and timeout; any other used mode with a
                    // table entry lists the raw timeout and command rows.
                    if (temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0")) ||
                                    temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0")) ||
                                    temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1")))
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1");
                        valueString = ((FAS_FT1A)fas).ConnectionSetting[i].LocalPortNumber.ToString();
                        ProcessValues(itemString, valueString, streamWriter);

                        if (((FAS_FT1A)fas).ConnectionSetting[i].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ethernetIpAdapter)
                        {
                            itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                            // Timeout
                            int timeout = ((FAS_FT1A)fas).ConnectionSetting[i].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                            // e.g. an increment of 10 and a stored timeout of 3 show 30.
                            timeout *= ((FAS_FT1A)fas).ConnectionSetting[i].Timeout;
                            valueString = timeout.ToString();
                            ProcessValues(itemString, valueString, streamWriter);
                        }

                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1");
                        if (((FAS_FT1A)fas).ConnectionSetting[i].AccessControlEnabled)
                        {
                            valueString = GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FT1A)fas).ConnectionSetting[i].AllowedIpAddress);
                        }
                        else
                        {
                            valueString = xmlResourceManager.GetMLString("IDS_DISABLED");
                        }
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                    else if (temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        valueString = ((FAS_FT1A)fas).ConnectionSetting[i].RemoteHostId.ToString();
                        ProcessValues(itemString, valueString, streamWriter);

                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0");
                        valueString = ((FAS_FT1A)fas).ConnectionSetting[i].PortOpenAtStartUp ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                        ProcessValues(itemString, valueString, streamWriter);


                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        int iTimeout = ((FAS_FT1A)fas).ConnectionSetting[i].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        iTimeout *= ((FAS_FT1A)fas).ConnectionSetting[i].Timeout;
                        valueString = iTimeout.ToString();
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                    else if (temp.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0")))
                    {
                        itemString = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        valueString = ((FAS_FT1A)fas).ConnectionSetting[i].RemoteHostId.ToString();
                        ProcessValues(itemString, valueString, streamWriter);

                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        int iTimeout = ((FAS_FT1A)fas).ConnectionSetting[i].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        iTimeout *= ((FAS_FT1A)fas).ConnectionSetting[i].Timeout;
                        valueString = iTimeout.ToString();
                        ProcessValues(itemString, valueString, streamWriter);
                    }
                    else if (!htModbusInfo.Count.Equals(0) && htModbusInfo.ContainsKey(i + 8))
                    {
                        bDiscreteInputInfo = (List<ushort>)htModbusInfo[i + 8];

                        bModbusInfo = bDiscreteInputInfo.GetRange(0, bDiscreteInputInfo.Count);
                        itemString = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):");
                        valueString = ((FAS_FT1A)fas).ConnectionSetting[i].Timeout.ToString();
                        this.ProcessValues(itemString, valueString, streamWriter);

                        ModbusComSettingInfo objModbusInfo = new ModbusComSettingInfo(0x01, 1, 1, fas, bModbusInfo, true);

                        strItems = new List<string>();
                        strValues = new List<string>();
                        objModbusInfo.ListCommandRequestData(out strItems, out strValues, ((FAS_FT1A)fas).ConnectionSetting[i].CommonDrEnabled);

                        int iNoOfCommands = objModbusInfo.GetNumberofCommands();

                        itemString = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                        valueString = Convert.ToString(iNoOfCommands);
                        this.ProcessValues(itemString, valueString, streamWriter);

                        string bstrItem = xmlResourceManager.GetMLString("IDS_REQ_NO");
                        if (strItems.Count > 0)
                        {
                            for (int j = 0; j < strItems.Count; j++)
                            {
                                if (strItems[j].Contains(bstrItem))
                                {
                                    itemString = str2Tabs + strItems[j];
                                }
                                else
                                {
                                    itemString = str3Tabs + strItems[j];
                                }
                                valueString = strValues[j];
                                this.ProcessValues(itemString, valueString, streamWriter);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// FT1A special inputs: groups 1..4 always, group 5 unless X12, group 6 unless X12 or X24;
        /// display models use different input labels from group 3 onward.
        /// </summary>
        private void ListSpecialInputDataForFT1A(IFunctionAreaSettings fas)
        {
            string strValue;
            string strItem;
            int groupNumber = 1;

            strItem = strTab + xmlResourceManager.GetMLString("GROUP1_I0_I1", "Group 1 (I0-I1)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            strItem = strTab + xmlResourceManager.GetMLString("GROUP2_I2", "Group 2 (I2)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            strItem = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP3_I3", "Group 3 (I3)") : strTab + xmlResourceManager.GetMLString("GROUP3_I3_I4", "Group 3 (I3 - I4)");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            strItem = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP4_I4", "Group 4 (I4):") : strTab + xmlResourceManager.GetMLString("GROUP4_I5", "Group 4 (I5):");
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);

            strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            this.ListSpecialInputGroupData(fas, groupNumber);

            groupNumber++;
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
            {
                strItem = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP5_I5", "Group 5 (I5):") : strTab + xmlResourceManager.GetMLString("GROUP5_I6", "Group 5 (I6):");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                this.ListSpecialInputGroupData(fas, groupNumber);

                groupNumber++;
                if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
                {
                    strItem = strTab + xmlResourceManager.GetMLString("GROUP6_I7", "Group 6 (I7):");
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);

                    strItem = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
                    strValue = string.Empty;
                    this.ProcessValues(strItem, strValue, streamWriter);
                    this.ListSpecialInputGroupData(fas, groupNumber);

                    groupNumber++;
                }

            }
        }

        private void ListAnalogOutputTouchOnly(IFunctionAreaSettings fas)
        {
            string strItem;
            string strValue;

            // One address per analog output; the list must have at least as many entries as
            // IsAnalogOutputSettingTouchOnly or the lookup throws IndexOutOfRangeException.
            string[] List = new FT1ATouchOutputConfigADaddress().GetAddressList();
            string analog = xmlResourceManager.GetMLString("IDS_ANALOG");

            for (int i = 0; i < ((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly.Length; i++)
            {
                strItem = strTab + List[i].ToString();
                ProcessValues(strItem, analog, streamWriter);
                string strItem1 = str2Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                // 0 and 64 select the two signal type labels; any other value shows the unused
                // text.
                if ((((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly[i] == 0))
                {
                    strValue = xmlResourceManager.GetMLString("SIGNALTYPE_0");
                }
                else if ((((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly[i] == 64))
                {
                    strValue = xmlResourceManager.GetMLString("SIGNALTYPE_1");
                }
                else
                {
                    strValue = xmlResourceManager.GetMLString("IDS_UNUSED_1");
                }
                this.ProcessValues(strItem1, strValue, streamWriter);
            }
        }


        /// <summary>
        /// For each input: a mode row, then a signal type row (enhanced touch analog only) and a
        /// filter row when the mode is not the digital text. The address list is picked by model:
        /// X12, X24, X40, X48, otherwise the touch list.
        /// </summary>
        private void ListAnalogDigitalInput(IFunctionAreaSettings fas)
        {
            string strItem;
            string strValue;
            FT1AInputConfigADaddressX12 List1 = new FT1AInputConfigADaddressX12();
            FT1AInputConfigADaddressX24 List2 = new FT1AInputConfigADaddressX24();
            FT1AInputConfigADaddressX40 List3 = new FT1AInputConfigADaddressX40();
            FT1AInputConfigADaddressX48 List4 = new FT1AInputConfigADaddressX48();
            FT1ATouchInputConfigADaddress List5 = new FT1ATouchInputConfigADaddress();
            string[] _list = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ? List1.GetAddressList() :
                             GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 ? List2.GetAddressList() :
                             GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 ? List3.GetAddressList() :
                             GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48 ? List4.GetAddressList() : List5.GetAddressList();



            string analogDigital = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");

            for (int i = 0; i < _list.Length; i++)
            {
                strItem = strTab + _list[i].ToString();
                // Index i is shared between the address list and the getters, so both must
                // describe inputs in the same order.
                strValue = ((FAS_FT1A)fas).GetAnalogDigitalAsString(i);
                ProcessValues(strItem, strValue, streamWriter);
                if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                {
                    string strItem1 = str2Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                    string strValue1 = ((FAS_FT1A)fas).GetAnalogSignalTypeAsString(i);
                    if (strValue != analogDigital) this.ProcessValues(strItem1, strValue1, streamWriter);
                }
                strItem = strTab + _list[i].ToString();
                strValue = ((FAS_FT1A)fas).GetAnalogDigitalAsString(i);

                string strItem2 = str2Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                string strValue2 = ((FAS_FT1A)fas).GetAnalogDigitalFilterAsString(i);
                if (strValue != analogDigital) this.ProcessValues(strItem2, strValue2, streamWriter);
            }

        }
        /// <summary>
        /// FT1A counter listing for one group: counting mode, comparison action, a status block
        /// driven by the group's parameter bytes, then the reset input row.
        /// </summary>
        private void ListHighSpeedCounterForFT1A(IFunctionAreaSettings fas, int groupNumber)
        {
            // Counting Mode.
            string strItem = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string strValue = ((FAS_FT1A)fas).GetHSCCountingModeAsString(groupNumber);
            ProcessValues(strItem, strValue, streamWriter);

            // Comparison Action.
            strItem = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            strValue = ((FAS_FT1A)fas).GetHSCComparisonActionAsString(groupNumber, 1);
            ProcessValues(strItem, strValue, streamWriter);

            // List Status, Comparison, Overflow, Underflow
            byte[] btArr;

            // Groups 1..5 select their own parameter arrays; any other number falls to group 6's.
            switch (groupNumber)
            {
                case 1:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup1;
                    break;

                case 2:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup2;
                    break;

                case 3:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup3;
                    break;

                case 4:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup4;
                    break;

                case 5:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup5;
                    break;

                default:
                    btArr = ((FAS_FT1A)fas).ListHSCParametersGroup6;
                    break;
            }

            // [Status]
            byte[] hscparameters = btArr;
            // Bits masked by 0x0C in byte 0 control the status block: 0x08 skips it, 0x00 labels
            // outputs Output, 0x04 or 0x0C labels them Label. For example byte 0x05 masks to 0x04,
            // so the block is listed with Label.
            if ((hscparameters[0] & 0x0C) != 0x08)
            {
                strItem = str3Tabs + xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
                strValue = "D" + ((FAS_FT1A)fas).GetHSCDeviceAddressAsString(hscparameters);
                ProcessValues(strItem, strValue, streamWriter);

                strItem = str3Tabs + xmlResourceManager.GetMLString("NUM_OF_COMPARISON_1", "Number of Comparison");
                strValue = ((FAS_FT1A)fas).GetHSCNumOfComparisonAsString(hscparameters);
                ProcessValues(strItem, strValue, streamWriter);

                string strCompSet = ((hscparameters[0] & 0x0C) == 0x00) ? xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") : xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");

                // The comparison count is parsed from the getter's text, which must be numeric or
                // int.Parse throws; zero lists no comparison rows.
                int noComparison = int.Parse(strValue);
                for (int rowIndex = 0; rowIndex < noComparison; rowIndex++)
                {
                    strItem = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_COMPARISON", "Comparison") + " " + (rowIndex + 1).ToString();
                    ProcessValues(strItem, string.Empty, streamWriter);
                    strItem = str4Tabs + strCompSet;
                    strValue = ((FAS_FT1A)fas).GetHSCComparisonSettingOutputAsString(hscparameters, rowIndex);
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = str4Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_KEEP", "Keep");
                    // Keep flags for all comparisons come from byte 1, selected by rowIndex.
                    strValue = ((FAS_FT1A)fas).GetHSCComparisonSettingKeepAsString(hscparameters[1], rowIndex);
                    ProcessValues(strItem, strValue, streamWriter);
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW", "Overflow");
                strValue = ((FAS_FT1A)fas).GetHSCStateOfOverflowAsString(hscparameters);
                this.ProcessValues(strItem, strValue, streamWriter);

                // Overflow and underflow outputs appear only when their state text equals the
                // localized USE_0 text.
                if (strValue == xmlResourceManager.GetMLString("USE_0"))
                {
                    strItem = str4Tabs + strCompSet;
                    strValue = ((FAS_FT1A)fas).GetHSCOutputOfOverflowAsString(hscparameters);
                    ProcessValues(strItem, strValue, streamWriter);
                }

                strItem = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW", "Underflow");
                strValue = ((FAS_FT1A)fas).GetHSCStateOfUnderflowAsString(hscparameters);
                this.ProcessValues(strItem, strValue, streamWriter);

                if (strValue == xmlResourceManager.GetMLString("USE_0"))
                {
                    strItem = str4Tabs + strCompSet;
                    strValue = ((FAS_FT1A)fas).GetHSCOutputOfUnderflowAsString(hscparameters);
                    ProcessValues(strItem, strValue, streamWriter);
                }
            }

            // HSC Reset Input
            strItem = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "Use HSC Reset Input");
            strValue = ((FAS_FT1A)fas).GetHSCResetInputAsString(groupNumber);
            ProcessValues(strItem, strValue, streamWriter);
        }

        /// <summary>
        /// FT1A others: input filter table, memory cartridge and protection rows except on X24,
        /// 32-bit storage on controllers, the watchdog row, and data log rows except on X12 and
        /// X24.
        /// </summary>
        private void ListOthersDataForFT1A(IFunctionAreaSettings fas)
        {
            string strItem = strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTERS", "Input Filters");
            string strValue = string.Empty;
            this.ProcessValues(strItem, strValue, streamWriter);
            // Header of eight column offsets "+0" to "+7", separated by six spaces and starting
            // four tabs in.
            string strFilterTitle = str4Tabs + " +0" + str6space + "+1" + str6space + "+2"
                + str6space + "+3" + str6space + "+4" + str6space + "+5" + str6space + "+6" + str6space + "+7";
            this.ProcessValues(strFilterTitle, strValue, streamWriter);
            int filterRowCount;
            // Filter rows by model: X12 1, X24 2, X40 3, X48 4, any other type 1.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12)
            {
                filterRowCount = 1;
            }
            else
            {
                if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24)
                {
                    filterRowCount = 2;
                }
                else
                {
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40)
                    {
                        filterRowCount = 3;
                    }
                    else
                    {
                        filterRowCount = ((GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48) ? 4 : 1);
                    }
                }
            }
            FT1AInputConfigFilterDevice FilterList = new FT1AInputConfigFilterDevice();
            for (int iTemp = 0; iTemp < filterRowCount; iTemp++)
            {
                strValue = string.Empty;
                strItem = str2Tabs + FilterList[iTemp];
                for (int j = 0; j < 8; j++)
                {
                    // The fourth row (index 3) stops after six entries, so four rows cover 8 + 8 +
                    // 8 + 6 = 30 filters, indices 0..29.
                    if (iTemp == 3 && j == 6)
                    {
                        break;
                    }
                    // Each entry is four spaces, the filter value as two digits and "ms", e.g. 5
                    // becomes "    05ms"; the index is row * 8 + column.
                    strItem += (strTab + ((FAS_FT1A)fas).InputFilters[(iTemp * 8) + j].ToString("00")) + "ms";
                }
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {

                strItem = strTab + xmlResourceManager.GetMLString("IDS_MEM_CARTRIDGE_DWNLD", "Memory Cartridge Download Setting");
                strValue = fas.GetEnableMemoryCartridgeAsString();
                this.ProcessValues(strItem, strValue, streamWriter);

                // Protect User Program.
                strItem = strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);

                string strUnprotected = xmlResourceManager.GetMLString("IDS_UNPROTECTED", "Unprotected");
                string strProtected = xmlResourceManager.GetMLString("PASSWORD_PROTECTED", "Password Protected");
                string strProhibited = xmlResourceManager.GetMLString("PROHIBITED", "Prohibited");
                // Maps the protection mode to read/write texts, e.g. WriteProtect gives read
                // Unprotected and write Password Protected, ReadProhibit gives read Prohibited and
                // write Password Protected; a mode not named here adds no rows under the title.
                switch (fas.GetProtectProgram())
                {
                    case ProtectProgramMode.Unprotect:
                        this.ListReadWriteProtectProgramValues(strUnprotected, strUnprotected);
                        break;
                    case ProtectProgramMode.WriteProtect:
                        this.ListReadWriteProtectProgramValues(strUnprotected, strProtected);
                        break;
                    case ProtectProgramMode.ReadProtect:
                        this.ListReadWriteProtectProgramValues(strProtected, strUnprotected);
                        break;
                    case ProtectProgramMode.ReadWriteProtect:
                        this.ListReadWriteProtectProgramValues(strProtected, strProtected);
                        break;
                    case ProtectProgramMode.ReadProtectWriteUnprotect:
                        this.ListReadWriteProtectProgramValues(strProhibited, strUnprotected);
                        break;
                    case ProtectProgramMode.ReadProhibit:
                        this.ListReadWriteProtectProgramValues(strProhibited, strProtected);
                        break;
                }
            }

            // 32-bit Data Storage.
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
            {
                strItem = strTab + xmlResourceManager.GetMLString("IDS_32BIT_DATA_STORAGE", "32-bit Data Storage Setting");
                strValue = fas.GetFaEndianAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            // Watch dog timer settings.
            strItem = strTab + xmlResourceManager.GetMLString("WATCH_DOG_TIMER_GROUP", "Watchdog Timer Settings");
            strValue = fas.GetWatchdogTimerSettingAsString();
            this.ProcessValues(strItem, strValue, streamWriter);

            // Data log rows are listed for types other than X12 and X24; their values carry two
            // tabs in front.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12 && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24 && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = strTab + xmlResourceManager.GetMLString("DATALOG_AND_TRACE", "Data Log and Trace");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
                strItem = str2Tabs + xmlResourceManager.GetMLString("SEPARATING_CHARACTER_1", "Separating Character");
                strValue = str2Tabs + ((FAS_FT1A)fas).GetSeparatingCharacterForDataLogAndTrace();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1", "Decimal Symbol");
                strValue = str2Tabs + ((FAS_FT1A)fas).GetDecimalSymbolForDataLogAndTrace();
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// FC4A "Others" rows, in the order of the FC4A settings comparison: input filters, clock
        /// cartridge adjustment, memory cartridge download, user program protection, and the
        /// AS-Interface master on T30RM and T40RM only.
        /// </summary>
        private void ListOthersDataForFC4A(IFunctionAreaSettings fas)
        {
            // Input filters, cartridge and protection rows come from the routine shared with FC5A.
            this.ListInputFilterGroupsAndProtection(fas);
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A_T30RM || GlobalFunctions.PLCType == EnumPLCTypes.FC4A_T40RM)
            {
                this.ProcessValues(strTab + xmlResourceManager.GetMLString("ASINTERFACE_1", "AS-Interface Master"), fas.GetASIInterfaceMasterAsString(), streamWriter);
            }
        }

        /// <summary>
        /// FC5A "Others" rows, in the order of the FC5A settings comparison. The AS-Interface row
        /// is listed for FC5A_C24R2 only.
        /// </summary>
        private void ListOthersDataForFC5A(IFunctionAreaSettings fas)
        {
            this.ListInputFilterGroupsAndProtection(fas);
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C24R2)
            {
                // The FC5A_C24R2 row uses the Expansion Modules label with the value from
                // GetASIInterfaceMasterAsString.
                this.ProcessValues(strTab + xmlResourceManager.GetMLString("EX_MODULES_0", "Expansion Modules"), fas.GetASIInterfaceMasterAsString(), streamWriter);
            }
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_CLOCK_CARTRIDGE", "Clock Cartridge"), fas.GetEnableClockCartridgeAsString(), streamWriter);
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_32BIT_DATA_STORAGE", "32-bit Data Storage Setting"), fas.GetFaEndianAsString(), streamWriter);
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_RUN_LED_FLASHING_MODE", "RUN LED Flashing Mode"), fas.GetLEDsettingsAsString(), streamWriter);
        }

        /// <summary>
        /// Shared by FC4A and FC5A: an input filter title, filter groups 1..4, clock cartridge
        /// adjustment, memory cartridge download, and the protection title with its read and write
        /// rows.
        /// </summary>
        private void ListInputFilterGroupsAndProtection(IFunctionAreaSettings fas)
        {
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTER", "Input Filter"), string.Empty, streamWriter);
            for (int group = 1; group <= 4; group++)
            {
                // The label is the group text directly followed by the number, e.g. "Group1".
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_GROUP", "Group") + group.ToString(), fas.GetInputFilterGroupAsString(group), streamWriter);
            }
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_CLOCK_CARTRIDGE_ADJUSTMENT", "Clock Cartridge Adjustment"), fas.GetEnableClockCartridgeAdjustmentAsString(), streamWriter);
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_MEM_CARTRIDGE_DWNLD", "Memory Cartridge Download Setting"), fas.GetEnableMemoryCartridgeAsString(), streamWriter);
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program"), string.Empty, streamWriter);
            this.ListReadWriteProtectProgramValues(fas.GetReadProtectProgramAsString(), fas.GetWriteProtectProgramAsString());
        }

        /// <summary>
        /// OpenNet "Others" rows, in the order of the OpenNet settings comparison: high-speed
        /// counter (details only when used), key matrix input (details only when used), user
        /// program protection and part protection. Passwords are never listed.
        /// </summary>
        private void ListOthersDataForOpenNet(IFunctionAreaSettings fas)
        {
            string strUsed = xmlResourceManager.GetMLString("IDS_USED", "Used");
            string strValue = fas.GetHscModeAsString();
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_HIGH_SPEED_COUNTER", "High-speed Counter"), strValue, streamWriter);
            // Counter details appear for any mode text other than Unused, while key matrix details
            // below appear only when the text equals Used.
            if (strValue != xmlResourceManager.GetMLString("IDS_UNUSED", "Unused"))
            {
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_PRESET_INPUT", "Preset Input"), fas.GetPresetInputAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_GATE_INPUT", "Gate Input"), fas.GetGateInputAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output"), fas.GetHscUseComparisonOutputAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_CURRENT_VALUE_AUTOMATIC_RESET", "Current Value Automatic Reset"), fas.GetHscUseClearPresetValueAsString(), streamWriter);
            }
            strValue = fas.GetUseKeyMatrixAsString();
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_KEY_MATRIX_INPUT", "Key Matrix Input"), strValue, streamWriter);
            if (strValue.Equals(strUsed))
            {
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_FIRST_INPUT_NUMBER", "First Input Number"), fas.GetKeyMatrixInputAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_QTY_OF_INPUTS", "Quantity of Inputs"), fas.GetKeyMatrixInputQuantityAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_FIRST_OUPUT_NUMBER", "First Output Number"), fas.GetKeyMatrixOutputAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_QTY_OF_OUTPUTS", "Quantity of Outputs"), fas.GetKeyMatrixOutputQuantityAsString(), streamWriter);
                this.ProcessValues(str2Tabs + xmlResourceManager.GetMLString("IDS_FIRST_IR_FOR_STORING_INFO", "First Internal Relay for Storing Information"), fas.GetKeyMatrixInternalRelayAsString(), streamWriter);
            }
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program"), fas.GetUserProgramProtectModeAsString(), streamWriter);
            this.ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_PART_PROTECT", "Part Protect"), fas.GetUseUserProgramPartProtectAsString(), streamWriter);
        }

        /// <summary>
        /// Daylight saving rows: when enabled the enable row, region, start and end; when disabled
        /// a single row. Every value carries two tabs in front.
        /// </summary>
        private void ListCalendarClockData(IFunctionAreaSettings fas)
        {
            // Daylight Saving Time.
            string strItem = strTab + xmlResourceManager.GetMLString("DAYLIGHT_SAVING_TIME_0", "Daylight Saving Time");
            string strValue;
            if (((FAS_FT1A)fas).DSTSetting.DstEnabled)
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_ENABLE", "Enable");
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("REGION_1", "Region");
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTRegion();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("START_TIME", "Start Time");
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTStartWeek();
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTStartDayOfWeek();
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTStartMonth();
                // Start time joins week, day, month and the hour followed by ":00", e.g.
                // DstStartTime 2 gives "2:00".
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.DstStartTime.ToString() + ":00";
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = strTab + xmlResourceManager.GetMLString("END_TIME", "End Time");
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTEndWeek();
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTEndDayOfWeek();
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTEndMonth();
                strValue = strValue + strTab + ((FAS_FT1A)fas).DSTSetting.DstEndTime.ToString() + ":00";
                this.ProcessValues(strItem, strValue, streamWriter);
            }
            else
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_DISABLE", "Disable");
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        /// <summary>
        /// LCD rows: backlight and message settings are left out on X24, and the ladder editing row
        /// appears for ladder programs only.
        /// </summary>
        private void ListLCDSettingsData(IFunctionAreaSettings fas)
        {
            string strItem;
            string strValue;

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = strTab + xmlResourceManager.GetMLString("BACKLIGHT_SETTINGS_0", "Backlight Settings");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetIntTurnOffIn();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            if (!GlobalFunctions.IsFBDProgram())
            {
                strItem = strTab + xmlResourceManager.GetMLString("LADDER_PROGRAM_EDITING_MONITORING_0", "Ladder Program Editing/Monitoring on FT1A");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetEnableLadderProgramEditingMonitoringAsString();
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = strTab + xmlResourceManager.GetMLString("MSG_SETTINGS_0", "Message Settings");
                strValue = string.Empty;
                this.ProcessValues(strItem, strValue, streamWriter);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X24)
            {
                strItem = str2Tabs + xmlResourceManager.GetMLString("TEXT_CHAR_SET_1", "Character Set");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGCharacterSet();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("SCROLL_UNIT_1", "Scroll Unit");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGScrollUnit();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("SCROLL_SPEED_1", "Scroll Speed");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGScrollSpeed();
                this.ProcessValues(strItem, strValue, streamWriter);

                strItem = str2Tabs + xmlResourceManager.GetMLString("BLINK_SPEED_1", "Blink Speed");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGBlinkSpeed();
                this.ProcessValues(strItem, strValue, streamWriter);
            }
        }

        #endregion Public methods

        #region Private or protected methods

        /// <summary>
        /// Pads str to length characters: alignment 0 left-justifies, 1 right-justifies, any other
        /// value returns it unchanged. For example ("7", 1, 3) gives "  7"; longer strings are
        /// never cut.
        /// </summary>
        private string FormatLength(string str, int alignment, int length)
        {
            switch (alignment)
            {
                case 0:
                    return (String.Format("{0," + System.Convert.ToString(-1 * length) + " }", str));

                case 1:
                    return (String.Format("{0," + System.Convert.ToString(length) + " }", str));

                case 2:
                default:
                    return (str);
            }
        }

        /// <summary>
        /// Fixed 60-column padding: 0 pads on the right, 1 pads on the left, any other value leaves
        /// the string as is.
        /// </summary>
        private string FormatString(string str, int alignment)
        {
            switch (alignment)
            {
                case 0:
                    return (String.Format("{0,-60}", str));

                case 1:
                    return (String.Format("{0,60}", str));

                case 2:
                default:
                    return (str);
            }
        }

        /// <summary>
        /// Records one row: the item padded on the right to 60 columns and the value padded on the
        /// left to 60, added to both lists together. With a writer, the joined line is written, and
        /// if it exceeds 120 bytes in the ANSI code page, that many excess characters are removed
        /// from the start of the value.
        /// </summary>
        private void ProcessValues(string strItem, string strValue, StreamWriter streamWriter)
        {
            string strFormatedItem = this.FormatString(strItem, 0);
            string strFormatedValue = this.FormatString(strValue, 1);

            this.stringItems.Add(strFormatedItem);
            this.stringValues.Add(strFormatedValue);

            if (streamWriter != null)
            {
                string formatedString = strFormatedItem + strFormatedValue;
                // Counts bytes in the system ANSI code page, where some characters take two bytes,
                // so a line of 120 characters can still be over the limit.
                int byteCount = System.Text.Encoding.GetEncoding(GetACP()).GetByteCount(formatedString);
                if (byteCount > 120)
                {
                    // e.g. a 70-character item (no padding beyond 60) and a 60-character value
                    // make 130 bytes, so the first 10 characters of the value, its leading spaces
                    // for a short value, are removed.
                    formatedString = strFormatedItem + strFormatedValue.Remove(0, (byteCount - 120));
                }
                streamWriter.WriteLine(formatedString);
            }
        }
        #endregion Private or protected methods

        #region Members

        /// <summary>
        /// Version read by ReadFunctionAreaSettingFromLDRFile and written back by both LDR write
        /// methods; zero until a read runs on this instance.
        /// </summary>
        private int m_iVersionNumber;

        #endregion Members
    }
}
