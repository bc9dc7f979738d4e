/*
 * Reads a message library data file into per-message lists and writes the same data back out in
 * the V0114 layout. ReadData takes a header of headerOffset (28) bytes, one short leading index
 * entry and a run of wider index entries. It then follows each entry's data pointer to read the
 * message text, and for messages whose font index is 8 it also reads per-line bitmap records, font
 * metrics and a face name. Entries, font indexes, encodings and texts are appended in the same
 * order, so position i in each list belongs to the same message, while the font and face-name
 * dictionaries use key i + 1. WriteTextBody depends on that state and must run after ReadData has
 * filled it.
 */
namespace WindOINV4.NV4Converter.V0114.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.InteropServices;
    using System.Text;

    using WindLDR.Globals.Functions;

    using WindOINV3.CDC;
    using WindOINV3.ProjectDB;

    using WindOINV4.NV4Converter.Common;
    using WindOINV4.VersionUpBase.Core;
    using WindOINV4.VersionUpBase.Structures;

    using Encoding = System.Text.Encoding;

    public class MessageLibraryDataFileSOV0114 : MessageLibraryDataFileSOBaseV0113
    {
        /// <summary>
        /// Wide index entries in file order; element i pairs with messageList[i], encodingList[i]
        /// and fontIndexList[i].
        /// </summary>
        private List<IndexTableTextRange_V0112> indexTextNewInfoList = new List<IndexTableTextRange_V0112>();
        /// <summary>
        /// The leading 8-byte entry (message number, colour, attribute, data pointer) that comes
        /// before the wide entries and has no line count or longest-line field.
        /// </summary>
        private IndexTableTextRange oldIndexTableRange;
        /// <summary>
        /// One dictionary per message whose font index is 8, in the order those messages occur,
        /// keyed by line index 0 to LineNumber - 1; messages with other fonts add nothing, so this
        /// list is indexed by its own counter rather than by message position.
        /// </summary>
        private List<Dictionary<int, FontBitmapDataStruct>> fontBitmapDataStructLst;
        /// <summary>
        /// Raw bitmap bytes that match fontBitmapDataStructLst entry for entry: same outer
        /// position, same line key.
        /// </summary>
        private List<Dictionary<int, byte[]>> fontBitmapBytesLst;

        /// <summary>
        /// Writes the text body.
        /// </summary>
        /// <param name="bw">The binary writer.</param>
        protected override void WriteTextBody(WindOINV3.Common.HelperClasses.BinaryWriterEx bw)
        {
            IndexTableTextRange_V0112 indexTableTextRange = default(IndexTableTextRange_V0112);
            FontBitmapDataStruct bitmapDataStruct;
            uint temp = 0;
            int tempIndex;
            // The leading entry is written first with only its four fields, matching the 8 bytes
            // ReadData reads before the wide entries.
            bw.WriteShort(oldIndexTableRange.MessageNo);//2
            bw.WriteByte(oldIndexTableRange.TextColor);//1
            bw.WriteByte(oldIndexTableRange.Attribute);//1
            bw.WriteUInt(oldIndexTableRange.MessageDataPointer);//4
            // Each wide entry is written field by field in the order ReadData reads it, with the
            // Dummy bytes taken from the struct as held.
            for (int messageIndex = 0; messageIndex < indexTextNewInfoList.Count; messageIndex++)
            {
                indexTableTextRange = indexTextNewInfoList[messageIndex];
                bw.WriteShort(indexTableTextRange.MessageNo);//2
                bw.WriteByte(indexTableTextRange.TextColor);//1
                bw.WriteByte(indexTableTextRange.Attribute);//1
                bw.WriteUInt(indexTableTextRange.MessageDataPointer);//4
                bw.WriteUShort(indexTableTextRange.LineNumber);//2
                for (int count = 0; count < indexTableTextRange.Dummy.Length; count++)
                {
                    bw.WriteByte(indexTableTextRange.Dummy[count]);//6*1
                }

                bw.WriteUInt(indexTableTextRange.LongestLinePt);//4
            }

            // A 4-byte zero fills the uint slot that ReadData reads and discards at the leading
            // entry's data pointer.
            bw.WriteUInt(temp);//4
            // tempIndex counts only font-8 messages: it starts at -1 and is incremented before
            // use, so the first bitmap message uses element 0 of the bitmap lists. Example: font
            // indexes [3, 8, 8] give tempIndex 0 for message 1 and 1 for message 2.
            tempIndex = -1;

            for (int messageIndex = 0; messageIndex < indexTextNewInfoList.Count; messageIndex++)
            {
                // A font index 8 record holds, in order, LineNumber bitmap headers each followed
                // by its bytes, the font metrics, the message text and the face name; every other
                // record holds only the text.
                if (8 == fontIndexList[messageIndex])//windows font bitmap
                {
                    tempIndex++;
                    // Lines are looked up by keys 0 to LineNumber - 1, so LineNumber must not
                    // exceed the count read for this message; with LineNumber 0 no bitmap is
                    // written, but the font data still is.
                    for (int bitmapStructIndex = 0; bitmapStructIndex < indexTextNewInfoList[messageIndex].LineNumber; bitmapStructIndex++)
                    {
                        bitmapDataStruct = fontBitmapDataStructLst[tempIndex][bitmapStructIndex];
                        bw.WriteUInt(bitmapDataStruct.BitmapDataSize); //4
                        bw.WriteShort(bitmapDataStruct.BitmapSizeX);//2
                        bw.WriteShort(bitmapDataStruct.BitmapSizeY);//2
                        bw.WriteByte(bitmapDataStruct.Compression);//1
                        bw.WriteByte(bitmapDataStruct.Colors);//1
                        bw.WriteByte(bitmapDataStruct.Dummy1);//1
                        bw.WriteByte(bitmapDataStruct.Dummy2);//1
                        bw.Write(fontBitmapBytesLst[tempIndex][bitmapStructIndex], 0, fontBitmapBytesLst[tempIndex][bitmapStructIndex].Length);
                    }

                    // The font dictionaries are keyed from 1 because ReadData uses its loop index
                    // (starting at 1) and tableSize - 1 as keys, so message i is found under i +
                    // 1.
                    bw.WriteInt(windowsFontDataDict[messageIndex + 1].Height);//4
                    bw.WriteInt(windowsFontDataDict[messageIndex + 1].Width);//4
                    bw.WriteInt(windowsFontDataDict[messageIndex + 1].Weight);//4
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].ItalicType);//1
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].PitchFamily);//1
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].CharSet);//1
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].Dummy1);
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].CharacterPitch);
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].SpaceBetnLines);
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].Dummy2);
                    bw.WriteByte((byte)windowsFontDataDict[messageIndex + 1].Dummy3);

                    // The text is written with the encoding recorded when it was read, so it is
                    // encoded the same way it was decoded.
                    bw.WriteString(messageList[messageIndex], encodingList[messageIndex], fontIndexList[messageIndex], false);

                    // The face name uses the fixed font-name encoding, the same one ReadData used
                    // to read it.
                    bw.WriteString(faceTypeNameDict[messageIndex + 1], Helper.GetEncodingForFontName(true), fontIndexList[messageIndex], false);
                }
                else
                {
                    bw.WriteString(messageList[messageIndex], encodingList[messageIndex], fontIndexList[messageIndex], false);
                }
            }
        }

        /// <summary>
        /// Reads the data.
        /// </summary>
        /// <param name="fileStream">The file stream.</param>
        public override void ReadData(FileStream fileStream)
        {
            // All state is replaced before reading, so a second call discards the previous file's
            // messages instead of appending to them.
            indexTableHeaderRange = default(IndexTableHeaderRange);
            indexTextNewInfoList = new List<IndexTableTextRange_V0112>();
            messageList = new List<string>();
            encodingList = new List<Encoding>();
            fontIndexList = new List<int>();
            faceTypeNameDict = new Dictionary<int, string>();
            windowsFontDataDict = new Dictionary<int, FontDataStruct>();
            fontBitmapDataStructLst = new List<Dictionary<int, FontBitmapDataStruct>>();
            fontBitmapBytesLst = new List<Dictionary<int, byte[]>>();

            using (WindOINV3.Common.HelperClasses.BinaryReaderEx br = new WindOINV3.Common.HelperClasses.BinaryReaderEx(fileStream))
            {
                // ReadHeader fills indexTableHeaderRange; its IndexTableSize sets the entry count
                // below and is the base that every data pointer is relative to.
                this.ReadHeader(br);

                IndexTableTextRange_V0112 indexTableTextRange = default(IndexTableTextRange_V0112);
                uint tableSize = 0;
                int headerOffset = 28;

                // The entry count comes from taking the 28-byte header out of the index table
                // size, adding back 8 bytes (2 + 2 + 4) and dividing by the marshalled size of one
                // wide entry with integer division; tableSize - 1 wide entries are read below.
                tableSize = (uint)((indexTableHeaderRange.IndexTableSize - headerOffset + 2 + 2 + 4) / Marshal.SizeOf(indexTableTextRange));
                // The leading entry is read at the position ReadHeader leaves, which the seek
                // offsets below take to be byte headerOffset.
                this.oldIndexTableRange.MessageNo = br.ReadShort();
                this.oldIndexTableRange.TextColor = br.ReadByte();
                this.oldIndexTableRange.Attribute = br.ReadByte();
                this.oldIndexTableRange.MessageDataPointer = br.ReadUInt();

                // tableSize is unsigned, so this guard keeps tableSize - 1 and tableSize - 2 from
                // wrapping around; with tableSize 0 or 1 only the leading entry is read and all
                // lists stay empty.
                if (tableSize >= 2)
                {
                    // Data pointers count from the end of the index table, hence the added
                    // IndexTableSize; the uint at the leading entry's data is read and discarded.
                    br.BaseStream.Seek(this.oldIndexTableRange.MessageDataPointer + indexTableHeaderRange.IndexTableSize, SeekOrigin.Begin);
                    br.ReadUInt();
                    int fontIndex;
                    FontBitmapDataStruct bitmapStruct;
                    FontDataStruct fontStruct;
                    string text;
                    string fontName;
                    byte[] tempByteArray;
                    Encoding encoding;
                    // The first wide entry starts after the header and the 8-byte leading entry:
                    // 28 + 8 = 36.
                    int movetoFirstData = headerOffset + 8;
                    #region 0,tableSize-2 data
                    // Entries 1 to tableSize - 2 are read here and the last one after the loop
                    // with the same steps, so each entry is parsed once. Example: tableSize 4
                    // reads entries 1 and 2 at offsets 36 and 36 + S (S being the entry size),
                    // then entry 3 at 36 + 2S, giving dictionary keys 1, 2 and 3.
                    for (uint index = 1; index < tableSize - 1; index++)
                    {
                        indexTableTextRange = new IndexTableTextRange_V0112(true);
                        // Each entry is reached by an absolute seek because reading the previous
                        // message's data moved the stream elsewhere.
                        br.BaseStream.Seek((movetoFirstData) + (Marshal.SizeOf(indexTableTextRange) * (index - 1)), SeekOrigin.Begin);
                        indexTableTextRange.MessageNo = br.ReadShort();
                        indexTableTextRange.TextColor = br.ReadByte();
                        indexTableTextRange.Attribute = br.ReadByte();
                        indexTableTextRange.MessageDataPointer = br.ReadUInt();
                        indexTableTextRange.LineNumber = br.ReadUShort();
                        // The padding bytes in the file are consumed but not stored; Dummy keeps
                        // the values the struct was created with.
                        for (int count = 0; count < indexTableTextRange.Dummy.Length; count++)
                        {
                            br.ReadByte();
                        }

                        indexTableTextRange.LongestLinePt = br.ReadUInt();
                        this.indexTextNewInfoList.Add(indexTableTextRange);

                        // The attribute byte, looked up for custom messages, decides the font
                        // index and so the record layout and the text encoding.
                        fontIndex = ConfigurationDataBase.Default.GetFontIndex(indexTableTextRange.Attribute, eEntityType.CUSTOM_MESSAGE);
                        fontIndexList.Add(fontIndex);

                        br.BaseStream.Seek(indexTableTextRange.MessageDataPointer + indexTableHeaderRange.IndexTableSize, SeekOrigin.Begin);

                        if (8 == fontIndex)//windows font bitmap
                        {
                            // Fresh dictionaries are made for each message because the finished
                            // ones are kept in the lists below; reusing one would make messages
                            // share line data.
                            windowsFontBitmapDataDict = new Dictionary<int, FontBitmapDataStruct>();
                            windowsFontBytesDataDict = new Dictionary<int, byte[]>();
                            tempByteArray = new byte[0];
                            for (int bitmapStructIndex = 0; bitmapStructIndex < indexTableTextRange.LineNumber; bitmapStructIndex++)
                            {
                                bitmapStruct = new FontBitmapDataStruct();
                                bitmapStruct.BitmapDataSize = br.ReadUInt();
                                bitmapStruct.BitmapSizeX = br.ReadShort();
                                bitmapStruct.BitmapSizeY = br.ReadShort();
                                bitmapStruct.Compression = br.ReadByte();
                                bitmapStruct.Colors = br.ReadByte();
                                bitmapStruct.Dummy1 = br.ReadByte();
                                bitmapStruct.Dummy2 = br.ReadByte();
                                windowsFontBitmapDataDict.Add(bitmapStructIndex, bitmapStruct);
                                // The declared size is checked against the bytes left before the
                                // buffer is allocated, so a corrupt size throws
                                // InvalidDataException instead of allocating an oversized buffer.
                                if (bitmapStruct.BitmapDataSize > br.BaseStream.Length - br.BaseStream.Position)
                                {
                                    throw new InvalidDataException("Bitmap data size exceeds the remaining file length.");
                                }

                                tempByteArray = new byte[(int)bitmapStruct.BitmapDataSize];
                                br.Read(tempByteArray, 0, (int)bitmapStruct.BitmapDataSize);
                                windowsFontBytesDataDict.Add(bitmapStructIndex, tempByteArray);
                            }
                            fontBitmapDataStructLst.Add(windowsFontBitmapDataDict);
                            fontBitmapBytesLst.Add(windowsFontBytesDataDict);
                            fontStruct = default(FontDataStruct);
                            fontStruct.Height = br.ReadInt32();
                            fontStruct.Width = br.ReadInt32();
                            fontStruct.Weight = br.ReadInt32();
                            fontStruct.ItalicType = (char)br.ReadByte();
                            fontStruct.PitchFamily = (char)br.ReadByte();
                            fontStruct.CharSet = (char)br.ReadByte();
                            fontStruct.Dummy1 = br.ReadChar();
                            fontStruct.CharacterPitch = br.ReadChar();
                            fontStruct.SpaceBetnLines = br.ReadChar();
                            fontStruct.Dummy2 = br.ReadChar();
                            fontStruct.Dummy3 = br.ReadChar();

                            // The encoding depends on the character set byte just read, so the
                            // text can only be decoded after the font metrics.
                            encoding = Helper.GetEncoding(fontIndex, eEntityType.CUSTOM_MESSAGE, fontStruct.CharSet,
                                                       GlobalFunctions.IsPartLibraryVerisonUP);
                            text = br.ReadString(encoding);
                            fontName = br.ReadString(Helper.GetEncodingForFontName(true));
                            // The stored font struct is the one ConvertFontToLogfont returns from
                            // the face name and the raw metrics, not the fields as read.
                            fontStruct = NV4ConverterHelper.ConvertFontToLogfont(fontName, fontStruct);
                            // Keys use the 1-based entry index, matching messageIndex + 1 in
                            // WriteTextBody.
                            windowsFontDataDict.Add((int)index, fontStruct);
                            faceTypeNameDict.Add((int)index, fontName);
                        }
                        else
                        {
                            // Other fonts get an encoding from the language name tied to the font
                            // index.
                            encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontIndex));
                            text = br.ReadString(encoding);
                        }

                        // An encoding and a text are appended for every entry in both branches,
                        // which keeps these lists aligned with indexTextNewInfoList.
                        encodingList.Add(encoding);
                        messageList.Add(text);
                    }
                    #endregion
                    // The final entry repeats the loop body at slot tableSize - 2 and is stored
                    // under key tableSize - 1.
                    indexTableTextRange = new IndexTableTextRange_V0112(true);
                    br.BaseStream.Seek((movetoFirstData) + (Marshal.SizeOf(indexTableTextRange) * (tableSize - 2)), SeekOrigin.Begin);
                    indexTableTextRange.MessageNo = br.ReadShort();
                    indexTableTextRange.TextColor = br.ReadByte();
                    indexTableTextRange.Attribute = br.ReadByte();
                    indexTableTextRange.MessageDataPointer = br.ReadUInt();
                    indexTableTextRange.LineNumber = br.ReadUShort();
                    for (int count = 0; count < indexTableTextRange.Dummy.Length; count++)
                    {
                        br.ReadByte();
                    }

                    indexTableTextRange.LongestLinePt = br.ReadUInt();
                    this.indexTextNewInfoList.Add(indexTableTextRange);
                    br.BaseStream.Seek(indexTableTextRange.MessageDataPointer + indexTableHeaderRange.IndexTableSize, SeekOrigin.Begin);
                    fontIndex = ConfigurationDataBase.Default.GetFontIndex(indexTableTextRange.Attribute, eEntityType.CUSTOM_MESSAGE);
                    fontIndexList.Add(fontIndex);
                    if (8 == fontIndex)//windows font bitmap
                    {
                        windowsFontBitmapDataDict = new Dictionary<int, FontBitmapDataStruct>();
                        windowsFontBytesDataDict = new Dictionary<int, byte[]>();
                        tempByteArray = new byte[0];
                        for (int bitmapStructIndex = 0; bitmapStructIndex < indexTableTextRange.LineNumber; bitmapStructIndex++)
                        {
                            bitmapStruct = new FontBitmapDataStruct();
                            bitmapStruct.BitmapDataSize = br.ReadUInt();
                            bitmapStruct.BitmapSizeX = br.ReadShort();
                            bitmapStruct.BitmapSizeY = br.ReadShort();
                            bitmapStruct.Compression = br.ReadByte();
                            bitmapStruct.Colors = br.ReadByte();
                            bitmapStruct.Dummy1 = br.ReadByte();
                            bitmapStruct.Dummy2 = br.ReadByte();
                            windowsFontBitmapDataDict.Add(bitmapStructIndex, bitmapStruct);
                            if (bitmapStruct.BitmapDataSize > br.BaseStream.Length - br.BaseStream.Position)
                            {
                                throw new InvalidDataException("Bitmap data size exceeds the remaining file length.");
                            }

                            tempByteArray = new byte[(int)bitmapStruct.BitmapDataSize];
                            br.Read(tempByteArray, 0, (int)bitmapStruct.BitmapDataSize);
                            windowsFontBytesDataDict.Add(bitmapStructIndex, tempByteArray);
                        }
                        fontBitmapDataStructLst.Add(windowsFontBitmapDataDict);
                        fontBitmapBytesLst.Add(windowsFontBytesDataDict);
                        fontStruct = new FontDataStruct();
                        fontStruct.Height = br.ReadInt32();
                        fontStruct.Width = br.ReadInt32();
                        fontStruct.Weight = br.ReadInt32();
                        fontStruct.ItalicType = (char)br.ReadByte();
                        fontStruct.PitchFamily = (char)br.ReadByte();
                        fontStruct.CharSet = (char)br.ReadByte();
                        fontStruct.Dummy1 = (char)br.ReadByte();
                        fontStruct.CharacterPitch = br.ReadChar();
                        fontStruct.SpaceBetnLines = br.ReadChar();
                        fontStruct.Dummy2 = br.ReadChar();
                        fontStruct.Dummy3 = br.ReadChar();
                        encoding = Helper.GetEncoding(fontIndex, eEntityType.CUSTOM_MESSAGE, fontStruct.CharSet,
                                                       GlobalFunctions.IsPartLibraryVerisonUP);
                        text = br.ReadString(encoding);
                        fontName = br.ReadString(Helper.GetEncodingForFontName(true));
                        fontStruct = NV4ConverterHelper.ConvertFontToLogfont(fontName, fontStruct);
                        // Key tableSize - 1 continues the 1-based sequence after the loop's last
                        // key, tableSize - 2.
                        windowsFontDataDict.Add((int)tableSize - 1, fontStruct);
                        faceTypeNameDict.Add((int)tableSize - 1, fontName);
                    }
                    else
                    {
                        encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontIndex));
                        text = br.ReadString(encoding);
                    }
                    encodingList.Add(encoding);
                    messageList.Add(text);
                }
                br.Close();
            }
        }
    }
}
