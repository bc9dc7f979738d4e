/*
 * Reads and writes two binary headers: the labelled header at the start of a ladder project file,
 * and the PLC-specific block at the front of a code file. One instance holds every header value in
 * fields. The constructors fill defaults or the ladder's cursor, WriteHeaderToLDRFile serializes
 * those fields, and ReadHeaderFromLDRFile overwrites them from a stream, so one instance can read
 * a header and later write the same values back. The code-file methods exchange timer, counter,
 * label and checksum bytes between a DataBuffer and an IPlc, choosing the layout by PLC family.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;

namespace WindLDR.Serialization
{
    
    #region  LadderHeaderSerializer Class

    /// <summary>
    /// Keeps no link to a stream. Each read or write call works on the stream or buffer it is
    /// given, and reading changes this instance's fields in place.
    /// </summary>
    public class LadderHeaderSerializer
    {
        #region Member variables and Constants
        /// <summary>
        /// These label strings are written before each labelled value and compared exactly when
        /// reading. Changing any of them stops existing files from being read, because the reader
        /// throws on the first label that does not match.
        /// </summary>
        private const string m_sCreatedWithVersionPromt = "Created With:";
        private const string m_sPLCTypePrompt = "PLC Type:";
        private const string m_sLastCompliedPrompt = "Last Compiled:";
        private const string m_sLastTransferedPrompt = "Last Transferred:";
        private const string m_sTransferredFilenamePrompt = "Transferred Filename:";
        private const string m_sLastModifiedPrompt = "Last Modified:";
        private const string m_sTitlePagePrompt = "Title Page";

        
        /// <summary>
        /// Written as the value after the "Created With:" label. A successful read replaces it with
        /// the text stored in the file, which GetWindLDRFileVersion returns.
        /// </summary>
        private string m_sWindLDRVersion;
        /// <summary>
        /// Filled only by reading. The writer takes the PLC name from GetPLCType(), not from this
        /// field.
        /// </summary>
        private string m_sPLCType;            
        private int m_deviceNumber;     
        private string m_sCommunicationPort;    
        private string m_sLastCompiledDate;
        private string m_sLastTransferedDate;
        private string m_sTransferedFileName;
        private string m_sLastModifiedDate;

        /// <summary>
        /// Cursor block: an Int32, a UInt16 and two Int32s, 14 bytes in the file, in the order the
        /// fields are declared here.
        /// </summary>
        private Int32 m_Offset;
        private UInt16 m_RungIndexCursor;
        private Int32 m_RungIndexCursorPosX;
        private Int32 m_RungIndexCursorPosY;

        
        /// <summary>
        /// These sixteen Int32 values take 64 bytes in the header. In the shown code they are only
        /// given defaults, written and read back.
        /// </summary>
        private Int32 m_MDIChildWindowStartPositionX;
        private Int32 m_MDIChildWindowStartPositionY;
        private Int32 m_MDIChildWindowEndPositionX;
        private Int32 m_MDIChildWindowEndPositionY;
        private Int32 m_MDIChildWindowSizeLeft;
        private Int32 m_MDIChildWindowSizeTop;
        private Int32 m_MDIChildWindowSizeRight;
        private Int32 m_MDIChildWindowSizeBottom;
        private Int32 m_BasicToolBarDocStatus;
        private Int32 m_BasicToolBarLocation;
        private Int32 m_BasicToolBarPositionX;
        private Int32 m_BasicToolBarPositionY;
        private Int32 m_AdvancedToolBarDocStatus;
        private Int32 m_AdvancedToolBarLocation;
        private Int32 m_AdvancedToolBarPositionX;
        private Int32 m_AdvancedToolBarPositionY;

        /// <summary>
        /// Size of the leading program-header block in the code file for the families that have
        /// one. Reader and writer both use this size, so changing it shifts every field after it.
        /// </summary>
        private const int CODE_HEADER_SIZE = 48;

        /// <summary>
        /// Set only when the PLC name read from the file is an FT1A type. Otherwise it keeps its
        /// previous value.
        /// </summary>
        private int programType;
        private EnumPLCTypes plcTypeFromFile;
        /// <summary>
        /// Four bytes written verbatim, with no length prefix. Reading replaces the whole array,
        /// and near the end of the stream ReadBytes may return fewer than four bytes.
        /// </summary>
        private byte[] m_HardwareSetting = new byte[4];

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults used when a header is written without a prior read. The PLC name comes from
        /// global state at construction time, and the dates and transferred file name start empty,
        /// which writes a zero length prefix and no bytes.
        /// </summary>
        public LadderHeaderSerializer()
         {
             var rm = XMLResourceManager.Default;
             m_sWindLDRVersion = "WindLDR 7.20";
             m_sPLCType = GlobalFunctions.CurrentPLC;
             m_deviceNumber = 0;
             m_sLastCompiledDate = string.Empty;
             m_sLastTransferedDate = string.Empty;
             m_sTransferedFileName = string.Empty;
             m_sLastModifiedDate = string.Empty;
             m_sCommunicationPort = "COM1";

             m_Offset = 0;
             m_RungIndexCursor = 0;
             m_RungIndexCursorPosX = 0; 
             m_RungIndexCursorPosY = 0;
             m_MDIChildWindowStartPositionX = 68;
             m_MDIChildWindowStartPositionY = 85;
             m_MDIChildWindowEndPositionX = 102;
             m_MDIChildWindowEndPositionY = 119;
             m_MDIChildWindowSizeLeft = 0x0001;
             m_MDIChildWindowSizeTop = 0x0002;
             m_MDIChildWindowSizeRight = 0x0003;
             m_MDIChildWindowSizeBottom = 0x0004;
             m_BasicToolBarDocStatus = 0x0000;
             m_BasicToolBarLocation = 0x8888;
             m_BasicToolBarPositionX = 0x0088;
             m_BasicToolBarPositionY = 0x0099;
             m_AdvancedToolBarDocStatus = 0x0001;
             m_AdvancedToolBarLocation = 0x1111;
             m_AdvancedToolBarPositionX = 0x00EE;
             m_AdvancedToolBarPositionY = 0x00FF;
         }
        /// <summary>
        /// Starts from the defaults, then records where the ladder's cursor is so a saved file can
        /// restore it.
        /// </summary>
        public LadderHeaderSerializer(ILadder ladder) : this()
        {
             // Convert.ToUInt16 throws OverflowException for a negative index or one above 65535,
             // so construction fails for such a ladder.
             m_RungIndexCursor = Convert.ToUInt16(ladder.CurrentRungIndex);
             m_RungIndexCursorPosX = ladder.GetCurrentStartPostion().X;
             m_RungIndexCursorPosY = ladder.GetCurrentStartPostion().Y;
        }

        #endregion

        #region Properties

        #endregion

        #region ILadderFileHeader Members
        /// <summary>
        /// Builds the whole header in a byte list and then writes it at the stream's current
        /// position. Each labelled item is a 4-byte length, the label's ASCII bytes, then a 4-byte
        /// length and the value's ASCII bytes. The field order here must match
        /// ReadHeaderFromLDRFile exactly.
        /// </summary>
        public void WriteHeaderToLDRFile(FileStream l_fileStream, int a_LDRFileVersion)
        {
             try
             {
                 #region Serialize into the Buffer
                 List<byte> write_buff = new List<byte>();
                 // Five fixed leading bytes. The reader skips exactly five bytes without checking
                 // them.
                 byte[] buff = new byte[] { Convert.ToByte(0x3A), 1, 1, 0, 0 };
                 write_buff.AddRange(buff);
                 buff = null;

                 // Lengths are string.Length, and ASCII encoding yields one byte per character, so
                 // each prefix equals the byte count. For example, "Created With:" has 13
                 // characters, giving the prefix 0D 00 00 00 on a little-endian machine, followed
                 // by 13 bytes.
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sCreatedWithVersionPromt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sCreatedWithVersionPromt));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sWindLDRVersion.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sWindLDRVersion));

                 // The file version goes in as a bare Int32 with no label, and the reader returns
                 // it through its ref parameter.
                 write_buff.AddRange(BitConverter.GetBytes(a_LDRFileVersion));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sPLCTypePrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sPLCTypePrompt));

                 write_buff.AddRange(BitConverter.GetBytes((int)GetPLCType().Length));
                 write_buff.AddRange(ConvertStringToByteArray(GetPLCType()));

                 // The extra program-type byte depends on the globally selected PLC. The reader
                 // decides by the PLC name stored in the file, so both must identify an FT1A for
                 // the fields after it to line up, or every following field shifts by one byte.
                 if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                 {
                     write_buff.Add((byte)GlobalFunctions.ProgramType);
                 }

                 write_buff.AddRange(BitConverter.GetBytes(m_deviceNumber));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sCommunicationPort.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sCommunicationPort));
                 // The port string has no label of its own. The reader recognises it only by a
                 // "COM" prefix.
                 write_buff.AddRange(m_HardwareSetting);

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastCompliedPrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastCompliedPrompt));
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastCompiledDate.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastCompiledDate));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastTransferedPrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastTransferedPrompt));
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastTransferedDate.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastTransferedDate));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sTransferredFilenamePrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sTransferredFilenamePrompt));
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sTransferedFileName.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sTransferedFileName));

                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastModifiedPrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastModifiedPrompt));
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sLastModifiedDate.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sLastModifiedDate));

                 // The cursor is written after the four date and name pairs, which places it at a
                 // variable offset that depends on the string lengths before it.
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_Offset));
                 write_buff.AddRange(BitConverter.GetBytes(m_RungIndexCursor));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_RungIndexCursorPosX));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_RungIndexCursorPosY));

                 // Twelve fixed bytes. The reader skips exactly twelve bytes here without checking
                 // them.
                 buff = new byte[] { 11, 11, 0, 0, 22, 22, 0, 0, 33, 33, 0, 0 };
                 write_buff.AddRange(buff);

                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowStartPositionX));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowStartPositionY));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowEndPositionX));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowEndPositionY));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowSizeLeft));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowSizeTop));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowSizeRight));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_MDIChildWindowSizeBottom));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_BasicToolBarDocStatus));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_BasicToolBarLocation));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_BasicToolBarPositionX));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_BasicToolBarPositionY));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_AdvancedToolBarDocStatus));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_AdvancedToolBarLocation));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_AdvancedToolBarPositionX));
                 write_buff.AddRange(BitConverter.GetBytes((Int32)m_AdvancedToolBarPositionY));

                 // The "Title Page" label ends the header. The reader reports success only when
                 // this last string matches.
                 write_buff.AddRange(BitConverter.GetBytes((int)m_sTitlePagePrompt.Length));
                 write_buff.AddRange(ConvertStringToByteArray(m_sTitlePagePrompt));
                 #endregion
                 
                 // Nothing reaches the stream until the whole buffer is built, so an exception
                 // during serialization leaves the file untouched.
                 l_fileStream.Write(write_buff.ToArray(), 0, write_buff.Count);
             }
             catch (Exception)
             {
                 throw;
             }
        }
        /// <summary>
        /// Reads fields in the same order the writer emits them and overwrites this instance's
        /// fields as it goes. A label mismatch throws a general Exception, leaving the stream
        /// part-way through and the fields read so far already changed. A missing final title label
        /// returns false instead of throwing.
        /// </summary>
        public bool ReadHeaderFromLDRFile(FileStream a_fileStream, ref int a_LDRFileVersion)
        {
             // The BinaryReader uses its default UTF-8 decoding. ReadChars therefore counts
             // characters, which for ASCII data equals the byte count the writer recorded in each
             // length prefix.
             BinaryReader reader = new BinaryReader(a_fileStream);
             try
             {
                 int nLength = 0;
                 string strRead = string.Empty;
                 reader.ReadBytes(5);

                 // Each labelled pair follows the same pattern: read a length, read that many
                 // characters, compare them with the expected label, then read the value's length
                 // and text. Running past the end of the stream makes ReadInt32 throw
                 // EndOfStreamException, which is not caught here.
                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sCreatedWithVersionPromt))
                 {
                     nLength = reader.ReadInt32();
                     m_sWindLDRVersion = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 // Returned to the caller through the ref parameter, and written into it before
                 // any later field is checked.
                 a_LDRFileVersion = reader.ReadInt32();

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sPLCTypePrompt))
                 {
                     nLength = reader.ReadInt32();
                     m_sPLCType = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 // Uses the PLC name just read, not the global selection, to decide whether the
                 // extra program-type byte is present.
                 if (GlobalFunctions.IsFT1A(GlobalFunctions.GetEnumPLCTypeFromPLCName(m_sPLCType)))
                 {
                     programType = reader.ReadByte();
                 }

                 m_deviceNumber = reader.ReadInt32();

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 // A port string shorter than three characters makes Substring throw
                 // ArgumentOutOfRangeException. One not starting with "COM" throws the format
                 // exception.
                 if (strRead.Substring(0, 3).Equals("COM"))
                 {
                     m_sCommunicationPort = strRead;
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 m_HardwareSetting = reader.ReadBytes(4);

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sLastCompliedPrompt))
                 {
                     nLength = reader.ReadInt32();
                     m_sLastCompiledDate = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sLastTransferedPrompt))
                 {
                     nLength = reader.ReadInt32();
                     m_sLastTransferedDate = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sTransferredFilenamePrompt))
                 {
                     nLength = reader.ReadInt32();
                     m_sTransferedFileName = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sLastModifiedPrompt))
                 {
                     nLength = reader.ReadInt32();
                     m_sLastModifiedDate = new string(reader.ReadChars(nLength));
                 }
                 else
                 { throw new Exception("File Format is Incorrect"); }

                 m_Offset = reader.ReadInt32();
                 // Two bytes, matching the UInt16 written by
                 // BitConverter.GetBytes(m_RungIndexCursor).
                 m_RungIndexCursor = reader.ReadUInt16();
                 m_RungIndexCursorPosX = reader.ReadInt32();
                 m_RungIndexCursorPosY = reader.ReadInt32();

                 // Skips the twelve fixed bytes written after the cursor block.
                 reader.ReadBytes(12);

                 m_MDIChildWindowStartPositionX = reader.ReadInt32();
                 m_MDIChildWindowStartPositionY = reader.ReadInt32();
                 m_MDIChildWindowEndPositionX = reader.ReadInt32();
                 m_MDIChildWindowEndPositionY = reader.ReadInt32();
                 m_MDIChildWindowSizeLeft = reader.ReadInt32();
                 m_MDIChildWindowSizeTop = reader.ReadInt32();                 
                 m_MDIChildWindowSizeRight = reader.ReadInt32();
                 m_MDIChildWindowSizeBottom = reader.ReadInt32();
                 m_BasicToolBarDocStatus = reader.ReadInt32();
                 m_BasicToolBarLocation = reader.ReadInt32();
                 m_BasicToolBarPositionX = reader.ReadInt32();
                 m_BasicToolBarPositionY = reader.ReadInt32();
                 m_AdvancedToolBarDocStatus = reader.ReadInt32();
                 m_AdvancedToolBarLocation = reader.ReadInt32();
                 m_AdvancedToolBarPositionX = reader.ReadInt32();
                 m_AdvancedToolBarPositionY = reader.ReadInt32();

                 // Every field has already been overwritten by this point, so a false return still
                 // leaves the instance holding this file's values.
                 nLength = reader.ReadInt32();
                 strRead = new string(reader.ReadChars(nLength));
                 if (strRead.Equals(m_sTitlePagePrompt))
                     return true;

                 return false;
             }
             catch (OverflowException)
             {
                 throw new OverflowException("Here might be some problem with file format");
             }
        }
        /// <summary>
        /// Reads the header and then copies the saved cursor rung and position into the ladder. It
        /// also stores the PLC type it was given in a field.
        /// </summary>
        public bool ReadHeaderFromLDRFile(FileStream a_fileStream, ref int a_LDRFileVersion, ref ILadder ladder, EnumPLCTypes plcType)
        {
            bool bSuccess = false;
            try
            {
                plcTypeFromFile = plcType;
                bSuccess = this.ReadHeaderFromLDRFile(a_fileStream, ref a_LDRFileVersion);

                // The copy runs even when the read returned false, because the fields were already
                // filled.
                ladder.SavedRungIndex = (int)(m_RungIndexCursor);
                ladder.SavedPosition = new Point(m_RungIndexCursorPosX, m_RungIndexCursorPosY);
            }
            catch (Exception err) { bSuccess = false; throw err; }
            return bSuccess;
        }

        /// <summary>
        /// Consumes the PLC-specific block from the front of the buffer into the IPlc's data lists,
        /// removing each byte as it is taken. The family checks are separate if statements, and
        /// each block follows the layout written by the matching block in WriteHeaderToCodeFile.
        /// </summary>
        public void ReadHeaderFromCodeFile(DataBuffer buffer, IPlc plc)
        {
            // OpenNet code files have no such block, so the buffer is left untouched.
            if (plc.IsOpenNet())
            {
                return;
            }
            if (plc.IsFc4a() || plc.IsFc5aBrick())
            {
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    // The indexed assignment needs TimerInformationData to already hold at least
                    // GetTimerInformationSize() entries, or List throws
                    // ArgumentOutOfRangeException. The same holds for the counter and label lists
                    // below.
                    plc.TimerInformationData[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    plc.CounterInformationData[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                for (int i = 0; i < plc.GetLabelAdressInformationSize(); i++)
                {
                    plc.LabelInformationData[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                // The checksum bytes are removed and discarded, not stored, although the writer
                // emits them from SumCheckData.
                for (int i = 0; i < plc.GetCheckSumSize(); i++)
                {
                    buffer.RemoveAt(0);
                }
            }

            if (plc.IsFc5aBook())
            {
                // The 48 header bytes are stored on the PLC as read, even though the writer emits
                // zeros in their place.
                byte[] programHeader = new byte[CODE_HEADER_SIZE];
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    programHeader[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = programHeader;
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    plc.TimerInformationData[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    plc.CounterInformationData[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
            }

            // After the 48-byte header, the function-area settings stay at the front of the
            // buffer. Timer, counter and label bytes are taken from just after them.
            if (plc.IsFT1A())
            {
                byte[] programHeader = new byte[CODE_HEADER_SIZE];
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    programHeader[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = programHeader;

                // Removing at a fixed index shifts the next byte into that slot. For example, with
                // a settings size of 10 and a timer size of 4, the bytes at indexes 10, 11, 12 and
                // 13 are taken by four reads of index 10, and indexes 0 to 9 remain for a later
                // reader.
                int functionAreaSettingsSize = plc.GetFunctionAreaSettingsSize();
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    plc.TimerInformationData[i] = buffer[functionAreaSettingsSize];
                    buffer.RemoveAt(functionAreaSettingsSize);
                }
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    plc.CounterInformationData[i] = buffer[functionAreaSettingsSize];
                    buffer.RemoveAt(functionAreaSettingsSize);
                }
                for (int i = 0; i < plc.GetLabelAdressInformationSize(); i++)
                {
                    plc.LabelInformationData[i] = buffer[functionAreaSettingsSize];
                    buffer.RemoveAt(functionAreaSettingsSize);
                }
            }
            // Same layout as FT1A except that no label data follows the counter data.
            if (plc.IsFc6a())
            {
                byte[] programHeader = new byte[CODE_HEADER_SIZE];
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    programHeader[i] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = programHeader;

                int functionAreaSettingsSize = plc.GetFunctionAreaSettingsSize();
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    plc.TimerInformationData[i] = buffer[functionAreaSettingsSize];
                    buffer.RemoveAt(functionAreaSettingsSize);
                }
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    plc.CounterInformationData[i] = buffer[functionAreaSettingsSize];
                    buffer.RemoveAt(functionAreaSettingsSize);
                }
            }
        }

        /// <summary>
        /// Appends the PLC-specific block for the ladder's PLC to the end of the buffer, in the
        /// byte order ReadHeaderFromCodeFile expects.
        /// </summary>
        public void WriteHeaderToCodeFile(DataBuffer buffer, ILadder ladder)
        {
            IPlc plc = ladder.GetPlc();
            if (plc.IsOpenNet())
            {
                return;
            }
            // Each loop reads list_1[i], so every list must hold at least the size its Get...Size
            // method reports, or List throws ArgumentOutOfRangeException.
            if (plc.IsFc4a() || plc.IsFc5aBrick())
            {
                List<byte> list_1 = plc.TimerInformationData;
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.CounterInformationData;
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.LabelInformationData;
                for (int i = 0; i < plc.GetLabelAdressInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                // The checksum is copied from SumCheckData as stored. Nothing here recomputes it.
                list_1 = plc.SumCheckData;
                for (int i = 0; i < plc.GetCheckSumSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
            }

            if (plc.IsFc5aBook())
            {
                List<byte> list_1;
                // Writes 48 zero bytes in place of the program header, whatever ProgramHeader
                // holds.
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    buffer.Add((byte)0);
                }
                list_1 = plc.TimerInformationData;
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.CounterInformationData;
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
            }
            if (plc.IsFT1A())
            {
                List<byte> list_1;
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    buffer.Add((byte)0);
                }
                // The function-area bytes follow the zero header directly. The reader finds timer
                // data at an offset of GetFunctionAreaSettingsSize() past the header, so that size
                // must equal this array's length.
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());
                list_1 = plc.TimerInformationData;
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.CounterInformationData;
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.LabelInformationData;
                for (int i = 0; i < plc.GetLabelAdressInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
            }

            // FC6A writes the same layout as FT1A without the label section, matching the FC6A
            // read path.
            if (plc.IsFc6a())
            {
                List<byte> list_1;
                for (int i = 0; i < CODE_HEADER_SIZE; i++)
                {
                    buffer.Add((byte)0);
                }
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());
                list_1 = plc.TimerInformationData;
                for (int i = 0; i < plc.GetTimerInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
                list_1 = plc.CounterInformationData;
                for (int i = 0; i < plc.GetCounterInformationSize(); i++)
                {
                    buffer.Add(list_1[i]);
                }
            }
        }

        /// <summary>
        /// Reads the whole header from the stream's current position and returns the version text
        /// stored in it. Both a missing title label and any exception give an empty string, so
        /// callers cannot tell a malformed file from a failed read. The stream is left wherever
        /// reading stopped.
        /// </summary>
        public string GetWindLDRFileVersion(FileStream ladderFileStream, ref int ladderFileVersion)
        {
            try
            {
                if (ReadHeaderFromLDRFile(ladderFileStream, ref ladderFileVersion))
                {
                    return m_sWindLDRVersion;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                // The exception is swallowed after a console message, and the ref version may
                // already have been updated.
                Console.WriteLine("Exception occurred in GetWindLDRFileVersion(...)");
                return string.Empty;
            }
        }
        #endregion

        #region Private Member Function

        /// <summary>
        /// Encoding.ASCII turns each character into one byte and replaces non-ASCII characters with
        /// '?', which keeps the byte count equal to the Length prefix written before it.
        /// </summary>
        private byte[] ConvertStringToByteArray(string sVal)
        {
            return Encoding.ASCII.GetBytes(sVal);
        }

        /// <summary>
        /// Maps the currently selected PLC, not the one read from a file, to the name stored in the
        /// header. All MicroSmart FC2–FC10 types and the FC4A models share a single name. Unlisted
        /// types return an empty string.
        /// </summary>
        private string GetPLCType()
        {
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.MICROSMART_FC2:
                case EnumPLCTypes.MICROSMART_FC3:
                case EnumPLCTypes.MICROSMART_FC4:
                case EnumPLCTypes.MICROSMART_FC5:
                case EnumPLCTypes.MICROSMART_FC6:
                case EnumPLCTypes.MICROSMART_FC7:
                case EnumPLCTypes.MICROSMART_FC8:
                case EnumPLCTypes.MICROSMART_FC9:
                case EnumPLCTypes.MICROSMART_FC10:
                    return "MicroSmart";

                case EnumPLCTypes.OpenNet:
                    return "OpenNet";

                case EnumPLCTypes.FC5A_D16R:
                    return "FC5A-D16R";
                case EnumPLCTypes.FC5A_D32:
                    return "FC5A-D32";
                case EnumPLCTypes.FC5A_D12:
                    return "FC5A-D12X1E";

                case EnumPLCTypes.FT1A_X12:
                    return "FT1A-12";
                case EnumPLCTypes.FT1A_X24:
                    return "FT1A-24";
                case EnumPLCTypes.FT1A_X40:
                    return "FT1A-40";
                case EnumPLCTypes.FT1A_X48:
                    return "FT1A-48";
                case EnumPLCTypes.FT1A_TOUCH:
                    return "FT1A Touch";

                case EnumPLCTypes.FC6A_C16:
                    return "FC6A-C16";
                case EnumPLCTypes.FC6A_C24:
                    return "FC6A-C24";
                case EnumPLCTypes.FC6A_C40:
                    return "FC6A-C40";

                // An empty name is written as a zero length with no bytes, so reading that file
                // gives an empty PLC name.
                default:
                    return string.Empty;
            }
        }

        #endregion
    }

    #endregion
}
