/*
 * Converts up to 32 message library files from the old project's temporary folder into the current
 * temporary folder by reading each file fully into memory and writing it back out. ReadData resets
 * all per-file state and reads a header whose index table size fixes the message count. It then
 * reads one index entry per message, and then each message's text. For entries whose font index is
 * 8, the bitmap and font data stored before the text are read as well. WriteData writes the header
 * back unchanged and lays out the index table and message data again, recomputing each entry's
 * data pointer from where its data lands. The fields are shared between the read and write passes,
 * so WriteData writes whatever the last ReadData on the same instance left in them.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class MessageLibraryDataFileSOBase : FileSerializationObjectBase
    {
        /// <summary>
        /// Holds the group number, the 20-byte group name and the index table size; WriteTextBody
        /// starts the message data area at IndexTableSize, because the header and the index table
        /// together fill that many bytes.
        /// </summary>
        protected IndexTableHeaderRange indexTableHeaderRange;
        /// <summary>
        /// One index entry per message, in file order; ReadTextFont uses each entry's Attribute to
        /// pick its font index.
        /// </summary>
        protected List<IndexTableTextRange> indexTextInfoList;
        /// <summary>
        /// Decoded message texts, at the same positions as their entries in indexTextInfoList.
        /// </summary>
        protected List<string> messageList;
        /// <summary>
        /// Encoding used to decode each message, kept so WriteTextBody re-encodes each text the
        /// same way.
        /// </summary>
        protected List<Encoding> encodingList;
        /// <summary>
        /// Font index per message from GetFontIndex, passed to WriteString again on output.
        /// </summary>
        protected List<int> fontIndexList;
        /// <summary>
        /// Face name per message index; like the three dictionaries below, it has keys only for
        /// messages whose font index is 8.
        /// </summary>
        protected Dictionary<int, string> faceTypeNameDict;
        /// <summary>
        /// Bitmap header keyed by message index; WriteTextBody checks for a key here to choose the
        /// long record layout.
        /// </summary>
        protected Dictionary<int, FontBitmapDataStruct> windowsFontBitmapDataDict;
        /// <summary>
        /// Raw bitmap bytes, BitmapDataSize bytes long.
        /// </summary>
        protected Dictionary<int, byte[]> windowsFontBytesDataDict;
        /// <summary>
        /// Font metrics read right after the bitmap bytes.
        /// </summary>
        protected Dictionary<int, FontDataStruct> windowsFontDataDict;

        public MessageLibraryDataFileSOBase() : base()
        {
        }

        /// <summary>
        /// Returns true when every existing file converts and false if any file threw; the
        /// exception is logged and the remaining files are still tried.
        /// </summary>
        public override bool VersionUp()
        {
            FileStream filestream = null;
            string filename;
            string fileName;
            bool hasError = true;
            for (int ii = 0; ii < 32; ii++)
            {
                // Candidate names run from mg0001.m2f to mg0032.m2f (ii = 0 gives mg0001.m2f), and
                // names with no matching file are skipped.
                filename = "mg" + String.Format("{0:D4}", ii + 1) + ".m2f";
                fileName = SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + filename;
                if (File.Exists(fileName))
                {
                    try
                    {
                        // Clearing the attributes removes a read-only flag that would make
                        // File.Open fail with its default read-write access.
                        File.SetAttributes(fileName, FileAttributes.Normal);
                        using (filestream = File.Open(fileName, FileMode.Open))
                        {
                            this.ReadData(filestream);
                            filestream.Close();
                        }
                        // The output keeps the same file name but goes to TemporaryFolderPath
                        // instead of OldProjectTemporaryPath.
                        fileName = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + filename;
                        // Create truncates an existing target, so no trailing bytes of a longer
                        // file remain.
                        using (filestream = File.Open(fileName, FileMode.Create, FileAccess.Write))
                        {
                            this.WriteData(filestream);
                            filestream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        hasError = false;
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
                    }
                }
            }
            return hasError;
        }

        /// <summary>
        /// Every field is rebuilt before reading, so nothing from a previously read file carries
        /// into the next write.
        /// </summary>
        public virtual void ReadData(System.IO.FileStream filestream)
        {
            indexTableHeaderRange = new IndexTableHeaderRange();
            this.InitIndexTableTextRangeList();
            this.messageList = new List<string>();
            this.encodingList = new List<Encoding>();
            this.fontIndexList = new List<int>();
            this.faceTypeNameDict = new Dictionary<int, string>();
            this.windowsFontBitmapDataDict = new Dictionary<int, FontBitmapDataStruct>();
            this.windowsFontBytesDataDict = new Dictionary<int, byte[]>();
            this.windowsFontDataDict = new Dictionary<int, FontDataStruct>();
            using (BinaryReaderEx br = new BinaryReaderEx(filestream))
            {
                // The header must be read first because MessageCount derives the entry count from
                // its IndexTableSize.
                this.ReadHeader(br);
                int msgCnt = MessageCount();
                for (int ii = 0; ii < msgCnt; ii++)
                {
                    // Entries are read back to back; their data pointers are not used for seeking,
                    // and ReadTextFont reads the message data sequentially from where the table
                    // ends.
                    this.ReadTextBody(br);
                }
                // ReadTextFont needs the complete index table, because GetFontIndex looks up
                // entries by message position.
                ReadTextFont(msgCnt, br);
                br.Close();
            }
        }

        /// <summary>
        /// Virtual, so a derived class can supply its own list before ReadData reads entries into
        /// it.
        /// </summary>
        protected virtual void InitIndexTableTextRangeList()
        {
            this.indexTextInfoList = new List<IndexTableTextRange>();
        }

        /// <summary>
        /// Reads one data record per message in index order, appending to the encoding and message
        /// lists so that list positions match index entry positions.
        /// </summary>
        protected virtual void ReadTextFont(int numberOfMessages, BinaryReaderEx br)
        {
            string name;
            string faceName;
            Encoding encoding;
            FontBitmapDataStruct pict;
            FontDataStruct fontData;
            int fontIndex;
            byte[] abPict;
            for (int ii = 0; ii < numberOfMessages; ii++)
            {
                fontIndex = this.GetFontIndex(ii);
                fontIndexList.Add(fontIndex);

                // Records with font index 8 carry a bitmap header, the bitmap bytes, font metrics,
                // the text and a face name; every other record carries only the text.
                if (fontIndex == 8)
                {
                    pict = new FontBitmapDataStruct();
                    pict.BitmapDataSize = br.ReadUInt();
                    pict.BitmapSizeX = br.ReadShort();
                    pict.BitmapSizeY = br.ReadShort();
                    pict.Compression = br.ReadByte();
                    pict.Colors = br.ReadByte();
                    pict.Dummy1 = br.ReadByte();
                    pict.Dummy2 = br.ReadByte();
                    windowsFontBitmapDataDict.Add(ii, pict);

                    // The size is checked before the cast to int and the ReadBytes call, so a
                    // corrupt size stops with InvalidDataException, which VersionUp catches and
                    // logs.
                    long remainingBytes = br.BaseStream.Length - br.BaseStream.Position;
                    if (pict.BitmapDataSize > remainingBytes)
                    {
                        throw new InvalidDataException("Bitmap data size exceeds the remaining length of the message library file.");
                    }
                    abPict = br.ReadBytes((int)pict.BitmapDataSize);
                    windowsFontBytesDataDict.Add(ii, abPict);
                    fontData = new FontDataStruct();
                    // Three Int32 metrics follow, then eight single bytes, each stored as a char
                    // and cast back to byte on write.
                    fontData.Height = br.ReadInt32();
                    fontData.Width = br.ReadInt32();
                    fontData.Weight = br.ReadInt32();
                    fontData.ItalicType = (char)br.ReadByte();
                    fontData.PitchFamily = (char)br.ReadByte();
                    fontData.CharSet = (char)br.ReadByte();
                    fontData.Dummy1 = (char)br.ReadByte();
                    fontData.CharacterPitch = (char)br.ReadByte();
                    fontData.SpaceBetnLines = (char)br.ReadByte();
                    fontData.Dummy2 = (char)br.ReadByte();
                    fontData.Dummy3 = (char)br.ReadByte();
                    windowsFontDataDict.Add(ii, fontData);

                    // The text encoding depends on the CharSet just read, which is why the font
                    // data comes before the text.
                    encoding = WindOINV3.CDC.Helper.GetEncoding(fontIndex, eEntityType.E_TEXT, fontData.CharSet, GlobalFunctions.IsPartLibraryVerisonUP);
                    name = br.ReadString(encoding);
                    // The face name uses its own encoding regardless of the message's CharSet.
                    faceName = br.ReadString(WindOINV3.CDC.Helper.GetEncodingForFontName(false));
                    faceTypeNameDict.Add(ii, faceName);
                }
                else
                {
                    // Without font data, the encoding comes from the font index alone, through an
                    // encoding name looked up for it.
                    encoding = Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameByLanguage(fontIndex));
                    name = br.ReadString(encoding);
                }
                encodingList.Add(encoding);
                messageList.Add(name);
            }
        }

        /// <summary>
        /// Subtracts the 28 bytes of group number, group name and table size from IndexTableSize,
        /// then divides by the marshalled size of one index entry, dropping any remainder. For
        /// example, with IndexTableSize 108 and an entry size of 8, (108 - 28) / 8 gives 10
        /// messages.
        /// </summary>
        protected virtual int MessageCount()
        {
            IndexTableTextRange indexTextInfo = new IndexTableTextRange();
            int indexTableGroupNoSize = Marshal.SizeOf(typeof(Int32)); // 4
            int indexTableGroupNameSize = 20;
            int indexTableSizeSize = Marshal.SizeOf(typeof(UInt32)); //4
            int indexTextInfoSize = Marshal.SizeOf(indexTextInfo);

            return (int)((indexTableHeaderRange.IndexTableSize - (indexTableGroupNoSize + indexTableGroupNameSize + indexTableSizeSize)) / indexTextInfoSize);
        }

        /// <summary>
        /// Maps the entry's Attribute byte to a font index for a text entity; index must be below
        /// the number of entries read.
        /// </summary>
        protected virtual int GetFontIndex(int index)
        {
            return ConfigurationDataBase.Default.GetFontIndex(indexTextInfoList[index].Attribute, eEntityType.E_TEXT);
        }

        /// <summary>
        /// Reads 4 + 20 + 4 bytes, the same 28 that MessageCount subtracts.
        /// </summary>
        protected virtual void ReadHeader(BinaryReaderEx br)
        {
            indexTableHeaderRange.GroupNo = br.ReadInt32();
            indexTableHeaderRange.GroupName = br.ReadBytes(20);
            indexTableHeaderRange.IndexTableSize = br.ReadUInt();
        }

        /// <summary>
        /// Reads one entry of 8 bytes: message number, text color, attribute, then data pointer.
        /// </summary>
        protected virtual void ReadTextBody(BinaryReaderEx br)
        {
            IndexTableTextRange indexTextInfo = new IndexTableTextRange();
            indexTextInfo.MessageNo = br.ReadShort();
            indexTextInfo.TextColor = br.ReadByte();
            indexTextInfo.Attribute = br.ReadByte();
            indexTextInfo.MessageDataPointer = br.ReadUInt();
            indexTextInfoList.Add(indexTextInfo);
        }

        /// <summary>
        /// Writes the header and then calls WriteTextBody, which seeks back and forth between the
        /// index table and the data area.
        /// </summary>
        public virtual void WriteData(System.IO.FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                this.WriteHeader(bw);
                this.WriteTextBody(bw);
                bw.Close();
            }
        }

        /// <summary>
        /// IndexTableSize is written unchanged, so the data area keeps the offset it had in the
        /// source file.
        /// </summary>
        protected virtual void WriteHeader(BinaryWriterEx bw)
        {
            bw.WriteInt(indexTableHeaderRange.GroupNo);
            bw.Write(indexTableHeaderRange.GroupName, 0, 20);
            bw.WriteUInt(indexTableHeaderRange.IndexTableSize);
        }

        /// <summary>
        /// Alternates between two cursors. tableIndex is the next free index slot, starting right
        /// after the header, and curIndex is the end of the data written so far, starting at
        /// IndexTableSize. Each pass writes an entry whose pointer is its data offset relative to
        /// the data area, then writes that message's data. For example, if the first message's data
        /// takes 50 bytes, the first entry gets pointer 0 and the second gets 50.
        /// </summary>
        protected virtual void WriteTextBody(BinaryWriterEx bw)
        {
            IndexTableTextRange indexTextInfo;
            int curIndex = (int)indexTableHeaderRange.IndexTableSize;
            int startIndex = curIndex;
            int tableIndex = (int)bw.BaseStream.Position;
            for (int ii = 0; ii < messageList.Count; ii++)
            {
                indexTextInfo = indexTextInfoList[ii];
                // The pointer read from the source file is replaced, so every written pointer
                // matches the new layout.
                indexTextInfo.MessageDataPointer = (uint)(curIndex - startIndex);
                bw.Seek(tableIndex, SeekOrigin.Begin);
                bw.WriteShort(indexTextInfo.MessageNo);
                bw.WriteByte(indexTextInfo.TextColor);
                bw.WriteByte(indexTextInfo.Attribute);
                bw.WriteUInt(indexTextInfo.MessageDataPointer);

                // Saved before seeking away, so the next entry lands right after this one.
                tableIndex = (int)bw.BaseStream.Position;
                bw.Seek(curIndex, SeekOrigin.Begin);
                // A key exists only where ReadTextFont saw font index 8, and it selects the long
                // layout that mirrors the read order.
                if (windowsFontBitmapDataDict.ContainsKey(ii))
                {
                    bw.WriteUInt(windowsFontBitmapDataDict[ii].BitmapDataSize);
                    bw.WriteShort(windowsFontBitmapDataDict[ii].BitmapSizeX);
                    bw.WriteShort(windowsFontBitmapDataDict[ii].BitmapSizeY);
                    bw.WriteByte(windowsFontBitmapDataDict[ii].Compression);
                    bw.WriteByte(windowsFontBitmapDataDict[ii].Colors);
                    bw.WriteByte(windowsFontBitmapDataDict[ii].Dummy1);
                    bw.WriteByte(windowsFontBitmapDataDict[ii].Dummy2);
                    bw.Write(windowsFontBytesDataDict[ii], 0, windowsFontBytesDataDict[ii].Length);
                    bw.WriteInt(windowsFontDataDict[ii].Height);
                    bw.WriteInt(windowsFontDataDict[ii].Width);
                    bw.WriteInt(windowsFontDataDict[ii].Weight);
                    bw.WriteByte((byte)windowsFontDataDict[ii].ItalicType);
                    bw.WriteByte((byte)windowsFontDataDict[ii].PitchFamily);
                    bw.WriteByte((byte)windowsFontDataDict[ii].CharSet);
                    bw.WriteByte((byte)windowsFontDataDict[ii].Dummy1);
                    bw.WriteByte((byte)windowsFontDataDict[ii].CharacterPitch);
                    bw.WriteByte((byte)windowsFontDataDict[ii].SpaceBetnLines);
                    bw.WriteByte((byte)windowsFontDataDict[ii].Dummy2);
                    bw.WriteByte((byte)windowsFontDataDict[ii].Dummy3);
                    // The text is written with the encoding and font index saved at read time,
                    // followed by the face name in the font-name encoding.
                    bw.WriteString(messageList[ii], encodingList[ii], fontIndexList[ii], false);
                    bw.WriteString(faceTypeNameDict[ii], WindOINV3.CDC.Helper.GetEncodingForFontName(false), fontIndexList[ii], false);
                }
                else
                {
                    bw.WriteString(messageList[ii], encodingList[ii], fontIndexList[ii], false);
                }
                // The next message's data starts where this one ended.
                curIndex = (int)bw.BaseStream.Position;
            }
        }

        protected virtual void CalculateIndexTableSize()
        {

        }
    }
}
