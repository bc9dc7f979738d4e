/*
 * Writes and reads message library data files, one binary file per text group, named "mg" plus a
 * four-digit group number. Each file holds a 28-byte header (group number, 20-byte group name,
 * data-area offset), then an index table of fixed-size entries, then a data area of message
 * records. SaveMessageLibraryDataFile hands each new group file to SaveData, which writes the
 * header and a zeroed leading entry, then one index entry and one record per message with text and
 * a non-negative FontIndex. ReadMessageLibraryDataFile probes up to 32 group files, and ReadData
 * decodes each back into the shared MessageBrowserCDC. Font bitmap and metric fields are scratch
 * state: SetWinFontData fills them just before SaveData writes them, and ReadData leaves the last
 * values read for SetFontBitmapData.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.FontManager.Fonts;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// All per-call work goes through the instance fields below, so calls on one instance must not
    /// overlap.
    /// </summary>
    public class MessageLibraryDataFileSO
    {
        /// <summary>
        /// Replaced by the caller's object at the start of each save or read; the constructor's
        /// instance is used only when SaveData or ReadData is called directly.
        /// </summary>
        MessageBrowserCDC messageBrowserCDC;
        /// <summary>
        /// Reused index entry, reassigned for each entry; its Marshal.SizeOf is the on-disk entry
        /// size used in every index-table offset and in the data-area offset.
        /// </summary>
        INDEXTABLERANGE IndexTableRange;
        /// <summary>
        /// Per-line bitmap header, filled by SetWinFontData before a save write and by ReadData
        /// while reading; its Marshal.SizeOf is added to the running data offset for each saved
        /// line.
        /// </summary>
        FONT_BITMAPDATA_STRUCT m_FontBitmapData;
        /// <summary>
        /// Face name from the last SetWinFontData call or the last record read, written or copied
        /// after the font metrics.
        /// </summary>
        string m_sFontTypeFaceName;
        /// <summary>
        /// Font metrics from the last SetWinFontData call or the last record read.
        /// </summary>
        FONT_DATA_STRUCT m_FontData;
        /// <summary>
        /// Passed on to text measuring, bitmap generation and every encoding lookup, so saves and
        /// reads must use the same value to pick matching encodings.
        /// </summary>
        bool isPartLibrary;

        /// <summary>
        /// Multiplies then divides with a 64-bit intermediate and rounds the result; used to turn a
        /// font height in pixels into points.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MulDiv")]
        static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);
        /// <summary>
        /// Called with index 90 (LOGPIXELSY), which returns the device's vertical dots per inch.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// The flag is fixed for the instance's lifetime and steers encoding, measuring and bitmap
        /// generation in every later call.
        /// </summary>
        public MessageLibraryDataFileSO(bool isPartLib = false)
        {
            messageBrowserCDC = new MessageBrowserCDC();
            isPartLibrary = isPartLib;
        }
        /// <summary>
        /// Writes one file per group, numbered from groupIndex + 1, so group 0 becomes "mg0001"
        /// plus the configured extension. An exception inside SaveData is logged there and the loop
        /// goes on with the next group.
        /// </summary>
        public void SaveMessageLibraryDataFile(MessageBrowserCDC _MessageBrowserCDC, string projectName, string temporaryFolderPath = "")
        {
            // A fresh bitmap header for each save, so no values from an earlier read or save reach
            // the first record written.
            m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
            messageBrowserCDC = _MessageBrowserCDC;

            FileStream filestream = null;
            string tempFilePath = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                // Without a folder argument the serialization manager's temporary folder is used;
                // the separator is added so the file name can be appended directly.
                tempFilePath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                tempFilePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }
            string MessagedataFileName = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn();
            // SaveData looks GroupNameDic up by groupIndex, so its keys must run from 0 to Count -
            // 1.
            for (int groupIndex = 0; groupIndex < messageBrowserCDC.GroupNameDic.Count; groupIndex++)
            {
                string strDataFileName = "mg";
                strDataFileName += string.Format("{0:D4}", groupIndex + 1);
                string datafilePath = tempFilePath + strDataFileName + "." + MessagedataFileName;

                // Clearing the attributes lets a read-only file be opened for writing, which would
                // otherwise throw.
                if (File.Exists(datafilePath))
                {
                    File.SetAttributes(datafilePath, FileAttributes.Normal);
                }
                // Create truncates an existing file, so no old trailing bytes stay at the end.
                filestream = File.Open(datafilePath, FileMode.Create, FileAccess.Write);
                // SaveData uses the stream from the first byte onward, so the stream must be
                // positioned at its start.
                SaveData(filestream, groupIndex);
                filestream.Close();
            }
        }
        /// <summary>
        /// The folder path is used as given, so it must already end with a directory separator.
        /// Group numbers 1 to 32 are probed, missing files are skipped, and reading stops once
        /// NumberOfTextGroups files have been read. Example: with NumberOfTextGroups 2 and only
        /// mg0001 and mg0003 present, both are read and the loop ends after mg0003.
        /// </summary>
        public void ReadMessageLibraryDataFile(WindOINV3.CDC.MessageBrowserCDC wnvMessageBrowserCDC, string ProjectName, string tempFolderPath, bool isPartLib = false)
        {
            messageBrowserCDC = wnvMessageBrowserCDC;

            FileStream filestream = null;
            string tempFilePath = tempFolderPath;
            string MessagedataFileName = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn();
            int index = 0;
            for (int groupIndex = 0; groupIndex < 32; groupIndex++)
            {
                string strDataFileName = "mg";
                strDataFileName += string.Format("{0:D4}", groupIndex + 1);
                string datafilePath = tempFilePath + strDataFileName + "." + MessagedataFileName;

                if (File.Exists(datafilePath))
                {
                    // FileMode.Open without an access argument asks for read-write access, which a
                    // read-only file refuses, so the attributes are cleared first.
                    File.SetAttributes(datafilePath, FileAttributes.Normal);
                    filestream = File.Open(datafilePath, FileMode.Open);
                    // The finally closes the file even when ReadData throws; with no catch here,
                    // the exception then reaches the caller and later groups are not read.
                    try
                    {
                        ReadData(filestream, groupIndex);
                    }
                    finally
                    {
                        filestream.Close();
                    }
                    // Only files that exist count toward NumberOfTextGroups.
                    index++;
                    if (index >= messageBrowserCDC.NumberOfTextGroups)
                        break;
                }
            }
        }
        /// <summary>
        /// Writes one group file: the header, the zeroed leading entry, then per message an index
        /// entry at its slot and a record in the data area, seeking before every part. Any
        /// exception is logged and not rethrown, so the file may be left partly written.
        /// </summary>
        public void SaveData(FileStream filestream, int groupIndex)
        {
            BinaryWriterEx writer = new BinaryWriterEx(filestream);
            // Offset of the next record relative to the start of the data area; it becomes each
            // entry's MessageDataPointer.
            UInt32 currentMessageDataPointer = 0;
            try
            {
                // Keys are sorted by Item2, the message number, so index entries are written in
                // ascending message order.
                List<Tuple<int, int>> keyList = Helper.GetKeysByGroupID(messageBrowserCDC.MessageRefDic.Keys.ToList(), groupIndex + 1);
                keyList = keyList.OrderBy(key => key.Item2).ToList();

                // Uses the same filter as the loop below, so the table size in the header matches
                // the number of entries written.
                int messageCount = GetMessageCount(keyList);
                // The data area starts right after the table: 28 header bytes, the 8-byte leading
                // entry and one entry per message. For example, with 16-byte entries and 3
                // messages it starts at 8 + 28 + 48 = 84.
                UInt32 iTableStartPos = (uint)(8 + (28 + (messageCount * System.Runtime.InteropServices.Marshal.SizeOf(IndexTableRange))));
                int currentFilePos = 0;
                // filePos is where the index table begins; indexTableOffset skips the 8-byte
                // leading entry, so message slot i sits at 36 + i * entry size.
                int filePos = 28;
                int indexTableOffset = 8;

                // Write file header
                writer.WriteInt(groupIndex + 1);
                currentFilePos += 4;

                // Only the text after the first '-' is stored; with no '-', IndexOf returns -1 and
                // the whole string is kept. ReadData puts the "number-" prefix back.
                string strGroupName = messageBrowserCDC.GroupNameDic[groupIndex].Substring(messageBrowserCDC.GroupNameDic[groupIndex].IndexOf('-') + 1);
                // The fixed 20-byte field is zero padded; a name that converts to more than 20
                // bytes makes CopyTo throw, which the catch below logs.
                byte[] stingToByteArr = new byte[20];
                Helper.ConvertStringToByteArray(strGroupName).CopyTo(stingToByteArr, 0);
                writer.Seek(currentFilePos, SeekOrigin.Begin);
                writer.Write(stingToByteArr, 0, 20);
                currentFilePos += 20;

                writer.Seek(currentFilePos, SeekOrigin.Begin);
                // Stored at byte 24; ReadData checks it and uses it as the base for every
                // MessageDataPointer.
                writer.WriteUInt(iTableStartPos);
                currentFilePos += 4;

                // write Font Index Table
                IndexTableRange.MessageNo = 0;
                IndexTableRange.MessageDataPointer = currentMessageDataPointer;
                IndexTableRange.TextColor = 0;
                IndexTableRange.Attribute = 0;

                writer.Seek(currentFilePos, SeekOrigin.Begin);
                writer.WriteShort(IndexTableRange.MessageNo);
                writer.WriteByte(IndexTableRange.TextColor);
                writer.WriteByte(IndexTableRange.Attribute);
                writer.WriteUInt(IndexTableRange.MessageDataPointer);

                writer.Seek((int)iTableStartPos, SeekOrigin.Begin);

                //Write the number of headers in the file
                writer.WriteUInt(0);

                //Increment the file pointers
                iTableStartPos += 4;
                currentMessageDataPointer += 4;

                int iFontTypeFaceNameLengthInWideChar = 0;
                int iFontTypeFaceNameLength = 0;
                // Counts entries actually written, so skipped messages leave no gap in the table.
                int iWinFontideIndex = 0;

                foreach (var key in keyList)
                {
                    // A fresh entry per message, so no fields such as LongestLinePt carry over
                    // from the previous one.
                    IndexTableRange = new INDEXTABLERANGE(true);
                    MessageCDC messageCDC = messageBrowserCDC.MessageRefDic[key];
                    string message = messageCDC.Message;
                    // Same test as GetMessageCount; changing one without the other makes the table
                    // size in the header wrong.
                    if (!string.IsNullOrEmpty(message) && messageCDC.FontIndex >= 0)
                    {
                        SetMessageDataFileFields(messageCDC, (uint)key.Item2);
                        IndexTableRange.MessageDataPointer = currentMessageDataPointer;

                        // Slot for this entry; the LongestLinePt field at its end is written last,
                        // once the record size is known.
                        writer.Seek((filePos + indexTableOffset) + (iWinFontideIndex * Marshal.SizeOf(IndexTableRange)), SeekOrigin.Begin);
                        writer.WriteShort(IndexTableRange.MessageNo);
                        writer.WriteByte(IndexTableRange.TextColor);
                        writer.WriteByte(IndexTableRange.Attribute);
                        writer.WriteUInt(IndexTableRange.MessageDataPointer);
                        writer.WriteUShort(IndexTableRange.LineNumber);
                        for (int i = 0; i < IndexTableRange.Dummy.Length; i++)
                        {
                            writer.WriteByte(IndexTableRange.Dummy[i]);
                        }

                        // Records are written one after another from the current data position.
                        writer.Seek((int)iTableStartPos, SeekOrigin.Begin);
                        Encoding encoding = null;
                        // Running byte count of this message's per-line bitmap blocks, used both
                        // for LongestLinePt and to advance the cursors.
                        UInt32 bitmapDataResizeOffset = 0;
                        if ((int)DrawFontTypes.WINFONT_UNICODE == messageCDC.FontIndex)
                        {
                            Size TextSize = new Size();
                            string[] arrayStr;
                            // LineNumber exceeds 1 only when SetMessageDataFileFields found the
                            // Windows font not compatible; otherwise the whole text goes into one
                            // bitmap.
                            if (IndexTableRange.LineNumber > 1)
                            {
                                arrayStr = messageCDC.Message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                            }
                            else
                            {
                                arrayStr = new string[] { messageCDC.Message };
                            }
                            int indexOfLengthyString = 0;
                            int width = 0;
                            // A 1×1 bitmap only supplies a Graphics object for measuring; the loop
                            // finds the widest line.
                            System.Drawing.Bitmap b = new System.Drawing.Bitmap(1, 1);
                            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
                            for (int i = 0; i < arrayStr.Length; i++)
                            {
                                TextSize = WNV3WindowsStrokeFont.MeasureWindowsTextSize(g,
                                                                                arrayStr[i],
                                                                                messageCDC.WinFontCDC,
                                                                                (int)messageCDC.WinFontCDC.CharacterPitch,
                                                                                (int)messageCDC.WinFontCDC.SpaceBetweenLines, isPartLibrary);
                                // The strict comparison keeps the first of several equally wide
                                // lines.
                                if (TextSize.Width > width)
                                {
                                    indexOfLengthyString = i;
                                    width = TextSize.Width;
                                }
                            }
                            g.Dispose();
                            b.Dispose();
                            b = null;

                            // Working on a clone keeps the per-line Message changes off the stored
                            // message.
                            WindOINV3.CDC.MessageCDC msgCdc = (WindOINV3.CDC.MessageCDC)messageCDC.Clone();
                            for (int i = 0; i < arrayStr.Length; i++)
                            {
                                if (i == indexOfLengthyString)
                                {
                                    // Relative pointer to the widest line's bitmap block. For
                                    // example, with the record at 4 and a first block of 212 bytes
                                    // in all, the second line's pointer is 216.
                                    IndexTableRange.LongestLinePt = currentMessageDataPointer + bitmapDataResizeOffset;
                                }

                                msgCdc.Message = arrayStr[i];
                                // SetWinFontData must run before the writes below, because it
                                // fills m_FontBitmapData and m_FontData for this line.
                                byte[] tempFrontArr = SetWinFontData(msgCdc);
                                writer.WriteUInt(m_FontBitmapData.BitmapDataSize);
                                writer.WriteShort(m_FontBitmapData.BitmapSizeX);
                                writer.WriteShort(m_FontBitmapData.BitmapSizeY);
                                writer.WriteByte(m_FontBitmapData.Compression);
                                writer.WriteByte(m_FontBitmapData.Colors);
                                writer.WriteByte(m_FontBitmapData.Dummy1);
                                writer.WriteByte(m_FontBitmapData.Dummy2);
                                for (int index = 0; index < tempFrontArr.Length; index++)
                                {
                                    writer.WriteByte(tempFrontArr[index]);
                                }
                                // The cursor advance must equal the bytes just written (the header
                                // struct plus the bitmap bytes), or every later pointer in this
                                // file is off.
                                bitmapDataResizeOffset += (uint)Marshal.SizeOf(m_FontBitmapData) + m_FontBitmapData.BitmapDataSize;
                            }

                            // Font metrics are written once per message, after all line bitmaps,
                            // taken from the last line's SetWinFontData call.
                            writer.WriteInt(m_FontData.Height);
                            writer.WriteInt(m_FontData.Width);
                            writer.WriteInt(m_FontData.Weight);
                            writer.WriteByte((byte)m_FontData.ItalicType);
                            writer.WriteByte((byte)m_FontData.PitchFamily);
                            writer.WriteByte((byte)m_FontData.CharSet);
                            writer.WriteByte((byte)m_FontData.Dummy1);
                            writer.WriteByte((byte)m_FontData.CharacterPitch);
                            writer.WriteByte((byte)m_FontData.SpaceBetnLines);
                            writer.WriteByte((byte)m_FontData.Dummy2);
                            writer.WriteByte((byte)m_FontData.Dummy3);
                            encoding = Helper.GetWindowsEncoding(messageCDC.WinFontCDC.CodePage, isPartLibrary);

                        }
                        else
                        {
                            // Other fonts choose their encoding from the font index, using code
                            // page 0 when the message has no Windows font settings.
                            encoding = Helper.GetEncoding(messageCDC.FontIndex, eEntityType.MessageText, messageCDC.WinFontCDC == null ? 0 : messageCDC.WinFontCDC.CodePage, isPartLibrary);
                        }

                        UInt32 textMsgLength = (uint)encoding.GetByteCount(message);
                        UInt32 iBlockCount;
                        // A record reserves at most 3750 bytes of text space.
                        if (textMsgLength > 3750u)
                        {
                            iBlockCount = textMsgLength = 3750u;
                        }
                        else
                        {
                            // Rounds up to the next multiple of 4 and always adds at least one
                            // byte: 10 bytes reserve 12, and 12 bytes reserve 16.
                            iBlockCount = (UInt32)(textMsgLength + (4 - (textMsgLength % 4)));
                        }
                        // The next record's position comes from the cursors, not from where this
                        // write ends, because every record starts with a seek.
                        writer.WriteString(message, encoding, messageCDC.FontIndex);
                        if ((int)DrawFontTypes.WINFONT_UNICODE == messageCDC.FontIndex)
                        {
                            // The face name gets the same padding rule as the text, so a 10-byte
                            // name reserves 12 bytes.
                            iFontTypeFaceNameLengthInWideChar = WindOINV3.CDC.Helper.GetEncodingForFontName(true).GetByteCount(m_sFontTypeFaceName);
                            iFontTypeFaceNameLength = iFontTypeFaceNameLengthInWideChar + (4 - (iFontTypeFaceNameLengthInWideChar % 4));
                            writer.WriteString(m_sFontTypeFaceName, WindOINV3.CDC.Helper.GetEncodingForFontName(true), messageCDC.FontIndex);
                            // Moves both cursors past the bitmap blocks, the font metrics struct
                            // and the padded face name; the text block is added below.
                            iTableStartPos += (uint)(bitmapDataResizeOffset + Marshal.SizeOf(m_FontData) + iFontTypeFaceNameLength);
                            currentMessageDataPointer += (uint)(bitmapDataResizeOffset + Marshal.SizeOf(m_FontData) + iFontTypeFaceNameLength);
                        }

                        /* Close message block */
                        iTableStartPos += iBlockCount;
                        currentMessageDataPointer += iBlockCount;

                        // LongestLinePt sits 12 bytes into the entry (8 + 2 + 2), the field
                        // ReadData takes after LineNumber and the Dummy bytes.
                        int LongestLinePointerPos = filePos + indexTableOffset + (iWinFontideIndex * Marshal.SizeOf(IndexTableRange)) + indexTableOffset + 2 + 2;
                        writer.Seek(LongestLinePointerPos, SeekOrigin.Begin);
                        writer.WriteUInt(IndexTableRange.LongestLinePt);

                        /* Increment the file pointers */
                        iWinFontideIndex++;
                    }
                }
                writer.Close();
            }
            catch (Exception ex)
            {
                writer.Close();
                filestream.Close();
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, (WindLDR.Globals.Enums.ErrorType)ErrorType.Exception), ex);
            }
        }
        /// <summary>
        /// Gets the total number of messages that will be serialized for this group
        /// </summary>
        /// <param name="oneGrpKeyList"></param>
        /// <returns></returns>
        int GetMessageCount(List<Tuple<int, int>> oneGrpKeyList)
        {
            // Counts the messages that have text and a FontIndex of 0 or more; SaveData uses the
            // count to place the data area right after the index table.
            int messageCount = 0;
            foreach (var key in oneGrpKeyList)
            {
                if (!string.IsNullOrEmpty(messageBrowserCDC.MessageRefDic[key].Message) && messageBrowserCDC.MessageRefDic[key].FontIndex >= 0)
                {
                    messageCount++;
                }
            }
            return messageCount;
        }
        /// <summary>
        /// Produces one line's bitmap bytes. As side effects it fills m_FontBitmapData, m_FontData
        /// and m_sFontTypeFaceName, which SaveData writes right afterwards.
        /// </summary>
        private byte[] SetWinFontData(MessageCDC messageCDC)
        {
            BitmapDataCreator bitmapDataCreator = new BitmapDataCreator(messageCDC);
            // The bitmap is generated only when none is cached or the font was changed; otherwise
            // the cached bitmap and sizes are reused.
            if (messageCDC.FontImg == null || messageCDC.WinFontCDC.IsModified == true)
            {
                messageCDC.FontImg = bitmapDataCreator.GenerateBitmapDataArray(isPartLibrary);
                messageCDC.BitmapDataSize = bitmapDataCreator.BitmapDataSize;
                messageCDC.BitmapSizeX = bitmapDataCreator.BitmapSizeX;
                messageCDC.BitmapSizeY = bitmapDataCreator.BitmapSizeY;
            }
            byte[] fontImg = messageCDC.FontImg;
            m_FontBitmapData.BitmapDataSize = messageCDC.BitmapDataSize;
            m_FontBitmapData.BitmapSizeX = messageCDC.BitmapSizeX;
            m_FontBitmapData.BitmapSizeY = messageCDC.BitmapSizeY;
            // Clearing the flag means later calls reuse the cached bitmap until the font is
            // changed again.
            messageCDC.WinFontCDC.IsModified = false;
            m_FontData.Height = messageCDC.WinFontCDC.WinLogFont.lfHeight;
            m_FontData.Width = messageCDC.WinFontCDC.WinLogFont.lfWidth;
            m_FontData.Weight = messageCDC.WinFontCDC.WinLogFont.lfWeight;
            m_FontData.ItalicType = (char)messageCDC.WinFontCDC.WinLogFont.lfItalic;
            m_FontData.PitchFamily = (char)((char)messageCDC.WinFontCDC.WinLogFont.lfPitchAndFamily);
            m_FontData.CharSet = (char)((char)messageCDC.WinFontCDC.WinLogFont.lfCharSet);
            m_FontData.CharacterPitch = (char)messageCDC.WinFontCDC.CharacterPitch;
            m_FontData.SpaceBetnLines = (char)messageCDC.WinFontCDC.SpaceBetweenLines;

            // Font Name will always be stored as English.
            m_sFontTypeFaceName = Helper.GetEnglishFontName(messageCDC.WinFontCDC.FaceName);
            return fontImg;
        }

        /// <summary>
        /// MessageNo is stored 1-based as a short, so message id 0 is written as 1 and ReadData
        /// subtracts 1. LineNumber is set here only for Windows-font messages; other fonts keep the
        /// value from the entry's constructor.
        /// </summary>
        public void SetMessageDataFileFields(MessageCDC messageCDC, UInt64 messageId)
        {
            IndexTableRange.MessageNo = (short)(messageId + 1);
            IndexTableRange.TextColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(messageCDC.MessageColor);
            IndexTableRange.Attribute = messageCDC.FontType;

            if (messageCDC.FontIndex == (int)DrawFontTypes.WINFONT_UNICODE)
            {
                if (!Helper.IsWinFontCompatible())
                {
                    // Both "\r\n" and "\n" count as line breaks, so "A\r\nB\nC" gives LineNumber
                    // 3.
                    string[] arrayStr = messageCDC.Message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    IndexTableRange.LineNumber = (UInt16)arrayStr.Length;
                }
                else
                {
                    IndexTableRange.LineNumber = 1;
                }
            }
        }
        /// <summary>
        /// Decodes one group file: the header restores the group name, then each index entry's
        /// record becomes a MessageCDC in MessageRefDic keyed by (_index, message number - 1).
        /// Messages whose number is out of range are counted instead of stored.
        /// </summary>
        public void ReadData(FileStream filestream, int _index)
        {
            IndexTableRange = new INDEXTABLERANGE();
            UInt32 HeaderCount = 0;
            BinaryReaderEx reader = new BinaryReaderEx(filestream);
            int filePos = 0;
            int indexTableStartSeekPos = 28;
            // The group number stored in the file picks the GroupNameDic slot; messages are keyed
            // by the caller's _index instead.
            int groupIndex = reader.ReadInt32();
            filePos += 4;

            // The group name
            reader.BaseStream.Seek(filePos, SeekOrigin.Begin);
            byte[] groupNameBytes = new byte[20];
            reader.Read(groupNameBytes, 0, 20);
            string strGroupName = Helper.ConvertByteArrayToString(groupNameBytes);
            // Strips the zero padding of the fixed 20-byte field.
            strGroupName = strGroupName.TrimEnd('\0');
            messageBrowserCDC.GroupNameDic[groupIndex - 1] = groupIndex.ToString() + "-" + strGroupName;
            filePos += 20;

            // The index table pointer
            reader.BaseStream.Seek(filePos, SeekOrigin.Begin);
            UInt32 iTableStartPos = reader.ReadUInt();
            filePos += 4;
            // A data-area offset before the index table or past the end of the file throws
            // InvalidDataException before any message is read.
            if (iTableStartPos < indexTableStartSeekPos || iTableStartPos > reader.BaseStream.Length)
            {
                throw new InvalidDataException();
            }

            // Derives the entry count from the data-area offset. For example, with 16-byte entries
            // and 3 messages the offset is 84, giving (84 - 28 + 8) / 16 = 4: the leading entry
            // plus three messages.
            HeaderCount = (uint)((iTableStartPos - indexTableStartSeekPos + 2 + 2 + 4) / Marshal.SizeOf(IndexTableRange));
            reader.BaseStream.Seek(filePos, SeekOrigin.Begin);
            // The counter is reset for each file, so it holds the count for the group being read.
            WNVHelperFunction.UnrecoveredTextCount = 0;
            // More than one entry means at least one message follows the leading entry; otherwise
            // nothing is read.
            if (HeaderCount > 1)
            {
                //Reading the MessageDataPointer as part of the header line
                IndexTableRange.MessageNo = reader.ReadShort();
                IndexTableRange.TextColor = reader.ReadByte();
                IndexTableRange.Attribute = reader.ReadByte();
                IndexTableRange.MessageDataPointer = reader.ReadUInt();

                reader.BaseStream.Seek(IndexTableRange.MessageDataPointer + iTableStartPos, SeekOrigin.Begin);
                // Reads and discards the zero count at the start of the data area.
                reader.ReadUInt();
                int indexTableOffset = 8;
                // The loop reads every message entry except the last, which the block after the
                // loop reads.
                for (UInt32 i = 1; i < HeaderCount - 1; i++)
                {
                    IndexTableRange = new INDEXTABLERANGE(true);
                    // Message entry i sits at 28 + 8 + (i - 1) × entry size, the slot layout
                    // SaveData writes.
                    reader.BaseStream.Seek(indexTableStartSeekPos + indexTableOffset + (i - 1) * Marshal.SizeOf(IndexTableRange), SeekOrigin.Begin);
                    IndexTableRange.MessageNo = reader.ReadShort();
                    IndexTableRange.TextColor = reader.ReadByte();
                    IndexTableRange.Attribute = reader.ReadByte();
                    IndexTableRange.MessageDataPointer = reader.ReadUInt();
                    IndexTableRange.LineNumber = reader.ReadUShort();
                    // The Dummy bytes are skipped so LongestLinePt is read from its place in the
                    // entry.
                    for (int index = 0; index < IndexTableRange.Dummy.Length; index++)
                    {
                        reader.ReadByte();
                    }
                    IndexTableRange.LongestLinePt = reader.ReadUInt();

                    WindOINV3.CDC.MessageCDC messageCDC = new WindOINV3.CDC.MessageCDC();
                    // The font index comes from the stored attribute byte, which SaveData wrote
                    // from FontType.
                    messageCDC.FontIndex = Helper.GetFontIndexByFontType(IndexTableRange.Attribute);
                    messageCDC.FontType = IndexTableRange.Attribute;
                    messageCDC.MessageColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(IndexTableRange.TextColor);
                    // MessageDataPointer is relative to the data area, so the data-area offset is
                    // added to reach the record.
                    reader.BaseStream.Seek(IndexTableRange.MessageDataPointer + iTableStartPos, SeekOrigin.Begin);
                    if ((int)DrawFontTypes.WINFONT_UNICODE == messageCDC.FontIndex)
                    {
                        UInt32 bitmapDataSize = 0;
                        short maxBitmapSizeX = 0;
                        short totalBitmapSizeY = 0;
                        byte[] bitmapData = new byte[0];
                        // One bitmap block per stored line, read in the order SaveData wrote them.
                        for (int lineCount = 0; lineCount < IndexTableRange.LineNumber; lineCount++)
                        {
                            m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
                            m_FontBitmapData.BitmapDataSize = reader.ReadUInt();
                            m_FontBitmapData.BitmapSizeX = reader.ReadShort();
                            m_FontBitmapData.BitmapSizeY = reader.ReadShort();
                            m_FontBitmapData.Compression = reader.ReadByte();
                            m_FontBitmapData.Colors = reader.ReadByte();
                            m_FontBitmapData.Dummy1 = reader.ReadByte();
                            m_FontBitmapData.Dummy2 = reader.ReadByte();
                            // Checks the stored size against the bytes left before allocating, so
                            // a bad size throws EndOfStreamException instead of allocating a huge
                            // array.
                            EnsureAvailable(reader, m_FontBitmapData.BitmapDataSize);
                            bitmapData = new byte[m_FontBitmapData.BitmapDataSize];
                            reader.Read(bitmapData, 0, (int)m_FontBitmapData.BitmapDataSize);
                            bitmapDataSize += m_FontBitmapData.BitmapDataSize;
                            // Lines are stacked, so the width is the widest line's and the height
                            // is the sum of all lines'.
                            maxBitmapSizeX = maxBitmapSizeX < m_FontBitmapData.BitmapSizeX ? m_FontBitmapData.BitmapSizeX : maxBitmapSizeX;
                            totalBitmapSizeY += m_FontBitmapData.BitmapSizeY;
                        }
                        messageCDC.FontImg = bitmapData;
                        messageCDC.BitmapDataSize = bitmapDataSize;
                        messageCDC.BitmapSizeX = maxBitmapSizeX;
                        messageCDC.BitmapSizeY = totalBitmapSizeY;

                        //Reading the Font Data
                        m_FontData.Height = reader.ReadInt32();
                        m_FontData.Width = reader.ReadInt32();
                        m_FontData.Weight = reader.ReadInt32();
                        m_FontData.ItalicType = (char)reader.ReadByte();
                        m_FontData.PitchFamily = (char)((char)reader.ReadByte());
                        m_FontData.CharSet = (char)((char)reader.ReadByte());
                        m_FontData.Dummy1 = (char)reader.ReadChar();
                        m_FontData.CharacterPitch = (char)reader.ReadChar();
                        m_FontData.SpaceBetnLines = (char)reader.ReadChar();
                        m_FontData.Dummy2 = (char)reader.ReadChar();
                        m_FontData.Dummy3 = (char)reader.ReadChar();

                        //Reading the message and FaceName
                        messageCDC.Message = reader.ReadString(WindOINV3.CDC.Helper.GetEncoding(messageCDC.FontIndex, eEntityType.MessageText, (int)m_FontData.CharSet, isPartLibrary));
                        messageCDC.Message = Helper.ReplaceLFToCRLF(messageCDC.Message);
                        m_sFontTypeFaceName = reader.ReadString(WindOINV3.CDC.Helper.GetEncodingForFontName(true));
                        messageCDC.WinFontCDC = new WindowsFontCDC();
                        messageCDC.WinFontCDC.BitmapDataSize = bitmapDataSize;
                        messageCDC.WinFontCDC.BmpSize = new Size(maxBitmapSizeX, totalBitmapSizeY);
                        messageCDC.WinFontCDC.WinLogFont.lfHeight = m_FontData.Height;
                        messageCDC.WinFontCDC.WinLogFont.lfWeight = m_FontData.Weight;
                        messageCDC.WinFontCDC.WinLogFont.lfWidth = m_FontData.Width;
                        messageCDC.WinFontCDC.WinLogFont.lfItalic = (byte)m_FontData.ItalicType;
                        messageCDC.WinFontCDC.WinLogFont.lfPitchAndFamily = (byte)m_FontData.PitchFamily;
                        messageCDC.WinFontCDC.WinLogFont.lfCharSet = (byte)m_FontData.CharSet;
                        messageCDC.WinFontCDC.CharacterPitch = (uint)m_FontData.CharacterPitch;
                        messageCDC.WinFontCDC.SpaceBetweenLines = (uint)m_FontData.SpaceBetnLines;
                        messageCDC.WinFontCDC.WinLogFont.lfFaceName = m_sFontTypeFaceName;
                        Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                        // Converts the pixel height to points at the screen's vertical DPI. For
                        // example, an lfHeight of -16 at 96 DPI gives -MulDiv(-16, 72, 96) = 12.
                        messageCDC.WinFontCDC.Size = (-MulDiv(messageCDC.WinFontCDC.WinLogFont.lfHeight, 72, GetDeviceCaps(g.GetHdc(), 90))).ToString();
                        messageCDC.WinFontCDC.FaceName = m_sFontTypeFaceName;
                        messageCDC.WinFontCDC.StyleName = Helper.GetFontStyleName(messageCDC.WinFontCDC.WinLogFont);
                        // The code page is rebuilt from the stored character set through its name.
                        messageCDC.WinFontCDC.CodePage = (int)(Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)m_FontData.CharSet)));
                        // With the flag cleared and FontImg set, a later SetWinFontData reuses the
                        // loaded bitmap instead of generating a new one.
                        messageCDC.WinFontCDC.IsModified = false;
                        g.Dispose();
                    }
                    else
                    {
                        // Non-Windows fonts read their text with the encoding named for the font's
                        // language.
                        var encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(messageCDC.FontIndex));
                        messageCDC.Message = reader.ReadString(encoding);
                        messageCDC.Message = Helper.ReplaceLFToCRLF(messageCDC.Message);
                    }

                    // Numbers 1 to 31999 are stored; any other value is counted in
                    // UnrecoveredTextCount.
                    if (IndexTableRange.MessageNo < 32000 && IndexTableRange.MessageNo > 0)
                    {
                        // A copy goes into MessageRefDic, replacing any message already under the
                        // same key.
                        messageBrowserCDC.MessageRefDic[Tuple.Create(_index, (int)IndexTableRange.MessageNo - 1)] = new MessageCDC(messageCDC);
                    }
                    else
                    {
                        WNVHelperFunction.UnrecoveredTextCount++;
                    }
                }

                // The last message entry, at slot HeaderCount - 2, read the same way as in the
                // loop.
                IndexTableRange = new INDEXTABLERANGE(true);
                reader.BaseStream.Seek(indexTableStartSeekPos + indexTableOffset + (HeaderCount - 2) * Marshal.SizeOf(IndexTableRange), SeekOrigin.Begin);
                IndexTableRange.MessageNo = reader.ReadShort();
                IndexTableRange.TextColor = reader.ReadByte();
                IndexTableRange.Attribute = reader.ReadByte();
                IndexTableRange.MessageDataPointer = reader.ReadUInt();
                IndexTableRange.LineNumber = reader.ReadUShort();
                for (int index = 0; index < IndexTableRange.Dummy.Length; index++)
                {
                    reader.ReadByte();
                }
                IndexTableRange.LongestLinePt = reader.ReadUInt();

                //Reading the Message and the Font Index
                WindOINV3.CDC.MessageCDC messageCDCObj = new WindOINV3.CDC.MessageCDC();
                // The pointer is again relative to the data area.
                reader.BaseStream.Seek(IndexTableRange.MessageDataPointer + iTableStartPos, SeekOrigin.Begin);
                messageCDCObj.FontIndex = Helper.GetFontIndexByFontType(IndexTableRange.Attribute);
                messageCDCObj.FontType = IndexTableRange.Attribute;
                messageCDCObj.MessageColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(IndexTableRange.TextColor);
                if ((int)DrawFontTypes.WINFONT_UNICODE == messageCDCObj.FontIndex)
                {
                    UInt32 bitmapDataSize = 0;
                    short maxBitmapSizeX = 0;
                    short totalBitmapSizeY = 0;
                    byte[] bitmapData = new byte[0];
                    for (int lineCount = 0; lineCount < IndexTableRange.LineNumber; lineCount++)
                    {
                        m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
                        m_FontBitmapData.BitmapDataSize = reader.ReadUInt();
                        m_FontBitmapData.BitmapSizeX = reader.ReadShort();
                        m_FontBitmapData.BitmapSizeY = reader.ReadShort();
                        m_FontBitmapData.Compression = reader.ReadByte();
                        m_FontBitmapData.Colors = reader.ReadByte();
                        m_FontBitmapData.Dummy1 = reader.ReadByte();
                        m_FontBitmapData.Dummy2 = reader.ReadByte();
                        EnsureAvailable(reader, m_FontBitmapData.BitmapDataSize);
                        bitmapData = new byte[m_FontBitmapData.BitmapDataSize];
                        reader.Read(bitmapData, 0, (int)m_FontBitmapData.BitmapDataSize);
                        bitmapDataSize += m_FontBitmapData.BitmapDataSize;
                        maxBitmapSizeX = maxBitmapSizeX < m_FontBitmapData.BitmapSizeX ? m_FontBitmapData.BitmapSizeX : maxBitmapSizeX;
                        totalBitmapSizeY += m_FontBitmapData.BitmapSizeY;
                    }
                    messageCDCObj.FontImg = bitmapData;
                    // In this block the sizes kept are those of the last line read, not totals
                    // across lines.
                    messageCDCObj.BitmapDataSize = m_FontBitmapData.BitmapDataSize;
                    messageCDCObj.BitmapSizeX = m_FontBitmapData.BitmapSizeX;
                    messageCDCObj.BitmapSizeY = m_FontBitmapData.BitmapSizeY;

                    //Reading the Font Data
                    m_FontData.Height = reader.ReadInt32();
                    m_FontData.Width = reader.ReadInt32();
                    m_FontData.Weight = reader.ReadInt32();
                    m_FontData.ItalicType = (char)reader.ReadByte();
                    m_FontData.PitchFamily = (char)((char)reader.ReadByte());
                    m_FontData.CharSet = (char)((char)reader.ReadByte());
                    m_FontData.Dummy1 = (char)reader.ReadByte();
                    m_FontData.CharacterPitch = (char)reader.ReadChar();
                    m_FontData.SpaceBetnLines = (char)reader.ReadChar();
                    m_FontData.Dummy2 = (char)reader.ReadChar();
                    m_FontData.Dummy3 = (char)reader.ReadChar();

                    messageCDCObj.Message = reader.ReadString(WindOINV3.CDC.Helper.GetEncoding(messageCDCObj.FontIndex, eEntityType.MessageText, (int)m_FontData.CharSet, isPartLibrary));
                    messageCDCObj.Message = Helper.ReplaceLFToCRLF(messageCDCObj.Message);
                    m_sFontTypeFaceName = reader.ReadString(WindOINV3.CDC.Helper.GetEncodingForFontName(true));
                    messageCDCObj.WinFontCDC = new WindowsFontCDC();
                    messageCDCObj.WinFontCDC.BitmapDataSize = m_FontBitmapData.BitmapDataSize;
                    messageCDCObj.WinFontCDC.BmpSize = new Size(m_FontBitmapData.BitmapSizeX, m_FontBitmapData.BitmapSizeY);
                    messageCDCObj.WinFontCDC.WinLogFont.lfHeight = m_FontData.Height;
                    messageCDCObj.WinFontCDC.WinLogFont.lfWeight = m_FontData.Weight;
                    messageCDCObj.WinFontCDC.WinLogFont.lfWidth = m_FontData.Width;
                    messageCDCObj.WinFontCDC.WinLogFont.lfItalic = (byte)m_FontData.ItalicType;
                    messageCDCObj.WinFontCDC.WinLogFont.lfPitchAndFamily = (byte)m_FontData.PitchFamily;
                    messageCDCObj.WinFontCDC.WinLogFont.lfCharSet = (byte)m_FontData.CharSet;
                    messageCDCObj.WinFontCDC.CharacterPitch = (uint)m_FontData.CharacterPitch;
                    messageCDCObj.WinFontCDC.SpaceBetweenLines = (uint)m_FontData.SpaceBetnLines;
                    messageCDCObj.WinFontCDC.WinLogFont.lfFaceName = m_sFontTypeFaceName;
                    Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                    messageCDCObj.WinFontCDC.Size = (-MulDiv(messageCDCObj.WinFontCDC.WinLogFont.lfHeight, 72, GetDeviceCaps(g.GetHdc(), 90))).ToString();
                    messageCDCObj.WinFontCDC.FaceName = m_sFontTypeFaceName;
                    messageCDCObj.WinFontCDC.StyleName = Helper.GetFontStyleName(messageCDCObj.WinFontCDC.WinLogFont);
                    messageCDCObj.WinFontCDC.CodePage = (int)(Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)m_FontData.CharSet)));
                    messageCDCObj.WinFontCDC.IsModified = false;
                    g.Dispose();
                }
                else
                {
                    var encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(messageCDCObj.FontIndex));
                    messageCDCObj.Message = reader.ReadString(encoding);
                    messageCDCObj.Message = Helper.ReplaceLFToCRLF(messageCDCObj.Message);
                }

                // Here numbers up to 32000 are stored; others are counted in UnrecoveredTextCount.
                if (IndexTableRange.MessageNo <= 32000 && IndexTableRange.MessageNo > 0)
                {
                    messageBrowserCDC.MessageRefDic[Tuple.Create(_index, (int)IndexTableRange.MessageNo - 1)] = new MessageCDC(messageCDCObj);
                }
                else
                {
                    WNVHelperFunction.UnrecoveredTextCount++;
                }
            }
        }
        /// <summary>
        /// Throws EndOfStreamException when fewer than count bytes remain after the current
        /// position.
        /// </summary>
        private static void EnsureAvailable(BinaryReaderEx reader, long count)
        {
            if (count > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new EndOfStreamException();
            }
        }
        /// <summary>
        /// For Windows-font messages, builds new font settings from the scratch fields, so
        /// SetWinFontData or ReadData must have filled them for the intended message first; other
        /// font types are left unchanged.
        /// </summary>
        public void SetFontBitmapData(ref WindOINV3.CDC.MessageCDC pMsgGroupCDC)
        {
            //Extract Bitmap
            if ((int)DrawFontTypes.WINFONT_UNICODE == pMsgGroupCDC.FontIndex)
            {
                pMsgGroupCDC.WinFontCDC = new WindowsFontCDC();
                pMsgGroupCDC.WinFontCDC.BitmapDataSize = m_FontBitmapData.BitmapDataSize;
                pMsgGroupCDC.WinFontCDC.BmpSize = new Size(m_FontBitmapData.BitmapSizeX, m_FontBitmapData.BitmapSizeY);

                //Extract Winfont Information
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfHeight = m_FontData.Height;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfWeight = m_FontData.Weight;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfWidth = m_FontData.Width;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfItalic = (byte)m_FontData.ItalicType;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfPitchAndFamily = (byte)m_FontData.PitchFamily;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfCharSet = (byte)m_FontData.CharSet;
                pMsgGroupCDC.WinFontCDC.CharacterPitch = (uint)m_FontData.CharacterPitch;
                pMsgGroupCDC.WinFontCDC.SpaceBetweenLines = (uint)m_FontData.SpaceBetnLines;
                pMsgGroupCDC.WinFontCDC.WinLogFont.lfFaceName = m_sFontTypeFaceName;
            }
        }
    }
}
