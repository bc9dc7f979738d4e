/*
 * Reads and writes a multi-state lamp record: the action data range, then a picture index table.
 * That table is a list of offset entries followed by one detailed entry per picture, each carrying
 * layer data and, when language switching is off, text and optional Windows-font data. Reading
 * fills parallel lists: layer data, texts, bitmap headers, bitmap bytes, font data and face names.
 * Writing and GetPictureIndexRangeSize take from those lists in the same order, indexing font data
 * by a separate running count. Which action-data layout is read and which struct supplies font
 * settings depend on oldVersionNo, captured once per object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Functions;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Reads and writes the multi-state lamp record. Files whose old version is below "1.8.0" use
    /// the older action data layout, which has a single password-group byte. Other files use the
    /// layout with a 16-bit PasswordGroupDisplay. The version comes from SerializationManagerBase
    /// when the object is built, so it must be set before construction.
    /// </summary>
    public class MultiStateLampSOBaseV180 : MultiStateLampSOBase
    {


        /// <summary>
        /// OI-46468
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT_NEW actionDataRange2StructNew;
        public ACTIONDATARANGE2_STRUCT_NEW ActionDataRange2StructNew
        {
            get { return actionDataRange2StructNew; }
        }


        //OI-46468
        protected string oldVersionNo;
        /// <summary>
        /// Because oldVersionNo is captured here, every later read, write and size call on this
        /// object compares the same version, so changing SerializationManagerBase.Default.VersionNo
        /// afterwards has no effect on it.
        /// </summary>
        public MultiStateLampSOBaseV180()
        {
            // Created even for old-version files: the old-layout read still stores
            // PasswordGroupDisplay here, and the old-layout write takes Dummy and
            // PasswordGroupDisplay from this struct.
            actionDataRange2StructNew = new ACTIONDATARANGE2_STRUCT_NEW(true);
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        /// <summary>
        /// Fields are read in stream order. WriteActionDataRange writes the same fields in the same
        /// order, so a field added to one must be added at the same place in the other.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx br)
        {
            actionDataRange1Struct.NumberOfPicture = br.ReadByte();
            actionDataRange1Struct.SwitchMethod = br.ReadByte();
            actionDataRange1Struct.Reserve = br.ReadByte();
            actionDataRange1Struct.BehaviorDisplay = br.ReadByte();
            actionDataRange1Struct.TriggerDevice = ReadDeviceData(br);
            actionDataRange1Struct.OperationMode = br.ReadByte();
            actionDataRange1Struct.SetByState = br.ReadByte();
            actionDataRange1Struct.OffStateEnable = br.ReadByte();
            actionDataRange1Struct.Layer = br.ReadByte();
            actionDataRange1Struct.LeftTopPointX = br.ReadShort();
            actionDataRange1Struct.LeftTopPointY = br.ReadShort();
            actionDataRange1Struct.WidthOfShape = br.ReadShort();
            actionDataRange1Struct.HeightOfShape = br.ReadShort();
            actionDataRange1Struct.ReserveDevice1 = ReadDeviceData(br);
            actionDataRange1Struct.ReserveDevice2 = ReadDeviceData(br);
            actionDataRange1Struct.ReserveDevice3 = ReadDeviceData(br);
            actionDataRange1Struct.ReserveDevice4 = ReadDeviceData(br);

            //OI-46468
            ReadTheActionDataRange2(ref br);
        }

        //OI-46468
        protected virtual void ReadTheActionDataRange2(ref BinaryReaderEx br)
        {
            // Both branches read two shorts, three dummy bytes and ten setting bytes through
            // SwitchLanguage. After that, this branch reads three single bytes, while the other
            // reads one byte and a ushort.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                //This read will match upto ACTIONDATARANGE2_STRUCT_BASE in older version
                actionDataRange2Struct.TextPointX = br.ReadShort();
                actionDataRange2Struct.TextPointY = br.ReadShort();
                actionDataRange2Struct.Dummy1 = br.ReadByte();
                actionDataRange2Struct.Dummy2 = br.ReadByte();
                actionDataRange2Struct.Dummy3 = br.ReadByte();
                actionDataRange2Struct.FontSize = br.ReadByte();
                actionDataRange2Struct.FontType = br.ReadByte();
                actionDataRange2Struct.FontStyle = br.ReadByte();
                actionDataRange2Struct.HeightMagnify = br.ReadByte();
                actionDataRange2Struct.WidthMagnify = br.ReadByte();
                actionDataRange2Struct.Direction = br.ReadByte();
                actionDataRange2Struct.AlignText = br.ReadByte();
                actionDataRange2Struct.Rotation = br.ReadByte();
                actionDataRange2Struct.LineSpace = br.ReadByte();
                actionDataRange2Struct.SwitchLanguage = br.ReadByte();
                actionDataRange2Struct.PasswordGroup = br.ReadByte();
                actionDataRange2Struct.Dummy4Array[0] = br.ReadByte();
                actionDataRange2Struct.Dummy4Array[1] = br.ReadByte();

                // FontType 16 marks a Windows font. The flag then decides whether each picture
                // entry carries bitmap, font data and a face name.
                m_bIsWindowsFont = (actionDataRange2Struct.FontType == 16);

                // Converts the one-byte password group into the 16-bit display group kept in the
                // new struct, since writing always ends with that field.
                GetDisplayOrInputPasswordGroupID(actionDataRange2Struct.PasswordGroup, ref actionDataRange2StructNew.PasswordGroupDisplay);

            }
            else
            {
                // Fields go straight into the new struct, and actionDataRange2Struct is not
                // touched by this read.
                actionDataRange2StructNew.TextPointX = br.ReadShort();
                actionDataRange2StructNew.TextPointY = br.ReadShort();
                actionDataRange2StructNew.Dummy1 = br.ReadByte();
                actionDataRange2StructNew.Dummy2 = br.ReadByte();
                actionDataRange2StructNew.Dummy3 = br.ReadByte();
                actionDataRange2StructNew.FontSize = br.ReadByte();
                actionDataRange2StructNew.FontType = br.ReadByte();
                actionDataRange2StructNew.FontStyle = br.ReadByte();
                actionDataRange2StructNew.HeightMagnify = br.ReadByte();
                actionDataRange2StructNew.WidthMagnify = br.ReadByte();
                actionDataRange2StructNew.Direction = br.ReadByte();
                actionDataRange2StructNew.AlignText = br.ReadByte();
                actionDataRange2StructNew.Rotation = br.ReadByte();
                actionDataRange2StructNew.LineSpace = br.ReadByte();
                actionDataRange2StructNew.SwitchLanguage = br.ReadByte();
                actionDataRange2StructNew.Dummy = br.ReadByte();
                actionDataRange2StructNew.PasswordGroupDisplay = br.ReadUShort();

                m_bIsWindowsFont = (actionDataRange2StructNew.FontType == 16);
            }
        }

        /// <summary>
        /// Must run after the action data has been read, because NumberOfPicture, FontType and the
        /// Windows-font flag come from it.
        /// </summary>
        protected override void ReadPcitureIndexTableRange(ref BinaryReaderEx br)
        {
            byte byFontType = 0;
            //OI-46468
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                byFontType = actionDataRange2Struct.FontType;
            }
            else
            {
                byFontType = actionDataRange2StructNew.FontType;
            }

            //Read the PICTUREINDEXTABLERANGE1_STRUCT entries, one more than the number of pictures

            int iSize = GetNumberofPics();

            // The same count drives both loops below, so NumberOfPicture 3 gives four entries in
            // each table. The byte cannot exceed 255, so at most 256 entries are read.
            iSize++;

            for (int sodx = 0; sodx < iSize; sodx++)
            {
                PICTUREINDEXTABLERANGE1_STRUCT pictureIndexTableRange1Struct
                    = new PICTUREINDEXTABLERANGE1_STRUCT(true);
                // The stored pointer is kept as read; WritePictureIndexTableRange recomputes every
                // pointer from actual positions before saving.
                pictureIndexTableRange1Struct.PictureDataPointer = br.ReadShort();
                pictureIndexTableRange1Struct.Dummy1 = br.ReadShort();

                lstPictureIndexTableRange1Struct.Add(pictureIndexTableRange1Struct);
            }

            // These lists are replaced on every read, so entries from an earlier read never carry
            // over.
            lstPictureIndexTableRange2Struct = new List<PICTUREINDEXTABLERANGE2_STRUCT>();
            m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            lstTextData = new List<string>();
            lstFontBitmapDataOFF = new List<FontBitmapDataStruct>();
            lstFontDataStruct = new List<FontDataStruct>();
            lstFaceName = new List<string>();
            lstBitmapDataArray = new List<byte[]>();

            PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct;

            for (int sodx = 0; sodx < iSize; sodx++)
            {
                // Read the new structure
                pictureIndexTableRange2Struct = new PICTUREINDEXTABLERANGE2_STRUCT(true);

                pictureIndexTableRange2Struct.KindOfLibrary = br.ReadByte();
                pictureIndexTableRange2Struct.LayerNo = br.ReadByte();
                pictureIndexTableRange2Struct.PartsLibraryID = br.ReadShort();

                // Layer data sits between PartsLibraryID and TextID in the stream. The writer
                // emits LayerNo four-byte records at the same point, taking them from
                // m_arrOffLayerData.
                ReadLayerData(ref br, pictureIndexTableRange2Struct);

                pictureIndexTableRange2Struct.TextID = br.ReadShort();
                pictureIndexTableRange2Struct.TextColor = br.ReadByte();
                pictureIndexTableRange2Struct.Dummy1 = br.ReadByte();

                // For non-Windows fonts the character '0' stays as the charset, so GetEncoding
                // receives its code value 48.
                char charSet = '0';

                // When no font info is expected, four bytes are skipped. This matches the four
                // zero bytes the writer emits when SwitchLanguage is nonzero.
                if (IsNeedToSetWindowsFontInfo() == true)
                {
                    Encoding encoding;

                    if (m_bIsWindowsFont == true)
                    {
                        FontBitmapDataStruct bitmapStruct = new FontBitmapDataStruct();
                        bitmapStruct.BitmapDataSize = br.ReadUInt();
                        bitmapStruct.BitmapSizeX = br.ReadShort();
                        bitmapStruct.BitmapSizeY = br.ReadShort();
                        bitmapStruct.Compression = br.ReadByte();
                        bitmapStruct.Colors = br.ReadByte();
                        bitmapStruct.Dummy1 = br.ReadByte();
                        bitmapStruct.Dummy2 = br.ReadByte();

                        // The byte count comes from BitmapDataSize in the header just read, cast
                        // to int.
                        lstBitmapDataArray.Add(br.ReadBytes((int)bitmapStruct.BitmapDataSize));

                        lstFontBitmapDataOFF.Add(bitmapStruct);

                        FontDataStruct fontData = new FontDataStruct();

                        fontData.Height = br.ReadInt32();
                        fontData.Width = br.ReadInt32();
                        fontData.Weight = br.ReadInt32();
                        // Each byte is stored as a char; the writer casts each one back to a byte,
                        // so values survive the round trip.
                        fontData.ItalicType = Convert.ToChar(br.ReadByte());
                        fontData.PitchFamily = Convert.ToChar(br.ReadByte());
                        fontData.CharSet = Convert.ToChar(br.ReadByte());
                        charSet = fontData.CharSet;
                        fontData.Dummy1 = Convert.ToChar(br.ReadByte());
                        fontData.CharacterPitch = Convert.ToChar(br.ReadByte());
                        fontData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                        fontData.Dummy2 = Convert.ToChar(br.ReadByte());
                        fontData.Dummy3 = Convert.ToChar(br.ReadByte());

                        lstFontDataStruct.Add(fontData);
                    }

                    // The encoding is chosen from the font-type setting and the charset. The
                    // writer and the size calculation pass the same inputs, so the text is read,
                    // written and measured with one encoding.
                    int setting = ConfigurationDataBase.Default.GetFontIndex(byFontType, eEntityType.Parts_Library);

                    encoding = Helper.GetEncoding(setting, eEntityType.Parts_Library, Convert.ToInt32(charSet), GlobalFunctions.IsPartLibraryVerisonUP);
                    // The text precedes the face name in the stream, as in the writer.
                    lstTextData.Add(br.ReadString(encoding));

                    if (m_bIsWindowsFont == true)
                    {
                        // Virtual so a subclass can read the face name with another encoding
                        // without changing the rest of this loop.
                        ReadWindowsFontName(br);
                    }
                }
                else
                {
                    for (int iI = 0; iI < 4; iI++)
                    {
                        br.ReadByte();
                    }
                }

                // Each entry is added only after all of its trailing data has been read.
                // lstFaceName, lstFontDataStruct, lstFontBitmapDataOFF and lstBitmapDataArray grow
                // only for Windows-font pictures.
                lstPictureIndexTableRange2Struct.Add(pictureIndexTableRange2Struct);
            }
        }

        /// <summary>
        /// Reads the face name with GetEncodingForFontName(false). MultiStateLampSOBaseV0115
        /// overrides this to pass true.
        /// </summary>
        protected virtual void ReadWindowsFontName(BinaryReaderEx br)
        {
            lstFaceName.Add(br.ReadString(Helper.GetEncodingForFontName(false))); //OI-46468
        }
        /// <summary>
        /// Virtual so a subclass can change how many pictures are expected; the reader adds one to
        /// this value for both tables.
        /// </summary>
        protected virtual int GetNumberofPics()
        {
            return Convert.ToInt32(actionDataRange1Struct.NumberOfPicture);
        }
        /// <summary>
        /// For old versions below "1.8.0", the base rule decides. Otherwise font info is present
        /// only when language switching is off (SwitchLanguage 0).
        /// </summary>
        protected override bool IsNeedToSetWindowsFontInfo()
        {
            if(Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                return base.IsNeedToSetWindowsFontInfo();
            }

            return (actionDataRange2StructNew.SwitchLanguage == 0);
        }
        /// <summary>
        /// Every device field goes through WriteDeviceData, mirroring ReadDeviceData in the reader,
        /// so each device occupies the same bytes both ways.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.NumberOfPicture);
            bw.WriteByte(actionDataRange1Struct.SwitchMethod);
            bw.WriteByte(actionDataRange1Struct.Reserve);
            bw.WriteByte(actionDataRange1Struct.BehaviorDisplay);
            WriteDeviceData(ref bw, actionDataRange1Struct.TriggerDevice);
            bw.WriteByte(actionDataRange1Struct.OperationMode);
            bw.WriteByte(actionDataRange1Struct.SetByState);
            bw.WriteByte(actionDataRange1Struct.OffStateEnable);
            bw.WriteByte(actionDataRange1Struct.Layer);
            bw.WriteShort(actionDataRange1Struct.LeftTopPointX);
            bw.WriteShort(actionDataRange1Struct.LeftTopPointY);
            bw.WriteShort(actionDataRange1Struct.WidthOfShape);
            bw.WriteShort(actionDataRange1Struct.HeightOfShape);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice1);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice2);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice3);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice4);

            //OI-46468
            WriteTheActionDataRange2(ref bw);
        }

        //OI-46468
        protected virtual void WriteTheActionDataRange2(ref BinaryWriterEx bw)
        {
            // The old-layout fields come from actionDataRange2Struct, but the last three bytes
            // always come from the new struct's Dummy and PasswordGroupDisplay. The one-byte
            // PasswordGroup is therefore not written.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteShort(actionDataRange2Struct.TextPointX);
                bw.WriteShort(actionDataRange2Struct.TextPointY);
                bw.WriteByte(actionDataRange2Struct.Dummy1);
                bw.WriteByte(actionDataRange2Struct.Dummy2);
                bw.WriteByte(actionDataRange2Struct.Dummy3);
                bw.WriteByte(actionDataRange2Struct.FontSize);
                bw.WriteByte(actionDataRange2Struct.FontType);
                bw.WriteByte(actionDataRange2Struct.FontStyle);
                bw.WriteByte(actionDataRange2Struct.HeightMagnify);
                bw.WriteByte(actionDataRange2Struct.WidthMagnify);
                bw.WriteByte(actionDataRange2Struct.Direction);
                bw.WriteByte(actionDataRange2Struct.AlignText);
                bw.WriteByte(actionDataRange2Struct.Rotation);
                bw.WriteByte(actionDataRange2Struct.LineSpace);
                bw.WriteByte(actionDataRange2Struct.SwitchLanguage);
                bw.WriteByte(actionDataRange2StructNew.Dummy);
                bw.WriteUShort(actionDataRange2StructNew.PasswordGroupDisplay);
            }
            else
            {
                bw.WriteShort(actionDataRange2StructNew.TextPointX);
                bw.WriteShort(actionDataRange2StructNew.TextPointY);
                bw.WriteByte(actionDataRange2StructNew.Dummy1);
                bw.WriteByte(actionDataRange2StructNew.Dummy2);
                bw.WriteByte(actionDataRange2StructNew.Dummy3);
                bw.WriteByte(actionDataRange2StructNew.FontSize);
                bw.WriteByte(actionDataRange2StructNew.FontType);
                bw.WriteByte(actionDataRange2StructNew.FontStyle);
                bw.WriteByte(actionDataRange2StructNew.HeightMagnify);
                bw.WriteByte(actionDataRange2StructNew.WidthMagnify);
                bw.WriteByte(actionDataRange2StructNew.Direction);
                bw.WriteByte(actionDataRange2StructNew.AlignText);
                bw.WriteByte(actionDataRange2StructNew.Rotation);
                bw.WriteByte(actionDataRange2StructNew.LineSpace);
                bw.WriteByte(actionDataRange2StructNew.SwitchLanguage);
                bw.WriteByte(actionDataRange2StructNew.Dummy);
                bw.WriteUShort(actionDataRange2StructNew.PasswordGroupDisplay);
            }
        }

        /// <summary>
        /// Writes the offset entries first as placeholders, then the detailed entries while
        /// recording each one's position, then seeks back and rewrites the offset entries. The
        /// stream must support reading and setting Position.
        /// </summary>
        protected override void WritePictureIndexTableRange(ref BinaryWriterEx bw)
        {
            byte byFontType = 0;
            byte bySwitchLang = 0;

            //OI-46468
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                byFontType = actionDataRange2Struct.FontType;
                bySwitchLang = actionDataRange2Struct.SwitchLanguage;
            }
            else
            {
                byFontType = actionDataRange2StructNew.FontType;
                bySwitchLang = actionDataRange2StructNew.SwitchLanguage;
            }

            // Offsets are measured from here, so they include the offset entries themselves. With
            // four entries of two shorts each, the first detailed entry gets offset 16.
            long lPictureOffStart = bw.BaseStream.Position;

            //Write the PICTUREINDEXTABLERANGE1_STRUCT entries
            for (int iPictIndex = 0; iPictIndex < lstPictureIndexTableRange1Struct.Count; iPictIndex++)
            {
                bw.WriteShort(lstPictureIndexTableRange1Struct[iPictIndex].PictureDataPointer);
                bw.WriteShort(lstPictureIndexTableRange1Struct[iPictIndex].Dummy1);
            }

            int bitmapIndex = 0;
            // k runs across all pictures because m_arrOffLayerData is one flat list: a picture's
            // LayerNo records follow those of the pictures before it.
            int k = 0;

            // Computed once and used both to pick each text's encoding and as the third argument
            // to WriteString.
            int sjisSetting = ConfigurationDataBase.Default.GetFontIndex(byFontType, eEntityType.Parts_Library);

            for (int iPictIndex = 0; iPictIndex < lstPictureIndexTableRange2Struct.Count; iPictIndex++)
            {
                PICTUREINDEXTABLERANGE1_STRUCT voPictureIndexTableRange1Struct
                   = lstPictureIndexTableRange1Struct[iPictIndex];

                // The offset is stored in a 16-bit short, and the list entry is replaced because
                // the entry is a copy.
                voPictureIndexTableRange1Struct.PictureDataPointer =
                    (short)(bw.BaseStream.Position - lPictureOffStart);

                lstPictureIndexTableRange1Struct[iPictIndex] = voPictureIndexTableRange1Struct;//changed, because it is copy  structure.

                //Write picture index table range2
                bw.WriteByte(lstPictureIndexTableRange2Struct[iPictIndex].KindOfLibrary);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iPictIndex].LayerNo);
                bw.WriteShort(lstPictureIndexTableRange2Struct[iPictIndex].PartsLibraryID);

                for (int iLayerCount = Convert.ToInt32(lstPictureIndexTableRange2Struct[iPictIndex].LayerNo), iLayerIndex = 0;
                     iLayerIndex < iLayerCount; iLayerIndex++)
                {
                    bw.WriteByte(m_arrOffLayerData[k].m_byFgColor);
                    bw.WriteByte(m_arrOffLayerData[k].m_byBgColor);
                    bw.WriteByte(m_arrOffLayerData[k].m_byDummy);
                    bw.WriteByte(m_arrOffLayerData[k].m_byPattern);

                    k++;
                }

                bw.WriteShort(lstPictureIndexTableRange2Struct[iPictIndex].TextID);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iPictIndex].TextColor);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iPictIndex].Dummy1);

                // Uses SwitchLanguage directly. When it is nonzero, four zero bytes take the place
                // of all text and font data.
                if (bySwitchLang == 0)
                {
                    char charSet = '0';

                    Encoding encoding;

                    if (m_bIsWindowsFont == true)
                    {
                        FontBitmapDataStruct fontStruct = lstFontBitmapDataOFF[bitmapIndex];

                        bw.WriteUInt(fontStruct.BitmapDataSize);
                        bw.WriteShort(fontStruct.BitmapSizeX);
                        bw.WriteShort(fontStruct.BitmapSizeY);
                        bw.WriteByte(fontStruct.Compression);
                        bw.WriteByte(fontStruct.Colors);
                        bw.WriteByte(fontStruct.Dummy1);
                        bw.WriteByte(fontStruct.Dummy2);

                        // The bytes written come from the array's own length, not from
                        // BitmapDataSize in the header written above.
                        for (int iI = 0; iI < lstBitmapDataArray[bitmapIndex].Length; iI++)
                        {
                            bw.WriteByte(lstBitmapDataArray[bitmapIndex][iI]);
                        }

                        FontDataStruct fontData = lstFontDataStruct[bitmapIndex];

                        bw.WriteInt(fontData.Height);
                        bw.WriteInt(fontData.Width);
                        bw.WriteInt(fontData.Weight);
                        bw.WriteByte((byte)fontData.ItalicType);
                        bw.WriteByte((byte)fontData.PitchFamily);
                        bw.WriteByte((byte)fontData.CharSet);
                        bw.WriteByte((byte)fontData.Dummy1);
                        bw.WriteByte((byte)fontData.CharacterPitch);
                        bw.WriteByte((byte)fontData.SpaceBetnLines);
                        bw.WriteByte((byte)fontData.Dummy2);
                        bw.WriteByte((byte)fontData.Dummy3);

                        charSet = fontData.CharSet;
                    }

                    // Same inputs as the reader: font-type setting, charset from the font data, or
                    // '0' for non-Windows fonts.
                    encoding = Helper.GetEncoding(sjisSetting, eEntityType.Parts_Library, Convert.ToInt32(charSet), GlobalFunctions.IsPartLibraryVerisonUP);
                    bw.WriteString(lstTextData[iPictIndex], encoding, sjisSetting, false);

                    if (m_bIsWindowsFont == true)
                    {
                        // bitmapIndex advances only for Windows-font pictures, so it indexes the
                        // font lists and face names separately from iPictIndex.
                        WriteFaceName(bw, bitmapIndex);
                        bitmapIndex++;
                    }
                }
                else
                {
                    for (int iI = 0; iI < 4; iI++)
                    {
                        bw.WriteByte((byte)0);
                    }
                }
            }

            // Seeks back to overwrite the placeholder offsets with the recorded ones, then returns
            // to the end so later writes continue after this table.
            long currentPos = bw.BaseStream.Position;
            bw.BaseStream.Position = lPictureOffStart;

            for (int iPictIndex = 0; iPictIndex < lstPictureIndexTableRange1Struct.Count; iPictIndex++)
            {
                bw.WriteShort(lstPictureIndexTableRange1Struct[iPictIndex].PictureDataPointer);
                bw.WriteShort(lstPictureIndexTableRange1Struct[iPictIndex].Dummy1);
            }

            bw.BaseStream.Position = currentPos;

        }

        /// <summary>
        /// Takes FontType from actionDataRange2Struct whatever the version, and writes with
        /// GetEncodingForFontName(false). MultiStateLampSOBaseV0112 overrides it with a fixed third
        /// argument and the true encoding flag.
        /// </summary>
        protected virtual void WriteFaceName(BinaryWriterEx bw, int windowsFontIndex)
        {
            int sjisSetting = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2Struct.FontType, eEntityType.Parts_Library);

            bw.WriteString(lstFaceName[windowsFontIndex], Helper.GetEncodingForFontName(false), sjisSetting, false); //OI-46468
        }

        /// <summary>
        /// Sums each field's marshaled size, not the whole struct's, so only these fields count,
        /// without struct padding. If the fields have the types the reader fills, the text and font
        /// part adds 20 bytes, the same for old and new layouts.
        /// </summary>
        protected override uint GetActionDataRangeSize()
        {
            return
                  ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange1Struct))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.TextPointX))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.TextPointY))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Dummy1))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Dummy2))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Dummy3))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.FontSize))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.FontType))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.FontStyle))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.HeightMagnify))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.WidthMagnify))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Direction))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.AlignText))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Rotation))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.LineSpace))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.SwitchLanguage))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.Dummy))
                + ((uint)System.Runtime.InteropServices.Marshal.SizeOf(actionDataRange2StructNew.PasswordGroupDisplay));
        }

        /// <summary>
        /// Mirrors WritePictureIndexTableRange to predict its byte count. For each detailed entry
        /// it counts the struct size and layer records, then font data, text rounded to 4 bytes and
        /// face name when SwitchLanguage is 0, or 4 bytes otherwise. Returns 0 when the offset list
        /// is empty.
        /// </summary>
        protected override int GetPictureIndexRangeSize()
        {
            byte byFontType = 0;
            byte bySwitchLang = 0;

            //OI-46468
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                byFontType = actionDataRange2Struct.FontType;
                bySwitchLang = actionDataRange2Struct.SwitchLanguage;
            }
            else
            {
                byFontType = actionDataRange2StructNew.FontType;
                bySwitchLang = actionDataRange2StructNew.SwitchLanguage;
            }

            int iSize = 0;

            if (lstPictureIndexTableRange1Struct.Count > 0)
            {
                LayerDataCDC.LAYERDATA_STRUCT stLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                int windowsFontIndex = 0;
                char charSet = '0';
                Encoding encoding;

                int sjisSetting =
                    ConfigurationDataBase.Default.GetFontIndex(byFontType, eEntityType.Parts_Library);

                // All offset entries are counted at the marshaled size of entry 0, so four entries
                // of 4 bytes add 16.
                iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstPictureIndexTableRange1Struct[0])
                    * lstPictureIndexTableRange1Struct.Count;

                for (int i = 0; i < lstPictureIndexTableRange2Struct.Count; i++)
                {
                    iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstPictureIndexTableRange2Struct[i]);
                    // An entry with LayerNo 3 adds three times the marshaled size of
                    // LAYERDATA_STRUCT, matching the three four-byte records the writer emits.
                    iSize += System.Runtime.InteropServices.Marshal.SizeOf(stLayerData) * lstPictureIndexTableRange2Struct[i].LayerNo;

                    if (bySwitchLang == 0)
                    {
                        if (m_bIsWindowsFont == true)
                        {
                            iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstFontBitmapDataOFF[windowsFontIndex]);
                            iSize += lstBitmapDataArray[windowsFontIndex].Length;
                            iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstFontDataStruct[windowsFontIndex]);
                            charSet = lstFontDataStruct[windowsFontIndex].CharSet;
                        }

                        encoding = Helper.GetEncoding(sjisSetting, eEntityType.Parts_Library, Convert.ToInt32(charSet), GlobalFunctions.IsPartLibraryVerisonUP);
                        iSize += Helper.Get4nAlignedTextLength(lstTextData[i], encoding);

                        if (m_bIsWindowsFont == true)
                        {
                            // The face name is measured with the overload that takes no encoding,
                            // rounded to a 4-byte boundary. The index then advances so the next
                            // Windows-font picture uses the next font entry.
                            iSize += Helper.Get4nAlignedTextLength(lstFaceName[windowsFontIndex]); //OI-46468
                            windowsFontIndex++;
                        }
                    }
                    else
                    {
                        iSize += 4; //Dummy data.  Fill it with 4 bytes even though it might not be necessary
                    }
                }
            }

            return iSize;
        }
    }
}
