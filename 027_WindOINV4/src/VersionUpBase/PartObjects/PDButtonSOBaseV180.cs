/*
 * Reads, writes and measures the stored binary form of a push-button part in one of three layouts,
 * chosen from the version string held by SerializationManagerBase.Default. ReadData gives empty or
 * pre-1.8.0 versions to the base class and otherwise calls ReadDataWithNewStruct, which reads the
 * header, geometry, device, library, layer, text-attribute, font and trigger data in a fixed
 * order. WriteData and GetBaseSize share a 1.7.0 threshold, and WriteData also splits at 1.8.0
 * between a mixed layout and WriteDataWithNewStruct. The encodings, Windows-font flag and bitmap
 * sizes that reading sets are reused when writing and sizing, so those fields must hold values
 * before either runs.
 */
using CD = WindOINV3.CDC;
using GS = WindOINV4.VersionUpBase.Structures;
using HP = WindOINV3.CDC.Helper;
using PDB = WindOINV3.ProjectDB.ConfigurationDataBase;
using R = WindOINV3.RepManager.RepresentationClasses;
using WNVCE = WindOINV3.Common.Enums.WNVManagerConstants;

namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using VersionUpBase.Core;
    using W = WindOINV3.Common.HelperClasses;

    public class PDButtonSOBaseV180 : PDButtonSOBase
    {
        /// <summary>
        /// Holds the text, font, password-group and timing attributes of the newer layout.
        /// ReadDataWithNewStruct fills all of it, the pre-1.8.0 read path sets only its two
        /// password groups, and WriteDataWithNewStruct and GetBaseSize read from it.
        /// </summary>
        protected ACTIONDATARANGE3_STRUCT_NEW actionDataRange3StructNew;

        #region Constructor

        /// <summary>
        /// Read-only property; code outside the class cannot assign a new structure, and code
        /// inside changes it through the protected field.
        /// </summary>
        public ACTIONDATARANGE3_STRUCT_NEW ActionDataRange3StructNew
        {
            get
            {
                return this.actionDataRange3StructNew;
            }
        }

        /// <summary>
        /// Creates the attribute structure up front, so ReadData can write the password groups into
        /// its fields by ref even on the older read path, where nothing else fills it.
        /// </summary>
        public PDButtonSOBaseV180()
        {
            this.actionDataRange3StructNew = new ACTIONDATARANGE3_STRUCT_NEW(true);
        }

        #endregion Constructor

        #region Implementation of ISerialize

        /// <summary>
        /// to read the data in binary format from file.
        /// </summary>
        /// <param name="br">It reads the data from the source in the specified binary format.</param>
        public override void ReadData(W.BinaryReaderEx br)
        {
            // The version string is shared state, read again by WriteData and GetBaseSize, so the
            // layout chosen here depends on whatever version is current when the call is made.
            string configurationVerNo = SerializationManagerBase.Default.VersionNo;

            // If configuration(.cfg) file read is failed from migration, then read data from base class
            if (string.IsNullOrEmpty(configurationVerNo))
            {
                base.ReadData(br);

                return;
            }

            // When the version compares as below 1.8.0, the stream carries the base layout.
            // The single password group stored there is then split into separate display and input
            // group IDs, so the newer structure still holds both values.
            if (CD.Helper.CompareVersion(configurationVerNo, "1.8.0") == WNVCE.VersionCompareResult.IsLess)
            {
                base.ReadData(br);
                // Must follow base.ReadData, because it reads the single password group from
                // base.o. The ref arguments point straight at the two fields of the newer
                // structure, so only those two are updated, and the other fields keep the values
                // the constructor gave them.
                this.GetDisplayAndInputPasswordGroupID(base.o.m_byPasswordGroup, ref this.actionDataRange3StructNew.PasswordGroupDisplay, ref this.actionDataRange3StructNew.PasswordGroupInput);
            }
            else
            {
                // Reached when CompareVersion does not report IsLess, that is for 1.8.0 and any
                // later version.
                this.ReadDataWithNewStruct(br);
            }
        }

        /// <summary>
        /// Reads the newer layout field by field in the same order that WriteDataWithNewStruct
        /// writes it. Each read must match the size and position of its write, or every later
        /// field, including the font and trigger blocks, is read from the wrong bytes.
        /// </summary>
        public void ReadDataWithNewStruct(W.BinaryReaderEx br)
        {
            // The header is two bytes followed by three shorts, the same order used by both write
            // paths.
            this.baseHeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            this.baseHeaderRangeStruct.m_byPartID = br.ReadByte();
            this.baseHeaderRangeStruct.m_nPartNo = br.ReadShort();
            this.baseHeaderRangeStruct.m_nDummy1 = br.ReadShort();
            this.baseHeaderRangeStruct.m_nRevisionNo = br.ReadShort();

            this.m_sPartsName = string.Empty;
            this.m_sPartsName = br.ReadString();

            this.m_sComment = string.Empty;
            this.m_sComment = br.ReadString();

            // Geometry and mode block: four shorts for the two corner points, then two mode bytes,
            // a short and four single bytes, all read even when unused so that later offsets stay
            // right.
            this.m.m_nPoint1X = br.ReadShort();
            this.m.m_nPoint1Y = br.ReadShort();
            this.m.m_nPoint2X = br.ReadShort();
            this.m.m_nPoint2Y = br.ReadShort();
            this.m.m_byActionOrViewMode = br.ReadByte();
            this.m.m_bySetByState = br.ReadByte();
            this.m.m_nDummy = br.ReadShort();
            this.m.layerFlg = br.ReadByte();
            this.m.uiDummy1 = br.ReadByte();
            this.m.uiDummy2 = br.ReadByte();
            this.m.uiDummy3 = br.ReadByte();

            // ReadDeviceData decides how many bytes the device section takes, and the width and
            // height below are read from where it stops.
            this.m_ReferenceDeviceStruct = this.ReadDeviceData(br);

            // Library block. The last two bytes read here are the counts that drive the OFF and ON
            // layer loops below.
            this.n.m_nWidth = br.ReadShort();
            this.n.m_nHeight = br.ReadShort();
            this.n.m_nPartsLibraryID_OFF = br.ReadShort();
            this.n.m_nPartsLibraryID_ON = br.ReadShort();
            this.n.m_byLibrary_OFF = br.ReadByte();
            this.n.m_byLibrary_ON = br.ReadByte();
            this.n.m_byOFFLibraryNo = br.ReadByte();
            this.n.m_byONLibraryNo = br.ReadByte();

            // The OFF layer count is one byte, so 0 to 255 entries of four bytes each are read.
            // For example, a count of 3 consumes 12 bytes. Each entry is appended to
            // m_arrOffLayerData, after any entries the list already holds.
            for (int nLoop = 0; nLoop < this.n.m_byOFFLibraryNo; nLoop++)
            {
                R.LayerDataCDC.LAYERDATA_STRUCT sLayerData = new R.LayerDataCDC.LAYERDATA_STRUCT();
                sLayerData.m_byFgColor = br.ReadByte();
                sLayerData.m_byBgColor = br.ReadByte();
                sLayerData.m_byDummy = br.ReadByte();
                sLayerData.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(sLayerData);
            }
            // The ON layers follow the OFF layers directly and use the same four-byte entry form,
            // counted by m_byONLibraryNo.
            for (int nLoop = 0; nLoop < this.n.m_byONLibraryNo; nLoop++)
            {
                R.LayerDataCDC.LAYERDATA_STRUCT sLayerData = new R.LayerDataCDC.LAYERDATA_STRUCT();
                sLayerData.m_byFgColor = br.ReadByte();
                sLayerData.m_byBgColor = br.ReadByte();
                sLayerData.m_byDummy = br.ReadByte();
                sLayerData.m_byPattern = br.ReadByte();
                m_arrOnLayerData.Add(sLayerData);
            }

            // Attribute block of the newer structure. The Dummy fields are read so the fields
            // after them land on their stored positions.
            actionDataRange3StructNew.OFFTextColor = br.ReadByte();
            actionDataRange3StructNew.ONTextColor = br.ReadByte();
            actionDataRange3StructNew.Dummy4 = br.ReadShort();
            actionDataRange3StructNew.TextPointX = br.ReadShort();
            actionDataRange3StructNew.TextPointY = br.ReadShort();
            actionDataRange3StructNew.Dummy5 = br.ReadByte();
            actionDataRange3StructNew.Dummy6 = br.ReadByte();
            actionDataRange3StructNew.Dummy7 = br.ReadByte();
            actionDataRange3StructNew.FontSize = br.ReadByte();
            actionDataRange3StructNew.FontType = br.ReadByte();
            actionDataRange3StructNew.FontStyle = br.ReadByte();
            actionDataRange3StructNew.HeightMagnify = br.ReadByte();
            actionDataRange3StructNew.WidthMagnify = br.ReadByte();
            actionDataRange3StructNew.Dummy8 = br.ReadByte();
            actionDataRange3StructNew.AlignText = br.ReadByte();
            actionDataRange3StructNew.Rotation = br.ReadByte();
            actionDataRange3StructNew.LineSpace = br.ReadByte();
            actionDataRange3StructNew.SwitchLanguage = br.ReadByte();
            actionDataRange3StructNew.Dummy2 = br.ReadByte();
            // In this layout the display and input password groups are two separate unsigned
            // shorts, where the base layout holds a single byte that ReadData has to split.
            actionDataRange3StructNew.PasswordGroupDisplay = br.ReadUShort();
            actionDataRange3StructNew.PasswordGroupInput = br.ReadUShort();
            actionDataRange3StructNew.TimeSec = br.ReadShort();
            actionDataRange3StructNew.ONTextID = br.ReadShort();
            actionDataRange3StructNew.OFFTextID = br.ReadShort();
            actionDataRange3StructNew.TextDataPointerON = br.ReadShort();
            actionDataRange3StructNew.TextDataPointerOFF = br.ReadShort();
            // The text strings are not part of the attribute block. They are cleared here and then
            // read inside ReadFontInformation, after the font data they depend on.
            this.m_TextDataStruct.m_strOFFTextData = string.Empty;
            this.m_TextDataStruct.m_strONTextData = string.Empty;
            // The Windows-font flag is set only when FontType equals 0x10. It must be set before
            // ReadFontInformation, because it decides whether bitmap, font-data and face-name
            // fields appear in the stream at all.
            this.m_bIsWindowsFont = actionDataRange3StructNew.FontType == 0x10;
            this.ReadFontInformation(br);

            // The trigger section is a size short, a dummy short, and then the data that
            // ReadTriggerData reads with the same reader.
            this.m_TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            this.m_TriggerInfo.Dummy = br.ReadShort();
            this.ReadTriggerData(ref br);

            // The visible-trigger section comes last and has the same shape: size, dummy, then the
            // data read by ReadVisibleTriggerData.
            this.m_VisibleTriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            this.m_VisibleTriggerInfo.Dummy = br.ReadShort();
            this.ReadVisibleTriggerData(ref br);
        }

        /// <summary>
        /// Reads an OFF block and then an ON block. When the Windows-font flag is set, each block
        /// is a bitmap header, the bitmap bytes, a font-data record, the text string and the face
        /// name. Otherwise each block is just the text string, read in its encoding.
        /// </summary>
        protected virtual void ReadFontInformation(W.BinaryReaderEx br)
        {
            int type;

            if (this.m_bIsWindowsFont)
            {
                this.m_FontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                this.m_FontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                this.m_FontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                this.m_FontBitmapDataOFF.Compression = br.ReadByte();
                this.m_FontBitmapDataOFF.Colors = br.ReadByte();
                this.m_FontBitmapDataOFF.Dummy1 = br.ReadByte();
                this.m_FontBitmapDataOFF.Dummy2 = br.ReadByte();

                // The array length comes from the stored BitmapDataSize, so a size of zero gives
                // an empty array and the loop reads nothing.
                this.pBmpDataOFF = new byte[this.m_FontBitmapDataOFF.BitmapDataSize];

                for (int nLoop = 0; nLoop < this.m_FontBitmapDataOFF.BitmapDataSize; nLoop++)
                {
                    this.pBmpDataOFF[nLoop] = br.ReadByte();
                }
                // The bitmap dimensions and byte count are copied into separate fields.
                // m_uiBitmapDataSizeOFF is what WindowsOFFSize later uses to compute the stored
                // size.
                this.m_szOFFWinFontSize.Width = this.m_FontBitmapDataOFF.BitmapSizeX;
                this.m_szOFFWinFontSize.Height = this.m_FontBitmapDataOFF.BitmapSizeY;

                this.m_uiBitmapDataSizeOFF = this.m_FontBitmapDataOFF.BitmapDataSize;

                this.m_FontOFFData.Height = br.ReadInt32();
                this.m_FontOFFData.Width = br.ReadInt32();
                this.m_FontOFFData.Weight = br.ReadInt32();
                // Each byte becomes a char with a code from 0 to 255 through Convert.ToChar. The
                // write paths cast these chars back to byte, so the stored values come back
                // unchanged.
                this.m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
            }

            // One font index from FontType is used to choose both the OFF and the ON encodings.
            type = PDB.Default.GetFontIndex(actionDataRange3StructNew.FontType, CD.eEntityType.PDBUTTONSO);

            // The encoding depends on the OFF CharSet. That value is read above only for Windows
            // fonts, so for other fonts the field keeps its earlier value. The result is kept in
            // m_OFFEncoding, which the write paths and GetBaseSize use again.
            this.m_OFFEncoding = CD.Helper.GetEncoding(type, CD.eEntityType.PDBUTTONSO, this.m_FontOFFData.CharSet, WindLDR.Globals.Functions.GlobalFunctions.IsPartLibraryVerisonUP);
            this.m_TextDataStruct.m_strOFFTextData = br.ReadString(this.m_OFFEncoding);

            // The face name follows the text in the stream, so the text must be read first.
            if (this.m_bIsWindowsFont)
            {
                this.ReadOffFaceName(br);
            }

            // The ON block repeats the OFF block field for field, under the same Windows-font
            // flag.
            if (this.m_bIsWindowsFont)
            {
                this.m_FontBitmapDataON.BitmapDataSize = br.ReadUInt();
                this.m_FontBitmapDataON.BitmapSizeX = br.ReadShort();
                this.m_FontBitmapDataON.BitmapSizeY = br.ReadShort();
                this.m_FontBitmapDataON.Compression = br.ReadByte();
                this.m_FontBitmapDataON.Colors = br.ReadByte();
                this.m_FontBitmapDataON.Dummy1 = br.ReadByte();
                this.m_FontBitmapDataON.Dummy2 = br.ReadByte();
                this.pBmpDataON = new byte[this.m_FontBitmapDataON.BitmapDataSize];

                for (int nLoop = 0; nLoop < this.m_FontBitmapDataON.BitmapDataSize; nLoop++)
                {
                    this.pBmpDataON[nLoop] = br.ReadByte();
                }
                this.m_szONWinFontSize.Width = this.m_FontBitmapDataON.BitmapSizeX;
                this.m_szONWinFontSize.Height = this.m_FontBitmapDataON.BitmapSizeY;

                this.m_uiBitmapDataSizeON = this.m_FontBitmapDataON.BitmapDataSize;

                this.m_FontONData.Height = br.ReadInt32();
                this.m_FontONData.Width = br.ReadInt32();
                this.m_FontONData.Weight = br.ReadInt32();
                this.m_FontONData.ItalicType = Convert.ToChar(br.ReadByte());
                this.m_FontONData.PitchFamily = Convert.ToChar(br.ReadByte());
                this.m_FontONData.CharSet = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy1 = Convert.ToChar(br.ReadByte());
                this.m_FontONData.CharacterPitch = Convert.ToChar(br.ReadByte());
                this.m_FontONData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy2 = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy3 = Convert.ToChar(br.ReadByte());
            }

            // The ON encoding is chosen from the ON CharSet, which can differ from the OFF one,
            // and is kept in m_ONEncoding for writing and sizing.
            this.m_ONEncoding = CD.Helper.GetEncoding(type, CD.eEntityType.PDBUTTONSO, this.m_FontONData.CharSet, WindLDR.Globals.Functions.GlobalFunctions.IsPartLibraryVerisonUP);
            this.m_TextDataStruct.m_strONTextData = br.ReadString(this.m_ONEncoding);

            if (this.m_bIsWindowsFont)
            {
                this.ReadOnFaceName(br);
            }
        }

        /// <summary>
        /// Read OFF face name
        /// </summary>
        /// <param name="br">Reader</param>
        public virtual void ReadOffFaceName(W.BinaryReaderEx br)
        {
            this.m_sFontOFFTypeFaceName = br.ReadString();
        }

        /// <summary>
        /// Read ON face name
        /// </summary>
        /// <param name="br">Reader</param>
        public virtual void ReadOnFaceName(W.BinaryReaderEx br)
        {
            this.m_sFontONTypeFaceName = br.ReadString();
        }

        /// <summary>
        /// To write the data in binary format to file.
        /// </summary>
        /// <param name="bw">It will write the data to the source in the specified binary format.</param>
        public override void WriteData(W.BinaryWriterEx bw)
        {
            // Three layouts are written, chosen by version. With an empty version, or one below
            // 1.7.0, the base layout is written. With one below 1.8.0, the layout below
            // is written. Otherwise the newer structure is written. GetBaseSize uses the same
            // 1.7.0 test, so the written bytes and the computed size stay in step.
            string configurationVerNo = SerializationManagerBase.Default.VersionNo;
            // The empty check comes first, so the short-circuit keeps an empty version from ever
            // reaching CompareVersion.
            if (string.IsNullOrEmpty(configurationVerNo) || CD.Helper.CompareVersion(configurationVerNo, "1.7.0") == WNVCE.VersionCompareResult.IsLess)
            {
                base.WriteData(bw);
            }
            else if (CD.Helper.CompareVersion(configurationVerNo, "1.8.0") == WNVCE.VersionCompareResult.IsLess)
            {
                // Covers versions from 1.7.0 up to, but not including, 1.8.0. The field order is
                // the same as the newer layout, but most values come from the base structure o.
                int type, nLoop;

                bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
                bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
                bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
                bw.WriteShort(this.baseHeaderRangeStruct.m_nDummy1);
                bw.WriteShort(this.baseHeaderRangeStruct.m_nRevisionNo);
                bw.WriteString(this.m_sPartsName);
                bw.WriteString(this.m_sComment);
                bw.WriteShort(this.m.m_nPoint1X);
                bw.WriteShort(this.m.m_nPoint1Y);
                bw.WriteShort(this.m.m_nPoint2X);
                bw.WriteShort(this.m.m_nPoint2Y);
                bw.WriteByte(this.m.m_byActionOrViewMode);
                bw.WriteByte(this.m.m_bySetByState);
                bw.WriteShort(this.m.m_nDummy);
                bw.WriteByte(this.m.layerFlg);
                bw.WriteByte(this.m.uiDummy1);
                bw.WriteByte(this.m.uiDummy2);
                bw.WriteByte(this.m.uiDummy3);

                this.WriteDeviceData(ref bw, this.m_ReferenceDeviceStruct);

                bw.WriteShort(this.n.m_nWidth);
                bw.WriteShort(this.n.m_nHeight);
                bw.WriteShort(this.n.m_nPartsLibraryID_OFF);
                bw.WriteShort(this.n.m_nPartsLibraryID_ON);
                bw.WriteByte(this.n.m_byLibrary_OFF);
                bw.WriteByte(this.n.m_byLibrary_ON);
                bw.WriteByte(this.n.m_byOFFLibraryNo);
                bw.WriteByte(this.n.m_byONLibraryNo);

                // The loop indexes the list up to the stored byte count, so the list must hold at
                // least that many entries, or the indexing fails.
                for (nLoop = 0; nLoop < Convert.ToInt32(this.n.m_byOFFLibraryNo); nLoop++)
                {
                    bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byFgColor);
                    bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byBgColor);
                    bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byDummy);
                    bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byPattern);
                }
                for (nLoop = 0; nLoop < Convert.ToInt32(this.n.m_byONLibraryNo); nLoop++)
                {
                    bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byFgColor);
                    bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byBgColor);
                    bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byDummy);
                    bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byPattern);
                }
                // The text attributes here are taken from the base structure o, except for the
                // three fields written from the newer structure just below.
                bw.WriteByte(this.o.m_byOFFTextColor);
                bw.WriteByte(this.o.m_byONTextColor);
                bw.WriteShort(this.o.m_nDummy4);
                bw.WriteShort(this.o.m_nTextPointX);
                bw.WriteShort(this.o.m_nTextPointY);
                bw.WriteByte(this.o.m_byDummy5);
                bw.WriteByte(this.o.m_byDummy6);
                bw.WriteByte(this.o.m_byDummy7);
                bw.WriteByte(this.o.m_byFontSize);
                bw.WriteByte(this.o.m_byFontType);
                bw.WriteByte(this.o.m_byFontStyle);
                bw.WriteByte(this.o.m_byHeightMagnify);
                bw.WriteByte(this.o.m_byWidthMagnify);
                bw.WriteByte(this.o.m_byDummy8);
                bw.WriteByte(this.o.m_byAlignText);
                bw.WriteByte(this.o.m_byRotation);
                bw.WriteByte(this.o.m_byLineSpace);
                bw.WriteByte(this.o.m_bySwitchLanguage);
                // Dummy2 and the two unsigned-short password groups come from the newer structure,
                // so this layout stores separate display and input group IDs.
                bw.WriteByte(actionDataRange3StructNew.Dummy2);
                bw.WriteUShort(actionDataRange3StructNew.PasswordGroupDisplay);
                bw.WriteUShort(actionDataRange3StructNew.PasswordGroupInput);
                bw.WriteShort(this.o.m_uiTimeSec);
                bw.WriteShort(this.o.m_nONTextID);
                bw.WriteShort(this.o.m_nOFFTextID);
                bw.WriteShort(this.o.m_nTextDataPointerON);
                bw.WriteShort(this.o.m_nTextDataPointerOFF);

                if (this.m_bIsWindowsFont)
                {
                    bw.WriteUInt(this.m_FontBitmapDataOFF.BitmapDataSize);
                    bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeX);
                    bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeY);
                    bw.WriteByte(this.m_FontBitmapDataOFF.Compression);
                    bw.WriteByte(this.m_FontBitmapDataOFF.Colors);
                    bw.WriteByte(this.m_FontBitmapDataOFF.Dummy1);
                    bw.WriteByte(this.m_FontBitmapDataOFF.Dummy2);

                    // Writes as many bytes as the array holds rather than BitmapDataSize. After
                    // ReadFontInformation the two are equal, because the array was created with
                    // that size.
                    for (int count = 0; count < this.pBmpDataOFF.Length; count++)
                    {
                        bw.WriteByte(this.pBmpDataOFF[count]);
                    }
                    bw.WriteInt(this.m_FontOFFData.Height);
                    bw.WriteInt(this.m_FontOFFData.Width);
                    bw.WriteInt(this.m_FontOFFData.Weight);
                    bw.WriteByte((byte)this.m_FontOFFData.ItalicType);
                    bw.WriteByte((byte)this.m_FontOFFData.PitchFamily);
                    bw.WriteByte((byte)this.m_FontOFFData.CharSet);
                    bw.WriteByte((byte)this.m_FontOFFData.Dummy1);
                    bw.WriteByte((byte)this.m_FontOFFData.CharacterPitch);
                    bw.WriteByte((byte)this.m_FontOFFData.SpaceBetnLines);
                    bw.WriteByte((byte)this.m_FontOFFData.Dummy2);
                    bw.WriteByte((byte)this.m_FontOFFData.Dummy3);
                }

                // In this branch the font index comes from o.m_byFontType, while the newer layout
                // uses FontType from actionDataRange3StructNew.
                type = PDB.Default.GetFontIndex(this.o.m_byFontType, CD.eEntityType.PDBUTTONSO);
                // The text is written with the encoding chosen while reading, which GetBaseSize
                // also uses to count its bytes.
                bw.WriteString(this.m_TextDataStruct.m_strOFFTextData, this.m_OFFEncoding, type, false);

                if (this.m_bIsWindowsFont)
                {
                    // The face name is written with GetEncodingForFontName(false), the same
                    // encoding WindowsOFFSize counts with.
                    bw.WriteString(this.m_sFontOFFTypeFaceName, HP.GetEncodingForFontName(false), type, false);
                }

                if (this.m_bIsWindowsFont)
                {
                    bw.WriteUInt(this.m_FontBitmapDataON.BitmapDataSize);
                    bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeX);
                    bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeY);
                    bw.WriteByte(this.m_FontBitmapDataON.Compression);
                    bw.WriteByte(this.m_FontBitmapDataON.Colors);
                    bw.WriteByte(this.m_FontBitmapDataON.Dummy1);
                    bw.WriteByte(this.m_FontBitmapDataON.Dummy2);
                    for (int count = 0; count < this.pBmpDataON.Length; count++)
                    {
                        bw.WriteByte(this.pBmpDataON[count]);
                    }
                    bw.WriteInt(this.m_FontONData.Height);
                    bw.WriteInt(this.m_FontONData.Width);
                    bw.WriteInt(this.m_FontONData.Weight);
                    bw.WriteByte((byte)this.m_FontONData.ItalicType);
                    bw.WriteByte((byte)this.m_FontONData.PitchFamily);
                    bw.WriteByte((byte)this.m_FontONData.CharSet);
                    bw.WriteByte((byte)this.m_FontONData.Dummy1);
                    bw.WriteByte((byte)this.m_FontONData.CharacterPitch);
                    bw.WriteByte((byte)this.m_FontONData.SpaceBetnLines);
                    bw.WriteByte((byte)this.m_FontONData.Dummy2);
                    bw.WriteByte((byte)this.m_FontONData.Dummy3);
                }

                bw.WriteString(this.m_TextDataStruct.m_strONTextData, this.m_ONEncoding, type, false);

                if (this.m_bIsWindowsFont)
                {
                    bw.WriteString(this.m_sFontONTypeFaceName, HP.GetEncodingForFontName(false), type, false);
                }

                // The size is recomputed right before it is written, so the stored header matches
                // the trigger data that follows. Convert.ToInt16 throws OverflowException for a
                // size above 32767.
                this.m_TriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(this.GetTriggerObjectSize());

                bw.WriteShort(this.m_TriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(this.m_TriggerInfo.Dummy);

                // The visible-trigger size is computed before WriteTriggerData runs but written
                // after it. The stream order stays trigger header, trigger data, visible header,
                // visible data, which is the order the reader expects.
                this.m_VisibleTriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(this.GetVisibleTriggerObjectSize());
                this.WriteTriggerData(ref bw);

                bw.WriteShort(this.m_VisibleTriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(this.m_VisibleTriggerInfo.Dummy);

                this.WriteVisibleTriggerData(ref bw);
            }
            else
            {
                this.WriteDataWithNewStruct(bw);
            }
        }

        /// <summary>
        /// Writes the newer layout in exactly the order ReadDataWithNewStruct reads it. It is
        /// virtual, so a subclass that overrides it must keep that order matched with its reader.
        /// </summary>
        protected virtual void WriteDataWithNewStruct(W.BinaryWriterEx bw)
        {
            int type, nLoop;

            bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nDummy1);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nRevisionNo);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            bw.WriteShort(this.m.m_nPoint1X);
            bw.WriteShort(this.m.m_nPoint1Y);
            bw.WriteShort(this.m.m_nPoint2X);
            bw.WriteShort(this.m.m_nPoint2Y);
            bw.WriteByte(this.m.m_byActionOrViewMode);
            bw.WriteByte(this.m.m_bySetByState);
            bw.WriteShort(this.m.m_nDummy);
            bw.WriteByte(this.m.layerFlg);
            bw.WriteByte(m.uiDummy1);
            bw.WriteByte(m.uiDummy2);
            bw.WriteByte(m.uiDummy3);

            this.WriteDeviceData(ref bw, this.m_ReferenceDeviceStruct);

            bw.WriteShort(this.n.m_nWidth);
            bw.WriteShort(this.n.m_nHeight);
            bw.WriteShort(this.n.m_nPartsLibraryID_OFF);
            bw.WriteShort(this.n.m_nPartsLibraryID_ON);
            bw.WriteByte(this.n.m_byLibrary_OFF);
            bw.WriteByte(this.n.m_byLibrary_ON);
            bw.WriteByte(this.n.m_byOFFLibraryNo);
            bw.WriteByte(this.n.m_byONLibraryNo);

            // As in the read path, the two layer loops are driven by the stored byte counts, and
            // each entry is four bytes.
            for (nLoop = 0; nLoop < Convert.ToInt32(this.n.m_byOFFLibraryNo); nLoop++)
            {
                bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[nLoop].m_byPattern);
            }
            for (nLoop = 0; nLoop < Convert.ToInt32(this.n.m_byONLibraryNo); nLoop++)
            {
                bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[nLoop].m_byPattern);
            }
            // Unlike the 1.7.0 branch, every attribute here comes from the newer structure,
            // including the text colours, font fields and text IDs.
            bw.WriteByte(actionDataRange3StructNew.OFFTextColor);
            bw.WriteByte(actionDataRange3StructNew.ONTextColor);
            bw.WriteShort(actionDataRange3StructNew.Dummy4);
            bw.WriteShort(actionDataRange3StructNew.TextPointX);
            bw.WriteShort(actionDataRange3StructNew.TextPointY);
            bw.WriteByte(actionDataRange3StructNew.Dummy5);
            bw.WriteByte(actionDataRange3StructNew.Dummy6);
            bw.WriteByte(actionDataRange3StructNew.Dummy7);
            bw.WriteByte(actionDataRange3StructNew.FontSize);
            bw.WriteByte(actionDataRange3StructNew.FontType);
            bw.WriteByte(actionDataRange3StructNew.FontStyle);
            bw.WriteByte(actionDataRange3StructNew.HeightMagnify);
            bw.WriteByte(actionDataRange3StructNew.WidthMagnify);
            bw.WriteByte(actionDataRange3StructNew.Dummy8);
            bw.WriteByte(actionDataRange3StructNew.AlignText);
            bw.WriteByte(actionDataRange3StructNew.Rotation);
            bw.WriteByte(actionDataRange3StructNew.LineSpace);
            bw.WriteByte(actionDataRange3StructNew.SwitchLanguage);
            bw.WriteByte(actionDataRange3StructNew.Dummy2);
            bw.WriteUShort(actionDataRange3StructNew.PasswordGroupDisplay);
            bw.WriteUShort(actionDataRange3StructNew.PasswordGroupInput);
            bw.WriteShort(actionDataRange3StructNew.TimeSec);
            bw.WriteShort(actionDataRange3StructNew.ONTextID);
            bw.WriteShort(actionDataRange3StructNew.OFFTextID);
            bw.WriteShort(actionDataRange3StructNew.TextDataPointerON);
            bw.WriteShort(actionDataRange3StructNew.TextDataPointerOFF);

            // The font bitmap and font-data record are written only when the Windows-font flag is
            // set, matching the check in ReadFontInformation.
            if (this.m_bIsWindowsFont)
            {
                bw.WriteUInt(this.m_FontBitmapDataOFF.BitmapDataSize);
                bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeX);
                bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeY);
                bw.WriteByte(this.m_FontBitmapDataOFF.Compression);
                bw.WriteByte(this.m_FontBitmapDataOFF.Colors);
                bw.WriteByte(this.m_FontBitmapDataOFF.Dummy1);
                bw.WriteByte(this.m_FontBitmapDataOFF.Dummy2);
                for (int count = 0; count < this.pBmpDataOFF.Length; count++)
                {
                    bw.WriteByte(this.pBmpDataOFF[count]);
                }
                bw.WriteInt(this.m_FontOFFData.Height);
                bw.WriteInt(this.m_FontOFFData.Width);
                bw.WriteInt(this.m_FontOFFData.Weight);
                bw.WriteByte((byte)this.m_FontOFFData.ItalicType);
                bw.WriteByte((byte)this.m_FontOFFData.PitchFamily);
                bw.WriteByte((byte)this.m_FontOFFData.CharSet);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy1);
                bw.WriteByte((byte)this.m_FontOFFData.CharacterPitch);
                bw.WriteByte((byte)this.m_FontOFFData.SpaceBetnLines);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy2);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy3);
            }

            // The font index is taken from FontType in the newer structure, the same value
            // ReadFontInformation used to choose the encodings.
            type = PDB.Default.GetFontIndex(actionDataRange3StructNew.FontType, CD.eEntityType.PDBUTTONSO);
            bw.WriteString(this.m_TextDataStruct.m_strOFFTextData, this.m_OFFEncoding, type, false);

            if (this.m_bIsWindowsFont)
            {
                bw.WriteString(this.m_sFontOFFTypeFaceName, HP.GetEncodingForFontName(false), type, false);
            }

            if (this.m_bIsWindowsFont)
            {
                bw.WriteUInt(this.m_FontBitmapDataON.BitmapDataSize);
                bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeX);
                bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeY);
                bw.WriteByte(this.m_FontBitmapDataON.Compression);
                bw.WriteByte(this.m_FontBitmapDataON.Colors);
                bw.WriteByte(this.m_FontBitmapDataON.Dummy1);
                bw.WriteByte(this.m_FontBitmapDataON.Dummy2);
                for (int count = 0; count < this.pBmpDataON.Length; count++)
                {
                    bw.WriteByte(this.pBmpDataON[count]);
                }
                bw.WriteInt(this.m_FontONData.Height);
                bw.WriteInt(this.m_FontONData.Width);
                bw.WriteInt(this.m_FontONData.Weight);
                bw.WriteByte((byte)this.m_FontONData.ItalicType);
                bw.WriteByte((byte)this.m_FontONData.PitchFamily);
                bw.WriteByte((byte)this.m_FontONData.CharSet);
                bw.WriteByte((byte)this.m_FontONData.Dummy1);
                bw.WriteByte((byte)this.m_FontONData.CharacterPitch);
                bw.WriteByte((byte)this.m_FontONData.SpaceBetnLines);
                bw.WriteByte((byte)this.m_FontONData.Dummy2);
                bw.WriteByte((byte)this.m_FontONData.Dummy3);
            }

            // The ON text is written after the whole ON font block and before the ON face name, in
            // the same order it is read.
            bw.WriteString(this.m_TextDataStruct.m_strONTextData, this.m_ONEncoding, type, false);

            if (this.m_bIsWindowsFont)
            {
                bw.WriteString(this.m_sFontONTypeFaceName, HP.GetEncodingForFontName(false), type, false);
            }

            // As in the 1.7.0 branch, the trigger size is refreshed from GetTriggerObjectSize
            // right before writing, so the header matches the data.
            this.m_TriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(this.GetTriggerObjectSize());

            bw.WriteShort(this.m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.m_TriggerInfo.Dummy);

            this.m_VisibleTriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(this.GetVisibleTriggerObjectSize());
            this.WriteTriggerData(ref bw);

            bw.WriteShort(this.m_VisibleTriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.m_VisibleTriggerInfo.Dummy);

            this.WriteVisibleTriggerData(ref bw);
        }

        /// <summary>
        /// To get the total size of the part.
        /// </summary>
        /// <returns>uint</returns>
        public override uint GetSize()
        {
            // Delegates to GetBaseSize, so overriding GetBaseSize changes the result of both.
            return this.GetBaseSize();
        }

        /// <summary>
        /// Returns the stored size of the part. It uses the base calculation for an empty version
        /// or one below 1.7.0, the same test as WriteData. Otherwise it adds up the fixed
        /// structures, the layer entries, the padded strings and, for Windows fonts, the bitmap and
        /// font data.
        /// </summary>
        protected override uint GetBaseSize()
        {
            string configurationVerNo = SerializationManagerBase.Default.VersionNo;

            uint uiSize = 0;

            // Uses the same test as WriteData's first branch. Any version at or above 1.7.0,
            // including the 1.7.0 to 1.8.0 range, takes the summed calculation below.
            if (string.IsNullOrEmpty(configurationVerNo) || CD.Helper.CompareVersion(configurationVerNo, "1.7.0") == WNVCE.VersionCompareResult.IsLess)
            {
                uiSize = base.GetBaseSize();
            }
            else
            {
                int iWndwOFFBitmapSize = 0, iWndwONBitmapSize = 0;
                int iOffTextSize = 0;

                // A null OFF text counts as zero bytes. The byte count uses the same encoding the
                // writer uses.
                if (this.m_TextDataStruct.m_strOFFTextData != null)
                {
                    iOffTextSize = this.m_OFFEncoding.GetByteCount(this.m_TextDataStruct.m_strOFFTextData);
                }

                int iNameSize = 0;

                if (this.m_sPartsName != null)
                {
                    // A null part name counts as zero bytes, so it adds only its padding and its
                    // null byte.
                    iNameSize = CD.Helper.GetByteCount(this.m_sPartsName, null);
                }

                // The padding makes name bytes, padding and the null byte together a multiple of
                // four. For example, 5 bytes give 3 - 1 = 2 padding plus 1 null byte, for 8 in
                // total. 4 bytes give 3 padding plus 1 null byte, also 8.
                int iNameTemp = 3 - (iNameSize % 4);
                // The comment gets the same 3 - (n % 4) padding. With 0 bytes that is 3 padding
                // plus 1 null byte, for 4.
                int iCommentSize = CD.Helper.GetByteCount(this.m_sComment, null);
                int iCommentTemp = 3 - (iCommentSize % 4);

                // The bitmap, font-data and face-name sizes count only for Windows fonts and stay
                // zero otherwise.
                if (this.m_bIsWindowsFont)
                {
                    iWndwOFFBitmapSize = WindowsOFFSize();
                    iWndwONBitmapSize = WindowsONSize();
                }
                int iOnTextSize = 0;

                if (this.m_TextDataStruct.m_strONTextData != null)
                {
                    iOnTextSize = this.m_ONEncoding.GetByteCount(this.m_TextDataStruct.m_strONTextData);
                }

                // The OFF and ON texts use the same padding rule. For example, 10 bytes give 3 - 2
                // = 1 padding plus 1 null byte, for 12.
                int iOffTextTemp = 3 - (iOffTextSize % 4);
                int iOnTextTemp = 3 - (iOnTextSize % 4);

                // A default layer entry is created only so Marshal.SizeOf can measure one entry.
                R.LayerDataCDC.LAYERDATA_STRUCT layerStruct = new R.LayerDataCDC.LAYERDATA_STRUCT();

                // Adds the marshalled size of each fixed structure, the layer count times the
                // entry size for both layer lists, each string with its padding and null byte, and
                // the Windows font blocks. For example, 3 OFF layers and 2 ON layers add 5 times
                // the entry size. The int sum is cast to uint.
                uiSize = (uint)(this.GetTriggerObjectSize() +
                    this.GetVisibleTriggerObjectSize() +
                    Marshal.SizeOf(this.baseHeaderRangeStruct) +
                    Marshal.SizeOf(this.m) +
                    Marshal.SizeOf(this.m_ReferenceDeviceStruct) +
                    Marshal.SizeOf(this.n) +
                    (this.n.m_byOFFLibraryNo * Marshal.SizeOf(layerStruct)) +
                    (this.n.m_byONLibraryNo * Marshal.SizeOf(layerStruct)) +
                    Marshal.SizeOf(actionDataRange3StructNew) +
                    iOffTextSize +
                    iOffTextTemp +
                    Marshal.SizeOf((byte)0) + // String null char
                    iWndwOFFBitmapSize +
                    iWndwONBitmapSize +
                    iOnTextSize +
                    iOnTextTemp +
                    Marshal.SizeOf((byte)0) + // String null char
                    Marshal.SizeOf(this.m_TriggerInfo) +
                    Marshal.SizeOf(this.m_VisibleTriggerInfo) +
                    iNameSize +
                    iNameTemp +
                    Marshal.SizeOf((byte)0) +
                    iCommentSize +
                    iCommentTemp +
                    Marshal.SizeOf((byte)0));
            }
            return uiSize;
        }

        /// <summary>
        /// The face name is padded up to the next multiple of four, and a multiple of four still
        /// gets four more bytes. For example, 5 bytes give 8 and 8 bytes give 12. The bitmap-header
        /// size, the stored bitmap byte count and the font-data size are then added.
        /// </summary>
        protected virtual int WindowsOFFSize()
        {
            int size = CD.Helper.GetEncodingForFontName(false).GetByteCount(this.m_sFontOFFTypeFaceName);
            int strTemp = (size + (0x04 - (size % 0x04)));
            int iWndwOFFBitmapSize = strTemp +
                Marshal.SizeOf(new GS.FontBitmapDataStruct()) +
                (int)this.m_uiBitmapDataSizeOFF +
                Marshal.SizeOf(new GS.FontDataStruct());

            return iWndwOFFBitmapSize;
        }

        protected virtual int WindowsONSize()
        {
            // Default instances are created only so Marshal.SizeOf can measure the ON bitmap
            // header and font-data record.
            GS.FontDataStruct fontON = new GS.FontDataStruct();
            GS.FontBitmapDataStruct fontBitmapDataON = new GS.FontBitmapDataStruct();

            WindOINV4.VersionUpBase.Structures.FontBitmapDataStruct s = fontBitmapDataON;

            int size = CD.Helper.GetEncodingForFontName(false).GetByteCount(this.m_sFontONTypeFaceName);
            // The same padding rule as the OFF face name, so 3 bytes give 4 and 4 bytes give 8.
            // The padded value already includes the name bytes.
            int strTemp = (size + (0x04 - (size % 0x04)));
                // The terms appear in a different order than in WindowsOFFSize, but the parts are
                // the same: bitmap header, the stored ON bitmap byte count, font-data record and
                // padded face name.
                return Marshal.SizeOf(s) +
                    (int)this.m_uiBitmapDataSizeON +
                    Marshal.SizeOf(fontON) +
                    strTemp;
        }
        #endregion Implementation of ISerialize
    }
}
