/*
 * Reads and writes one pilot lamp part as a flat binary record, choosing between two layouts of
 * its second action data range by comparing the project version with 1.8.0. ReadData and WriteData
 * walk the same order of fields: base header, visible trigger data, part header, name and comment,
 * action range 1 with its layers, text colours and trigger data. The text-related tail then goes
 * through ReadActionDataRange2Struct, ReadOffTextData and ReadOnTextData, or through
 * WriteTheActionDataRange2. Records older than 1.8.0 use the base-class field set, and only their
 * password group is carried into actionDataRange2StructNew; newer records read and write that
 * structure directly. When the font type marks a Windows font, each OFF and ON string is preceded
 * by a bitmap block and font metrics and followed by a typeface name, and the writer recomputes
 * the text data pointer from their sizes.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WNVComFunctions = WindOINV3.CDC.Helper;
using WindOINV3.Common.Enums;
using static WindLDR.Globals.Functions.GlobalFunctions;
namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PilotLampSOBaseV180 : PilotLampSOBase
    {
        #region Data members

        /// <summary>
        /// Holds the 1.8.0-and-later layout of the second action data range. For older records,
        /// reading fills only PasswordGroupDisplay here, and the old-layout write takes Dummy and
        /// PasswordGroupDisplay from this structure and everything else from
        /// m_ActionDataRange2Struct.
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT_NEW actionDataRange2StructNew;
        /// <summary>
        /// The version is captured once, at construction, and every layout branch in this class
        /// compares it with 1.8.0. An instance must therefore be created after the serialization
        /// manager's version is set for the data being processed; later changes to that version do
        /// not affect an existing instance.
        /// </summary>
        protected string oldVersionNo;
        #endregion
        #region Properties
        /// <summary>
        /// Read-only access to the new-layout structure; there is no setter, so callers cannot
        /// replace the field itself.
        /// </summary>
        public ACTIONDATARANGE2_STRUCT_NEW ActionDataRange2StructNew
        {
            get
            {
                return actionDataRange2StructNew;
            }
        }
        #endregion
        public PilotLampSOBaseV180()
        {
            actionDataRange2StructNew = new ACTIONDATARANGE2_STRUCT_NEW(true);
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        #region Reading related
        /// <summary>
        /// The field order here is the on-disk layout and must stay in step with WriteData: reading
        /// one field out of place shifts every value that follows it.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            // Read BaseHeaderRange
            this.baseHeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            this.baseHeaderRangeStruct.m_byPartID = br.ReadByte();
            this.baseHeaderRangeStruct.m_nPartNo = br.ReadShort();
            this.baseHeaderRangeStruct.m_iDummy1 = br.ReadInt32();
            this.baseHeaderRangeStruct.m_iDummy2 = br.ReadInt32();
            // The visible trigger block sits between the base header and the part header, and
            // WriteData writes it at the same position.
            ReadVisibleTriggerData(ref br);
            this.m_HeaderRangeStruct.HeaderSize = br.ReadByte();
            this.m_HeaderRangeStruct.PartID = br.ReadByte();
            this.m_HeaderRangeStruct.PartNo = br.ReadShort();
            this.m_HeaderRangeStruct.CurrentMode = br.ReadInt32();
            this.m_sPartsName = br.ReadString();
            this.m_sComment = br.ReadString();
            // WriteData spells out field by field the bytes read here through
            // ReadActionDataRange1Struct and ReadLayerData, so a change to either side has to be
            // repeated on the other.
            this.ReadActionDataRange1Struct(br);
            this.ReadLayerData(br);
            this.m_ActionDataRange3Struct.OffTextColor = br.ReadByte();
            this.m_ActionDataRange3Struct.OnTextColor = br.ReadByte();
            this.m_ActionDataRange3Struct.Dummy2 = br.ReadShort();
            this.m_TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            this.m_TriggerInfo.Dummy = br.ReadShort();
            ReadTriggerData(ref br);
            ReadActionDataRange2Struct(br);

            // The Windows-font flag must be set after ReadActionDataRange2Struct has filled the
            // font type and before the text readers run, because they use it to decide whether
            // bitmap and font blocks surround each string. Older records hold the font type in the
            // base structure and newer ones in actionDataRange2StructNew, and a font type of 16
            // sets the flag in both cases.
            if (WNVComFunctions.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                m_bIsWindowsFont = m_ActionDataRange2Struct.FontType == 16;
            }
            else
            {
                m_bIsWindowsFont = actionDataRange2StructNew.FontType == 16;
            }
            ReadOffTextData(br);
            ReadOnTextData(br);
            // Runs only after both texts have been read, so it works on the complete record.
            SetCDCData();
        }
        /// <summary>
        /// Reads the second action data range in the layout chosen by the stored version.
        /// </summary>
        protected override void ReadActionDataRange2Struct(BinaryReaderEx br)
        {
            if (WNVComFunctions.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // For pre-1.8.0 data the base reader fills m_ActionDataRange2Struct. The old
                // password group is then passed by ref into the new structure, so
                // PasswordGroupDisplay is populated for every version.
                base.ReadActionDataRange2Struct(br);
                GetDisplayOrInputPasswordGroupID(m_ActionDataRange2Struct.PasswordGroup, ref actionDataRange2StructNew.PasswordGroupDisplay);
                return;
            }
            // New layout: two shorts, fourteen single bytes, one ushort and four shorts, read in
            // exactly the order WriteTheActionDataRange2 writes them and GetActionDataRange2Size
            // counts them.
            actionDataRange2StructNew.TextPointX = br.ReadShort();
            actionDataRange2StructNew.TextPointY = br.ReadShort();
            actionDataRange2StructNew.Dummy3 = br.ReadByte();
            actionDataRange2StructNew.Dummy4 = br.ReadByte();
            actionDataRange2StructNew.Dummy5 = br.ReadByte();
            actionDataRange2StructNew.FontSize = br.ReadByte();
            actionDataRange2StructNew.FontType = br.ReadByte();
            actionDataRange2StructNew.FontStyle = br.ReadByte();
            actionDataRange2StructNew.HeightMagnify = br.ReadByte();
            actionDataRange2StructNew.WidthMagnify = br.ReadByte();
            actionDataRange2StructNew.Dummy6 = br.ReadByte();
            actionDataRange2StructNew.AlignText = br.ReadByte();
            actionDataRange2StructNew.Rotation = br.ReadByte();
            actionDataRange2StructNew.LineSpace = br.ReadByte();
            actionDataRange2StructNew.SwitchLanguage = br.ReadByte();
            actionDataRange2StructNew.Dummy = br.ReadByte();
            actionDataRange2StructNew.PasswordGroupDisplay = br.ReadUShort();
            actionDataRange2StructNew.ONTextID = br.ReadShort();
            actionDataRange2StructNew.OFFTextID = br.ReadShort();
            actionDataRange2StructNew.Dummy8 = br.ReadShort();
            // Taken as stored. On write, the new branch recomputes this value whenever the part
            // uses a Windows font.
            actionDataRange2StructNew.TextDataPointer = br.ReadShort();
        }
        /// <summary>
        /// Reads the OFF text. Newer records with a Windows font add a bitmap block, font metrics
        /// and a typeface name around it; ReadOnTextData keeps the same structure for the ON text.
        /// </summary>
        protected override void ReadOffTextData(BinaryReaderEx br)
        {
            if (WNVComFunctions.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadOffTextData(br);
                return;
            }
            if (m_bIsWindowsFont)
            {
                // The size read first sets how many raw bitmap bytes follow. It is also kept in
                // m_uiBitmapDataSizeOFF and in the width/height pair for later use.
                m_FontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataOFF.Compression = br.ReadByte();
                m_FontBitmapDataOFF.Colors = br.ReadByte();
                m_FontBitmapDataOFF.Dummy1 = br.ReadByte();
                m_FontBitmapDataOFF.Dummy2 = br.ReadByte();
                this.pBmpDataOFF = br.ReadBytes((int)m_FontBitmapDataOFF.BitmapDataSize);
                this.m_szOFFWinFontSize.Width = m_FontBitmapDataOFF.BitmapSizeX;
                this.m_szOFFWinFontSize.Height = m_FontBitmapDataOFF.BitmapSizeY;
                this.m_uiBitmapDataSizeOFF = m_FontBitmapDataOFF.BitmapDataSize;
                // Three 32-bit metrics are followed by eight single bytes, each widened to char;
                // the writer narrows them back to bytes, so values round-trip unchanged.
                m_FontOFFData.Height = br.ReadInt32();
                m_FontOFFData.Width = br.ReadInt32();
                m_FontOFFData.Weight = br.ReadInt32();
                m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
                m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
                m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
            }
            // The string encoding depends on the font index for the new font type and on the
            // font's character set. Without a Windows font no metrics are read, so CharSet keeps
            // whatever value the object already held.
            int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2StructNew.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
            m_OFFEncoding = WNVComFunctions.GetEncoding(iFontIndex, WindOINV3.CDC.eEntityType.eET_PartsNote, m_FontOFFData.CharSet, IsPartLibraryVerisonUP);
            // The encoding is kept in m_OFFEncoding because WriteTheActionDataRange2 reuses it, so
            // the text is written back with the encoding it was read with.
            this.m_sOffTextData = br.ReadString(m_OFFEncoding);
            if (m_bIsWindowsFont)
            {
                ReadOffTypeFaceName(br);
            }
        }
        /// <summary>
        /// Same structure as ReadOffTextData, filling the ON-side bitmap, metrics, encoding, text
        /// and typeface name.
        /// </summary>
        protected override void ReadOnTextData(BinaryReaderEx br)
        {
            if (WNVComFunctions.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadOnTextData(br);
                return;
            }
            if (m_bIsWindowsFont)
            {
                m_FontBitmapDataON.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataON.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataON.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataON.Compression = br.ReadByte();
                m_FontBitmapDataON.Colors = br.ReadByte();
                m_FontBitmapDataON.Dummy1 = br.ReadByte();
                m_FontBitmapDataON.Dummy2 = br.ReadByte();
                this.pBmpDataON = br.ReadBytes((int)m_FontBitmapDataON.BitmapDataSize);
                this.m_szONWinFontSize.Width = m_FontBitmapDataON.BitmapSizeX;
                this.m_szONWinFontSize.Height = m_FontBitmapDataON.BitmapSizeY;
                this.m_uiBitmapDataSizeON = m_FontBitmapDataON.BitmapDataSize;
                m_FontONData.Height = br.ReadInt32();
                m_FontONData.Width = br.ReadInt32();
                m_FontONData.Weight = br.ReadInt32();
                m_FontONData.ItalicType = Convert.ToChar(br.ReadByte());
                m_FontONData.PitchFamily = Convert.ToChar(br.ReadByte());
                m_FontONData.CharSet = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy1 = Convert.ToChar(br.ReadByte());
                m_FontONData.CharacterPitch = Convert.ToChar(br.ReadByte());
                m_FontONData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy2 = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy3 = Convert.ToChar(br.ReadByte());
            }
            int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2StructNew.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
            m_ONEncoding = WNVComFunctions.GetEncoding(iFontIndex, WindOINV3.CDC.eEntityType.eET_PartsNote, m_FontONData.CharSet, IsPartLibraryVerisonUP);
            this.m_sOnTextData = br.ReadString(m_ONEncoding);
            if (m_bIsWindowsFont)
            {
                ReadOnTypeFaceName(br);
            }
        }
        /// <summary>
        /// Typeface names use the fixed font-name encoding rather than the per-font encoding used
        /// for the display text. The method is virtual, so subclasses can change how the name is
        /// read.
        /// </summary>
        public virtual void ReadOffTypeFaceName(BinaryReaderEx br)
        {
            this.m_sFontOFFTypeFaceName = br.ReadString(WNVComFunctions.GetEncodingForFontName(false));
        }
        public virtual void ReadOnTypeFaceName(BinaryReaderEx br)
        {
            this.m_sFontONTypeFaceName = br.ReadString(WNVComFunctions.GetEncodingForFontName(false));
        }
        #endregion
        #region Writing related
        /// <summary>
        /// Writes the record in the order ReadData reads it. The second action data range and all
        /// text data are appended by WriteTheActionDataRange2.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Write BaseHeaderRange
            bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy2);
            WriteVisibleTriggerData(ref bw);

            bw.WriteByte(this.m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.PartID);
            bw.WriteShort(this.m_HeaderRangeStruct.PartNo);
            bw.WriteInt(this.m_HeaderRangeStruct.CurrentMode);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            // Action range 1 is written inline, with the blink device block between the mode flags
            // and the size fields.
            bw.WriteShort(m_ActionDataRange1Struct.Point1X);
            bw.WriteShort(m_ActionDataRange1Struct.Point1Y);
            bw.WriteShort(m_ActionDataRange1Struct.Point2X);
            bw.WriteShort(m_ActionDataRange1Struct.Point2Y);
            bw.WriteByte(m_ActionDataRange1Struct.OperationMode);
            bw.WriteByte(m_ActionDataRange1Struct.SetbyState);
            bw.WriteByte(m_ActionDataRange1Struct.LayerFlg);
            bw.WriteByte(m_ActionDataRange1Struct.Dummy1);
            WriteDeviceData(ref bw, m_ActionDataRange1Struct.BlinkDeviceInfo);
            bw.WriteShort(m_ActionDataRange1Struct.Width);
            bw.WriteShort(m_ActionDataRange1Struct.Height);
            bw.WriteShort(m_ActionDataRange1Struct.PartsLibraryIDOFF);
            bw.WriteShort(m_ActionDataRange1Struct.PartsLibraryIDON);
            bw.WriteByte(m_ActionDataRange1Struct.LibraryOfOFF);
            bw.WriteByte(m_ActionDataRange1Struct.LibraryOfON);
            bw.WriteByte(m_ActionDataRange1Struct.OffLibraryNo);
            bw.WriteByte(m_ActionDataRange1Struct.OnLibraryNo);
            // The library counts just written also decide how many four-byte layer entries follow.
            // Each layer array must hold at least that many entries, or the indexing throws before
            // the record is complete.
            int iSizeOffLibrary = Convert.ToInt32(m_ActionDataRange1Struct.OffLibraryNo);
            for (int iCount = 0; iCount < iSizeOffLibrary; iCount++)
            {
                bw.WriteByte(m_arrOffLayerData[iCount].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[iCount].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[iCount].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[iCount].m_byPattern);
            }
            int iSizeOnLibrary = Convert.ToInt32(m_ActionDataRange1Struct.OnLibraryNo);
            for (int iCount = 0; iCount < iSizeOnLibrary; iCount++)
            {
                bw.WriteByte(m_arrOnLayerData[iCount].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[iCount].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[iCount].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[iCount].m_byPattern);
            }
            bw.WriteByte(this.m_ActionDataRange3Struct.OffTextColor);
            bw.WriteByte(this.m_ActionDataRange3Struct.OnTextColor);
            bw.WriteShort(this.m_ActionDataRange3Struct.Dummy2);
            bw.WriteShort(this.m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.m_TriggerInfo.Dummy);
            WriteTriggerData(ref bw);
            // Everything after the trigger data, including both texts, is written here, matching
            // the ReadActionDataRange2Struct, ReadOffTextData and ReadOnTextData sequence.
            WriteTheActionDataRange2(ref bw);
        }
        /// <summary>
        /// Writes the second action range, then the OFF text and the ON text, each with its
        /// Windows-font blocks where present. Both branches produce the same byte sequence shape;
        /// they differ in which structure supplies the values and in how the pointer and face names
        /// are produced.
        /// </summary>
        protected virtual void WriteTheActionDataRange2(ref BinaryWriterEx bw)
        {
            // Pre-1.8.0 records write the old structure's fields. The exception is the byte and
            // ushort before the text IDs, which come from the new structure, so the converted
            // password group is saved in place of the old one.
            if (WNVComFunctions.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteShort(m_ActionDataRange2Struct.TextPointX);
                bw.WriteShort(m_ActionDataRange2Struct.TextPointY);
                bw.WriteByte(m_ActionDataRange2Struct.Dummy3);
                bw.WriteByte(m_ActionDataRange2Struct.Dummy4);
                bw.WriteByte(m_ActionDataRange2Struct.Dummy5);
                bw.WriteByte(m_ActionDataRange2Struct.FontSize);
                bw.WriteByte(m_ActionDataRange2Struct.FontType);
                bw.WriteByte(m_ActionDataRange2Struct.FontStyle);
                bw.WriteByte(m_ActionDataRange2Struct.HeightMagnify);
                bw.WriteByte(m_ActionDataRange2Struct.WidthMagnify);
                bw.WriteByte(m_ActionDataRange2Struct.Dummy6);
                bw.WriteByte(m_ActionDataRange2Struct.AlignText);
                bw.WriteByte(m_ActionDataRange2Struct.Rotation);
                bw.WriteByte(m_ActionDataRange2Struct.LineSpace);
                bw.WriteByte(m_ActionDataRange2Struct.SwitchLanguage);
                bw.WriteByte(actionDataRange2StructNew.Dummy);
                bw.WriteUShort(actionDataRange2StructNew.PasswordGroupDisplay);
                bw.WriteShort(m_ActionDataRange2Struct.ONTextID);
                bw.WriteShort(m_ActionDataRange2Struct.OFFTextID);
                bw.WriteShort(m_ActionDataRange2Struct.Dummy8);
                // In this branch the pointer is written exactly as it was read; it is not
                // recomputed.
                bw.WriteShort(m_ActionDataRange2Struct.TextDataPointer);
                if (m_bIsWindowsFont)
                {
                    bw.WriteUInt(m_FontBitmapDataOFF.BitmapDataSize);
                    bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeX);
                    bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeY);
                    bw.WriteByte(m_FontBitmapDataOFF.Compression);
                    bw.WriteByte(m_FontBitmapDataOFF.Colors);
                    bw.WriteByte(m_FontBitmapDataOFF.Dummy1);
                    bw.WriteByte(m_FontBitmapDataOFF.Dummy2);
                    // Every byte of the array is written. The array length must equal
                    // BitmapDataSize, because the reader consumes exactly BitmapDataSize bytes.
                    for (int i = 0; i < pBmpDataOFF.Length; i++)
                    {
                        bw.WriteByte(pBmpDataOFF[i]);
                    }
                    bw.WriteInt(m_FontOFFData.Height);
                    bw.WriteInt(m_FontOFFData.Width);
                    bw.WriteInt(m_FontOFFData.Weight);
                    bw.WriteByte((byte)m_FontOFFData.ItalicType);
                    bw.WriteByte((byte)m_FontOFFData.PitchFamily);
                    bw.WriteByte((byte)m_FontOFFData.CharSet);
                    bw.WriteByte((byte)m_FontOFFData.Dummy1);
                    bw.WriteByte((byte)m_FontOFFData.CharacterPitch);
                    bw.WriteByte((byte)m_FontOFFData.SpaceBetnLines);
                    bw.WriteByte((byte)m_FontOFFData.Dummy2);
                    bw.WriteByte((byte)m_FontOFFData.Dummy3);
                }
                // The font index for the old layout comes from the old structure's font type. It
                // is shared by both strings and both face names below.
                int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
                // The OFF text is followed immediately by its face name and only then by the ON
                // bitmap block, mirroring how ReadOffTextData consumes a whole OFF section before
                // ReadOnTextData starts.
                bw.WriteString(this.m_sOffTextData, m_OFFEncoding, iFontIndex, false);
                if (m_bIsWindowsFont)
                {
                    bw.WriteString(this.m_sFontOFFTypeFaceName, WNVComFunctions.GetEncodingForFontName(false), iFontIndex, false);
                    bw.WriteUInt(m_FontBitmapDataON.BitmapDataSize);
                    bw.WriteShort(m_FontBitmapDataON.BitmapSizeX);
                    bw.WriteShort(m_FontBitmapDataON.BitmapSizeY);
                    bw.WriteByte(m_FontBitmapDataON.Compression);
                    bw.WriteByte(m_FontBitmapDataON.Colors);
                    bw.WriteByte(m_FontBitmapDataON.Dummy1);
                    bw.WriteByte(m_FontBitmapDataON.Dummy2);
                    for (int i = 0; i < pBmpDataON.Length; i++)
                    {
                        bw.WriteByte(pBmpDataON[i]);
                    }
                    bw.WriteInt(m_FontONData.Height);
                    bw.WriteInt(m_FontONData.Width);
                    bw.WriteInt(m_FontONData.Weight);
                    bw.WriteByte((byte)m_FontONData.ItalicType);
                    bw.WriteByte((byte)m_FontONData.PitchFamily);
                    bw.WriteByte((byte)m_FontONData.CharSet);
                    bw.WriteByte((byte)m_FontONData.Dummy1);
                    bw.WriteByte((byte)m_FontONData.CharacterPitch);
                    bw.WriteByte((byte)m_FontONData.SpaceBetnLines);
                    bw.WriteByte((byte)m_FontONData.Dummy2);
                    bw.WriteByte((byte)m_FontONData.Dummy3);
                }
                bw.WriteString(this.m_sOnTextData, m_ONEncoding, iFontIndex, false);
                if (m_bIsWindowsFont)
                    bw.WriteString(this.m_sFontONTypeFaceName, WNVComFunctions.GetEncodingForFontName(false), iFontIndex, false);
            }
            else
            {
                // 1.8.0-and-later layout, written from actionDataRange2StructNew in the order
                // ReadActionDataRange2Struct reads it.
                bw.WriteShort(actionDataRange2StructNew.TextPointX);
                bw.WriteShort(actionDataRange2StructNew.TextPointY);
                bw.WriteByte(actionDataRange2StructNew.Dummy3);
                bw.WriteByte(actionDataRange2StructNew.Dummy4);
                bw.WriteByte(actionDataRange2StructNew.Dummy5);
                bw.WriteByte(actionDataRange2StructNew.FontSize);
                bw.WriteByte(actionDataRange2StructNew.FontType);
                bw.WriteByte(actionDataRange2StructNew.FontStyle);
                bw.WriteByte(actionDataRange2StructNew.HeightMagnify);
                bw.WriteByte(actionDataRange2StructNew.WidthMagnify);
                bw.WriteByte(actionDataRange2StructNew.Dummy6);
                bw.WriteByte(actionDataRange2StructNew.AlignText);
                bw.WriteByte(actionDataRange2StructNew.Rotation);
                bw.WriteByte(actionDataRange2StructNew.LineSpace);
                bw.WriteByte(actionDataRange2StructNew.SwitchLanguage);
                bw.WriteByte(actionDataRange2StructNew.Dummy);
                bw.WriteUShort(actionDataRange2StructNew.PasswordGroupDisplay);
                bw.WriteShort(actionDataRange2StructNew.ONTextID);
                bw.WriteShort(actionDataRange2StructNew.OFFTextID);
                bw.WriteShort(actionDataRange2StructNew.Dummy8);
                // For Windows fonts the pointer is recomputed from the current OFF text, face name
                // and bitmap sizes before it is written, so edits made after reading are reflected
                // in it.
                if (m_bIsWindowsFont)
                {
                    actionDataRange2StructNew.TextDataPointer =
                      SetWindowsTextPointer();
                }
                bw.WriteShort(actionDataRange2StructNew.TextDataPointer);
                if (m_bIsWindowsFont)
                {
                    bw.WriteUInt(m_FontBitmapDataOFF.BitmapDataSize);
                    bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeX);
                    bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeY);
                    bw.WriteByte(m_FontBitmapDataOFF.Compression);
                    bw.WriteByte(m_FontBitmapDataOFF.Colors);
                    bw.WriteByte(m_FontBitmapDataOFF.Dummy1);
                    bw.WriteByte(m_FontBitmapDataOFF.Dummy2);
                    for (int i = 0; i < pBmpDataOFF.Length; i++)
                    {
                        bw.WriteByte(pBmpDataOFF[i]);
                    }
                    bw.WriteInt(m_FontOFFData.Height);
                    bw.WriteInt(m_FontOFFData.Width);
                    bw.WriteInt(m_FontOFFData.Weight);
                    bw.WriteByte((byte)m_FontOFFData.ItalicType);
                    bw.WriteByte((byte)m_FontOFFData.PitchFamily);
                    bw.WriteByte((byte)m_FontOFFData.CharSet);
                    bw.WriteByte((byte)m_FontOFFData.Dummy1);
                    bw.WriteByte((byte)m_FontOFFData.CharacterPitch);
                    bw.WriteByte((byte)m_FontOFFData.SpaceBetnLines);
                    bw.WriteByte((byte)m_FontOFFData.Dummy2);
                    bw.WriteByte((byte)m_FontOFFData.Dummy3);
                }
                // Face-name writing goes through the virtual SetOFFFaceName and SetONFaceName,
                // which compute the same font index again, so subclasses can change only that
                // part.
                int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2StructNew.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
                bw.WriteString(this.m_sOffTextData, m_OFFEncoding, iFontIndex, false);
                if (m_bIsWindowsFont)
                {
                    SetOFFFaceName(bw);
                    bw.WriteUInt(m_FontBitmapDataON.BitmapDataSize);
                    bw.WriteShort(m_FontBitmapDataON.BitmapSizeX);
                    bw.WriteShort(m_FontBitmapDataON.BitmapSizeY);
                    bw.WriteByte(m_FontBitmapDataON.Compression);
                    bw.WriteByte(m_FontBitmapDataON.Colors);
                    bw.WriteByte(m_FontBitmapDataON.Dummy1);
                    bw.WriteByte(m_FontBitmapDataON.Dummy2);
                    for (int i = 0; i < pBmpDataON.Length; i++)
                    {
                        bw.WriteByte(pBmpDataON[i]);
                    }
                    bw.WriteInt(m_FontONData.Height);
                    bw.WriteInt(m_FontONData.Width);
                    bw.WriteInt(m_FontONData.Weight);
                    bw.WriteByte((byte)m_FontONData.ItalicType);
                    bw.WriteByte((byte)m_FontONData.PitchFamily);
                    bw.WriteByte((byte)m_FontONData.CharSet);
                    bw.WriteByte((byte)m_FontONData.Dummy1);
                    bw.WriteByte((byte)m_FontONData.CharacterPitch);
                    bw.WriteByte((byte)m_FontONData.SpaceBetnLines);
                    bw.WriteByte((byte)m_FontONData.Dummy2);
                    bw.WriteByte((byte)m_FontONData.Dummy3);
                }
                bw.WriteString(this.m_sOnTextData, m_ONEncoding, iFontIndex, false);
                if (m_bIsWindowsFont)
                {
                    SetONFaceName(bw);
                }
            }
        }
        /// <summary>
        /// Computes the offset stored as TextDataPointer from the OFF bitmap header, the bitmap
        /// bytes, the font metrics structure, the padded face name, the padded OFF text and one
        /// extra byte. Example: OFF text of 5 bytes gives 3 − 1 = 2 pad bytes; a 7-byte face name
        /// pads to 8. The result is therefore 2 + 5 + 1 plus the two marshalled structure sizes,
        /// plus BitmapDataSize, plus 8.
        /// </summary>
        protected virtual short SetWindowsTextPointer()
        {
            int iNesting = 1;
            // The pad is computed as 3 − (length mod 4), so it never exceeds 3. For a length of 8
            // it is 3, and together with the extra byte in the total the text section reaches the
            // next multiple of 4.
            int iOffTextPadBytes = 3 - (m_OFFEncoding.GetByteCount(m_sOffTextData) % 4);
            int iFaceNameSize = WNVComFunctions.GetEncodingForFontName(false).GetByteCount(m_sFontOFFTypeFaceName);
            // Rounds the face name up to a multiple of four, and adds a full four bytes when the
            // length is already a multiple. For example, 7 becomes 8, and 8 becomes 12.
            int iFaceNameSizeNew = iFaceNameSize + (4 - (iFaceNameSize % 4));
            // Marshal.SizeOf gives the unmanaged size of the bitmap header and font metrics
            // structures. These are added to the variable bitmap byte count and the padded face
            // name.
            int iSizeOfBMPInfoStruct = Marshal.SizeOf(m_FontBitmapDataOFF) +
                (int)m_FontBitmapDataOFF.BitmapDataSize + Marshal.SizeOf(m_FontOFFData) + iFaceNameSizeNew;
            // The sum is narrowed to short to fit the two-byte pointer field.
            short nPointer = (short)(iOffTextPadBytes + m_OFFEncoding.GetByteCount(m_sOffTextData) + (iSizeOfBMPInfoStruct) + iNesting);
            return nPointer;
        }
        /// <summary>
        /// Writes the OFF typeface name with the font-name encoding. The font index is taken from
        /// the new structure's font type, so this method serves the 1.8.0-and-later branch.
        /// </summary>
        protected virtual void SetOFFFaceName(BinaryWriterEx bw)
        {
            int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2StructNew.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
            bw.WriteString(this.m_sFontOFFTypeFaceName, WNVComFunctions.GetEncodingForFontName(false), iFontIndex, false);
        }
        /// <summary>
        /// ON-side counterpart of SetOFFFaceName, called after the ON text has been written.
        /// </summary>
        protected virtual void SetONFaceName(BinaryWriterEx bw)
        {
            int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange2StructNew.FontType, WindOINV3.CDC.eEntityType.eET_PartsNote);
            bw.WriteString(this.m_sFontONTypeFaceName, WNVComFunctions.GetEncodingForFontName(false), iFontIndex, false);
        }
        #endregion

        /// <summary>
        /// Sums the unmanaged size of each field in the new-layout structure only, whatever the
        /// stored version. If the fields have the widths their readers return (short, byte and
        /// ushort), the total is 2 + 2 + 14 × 1 + 2 + 4 × 2 = 28 bytes. That matches what
        /// ReadActionDataRange2Struct reads before any text data.
        /// </summary>
        public override int GetActionDataRange2Size()
        {
            int iActionDataRange2Size = Marshal.SizeOf(actionDataRange2StructNew.TextPointX) +
              Marshal.SizeOf(actionDataRange2StructNew.TextPointY) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy3) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy4) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy5) +
              Marshal.SizeOf(actionDataRange2StructNew.FontSize) +
              Marshal.SizeOf(actionDataRange2StructNew.FontType) +
              Marshal.SizeOf(actionDataRange2StructNew.FontStyle) +
              Marshal.SizeOf(actionDataRange2StructNew.HeightMagnify) +
              Marshal.SizeOf(actionDataRange2StructNew.WidthMagnify) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy6) +
              Marshal.SizeOf(actionDataRange2StructNew.AlignText) +
              Marshal.SizeOf(actionDataRange2StructNew.Rotation) +
              Marshal.SizeOf(actionDataRange2StructNew.LineSpace) +
              Marshal.SizeOf(actionDataRange2StructNew.SwitchLanguage) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy) +
              Marshal.SizeOf(actionDataRange2StructNew.PasswordGroupDisplay) +
              Marshal.SizeOf(actionDataRange2StructNew.ONTextID) +
              Marshal.SizeOf(actionDataRange2StructNew.OFFTextID) +
              Marshal.SizeOf(actionDataRange2StructNew.Dummy8) +
              Marshal.SizeOf(actionDataRange2StructNew.TextDataPointer);
            return iActionDataRange2Size;
        }
    }
}
