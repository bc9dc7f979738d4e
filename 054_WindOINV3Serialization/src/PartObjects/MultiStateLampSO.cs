/*
 * Converts a multi-state lamp part between its editor data object (a MultiStateLampCDC inside a
 * PartObjectComponent) and a binary part record. SetData fills a header, two action-data blocks
 * and a per-state picture index table from the component. Write then emits them after the base
 * part data and the visible-trigger data. Read parses the same layout in the same order, and
 * GetData rebuilds a component from what Read stored. Both directions share parallel per-state
 * lists and a running index into the inherited m_arrOffLayerData. GetSize needs
 * pictureIndexRangeSize, which only SetData or Read sets, so one of them must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

using WindLDR;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds the state of one lamp part between its two halves: SetData or Read fills the structs
    /// and lists, and Write or GetData consumes them. Fields such as m_arrOffLayerData,
    /// m_bIsWindowsFont, m_byOTFontSize, m_sPartsName and m_ptLeftTop come from PDContact2SO and
    /// are shared with its helper methods.
    /// </summary>
    public class MultiStateLampSO : PDContact2SO
    {
        #region Structures

        /// <summary>
        /// Fixed part of the header written by WriteHeaderRange before the part name and comment
        /// strings. GetHeaderSize takes Marshal.SizeOf of this struct: byte, byte and three shorts
        /// fall at offsets 0, 1, 2, 4 and 6, giving 8 bytes with no padding.
        /// </summary>
        public struct MULTISTATELAMP_HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;

            /// <summary>
            /// The bool argument only selects this initializing constructor. partID 32 is the same
            /// value SetPartsLinkData writes as the second link record's part ID.
            /// </summary>
            public MULTISTATELAMP_HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = Convert.ToByte(32);
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
            }
            /// <summary>
            /// Copy constructor; all fields are value types, so the member-wise clone yields an
            /// independent copy.
            /// </summary>
            public MULTISTATELAMP_HEADERRANGE_STRUCT(MULTISTATELAMP_HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (MULTISTATELAMP_HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Fields are written one by one by WriteActionDataRange and read in the same order by
        /// ReadActionDataRange. GetActionDataRangeSize adds Marshal.SizeOf of the whole struct, so
        /// adding, removing or reordering a field changes the size sum as well as both stream
        /// orders, and all three must stay in step.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte numberOfPicture;
            public byte switchMothod;
            public byte reserve;
            public byte behaviorDisplay;
            public DEVICE_STRUCT triggerDevice;
            public byte operationMode;
            public byte setByState;
            public byte offStateEnable;
            public byte layer;
            public short leftTopPointX;
            public short leftTopPointY;
            public short widthOfShape;
            public short heightOfShape;
            public DEVICE_STRUCT reserveDevice1;
            public DEVICE_STRUCT reserveDevice2;
            public DEVICE_STRUCT reserveDevice3;
            public DEVICE_STRUCT reserveDevice4;
            public DEVICE_STRUCT reserveDevice5;
            public byte reserveByte1;
            public byte reserveByte2;
            /// <summary>
            /// SizeConst makes Marshal.SizeOf count these 2 bytes inline. ReadActionDataRange loops
            /// over reserveDummy.Length, so the array must already be allocated by the bool
            /// constructor before Read runs.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] reserveDummy;
            public DEVICE_STRUCT reserveDevice6;
            public DEVICE_STRUCT reserveDevice7;
            public DEVICE_STRUCT reserveDevice8;
            public DEVICE_STRUCT reserveDevice9;
            public DEVICE_STRUCT reserveDevice10;
            public DEVICE_STRUCT reserveDevice11;

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                numberOfPicture = 0;
                switchMothod = 0;
                reserve = 0;
                behaviorDisplay = 0;
                triggerDevice = new DEVICE_STRUCT();
                operationMode = 0;
                setByState = 0;
                offStateEnable = 0;
                layer = 0;
                leftTopPointX = 0;
                leftTopPointY = 0;
                widthOfShape = 0;
                heightOfShape = 0;
                reserveDevice1 = new DEVICE_STRUCT();
                reserveDevice2 = new DEVICE_STRUCT();
                reserveDevice3 = new DEVICE_STRUCT();
                reserveDevice4 = new DEVICE_STRUCT();
                reserveDevice5 = new DEVICE_STRUCT();
                reserveByte1 = 0;
                reserveByte2 = 0;

                // Allocated here, not left null, because Write passes the array straight to the
                // writer and Read fills it by index.
                reserveDummy = new byte[2];
                for (int iIndex = 0; iIndex < reserveDummy.Length; iIndex++)
                {
                    reserveDummy[iIndex] = System.Convert.ToByte(0);
                }

                reserveDevice6 = new DEVICE_STRUCT();
                reserveDevice7 = new DEVICE_STRUCT();
                reserveDevice8 = new DEVICE_STRUCT();
                reserveDevice9 = new DEVICE_STRUCT();
                reserveDevice10 = new DEVICE_STRUCT();
                reserveDevice11 = new DEVICE_STRUCT();
            }
            /// <summary>
            /// MemberwiseClone copies the reserveDummy reference, so the copy and the source share
            /// one array. Each DEVICE_STRUCT is then replaced by the result of its own copy
            /// constructor.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT actionDataRange1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT)actionDataRange1Struct.MemberwiseClone();
                triggerDevice = new DEVICE_STRUCT(actionDataRange1Struct.triggerDevice);
                reserveDevice1 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice1);
                reserveDevice2 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice2);
                reserveDevice3 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice3);
                reserveDevice4 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice4);
                reserveDevice5 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice5);
                reserveDevice6 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice6);
                reserveDevice7 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice7);
                reserveDevice8 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice8);
                reserveDevice9 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice9);
                reserveDevice10 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice10);
                reserveDevice11 = new DEVICE_STRUCT(actionDataRange1Struct.reserveDevice11);
            }
        }

        /// <summary>
        /// Not sized as a whole struct. GetActionDataRangeSize adds its fields one by one: 14
        /// one-byte fields plus three 2-byte fields, 20 bytes in total. Write swaps heightMagnify
        /// and widthMagnify for a 2-byte outline-font size when needed, and the record keeps the
        /// same length.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public short textPointX;
            public short textPointY;
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte fontSize;
            public byte fontType;
            public byte fontStyle;
            public byte heightMagnify;
            public byte widthMagnify;
            public byte direction;
            public byte alignText;
            public byte rotation;
            public sbyte lineSpace;
            public byte switchLanguage;
            public byte dummy5;
            public ushort passwordDisplay;

            /// <summary>
            /// These defaults remain whenever SetData takes no branch that sets a field. An example
            /// is a FontType outside the switch, which leaves fontSize at 1. GetData passes 65535
            /// to GetSecurityGroup when mapping passwordDisplay back.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                textPointX = 0;
                textPointY = 0;
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = 0;
                fontSize = 1;
                fontType = 1;
                fontStyle = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                direction = 0;
                alignText = 0;
                rotation = 0;
                lineSpace = 0;
                switchLanguage = 0;
                dummy5 = 0;
                passwordDisplay = System.Convert.ToUInt16(65535);
            }
            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// One entry per state. Each holds the byte offset of that state's data, measured from the
        /// start of the picture index range, which begins with these pointers themselves.
        /// </summary>
        public struct PICTUREINDEXTABLERANGE1_STRUCT
        {
            public uint pictureDataPointer;

            public PICTUREINDEXTABLERANGE1_STRUCT(bool dummy)
            {
                pictureDataPointer = 0;
            }

            private PICTUREINDEXTABLERANGE1_STRUCT(MultiStateLampSO.PICTUREINDEXTABLERANGE1_STRUCT pitcureIndexTableRangeStruct)
            {
                this = (MultiStateLampSO.PICTUREINDEXTABLERANGE1_STRUCT)pitcureIndexTableRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Fixed part of one state's entry. In the stream, layerNo layer records are inserted
        /// between partsLibraryID and textID. Marshal.SizeOf gives 8 bytes (offsets 0, 1, 2, 4, 6,
        /// 7), which GetPictureDataSize uses.
        /// </summary>
        public struct PICTUREINDEXTABLERANGE2_STRUCT
        {
            public byte kindOfLibrary;
            public byte layerNo;
            public short partsLibraryID;
            public short textID;
            public byte textColor;
            public byte dummy1;

            public PICTUREINDEXTABLERANGE2_STRUCT(bool dummy)
            {
                kindOfLibrary = 0;
                layerNo = 0;
                partsLibraryID = 0;
                textID = 0;
                textColor = 0;
                dummy1 = 0;
            }

            private PICTUREINDEXTABLERANGE2_STRUCT(MultiStateLampSO.PICTUREINDEXTABLERANGE2_STRUCT pitcureIndexTableRangeStruct)
            {
                this = (PICTUREINDEXTABLERANGE2_STRUCT)pitcureIndexTableRangeStruct.MemberwiseClone();
            }
        }
        #endregion

        #region Declarations

        /// <summary>
        /// Written by WriteHeaderRange. Its partNo also feeds the second link record in
        /// SetPartsLinkData.
        /// </summary>
        private MULTISTATELAMP_HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        /// <summary>
        /// Indexed by state in the same order as lstPictureIndexTableRange2Struct. Read does not
        /// rebuild it, because it discards the pointers.
        /// </summary>
        protected List<PICTUREINDEXTABLERANGE1_STRUCT> lstPictureIndexTableRange1Struct;
        protected List<PICTUREINDEXTABLERANGE2_STRUCT> lstPictureIndexTableRange2Struct;
        /// <summary>
        /// The bitmap, bitmap-header, font-data and face-name lists receive entries only for states
        /// written with a Windows font and text (not text browser). Write and GetData walk them
        /// with their own counter, separate from the state index.
        /// </summary>
        protected List<FONT_BITMAPDATA_STRUCT> lstFontBitmapDataOFF;
        private List<byte[]> lstBitmapDataArray;
        protected List<FONT_DATA_STRUCT> lstFontDataStruct;
        /// <summary>
        /// One entry per state in text mode, indexed by the state index in Write and GetData.
        /// </summary>
        protected List<string> lstTextData;
        /// <summary>
        /// Filled in SetData with one encoding per state, whatever the text mode. Write reads it by
        /// state index.
        /// </summary>
        private List<Encoding> lstEncoding;
        protected List<string> lstFaceName;
        private eImageType imageType;
        /// <summary>
        /// Byte length of the whole picture index range: pointer table plus every state's data.
        /// SetData computes it and Read measures it, and GetSize adds it.
        /// </summary>
        protected uint pictureIndexRangeSize;
        #endregion

        #region Constructors

        /// <summary>
        /// Used before Read: it only prepares empty containers and the counter manager, and does
        /// not call SetData.
        /// </summary>
        public MultiStateLampSO(ScreenCountManager screenCountManager)
        {
            InitAttributes();
            this.ScreenCountManager = screenCountManager;
        }
        /// <summary>
        /// IsPartLibrary is assigned before SetData runs, because SetData uses it for text
        /// encodings, bitmap generation and the part-library backup step.
        /// </summary>
        public MultiStateLampSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            this.IsPartLibrary = isPartLib;
            InitAttributes();
            this.ScreenCountManager = screenCountManager;

            SetData(component);
        }

        /// <summary>
        /// Resets every struct to its initial values and every list to empty. The per-state loops
        /// in SetData append, so they depend on starting from empty lists.
        /// </summary>
        private void InitAttributes()
        {
            headerRangeStruct = new MULTISTATELAMP_HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            lstPictureIndexTableRange1Struct = new List<PICTUREINDEXTABLERANGE1_STRUCT>();
            lstPictureIndexTableRange2Struct = new List<PICTUREINDEXTABLERANGE2_STRUCT>();
            lstFontBitmapDataOFF = new List<FONT_BITMAPDATA_STRUCT>();
            lstBitmapDataArray = new List<byte[]>();
            lstTextData = new List<string>();
            lstEncoding = new List<Encoding>();
            lstFaceName = new List<string>();
            lstFontDataStruct = new List<FONT_DATA_STRUCT>();
        }
        #endregion
        #region Functions For SetData

        public override void SetData(IComponent component)
        {
            // The component must be a PartObjectComponent whose partDataCDC is a
            // MultiStateLampCDC. Otherwise multiStateLampCDC is null and the first member access
            // throws.
            MultiStateLampCDC multiStateLampCDC = ((component as PartObjectComponent).partDataCDC as MultiStateLampCDC);

            PartDataCDC partDataCDC = (component as PartObjectComponent).partDataCDC;
            base.SetData(ref partDataCDC);

            objTriggerConditionManagerSO.SetVisibleTriggerData(multiStateLampCDC.TriggerConditionCDC);

            // Pre-increment of the shared serial counter, so the first lamp serialized through a
            // given ScreenCountManager gets part number 1.
            headerRangeStruct.partNo = (short)(++this.ScreenCountManager.MultistateLampSerialNo);
            m_sComment = multiStateLampCDC.Comment;
            // GetHeaderSize measures m_sComment, so the comment must be assigned on the line above
            // before the size is computed.
            headerRangeStruct.headerSize = (byte)GetHeaderSize();
            headerRangeStruct.currentMode = GetCurrentMode(multiStateLampCDC.CurrentMode);

            // Back layer is stored as 1 and front as 0; GetData maps 1 back to BACK_LAYER and
            // anything else to FRONT_LAYER.
            actionDataRange1Struct.layer = (byte)(component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? 1 : 0);

            // Compares state 0's image name with the resource string that GetData assigns when an
            // image ID is 0. StateDataArray must hold at least one entry, or this index throws.
            if (XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_IMAGE_COLUMN_50").Equals(multiStateLampCDC.StateDataArray[0].ImageName))
            {
                actionDataRange1Struct.offStateEnable = 0;// OFF Disable,
            }
            else
            {
                actionDataRange1Struct.offStateEnable = 1;// OFF Enable,
            }

            // ReadPcitureIndexTableRange reads numberOfPicture + 1 entries, while Write emits one
            // entry per StateDataArray item. The record reads back only when StateDataArray.Count
            // equals NoofStates + 1.
            actionDataRange1Struct.numberOfPicture = (byte)multiStateLampCDC.NoofStates;
            actionDataRange1Struct.switchMothod = (byte)multiStateLampCDC.SwitchingMethod;
            SerializationManager.Default.GetDeviceInfo(multiStateLampCDC.STriggerDeviceID,
                                                                ref actionDataRange1Struct.triggerDevice);

            ConfigurationDataBase.Default.GetCurrentOIType();
            // The shape's top-left is stored as (0, 0), so SetTextPoint computes text coordinates
            // relative to the part itself.
            actionDataRange1Struct.operationMode = 1;
            actionDataRange1Struct.leftTopPointX = 0;
            actionDataRange1Struct.leftTopPointY = 0;
            // Width and height count both end pixels and ignore the point order. For example,
            // start X 10 and end X 59 give 50, and so do start X 59 and end X 10.
            actionDataRange1Struct.widthOfShape = (short)(Math.Abs(multiStateLampCDC.ptEnd.X - multiStateLampCDC.ptStart.X) + 1);
            actionDataRange1Struct.heightOfShape = (short)(Math.Abs(multiStateLampCDC.ptEnd.Y - multiStateLampCDC.ptStart.Y) + 1);
            // Text-browser mode forces fontSize 0. Otherwise the listed font types map to 1, 2 or
            // 10, and any other type keeps the value already in the struct.
            if (multiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED)//If Text Browser then Font Size is 0.
            {
                actionDataRange2Struct.fontSize = 0;
            }
            else
            {
                switch (multiStateLampCDC.FontType)
                {
                    case 1:
                    case 3:
                    case 4:
                    case 5:
                        actionDataRange2Struct.fontSize = 1;
                        break;
                    case 2:
                    case 6:
                    case 7:
                    case 8:
                    case 34:
                        actionDataRange2Struct.fontSize = 2;
                        break;
                    case 16:
                        actionDataRange2Struct.fontSize = 10;
                        break;
                }
            }
            actionDataRange2Struct.fontType = multiStateLampCDC.FontType;
            actionDataRange2Struct.fontStyle = GetFontStyle(multiStateLampCDC.TextStyle);
            m_bIsWindowsFont = multiStateLampCDC.IsWindowsFont;
            // Outline fonts keep their size in m_byOTFontSize, which Write emits in place of the
            // two magnification bytes. Those bytes stay at their defaults in that case.
            if (m_bIsWindowsFont)
            {
                actionDataRange2Struct.heightMagnify = 255;//This is because of Windows Fonts
                actionDataRange2Struct.widthMagnify = 255;//This is because of Windows Fonts
            }
            else if (Helper.IsOutLineFont(multiStateLampCDC.FontType))
            {
                m_byOTFontSize = (short)multiStateLampCDC.OutlineFontSize;
                actionDataRange2Struct.lineSpace = (sbyte)multiStateLampCDC.LineSpacing;
            }
            else
            {
                actionDataRange2Struct.heightMagnify = GetMagnification(multiStateLampCDC.HeightMagnification);
                actionDataRange2Struct.widthMagnify = GetMagnification(multiStateLampCDC.WidthMagnification);
            }
            // The vertical alignment is saved and written back after GetTextAlignment, so the CDC
            // holds the same value afterwards whatever that call does to it.
            eTextAlign align = multiStateLampCDC.TextAlignVertical;
            actionDataRange2Struct.alignText = GetTextAlignment(multiStateLampCDC);

            multiStateLampCDC.TextAlignVertical = align;
            // offLabel is only used by SetTextPoint to measure bitmap-font text; in text-browser
            // mode there is nothing to measure, so it is empty.
            string offLabel;
            if (multiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                offLabel = string.Empty;
            }
            else
            {
                offLabel = multiStateLampCDC.OFFLabel;
            }

            // Applied after the magnification branch so that it overrides it. For font type 34,
            // widthMagnify carries FontSizeIndex and heightMagnify is 0, and GetData reads
            // widthMagnify back into FontSizeIndex for that type.
            if (!Helper.IsOutLineFont(multiStateLampCDC.FontType) && multiStateLampCDC.FontType == 34)
            {
                actionDataRange2Struct.widthMagnify = (byte)multiStateLampCDC.FontSizeIndex;
                actionDataRange2Struct.heightMagnify = 0;
            }

            // Must run after leftTopPoint and the shape size are set, since SetTextPoint builds
            // its text rectangle from them.
            SetTextPoint(multiStateLampCDC, offLabel);
            // Write and Read test switchLanguage against 0 to choose the text layout, while this
            // loop chooses it from E_UNCHECKED. The two stay consistent only while
            // eCheckState.E_UNCHECKED casts to 0.
            actionDataRange2Struct.switchLanguage = (byte)multiStateLampCDC.UseTextBrowser;
            actionDataRange2Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(multiStateLampCDC.DisplaySecurity, 0);

            imageType = multiStateLampCDC.ImageType;
            //OFF Library Data
            uint pictureIndexSize = Convert.ToUInt16(4 * multiStateLampCDC.StateDataArray.Count);
            foreach (MultiStateLampCDC.STATEDATA_STRUCT stateData in multiStateLampCDC.StateDataArray)
            {
                // Each state works on its own clone, so setting per-state colors, pattern and
                // image ID for SetLayerData leaves the source CDC unchanged.
                PartLabelCDC partLabelCDC = (PartLabelCDC)multiStateLampCDC.Clone();
                Encoding encod = Helper.GetEncoding(partLabelCDC.FontIndex, eEntityType.E_MULTISTATE_LAMP, Convert.ToInt32(stateData.CodePage), isPartLibrary);
                lstEncoding.Add(encod);
                PICTUREINDEXTABLERANGE1_STRUCT pictureIndexTableRange1Struct = new PICTUREINDEXTABLERANGE1_STRUCT(true);
                PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct = new PICTUREINDEXTABLERANGE2_STRUCT(true);

                partLabelCDC.OffOrFlangeForeColor = stateData.FgColor;
                partLabelCDC.OffOrFlangeBackColor = stateData.BgColor;
                partLabelCDC.OffOrFlangePattern = stateData.Pattern;
                partLabelCDC.OFFImageID = stateData.ImageID;

                int iTextDataLength = 0;
                int iWindowsFontDataSize = 0;

                // Only text mode writes per-state text. With a Windows font it also writes a
                // rendered bitmap, its header, font metrics and the face name, and
                // iWindowsFontDataSize totals their bytes for the offset calculation.
                if (multiStateLampCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    WindowsFontCDC winFont = (WindowsFontCDC)multiStateLampCDC.WinFontOFFCDC.Clone();
                    if (m_bIsWindowsFont)
                    {
                        winFont.FaceName = stateData.FontName;
                        winFont.Size = stateData.FontSize.ToString();
                        winFont.StyleName = stateData.FontStyle;
                        winFont.CodePage = (int)stateData.CodePage;
                        winFont.SpaceBetweenLines = stateData.SpaceBetweenLines;
                        winFont.CharacterPitch = stateData.CharacterPitch;
                        winFont.WinLogFont = stateData.FontData;

                        lstFaceName.Add(winFont.FaceName);
                        // The bitmap is rendered from a TextCDC built on the lamp but carrying
                        // this state's font and text, so each state gets its own bitmap.
                        BitmapDataCreator bitmapDataCreator = new BitmapDataCreator(new TextCDC(multiStateLampCDC) { WinFontCDC = new WindowsFontCDC(winFont), Text = stateData.TextString });
                        lstBitmapDataArray.Add(bitmapDataCreator.GenerateBitmapDataArray(IsPartLibrary));

                        FONT_BITMAPDATA_STRUCT FontBitmapDataOFF = new FONT_BITMAPDATA_STRUCT(true);
                        FontBitmapDataOFF.BitmapDataSize = bitmapDataCreator.BitmapDataSize;
                        FontBitmapDataOFF.BitmapSizeX = bitmapDataCreator.BitmapSizeX;
                        FontBitmapDataOFF.BitmapSizeY = bitmapDataCreator.BitmapSizeY;
                        lstFontBitmapDataOFF.Add(FontBitmapDataOFF);

                        int iFaceNameLength = Helper.GetByteCount(Helper.GetEnglishFontName(winFont.FaceName), Helper.GetEncodingForFontName(true));
                        // Rounds up to the next multiple of 4 and always adds at least one byte.
                        // For example, 7 becomes 8 and 8 becomes 12.
                        int iFaceNameAlignedLen = iFaceNameLength + (4 - (iFaceNameLength % 4));

                        FONT_DATA_STRUCT FontDataStruct = SetWindowsLogFont(stateData);
                        lstFontDataStruct.Add(FontDataStruct);

                        // These four parts add up to the bytes Write emits for this state before
                        // the text string: bitmap header, bitmap bytes, font data, and the face
                        // name counted here.
                        iWindowsFontDataSize = Marshal.SizeOf(FontBitmapDataOFF) + (int)FontBitmapDataOFF.BitmapDataSize
                            + iFaceNameAlignedLen + Marshal.SizeOf(FontDataStruct);
                    }
                    lstTextData.Add(stateData.TextString);

                    // Same rounding as the face name. For example, 5 bytes become 8, 4 become 8,
                    // and 3 become 4.
                    iTextDataLength = encod.GetByteCount(stateData.TextString);
                    int iRemainder = 3 - (iTextDataLength % 4); // 1-byte is added for null-terminated
                    iTextDataLength += iRemainder + 1;
                    // Text mode stores textID 1. Text-browser mode stores the state's own TextID
                    // and reserves exactly 4 bytes, matching the 4 dummy bytes Write emits.
                    pictureIndexTableRange2Struct.textID = 1;
                }
                else
                {
                    iTextDataLength = 4;
                    pictureIndexTableRange2Struct.textID = (short)stateData.TextID;
                }

                // Bit 0 is set for both image types, bit 1 only for a background image, and other
                // image types leave both clear. GetData decides the image type from bit 1 of the
                // first entry.
                if (multiStateLampCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 0, true);
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 1, false);
                }
                else if (multiStateLampCDC.ImageType == eImageType.BackgroundImage)
                {
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 0, true);
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 1, true);
                }

                // Bit 7 carries the blink flag; GetData reads it back per state.
                if (stateData.IsBlink == true)
                {
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 7, true);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref pictureIndexTableRange2Struct.kindOfLibrary, 7, false);
                }

                // SetLayerData appends this state's layers to m_arrOffLayerData and sets layerNo.
                // Background images keep layerNo 0, so Write emits no layer records for them.
                if (multiStateLampCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    SetLayerData(partLabelCDC, ref pictureIndexTableRange2Struct);
                }
                else if (multiStateLampCDC.ImageType == eImageType.BackgroundImage)
                {
                    pictureIndexTableRange2Struct.layerNo = 0;
                }

                // The ushort image ID is cast to short, so IDs above 32767 are stored as negative
                // values. GetData casts back to ushort and recovers the original ID.
                pictureIndexTableRange2Struct.partsLibraryID = (short)stateData.ImageID;
                byte byTextColorInOI = 0;
                byTextColorInOI = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(stateData.TextColor);
                pictureIndexTableRange2Struct.textColor = byTextColorInOI;

                // The pointer is the offset before this state's data, which is then added on.
                // Example with 2 states, no layers and 8 text bytes: the pointers are 8 and 24,
                // and the range ends at 40.
                pictureIndexTableRange1Struct.pictureDataPointer = pictureIndexSize;
                pictureIndexSize += GetPictureDataSize(pictureIndexTableRange2Struct, iTextDataLength, iWindowsFontDataSize);

                lstPictureIndexTableRange1Struct.Add(pictureIndexTableRange1Struct);
                lstPictureIndexTableRange2Struct.Add(pictureIndexTableRange2Struct);
            }
            // Kept for GetSize, which adds it to the part size.
            pictureIndexRangeSize = pictureIndexSize;


            // Runs last, after actionDataRange1Struct holds the final trigger device.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Measures the total text size with the calculator matching the font kind: bitmap,
        /// Windows, stroke, or text manager for text-browser mode. When IsNeedCalculateTextSize is
        /// false, both sizes stay 0. The base helpers then position the text inside the shape
        /// rectangle and write textPointX and textPointY directly into actionDataRange2Struct.
        /// </summary>
        private void SetTextPoint(MultiStateLampCDC multiStateLampCDC, string offLabel)
        {
            int textTotalWidth = 0;
            int textTotalHeight = 0;
            int outLineFontIndex = Helper.GetFontIndexByFontType(multiStateLampCDC.FontType);

            float xMagnification = 0;
            float yMagnification = 0;
            Helper.GetMagnification(ref xMagnification, ref yMagnification, multiStateLampCDC);
            if (multiStateLampCDC.IsNeedCalculateTextSize())
            {
                if (multiStateLampCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    if (Helper.isBitMapFont(outLineFontIndex))
                    {
                        // The colors only serve the measurement and do not reach the record.
                        DrawBitmapFontStruct drbitmapFontStruct = new DrawBitmapFontStruct()
                        {
                            textToBeDrawn = offLabel,
                            fontIndex = outLineFontIndex,
                            fontInfo = PartDataCDC.FontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = multiStateLampCDC.TextStyle,
                            textColor = Color.Black,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };
                        multiStateLampCDC.CalculateMultiStateBitmapFontTotalSize(drbitmapFontStruct, ref textTotalWidth, ref textTotalHeight,multiStateLampCDC.OutlineFontSize, multiStateLampCDC.LineSpacing);
                    }
                    else if (multiStateLampCDC.IsWindowsFont)
                    {
                        multiStateLampCDC.CalculateMultiStateWindowsFontTotalSize(1, ref textTotalWidth, ref textTotalHeight, IsPartLibrary);
                    }
                    else
                    {
                        int stkLineSpacing = 0;
                        multiStateLampCDC.CalculateMultiStateStrokeFontTotalSize(ref textTotalWidth, ref textTotalHeight, ref stkLineSpacing);
                    }
                }
                else
                {
                    multiStateLampCDC.CalculateMultiStateTotalSizeByTextManager(1, ref textTotalWidth, ref textTotalHeight, false);
                }
            }
            // Rectangle from (0, 0) to (width − 1, height − 1); a 50 × 20 shape gives corners (0,
            // 0) and (49, 19).
            ButtonTextRange btnTxtRange = new ButtonTextRange()
            {
                point1X = actionDataRange1Struct.leftTopPointX,
                point1Y = actionDataRange1Struct.leftTopPointY,
                point2X = (short)(actionDataRange1Struct.widthOfShape - 1),
                point2Y = (short)(actionDataRange1Struct.heightOfShape - 1)
            };
            this.SetButtonXTextPoint(multiStateLampCDC, btnTxtRange, textTotalWidth, ref actionDataRange2Struct.textPointX);
            this.SetButtonYTextPoint(multiStateLampCDC, btnTxtRange, textTotalHeight, ref actionDataRange2Struct.textPointY);
        }

        /// <summary>
        /// Builds the font metrics for one state. If every public LOGFONT field in the state's
        /// FontData has the same string value as a newly created LOGFONT, FontData is first filled
        /// from a System.Drawing.Font made from the state's name, size and style. The result takes
        /// Height, Weight and Italic from FontData, and CharSet from CodePage rather than
        /// lfCharSet. Width and PitchFamily are not assigned here.
        /// </summary>
        private FONT_DATA_STRUCT SetWindowsLogFont(MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct)
        {
            LOGFONT defaultFontData = new LOGFONT();

            // Fields are compared through their string forms, which lets fields of different types
            // be handled in one loop; the first difference ends the check.
            System.Reflection.FieldInfo[] fieldInfo = typeof(LOGFONT).GetFields();
            bool dataMatched = true;
            foreach (System.Reflection.FieldInfo field in fieldInfo)
            {
                string iFontData = Convert.ToString(field.GetValue(stateDataStruct.FontData));
                string iDefaultFontData = Convert.ToString(field.GetValue(defaultFontData));

                if (iFontData != iDefaultFontData)
                {
                    dataMatched = false;
                    break;
                }
            }

            if (dataMatched)
            {
                System.Drawing.Font font = new Font(stateDataStruct.FontName,
                                                    stateDataStruct.FontSize,
                                                    Helper.GetFontStyle(stateDataStruct.FontStyle));
                font.ToLogFont(stateDataStruct.FontData);
                // Disposed as soon as the LOGFONT is filled, since only its logical-font values
                // are used.
                font.Dispose();
                stateDataStruct.FontData.lfCharSet = (byte)stateDataStruct.CodePage;
            }

            // Write casts these char fields back to byte, so only the low 8 bits of CodePage,
            // CharacterPitch and SpaceBetweenLines reach the stream.
            FONT_DATA_STRUCT fontDataStruct = new FONT_DATA_STRUCT()
            {
                Height = stateDataStruct.FontData.lfHeight,
                Weight = stateDataStruct.FontData.lfWeight,
                ItalicType = (char)stateDataStruct.FontData.lfItalic,
                CharSet = (char)stateDataStruct.CodePage,
                CharacterPitch = (char)stateDataStruct.CharacterPitch,
                SpaceBetnLines = (char)stateDataStruct.SpaceBetweenLines
            };

            return fontDataStruct;
        }

        #endregion

        #region Functions For Write

        /// <summary>
        /// The order here must mirror Read exactly, and SetPartsLinkData assumes the header starts
        /// right after the base data and the visible-trigger data.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);
            WriteHeaderRange(ref bw);
            WriteActionDataRange(ref bw);
            WritePictureIndexTableRange(ref bw);
        }

        /// <summary>
        /// GetHeaderSize counts the two strings with Helper.Get4nAlignedTextLength, so header size
        /// and written content change together when the name or comment changes.
        /// </summary>
        private void WriteHeaderRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
        }

        /// <summary>
        /// Field order mirrors ReadActionDataRange one for one.
        /// </summary>
        private void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.numberOfPicture);
            bw.WriteByte(actionDataRange1Struct.switchMothod);
            bw.WriteByte(actionDataRange1Struct.reserve);
            bw.WriteByte(actionDataRange1Struct.behaviorDisplay);
            WriteDeviceData(ref bw, actionDataRange1Struct.triggerDevice);
            bw.WriteByte(actionDataRange1Struct.operationMode);
            bw.WriteByte(actionDataRange1Struct.setByState);
            bw.WriteByte(actionDataRange1Struct.offStateEnable);
            bw.WriteByte(actionDataRange1Struct.layer);
            bw.WriteShort(actionDataRange1Struct.leftTopPointX);
            bw.WriteShort(actionDataRange1Struct.leftTopPointY);
            bw.WriteShort(actionDataRange1Struct.widthOfShape);
            bw.WriteShort(actionDataRange1Struct.heightOfShape);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice1);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice2);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice3);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice4);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice5);
            bw.WriteByte(actionDataRange1Struct.reserveByte1);
            bw.WriteByte(actionDataRange1Struct.reserveByte2);
            bw.Write(actionDataRange1Struct.reserveDummy);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice6);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice7);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice8);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice9);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice10);
            WriteDeviceData(ref bw, actionDataRange1Struct.reserveDevice11);

            bw.WriteShort(actionDataRange2Struct.textPointX);
            bw.WriteShort(actionDataRange2Struct.textPointY);
            bw.WriteByte(actionDataRange2Struct.dummy1);
            bw.WriteByte(actionDataRange2Struct.dummy2);
            bw.WriteByte(actionDataRange2Struct.dummy3);
            bw.WriteByte(actionDataRange2Struct.fontSize);
            bw.WriteByte(actionDataRange2Struct.fontType);
            bw.WriteByte(actionDataRange2Struct.fontStyle);

            // Outline fonts that are not Windows fonts write a 2-byte size where the two
            // magnification bytes would go. Read applies the same test, but there m_bIsWindowsFont
            // comes from fontType == 16. The record reads back only while IsWindowsFont and font
            // type 16 agree.
            if (Helper.IsOutLineFont(actionDataRange2Struct.fontType) && !m_bIsWindowsFont)
            {
                bw.WriteShort(m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(actionDataRange2Struct.heightMagnify);
                bw.WriteByte(actionDataRange2Struct.widthMagnify);
            }

            bw.WriteByte(actionDataRange2Struct.direction);
            bw.WriteByte(actionDataRange2Struct.alignText);
            bw.WriteByte(actionDataRange2Struct.rotation);
            bw.WriteSByte(actionDataRange2Struct.lineSpace);
            bw.WriteByte(actionDataRange2Struct.switchLanguage);
            bw.WriteByte(actionDataRange2Struct.dummy5);
            bw.WriteUShort(actionDataRange2Struct.passwordDisplay);
        }

        /// <summary>
        /// Writes every pointer first, then each state's entry: fixed fields, its layers, textID
        /// and color, then its text block or 4 dummy bytes. Layers come from m_arrOffLayerData
        /// through one running index across all states, so that list must hold exactly the layers
        /// appended in state order.
        /// </summary>
        private void WritePictureIndexTableRange(ref BinaryWriterEx bw)
        {
            for (int iIndex = 0; iIndex < lstPictureIndexTableRange1Struct.Count; iIndex++)
            {
                bw.WriteUInt(lstPictureIndexTableRange1Struct[iIndex].pictureDataPointer);
            }

            int iWindowsFontIndex = 0;
            int iOffLayerIndex = 0;
            int iOutLineFontIndex = Helper.GetFontIndexByFontType(actionDataRange2Struct.fontType);

            for (int iOffIndex = 0; iOffIndex < lstPictureIndexTableRange2Struct.Count; iOffIndex++)
            {
                bw.WriteByte(lstPictureIndexTableRange2Struct[iOffIndex].kindOfLibrary);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iOffIndex].layerNo);
                bw.WriteShort(lstPictureIndexTableRange2Struct[iOffIndex].partsLibraryID);

                // Counts down from layerNo only to repeat the body that many times; the layers
                // themselves are taken in ascending order through iOffLayerIndex.
                for (int iLayerIndex = Convert.ToInt32(lstPictureIndexTableRange2Struct[iOffIndex].layerNo);
                    iLayerIndex > 0; iLayerIndex--)
                {
                    bw.WriteByte(m_arrOffLayerData[iOffLayerIndex].m_byFgColor);
                    bw.WriteByte(m_arrOffLayerData[iOffLayerIndex].m_byBgColor);
                    bw.WriteByte(m_arrOffLayerData[iOffLayerIndex].m_byDummy);
                    bw.WriteByte(m_arrOffLayerData[iOffLayerIndex].m_byPattern);
                    iOffLayerIndex++;
                }
                bw.WriteShort(lstPictureIndexTableRange2Struct[iOffIndex].textID);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iOffIndex].textColor);
                bw.WriteByte(lstPictureIndexTableRange2Struct[iOffIndex].dummy1);

                if (actionDataRange2Struct.switchLanguage == 0)
                {
                    // Per-state order in Windows-font mode: bitmap header, bitmap bytes, font
                    // data, text, face name. ReadPcitureIndexTableRange consumes them in this same
                    // order.
                    if (m_bIsWindowsFont == true)
                    {
                        FONT_BITMAPDATA_STRUCT bitmapload = lstFontBitmapDataOFF[iWindowsFontIndex];
                        bw.WriteUInt(bitmapload.BitmapDataSize);
                        bw.WriteShort(bitmapload.BitmapSizeX);
                        bw.WriteShort(bitmapload.BitmapSizeY);
                        bw.WriteByte(bitmapload.Compression);
                        bw.WriteByte(bitmapload.Colors);
                        bw.WriteByte(bitmapload.Dummy1);
                        bw.WriteByte(bitmapload.Dummy2);

                        for (int iBitmapDataIndex = 0; iBitmapDataIndex < lstBitmapDataArray[iWindowsFontIndex].Length; iBitmapDataIndex++)
                        {
                            bw.WriteByte(lstBitmapDataArray[iWindowsFontIndex][iBitmapDataIndex]);
                        }
                        FONT_DATA_STRUCT fontDataStruct = lstFontDataStruct[iWindowsFontIndex];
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
                    }

                    bw.WriteString(lstTextData[iOffIndex], lstEncoding[iOffIndex], iOutLineFontIndex, false);
                    if (m_bIsWindowsFont == true)
                    {
                        bw.WriteString(Helper.GetEnglishFontName(lstFaceName[iWindowsFontIndex]), Helper.GetEncodingForFontName(true), iOutLineFontIndex, false);
                        // The counter advances only after the face name, so the bitmap, font data
                        // and face name all come from the same Windows-font entry.
                        iWindowsFontIndex++;
                    }
                }
                else
                {
                    // Matches the 4 bytes SetData reserved for text-browser states.
                    for (int iDummyIndex = 0; iDummyIndex < 4; iDummyIndex++)
                    {
                        bw.WriteByte(0);//Dummy
                    }
                }
            }
        }


        #endregion

        #region Functions For GetData

        /// <summary>
        /// Rebuilds a component from the data Read stored. Header, action data and the per-state
        /// table are mapped back to CDC properties, and the per-state list is rebuilt from
        /// lstPictureIndexTableRange2Struct. The OFF-state properties are then copied from state
        /// index 1.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            // The counter is pre-incremented into EntityId; the component's EntityID is replaced
            // below by the part number read from the header.
            EntityId = ++screenCountManager.MultiStateLampCounter;

            PartObjectComponent multiStateLampComponent = new PartObjectComponent(EntityId, "MULTISTATELAMP");
            multiStateLampComponent.LayerOrder = (actionDataRange1Struct.layer == 1) ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            // All three variables cast the same partDataCDC object without copying, so an
            // assignment through any of them changes the one CDC.
            PartLabelCDC multiStateLampCDC = (multiStateLampComponent.partDataCDC as PartLabelCDC);
            PartDataCDC partDataCDC = multiStateLampComponent.partDataCDC;
            MultiStateLampCDC multiStatCDC = (multiStateLampComponent.partDataCDC as MultiStateLampCDC);

            // Part-library backup data is restored before the base GetData runs.
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);

            multiStatCDC.EntityType = eEntityType.E_MULTISTATE_LAMP;
            multiStatCDC.Comment = m_sComment;
            multiStateLampComponent.EntityID = (int)headerRangeStruct.partNo;
            multiStatCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);
            multiStatCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // Inverse of SetData's inclusive width: left X 10 and width 50 give end X 59.
            multiStatCDC.ptEnd = new Point(m_ptLeftTop.X + actionDataRange1Struct.widthOfShape - 1, m_ptLeftTop.Y + actionDataRange1Struct.heightOfShape - 1);
            multiStatCDC.NoofStates = actionDataRange1Struct.numberOfPicture;
            multiStatCDC.SwitchingMethod = (eSwitchingMethod)actionDataRange1Struct.switchMothod;
            multiStatCDC.STriggerDeviceID = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange1Struct.triggerDevice, "WORD_R_RW");

            ConfigurationDataBase.Default.GetCurrentOIType();
            multiStatCDC.RecoverBackground = eCheckState.E_CHECKED;
            multiStatCDC.SetByState = GetCheckState(actionDataRange1Struct.setByState);

            partDataCDC.FontType = actionDataRange2Struct.fontType;
            multiStatCDC.FontIndex = Helper.GetFontIndexByFontType(actionDataRange2Struct.fontType);
            multiStatCDC.FontName = Helper.GetFontNameByFontType(multiStatCDC.FontType);
            multiStatCDC.IsWindowsFont = m_bIsWindowsFont;
            // Mirrors SetData, which stores FontSizeIndex in widthMagnify for font type 34.
            if (multiStatCDC.FontType == 34)
            {
                multiStatCDC.FontSizeIndex = (int)actionDataRange2Struct.widthMagnify;
            }
            else
            {
                multiStatCDC.FontSizeIndex = Convert.ToInt32(actionDataRange2Struct.fontSize);
            }

            multiStatCDC.TextStyle = GetFontStyle(actionDataRange2Struct.fontStyle);

            // Unlike the stream tests, this branch checks only for an outline font, not also for a
            // Windows font.
            if (Helper.IsOutLineFont(actionDataRange2Struct.fontType))
            {
                multiStatCDC.OutlineFontSize = (int)m_byOTFontSize;
                multiStatCDC.LineSpacing = actionDataRange2Struct.lineSpace;
            }
            else
            {
                multiStatCDC.HeightMagnification = GetMagnification(actionDataRange2Struct.heightMagnify);
                multiStatCDC.WidthMagnification = GetMagnification(actionDataRange2Struct.widthMagnify);
            }

            SetTextAlignment(ref multiStateLampCDC, actionDataRange2Struct.alignText);

            multiStatCDC.UseTextBrowser = (eCheckState)actionDataRange2Struct.switchLanguage;
            multiStatCDC.DisplaySecurity = Helper.GetSecurityGroup(actionDataRange2Struct.passwordDisplay, 65535);

            // The list is cleared and then refilled with one entry per table entry, so its length
            // becomes numberOfPicture + 1.
            multiStatCDC.StateDataArray.Clear();
            // The image type comes from the first entry only. Read always adds at least one entry,
            // so index 0 exists after Read.
            if (BitOperations.GetBitAtPosition(lstPictureIndexTableRange2Struct[0].kindOfLibrary, 1) == true)
            {
                multiStatCDC.ImageType = eImageType.BackgroundImage;
            }
            else
            {
                multiStatCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }
            int iWindowsFontIndex = 0;
            int iOffLayerIndex = 0;

            for (int iOffIndex = 0; iOffIndex < lstPictureIndexTableRange2Struct.Count; iOffIndex++)
            {
                // Scratch clone per state; GetLayerData writes the layer colors into it, and they
                // are copied into stateData below.
                PartLabelCDC partLabelCDC = (PartLabelCDC)multiStateLampCDC.Clone();
                MultiStateLampCDC.STATEDATA_STRUCT stateData = new MultiStateLampCDC.STATEDATA_STRUCT(true);

                if (BitOperations.GetBitAtPosition(lstPictureIndexTableRange2Struct[iOffIndex].kindOfLibrary, 7) == true)
                {
                    stateData.IsBlink = true;
                }
                else
                {
                    stateData.IsBlink = false;
                }

                stateData.ImageID = (ushort)lstPictureIndexTableRange2Struct[iOffIndex].partsLibraryID;
                partLabelCDC.OFFImageID = stateData.ImageID;

                // GetLayerData consumes layers through the running index only for standard images.
                // Other states contribute nothing to that index, which stays in step only while
                // they carry layerNo 0, as SetData writes them.
                if (multiStatCDC.ImageType == eImageType.E_STANDARD_IMAGE)//Only For Parts Library
                {
                    GetLayerData(ref partLabelCDC, lstPictureIndexTableRange2Struct[iOffIndex], ref iOffLayerIndex);
                }
                stateData.FgColor = partLabelCDC.OffOrFlangeForeColor;
                stateData.BgColor = partLabelCDC.OffOrFlangeBackColor;
                stateData.Pattern = partLabelCDC.OffOrFlangePattern;
                stateData.TextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(lstPictureIndexTableRange2Struct[iOffIndex].textColor);

                // A zero image ID means "none", and it is shown with the same resource string
                // SetData compares against for state 0 and the dialog gives a new state.
                if (stateData.ImageID == 0)
                {
                    stateData.ImageName = XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_IMAGE_COLUMN_50");
                }
                else if (multiStatCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    ViewBrowserCDC viewBrowserCDC = new ViewBrowserCDC(partLabelCDC);
                    RepresentationManager.Default.UpdatePartImageNameInCDC(viewBrowserCDC, eModel.NONE);

                    stateData.ImageName = viewBrowserCDC.SelectedRepresentationName;
                }
                else if (!IsPartLibrary)
                {
                    short pictID = (short)stateData.ImageID;
                    if (PictureManager.PictureManager.Default.ChangePictureID(ref pictID))
                        stateData.ImageID = (UInt16)pictID;
                    PictureCDC pictureCDC;
                    if (PictureManager.PictureManager.Default.PictureDataPool.TryGetValue((int)stateData.ImageID, out pictureCDC))
                    {
                        stateData.ImageName = pictureCDC.PictureName;
                    }
                }
                else
                {
                    //part library
                    var pictureCDC = WindOINV3.PictureManager.PictureManager.Default.ToGetPartLibPictureCDC((short)stateData.ImageID);
                    stateData.ImageName = pictureCDC.PictureName;
                }

                // Text-browser states keep only a text ID. Text states take their string by state
                // index and their Windows-font values by the separate Windows-font counter.
                if (multiStatCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    stateData.TextID = (ulong)lstPictureIndexTableRange2Struct[iOffIndex].textID;
                    stateData.FontName = string.Empty;
                }
                else
                {
                    stateData.TextString = lstTextData[iOffIndex];
                    if (m_bIsWindowsFont == true)
                    {
                        stateData.FontName = lstFaceName[iWindowsFontIndex];
                        stateData.FontSize = WNVHelperFunction.GetWindowsLogFontSizeByHeight(lstFontDataStruct[iWindowsFontIndex].Height);

                        // A temporary LOGFONT carrying only weight and italic is enough to derive
                        // the style name.
                        LOGFONT logFont = new LOGFONT();
                        logFont.lfWeight = lstFontDataStruct[iWindowsFontIndex].Weight;
                        logFont.lfItalic = (byte)lstFontDataStruct[iWindowsFontIndex].ItalicType;
                        stateData.FontStyle = Helper.GetFontStyleName(logFont);
                        stateData.CodePage = System.Convert.ToInt16(lstFontDataStruct[iWindowsFontIndex].CharSet);
                        // The character-set name is mapped to its numeric value and back to a
                        // string, so the stored CharSet uses the helper's canonical name.
                        stateData.CharSet = Helper.GetCharactersetString((int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString(stateData.CodePage)));
                        stateData.CharacterPitch = (uint)lstFontDataStruct[iWindowsFontIndex].CharacterPitch;
                        stateData.SpaceBetweenLines = (uint)lstFontDataStruct[iWindowsFontIndex].SpaceBetnLines;
                        stateData.FontData.lfHeight = lstFontDataStruct[iWindowsFontIndex].Height;
                        stateData.FontData.lfWidth = lstFontDataStruct[iWindowsFontIndex].Width;
                        stateData.FontData.lfWeight = lstFontDataStruct[iWindowsFontIndex].Weight;
                        stateData.FontData.lfItalic = (byte)lstFontDataStruct[iWindowsFontIndex].ItalicType;
                        stateData.FontData.lfPitchAndFamily = (byte)lstFontDataStruct[iWindowsFontIndex].PitchFamily;
                        stateData.FontData.lfCharSet = (byte)lstFontDataStruct[iWindowsFontIndex].CharSet;
                        stateData.FontData.lfFaceName = lstFaceName[iWindowsFontIndex];
                        iWindowsFontIndex++;
                    }
                }

                multiStatCDC.StateDataArray.Add(stateData);
            }
            // The OFF-state properties are taken from state index 1, so at least two states are
            // needed. numberOfPicture must be 1 or more, or this index throws.
            multiStatCDC.OFFImageID = multiStatCDC.StateDataArray[1].ImageID;
            if (multiStatCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                multiStatCDC.OffOrFlangeForeColor = multiStatCDC.StateDataArray[1].FgColor;
                multiStatCDC.OffOrFlangeBackColor = multiStatCDC.StateDataArray[1].BgColor;
                multiStatCDC.OffOrFlangePattern = multiStatCDC.StateDataArray[1].Pattern;
            }
            if (multiStatCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                multiStatCDC.OFFLabel = multiStatCDC.StateDataArray[1].TextString;
            }
            else
            {
                multiStatCDC.OFFTextID = multiStatCDC.StateDataArray[1].TextID;
            }
            multiStatCDC.OFFLabelColor = multiStatCDC.StateDataArray[1].TextColor;
            if (m_bIsWindowsFont)
            {
                WindowsFontCDC windowsFontCDC = multiStatCDC.WinFontOFFCDC;
                windowsFontCDC.FaceName = multiStatCDC.StateDataArray[1].FontName;
                windowsFontCDC.Size = multiStatCDC.StateDataArray[1].FontSize.ToString();
                windowsFontCDC.StyleName = multiStatCDC.StateDataArray[1].FontStyle;
                windowsFontCDC.CodePage = Convert.ToInt32(multiStatCDC.StateDataArray[1].CodePage);
                windowsFontCDC.CharacterPitch = multiStatCDC.StateDataArray[1].CharacterPitch;
                windowsFontCDC.SpaceBetweenLines = multiStatCDC.StateDataArray[1].SpaceBetweenLines;
                windowsFontCDC.WinLogFont = multiStatCDC.StateDataArray[1].FontData;
            }

            objTriggerConditionManagerSO.GetVisibleTriggerData(partDataCDC.TriggerConditionCDC);

            // multiStateLampCDC is the same object as multiStatCDC, so these points are the
            // ptStart and ptEnd set above.
            multiStateLampComponent.StartPoint = new Point(multiStateLampCDC.ptStart.X, multiStateLampCDC.ptStart.Y);//For Part Library Image Display
            multiStateLampComponent.EndPoint = new Point(multiStateLampCDC.ptEnd.X, multiStateLampCDC.ptEnd.Y);
            SetPictureLibPathFromPictureIds(multiStatCDC);
            return multiStateLampComponent;
        }
        /// <summary>
        /// Fills StateLibPath with exactly one entry per state, with an empty string for image ID
        /// 0, so its indices match StateDataArray.
        /// </summary>
        public static void SetPictureLibPathFromPictureIds(MultiStateLampCDC multiStateLampCDC)
        {
            multiStateLampCDC.StateLibPath.Clear();
            for (int iIndex = 0; iIndex < multiStateLampCDC.StateDataArray.Count; iIndex++)
            {
                if (multiStateLampCDC.StateDataArray[iIndex].ImageID != 0)
                {
                    multiStateLampCDC.StateLibPath.Add(PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId(
                                    (int)multiStateLampCDC.StateDataArray[iIndex].ImageID));
                }
                else
                {
                    multiStateLampCDC.StateLibPath.Add(string.Empty);
                }
            }
        }
        #endregion

        #region Functions For GetData To ReadTableSO

        /// <summary>
        /// Registers the trigger device and the visible-trigger devices with the read table.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            AddDeviceToReadTable(actionDataRange1Struct.triggerDevice, readTableSO, true, 1);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }

        #endregion
        #region Functions For Read

        /// <summary>
        /// Order mirrors Write; each Read step depends on fields set by the one before it, such as
        /// numberOfPicture and switchLanguage.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            objTriggerConditionManagerSO.ReadVisibleTriggerData(ref br);
            ReadHeaderRange(ref br);
            ReadActionDataRange(ref br);
            ReadPcitureIndexTableRange(ref br);
        }

        private void ReadHeaderRange(ref BinaryReaderEx br)
        {
            headerRangeStruct.headerSize = br.ReadByte();
            headerRangeStruct.partID = br.ReadByte();
            headerRangeStruct.partNo = br.ReadShort();
            headerRangeStruct.currentMode = br.ReadShort();
            headerRangeStruct.revisionNo = br.ReadShort();
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
        }

        /// <summary>
        /// Virtual so that a derived part can replace the action-data layout. The fixed-size
        /// reserveDummy array must already be allocated, which both constructors ensure through
        /// InitAttributes.
        /// </summary>
        protected virtual void ReadActionDataRange(ref BinaryReaderEx br)
        {
            actionDataRange1Struct.numberOfPicture = br.ReadByte();
            actionDataRange1Struct.switchMothod = br.ReadByte();
            actionDataRange1Struct.reserve = br.ReadByte();
            actionDataRange1Struct.behaviorDisplay = br.ReadByte();
            actionDataRange1Struct.triggerDevice = ReadDeviceData(br);
            actionDataRange1Struct.operationMode = br.ReadByte();
            actionDataRange1Struct.setByState = br.ReadByte();
            actionDataRange1Struct.offStateEnable = br.ReadByte();
            actionDataRange1Struct.layer = br.ReadByte();
            actionDataRange1Struct.leftTopPointX = br.ReadShort();
            actionDataRange1Struct.leftTopPointY = br.ReadShort();
            actionDataRange1Struct.widthOfShape = br.ReadShort();
            actionDataRange1Struct.heightOfShape = br.ReadShort();
            actionDataRange1Struct.reserveDevice1 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice2 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice3 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice4 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice5 = ReadDeviceData(br);
            actionDataRange1Struct.reserveByte1 = br.ReadByte();
            actionDataRange1Struct.reserveByte2 = br.ReadByte();

            for (int iIndex = 0; iIndex < actionDataRange1Struct.reserveDummy.Length; iIndex++)
            {
                actionDataRange1Struct.reserveDummy[iIndex] = br.ReadByte();
            }
            actionDataRange1Struct.reserveDevice6 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice7 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice8 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice9 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice10 = ReadDeviceData(br);
            actionDataRange1Struct.reserveDevice11 = ReadDeviceData(br);

            actionDataRange2Struct.textPointX = br.ReadShort();
            actionDataRange2Struct.textPointY = br.ReadShort();
            actionDataRange2Struct.dummy1 = br.ReadByte();
            actionDataRange2Struct.dummy2 = br.ReadByte();
            actionDataRange2Struct.dummy3 = br.ReadByte();
            actionDataRange2Struct.fontSize = br.ReadByte();
            actionDataRange2Struct.fontType = br.ReadByte();
            actionDataRange2Struct.fontStyle = br.ReadByte();
            // Must be set before the outline-font test below, because that test decides whether 2
            // bytes are read as the outline size or as the two magnification bytes.
            m_bIsWindowsFont = (actionDataRange2Struct.fontType == 16);

            if (Helper.IsOutLineFont(actionDataRange2Struct.fontType) &&
                !m_bIsWindowsFont)
            {
                m_byOTFontSize = br.ReadShort();
            }
            else
            {
                actionDataRange2Struct.heightMagnify = br.ReadByte();
                actionDataRange2Struct.widthMagnify = br.ReadByte();
            }

            actionDataRange2Struct.direction = br.ReadByte();
            actionDataRange2Struct.alignText = br.ReadByte();
            actionDataRange2Struct.rotation = br.ReadByte();
            actionDataRange2Struct.lineSpace = br.ReadSByte();
            actionDataRange2Struct.switchLanguage = br.ReadByte();
            actionDataRange2Struct.dummy5 = br.ReadByte();
            actionDataRange2Struct.passwordDisplay = br.ReadUShort();
        }

        /// <summary>
        /// Reads numberOfPicture + 1 entries. The position is recorded before the pointer table, so
        /// the measured range size includes it. The pointers are read only to skip them, and each
        /// entry is then parsed sequentially.
        /// </summary>
        protected virtual void ReadPcitureIndexTableRange(ref BinaryReaderEx br)
        {
            int iOffStateCount = Convert.ToInt32(actionDataRange1Struct.numberOfPicture);
            iOffStateCount++;
            long lnPictureBasePosition = br.BaseStream.Position;
            for (int iOffIndex = 0; iOffIndex < iOffStateCount; iOffIndex++)
            {
                br.ReadUInt();
            }
            lstPictureIndexTableRange2Struct =
                new List<PICTUREINDEXTABLERANGE2_STRUCT>();

            // These lists are replaced rather than appended to, so a second Read does not mix in
            // data from the first. lstEncoding and lstBitmapDataArray are not reset here.
            m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            lstTextData = new List<string>();
            lstFontBitmapDataOFF = new List<FONT_BITMAPDATA_STRUCT>();
            lstFontDataStruct = new List<FONT_DATA_STRUCT>();
            lstFaceName = new List<string>();
            for (int iOffIndex = 0; iOffIndex < iOffStateCount; iOffIndex++)
            {
                PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct =
                    new PICTUREINDEXTABLERANGE2_STRUCT(true);

                pictureIndexTableRange2Struct.kindOfLibrary = br.ReadByte();
                pictureIndexTableRange2Struct.layerNo = br.ReadByte();
                pictureIndexTableRange2Struct.partsLibraryID = br.ReadShort();

                ReadLayerData(ref br, pictureIndexTableRange2Struct);
                pictureIndexTableRange2Struct.textID = br.ReadShort();
                pictureIndexTableRange2Struct.textColor = br.ReadByte();
                pictureIndexTableRange2Struct.dummy1 = br.ReadByte();

                if (actionDataRange2Struct.switchLanguage == 0)
                {
                    // Outside Windows-font mode the encoding is looked up with the numeric value
                    // of '0', which is 48. In Windows-font mode the CharSet byte read below takes
                    // its place.
                    char cData = '0';
                    if (m_bIsWindowsFont == true)
                    {
                        FONT_BITMAPDATA_STRUCT FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
                        FontBitmapData.BitmapDataSize = br.ReadUInt();
                        FontBitmapData.BitmapSizeX = br.ReadShort();
                        FontBitmapData.BitmapSizeY = br.ReadShort();
                        FontBitmapData.Compression = br.ReadByte();
                        FontBitmapData.Colors = br.ReadByte();
                        FontBitmapData.Dummy1 = br.ReadByte();
                        FontBitmapData.Dummy2 = br.ReadByte();

                        // The bitmap bytes are skipped, not stored; only their count matters for
                        // staying aligned with the stream.
                        for (int iIndex = 0; iIndex < FontBitmapData.BitmapDataSize; iIndex++)
                        {
                            br.ReadByte();
                        }

                        FONT_DATA_STRUCT fontDataStruct = new FONT_DATA_STRUCT(true);
                        fontDataStruct.Height = br.ReadInt32();
                        fontDataStruct.Width = br.ReadInt32();
                        fontDataStruct.Weight = br.ReadInt32();
                        fontDataStruct.ItalicType = Convert.ToChar(br.ReadByte());
                        fontDataStruct.PitchFamily = Convert.ToChar(br.ReadByte());
                        fontDataStruct.CharSet = Convert.ToChar(br.ReadByte());
                        cData = fontDataStruct.CharSet;
                        fontDataStruct.Dummy1 = Convert.ToChar(br.ReadByte());
                        fontDataStruct.CharacterPitch = Convert.ToChar(br.ReadByte());
                        fontDataStruct.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                        fontDataStruct.Dummy2 = Convert.ToChar(br.ReadByte());
                        fontDataStruct.Dummy3 = Convert.ToChar(br.ReadByte());
                        lstFontDataStruct.Add(fontDataStruct);
                    }
                    int fontIndex = Helper.GetFontIndexByFontType(actionDataRange2Struct.fontType);
                    Encoding encoding = Helper.GetEncoding(fontIndex, eEntityType.E_MULTISTATE_LAMP, Convert.ToInt32(cData), isPartLibrary);

                    // The encoding must be chosen from the font data of the same entry before its
                    // text is read, so the font data precedes the text in the stream.
                    lstTextData.Add(br.ReadString(encoding));

                    if (m_bIsWindowsFont == true)
                    {
                        lstFaceName.Add(br.ReadString(Helper.GetEncodingForFontName(true)));
                    }
                }
                else//If Text Browser.
                {
                    for (int Dummy = 0; Dummy < 4; Dummy++)
                    {
                        br.ReadByte();
                    }
                }

                lstPictureIndexTableRange2Struct.Add(pictureIndexTableRange2Struct);
            }

            pictureIndexRangeSize = Convert.ToUInt32(br.BaseStream.Position - lnPictureBasePosition);
        }

        /// <summary>
        /// Appends layerNo records of 4 bytes each to m_arrOffLayerData in stream order.
        /// GetLayerData later consumes them in that same order.
        /// </summary>
        protected virtual void ReadLayerData(ref BinaryReaderEx br, PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct)
        {
            for (int iLayerIndex = 0; iLayerIndex < pictureIndexTableRange2Struct.layerNo; iLayerIndex++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = default(LayerDataCDC.LAYERDATA_STRUCT);
                layerDataStruct.m_byFgColor = br.ReadByte();
                layerDataStruct.m_byBgColor = br.ReadByte();
                layerDataStruct.m_byDummy = br.ReadByte();
                layerDataStruct.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(layerDataStruct);
            }
        }

        #endregion
        #region Functions For Size Calculation

        /// <summary>
        /// Bytes for one state's entry: the fixed 8-byte struct, one marshaled LAYERDATA_STRUCT per
        /// layer, then the text and Windows-font sizes computed by the caller. For example, 0
        /// layers, 8 text bytes and no Windows font give 16.
        /// </summary>
        private uint GetPictureDataSize(PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct,
                                        int textDataLength, int windowsFontSize)
        {
            int size = 0;

            size += Marshal.SizeOf(pictureIndexTableRange2Struct) +
                    Marshal.SizeOf(default(LayerDataCDC.LAYERDATA_STRUCT)) *
                    Convert.ToInt32(pictureIndexTableRange2Struct.layerNo) +
                    textDataLength + windowsFontSize;
            return Convert.ToUInt32(size);
        }

        /// <summary>
        /// pictureIndexRangeSize is 0 until SetData or Read has run, so calling this before either
        /// leaves out the picture index range.
        /// </summary>
        public override uint GetSize()
        {
            uint size = base.GetSize();
            size += (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();
            size += (uint)GetHeaderSize();
            size += GetActionDataRangeSize();
            size += pictureIndexRangeSize;
            return size;
        }
        /// <summary>
        /// The fixed 8-byte header plus the 4-aligned lengths of the part name and the comment.
        /// </summary>
        private int GetHeaderSize()
        {
            int headerSize = Marshal.SizeOf(headerRangeStruct);
            headerSize += Helper.Get4nAlignedTextLength(m_sPartsName, null);
            headerSize += Helper.Get4nAlignedTextLength(m_sComment, null);

            return headerSize;
        }

        /// <summary>
        /// The marshaled size of the first action block plus the 20 bytes of the second, added
        /// field by field.
        /// </summary>
        private uint GetActionDataRangeSize()
        {
            int actionDataRangeSize = 0;
            actionDataRangeSize += Marshal.SizeOf(actionDataRange1Struct);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.textPointX);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.textPointY);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.dummy1);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.dummy2);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.dummy3);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.fontSize);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.fontType);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.fontStyle);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.heightMagnify);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.widthMagnify);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.direction);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.alignText);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.rotation);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.lineSpace);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.switchLanguage);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.dummy5);
            actionDataRangeSize += Marshal.SizeOf(actionDataRange2Struct.passwordDisplay);

            return Convert.ToUInt32(actionDataRangeSize);
        }

        #endregion

        /// <summary>
        /// Asks the representation manager for the layers of this state's image. It sets layerNo to
        /// their count and appends a copy of each to m_arrOffLayerData in order. The loop indexes
        /// m_OffLayerDataArray up to m_byOffLibraryNo, so that list must hold at least that many
        /// entries.
        /// </summary>
        private void SetLayerData(WindOINV3.CDC.PartLabelCDC multiStateLampCDC,
                                  ref PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct)
        {
            if (eImageType.BackgroundImage != multiStateLampCDC.ImageType)
            {
                LayerDataCDC layerDataCDC = RepresentationManager.Default.OnGetLayerdata(multiStateLampCDC);
                pictureIndexTableRange2Struct.layerNo = layerDataCDC.m_byOffLibraryNo;
                for (int iIndex = 0; iIndex < layerDataCDC.m_byOffLibraryNo; iIndex++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT layer = layerDataCDC.m_OffLayerDataArray[iIndex];
                    this.m_arrOffLayerData.Add(
                        new LayerDataCDC.LAYERDATA_STRUCT(layer));
                }
            }
        }

        /// <summary>
        /// Fills two link records: one with the base header's part number, pointing at
        /// partsDataPtr, and one with this lamp's part number. The second points past the base data
        /// and the visible-trigger data, where Write starts the lamp header. The pointer advance is
        /// local, because partsDataPtr is passed by value.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo =
                m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX =
                (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY =
                (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer =
                partsDataPtr;

            partsDataPtr += base.GetSize() +
                (uint)this.objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 32;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo =
               headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX =
                (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY =
                (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer =
                partsDataPtr;
        }

        #region Function To Get On/Off Layer Data

        /// <summary>
        /// Skipped only when kindOfLibrary is exactly 3 (bits 0 and 1 set, nothing else); in that
        /// case the shared offLayerIndex is not advanced. Otherwise it copies layerNo layers from
        /// the running index into a new LayerDataCDC, with both off and on counts set to layerNo,
        /// and has the representation manager apply their colors to partLabelCDC.
        /// </summary>
        private void GetLayerData(ref WindOINV3.CDC.PartLabelCDC partLabelCDC, PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTabRange2Struct, ref int offLayerIndex)
        {
            if (3 != pictureIndexTabRange2Struct.kindOfLibrary)
            {
                LayerDataCDC layerDataCDC = new LayerDataCDC();
                layerDataCDC.m_byOffLibraryNo = pictureIndexTabRange2Struct.layerNo;
                layerDataCDC.m_byOnLibraryNo = pictureIndexTabRange2Struct.layerNo;
                layerDataCDC.m_nPartLibraryID = pictureIndexTabRange2Struct.partsLibraryID;
                layerDataCDC.m_OffLayerDataArray =
                    new List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (int nOff = 0; nOff < layerDataCDC.m_byOffLibraryNo;
                     ++nOff)
                {
                    LayerDataCDC.LAYERDATA_STRUCT layer =
                        default(LayerDataCDC.LAYERDATA_STRUCT);
                    layer.m_byBgColor =
                        this.m_arrOffLayerData[offLayerIndex].m_byBgColor;
                    layer.m_byFgColor =
                        this.m_arrOffLayerData[offLayerIndex].m_byFgColor;
                    layer.m_byPattern =
                        this.m_arrOffLayerData[offLayerIndex].m_byPattern;
                    layerDataCDC.m_OffLayerDataArray.Add(layer);
                    offLayerIndex++;
                }
                RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDC, ref partLabelCDC);
            }
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Shallow copy: the clone shares every list, including the per-state lists, with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
        /// <summary>
        /// Only for a part library past its first save. It stores the visible-condition data and
        /// the keep-device data from actionDataRange1Struct into the CDC.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && (!cdc.IsPartLibFirstSave))
            {
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                this.SetKeepDeviceForPartLibrary(ref actionDataRange1Struct, cdc.KeepDeviceData, "");
            }
        }
        /// <summary>
        /// For part libraries, restores the keep-device data from actionDataRange1Struct into the
        /// CDC, and the visible-condition data from the trigger manager.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary(actionDataRange1Struct, ref cdc.KeepDeviceData, "");
                cdc.VisibleConditionData = objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
    }
}
