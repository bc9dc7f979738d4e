/*
 * Serializes a multi-state lamp part to and from a binary stream and computes its byte size.
 * WriteData and ReadData both call the base class first, then handle the visible trigger data, the
 * header range, the action data range and the picture index table in that same order, so the
 * writer and reader must stay in step field by field. The picture table holds one offset entry and
 * one detail entry per picture. Layer colors, Windows-font bitmaps and text for those entries are
 * laid out one after another in shared lists. After reading, SetCDCData condenses the table into
 * SerialCDC, and GetSize adds up the same ranges to predict the written length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Common.HelperClasses;
using WindOINV4.TagManager;
using WindOINV3.CDC;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Enums;


namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiStateLampSOBase : PDContact2SOBase
    {
        /// <summary>
        /// Header written first after the visible trigger data; PartID defaults to 32, the same
        /// part ID that SetPartsLinkData passes.
        /// </summary>
        protected MULTISTATELAMP_HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        /// <summary>
        /// Offset table with one entry per picture; WritePictureIndexTableRange overwrites each
        /// PictureDataPointer with the entry's byte offset from the start of this table.
        /// </summary>
        protected List<PICTUREINDEXTABLERANGE1_STRUCT> lstPictureIndexTableRange1Struct;
        /// <summary>
        /// Detail entries, parallel to the offset table by index.
        /// </summary>
        protected List<PICTUREINDEXTABLERANGE2_STRUCT> lstPictureIndexTableRange2Struct;
        /// <summary>
        /// The bitmap header, bitmap byte, font data and face name lists get one item per entry
        /// only when a Windows font is used, and a separate counter reads them; lstTextData gets
        /// one item per entry whenever OFF data is present and is indexed by entry.
        /// </summary>
        protected List<FontBitmapDataStruct> lstFontBitmapDataOFF;
        protected List<byte[]> lstBitmapDataArray;
        protected List<FontDataStruct> lstFontDataStruct;
        protected List<string> lstTextData;
        protected List<Encoding> lstEncoding;
        protected List<string> lstFaceName;
        /// <summary>
        /// Filled only by SetCDCData after ReadData; until then its lists are null.
        /// </summary>
        private MultiStateLampSerialCDC serialCDC;

        public MultiStateLampSerialCDC SerialCDC { get { return serialCDC; } }

        public List<PICTUREINDEXTABLERANGE2_STRUCT> LstPictureIndexTableRange2Struct { get { return lstPictureIndexTableRange2Struct; } }

        /// <summary>
        /// Marshals to 8 bytes (two bytes and three Int16 values with no padding), which matches
        /// the 8 fixed bytes WriteHeaderRange emits before the two strings.
        /// </summary>
        public struct MULTISTATELAMP_HEADERRANGE_STRUCT
        {
           public byte HeaderSize;        /* Headerのサイズ */
           public Byte PartID;	        /* パーツID		 */
           public Int16 PartNo;	        /* パーツ番号		*/
           public Int16 CurrentMode;	    /* カレントモード	*/
           public Int16 RevisionNo;       /* バージョン番号 */

            /// <summary>
            /// The bool argument is ignored; calling this constructor instead of new T() sets
            /// PartID to 32 and RevisionNo to 10 rather than leaving them zero.
            /// </summary>
            public MULTISTATELAMP_HEADERRANGE_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartID = Convert.ToByte(32);
                PartNo = 0;
                CurrentMode = 0;
                RevisionNo = 10;
            }
        };

        /// <summary>
        /// Field order here is the order WriteActionDataRange writes and ReadActionDataRange reads;
        /// GetActionDataRangeSize sizes this struct as a whole with Marshal.SizeOf.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte NumberOfPicture;   /* 最大表示画像数 */
            public byte SwitchMethod;      /* 画像切替方法   */
            public byte Reserve;           /* 予備            */
            public byte BehaviorDisplay;   /* 動作表示        */

            public DEVICE_STRUCT TriggerDevice;   /* トリガ装置アドレス */

            public byte OperationMode;     /* 動作モード     */
            public byte SetByState;        /* SET BY状態     */
            public byte OffStateEnable;    /* 表示有効色     */
            public byte Layer;             /* レイヤー制御   */
            public Int16 LeftTopPointX;      /* 座標データ     */
            public Int16 LeftTopPointY;      /* 左上X,Y,右下X,Y */
            public Int16 WidthOfShape;
            public Int16 HeightOfShape ;
            public DEVICE_STRUCT ReserveDevice1;  /* 予備装置アドレス1 */
            public DEVICE_STRUCT ReserveDevice2;  /* 予備装置アドレス2 */
            public DEVICE_STRUCT ReserveDevice3;  /* 予備装置アドレス3 */
            public DEVICE_STRUCT ReserveDevice4;  /* 予備装置アドレス4 */

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                NumberOfPicture = 0;
                SwitchMethod = 0;
                Reserve = 0;
                BehaviorDisplay = 0;
                TriggerDevice = new DEVICE_STRUCT();
                OperationMode = 0;
                SetByState = 0;
                OffStateEnable = 0;
                Layer = 0;
                LeftTopPointX = 0;
                LeftTopPointY = 0;
                WidthOfShape = 0;
                HeightOfShape = 0;
                ReserveDevice1 = new DEVICE_STRUCT();
                ReserveDevice2 = new DEVICE_STRUCT();
                ReserveDevice3 = new DEVICE_STRUCT();
                ReserveDevice4 = new DEVICE_STRUCT();
            }
        }

        /// <summary>
        /// Takes 20 bytes in the stream: two Int16 coordinates, three dummy bytes, eleven setting
        /// bytes and the two bytes of Dummy4Array.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public Int16 TextPointX;        /* テキスト描画位置ＸＹ座標 */
            public Int16 TextPointY;
            public byte Dummy1;             /* ダミー                */
            public byte Dummy2;
            public byte Dummy3;

            public byte FontSize;           /* 文字サイズ       */
            public byte FontType;           /* フォント種別     */
            public byte FontStyle;          /* フォントスタイル  */
            public byte HeightMagnify;      /* 高さ倍率         */
            public byte WidthMagnify;       /* 幅倍率           */
            public byte Direction;          /* 表示方向         */
            public byte AlignText;          /* 文字割付         */
            public byte Rotation;           /* 回転角度         */
            public byte LineSpace;          /* 文字行の上下間隔 */
            public byte SwitchLanguage;     /* 多言語切替文字   */
            public byte PasswordGroup;      /* パスワード設定グループ */
            /// <summary>
            /// Must hold two elements because the read and write code index [0] and [1]; a
            /// default-constructed struct leaves it null, so instances are built through the bool
            /// constructor.
            /// </summary>
            public byte[] Dummy4Array;       /* ダミー           */

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                TextPointX = 0;
                TextPointY = 0;
                Dummy1 = 0;
                Dummy2 = 0;
                Dummy3 = 0;
                // Font size, font type and both magnifications default to 1 rather than 0.
                FontSize = 1;
                FontType = 1;
                FontStyle = 0;
                HeightMagnify = 1;
                WidthMagnify = 1;
                Direction = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;
                SwitchLanguage = 0;
                PasswordGroup = 0;
                Dummy4Array = new byte[2];
            }
        }

        /// <summary>
        /// Same layout as ACTIONDATARANGE2_STRUCT up to SwitchLanguage; after that, one dummy byte
        /// and a UInt16 take the place of PasswordGroup and the two Dummy4Array bytes, so the span
        /// stays three bytes.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT_NEW
        {
            public Int16 TextPointX;        /* テキスト描画位置ＸＹ座標 */
            public Int16 TextPointY;
            public byte Dummy1;             /* ダミー                */
            public byte Dummy2;
            public byte Dummy3;

            public byte FontSize;           /* 文字サイズ       */
            public byte FontType;           /* フォント種別     */
            public byte FontStyle;          /* フォントスタイル  */
            public byte HeightMagnify;      /* 高さ倍率         */
            public byte WidthMagnify;       /* 幅倍率           */
            public byte Direction;          /* 表示方向         */
            public byte AlignText;          /* 文字割付         */
            public byte Rotation;           /* 回転角度         */
            public byte LineSpace;          /* 文字行の上下間隔 */
            public byte SwitchLanguage;     /* 多言語切替文字   */
            public byte Dummy;          /* ダミー           */
            public UInt16 PasswordGroupDisplay;       /* パスワード設定グループ */

            public ACTIONDATARANGE2_STRUCT_NEW(bool dummy)
            {
                TextPointX = 0;
                TextPointY = 0;
                Dummy1 = 0;
                Dummy2 = 0;
                Dummy3 = 0;
                FontSize = 1;
                FontType = 1;
                FontStyle = 0;
                HeightMagnify = 1;
                WidthMagnify = 1;
                Direction = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;
                SwitchLanguage = 0;
                Dummy = 0;
                PasswordGroupDisplay = 0;
            }
        }

        /// <summary>
        /// Four bytes per entry in the stream.
        /// </summary>
        public struct PICTUREINDEXTABLERANGE1_STRUCT
        {
            public Int16 PictureDataPointer;  /* 画像データポインタ */
            public Int16 Dummy1;              /* ダミー             */
        
            public PICTUREINDEXTABLERANGE1_STRUCT(bool dummy)
            {
                PictureDataPointer = 0;
                Dummy1 = 0;
            }
        }

        /// <summary>
        /// Eight fixed bytes in the stream, but the four-byte layer records are inserted between
        /// PartsLibraryID and TextID, so this struct's field order is not the stream order.
        /// </summary>
        public struct PICTUREINDEXTABLERANGE2_STRUCT
        {
            /// <summary>
            /// SetCDCData reads bit 1 of entry 0's value to choose large or small images and bit 7
            /// of each entry's value as its blink flag, with positions as
            /// BitOperations.GetBitAtPosition numbers them.
            /// </summary>
            public byte KindOfLibrary;              /* ライブラリ種別     */
            /// <summary>
            /// Number of four-byte layer records that follow PartsLibraryID in the stream for this
            /// entry.
            /// </summary>
            public byte LayerNo;                    /* レイヤー数         */
            public Int16 PartsLibraryID;            /* パーツライブラリ番号*/
            public Int16 TextID;                    /* テキストID          */
            public byte TextColor;                  /* テキスト色          */
            public byte Dummy1;                     /* ダミー             */

            public PICTUREINDEXTABLERANGE2_STRUCT(bool dummy)
            {
                KindOfLibrary = 0;
                LayerNo = 0;
                PartsLibraryID = 0;
                TextID = 0;
                TextColor = 0;
                Dummy1 = 0;
            }
        }

        /// <summary>
        /// Condensed view of the picture table: one image ID and one blink flag per detail entry,
        /// plus the background and image-size settings.
        /// </summary>
        public struct MultiStateLampSerialCDC
        {
            public bool IsRecoverBackground;
            public eImageType ImageType;
            public List<int> ImageIDList;
            public List<bool> BlinkList;
        }

        /// <summary>
        /// All lists start empty, so GetSize and WriteData can run on a new object;
        /// GetPictureIndexRangeSize returns 0 while the offset table is empty.
        /// </summary>
        public MultiStateLampSOBase() : base()
        {
            InitAttributes();
        }

        private void InitAttributes()
        {
            // The bool constructors are used so that Dummy4Array is allocated and the header
            // defaults apply.
            headerRangeStruct = new MULTISTATELAMP_HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            lstPictureIndexTableRange1Struct = new List<PICTUREINDEXTABLERANGE1_STRUCT>();
            lstPictureIndexTableRange2Struct = new List<PICTUREINDEXTABLERANGE2_STRUCT>();
            lstFontBitmapDataOFF = new List<FontBitmapDataStruct>();
            lstBitmapDataArray = new List<byte[]>();
            lstTextData = new List<string>();
            lstEncoding = new List<Encoding>();
            lstFaceName = new List<string>();
            lstFontDataStruct = new List<FontDataStruct>();
        }

        /// <summary>
        /// Order must mirror ReadData exactly, since nothing in the stream marks where a range
        /// begins.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteVisibleTriggerData(ref bw);
            WriteHeaderRange(ref bw);
            WriteActionDataRange(ref bw);
            WritePictureIndexTableRange(ref bw);
        }

        /// <summary>
        /// Emits 8 fixed bytes, then the part name and comment through WriteString; GetHeaderSize
        /// counts those two strings through Helper.Get4nAlignedTextLength.
        /// </summary>
        private void WriteHeaderRange(ref BinaryWriterEx bw)
        {
            // struct MULTISTATELAMP_HEADERRANGE_STRUCT headerRangeStruct;
            bw.WriteByte(headerRangeStruct.HeaderSize);
            bw.WriteByte(headerRangeStruct.PartID);
            bw.WriteShort(headerRangeStruct.PartNo);
            bw.WriteShort(headerRangeStruct.CurrentMode);
            bw.WriteShort(headerRangeStruct.RevisionNo);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
        }

        /// <summary>
        /// Writes the two action ranges back to back; if a subclass changes this layout,
        /// ReadActionDataRange and GetActionDataRangeSize have to change with it.
        /// </summary>
        protected virtual void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            // struct ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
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

            // struct ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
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
            bw.WriteByte(actionDataRange2Struct.PasswordGroup);
            bw.WriteByte(actionDataRange2Struct.Dummy4Array[0]);
            bw.WriteByte(actionDataRange2Struct.Dummy4Array[1]);
        }

        /// <summary>
        /// Writes the offset table, then the detail entries, then seeks back to rewrite the offset
        /// table with the real offsets, and finally returns to the end of the written data.
        /// </summary>
        protected virtual void WritePictureIndexTableRange(ref BinaryWriterEx bw)
        {
            // Start of the offset table; every PictureDataPointer is measured from here, so the
            // offsets include the size of the table itself.
            long baseOFF = bw.BaseStream.Position;

            // Write general information, as the information doesn't include any file address we can write directly.
            // Write in case of general information.
            for (int i = 0; i < lstPictureIndexTableRange1Struct.Count; i++)
            {
                // These first values only reserve 4 bytes per entry; the loop below computes the
                // real offsets, and the second pass overwrites these bytes.
                bw.WriteShort(lstPictureIndexTableRange1Struct[i].PictureDataPointer);
                bw.WriteShort(lstPictureIndexTableRange1Struct[i].Dummy1);
            }
            // fontIndex advances only for Windows-font entries, while layerIndex walks
            // m_arrOffLayerData across all entries in order, matching how ReadLayerData appended
            // them.
            int fontIndex = 0;  // フォント配列の要素
            int layerIndex = 0;  // レイヤー配列の要素
            eEntityType entity = eEntityType.CDC_CHARACTER;
            // The code page index is taken once from the part's FontType and reused for every
            // entry.
            int codePageIndex = ConfigurationDataBase.Default.GetFontIndex(this.actionDataRange2Struct.FontType, entity);

            for (int i = 0; i < lstPictureIndexTableRange2Struct.Count; i++)
            {
                // Example: with two entries the offset table is 8 bytes, so entry 0 starts at 8.
                // If entry 0 has one layer and SwitchLanguage is nonzero, it takes 4+4+4+4 = 16
                // bytes and entry 1 starts at 24. Indexing the offset table by i requires it to
                // have at least as many entries as the detail list.
                PICTUREINDEXTABLERANGE1_STRUCT picIndexRange1Struct = lstPictureIndexTableRange1Struct[i];
                picIndexRange1Struct.PictureDataPointer = (short)(bw.BaseStream.Position - baseOFF);
                // The struct is a value copy, so it must be stored back into the list for the new
                // pointer to persist.
                lstPictureIndexTableRange1Struct[i] = picIndexRange1Struct;
                
                // for range 2
                bw.WriteByte(lstPictureIndexTableRange2Struct[i].KindOfLibrary);
                bw.WriteByte(lstPictureIndexTableRange2Struct[i].LayerNo);
                bw.WriteShort(lstPictureIndexTableRange2Struct[i].PartsLibraryID);
                
                // Counts down LayerNo times; a LayerNo of 0 writes no layer records.
                for (int j = System.Convert.ToInt32(lstPictureIndexTableRange2Struct[i].LayerNo); j > 0; j--)
                {
                    bw.WriteByte(m_arrOffLayerData[layerIndex].m_byFgColor);
                    bw.WriteByte(m_arrOffLayerData[layerIndex].m_byBgColor);
                    bw.WriteByte(m_arrOffLayerData[layerIndex].m_byDummy);
                    bw.WriteByte(m_arrOffLayerData[layerIndex].m_byPattern);
                    layerIndex++;
                }
                
                bw.WriteShort(lstPictureIndexTableRange2Struct[i].TextID);
                bw.WriteByte(lstPictureIndexTableRange2Struct[i].TextColor);
                bw.WriteByte(lstPictureIndexTableRange2Struct[i].Dummy1);

                // ============ For ＯＦＦデータ
                // 「多言語フォントデータ種別」＝「ＯＦＦ」の場合
                if (this.actionDataRange2Struct.SwitchLanguage == 0)
                {
                    // When no Windows font is used, the char '0' stays as the character-set
                    // argument passed to Helper.GetEncoding.
                    char tmp = '0';
                    Encoding encoding;
                    // 「フォント種別」=「WINDOWS指定」の場合
                    if (this.m_bIsWindowsFont == true)
                    {
                        // fontIndex, not i, selects the bitmap, the font data and the face name,
                        // because those lists hold items only for Windows-font entries.
                        FontBitmapDataStruct fontBitmap = lstFontBitmapDataOFF[fontIndex]; 
                        bw.WriteUInt(fontBitmap.BitmapDataSize);
                        bw.WriteShort(fontBitmap.BitmapSizeX);
                        bw.WriteShort(fontBitmap.BitmapSizeY);
                        bw.WriteByte(fontBitmap.Compression);
                        bw.WriteByte(fontBitmap.Colors);
                        bw.WriteByte(fontBitmap.Dummy1);
                        bw.WriteByte(fontBitmap.Dummy2);
                        // The raw bitmap bytes follow the header; their count is the stored
                        // array's length, which the reader took from BitmapDataSize.
                        for (int k = 0; k < lstBitmapDataArray[fontIndex].Length; k++)
                        {
                            bw.WriteByte(lstBitmapDataArray[fontIndex][k]);
                        }

                        FontDataStruct fontDataStruct = lstFontDataStruct[fontIndex];
                        bw.WriteInt(fontDataStruct.Height);
                        bw.WriteInt(fontDataStruct.Width);
                        bw.WriteInt(fontDataStruct.Weight);
                        bw.WriteByte((byte)fontDataStruct.ItalicType);
                        bw.WriteByte((byte)fontDataStruct.PitchFamily);
                        bw.WriteByte((byte)fontDataStruct.CharSet);
                        bw.WriteByte((byte)fontDataStruct.Dummy1);
                        bw.WriteByte((byte)fontDataStruct.CharacterPitch);
                        bw.WriteByte((byte)fontDataStruct.SpaceBetnLines);
                        bw.WriteByte((byte)fontDataStruct.Dummy2);
                        bw.WriteByte((byte)fontDataStruct.Dummy3);
                        // The font's character set feeds the text encoding chosen below.
                        tmp = fontDataStruct.CharSet;
                    }
                    encoding = Helper.GetEncoding(codePageIndex, entity, (int)tmp, GlobalFunctions.IsPartLibraryVerisonUP);
                     // Text is indexed by entry i, since every entry that reaches this branch has
                     // one text string.
                     bw.WriteString(lstTextData[i], encoding, codePageIndex, false);

                    // 「フォント種別」=「WINDOWS指定」の場合
                    if (this.m_bIsWindowsFont == true)
                    {
                        bw.WriteString(lstFaceName[fontIndex], Helper.GetEncodingForFontName(false), codePageIndex, false);
                        fontIndex++;
                    }
                }
                else
                {
                    // Without OFF data each entry ends with four zero bytes, which the reader
                    // skips and GetPictureIndexRangeSize counts as 4. This branch tests
                    // SwitchLanguage directly, while reading goes through
                    // IsNeedToSetWindowsFontInfo, so overriding that method changes only the
                    // reading side.
                    for (int j = 0; j < 4; j++)
                    {
                        bw.WriteByte((byte)0);  // Dummy 4byte
                    }
                }
            }

            // Remembers the end of the table so the stream can be returned there after patching.
            long offsetMemory = bw.BaseStream.Position;
            bw.BaseStream.Position = baseOFF;

            // This job to give the right address to PictureDataPointer
            for (int i = 0; i < lstPictureIndexTableRange1Struct.Count; i++)
            {
                // Writes the same 4-byte records as the first pass, now carrying the computed
                // offsets, so nothing after baseOFF moves.
                bw.WriteShort(lstPictureIndexTableRange1Struct[i].PictureDataPointer);
                bw.WriteShort(lstPictureIndexTableRange1Struct[i].Dummy1);
            }

            // Leaves the stream after the last detail entry, ready for whatever the caller writes
            // next.
            bw.BaseStream.Position = offsetMemory;
        }

        /// <summary>
        /// Face name の文字コードを取得し, 文字列長取得しbinary writer に書き込む.
        /// ANSI のみの実装
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="windowsFontIndex"></param>
        protected virtual void WriteFaceName(BinaryWriterEx bw, int windowsFontIndex)
        {
            // Picks the code page index from FontType as WritePictureIndexTableRange does;
            // windowsFontIndex counts Windows-font entries and is not a detail entry index.
            eEntityType entity = eEntityType.CDC_CHARACTER;

            int codePageIndex = ConfigurationDataBase.Default.GetFontIndex(this.actionDataRange2Struct.FontType, entity);
            bw.WriteString(lstFaceName[windowsFontIndex], Helper.GetEncodingForFontName(false), codePageIndex, false);
        }

        /// <summary>
        /// Reads in the same order WriteData writes, then builds SerialCDC from the picture table.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            ReadVisibleTriggerData(ref br);
            ReadHeaderRange(ref br);
            ReadActionDataRange(ref br);
            ReadPcitureIndexTableRange(ref br);
            // Must come after the picture table is read, because it reads entry 0 of the detail
            // list.
            SetCDCData();
        }

        /// <summary>
        /// Reads the 8 fixed header bytes, then the part name and comment, matching
        /// WriteHeaderRange.
        /// </summary>
        private void ReadHeaderRange(ref BinaryReaderEx br)
        {
            headerRangeStruct.HeaderSize = br.ReadByte();
            headerRangeStruct.PartID = br.ReadByte();
            headerRangeStruct.PartNo = br.ReadShort();
            headerRangeStruct.CurrentMode = br.ReadShort();
            headerRangeStruct.RevisionNo = br.ReadShort();
            
            m_sPartsName = br.ReadString(); ;
            m_sComment = br.ReadString(); ;
        }

        /// <summary>
        /// Must run before the picture table is read, because it sets m_bIsWindowsFont from
        /// FontType, and that flag decides which per-entry font data is present.
        /// </summary>
        protected virtual void ReadActionDataRange(ref BinaryReaderEx br)
        {
            // ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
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

            // struct ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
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
            // Writes into the existing two-element array, so actionDataRange2Struct must have been
            // built with its bool constructor.
            actionDataRange2Struct.Dummy4Array[0] = br.ReadByte();
            actionDataRange2Struct.Dummy4Array[1] = br.ReadByte();
            // FontType 16 is the Windows-font case named in the 「WINDOWS指定」 comments; any other
            // value means no bitmap, font data or face name is stored for any entry.
            this.m_bIsWindowsFont = (this.actionDataRange2Struct.FontType == 16 ? true : false);
        }

        /// <summary>
        /// Reads the table in sequence; the stored PictureDataPointer values go into the list but
        /// are never used to seek.
        /// </summary>
        protected virtual void ReadPcitureIndexTableRange(ref BinaryReaderEx br)
        {
            int iPatternsFileNum = Convert.ToInt32(actionDataRange1Struct.NumberOfPicture);
            // The table holds one more entry than NumberOfPicture: 3 gives 4 entries, and 0 still
            // gives 1, so SetCDCData finds an entry 0 after a read.
            iPatternsFileNum += 1;

            long offsetMemory = br.BaseStream.Position;

            //// read general information
            for (int i = 0; i < iPatternsFileNum; i++)
            {
                PICTUREINDEXTABLERANGE1_STRUCT pictureIndexTableRange1Struct = new PICTUREINDEXTABLERANGE1_STRUCT();
                pictureIndexTableRange1Struct.PictureDataPointer = br.ReadShort();
                pictureIndexTableRange1Struct.Dummy1 = br.ReadShort();

                lstPictureIndexTableRange1Struct.Add(pictureIndexTableRange1Struct);
            }

            // Initialization
            lstPictureIndexTableRange2Struct = new List<PICTUREINDEXTABLERANGE2_STRUCT>();
            // The detail, layer, text and font lists are replaced with empty ones before the
            // detail loop fills them.
            m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            lstTextData = new List<string>();
            lstFontBitmapDataOFF = new List<FontBitmapDataStruct>();
            lstFontDataStruct = new List<FontDataStruct>();
            lstFaceName = new List<string>();
            lstBitmapDataArray = new List<byte[]>();

            // Read Details
            for (int i = 0; i < iPatternsFileNum; i++)  // Still in the for loop of 0 < i < (Pattern file num)
            {
                // One detail entry per picture, the same count as the offset table just read.
                PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct = new PICTUREINDEXTABLERANGE2_STRUCT();
                pictureIndexTableRange2Struct.KindOfLibrary = br.ReadByte();
                pictureIndexTableRange2Struct.LayerNo = br.ReadByte();
                pictureIndexTableRange2Struct.PartsLibraryID = br.ReadShort();

                //=== read layer data
                ReadLayerData(ref br, pictureIndexTableRange2Struct);

                // for range 2
                pictureIndexTableRange2Struct.TextID = br.ReadShort();
                pictureIndexTableRange2Struct.TextColor = br.ReadByte();
                pictureIndexTableRange2Struct.Dummy1 = br.ReadByte();


                // Default character set for entries that carry no Windows font data, as in the
                // writer.
                char cCharSetTemp = '0';
                // read the data related OFF Status
                if (IsNeedToSetWindowsFontInfo() == true)
                {
                    // ＯＦＦデータ

                    // 「フォント種別」=「WINDOWS指定」場合

                    Encoding encodingVariable;
                    // The bitmap header, bitmap bytes and font data are appended only for Windows
                    // fonts, so those lists can be shorter than the detail list.
                    if (this.m_bIsWindowsFont == true)
                    {// ＯＦＦのビットマップデータ（WINDOWSフォント）
                        FontBitmapDataStruct stFontBitmapDataOFF = new FontBitmapDataStruct();
                        stFontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                        stFontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                        stFontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                        stFontBitmapDataOFF.Compression = br.ReadByte();
                        stFontBitmapDataOFF.Colors = br.ReadByte();
                        stFontBitmapDataOFF.Dummy1 = br.ReadByte();
                        stFontBitmapDataOFF.Dummy2 = br.ReadByte();
                        // BitmapDataSize is read as unsigned and cast to int to size the byte
                        // read.
                        lstBitmapDataArray.Add(br.ReadBytes((int)stFontBitmapDataOFF.BitmapDataSize));

                        lstFontBitmapDataOFF.Add(stFontBitmapDataOFF);

                        FontDataStruct stFontDataStructOFF = new FontDataStruct();
                        stFontDataStructOFF.Height = br.ReadInt32();
                        stFontDataStructOFF.Width = br.ReadInt32();
                        stFontDataStructOFF.Weight = br.ReadInt32();
                        stFontDataStructOFF.ItalicType = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.PitchFamily = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.CharSet = Convert.ToChar(br.ReadByte());
                        cCharSetTemp = stFontDataStructOFF.CharSet;
                        stFontDataStructOFF.Dummy1 = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.CharacterPitch = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.Dummy2 = Convert.ToChar(br.ReadByte());
                        stFontDataStructOFF.Dummy3 = Convert.ToChar(br.ReadByte());

                        lstFontDataStruct.Add(stFontDataStructOFF);
                    }
                    eEntityType entity = eEntityType.CDC_CHARACTER;
                    int codePageIndex = ConfigurationDataBase.Default.GetFontIndex(this.actionDataRange2Struct.FontType, entity);

                    // The encoding depends on the character set just read, so in the stream the
                    // font data must come before the text.
                    encodingVariable = Helper.GetEncoding(codePageIndex, entity, (int)cCharSetTemp, GlobalFunctions.IsPartLibraryVerisonUP);

                    // Text is added once per entry in this branch, which keeps lstTextData aligned
                    // with the entry index the writer uses.
                    lstTextData.Add(br.ReadString(encodingVariable));

                    if (this.m_bIsWindowsFont == true)
                    {
                        lstFaceName.Add(br.ReadString(Helper.GetEncodingForFontName(false)));
                    }
                }
                else
                {
                    // Consumes the four filler bytes the writer emits when there is no OFF data.
                    for (int j = 0; j < 4; j++)
                    {
                        byte unUsedValue = br.ReadByte();
                    }
                }

                // Add pictureIndexTableRange2Struct
                lstPictureIndexTableRange2Struct.Add(pictureIndexTableRange2Struct);
            }
        } 

        // For the later inherited class, there is a case to decide SwitchLanguage by some conditions
        protected virtual bool IsNeedToSetWindowsFontInfo()
        {
            // True only when SwitchLanguage is 0, the case in which OFF text and font data are
            // stored.
            return this.actionDataRange2Struct.SwitchLanguage == 0;
        }

        /// <summary>
        /// Method to read layer data for OFF status.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="pictureIndexTableRange2Struct">The layer number will be refered from this paramter.</param>
        protected virtual void ReadLayerData(ref BinaryReaderEx br, PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct)
        {
            // The entry is passed by value and only its LayerNo is read; records are appended to
            // m_arrOffLayerData, so the records of all entries share one list in stream order.
            for (int i = 0; i < pictureIndexTableRange2Struct.LayerNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT tLayer = new LayerDataCDC.LAYERDATA_STRUCT();
                tLayer.m_byFgColor = br.ReadByte();
                tLayer.m_byBgColor = br.ReadByte();
                tLayer.m_byDummy = br.ReadByte();
                tLayer.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(tLayer);
            }
        }

        protected virtual void SetCDCData()
        {
            this.serialCDC = new MultiStateLampSerialCDC();
            // Operation mode 1 turns on background recovery; GetOperaterMode supplies the mode.
            this.serialCDC.IsRecoverBackground = GetOperaterMode() == 1 ? true : false;
            // Image size is decided once, from bit 1 of entry 0's KindOfLibrary; the detail list
            // must not be empty here.
            this.serialCDC.ImageType = BitOperations.GetBitAtPosition((UInt16)lstPictureIndexTableRange2Struct[0].KindOfLibrary, 1) ? eImageType.CDC_LARGE : eImageType.CDC_SMALL;
            this.serialCDC.ImageIDList = new List<int>();
            this.serialCDC.BlinkList = new List<bool>();
            for (int i = 0; i < lstPictureIndexTableRange2Struct.Count; i++)
            {
                serialCDC.ImageIDList.Add(lstPictureIndexTableRange2Struct[i].PartsLibraryID);
                // Each entry's blink flag comes from bit 7 of its KindOfLibrary, alongside its
                // PartsLibraryID as the image ID.
                serialCDC.BlinkList.Add(BitOperations.GetBitAtPosition((UInt16)lstPictureIndexTableRange2Struct[i].KindOfLibrary, 7));
            }
        }

        protected virtual byte GetOperaterMode()
        {
            return actionDataRange1Struct.OperationMode;
        }


        /// <summary>
        /// Adds the sizes of the same ranges WriteData emits, in the same order.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + GetVisibleTriggerObjectSize() + GetHeaderSize() + GetActionDataRangeSize() + GetPictureIndexRangeSize());
        }

        /// <summary>
        /// Mirrors WritePictureIndexTableRange entry by entry, with the same fontIndex counter and
        /// the same SwitchLanguage test.
        /// </summary>
        protected virtual int GetPictureIndexRangeSize()
        {
            int byteCount = 0;

            // An empty offset table yields 0, even if detail entries exist.
            if (lstPictureIndexTableRange1Struct.Count > 0)
            {
                LayerDataCDC.LAYERDATA_STRUCT layer = new LayerDataCDC.LAYERDATA_STRUCT();
                int fontIndex = 0;  // フォント配列の要素
                char cCharSetTemp = '0';
                Encoding encodingWo;

                int codePageIndex = ConfigurationDataBase.Default.GetFontIndex(this.actionDataRange2Struct.FontType, eEntityType.CDC_CHARACTER);

                // Offset table at 4 bytes per entry; for example, 5 entries give 20.
                byteCount += Marshal.SizeOf(lstPictureIndexTableRange1Struct[0]) * lstPictureIndexTableRange1Struct.Count;

                for (int i = 0; i < lstPictureIndexTableRange2Struct.Count; i++)				  /* 機器依存データ(表示情報)	*/
                {
                    // (KindOfLibrary + LayerNo +PartsLibraryID + TextID + TextColor + Dummy1) * pattern200
                    byteCount += Marshal.SizeOf(lstPictureIndexTableRange2Struct[i]);
                    // Each detail entry adds its 8 fixed bytes, plus the marshalled layer struct
                    // size times LayerNo.
                    byteCount += Marshal.SizeOf(layer) * lstPictureIndexTableRange2Struct[i].LayerNo;

                    if (actionDataRange2Struct.SwitchLanguage == 0)///* OFFの場合のみ */
                    {
                        //  OFFにだけ記述
                        if (this.m_bIsWindowsFont == true)
                        {
                            // Windows fonts add the marshalled bitmap header, the bitmap bytes and
                            // the marshalled font data struct.
                            byteCount += Marshal.SizeOf(typeof(FontBitmapDataStruct)) + lstBitmapDataArray[fontIndex].Length + Marshal.SizeOf(typeof(FontDataStruct));
                            cCharSetTemp = lstFontDataStruct[fontIndex].CharSet;
                        }

                        encodingWo = Helper.GetEncoding(codePageIndex, eEntityType.CDC_CHARACTER, (int)cCharSetTemp, GlobalFunctions.IsPartLibraryVerisonUP);
                        // Text is counted through Helper.Get4nAlignedTextLength with the same
                        // encoding the writer chooses.
                        byteCount += Helper.Get4nAlignedTextLength(lstTextData[i], encodingWo);

                        if (this.m_bIsWindowsFont == true)
                        {
                            byteCount += Helper.Get4nAlignedTextLength(lstFaceName[fontIndex], Helper.GetEncodingForFontName(false));
                            fontIndex++;
                        }
                    }
                    else
                    {
                        // Four filler bytes when there is no OFF data.
                        byteCount += 4;
                    }
                }
            }

            return byteCount;
        }

        private int GetHeaderSize()
        {
            // The header struct marshals to 8 bytes; the name and comment are counted with a null
            // encoding.
            return Marshal.SizeOf(headerRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName, null) + Helper.Get4nAlignedTextLength(m_sComment, null);
        }

        /// <summary>
        /// Sizes the first action range as a whole struct and the second field by field, so the two
        /// Dummy4Array elements count as two bytes: 2+2+3+11+2 = 20 bytes for the second range.
        /// </summary>
        protected virtual uint GetActionDataRangeSize()
        {
            return (uint)(0 + (Marshal.SizeOf(actionDataRange1Struct)
                + Marshal.SizeOf(actionDataRange2Struct.TextPointX)
                + Marshal.SizeOf(actionDataRange2Struct.TextPointY)
                + Marshal.SizeOf(actionDataRange2Struct.Dummy1)
                + Marshal.SizeOf(actionDataRange2Struct.Dummy2)
                + Marshal.SizeOf(actionDataRange2Struct.Dummy3)

                + Marshal.SizeOf(actionDataRange2Struct.FontSize)
                + Marshal.SizeOf(actionDataRange2Struct.FontType)
                + Marshal.SizeOf(actionDataRange2Struct.FontStyle)
                + Marshal.SizeOf(actionDataRange2Struct.HeightMagnify)
                + Marshal.SizeOf(actionDataRange2Struct.WidthMagnify)
                + Marshal.SizeOf(actionDataRange2Struct.Direction)
                + Marshal.SizeOf(actionDataRange2Struct.AlignText)
                + Marshal.SizeOf(actionDataRange2Struct.Rotation)
                + Marshal.SizeOf(actionDataRange2Struct.LineSpace)
                + Marshal.SizeOf(actionDataRange2Struct.SwitchLanguage)
                + Marshal.SizeOf(actionDataRange2Struct.PasswordGroup)
                + Marshal.SizeOf(actionDataRange2Struct.Dummy4Array[0])
                + Marshal.SizeOf(actionDataRange2Struct.Dummy4Array[1])));
        }

        public override string GetEntityType()
        {
            return "MULTISTATELAMP";
        }

        public override void UpdateComponentBoundary()
        {
            
            // Uses m_ptLeftTop as the origin, not the LeftTopPoint fields of the action range.
            base.componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);

            Int16 widthShape = GetWidthShape();
            Int16 heightShape = GetHeightShape();

            // The end point is inclusive: a left-top of (10,20) with width 100 and height 50 gives
            // an end of (109,69).
            base.componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + widthShape - 1, m_ptLeftTop.Y + heightShape - 1);
        }

        protected virtual Int16 GetWidthShape()
        {
            return actionDataRange1Struct.WidthOfShape;
        }

        protected virtual Int16 GetHeightShape()
        {
            return actionDataRange1Struct.HeightOfShape;
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The layer order is stored as a byte in the first action range and is written with
            // it.
            this.actionDataRange1Struct.Layer = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)this.actionDataRange1Struct.Layer;
        }


        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes part ID 32, the same value the header constructor sets, together with the
            // header's part number.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 32, headerRangeStruct.PartNo, true);
        }


        public override void SetCurrentMode(Int16 currentMode)
        {
            // struct MULTISTATELAMP_HEADERRANGE_STRUCT;  CurrentMode
            headerRangeStruct.CurrentMode = currentMode;
        }
    }
}
