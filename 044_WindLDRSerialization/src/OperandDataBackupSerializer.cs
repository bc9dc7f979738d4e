/*
 * Reads and writes operand backup records in a binary file beside a given path, turns raw register
 * words into display text, and exports one record as a delimited grid through a save dialog. The
 * binary layout is a record count, then for each record its name, operand prefix, start and end
 * numbers, data type and values. After all the records comes a block of Selected and Enabled flag
 * bytes in the same order, so the reader and the writer must keep the same record and field order.
 * Prefix letters map to operand types in both directions, and data register prefixes are resolved
 * again against the configured tag ranges. The INI and CSV helpers near the end show localized
 * error boxes when a value is invalid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.INIFileHandler;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;

namespace WindLDR.Serialization
{		
	/// <summary>
	/// The only instance state is the resource manager and the two header caches used by
	/// ExportToCSV.
	/// </summary>
	public class OperandDataBackupSerializer
	{
	    /// <summary>
	    /// ReadDataType treats an INI value equal to this marker as having no data type.
	    /// </summary>
	    private const string strNotData = "Not Data";
        private const string dataRegister = "DR";
        private const string asiDataRegister = "DA";
        private const string extendedDataRegister = "DT";
        private const string specialDataRegister = "DS";
        /// <summary>
        /// This has the same text as the data register prefix. GetOperandTypeFromPrefixForOBU tests
        /// "DR" first, so a stored "DR" is read as a data register and CheckDataRegisterRange then
        /// decides its family.
        /// </summary>
        private const string extraDataRegister = "DR";
        private const string nonRetentiveDataRegister = "DN";
        /// <summary>
        /// Supplies the localized message texts, the captions and the CSV separator.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Returns null when the backup file does not exist or when any read throws, for example on
        /// a truncated file. Otherwise it returns one entry per record. ladderFileVersion decides
        /// how many prefix bytes are read. Below 100, each prefix is a single letter. From 100, a
        /// second byte follows T or C. From 143, a second byte also follows D.
        /// </summary>
        public List<IOperandDataBackup> ReadStream(string filePath,int ladderFileVersion)
        {
            // The backup file sits beside the given file with its extension replaced, so
            // "prog.ldr" becomes "prog.obu".
            string backupFileName = Path.ChangeExtension(filePath, ".obu");
            List<IOperandDataBackup> listOperandDataBackup = new List<IOperandDataBackup>();
            BinaryReader stream = null;
            FileStream fileStream = null;
            try
            {
                // A missing backup is not reported as an error. The caller gets null, exactly as
                // it does for a failed read.
                if (File.Exists(backupFileName) == false)
                {
                    return null;
                }

                fileStream = File.Open(backupFileName, FileMode.Open, FileAccess.Read);
                if (fileStream == null)
                {
                    return null;
                }

                stream = new BinaryReader(fileStream);
                // This is the record count. Every record is read in full before the flag block,
                // because the writer puts all the Selected and Enabled bytes after the last
                // record.
                int count = stream.ReadInt32();
                for (int nCount = 0; nCount < count; ++nCount)
                {
                    IOperandDataBackup operandDataBackup = new OperandDataBackup();
                    int tagLength = stream.ReadInt32();
                    operandDataBackup.DataName = LadderSerialiser.ReadString(stream, tagLength);
                    // The second slot stays '\0' unless a second byte is read. A single-letter
                    // prefix therefore becomes, for example, "R\0", and the prefix lookup strips
                    // the zero.
                    char[] OperandType = new char[2];
                    OperandType[0] = (char)stream.ReadByte();

                    // A zero first byte marks an empty prefix. The lookup further down replaces
                    // this value, and it gives Invalid for an empty prefix.
                    if (OperandType[0] == '\0')
                    {
                        operandDataBackup.OperandType = EnumOperandTypes.NullOperand;
                    }

                    string strOperandType = string.Empty;

                    // From version 100 on, timer and counter prefixes take two bytes, so 'T'
                    // followed by 'C' gives "TC". The writer pads a lone "T" or "C" with a zero
                    // byte so that this read stays aligned.
                    if (ladderFileVersion >= 100)
                    {
                        if ((OperandType[0] == 'T') || (OperandType[0] == 'C'))
                        {
                            OperandType[1] = (char)stream.ReadByte();
                        }
                        strOperandType = new string(OperandType);
                    }
                    else
                    {
                        // Older files store one byte per prefix, and the letter case picks the
                        // code: 't' becomes "TC", 'T' becomes "TP", 'c' becomes "CC" and 'C'
                        // becomes "CP". Any other letter is kept with a trailing zero.
                        switch (OperandType[0])
                        {
                            case 't':
                                {
                                    strOperandType = "TC";
                                    break;
                                }
                            case 'T':
                                {
                                    strOperandType = "TP";
                                    break;
                                }
                            case 'c':
                                {
                                    strOperandType = "CC";
                                    break;
                                }
                            case 'C':
                                {
                                    strOperandType = "CP";
                                    break;
                                }
                            default:
                                {
                                    strOperandType = new string(OperandType);
                                    break;
                                }
                        }
                    }

                    // This runs after the block above. Because 143 is above 100, the string is
                    // rebuilt from the two raw bytes, so 'D' followed by 'T' gives "DT".
                    if (ladderFileVersion >= 143)
                    {
                        if (OperandType[0] == 'D')
                        {
                            OperandType[1] = (char)stream.ReadByte();
                        }
                        strOperandType = new string(OperandType);
                    }
                    // Start and end are read before the type is resolved, because
                    // CheckDataRegisterRange needs both of them.
                    operandDataBackup.StartNumber = stream.ReadUInt32();
                    operandDataBackup.EndNumber = stream.ReadUInt32();
                    operandDataBackup.OperandType = GetOperandTypeFromPrefixForOBU(strOperandType);
                    // Both "DR" and a lone "D" come back as DataRegister. The configured ranges
                    // then choose the register family that holds the whole span, or Invalid if no
                    // family holds it.
                    if (operandDataBackup.OperandType == EnumOperandTypes.DataRegister)
                    {
                        operandDataBackup.OperandType = CheckDataRegisterRange(operandDataBackup.StartNumber, operandDataBackup.EndNumber);
                    }
                    // The stored 32-bit number is cast straight to the enum, with no check on its
                    // value.
                    operandDataBackup.DataType = (EnumMonitorDataType)stream.ReadUInt32();

                    // A value count follows, then that many 32-bit unsigned values, each widened
                    // to long. A count larger than the remaining bytes makes a read throw, and the
                    // method returns null.
                    uint count2 = stream.ReadUInt32();
                    operandDataBackup.BackupData = new List<long>();

                    for (int valueCount = 0; valueCount < count2; ++valueCount)
                    {
                        operandDataBackup.BackupData.Add((long)stream.ReadUInt32());
                    }

                    listOperandDataBackup.Add(operandDataBackup);
                }

                // This second pass visits the records in the same order as the first. It reads one
                // Selected byte and one Enabled byte for each record, and only the value 1 counts
                // as true.
                for (int nCount = 0; nCount < count; ++nCount)
                {
                    IOperandDataBackup operandDataBackup = listOperandDataBackup[nCount];
                    byte selected = stream.ReadByte();
                    operandDataBackup.Selected = (selected == 1);

                    byte enabled = stream.ReadByte();
                    operandDataBackup.Enabled = (enabled == 1);
                }
            }
            catch
            {
                // Any exception, such as reaching the end of the stream, discards the partly
                // filled list.
                return null;
            }
            finally
            {
                // Closing the reader also closes the stream beneath it. Calling Close on the
                // FileStream again afterwards has no further effect.
                if (stream != null)
                {
                    stream.Close();
                }

                if(fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return listOperandDataBackup;
        }

        /// <summary>
        /// Writes the list in the layout that ReadStream expects and replaces any existing backup
        /// file. Returns false on any exception, for example a null name or a null value list, and
        /// a file opened before the failure is left partly written.
        /// </summary>
        public bool WriteStream(string filePath, List<IOperandDataBackup> lstOperandDataBackup)
        {
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            try
            {
                string backupFileName = Path.ChangeExtension(filePath, ".obu");
                if (File.Exists(backupFileName))
                {
                    // Clearing attributes such as read-only lets FileMode.Create truncate and
                    // overwrite the existing file.
                    File.SetAttributes(backupFileName, FileAttributes.Normal);
                }
                fileStream = File.Open(backupFileName, FileMode.Create, FileAccess.Write);
                if (fileStream == null)
                {
                    return false;
                }

                binaryWriter = new BinaryWriter(fileStream);
                if (binaryWriter == null)
                {
                    return false;
                }

                int count = lstOperandDataBackup.Count;
                binaryWriter.Write(count);

                int tagLength = 0;
                for (int nCount = 0; nCount < count; ++nCount)
                {
                    IOperandDataBackup operandDataBackup = lstOperandDataBackup[nCount];
                    // This is the length in UTF-8 bytes, which matches how BinaryWriter encodes
                    // chars by default, so the stored length equals the number of name bytes
                    // written. For example, "Tank" gives 4.
                    tagLength = Encoding.UTF8.GetByteCount(operandDataBackup.DataName);
                    binaryWriter.Write(tagLength);
                    // An empty name still writes a single zero byte, and that byte takes part in
                    // the prefix read described below.
                    if (tagLength == 0)
                    {
                        binaryWriter.Write((byte)0);
                    }
                    else
                    {
                        binaryWriter.Write(operandDataBackup.DataName.ToCharArray());
                    }

                    // Two-letter prefixes such as "TC" or "DR" fill both bytes the reader takes.
                    // One-letter prefixes other than T and C take a single byte.
                    string prefix = GetOperandTypePrefixForOBU(operandDataBackup.OperandType);
                    binaryWriter.Write(prefix.ToCharArray());
                    // The reader takes one byte for an empty prefix; after an empty name, the
                    // name's zero byte is that byte.
                    if ((prefix.Length == 0 && tagLength != 0) || prefix == "T" || prefix == "C")
                    {
                        // A lone "T" or "C" needs this zero byte, because the reader always reads
                        // a second byte after either letter.
                        binaryWriter.Write((byte)0);
                    }
                    // Start and end are written in the order ReadStream reads them, ahead of the
                    // data type.
                    binaryWriter.Write(operandDataBackup.StartNumber);
                    binaryWriter.Write(operandDataBackup.EndNumber);
                    binaryWriter.Write((uint)operandDataBackup.DataType);

                    // The count is written as an Int32, which takes the same four bytes the reader
                    // reads as a UInt32. Each value is then truncated to 32 bits, so a long
                    // 0x100000005 is stored as 5.
                    int backupDataCount = operandDataBackup.BackupData.Count;
                    binaryWriter.Write(backupDataCount);
                    for (int index = 0; index < backupDataCount; ++index)
                    {
                        binaryWriter.Write((uint)operandDataBackup.BackupData[index]);
                    }
                }

                // The flag block follows all the records: one Selected byte and one Enabled byte
                // per record, written as 1 or 0.
                for (int nCount = 0; nCount < count; ++nCount)
                {
                    IOperandDataBackup operandDataBackup = lstOperandDataBackup[nCount];

                    if (operandDataBackup.Selected)
                    {
                        byte selected = 1;
                        binaryWriter.Write(selected);
                    }
                    else
                    {
                        byte selected = 0;
                        binaryWriter.Write(selected);
                    }

                    if (operandDataBackup.Enabled)
                    {
                        byte enabled = 1;
                        binaryWriter.Write(enabled);
                    }
                    else
                    {
                        byte enabled = 0;
                        binaryWriter.Write(enabled);
                    }

                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // The writer is closed first so that its buffered bytes reach the file before the
                // stream closes.
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Maps a prefix read from the file back to an operand type. Zero characters are removed
        /// first, so "T\0" and "T" match alike. An empty result gives Invalid, and any prefix not
        /// listed, such as "I" or "Q", gives NullOperand. A lone "D" also maps to DataRegister, for
        /// files that store only that letter.
        /// </summary>
        private static EnumOperandTypes GetOperandTypeFromPrefixForOBU(string orgPrefix)
        {
            EnumOperandTypes operandType = EnumOperandTypes.NullOperand;
            string strPrefix = orgPrefix.Replace("\0", "");

            if (string.IsNullOrEmpty(strPrefix) == true)
            {
                return EnumOperandTypes.Invalid;
            }

            if (strPrefix == "TC")
            {
                operandType = EnumOperandTypes.TimerCurrent;
            }
            else if (strPrefix == "TP")
            {
                operandType = EnumOperandTypes.TimerPreset;
            }
            else if (strPrefix == "T")
            {
                operandType = EnumOperandTypes.TIMER_CONTACT;
            }
            else if (strPrefix == "CC")
            {
                operandType = EnumOperandTypes.CounterCurrent;
            }
            else if (strPrefix == "CP")
            {
                operandType = EnumOperandTypes.CounterPreset;
            }
            else if (strPrefix == "C")
            {
                operandType = EnumOperandTypes.COUNTER_CONTACT;
            }
            else if (strPrefix == "R")
            {
                operandType = EnumOperandTypes.ShiftRegister;
            }
            else if (strPrefix == "DR")
            {
                operandType = EnumOperandTypes.DataRegister;
            }
            else if (strPrefix == asiDataRegister)
            {
                operandType = EnumOperandTypes.AsiDataRegister;
            }
            else if (strPrefix == extendedDataRegister)
            {
                operandType = EnumOperandTypes.ExtendedDataRegister;
            }
            else if (strPrefix == specialDataRegister)
            {
                operandType = EnumOperandTypes.SpecialDataRegister;
            }
            else if (strPrefix == extraDataRegister)
            {
                operandType = EnumOperandTypes.ExtraDataRegister;
            }
            else if (strPrefix == nonRetentiveDataRegister)
            {
                operandType = EnumOperandTypes.NonRetentiveDataRegister;
            }
            else if (strPrefix == "D")
            {
                operandType = EnumOperandTypes.DataRegister;
            }
            else
            {
                operandType = EnumOperandTypes.NullOperand;
            }

            return operandType;
        }


        /// <summary>
        /// This maps each operand type to the prefix letters stored in the .obu file. Types that
        /// are not listed give an empty string, which is read as one zero byte.
        /// </summary>
        public static string GetOperandTypePrefixForOBU(EnumOperandTypes operandType)
        {
            // DataRegister, BitOffsetForDataRegister and ExtraDataRegister all share "DR", so
            // after a round trip through the file they come back as DataRegister and are resolved
            // again by range. OneShot and OneShotCarry share "L".
            switch (operandType)
            {
                case EnumOperandTypes.InputPoint:
                    return "I";
                case EnumOperandTypes.OutputPoint:
                    return "Q";
                case EnumOperandTypes.InternalCoil:
                    return "M";
                case EnumOperandTypes.TIMER_CONTACT:
                    return "T";
                case EnumOperandTypes.TimerCurrent:
                    return "TC";
                case EnumOperandTypes.TimerPreset:
                    return "TP";
                case EnumOperandTypes.COUNTER_CONTACT:
                    return "C";
                case EnumOperandTypes.CounterCurrent:
                    return "CC";
                case EnumOperandTypes.CounterPreset:
                    return "CP";
                case EnumOperandTypes.ShiftRegister:
                    return "R";
                case EnumOperandTypes.OneShot:
                case EnumOperandTypes.OneShotCarry:
                    return "L";
                case EnumOperandTypes.DifferentialDownpulse:
                    return "H";
                case EnumOperandTypes.DifferentialUppulse:
                    return "F";
                case EnumOperandTypes.Constant:
                    return "B";
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.BitOffsetForDataRegister:
                    return "DR";
                case EnumOperandTypes.AsiDataRegister:
                    return "DA";
                case EnumOperandTypes.ExtendedDataRegister:
                    return "DT";
                case EnumOperandTypes.ExtraDataRegister:
                    return "DR";
                case EnumOperandTypes.NonRetentiveDataRegister:
                    return "DN";
                case EnumOperandTypes.SpecialDataRegister:
                    return "DS";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Turns one raw 32-bit word into display text for the given data type. operandString is
        /// parsed only to learn whether the operand is a bit of a data register and, if so, which
        /// bit. Data types not handled below give an empty string.
        /// </summary>
        public string GetFormattedValue(uint monitorValue, EnumMonitorDataType monitorDataType, string operandString)
        {
            string strDataValue = string.Empty;
            
            MonitorOperand monOperand = new MonitorOperand(operandString);
            if (monOperand == null)
            {
                return strDataValue;
            }
            
            // A bit of a data register is only shown in Discrete form. Any other data type yields
            // an empty cell.
            if (monOperand.OperandType == EnumOperandTypes.BitOffsetForDataRegister && monitorDataType != EnumMonitorDataType.Discrete)
            {
                return strDataValue;
            }
            switch (monitorDataType)
            {
                case EnumMonitorDataType.Character:
                    // BitConverter gives the bytes in platform order, low byte first on
                    // little-endian machines. Bytes below 32, bytes from 128 to 159, and bytes of
                    // 224 and above are replaced with '.'.
                    byte[] bytes = BitConverter.GetBytes(monitorValue);
                    for (int index = 0; index < 4; ++index)
                    {
                        if (bytes[index] < 32 || (bytes[index] >= 128 && bytes[index] <= 159) || (bytes[index] >= 224))
                        {
                            bytes[index] = Convert.ToByte('.');
                        }
                    }
                    StringBuilder csvString = new StringBuilder();
                    // Bytes are emitted high byte first. For example, 0x41424344 gives the bytes
                    // 44, 43, 42, 41 and the text "ABCD", while 0x41000042 gives "A..B".
                    for (int index = 3; index >= 0; --index)
                    {
                        if (bytes[index] == '&')
                        {
                            csvString.Append("&");
                        }
                        else
                        {
                            csvString.Append(Convert.ToChar(bytes[index]).ToString());
                        }
                    }
                    strDataValue = csvString.ToString();
                    break;
                case EnumMonitorDataType.ShortCharacter:
                    // Only the low 16 bits are used, so 0x12344142 gives "AB".
                    byte[] bytesShortChar = BitConverter.GetBytes((ushort)monitorValue);
                    for (int index = 0; index < 2; ++index)
                    {
                        if (bytesShortChar[index] < 32 || (bytesShortChar[index] >= 128 && bytesShortChar[index] <= 159) || (bytesShortChar[index] >= 224))
                        {
                            bytesShortChar[index] = Convert.ToByte('.');
                        }
                    }

                    for (int index = 1; index >= 0; --index)
                    {
                        if (bytesShortChar[index] == '&')
                        {
                            strDataValue += "&";
                        }
                        else
                        {
                            strDataValue += Convert.ToChar(bytesShortChar[index]).ToString();
                        }
                    }
                    break;
                case EnumMonitorDataType.Binary:
                    // The result has at least 16 digits, so 5 gives "0000000000000101". A value
                    // above 0xFFFF keeps all its digits and comes out longer.
                    strDataValue = Convert.ToString((long)monitorValue, 2).PadLeft(16, '0');
                    break;
                case EnumMonitorDataType.UnsignedInteger:
                    strDataValue = monitorValue.ToString();
                    break;
                case EnumMonitorDataType.RealValue:
                    // The bits are reinterpreted as a single-precision float before formatting, so
                    // 0x3F800000 gives 1.0.
                    strDataValue = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(monitorValue), 0));
                    break;
                case EnumMonitorDataType.SignedInteger:
                    // Keeps only the low 16 bits as a signed value, so 0x0000FFFF gives "-1" and
                    // 0x00018000 gives "-32768".
                    strDataValue = ((Int16)monitorValue).ToString();
                    break;
                case EnumMonitorDataType.DoubleWordSignedInteger:
                    // All 32 bits are read as signed, so 0xFFFFFFFF gives "-1".
                    strDataValue = ((Int32)monitorValue).ToString();
                    break;
                case EnumMonitorDataType.DoubleWordUnsignedInteger:
                    strDataValue = monitorValue.ToString();
                    break;
                case EnumMonitorDataType.DoubleWordHexadecimal:
                    // Uppercase hex padded to eight digits, so 255 gives "000000FF".
                    strDataValue = monitorValue.ToString("X").PadLeft(8, '0');
                    break;
                case EnumMonitorDataType.Hexadecimal:
                    // Padding adds digits up to four but never cuts, so 0x12345 stays "12345".
                    strDataValue = monitorValue.ToString("X").PadLeft(4, '0');
                    break;
                case EnumMonitorDataType.Discrete:
                    // Only the low 16 bits are used. For a bit offset, the bit named by the
                    // operand is shown, so 0x0008 with bit 3 gives "1". Otherwise bit 0 alone is
                    // shown.
                    UInt16 boolData = (UInt16)monitorValue;
                    if (monOperand.OperandType == EnumOperandTypes.BitOffsetForDataRegister)
                        boolData = (UInt16)(((boolData >> monOperand.BitNumber) & 0x1) >= 1 ? 1 : 0);
                    else
                        boolData = (UInt16)(((boolData & 0x1)) >= 1 ? 1 : 0);
                    strDataValue = boolData.ToString();
                    break;
            }
            return strDataValue;
        }
        /// <summary>
        /// Header caches shared by every ExportToCSV call on this instance. They are filled only
        /// when either list is empty, so a later export reuses the headers from the first one.
        /// </summary>
        List<string> rowHeaders = new List<string>();
        List<string> colHeaders = new List<string>();

        /// <summary>
        /// Asks the user for a target path, then writes the record's information block and a grid
        /// of formatted values as UTF-16 text. Returns false if the range check fails, the dialog
        /// is cancelled, the file cannot be created, or building or writing the text fails. Message
        /// boxes appear for the last two cases.
        /// </summary>
        public bool ExportToCSV(IOperandDataBackup operandDataBackup)
        {    
            uint start = operandDataBackup.StartNumber;
            uint end = operandDataBackup.EndNumber;
            
            bool bLongType = GlobalFunctions.IsLongMonitorDataType(operandDataBackup.DataType);
            if (operandDataBackup.CheckOperandRange(true) == false)
            {
                return false;
            }

            SaveFileDialog csvPathBrowser = new SaveFileDialog();
            csvPathBrowser.Filter = "CSV(*.csv)|*.csv";
            csvPathBrowser.FilterIndex = 1;
            csvPathBrowser.RestoreDirectory = true;

            StreamWriter csvFile = null;
            bool success = false;

            // Cancelling the dialog leaves success false, so the method returns false without
            // showing any message.
            if (csvPathBrowser.ShowDialog() == DialogResult.OK)
            {
                string csvFilePath = csvPathBrowser.FileName;
                try
                {
                    // Passing false overwrites an existing file. Encoding.Unicode writes UTF-16
                    // with a byte-order mark.
                    csvFile = new StreamWriter(csvFilePath, false/*write*/, Encoding.Unicode);
                }
                catch
                {
                    if (csvFile == null)
                    {
                        // The error text names only the file, not its folder.
                        FileInfo fileInfo = new FileInfo(csvFilePath);
                        string strMessage = string.Format(xmlResourceManager.GetMLString("IDS_ErrorWritingFileString"), fileInfo.Name);
                        string strCaption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");

                        MessageBox.Show(strMessage, strCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        csvFile.Close();
                    }

                    return false;
                }

                // The separator comes from the language resources and is placed in front of every
                // cell.
                string strSplitChar = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");

                try
                {
                    string csvTempString = string.Empty;
                    StringBuilder txtData = new StringBuilder();
                    // A line of 20 asterisks separates the information block from the data block.
                    txtData.AppendLine("*".PadLeft(20, '*'));
                    txtData.AppendLine("[Operand Information]");
                    txtData.AppendLine(string.Format("OPERAND={0}", GlobalFunctions.GetOperandTypeName(operandDataBackup.OperandType)));
                    txtData.AppendLine(string.Format("MIN={0}", start));
                    txtData.AppendLine(string.Format("MAX={0}", end));
                    txtData.AppendLine(string.Format("Data Type={0}", GlobalFunctions.GetMonitorDataTypeString((int)operandDataBackup.DataType)));
                    txtData.AppendLine("*".PadLeft(20, '*'));
                    txtData.AppendLine("[Data]");

                    // Width gives the column count and Height gives the row count.
                    Size rowCol = operandDataBackup.GetRowAndColumnCount(false);
                    int rows = rowCol.Height;
                    int cols = rowCol.Width;
                    if (colHeaders.Count == 0 || rowHeaders.Count == 0)
                    {
                        rowHeaders = operandDataBackup.GetRowHeaders(rows);
                        colHeaders = operandDataBackup.GetColumnHeaders(cols);
                    }
                    if (operandDataBackup.DataType == EnumMonitorDataType.Discrete)
                    {
                        // For discrete shift registers and data registers, one column fewer is
                        // written than GetRowAndColumnCount reports.
                        if (operandDataBackup.OperandType == EnumOperandTypes.ShiftRegister || operandDataBackup.OperandType == EnumOperandTypes.DataRegister)
                        {
                            cols -= 1;
                        }
                    }
                    
                    // The header line starts with a separator, so the corner cell above the row
                    // headers stays empty. Each header is written in the form ="name".
                    for (int index = 0; index < cols; ++index)
                    {   
                        csvTempString = strSplitChar + "=\"" + colHeaders[index] + "\"";
                        txtData.Append(csvTempString);
                    }
                    txtData.AppendLine();
                    List<long> backupData = operandDataBackup.BackupData;
                    int backIndex = 0;
                    for (int index = 0; index < rows; ++index)
                    {
                        csvTempString = rowHeaders[index];
                        txtData.Append(csvTempString);
                        // For a discrete data register, each row uses one stored word spread over
                        // 16 cells, most significant bit first, so 5 gives thirteen 0 cells and
                        // then 1, 0, 1. Only the first 16 digits are taken, so a word above 0xFFFF
                        // has its low bits dropped.
                        if (operandDataBackup.OperandType == EnumOperandTypes.DataRegister
                            && operandDataBackup.DataType == EnumMonitorDataType.Discrete)
                        {
                            string tempValueAsBinary = Convert.ToString(backupData[backIndex], 2).PadLeft(16, '0');
                            for (int index1 = 0; index1 < 16; ++index1)
                            {
                                csvTempString = strSplitChar + tempValueAsBinary[index1].ToString();
                                txtData.Append(csvTempString);
                            }
                            ++backIndex;
                        }
                        else if (operandDataBackup.OperandType == EnumOperandTypes.ShiftRegister)
                        {
                            // Shift register values are positional: the cell in column c of a row
                            // reads the entry at that row's start plus c. An out-of-range cell is
                            // left empty but still uses its slot, because backIndex moves forward
                            // by cols on every row.
                            for (int index2 = 0; index2 < cols; ++index2)
                            {
                                string opString = operandDataBackup.GetOperandAtCell(index2, index, colHeaders, rowHeaders);
                                if (operandDataBackup.IsInRange(new MonitorOperand(opString), bLongType) == true)
                                {
                                    csvTempString = strSplitChar + GetFormattedValue((uint)backupData[backIndex + index2], operandDataBackup.DataType, opString);
                                }
                                else
                                {
                                    csvTempString = strSplitChar;
                                }
                                txtData.Append(csvTempString);
                            }
                            backIndex += cols;
                        }
                        else
                        {
                            // Other operands store only their in-range values, back to back in row
                            // order. backIndex moves forward only for an in-range cell, so an
                            // out-of-range cell leaves an empty field and consumes no value.
                            for (int index2 = 0; index2 < cols; ++index2)
                            {
                                string opString = operandDataBackup.GetOperandAtCell(index2, index, colHeaders, rowHeaders);
                                if (operandDataBackup.IsInRange(new MonitorOperand(opString), bLongType) == true)
                                {
                                    csvTempString = strSplitChar + GetFormattedValue((uint)backupData[backIndex], operandDataBackup.DataType, opString);
                                    ++backIndex;
                                }
                                else
                                {
                                    csvTempString = strSplitChar;
                                }
                                txtData.Append(csvTempString);
                            }
                        }
                        txtData.AppendLine();
                    }

                    // The whole text is built before a single write. An index error from a
                    // BackupData list that is too short lands in the catch below.
                    csvFile.Write(txtData);

                    if (csvFile != null)
                    {
                        csvFile.Close();
                    }

                    success = true;
                }
                catch
                {
                    // Any failure while building or writing closes the file and shows the
                    // localized disk message. The file created above stays on disk.
                    if (csvFile != null)
                    {
                        csvFile.Close();
                    }

                    string strMessage = xmlResourceManager.GetMLString("IDS_DISK_OVER");
                    string strCaption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");

                    MessageBox.Show(strMessage, strCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    success = false;
                }

            }

            return success;
        }

        /// <summary>
        /// Shows the localized invalid-data box, which the INI readers below use.
        /// </summary>
        private void ShowInvalidDataError()
        {
            string strMessage = xmlResourceManager.GetMLString("IDS_InvalidData");
            string strCaption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
            MessageBox.Show(strMessage, strCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Finds the configured register family that holds the whole span from start to end. Both
        /// ends must lie inside one single range entry of that family. The families are tested in a
        /// fixed order and each match replaces the earlier result, so the last match wins:
        /// non-retentive, then ASI, extra, special, extended and finally data register in order of
        /// precedence. If no family matches, the result is Invalid. For example, an entry from 0 to
        /// 999 does not match a start of 10 with an end of 1200.
        /// </summary>
        public EnumOperandTypes CheckDataRegisterRange(uint startAllocNo, uint endAllocNo)
        {
            TagRangeList list = ConfigurationManager.Instance.GetTagRange();

            EnumOperandTypes resultOperandType = EnumOperandTypes.Invalid;

            for (int index = 0; index < list.DataRegister.Length; ++index)
            {
                if (startAllocNo >= list.DataRegister[index].StartRange && startAllocNo <= list.DataRegister[index].EndRange
                    && endAllocNo >= list.DataRegister[index].StartRange && endAllocNo <= list.DataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.DataRegister;
                    break;
                }
            }

            for (int index = 0; index < list.ExtendedDataRegister.Length; ++index)
            {
                if (startAllocNo >= list.ExtendedDataRegister[index].StartRange && startAllocNo <= list.ExtendedDataRegister[index].EndRange
                    && endAllocNo >= list.ExtendedDataRegister[index].StartRange && endAllocNo <= list.ExtendedDataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.ExtendedDataRegister;
                    break;
                }
            }

            for (int index = 0; index < list.SpecialDataRegister.Length; index++)
            {
                if (startAllocNo >= list.SpecialDataRegister[index].StartRange && startAllocNo <= list.SpecialDataRegister[index].EndRange
                    && endAllocNo >= list.SpecialDataRegister[index].StartRange && endAllocNo <= list.SpecialDataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.SpecialDataRegister;
                    break;
                }
            }

            for (int index = 0; index < list.ExtraDataRegister.Length; ++index)
            {
                if (startAllocNo >= list.ExtraDataRegister[index].StartRange && startAllocNo <= list.ExtraDataRegister[index].EndRange
                    && endAllocNo >= list.ExtraDataRegister[index].StartRange && endAllocNo <= list.ExtraDataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.ExtraDataRegister;
                    break;
                }
            }

            for (int index = 0; index < list.AsiDataRegister.Length; ++index)
            {
                if (startAllocNo >= list.AsiDataRegister[index].StartRange && startAllocNo <= list.AsiDataRegister[index].EndRange
                    && endAllocNo >= list.AsiDataRegister[index].StartRange && endAllocNo <= list.AsiDataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.AsiDataRegister;
                    break;
                }
            }

            for (int index = 0; index < list.NonRetentiveDataRegister.Length; index++)
            {
                if (startAllocNo >= list.NonRetentiveDataRegister[index].StartRange && startAllocNo <= list.NonRetentiveDataRegister[index].EndRange
                    && endAllocNo >= list.NonRetentiveDataRegister[index].StartRange && endAllocNo <= list.NonRetentiveDataRegister[index].EndRange)
                {
                    resultOperandType = EnumOperandTypes.NonRetentiveDataRegister;
                    break;
                }
            }

            return resultOperandType;
        }        
      
		/// <summary>
		/// Reads an integer from the given INI section, with defaultValue used when the key is
		/// absent. Text that is not a valid Int32 becomes -1. Any negative result shows the
		/// invalid-data box but is still returned, so callers must test for a value below zero.
		/// </summary>
		private int ReadAllocationNumber(INIFile iniFile, string section, string key, string defaultValue)
		{
		    int arg = -1;		    
			string str = iniFile.ReadValue(section, key, defaultValue);
			
			try 
		    {
                arg = Convert.ToInt32(str);
            }
            catch
            {
                arg = -1;
            }
            
		    if (arg < 0)
		    {
		        ShowInvalidDataError();
		    }
		    
		    return arg;
		}

        private EnumMonitorDataType ReadDataType(INIFile iniFile, string section, string key, string defaultValue)
		{  			
			// NullType is the result when the value equals the "Not Data" marker, after the error
			// box has been shown.
			EnumMonitorDataType lr = EnumMonitorDataType.NullType;
			
			string str = iniFile.ReadValue(section, key, defaultValue);
			
			if (str.Equals(strNotData))
			{
				ShowInvalidDataError();
				return lr;
			}
			
			// Any other text goes to GetMonitorDataTypeFromString, and the result is cast to the
			// enum without further checks.
			lr = (EnumMonitorDataType)GlobalFunctions.GetMonitorDataTypeFromString(str);
			return lr;
		}
		
		/// <summary>
		/// Advances the reader past the "[Data]" line that ExportToCSV writes, leaving it on the
		/// column header line of the grid. At least one line is read before EndOfStream is tested.
		/// Returns false when the stream ends without a match.
		/// </summary>
		private bool JumpToDataTag(StreamReader csvFileToRead)
		{	
			string strLine = string.Empty;
			bool success = false;
			
			do 
			{
				strLine = csvFileToRead.ReadLine();
				// Only the first comma-separated field is compared, so a line such as "[Data],x"
				// also matches.
				string[] strData = strLine.Split(new char[] { ',' });
				if (strLine.Length > 0 && (strData[0].Equals("[Data]")))
				{
					success = true;
					break; 
				}
			} while (!csvFileToRead.EndOfStream);

			return success;
		}
	}
}
