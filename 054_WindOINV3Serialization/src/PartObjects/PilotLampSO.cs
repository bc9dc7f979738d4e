/*
 * Converts a pilot lamp part between its editor-side PilotLampCDC and a packed binary record.
 * SetData fills four range structs, the ON and OFF label strings, their encodings and, for Windows
 * fonts, rendered text bitmaps. Write emits these in a fixed order and Read takes them back in the
 * same order. GetData(ScreenCountManager) then rebuilds a component from that state. GetSize and
 * the text data pointer must agree with what Write emits, so a field added to Write must also be
 * counted there and read back at the same position. Part numbers and entity ids come from counters
 * on the shared ScreenCountManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization.PartObjects
{
    public class PilotLampSO : PDContact2SO
    {
        #region ---Structures---
        /// <summary>
        /// Fixed head of the record, written right after the visible trigger data and before the
        /// part name and comment strings. A byte, a byte, a short and an int in sequence give a
        /// marshalled size of 8 bytes with no padding.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize; // 0
            public byte m_byPartID; // 1
            public short m_nPartNo; // 2
            public int m_iCurrentMode; // 4

            // Constructor
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Every field is assigned before Marshal.SizeOf(this) because a struct constructor
                // cannot use this until all fields are definitely assigned. SetData later replaces
                // this size with one that also counts the name and comment strings.
                m_byHeaderSize = 0;
                m_byPartID = eGroupType.PILOT_LAMP;
                m_nPartNo = 0;
                m_iCurrentMode = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone works on the boxed argument, and unboxing the result back into
                // this gives the new struct its own field-by-field copy of the source.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;

        //action data range1
        public struct ACTIONDATARANGE1_STRUCT
        {
            public short m_nPoint1X;// 0
            public short m_nPoint1Y;// 2
            public short m_nPoint2X;// 4
            public short m_nPoint2Y;// 6
            /// <summary>
            /// m_byOperationMode is a bit field as SetData sets it and GetData tests it. Bits 0 and
            /// 1 select OFF mode (0 set, 1 clear) or blink mode (both set), bit 2 is the
            /// recover-background flag and bit 3 the not-display-image flag.
            /// </summary>
            public byte m_byOperationMode;      // 8
            public byte m_bySetbyState;         // 9
            public byte layerFlg;               // 10
            public byte dummy1;                 // 11
            public DEVICE_STRUCT m_BlinkDeviceInfo; // must be placed with 4n alignment
            public short m_nWidth;                  // 20
            public short m_nHeight;                 // 22
            public short m_nPartsLibraryIDOFF;      // 24
            public short m_nPartsLibraryIDON;       // 26
            /// <summary>
            /// The library flags are 1 for standard images and 3 for library images. GetData
            /// chooses the image type from m_byLibraryOfOFF alone, and GetLayerData skips layer
            /// colours when it is 3.
            /// </summary>
            public byte m_byLibraryOfOFF;           // 28
            public byte m_byLibraryOfON;            // 29
            /// <summary>
            /// These two counts give the number of four-byte layer entries that Write emits after
            /// this range and that ReadLayerData reads back. They must equal the entries held in
            /// m_arrOffLayerData and m_arrOnLayerData.
            /// </summary>
            public byte m_byOffLibraryNo;           // 30
            public byte m_byOnLibraryNo;            // 31

            // Constructor
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {

                m_nPoint1X = 0; m_nPoint1Y = 0; m_nPoint2X = 0;
                // The operation mode starts at 1, with only bit 0 set, which GetData reads back as
                // OFF mode. Both library flags start at 1, the standard-image value.
                m_nPoint2Y = 0; m_byOperationMode = 1; m_bySetbyState = 0;
                layerFlg = 0;
                dummy1 = 0; m_nWidth = 0; m_nHeight = 0;
                m_nPartsLibraryIDOFF = 0; m_nPartsLibraryIDON = 0;
                m_byLibraryOfOFF = 1; m_byLibraryOfON = 1; m_byOffLibraryNo = 0;
                m_byOnLibraryNo = 0;
                m_BlinkDeviceInfo = default(DEVICE_STRUCT);
            }

            // CopyConstructor
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT)a_ActionDataRange1Struct.MemberwiseClone();
                // After the memberwise copy, the blink device field is rebuilt through
                // DEVICE_STRUCT's own copy constructor rather than kept as produced by the clone.
                m_BlinkDeviceInfo = new DEVICE_STRUCT(a_ActionDataRange1Struct.m_BlinkDeviceInfo);
            }
        };
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;

        /// <summary>
        /// Structure to hold ActionDataRange3
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            /// <summary>
            /// Both text colours are byte colour indexes, not RGB values. SetData maps the label
            /// colours through QueryOIDataFromRGB and GetData maps them back with
            /// QueryRGBFromByteColorVal.
            /// </summary>
            public byte m_byOffTextColor;   // 0
            public byte m_byOnTextColor;    // 1
            public short m_nDummy2;// 2 //fontSelect(byte) + fontSize(byte)

            // Constructor
            /// <summary>
            /// Constructor To initial Structure value
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                m_byOffTextColor = 1; m_byOnTextColor = 1;
                m_nDummy2 = 0;
            }

            // CopyConstructor
            /// <summary>
            /// CopyConstructor To Copy the existing Structure.
            /// </summary>
            /// <param name="a_ActionDataRange3Struct">existing Structure to copy</param>
            private ACTIONDATARANGE3_STRUCT(ACTIONDATARANGE3_STRUCT a_ActionDataRange3Struct)
            {
                this = (ACTIONDATARANGE3_STRUCT)a_ActionDataRange3Struct.MemberwiseClone();
            }
        };
        private ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;

        //action data range2
        public struct ACTIONDATARANGE2_STRUCT
        {
            public short m_nTextPointX;     // 0
            public short m_nTextPointY;     // 2
            public byte m_byDummy3;         // 4
            public byte m_byDummy4;         // 5
            public byte m_byDummy5;         // 6
            /// <summary>
            /// When the font is an outline font and not a Windows font, Write replaces the two
            /// magnify bytes below with the short m_byOTFontSize. The range therefore stays at the
            /// same byte count either way.
            /// </summary>
            public byte m_byFontSize;       // 7
            public byte m_byFontType;        // 8
            public byte m_byFontStyle;      // 9
            /// <summary>
            /// Windows fonts set both magnify bytes to 0xFF. For font index 9 with a non-outline
            /// font, the width byte carries the font size index and the height byte is 0. Otherwise
            /// both bytes hold converted magnification factors.
            /// </summary>
            public byte m_byHeightMagnify;  // 10
            public byte m_byWidthMagnify;   // 11
            public byte m_byDummy6;         // 12
            public byte m_byAlignText;      // 13
            public byte m_byRotation;       // 14
            /// <summary>
            /// The line space is signed and goes through WriteSByte and ReadSByte, so negative
            /// spacing survives a round trip.
            /// </summary>
            public sbyte lineSpace;          // 15
            public byte m_bySwitchLanguage; // 16
            public byte dummy9;             // 17
            /// <summary>
            /// The default 0xFFFF matches the default that GetData passes to
            /// Helper.GetSecurityGroup when it turns this value back into a display security group.
            /// </summary>
            public ushort passwordDisplay;  // 18
            public short m_nONTextID;           // 20
            public short m_nOFFTextID;          // 22
            public short m_nDummy8;             // 24
            /// <summary>
            /// The text data pointer counts four-byte words, not bytes. SetData sets it to the OFF
            /// text slot plus any OFF Windows font block, which together precede the ON data in
            /// Write.
            /// </summary>
            public short m_nTextDataPointer;    //26

            // Constructor
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                m_nTextPointX = 0; m_nTextPointY = 0;
                m_byDummy3 = 0; m_byDummy4 = 0; m_byDummy5 = 0;
                m_byFontSize = 1; m_byFontType = 1; m_byFontStyle = 0;
                m_byHeightMagnify = 1; m_byWidthMagnify = 1; m_byDummy6 = 0;
                m_byAlignText = 0; m_byRotation = 0; lineSpace = 0;
                m_bySwitchLanguage = 0;
                dummy9 = 0;
                passwordDisplay = 0xFFFF;
                m_nONTextID = 0; m_nOFFTextID = 0;
                m_nDummy8 = 0; m_nTextDataPointer = 0;
            }

            // CopyConstructor
            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();
            }
        };
        private ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

        // LIBSCREENGROUP_STRUCT data members
        private PartObjectSO.LIBSCREENGROUPDATA_STRUCT m_LibScreenGroupDataStruct;

        /// <summary>
        /// The label strings written into the record. They are empty when the text browser supplies
        /// texts by ID instead.
        /// </summary>
        private string m_sOffTextData;
        private string m_sOnTextData;
        /// <summary>
        /// English face names of the ON and OFF Windows fonts. Write emits each one after its label
        /// text, and only when m_bIsWindowsFont is set.
        /// </summary>
        private string m_sFontOFFTypeFaceName;
        private string m_sFontONTypeFaceName;
        WindowsFontCDC m_WinFontOFFCDC;
        WindowsFontCDC m_WinFontONCDC;

        /// <summary>
        /// Only Read sets these, from the bitmap headers. GetData uses them for BmpSize and for the
        /// larger-of-the-two WindowsFont size.
        /// </summary>
        private Size m_szONWinFontSize;
        private Size m_szOFFWinFontSize;
        /// <summary>
        /// SetData picks these from the font index and code page, and Read from the font character
        /// set. Write and GetSize both count and emit the label bytes with them, so they must be
        /// set before either runs.
        /// </summary>
        Encoding m_OFFEncoding;
        Encoding m_ONEncoding;
        private static int m_iSerialNo = 0;

        #endregion

        /// <summary>
        /// SetData renders these bitmaps only in the Windows font branch. Write emits every byte of
        /// them whenever m_bIsWindowsFont is true, while GetSize counts m_uiBitmapDataSizeOFF and
        /// m_uiBitmapDataSizeON, so the array lengths and those sizes must agree.
        /// </summary>
        private Byte[] pBmpDataOFF;
        private Byte[] pBmpDataON;

        /// <summary>
        /// Builds an empty lamp holding struct defaults, ready to be filled by Read. Both Windows
        /// font descriptors are created here because GetData assigns them to the rebuilt CDC even
        /// when no Windows font is used.
        /// </summary>
        public PilotLampSO(ScreenCountManager screenCountManager)
        {
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            m_LibScreenGroupDataStruct = new PartObjectSO.LIBSCREENGROUPDATA_STRUCT(true);
            m_WinFontOFFCDC = new WindowsFontCDC();
            m_WinFontONCDC = new WindowsFontCDC();

            ScreenCountManager = screenCountManager;
        }

        public PilotLampSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            // IsPartLibrary is set before SetData runs, because SetData passes it to bitmap
            // generation and to the part-library backup step. The Windows font descriptors are not
            // created here, since SetData takes them from the CDC.
            IsPartLibrary = isPartLib;

            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            m_LibScreenGroupDataStruct = new PartObjectSO.LIBSCREENGROUPDATA_STRUCT(true);

            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        /// 
        /// Function Name - SetData
        /// 
        /// <summary>
        /// This Function sets the PilotLampCDC data to PilotLampSO structure.
        /// </summary>
        /// <param name="component">PilotLampCDC</param>
        /// /// 
        /// 
        /// 
        public override void SetData(IComponent component)
        {

            // The component must be a PartObjectComponent whose partDataCDC is a PilotLampCDC. The
            // same object is also typed as PartLabelCDC for the base class, the trigger manager
            // and the backup step.
            PilotLampCDC l_pPilotLampCDC = (component as PartObjectComponent).partDataCDC as PilotLampCDC;
            PartDataCDC l_pPartLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetData(ref l_pPartLabelCDC);

            ScreenCountManager = ScreenCountManager;
            // The serial counter is pre-incremented, so the first pilot lamp on a
            // ScreenCountManager gets part number 1, the next gets 2, and so on. The short cast
            // keeps only the low 16 bits.
            m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.PilotLampSerialNo);
            m_sComment = l_pPilotLampCDC.Comment;


            #region --HeaderRange
            // The stored header size is the 8-byte struct plus the part name and comment, each
            // padded by Get4nAlignedTextLength. The whole sum is stored in a single byte.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct)
                 + Helper.Get4nAlignedTextLength(m_sPartsName)
                 + Helper.Get4nAlignedTextLength(m_sComment));
            m_HeaderRangeStruct.m_iCurrentMode = (int)GetCurrentMode(l_pPilotLampCDC.CurrentMode);
            #endregion

            #region --ActionDataRange1

            // Point1 is always the origin, so Point2 holds the lamp's extent relative to its own
            // top-left corner. For a CDC start of (10,20) and end of (59,39), Point2 becomes
            // (49,19) before coordinate conversion.
            m_ActionDataRange1Struct.m_nPoint1X = 0;
            m_ActionDataRange1Struct.m_nPoint1Y = 0;
            m_ActionDataRange1Struct.m_nPoint2X = (short)(Math.Abs((l_pPilotLampCDC.ptEnd.X - l_pPilotLampCDC.ptStart.X)));
            m_ActionDataRange1Struct.m_nPoint2Y = (short)(Math.Abs((l_pPilotLampCDC.ptEnd.Y - l_pPilotLampCDC.ptStart.Y)));
            m_ActionDataRange1Struct.m_nWidth =
                (short)(Math.Abs(
                    m_ActionDataRange1Struct.m_nPoint2X -
                    m_ActionDataRange1Struct.m_nPoint1X));
            m_ActionDataRange1Struct.m_nHeight =
                (short)(Math.Abs(
                    m_ActionDataRange1Struct.m_nPoint2Y -
                    m_ActionDataRange1Struct.m_nPoint1Y));
            #region WidthHeight
            // The width and height are passed through GetConvertedCoordinates and one is added to
            // each. The same two fields are assigned again after the bit flags, from the converted
            // Point2.
            Point startPoint = new Point();
            startPoint.X = m_ActionDataRange1Struct.m_nWidth;
            startPoint.Y = m_ActionDataRange1Struct.m_nHeight;
            SerializationManager.Default.GetConvertedCoordinates(ref startPoint);
            m_ActionDataRange1Struct.m_nWidth = (short)(startPoint.X + 1);
            m_ActionDataRange1Struct.m_nHeight = (short)(startPoint.Y + 1);
            #endregion
            Point endPoint = new Point();
            endPoint.X = m_ActionDataRange1Struct.m_nPoint2X;
            endPoint.Y = m_ActionDataRange1Struct.m_nPoint2Y;
            SerializationManager.Default.GetConvertedCoordinates(ref endPoint);
            m_ActionDataRange1Struct.m_nPoint2X = (short)endPoint.X;
            m_ActionDataRange1Struct.m_nPoint2Y = (short)endPoint.Y;

            // Only OFF and blink modes are mapped. Any other mode leaves bits 0 and 1 as they
            // were, which on a new object means bit 0 set and bit 1 clear, the OFF pattern.
            switch (l_pPilotLampCDC.OperationMode)
            {
                case eOperationMode.E_OFF_MODE:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 0, true);
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 1, false);
                    }
                    break;

                case eOperationMode.E_BLINK_MODE:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 0, true);
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 1, true);
                    }
                    break;
            }

            // Unlike the mode bits, bits 2 and 3 are explicitly set or cleared on every call, so
            // they always mirror the CDC check states.
            if (eCheckState.E_CHECKED == l_pPilotLampCDC.RecoverBackground)
            {
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 2, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 2, false);
            }

            if (eCheckState.E_CHECKED == l_pPilotLampCDC.NotDisplayImage)
            {
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 3, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOperationMode, 3, false);
            }

            m_ActionDataRange1Struct.m_bySetbyState = (byte)l_pPilotLampCDC.SetByState;
            // Width and height are counted inclusively from the converted Point2, covering both
            // edge pixels. With Point2 (49,19) unchanged by conversion this gives 50 by 20.
            // GetData reverses it as leftTop plus width minus 1, so a left of 10 yields an end X
            // of 59 again.
            m_ActionDataRange1Struct.m_nWidth = (short)(Math.Abs(m_ActionDataRange1Struct.m_nPoint2X - m_ActionDataRange1Struct.m_nPoint1X) + 1);
            m_ActionDataRange1Struct.m_nHeight = (short)(Math.Abs(m_ActionDataRange1Struct.m_nPoint2Y - m_ActionDataRange1Struct.m_nPoint1Y) + 1);


            switch (l_pPilotLampCDC.ImageType)
            {
                // Standard images take both picture IDs from ONImageID. SetLayerData also copies
                // ONImageID into OFFImageID on the CDC for any non-library image.
                case eImageType.E_STANDARD_IMAGE:
                    {
                        m_ActionDataRange1Struct.m_byLibraryOfOFF = 1;
                        m_ActionDataRange1Struct.m_byLibraryOfON = 1;
                        m_ActionDataRange1Struct.m_nPartsLibraryIDOFF = (short)(l_pPilotLampCDC.ONImageID);
                        m_ActionDataRange1Struct.m_nPartsLibraryIDON = (short)(l_pPilotLampCDC.ONImageID);
                    }
                    break;
                // Library images use flag 3. When NotDisplayImage is checked the OFF ID is 0, so
                // no OFF picture is referenced; otherwise it is the CDC's OFFImageID.
                case eImageType.LIBRARY:
                    {
                        m_ActionDataRange1Struct.m_byLibraryOfOFF = 3;
                        m_ActionDataRange1Struct.m_byLibraryOfON = 3;

                        if (l_pPilotLampCDC.NotDisplayImage == eCheckState.E_CHECKED)
                        {
                            m_ActionDataRange1Struct.m_nPartsLibraryIDOFF = 0;
                        }
                        else
                        {
                            m_ActionDataRange1Struct.m_nPartsLibraryIDOFF = (short)(l_pPilotLampCDC.OFFImageID);
                        }

                        m_ActionDataRange1Struct.m_nPartsLibraryIDON = (short)(l_pPilotLampCDC.ONImageID);
                                
                    }
                    break;
            }
            
            // The layer flag is 1 for the back layer and 0 otherwise. GetData maps 1 back to
            // BACK_LAYER and any other value to FRONT_LAYER.
            m_ActionDataRange1Struct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? (1) : (0));

            // SetLayerData fills the layer counts and entries that Write emits right after range
            // 1. For library images it changes nothing, leaving the counts at their current
            // values.
            SetLayerData(l_pPilotLampCDC);  // library - set Layer Data

            #endregion

            #region --Action data range 3

            byte byValue = 0;
            byValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPilotLampCDC.OFFLabelColor);
            m_ActionDataRange3Struct.m_byOffTextColor = byValue;
            byValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPilotLampCDC.ONLabelColor);
            m_ActionDataRange3Struct.m_byOnTextColor = byValue;

            #endregion

            #region --Action data range 2
            // Windows fonts mark both magnify bytes with 0xFF. Outline fonts keep their point size
            // in m_byOTFontSize, which Write emits in place of the magnify bytes. Every other font
            // stores converted magnification factors.
            m_bIsWindowsFont = l_pPilotLampCDC.IsWindowsFont;
            if (m_bIsWindowsFont)
            {
                m_ActionDataRange2Struct.m_byHeightMagnify = 0xFF;
                m_ActionDataRange2Struct.m_byWidthMagnify = 0xFF;
            }
            else
            {
                if (Helper.IsOutLineFont(l_pPilotLampCDC.FontType))
                {
                    m_byOTFontSize = (short)l_pPilotLampCDC.OutlineFontSize;
                }
                else
                {
                    m_ActionDataRange2Struct.m_byHeightMagnify = GetMagnification(l_pPilotLampCDC.HeightMagnification);
                    m_ActionDataRange2Struct.m_byWidthMagnify = GetMagnification(l_pPilotLampCDC.WidthMagnification);
                }
            }
            // The vertical alignment is saved and restored around GetTextAlignment, so the CDC
            // ends with the vertical alignment it had whatever that call does to it.
            eTextAlign l_eTextAlign = l_pPilotLampCDC.TextAlignVertical;
            m_ActionDataRange2Struct.m_byAlignText = GetTextAlignment(l_pPilotLampCDC);
            l_pPilotLampCDC.TextAlignVertical = l_eTextAlign;

            // m_bySwitchLanguage copies the UseTextBrowser check state. When it is 1, texts come
            // from the text browser by ON and OFF text ID and the written labels are empty;
            // otherwise both IDs are fixed at 1 and the CDC labels are written.
            m_ActionDataRange2Struct.m_bySwitchLanguage = (byte)(l_pPilotLampCDC.UseTextBrowser);
            m_ActionDataRange2Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(l_pPilotLampCDC.DisplaySecurity, (ushort)0);
            if (m_ActionDataRange2Struct.m_bySwitchLanguage == 1)
            {
                m_ActionDataRange2Struct.m_nONTextID = (short)l_pPilotLampCDC.ONTextID;
                m_ActionDataRange2Struct.m_nOFFTextID = (short)l_pPilotLampCDC.OFFTextID;
            }
            else
            {
                m_ActionDataRange2Struct.m_nONTextID = 1; //Default
                m_ActionDataRange2Struct.m_nOFFTextID = 1; //Default
            }

            string l_sOffTextData;
            string l_sOnTextData;

            if (m_ActionDataRange2Struct.m_bySwitchLanguage == 1)
            {
                l_sOffTextData = "";
                l_sOnTextData = "";
            }
            else
            {
                l_sOffTextData = l_pPilotLampCDC.OFFLabel;
                l_sOnTextData = l_pPilotLampCDC.ONLabel;
            }
            // Both encodings must be set before SetTextPointExceptWindowsFont and before the byte
            // counts below, since the alignment and the text data pointer are computed from them.
            m_OFFEncoding = Helper.GetEncoding(l_pPilotLampCDC.FontIndex, eEntityType.E_PILOTLAMP,
                                                        l_pPilotLampCDC.WinFontOFFCDC.CodePage, isPartLibrary);

            m_ONEncoding = Helper.GetEncoding(l_pPilotLampCDC.FontIndex, eEntityType.E_PILOTLAMP,
                                                        l_pPilotLampCDC.WinFontONCDC.CodePage, isPartLibrary);
            // The text point is measured from the OFF label only. For Windows fonts,
            // SetTextStartPointXYForWinFont overwrites it later using the rendered OFF bitmap
            // size.
            SetTextPointExceptWindowsFont(l_pPilotLampCDC, l_sOffTextData);
            // With font index 9 and a non-outline font, the width magnify byte carries the font
            // size index and the height byte is cleared. This overrides the magnification stored
            // above, and GetData reads the index back from the width byte for the stroke font
            // index.
            if (!Helper.IsOutLineFont(l_pPilotLampCDC.FontType) && l_pPilotLampCDC.FontIndex == 9)
            {
                m_ActionDataRange2Struct.m_byWidthMagnify = (byte)l_pPilotLampCDC.FontSizeIndex;
                m_ActionDataRange2Struct.m_byHeightMagnify = (byte)0;
            }

            if (l_pPilotLampCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                // When texts come from the text browser, the font size byte is 0 and the
                // font-index switch is skipped. In that case SetWindowsFontDataForONOFFText is not
                // called either.
                m_ActionDataRange2Struct.m_byFontSize = (byte)0;
            }
            else
            {
                // The font size byte is chosen per font index: 2 for indexes 0, 5, 6, 7 and 9, 1
                // for indexes 1 to 4, and 10 for index 8, which also fills the Windows font data.
                // Any other index keeps the value already in the struct, 1 on a new object.
                switch (l_pPilotLampCDC.FontIndex)
                {
                    case 0: //Western
                    case 5: //Central European
                    case 6: //Baltic
                    case 7: //Cyrillic
                    case 9: //Stroke
                        {
                            m_ActionDataRange2Struct.m_byFontSize = (byte)2;
                        }
                        break;

                    case 1: //Japanese
                    case 2: //Chinese Simple
                    case 3: //Chinese Complex
                    case 4: //Korean
                        {
                            m_ActionDataRange2Struct.m_byFontSize = (byte)1;
                        }
                        break;

                    case 8: //Windows Font
                        {
                            m_ActionDataRange2Struct.m_byFontSize = (byte)10;
                            SetWindowsFontDataForONOFFText(l_pPilotLampCDC);

                        }
                        break;
                }
            }

            m_ActionDataRange2Struct.m_byFontType = (byte)l_pPilotLampCDC.FontType;
            m_ActionDataRange2Struct.m_byFontStyle = GetFontStyle(l_pPilotLampCDC.TextStyle);
            m_ActionDataRange2Struct.lineSpace = (sbyte)l_pPilotLampCDC.LineSpacing;

            #endregion Action data range 2 


            m_sOffTextData = l_sOffTextData;
            m_sOnTextData = l_sOnTextData;
            // This is the padding that, together with one terminating byte, rounds the OFF text
            // slot up to a multiple of four. A 5-byte text gives 2 + 5 + 1 = 8, an 8-byte text
            // gives 3 + 8 + 1 = 12, and an empty text gives 4. GetSize uses the same formula for
            // both labels.
            int l_iAlignment = 3 - (m_OFFEncoding.GetByteCount(m_sOffTextData) % 4);


            m_WinFontOFFCDC = l_pPilotLampCDC.WinFontOFFCDC;
            m_WinFontONCDC = l_pPilotLampCDC.WinFontONCDC;


            BitmapDataCreator monoFontGenerator;
            int l_iFontBitmapDataSizeOFF = 0;
            // For Windows fonts, each label is rendered to a bitmap from a TextCDC built from the
            // lamp CDC, carrying that state's font and label text. The bitmap dimensions go both
            // into the font bitmap header and into the CDC's BmpSize.
            if (m_bIsWindowsFont)
            {
                m_sFontOFFTypeFaceName = Helper.GetEnglishFontName(m_WinFontOFFCDC.FaceName);
                var echoEncode = Helper.GetEncodingForFontName(true);
                TextCDC objPartLabelCDC = new TextCDC(l_pPilotLampCDC);
                objPartLabelCDC.WinFontCDC = new WindowsFontCDC(l_pPilotLampCDC.WinFontOFFCDC);
                objPartLabelCDC.Text = l_pPilotLampCDC.OFFLabel;
                monoFontGenerator = new BitmapDataCreator(objPartLabelCDC);
                pBmpDataOFF = monoFontGenerator.GenerateBitmapDataArray(IsPartLibrary);
                m_FontBitmapDataOFF.BitmapDataSize = monoFontGenerator.BitmapDataSize;
                m_FontBitmapDataOFF.BitmapSizeX = monoFontGenerator.BitmapSizeX;
                m_FontBitmapDataOFF.BitmapSizeY = monoFontGenerator.BitmapSizeY;

                l_pPilotLampCDC.WinFontOFFCDC.BmpSize = new Size((int)monoFontGenerator.BitmapSizeX, (int)monoFontGenerator.BitmapSizeY);
                int l_iLen = echoEncode.GetByteCount(m_sFontOFFTypeFaceName);
                // The face name slot is padded the same way as the text slot. Its length becomes
                // the next multiple of four strictly above the byte count: 5 gives 8, 8 gives 12,
                // 0 gives 4.
                int l_iLenWOAlignment = l_iLen + (4 - l_iLen % 4);
                m_uiBitmapDataSizeOFF = (uint)pBmpDataOFF.Length;
                // This is the whole OFF font block: the bitmap header, the bitmap bytes, the font
                // data struct and the padded face name. Only the text data pointer uses it;
                // GetSize recomputes the block independently.
                l_iFontBitmapDataSizeOFF = Marshal.SizeOf(m_FontBitmapDataOFF) + (int)m_FontBitmapDataOFF.BitmapDataSize
                                           + Marshal.SizeOf(m_FontOFFData) + l_iLenWOAlignment;

                m_sFontONTypeFaceName = Helper.GetEnglishFontName(m_WinFontONCDC.FaceName);
                TextCDC objPartLabelCDCON = new TextCDC(l_pPilotLampCDC);
                objPartLabelCDCON.WinFontCDC = new WindowsFontCDC(l_pPilotLampCDC.WinFontONCDC);
                objPartLabelCDCON.Text = l_pPilotLampCDC.ONLabel;
                monoFontGenerator = new BitmapDataCreator(objPartLabelCDCON);
                pBmpDataON = monoFontGenerator.GenerateBitmapDataArray(IsPartLibrary);
                m_FontBitmapDataON.BitmapDataSize = monoFontGenerator.BitmapDataSize;
                m_FontBitmapDataON.BitmapSizeX = monoFontGenerator.BitmapSizeX;
                m_FontBitmapDataON.BitmapSizeY = monoFontGenerator.BitmapSizeY;
                l_pPilotLampCDC.WinFontONCDC.BmpSize = new Size((int)monoFontGenerator.BitmapSizeX, (int)monoFontGenerator.BitmapSizeY);

                // The ON bitmap size is recorded for GetSize, but no ON block size is computed
                // here, because the text data pointer only spans the OFF data.
                m_uiBitmapDataSizeON = m_FontBitmapDataON.BitmapDataSize;


                // The text point for Windows fonts is placed using the OFF bitmap's dimensions
                // inside the Point1 to Point2 region.
                SetTextStartPointXYForWinFont(l_pPilotLampCDC);

            }
            else
            {
                // Non-Windows fonts clear the CDC's bitmap sizes, so no stale Windows font
                // dimensions remain on the CDC.
                l_pPilotLampCDC.WinFontOFFCDC.BmpSize = new Size();
                l_pPilotLampCDC.WinFontONCDC.BmpSize = new Size();
            }
            int l_iByteCount = 1;
            // The pointer is the OFF text slot plus the OFF font block, in four-byte words. With a
            // 5-byte OFF text and no Windows font, (2 + 5 + 0 + 1) / 4 gives 2.
            m_ActionDataRange2Struct.m_nTextDataPointer = (short)((l_iAlignment + m_OFFEncoding.GetByteCount(m_sOffTextData)
                                                                      + l_iFontBitmapDataSizeOFF + l_iByteCount) / 4);

            // The blink device is resolved from the CDC's reference device address into the struct
            // that Write emits through WriteDeviceData. GetData only restores it when the mode is
            // blink.
            SerializationManager.Default.GetDeviceInfo(l_pPilotLampCDC.SReferenceOrTriggerDevice, ref m_ActionDataRange1Struct.m_BlinkDeviceInfo);
            objTriggerConditionManagerSO.SetInputTriggerData((l_pPartLabelCDC).TriggerConditionCDC, "");
    
            objTriggerConditionManagerSO.SetVisibleTriggerData((l_pPartLabelCDC).TriggerConditionCDC);

            // The trigger size is stored after both trigger data calls so that it covers what they
            // set. Write emits it ahead of the membrane switch byte and the trigger data itself.
            objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition =
               (short)objTriggerConditionManagerSO.GetTriggerObjectSize();
            // The part-library backup runs last and only acts for part libraries that are not on
            // their first save. Its keep-device step takes range 1 by reference and may change it.
            SetBackupDeviceDataForPartLibrary(l_pPartLabelCDC);
        }
        /// <summary>
        /// Measures the OFF text for non-Windows fonts and sets the text point inside the lamp
        /// region. If no measurement is needed, or the font is a Windows font outside the
        /// text-browser path, width and height stay 0.
        /// </summary>
        private void SetTextPointExceptWindowsFont(PartLabelCDC partLabelCDC, string offLabel)
        {
            int fontTextWidth = 0, fontTextHeight = 0;
            Size fontSize = new Size();
            int fontIndex = Helper.GetCorrectFontIndex(partLabelCDC.FontIndex,
                partLabelCDC);

            float widthMagnification = 0.0f;
            float heightMagnification = 0.0f;

            // Both magnifications start at 0 and are filled from the CDC by
            // Helper.GetMagnification before any measurement uses them.
            Helper.GetMagnification(ref widthMagnification, ref heightMagnification, partLabelCDC);

            if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
            {
                if (partLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                {

                    // Bitmap fonts are measured by drawing the OFF label with the CDC's
                    // magnifications and style. Outline fonts are measured from the outline point
                    // size instead, after converting the text to vertical form when vertical
                    // writing is checked.
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        DrawBitmapFontStruct TextStructInfo = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = offLabel,
                            fontIndex = fontIndex,
                            fontInfo = PartDataCDC.FontInfo,
                            xMagnification = widthMagnification,
                            yMagnification = heightMagnification,
                            textStyle = partLabelCDC.TextStyle,
                            textColor = Color.Black,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };

                        if (Helper.IsOutLineFont(partLabelCDC.FontType))
                        {
                            if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                            {
                                TextStructInfo.textToBeDrawn = Helper.ConvertStringToVertical(TextStructInfo.textToBeDrawn);
                            }
                            fontSize = WNV4OutlineFont.GetOutlineTextSize(
                                TextStructInfo.textToBeDrawn,
                                partLabelCDC.OutlineFontSize,
                                TextStructInfo.fontIndex,
                                partLabelCDC.VerticalWriting == eCheckState.E_CHECKED,
                                false,
                                partLabelCDC.LineSpacing);
                        }
                        else
                        {
                            fontSize = ((IGetTextSize)partLabelCDC).GetBitmapTextSize(TextStructInfo);
                        }
                        fontTextWidth = fontSize.Width;
                        fontTextHeight = fontSize.Height;
                    }
                    else if (!partLabelCDC.IsWindowsFont)
                    {
                        // Fonts that are neither bitmap nor Windows fonts are measured as stroke
                        // text from the OFF label.
                        fontSize = ((IGetTextSize)partLabelCDC).GetStrokeTextSize(offLabel);
                        fontTextWidth = fontSize.Width;
                        fontTextHeight = fontSize.Height;
                    }
                }
                else
                {
                    // With the text browser, the size is the largest text size found by the text
                    // manager for the OFF text ID, using the same magnifications, outline size and
                    // line spacing.
                    fontSize = ((IGetTextSize)partLabelCDC).GetTextMaxSizeByTextManager((int)partLabelCDC.OFFTextID,
                        1f, widthMagnification, heightMagnification,
                        partLabelCDC.OutlineFontSize, partLabelCDC.LineSpacing, null, IsPartLibrary);
                    fontTextWidth = fontSize.Width;
                    fontTextHeight = fontSize.Height;
                }
            }

            // The region comes from Point1 and Point2, which start at the origin, so the resulting
            // text point is relative to the lamp's own top-left corner.
            ButtonTextRange UiItems = new ButtonTextRange();

            UiItems.point1X = m_ActionDataRange1Struct.m_nPoint1X;
            UiItems.point1Y = m_ActionDataRange1Struct.m_nPoint1Y;
            UiItems.point2X = m_ActionDataRange1Struct.m_nPoint2X;
            UiItems.point2Y = m_ActionDataRange1Struct.m_nPoint2Y;

            ((ISetTextPoint)this).SetButtonXTextPoint(partLabelCDC, UiItems, fontTextWidth,
                ref m_ActionDataRange2Struct.m_nTextPointX);
            ((ISetTextPoint)this).SetButtonYTextPoint(partLabelCDC, UiItems, fontTextHeight, ref m_ActionDataRange2Struct.m_nTextPointY);

        }
        /// <summary>
        /// For non-library images, this copies the layer counts and entries from the representation
        /// manager's layer data into range 1 and the layer lists. Library images leave both
        /// untouched.
        /// </summary>
        public void SetLayerData(PilotLampCDC l_pPilotLampCDC)
        {
            if (eImageType.LIBRARY != l_pPilotLampCDC.ImageType)
            {
                // This writes back to the caller's CDC, so after SetData a standard-image lamp has
                // equal ON and OFF image IDs.
                l_pPilotLampCDC.OFFImageID = l_pPilotLampCDC.ONImageID;
                LayerDataCDC layerData = RepManager.RepresentationManager.Default.OnGetLayerdata(l_pPilotLampCDC);

                m_ActionDataRange1Struct.m_byOffLibraryNo = layerData.m_byOffLibraryNo;
                m_ActionDataRange1Struct.m_byOnLibraryNo = layerData.m_byOnLibraryNo;
                // Entries are appended to the existing lists, and the counts come from the same
                // layer data. Write's loops therefore find exactly these entries only if the lists
                // start empty.
                for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT offdata = layerData.m_OffLayerDataArray[i];
                    m_arrOffLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT(offdata));
                }
                for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT ondata = layerData.m_OnLayerDataArray[i];
                    m_arrOnLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT(ondata));
                }
            }
        }
        /// <summary>
        /// Registers the blink device with the read table, followed by the input trigger devices
        /// and the visible trigger devices.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            AddDeviceToReadTable(m_ActionDataRange1Struct.m_BlinkDeviceInfo, readTableSO, true, 1);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }
        /// 
        /// Function Name - GetData
        /// 
        /// <summary>
        /// This Function gets the PilotLampSO structure data to PilotLampCDC.
        /// </summary>
        /// <returns> PilotLampCDC </returns>
        /// /// 
        /// 
        /// 
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // Stores the manager so that the pre-incremented PilotLampCounter gives this component
            // its entity id; the first lamp rebuilt through one manager gets 1.
            ScreenCountManager = screenCountManager;

            PartObjectComponent pilotLampComp = new PartObjectComponent(EntityId = ++ScreenCountManager.PilotLampCounter, "PILOTLAMP");
            PartLabelCDC partLabelCDC = pilotLampComp.partDataCDC as PartLabelCDC;
            PartDataCDC cdc = pilotLampComp.partDataCDC;
            PilotLampCDC l_pPilotLampCDC = pilotLampComp.partDataCDC as PilotLampCDC;
            // The backup data is read into the CDC before the base GetData fills the common part
            // fields.
            GetBackupDeviceDataForPartLibrary(partLabelCDC);
            GetData(ref cdc);
            l_pPilotLampCDC.EntityType = eEntityType.E_PILOTLAMP;
            l_pPilotLampCDC.Comment = m_sComment;
            l_pPilotLampCDC.CurrentMode = GetCurrentMode((short)m_HeaderRangeStruct.m_iCurrentMode);

            #region --ActionDataRange1

            l_pPilotLampCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point reverses SetData's inclusive width and height. A left-top of (10,20)
            // with width 50 and height 20 gives an end of (59,39).
            l_pPilotLampCDC.ptEnd = new Point(m_ptLeftTop.X + m_ActionDataRange1Struct.m_nWidth - 1, m_ptLeftTop.Y + m_ActionDataRange1Struct.m_nHeight - 1);

            // Bit 0 with bit 1 clear means OFF mode, and bits 0 and 1 together mean blink. With
            // bit 0 clear, OperationMode keeps the value the new CDC was created with.
            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 0) && !BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 1))
            {
                l_pPilotLampCDC.OperationMode = eOperationMode.E_OFF_MODE;
            }
            else if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 0)
                            && BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 1))
            {
                l_pPilotLampCDC.OperationMode = eOperationMode.E_BLINK_MODE;
            }

            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 2))
            {
                l_pPilotLampCDC.RecoverBackground = eCheckState.E_CHECKED;
            }
            else
            {
                l_pPilotLampCDC.RecoverBackground = eCheckState.E_UNCHECKED;
            }

            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOperationMode, 3))
            {
                l_pPilotLampCDC.NotDisplayImage = eCheckState.E_CHECKED;
            }
            else
            {
                l_pPilotLampCDC.NotDisplayImage = eCheckState.E_UNCHECKED;
            }

            l_pPilotLampCDC.SetByState = GetCheckState(m_ActionDataRange1Struct.m_bySetbyState);

            // A library flag of 1 rebuilds a standard image with both IDs from the ON ID, except
            // that the OFF ID is 0 when NotDisplayImage is checked. A flag of 3 rebuilds a library
            // image. Any other value leaves ImageType and both IDs as the new CDC had them.
            switch (m_ActionDataRange1Struct.m_byLibraryOfOFF)
            {
                case 1:
                    {
                        l_pPilotLampCDC.ImageType = eImageType.E_STANDARD_IMAGE;
                        if (l_pPilotLampCDC.NotDisplayImage == eCheckState.E_CHECKED)
                        {
                            l_pPilotLampCDC.OFFImageID = 0;
                        }
                        else
                        {
                            l_pPilotLampCDC.OFFImageID = (ushort)m_ActionDataRange1Struct.m_nPartsLibraryIDON;
                        }
                        l_pPilotLampCDC.ONImageID = (ushort)m_ActionDataRange1Struct.m_nPartsLibraryIDON;
                    }
                    break;
                case 3:
                    {
                        l_pPilotLampCDC.ImageType = eImageType.LIBRARY;
                        // Outside part libraries, both picture IDs are renumbered through the
                        // picture manager. Because they are passed by ref, the struct fields
                        // themselves take the new IDs before they are copied to the CDC.
                        if (!IsPartLibrary)
                        {
                            PictureManager.PictureManager.Default.ChangePictureID(ref m_ActionDataRange1Struct.m_nPartsLibraryIDOFF);
                            PictureManager.PictureManager.Default.ChangePictureID(ref m_ActionDataRange1Struct.m_nPartsLibraryIDON);
                        }
                        l_pPilotLampCDC.OFFImageID = (ushort)m_ActionDataRange1Struct.m_nPartsLibraryIDOFF;
                        l_pPilotLampCDC.ONImageID = (ushort)m_ActionDataRange1Struct.m_nPartsLibraryIDON;
                    }
                    break;
            }

            pilotLampComp.LayerOrder = m_ActionDataRange1Struct.layerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            // GetLayerData turns the stored layer entries back into CDC colours, but only when the
            // OFF library flag is not 3.
            GetLayerData(ref partLabelCDC);

            #endregion

            #region --ActionDataRange3
            l_pPilotLampCDC.OFFLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_ActionDataRange3Struct.m_byOffTextColor);
            l_pPilotLampCDC.ONLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_ActionDataRange3Struct.m_byOnTextColor);

            #endregion

            partLabelCDC.FontType = m_ActionDataRange2Struct.m_byFontType;
            partLabelCDC.FontSizeIndex = Convert.ToInt32(m_ActionDataRange2Struct.m_byFontSize);

            // Font index and font name are derived from the stored font type, not written
            // separately.
            partLabelCDC.FontIndex = Helper.GetFontIndexByFontType(m_ActionDataRange2Struct.m_byFontType);
            partLabelCDC.FontName = Helper.GetFontNameByFontType(partLabelCDC.FontType);
            partLabelCDC.TextStyle = GetFontStyle(m_ActionDataRange2Struct.m_byFontStyle);
            partLabelCDC.LineSpacing = (int)m_ActionDataRange2Struct.lineSpace;

            // Outline fonts get their point size back from m_byOTFontSize. Other fonts restore the
            // font size index from the width byte for the stroke index, or from the font size byte
            // for any other index, along with both magnifications.
            if (Helper.IsOutLineFont(m_ActionDataRange2Struct.m_byFontType))
            {
                partLabelCDC.OutlineFontSize = (int)m_byOTFontSize;
            }
            else
            {
                if (partLabelCDC.FontIndex == MultiStateLampConstants.FONT_INDEX_STROKE)
                {
                    partLabelCDC.FontSizeIndex = (int)m_ActionDataRange2Struct.m_byWidthMagnify;
                }
                else
                {
                    partLabelCDC.FontSizeIndex = Convert.ToInt32(m_ActionDataRange2Struct.m_byFontSize);
                }

                partLabelCDC.HeightMagnification = GetMagnification(m_ActionDataRange2Struct.m_byHeightMagnify);
                partLabelCDC.WidthMagnification = GetMagnification(m_ActionDataRange2Struct.m_byWidthMagnify);

            }

            base.SetTextAlignment(ref partLabelCDC, m_ActionDataRange2Struct.m_byAlignText);
            partLabelCDC.UseTextBrowser = (eCheckState)m_ActionDataRange2Struct.m_bySwitchLanguage;
            // The security group is rebuilt with 0xFFFF as the default, the same value the struct
            // constructor gives passwordDisplay.
            partLabelCDC.DisplaySecurity = Helper.GetSecurityGroup(m_ActionDataRange2Struct.passwordDisplay, 0xFFFF);
            partLabelCDC.ONTextID = (ulong)m_ActionDataRange2Struct.m_nONTextID;
            partLabelCDC.OFFTextID = (ulong)m_ActionDataRange2Struct.m_nOFFTextID;
            partLabelCDC.OFFLabel = m_sOffTextData;
            partLabelCDC.ONLabel = m_sOnTextData;

            l_pPilotLampCDC.WinFontOFFCDC = m_WinFontOFFCDC;
            l_pPilotLampCDC.WinFontONCDC = m_WinFontONCDC;
            // For the Windows font index, face names and bitmap sizes are copied from the read
            // state into the CDC's ON and OFF font descriptors.
            if (partLabelCDC.FontIndex == MultiStateLampConstants.FONT_INDEX_WINDOWS)
            {
                GetWindowsFontDataForONOFFText(partLabelCDC, m_sFontOFFTypeFaceName, m_sFontONTypeFaceName);
                partLabelCDC.WinFontOFFCDC.BmpSize = m_szOFFWinFontSize;
                partLabelCDC.WinFontONCDC.BmpSize = m_szONWinFontSize;
            }
            l_pPilotLampCDC.IsWindowsFont = m_bIsWindowsFont;

            // The combined Windows font size takes the larger width and the larger height
            // separately. An OFF bitmap of 40x16 and an ON bitmap of 32x20 give 40x20.
            int l_iWinFontWidth = (int)m_szOFFWinFontSize.Width > (int)m_szONWinFontSize.Width ? (int)m_szOFFWinFontSize.Width : (int)m_szONWinFontSize.Width;
            int l_iWinFontHeight = (int)m_szOFFWinFontSize.Height > (int)m_szONWinFontSize.Height ? (int)m_szOFFWinFontSize.Height : (int)m_szONWinFontSize.Height;

            l_pPilotLampCDC.WindowsFont = new Size(l_iWinFontWidth, l_iWinFontHeight);

            // The blink device is turned back into an address string only in blink mode. In any
            // other mode SReferenceOrTriggerDevice keeps its default.
            if (l_pPilotLampCDC.OperationMode == eOperationMode.E_BLINK_MODE)
            {
                string l_sBIT_R_RW = "BIT_R_RW";
                l_pPilotLampCDC.SReferenceOrTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    m_ActionDataRange1Struct.m_BlinkDeviceInfo, l_sBIT_R_RW);
            }

            objTriggerConditionManagerSO.GetInputTriggerData(partLabelCDC.TriggerConditionCDC, "");
            objTriggerConditionManagerSO.GetVisibleTriggerData(partLabelCDC.TriggerConditionCDC);

            // The component's start and end points are copied from the CDC after base GetData and
            // the end point calculation above have set them.
            pilotLampComp.StartPoint = new Point(partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y);
            pilotLampComp.EndPoint = new Point(partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y);
            return pilotLampComp;
        }

        /// <summary>
        /// Sets FontName from the font index. An index outside the listed constants leaves FontName
        /// unchanged.
        /// </summary>
        private void GetFontName(PilotLampCDC l_pPilotLampCDC)
        {
            switch (l_pPilotLampCDC.FontIndex)
            {
                case MultiStateLampConstants.FONT_INDEX_EURPOEAN:
                    {
                        l_pPilotLampCDC.FontName = "Western";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_JAPANESE:
                    {
                        l_pPilotLampCDC.FontName = "Japanese";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_CHINESE:
                    {
                        l_pPilotLampCDC.FontName = "Simplified Chinese";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_TAINWANESE:
                    {
                        l_pPilotLampCDC.FontName = "Traditional Chinese";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_KOREAN:
                    {
                        l_pPilotLampCDC.FontName = "Hangul";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_CENTRAL_EUROPEAN:
                    {
                        l_pPilotLampCDC.FontName = "Central European";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_BALTIC:
                    {
                        l_pPilotLampCDC.FontName = "Baltic";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_CYRILLIC:
                    {
                        l_pPilotLampCDC.FontName = "Cyrillic";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_WINDOWS:
                    {
                        l_pPilotLampCDC.FontName = "Windows";
                    }
                    break;

                case MultiStateLampConstants.FONT_INDEX_STROKE:
                    {
                        l_pPilotLampCDC.FontName = "Stroke";
                    }
                    break;
            }
        }
        /// <summary>
        /// Fills two link entries. The parts link points at a_uiPartsDataPtr. The action link
        /// points past the base part data and the visible trigger data, which Write emits before
        /// this class's own header.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)eLinkDataType.PARTS_LINK;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            // The parts link takes its part number from the base class header, while the action
            // link below uses this class's header.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // The pointer parameter is passed by value, so the addition only moves the action
            // link's target. With a pointer of 100, a base size of 40 and a visible trigger size
            // of 12, the action link points at 152.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();//visible trigger link
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)eLinkDataType.ACTION_LINK;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = eGroupType.PILOT_LAMP;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }
        /// <summary>
        /// Emits, in this order: the base data, the visible trigger data, the header with name and
        /// comment, range 1, the OFF and ON layer entries, range 3, the trigger block, range 2,
        /// then the OFF and ON text sections. Read consumes them in exactly this sequence.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            // ActionDataRange1
            bw.WriteShort(m_ActionDataRange1Struct.m_nPoint1X);
            bw.WriteShort(m_ActionDataRange1Struct.m_nPoint1Y);
            bw.WriteShort(m_ActionDataRange1Struct.m_nPoint2X);
            bw.WriteShort(m_ActionDataRange1Struct.m_nPoint2Y);
            bw.WriteByte(m_ActionDataRange1Struct.m_byOperationMode);
            bw.WriteByte(m_ActionDataRange1Struct.m_bySetbyState);
            bw.WriteByte(m_ActionDataRange1Struct.layerFlg);
            bw.WriteByte(m_ActionDataRange1Struct.dummy1);
            // The device data sits between dummy1 and the width, where the struct keeps
            // m_BlinkDeviceInfo, so the width and everything after it follow the device bytes.
            WriteDeviceData(ref bw, m_ActionDataRange1Struct.m_BlinkDeviceInfo);
            bw.WriteShort(m_ActionDataRange1Struct.m_nWidth);
            bw.WriteShort(m_ActionDataRange1Struct.m_nHeight);
            bw.WriteShort(m_ActionDataRange1Struct.m_nPartsLibraryIDOFF);
            bw.WriteShort(m_ActionDataRange1Struct.m_nPartsLibraryIDON);
            bw.WriteByte(m_ActionDataRange1Struct.m_byLibraryOfOFF);
            bw.WriteByte(m_ActionDataRange1Struct.m_byLibraryOfON);
            bw.WriteByte(m_ActionDataRange1Struct.m_byOffLibraryNo);
            bw.WriteByte(m_ActionDataRange1Struct.m_byOnLibraryNo);

            int iLayerNo, i;
            
            // Each loop indexes the layer list up to its count, so the lists must hold at least
            // that many entries. The dummy byte of each entry is written as well, giving four
            // bytes per layer.
            for (iLayerNo = Convert.ToInt32(m_ActionDataRange1Struct.m_byOffLibraryNo), i = 0; i < iLayerNo; i++)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }
            for (iLayerNo = Convert.ToInt32(m_ActionDataRange1Struct.m_byOnLibraryNo), i = 0; i < iLayerNo; i++)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }

            // ActionDataRange3
            bw.WriteByte(m_ActionDataRange3Struct.m_byOffTextColor);
            // Range 3 is four bytes: the two colour indexes and the short that follows them.
            bw.WriteByte(m_ActionDataRange3Struct.m_byOnTextColor);
            bw.WriteShort(m_ActionDataRange3Struct.m_nDummy2);

            // TriggerData
            bw.WriteShort(objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition);
            // The size short is followed by the membrane switch and dummy bytes, as Read takes them.
            bw.WriteByte(objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch);
            bw.WriteByte(objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);

            // ActionDataRange2
            bw.WriteShort(m_ActionDataRange2Struct.m_nTextPointX);
            bw.WriteShort(m_ActionDataRange2Struct.m_nTextPointY);
            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy3);
            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy4);
            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy5);
            bw.WriteByte(m_ActionDataRange2Struct.m_byFontSize);
            bw.WriteByte(m_ActionDataRange2Struct.m_byFontType);

            bw.WriteByte(m_ActionDataRange2Struct.m_byFontStyle);
            // An outline font that is not a Windows font writes the two-byte point size in place
            // of the two magnify bytes. ReadActionDataRange2Struct takes the same branch by
            // comparing the font type, because it runs before m_bIsWindowsFont is known.
            if (Helper.IsOutLineFont(m_ActionDataRange2Struct.m_byFontType) && !m_bIsWindowsFont)
            {
                bw.WriteShort(m_byOTFontSize); // direct
            }
            else
            {
                bw.WriteByte(m_ActionDataRange2Struct.m_byHeightMagnify);
                bw.WriteByte(m_ActionDataRange2Struct.m_byWidthMagnify);
            }
            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy6);
            bw.WriteByte(m_ActionDataRange2Struct.m_byAlignText);
            bw.WriteByte(m_ActionDataRange2Struct.m_byRotation);
            bw.WriteSByte(m_ActionDataRange2Struct.lineSpace);
            bw.WriteByte(m_ActionDataRange2Struct.m_bySwitchLanguage);
            bw.WriteByte(m_ActionDataRange2Struct.dummy9);
            bw.WriteUShort(m_ActionDataRange2Struct.passwordDisplay);
            bw.WriteShort(m_ActionDataRange2Struct.m_nONTextID);
            bw.WriteShort(m_ActionDataRange2Struct.m_nOFFTextID);
            bw.WriteShort(m_ActionDataRange2Struct.m_nDummy8);
            bw.WriteShort(m_ActionDataRange2Struct.m_nTextDataPointer);

            PilotLampCDC pilotLampCDC = new PilotLampCDC();
            SetTextAlignment(ref pilotLampCDC, m_ActionDataRange2Struct.m_byAlignText);
            if (m_bIsWindowsFont)
            {
                PartLabelCDC partLabelCDC = new PartLabelCDC();
                base.SetTextAlignment(ref partLabelCDC, m_ActionDataRange2Struct.m_byAlignText);

                // The Windows OFF block is the bitmap header, the raw bitmap bytes and then the
                // font data, written before the OFF label. ReadOffTextData reads it in this order
                // and discards the bitmap bytes.
                bw.WriteUInt(m_FontBitmapDataOFF.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeY);
                bw.WriteByte(m_FontBitmapDataOFF.Compression);
                bw.WriteByte(m_FontBitmapDataOFF.Colors);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy1);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy2);
                for (int index = 0; index < pBmpDataOFF.Length; index++)
                {
                    bw.WriteByte(pBmpDataOFF[index]);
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


            // Both labels are written with the font index derived from the stored font type. The
            // OFF label uses the OFF encoding and the face names use the separate font-name
            // encoding.
            int l_iFontIndex = Helper.GetFontIndexByFontType(m_ActionDataRange2Struct.m_byFontType);
            Encoding l_encodingData = m_OFFEncoding;
            Encoding l_encodingData1 = Helper.GetEncodingForFontName(true);

            bw.WriteString(m_sOffTextData, l_encodingData, l_iFontIndex, false);
            if (m_bIsWindowsFont)
            {
                bw.WriteString(m_sFontOFFTypeFaceName, l_encodingData1, l_iFontIndex, false);
            }


            // write ONData
            if (m_bIsWindowsFont)
            {
                PartLabelCDC partLabelCDC = new PartLabelCDC();
                base.SetTextAlignment(ref partLabelCDC, m_ActionDataRange2Struct.m_byAlignText);

                bw.WriteUInt(m_FontBitmapDataON.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeY);
                bw.WriteByte(m_FontBitmapDataON.Compression);
                bw.WriteByte(m_FontBitmapDataON.Colors);
                bw.WriteByte(m_FontBitmapDataON.Dummy1);
                bw.WriteByte(m_FontBitmapDataON.Dummy2);
                for (int index = 0; index < pBmpDataON.Length; index++)
                {
                    bw.WriteByte(pBmpDataON[index]);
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
            Encoding l_encodingDataON = m_ONEncoding;
            Encoding l_encodingDataFlag = Helper.GetEncodingForFontName(true);
            // The ON label follows the whole OFF section, so its start is the OFF text slot plus
            // the OFF font block, the span m_nTextDataPointer records.
            bw.WriteString(m_sOnTextData, l_encodingDataON, l_iFontIndex, false);
            if (m_bIsWindowsFont)
            {
                bw.WriteString(m_sFontONTypeFaceName, l_encodingDataFlag, l_iFontIndex, false);
            }
        }
        /// <summary>
        /// Reads the record in Write's order. The text sections depend on m_bIsWindowsFont, which
        /// is derived from range 2 just before they are read.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);

            objTriggerConditionManagerSO.ReadVisibleTriggerData(ref br);

            // HeaderRange
            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();

            // ActionDataRange1
            ReadActionDataRange1Struct(br);

            // The layer entries must be read right after range 1, because their counts come from
            // the last two bytes of that range.
            ReadLayerData(br);

            // ActionDataRange3
            m_ActionDataRange3Struct.m_byOffTextColor = br.ReadByte();
            m_ActionDataRange3Struct.m_byOnTextColor = br.ReadByte();
            m_ActionDataRange3Struct.m_nDummy2 = br.ReadShort();

            // TriggerData
            objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
            objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch = br.ReadByte();
            objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = br.ReadByte();
            objTriggerConditionManagerSO.ReadTriggerData(ref br, "");

            // ActionDataRange2
            ReadActionDataRange2Struct(br);

            // Only a font type of exactly 16 turns m_bIsWindowsFont on. This decides whether the
            // font blocks and face names are read in the two text sections that follow.
            m_bIsWindowsFont = (m_ActionDataRange2Struct.m_byFontType == 16) ? true : false;

            ReadOffTextData(br);
            ReadOnTextData(br);
        }

        #region --Helpers--

        /// <summary>
        /// Reads range 1 field by field in Write's order, taking the device data through
        /// ReadDeviceData between dummy1 and the width.
        /// </summary>
        protected virtual void ReadActionDataRange1Struct(BinaryReaderEx br)
        {
            m_ActionDataRange1Struct.m_nPoint1X = br.ReadShort();
            m_ActionDataRange1Struct.m_nPoint1Y = br.ReadShort();
            m_ActionDataRange1Struct.m_nPoint2X = br.ReadShort();
            m_ActionDataRange1Struct.m_nPoint2Y = br.ReadShort();
            m_ActionDataRange1Struct.m_byOperationMode = br.ReadByte();
            m_ActionDataRange1Struct.m_bySetbyState = br.ReadByte();
            m_ActionDataRange1Struct.layerFlg = br.ReadByte();
            m_ActionDataRange1Struct.dummy1 = br.ReadByte();
            m_ActionDataRange1Struct.m_BlinkDeviceInfo = ReadDeviceData(br);
            m_ActionDataRange1Struct.m_nWidth = br.ReadShort();
            m_ActionDataRange1Struct.m_nHeight = br.ReadShort();
            m_ActionDataRange1Struct.m_nPartsLibraryIDOFF = br.ReadShort();
            m_ActionDataRange1Struct.m_nPartsLibraryIDON = br.ReadShort();
            m_ActionDataRange1Struct.m_byLibraryOfOFF = br.ReadByte();
            m_ActionDataRange1Struct.m_byLibraryOfON = br.ReadByte();
            m_ActionDataRange1Struct.m_byOffLibraryNo = br.ReadByte();
            m_ActionDataRange1Struct.m_byOnLibraryNo = br.ReadByte();
        }

        /// <summary>
        /// Appends one entry per count to each list. Called on a freshly built object, the lists
        /// then hold exactly the counted entries that Write and GetLayerData index.
        /// </summary>
        protected virtual void ReadLayerData(BinaryReaderEx br)
        {
            for (int i = 0; i < m_ActionDataRange1Struct.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offData = new LayerDataCDC.LAYERDATA_STRUCT();
                offData.m_byFgColor = br.ReadByte();
                offData.m_byBgColor = br.ReadByte();
                offData.m_byDummy = br.ReadByte();
                offData.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(offData);
            }

            for (int i = 0; i < m_ActionDataRange1Struct.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onData = new LayerDataCDC.LAYERDATA_STRUCT();
                onData.m_byFgColor = br.ReadByte();
                onData.m_byBgColor = br.ReadByte();
                onData.m_byDummy = br.ReadByte();
                onData.m_byPattern = br.ReadByte();
                m_arrOnLayerData.Add(onData);
            }
        }

        protected virtual void ReadActionDataRange2Struct(BinaryReaderEx br)
        {
            m_ActionDataRange2Struct.m_nTextPointX = br.ReadShort();
            m_ActionDataRange2Struct.m_nTextPointY = br.ReadShort();
            m_ActionDataRange2Struct.m_byDummy3 = br.ReadByte();
            m_ActionDataRange2Struct.m_byDummy4 = br.ReadByte();
            m_ActionDataRange2Struct.m_byDummy5 = br.ReadByte();
            m_ActionDataRange2Struct.m_byFontSize = br.ReadByte();
            m_ActionDataRange2Struct.m_byFontType = br.ReadByte();
            m_ActionDataRange2Struct.m_byFontStyle = br.ReadByte();

            // The branch matches Write's: an outline font type other than the Windows font type
            // holds a two-byte point size, and any other type holds the two magnify bytes.
            if (Helper.IsOutLineFont(m_ActionDataRange2Struct.m_byFontType) &&
                m_ActionDataRange2Struct.m_byFontType != ConfigurationDataBase.Default.GetFontType(MultiStateLampConstants.FONT_INDEX_WINDOWS))
            {
                m_byOTFontSize = br.ReadShort();
            }
            else
            {
                m_ActionDataRange2Struct.m_byHeightMagnify = br.ReadByte();
                m_ActionDataRange2Struct.m_byWidthMagnify = br.ReadByte();
            }

            m_ActionDataRange2Struct.m_byDummy6 = br.ReadByte();
            m_ActionDataRange2Struct.m_byAlignText = br.ReadByte();
            m_ActionDataRange2Struct.m_byRotation = br.ReadByte();
            m_ActionDataRange2Struct.lineSpace = br.ReadSByte();
            m_ActionDataRange2Struct.m_bySwitchLanguage = br.ReadByte();
            m_ActionDataRange2Struct.dummy9 = br.ReadByte();
            m_ActionDataRange2Struct.passwordDisplay = br.ReadUShort();
            m_ActionDataRange2Struct.m_nONTextID = br.ReadShort();
            m_ActionDataRange2Struct.m_nOFFTextID = br.ReadShort();
            m_ActionDataRange2Struct.m_nDummy8 = br.ReadShort();
            m_ActionDataRange2Struct.m_nTextDataPointer = br.ReadShort();
        }

        protected virtual void ReadOffTextData(BinaryReaderEx br)
        {

            Encoding l_OldEncoingFormat;


            int l_iFontIndex;
            if (m_bIsWindowsFont)
            {
                m_FontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataOFF.Compression = br.ReadByte();
                m_FontBitmapDataOFF.Colors = br.ReadByte();
                m_FontBitmapDataOFF.Dummy1 = br.ReadByte();
                m_FontBitmapDataOFF.Dummy2 = br.ReadByte();

                // The bitmap bytes are consumed and discarded. Only the header sizes are kept, for
                // GetData's BmpSize and for GetSize's m_uiBitmapDataSizeOFF.
                for (uint index = 0; index < m_FontBitmapDataOFF.BitmapDataSize; index++)
                {
                    br.ReadByte();
                }

                m_szOFFWinFontSize.Width = (int)m_FontBitmapDataOFF.BitmapSizeX;
                m_szOFFWinFontSize.Height = (int)m_FontBitmapDataOFF.BitmapSizeY;
                m_uiBitmapDataSizeOFF = m_FontBitmapDataOFF.BitmapDataSize;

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
            // The font index comes from the stored font type, and the encoding uses the character
            // set from the font data. For non-Windows fonts that character set is whatever
            // m_FontOFFData already held, since nothing was read into it here.
            l_iFontIndex = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.m_byFontType,
                eEntityType.E_PILOTLAMP);
            m_OFFEncoding = Helper.GetEncoding(l_iFontIndex, eEntityType.E_PILOTLAMP,
                m_FontOFFData.CharSet, isPartLibrary);
            m_sOffTextData = br.ReadString(m_OFFEncoding);
            if (m_bIsWindowsFont)
            {
                // The face name is read with the font-name encoding that Write used for it, not
                // with the label encoding.
                l_OldEncoingFormat = Helper.GetEncodingForFontName(true);
                m_sFontOFFTypeFaceName = br.ReadString(l_OldEncoingFormat);
            }
        }

        /// <summary>
        /// Mirrors ReadOffTextData for the ON section, which starts right after the OFF face name
        /// or, for non-Windows fonts, right after the OFF label.
        /// </summary>
        protected virtual void ReadOnTextData(BinaryReaderEx br)
        {

            Encoding l_OldEncoingFormat;
            int l_iFontIndex;
            if (m_bIsWindowsFont)
            {
                m_FontBitmapDataON.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataON.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataON.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataON.Compression = br.ReadByte();
                m_FontBitmapDataON.Colors = br.ReadByte();
                m_FontBitmapDataON.Dummy1 = br.ReadByte();
                m_FontBitmapDataON.Dummy2 = br.ReadByte();

                for (uint index = 0; index < m_FontBitmapDataON.BitmapDataSize; index++)
                {
                    br.ReadByte();
                }

                m_szONWinFontSize.Width = (int)m_FontBitmapDataON.BitmapSizeX;
                m_szONWinFontSize.Height = (int)m_FontBitmapDataON.BitmapSizeY;
                m_uiBitmapDataSizeON = m_FontBitmapDataON.BitmapDataSize;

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
            l_iFontIndex = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.m_byFontType,
                eEntityType.E_PILOTLAMP);
            m_ONEncoding = Helper.GetEncoding(l_iFontIndex, eEntityType.E_PILOTLAMP, m_FontONData.CharSet, isPartLibrary);

            m_sOnTextData = br.ReadString(m_ONEncoding);
            if (m_bIsWindowsFont)
            {
                l_OldEncoingFormat = Helper.GetEncodingForFontName(true);
                m_sFontONTypeFaceName = br.ReadString(l_OldEncoingFormat);
            }
        }

        /// <summary>
        /// Totals every block Write emits for this part, plus the base size and, on the RHMI240_320
        /// screen type, the library screen group struct. Both encodings must be set before this
        /// runs, because the label byte counts use them.
        /// </summary>
        public override uint GetSize()
        {
            uint l_uiTotalSize = 0;
            int l_iFontBitmapDataSizeOFF = 0;
            int l_iFontBitmapDataSizeON = 0;

            int l_iOffTextSize = m_OFFEncoding.GetByteCount(m_sOffTextData);
            // Each label slot is its byte count plus this padding plus one byte. A 5-byte label
            // takes 8 bytes, a 12-byte label 16, an empty one 4.
            int l_iAlignmentOFF = 3 - (l_iOffTextSize % 4);



            int l_iONTextSize = m_ONEncoding.GetByteCount(m_sOnTextData);
            int l_iAlignmentON = 3 - (l_iONTextSize % 4);

            if (m_bIsWindowsFont)
            {
                // The font blocks are counted only for Windows fonts: bitmap header, bitmap data
                // size, font data struct and the padded face name, once for OFF and once for ON.
                int l_iLength = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontOFFTypeFaceName);
                int l_iLengthWOAlignment = l_iLength + (4 - l_iLength % 4);

                l_iFontBitmapDataSizeOFF = Marshal.SizeOf(new FONT_BITMAPDATA_STRUCT()) + (int)m_uiBitmapDataSizeOFF
                                           + Marshal.SizeOf(new FONT_DATA_STRUCT()) + l_iLengthWOAlignment;

                l_iLength = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontONTypeFaceName);
                l_iLengthWOAlignment = l_iLength + (4 - l_iLength % 4);
                l_iFontBitmapDataSizeON = Marshal.SizeOf(new FONT_BITMAPDATA_STRUCT()) + (int)m_uiBitmapDataSizeON
                                           + Marshal.SizeOf(new FONT_DATA_STRUCT()) + l_iLengthWOAlignment;
            }
            var LayerData = new LayerDataCDC.LAYERDATA_STRUCT();
            // Layer entries add the marshalled LAYERDATA_STRUCT size once per counted entry, and
            // the trigger info struct is added on top of both trigger object sizes.
            l_uiTotalSize = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() + Marshal.SizeOf(m_HeaderRangeStruct)
                    + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) + GetActionDataRange1Size()
                    + Marshal.SizeOf(LayerData) * m_ActionDataRange1Struct.m_byOffLibraryNo
                    + Marshal.SizeOf(LayerData) * m_ActionDataRange1Struct.m_byOnLibraryNo
                    + Marshal.SizeOf(m_ActionDataRange3Struct) + GetActionDataRange2Size() + l_iOffTextSize + l_iAlignmentOFF + 1
                    + l_iFontBitmapDataSizeOFF + l_iONTextSize + l_iAlignmentON + 1
                    + l_iFontBitmapDataSizeON + Marshal.SizeOf(objTriggerConditionManagerSO.m_TriggerInfo));

            // The screen type is compared as a string against the enum name. Only the RHMI240_320
            // type adds the library screen group struct.
            if (string.Equals(eScreenType.RHMI240_320.ToString(), GetScreenType()))
            {
                l_uiTotalSize += (uint)Marshal.SizeOf(m_LibScreenGroupDataStruct);
            }

            return l_uiTotalSize;
        }
        /// <summary>
        /// Rebuilds a LayerDataCDC from the counts and stored entries and hands it to the
        /// representation manager, which sets the CDC's colours. This happens only when the OFF
        /// library flag is not 3; the dummy byte of each entry is not carried over.
        /// </summary>
        public void GetLayerData(ref PartLabelCDC l_pPartLabelCDC)
        {
            if (3 != m_ActionDataRange1Struct.m_byLibraryOfOFF) //whether lib or pict
            {
                int iIndex;
                LayerDataCDC layerObject = new LayerDataCDC();
                layerObject.m_byOffLibraryNo = m_ActionDataRange1Struct.m_byOffLibraryNo;
                layerObject.m_byOnLibraryNo = m_ActionDataRange1Struct.m_byOnLibraryNo;
                layerObject.m_nPartLibraryID = m_ActionDataRange1Struct.m_nPartsLibraryIDOFF;
                layerObject.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (iIndex = 0; iIndex < layerObject.m_byOffLibraryNo; iIndex++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT offLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                    offLayerData.m_byBgColor = m_arrOffLayerData[iIndex].m_byBgColor;
                    offLayerData.m_byFgColor = m_arrOffLayerData[iIndex].m_byFgColor;
                    offLayerData.m_byPattern = m_arrOffLayerData[iIndex].m_byPattern;
                    layerObject.m_OffLayerDataArray.Add(offLayerData);
                }
                layerObject.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (iIndex = 0; iIndex < layerObject.m_byOnLibraryNo; iIndex++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT onLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                    onLayerData.m_byBgColor = m_arrOnLayerData[iIndex].m_byBgColor;
                    onLayerData.m_byFgColor = m_arrOnLayerData[iIndex].m_byFgColor;
                    onLayerData.m_byPattern = m_arrOnLayerData[iIndex].m_byPattern;
                    layerObject.m_OnLayerDataArray.Add(onLayerData);
                }

                RepManager.RepresentationManager.Default.OnSetColorsFromLayerdata(layerObject, ref l_pPartLabelCDC);

            }
        }
        /// <summary>
        /// Decodes the alignment byte for horizontal position: bit 0 gives left, or START when bit
        /// 3 is also set, bit 1 gives right, and neither gives NOT_USED.
        /// </summary>
        public void SetTextAlignment(ref PilotLampCDC a_pilotLampCDC, byte a_byAlignText)
        {
            a_pilotLampCDC.TextAlignHorizontal = eTextAlign.NOT_USED;
            if (BitOperations.GetBitAtPosition(a_byAlignText, 0))
            {
                a_pilotLampCDC.TextAlignHorizontal = (BitOperations.GetBitAtPosition(a_byAlignText, 3)) ? (eTextAlign.START) : (eTextAlign.E_ALIGN_LEFT);
            }
            else if (BitOperations.GetBitAtPosition(a_byAlignText, 1))
            {
                a_pilotLampCDC.TextAlignHorizontal = (eTextAlign.E_ALIGN_RIGHT);
            }

            // Vertical position defaults to centre. Bit 4 gives top, or END when bit 7 is also
            // set, and bit 5 gives bottom. An alignment byte of 0x11 therefore decodes to left and
            // top.
            a_pilotLampCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            if (BitOperations.GetBitAtPosition(a_byAlignText, 4))
            {
                a_pilotLampCDC.TextAlignVertical = (BitOperations.GetBitAtPosition(a_byAlignText, 7)) ? (eTextAlign.END) : (eTextAlign.E_ALIGN_TOP);
            }
            else if (BitOperations.GetBitAtPosition(a_byAlignText, 5))
            {
                a_pilotLampCDC.TextAlignVertical = (eTextAlign.E_ALIGN_BOTTOM);
            }
        }

        #endregion Helpers

        #region --GetSize--

        public int GetActionDataRange1Size()
        {
            // Range 1 is counted field by field, with a literal 2 for the layer flag and dummy
            // byte. That is 24 bytes plus the marshalled DEVICE_STRUCT, which matches the bytes
            // Write emits and leaves out any struct padding.
            return Marshal.SizeOf(m_ActionDataRange1Struct.m_nPoint1X)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nPoint1Y)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nPoint2X)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nPoint2Y)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_byOperationMode)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_bySetbyState)
                   + 2
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_BlinkDeviceInfo)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nWidth)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nHeight)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nPartsLibraryIDOFF)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_nPartsLibraryIDON)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_byLibraryOfOFF)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_byLibraryOfON)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_byOffLibraryNo)
                   + Marshal.SizeOf(m_ActionDataRange1Struct.m_byOnLibraryNo);
        }

        public int GetActionDataRange2Size()
        {
            // Range 2 totals 28 bytes: seven two-byte fields and fourteen one-byte fields. It
            // stays 28 for outline fonts, because the two-byte point size written there takes the
            // place of the two magnify bytes.
            return Marshal.SizeOf(m_ActionDataRange2Struct.m_nTextPointX)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_nTextPointY)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byDummy3)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byDummy4)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byDummy5)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byFontSize)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byFontType)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byFontStyle)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byHeightMagnify)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byWidthMagnify)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byDummy6)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byAlignText)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_byRotation)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.lineSpace)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_bySwitchLanguage)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.dummy9)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.passwordDisplay)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_nONTextID)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_nOFFTextID)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_nDummy8)
                   + Marshal.SizeOf(m_ActionDataRange2Struct.m_nTextDataPointer);
        }

        #endregion GetSize


        /// <summary>
        /// Returns a shallow copy, so reference fields such as the bitmap byte arrays are shared
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// This Function set button x and text point ,so that text would be at center of
        /// operation region for button in char store and change it for control point
        /// Then we intersect it with button operation region, to get final text point
        /// </summary>
        /// <param name="partLabelCDC"></param>
        private void SetTextStartPointXYForWinFont(PilotLampCDC partLabelCDC)
        {
            // The region spans Point1 to Point2, and the OFF bitmap's width and height stand in
            // for the text size. The Windows-font text point is therefore centred on the OFF
            // rendering.
            ButtonTextRange UiItems = new ButtonTextRange();
            UiItems.point1X = m_ActionDataRange1Struct.m_nPoint1X;
            UiItems.point1Y = m_ActionDataRange1Struct.m_nPoint1Y;
            UiItems.point2X = m_ActionDataRange1Struct.m_nPoint2X;
            UiItems.point2Y = m_ActionDataRange1Struct.m_nPoint2Y;
            ((ISetTextPoint)this).SetButtonXTextPoint(partLabelCDC, UiItems, (int)m_FontBitmapDataOFF.BitmapSizeX,
                ref m_ActionDataRange2Struct.m_nTextPointX);
            ((ISetTextPoint)this).SetButtonYTextPoint(partLabelCDC, UiItems, (int)m_FontBitmapDataOFF.BitmapSizeY,
                ref m_ActionDataRange2Struct.m_nTextPointY);
        }

        /// <summary>
        /// This Function sets backup device data IOLocations to part
        /// </summary>
        /// <param name="cdc">PartDataCDC.</param>
        /// <remarks>
        /// It also sets keepDevice data for text blink
        /// </remarks>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Runs only for part libraries that are not on their first save. It backs up the input
            // and visible condition data and the keep device, which is written into range 1 by
            // reference.
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                SetKeepDeviceForPartLibrary(ref m_ActionDataRange1Struct, cdc.KeepDeviceData, "");
            }
        }

        /// <summary>
        /// This Function Gets the backup device data IO locations for part
        /// </summary>
        /// <param name="cdc">PartDataCDC.</param>
        /// <remarks>
        /// It also gets keepDevice data for text blink 
        /// </remarks>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // For part libraries, restores the keep device from range 1 and the input and visible
            // condition data from the trigger manager into the CDC. GetData calls this before the
            // base GetData runs.
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(m_ActionDataRange1Struct, ref cdc.KeepDeviceData, "");
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
    }
}
