/*
 * Converts a numerical-input part between its editor object (a NumericalInputCDC inside a
 * PartObjectComponent) and a fixed binary layout of byte, short and int fields. SetData fills the
 * nested structs from the CDC and computes the range offsets. GetSize totals the same layout, and
 * Write emits it in one fixed order. Read consumes that order, and GetData(ScreenCountManager)
 * turns the structs back into a new component. Bits in alarm, actionOption, displayOption and
 * displayTypeDataType carry most check-box settings and steer several reads and writes, so every
 * setter, reader and writer of a field must agree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects;
using System.Globalization;
using WindLDR.Globals;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;

using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.PartObjects
{
    // Inside the namespace, so that WindOINV3.eFontType (an enclosing namespace) does not hide it.
    using eFontType = WindOINV3.Serialization.Shapes.eFontType;
    /// <summary>
    /// Each nested struct below mirrors one range of the stream. The class keeps one instance of
    /// each range, and the base class's objTriggerConditionManagerSO supplies the trigger data that
    /// Write places between these ranges.
    /// </summary>
    public class NumericalInputSO : DataDisplaySO
    {
        #region CONSTANTS
        /// <summary>
        /// Bytes that SetPrimaryDataRangeStructKeyPadType stores in keyPadTypeLocation.
        /// GetKeyPadLocationType compares that byte against the eKeyPadLocationType values, so a
        /// save and load round trip depends on the two sets of values matching.
        /// </summary>
        private const byte KEY_PAD_POPUP_SCREEN_DS = 0;
        private const byte KEY_PAD_CURRENT_SCREEN_DS = 1;
        private const byte KEY_PAD_STANDARD_DS = 2;
        private const byte NI_ALIGN_TEXT_LEFT_DS = 0;
        private const byte NI_ALIGN_TEXT_CENTER_DS = 1;
        private const byte NI_ALIGN_TEXT_RIGHT_DS = 2;
        private const byte NI_USE_NUMERICAL_INPUT = 0;
        private const byte NI_DISPLAY_FOR_KEYPAD = 1;
        private const byte NI_DISPLAY_MAX_DATAOVR_RANGE = 2;
        private const byte NI_DISPLAY_MIN_DATAOVR_RANGE = 3;
        /// <summary>
        /// Values of textColorReverse, used both by GetFormatPageInfo when loading and by
        /// SetPrimaryDataRangeStructFormatFields when saving. Any other stored byte leaves eReverse
        /// unchanged on load.
        /// </summary>
        private const byte REVERSE_UNCHECKED_DS = 0;
        private const byte REVERSE_CHECKED_DS = 1;
        /// <summary>
        /// Font type codes that GetFormatTabInfo and SetPrimaryDataRange2StructMagnification treat
        /// alike. For these fonts arrMagnify[0] is written as 0, and arrMagnify[1] carries
        /// FontWidth instead of a width magnification.
        /// </summary>
        private const int FONT_TYPE_STROKE = 34;
        private const int FONT_TYPE_OUTLINE = 50;
        private const int FONT_TYPE_7_SEGMENT = 66;
        /// <summary>
        /// Upper bound applied to both magnification bytes of a standard font, so a computed
        /// magnification of 12 is stored as 8.
        /// </summary>
        private const int MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT = 8;
        #endregion

        #region STRUCT DECLARATIONS

        /**			Structure for writing Header Range of NumericalInput		 **/

        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Set by SetHeaderRangeStruct to the 8-byte marshaled header plus the 4-byte-aligned
            /// part name and comment. That total is where the action range begins, and
            /// SetActionDataRangeGeneralStruct() starts displayDataPtr from it.
            /// </summary>
            public Byte headerSize;
            public Byte partID;
            /// <summary>
            /// Set by SetData from the incremented ScreenCountManager.NumericalInputSerialNo.
            /// SetPartsLinkData copies it into the category link entry.
            /// </summary>
            public Int16 partNo;
            /// <summary>
            /// Both directions convert through GetCurrentMode: SetHeaderRangeStruct when saving and
            /// GetData when loading.
            /// </summary>
            public Int16 currentMode;
            public Int16 revisionNo;

            /// <summary>
            /// The bool argument is ignored. It only gives the struct a constructor that fills
            /// these defaults instead of all zeros: revisionNo 10 and partID equal to the
            /// numerical-input part data type.
            /// </summary>
            public HEADERRANGE_STRUCT( bool dummy )
            {
                headerSize = 0;
                partID		=	(Byte)(EXT_PART_DATA_TYPE.NUMERICAL_INPUT);
                partNo		=	0;
                currentMode	=	0;
                revisionNo	=	10;
            }

            /// <summary>
            /// Boxes the source and calls MemberwiseClone, which copies field by field. This struct
            /// holds only value fields, so the copy is fully independent of the source.
            /// </summary>
            public HEADERRANGE_STRUCT( NumericalInputSO.HEADERRANGE_STRUCT headerRangeStruct )
            {
                this = (NumericalInputSO.HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        };

        /**			Structure for writing Action Data of NumericalInput		 **/

        public struct ACTIONDATARANGEGENERAL_STRUCT
        {
            /// <summary>
            /// Offsets of the later ranges, counted from the start of the header range.
            /// SetActionDataRangeGeneralStruct() sets displayDataPtr, its overload taking a CDC
            /// sets advancedDataPtr and calculatingDataPtr, and SetData sets the last two. Read
            /// only stores these values and walks the stream in order.
            /// </summary>
            public Int32 displayDataPtr;
            /// <summary>
            /// Nothing in this class assigns a value here except the constructor, so it is written
            /// as 0 and only passed through on read.
            /// </summary>
            public Int32 dummy1;
            public Int32 advancedDataPtr;
            public Int32 calculatingDataPtr;
            public Int32 appearanceDataRangePtr;
            public Int32 windowsFontRangePtr;

            public ACTIONDATARANGEGENERAL_STRUCT( bool dummy )
            {
                displayDataPtr = 0;
                dummy1 = 0;
                advancedDataPtr = 0;
                calculatingDataPtr = 0;
                appearanceDataRangePtr = 0;
                windowsFontRangePtr = 0;
            }

            public ACTIONDATARANGEGENERAL_STRUCT( NumericalInputSO.ACTIONDATARANGEGENERAL_STRUCT actionDataRangeGeneralStruct )
            {
                this = (NumericalInputSO.ACTIONDATARANGEGENERAL_STRUCT)actionDataRangeGeneralStruct.MemberwiseClone();
            }
        };//**		End structure **//

        /**			Structure for writing Primary Data of NumericalInput		 **/

        public struct PRIMARYDATARANGE_STRUCT
        {
            /// <summary>
            /// WritePrimaryDataRangeStruct emits 32 bytes for this struct: the fields in
            /// declaration order, plus one byte of arrDummy5 after floatingSymbol. In the stream,
            /// dummy4 comes after passwordInput, although it is declared before passwordDisplay.
            /// </summary>
            public Byte dummy1;
            public Byte dummy2;
            public Byte dummy3;
            /// <summary>
            /// GetOptionTabInfo loads 1 as the front layer and any other value as the back layer.
            /// SetPrimaryDataRangeStruct only ever writes 1 or 0.
            /// </summary>
            public Byte layerFlg;

            /// <summary>
            /// point1 is always written as 0. point2 holds the absolute width and height of the
            /// part's box, so GetData rebuilds the end point as the left-top corner plus point2.
            /// </summary>
            public Int16 point1X;
            public Int16 point1Y;
            public Int16 point2X;
            public Int16 point2Y;

            /// <summary>
            /// 0 means no decimal places. Any other value loads as FloatingPoints checked with that
            /// many digits, so a checked state saved with 0 digits loads back as unchecked.
            /// </summary>
            public Byte floatingDigits;
            public Byte digits;
            /// <summary>
            /// The low nibble is the data type code that GetDataType decodes (0x01, 0x02, 0x03,
            /// 0x09, 0x0A, 0x0B, 0x0D), and bit 4 selects hexadecimal display. The nibble also sets
            /// the device length in GetData(ReadTableSO). When bits 0, 2 and 3 are all set, the
            /// limit unions use their float form.
            /// </summary>
            public Byte displayTypeDataType;
            /// <summary>
            /// Bit map of this byte: bit 1 set means zeros are not suppressed, bit 2 means a
            /// reference device is used, bit 3 shows the minus sign, bit 4 adjusts the location
            /// automatically, bit 5 shows the plus sign, and bit 6 means zero is not displayed.
            /// </summary>
            public Byte displayOption;

            public Byte floatingSymbol;
            /// <summary>
            /// Only element 0 is read and written, because the stream holds a single dummy byte at
            /// this position.
            /// </summary>
            public Byte[] arrDummy5;
            public Byte errorChar;
            /// <summary>
            /// Holds an eKPDDisplayMode value as a byte. GetKeyPadDisplayMode loads any unknown
            /// value as NONE.
            /// </summary>
            public Byte kPDDisplayMode;
            public Byte textColorDisplayMode;
            public Byte plateColor;
            public Byte dummy4;
            /// <summary>
            /// Both password fields start at 65535, the same value GetFormatPageInfo passes to
            /// Helper.GetSecurityGroup when loading. When saving,
            /// SetPrimaryDataRangeStructFormatFields passes 0 instead.
            /// </summary>
            public UInt16 passwordDisplay;

            public UInt16 passwordInput;
            public Byte textColorEntryMode;
            public Byte textColorReverse;
            /// <summary>
            /// Holds 0, 1 or 2 as written by SetPrimaryDataRangeStructKeyPadType. The default is
            /// the standard keypad.
            /// </summary>
            public Byte keyPadTypeLocation;
            public Int16 screenNo;

            /// <summary>
            /// Defaults before SetData runs: digits 1, and data type 0x02, which GetDataType reads
            /// as E_DT_BIN16_PLUS. Display option 0x08 sets only bit 3, the minus sign, and the
            /// floating symbol is '.'. SetPrimaryDataRangeStructDataType changes only some bits of
            /// the data type byte, so its results assume this 0x02 starting value.
            /// </summary>
            public PRIMARYDATARANGE_STRUCT( bool dummy )
            {
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = 0;
                layerFlg = 0;

                point1X = 0;
                point1Y = 0;
                point2X = 0;
                point2Y = 0;

                floatingDigits = 0;
                digits = 1;
                displayTypeDataType = (byte)(0x02);
                displayOption = (byte)(0x08);


                floatingSymbol = (byte)( '.' );
                errorChar = 0x3f;
                arrDummy5 = new byte[5];
                kPDDisplayMode = (byte)eKPDDisplayMode.NONE;
                textColorDisplayMode = 0;
                plateColor = 0;
                dummy4 = 0;

                passwordDisplay = 65535;

                passwordInput = 65535;
                textColorEntryMode = 28;
                textColorReverse = 0;
                keyPadTypeLocation = (byte)eKeyPadLocationType.E_KPD_STANDARD;
                screenNo = 3001;
            }

            /// <summary>
            /// MemberwiseClone copies fields one by one, so the copy shares the arrDummy5 array
            /// with the source.
            /// </summary>
            public PRIMARYDATARANGE_STRUCT( NumericalInputSO.PRIMARYDATARANGE_STRUCT primaryDataRangeStruct )
            {
                this = (NumericalInputSO.PRIMARYDATARANGE_STRUCT)primaryDataRangeStruct.MemberwiseClone();
            }
        };//**		End structure **//

        /**			Structure for writing ScreenPoint of NumericalInput		 **/
        public struct SCREENPOINT_STRUCT
        {
            /// <summary>
            /// SetPrimaryDataRangeStruct fills this pair from CoordX and CoordY, and
            /// SetPrimaryDataRange2Struct then converts it in place through
            /// GetConvertedCoordinates. It is written as two shorts right after the primary range.
            /// </summary>
            public Int16 pointX;
            public Int16 pointY;

            public SCREENPOINT_STRUCT( bool dummy )
            {
                pointX = 0;
                pointY = 0;
            }

            public SCREENPOINT_STRUCT( NumericalInputSO.SCREENPOINT_STRUCT screenPointStruct )
            {
                this = (NumericalInputSO.SCREENPOINT_STRUCT)screenPointStruct.MemberwiseClone();
            }

        }

        /**			Structure for writing Primary Data 2 of NumericalInput		 **/

        public struct PRIMARYDATARANGE2_STRUCT
        {
            /// <summary>
            /// The text anchor that SetXTextPoint and SetYTextPoint compute from the act box
            /// rectangle and the CDC's horizontal and vertical alignment.
            /// </summary>
            public Int16 textPointX;
            public Int16 textPointY;
            public Byte dummy1;
            public Byte dummy2;
            public Byte dummy3;
            /// <summary>
            /// Only FontSize_13x13 or FontSize_15x23 is written, chosen by FontSizeIndex 0 or 1. On
            /// load, any value other than 13x13 becomes index 1.
            /// </summary>
            public Byte fontSize;
            /// <summary>
            /// Decides the layout of the next two bytes. Outline fonts other than the Windows font
            /// store a short outline size there, and all others store the two arrMagnify bytes. The
            /// Windows font also adds the Windows-font range at the end of the part.
            /// </summary>
            public Byte fontType;
            public Byte fontStyle;
            /// <summary>
            /// For the stroke, outline and 7-segment codes, index 0 is 0 and index 1 carries
            /// FontWidth. For the Windows font, both bytes are 255.
            /// </summary>
            public byte[] arrMagnify;//0:height 1:width

            public Byte dummy4;
            /// <summary>
            /// Written from GetTextAlignment and read back through SetTextAlignment in GetData.
            /// </summary>
            public Byte alignText;
            public Byte rotation;
            public Byte lineSpace;
            public PRIMARYDATARANGE2_STRUCT( bool dummy )
            {
                textPointX = 0;
                textPointY = 0;
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = 0;
                fontSize = (byte)eFontSize.FontSize_13x13;
                fontType = (byte)(1);
                fontStyle = (byte)eFontStyle.eNone;
                dummy4 = 0;
                alignText = (byte)eTextAlignForNonNumericalInput.eLeft;
                rotation = 0;
                lineSpace = 0;
                arrMagnify = new byte[ 2 ];
            }

            public PRIMARYDATARANGE2_STRUCT( NumericalInputSO.PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct )
            {
                this = (NumericalInputSO.PRIMARYDATARANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
            }
        };//**		End structure **//


        /**			Structure for writing Display Data Range of NumericalInput		 **/
        public struct DISPLAYDATARANGE_STRUCT
        {
            /// <summary>
            /// The box size counts both edge pixels, as |end - start| + 1. A box from x 10 to x 109
            /// is therefore 100 wide here, while point2X for the same box is 99.
            /// </summary>
            public Int16 width;
            public Int16 height;

            /// <summary>
            /// Holds the library image ID for library images. When a part is loaded outside a part
            /// library, GetLayerData remaps it in place through PictureManager.ChangePictureID.
            /// </summary>
            public Int16 partsLibraryID;
            /// <summary>
            /// Only element 0 goes into the stream, as the 2-byte dummy that
            /// GetSizeofdisplayDataRangeStruct counts.
            /// </summary>
            public Int16[] arrDummy;
            /// <summary>
            /// A value of 3 on both kinds means a library image, and 0 on both means no image. The
            /// default of 1 on both therefore loads as the standard image.
            /// </summary>
            public Byte kindOFFLibrary;
            public Byte kindONLibrary;
            /// <summary>
            /// Counts of layer entries, 4 bytes each, that follow the display range in the stream.
            /// ReadLayerData, WriteLayerData, GetLayerData, GetSize and advancedDataPtr all take
            /// their counts from these two bytes.
            /// </summary>
            public Byte offLibraryNo;
            public Byte onLibraryNo;

            public DISPLAYDATARANGE_STRUCT( bool dummy )
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                arrDummy = new Int16[ 2 ];
                kindOFFLibrary = 1;
                kindONLibrary = 1;
                offLibraryNo = 0;
                onLibraryNo = 0;
            }

            public DISPLAYDATARANGE_STRUCT( NumericalInputSO.DISPLAYDATARANGE_STRUCT displayDataRangeStruct )
            {
                this = (NumericalInputSO.DISPLAYDATARANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
            }
        };//**		End structure **//

        /**			Structure for writing Advance Data of NumericalInput		 **/
        public struct ADVANCEDATARANGE_STRUCT
        {
            /// <summary>
            /// Bit map: bit 0 means ENT moves the focus, and bit 1 means ENT updates the display.
            /// Bit 4 is the display-for-password check, which also feeds displayAst. Bit 5 turns
            /// off the touch sound, and bit 6 shows the maximum or minimum automatically.
            /// </summary>
            public Byte actionOption;
            /// <summary>
            /// Holds only the low byte of the CDC's SerialId.
            /// </summary>
            public Byte serialID;
            /// <summary>
            /// Converted with GetCheckState in both directions.
            /// </summary>
            public Byte alwaysEntryMode;
            /// <summary>
            /// Bit map: bit 0 enables the minimum, bit 1 enables the maximum, and bit 2 takes both
            /// limits from devices instead of values. Bit 3 enables the report device, bit 6
            /// display arithmetic, and bit 7 input arithmetic. The union readers and writers and
            /// GetData(ReadTableSO) branch on these bits.
            /// </summary>
            public Byte alarm;

            public ADVANCEDATARANGE_STRUCT( bool dummy )
            {
                actionOption = 0;
                serialID = 0;
                alwaysEntryMode = 0;
                alarm = 0;
            }

            public ADVANCEDATARANGE_STRUCT( NumericalInputSO.ADVANCEDATARANGE_STRUCT advanceDataRangeStruct )
            {
                this = (NumericalInputSO.ADVANCEDATARANGE_STRUCT)advanceDataRangeStruct.MemberwiseClone();
            }

        };//**		End structure **//

        /**			Structure for writing Advance Data 1 of NumericalInput		 **/
        public struct ADVANCEDATARANGE1_STRUCT
        {
            /// <summary>
            /// GetData loads 1 as checked and any other value as unchecked.
            /// SetAdvanceDataRange1Struct writes only 1 or 0.
            /// </summary>
            public Byte withUnit;
            public Byte unitDigit;
            public Int16 unitTextID;
            public ADVANCEDATARANGE1_STRUCT( bool dummy )
            {
                withUnit = 0;
                unitDigit = 1;
                unitTextID = 1;
            }

            public ADVANCEDATARANGE1_STRUCT( NumericalInputSO.ADVANCEDATARANGE1_STRUCT advanceDataRange1Struct )
            {
                this = (NumericalInputSO.ADVANCEDATARANGE1_STRUCT)advanceDataRange1Struct.MemberwiseClone();
            }
        };//**		End structure **//

        /**			Structure for writing Maximum Value of NumericalInput		 **/
        public struct MAXIMUM_UNION
        {
            /// <summary>
            /// Only one form reaches the stream, as chosen by WriteMaximumUnion. Device mode (alarm
            /// bit 2) writes the device struct, the 0x0D data-type pattern writes two floats, and
            /// any other type writes two uints. SetActionDataRangeGeneralStruct always sets the
            /// second element to 0.
            /// </summary>
            public float[] max;
            public uint[] arrMaximum;
            public DEVICE_STRUCT maxDeviceInfo;

            /// <summary>
            /// Allocates both arrays with two elements. ReadMaximumUnion allocates only arrMaximum
            /// again, so max must already exist from this constructor.
            /// </summary>
            public MAXIMUM_UNION( bool dummy )
            {
                max = new float[ 2 ];
                arrMaximum = new uint[ 2 ];
                maxDeviceInfo = new DEVICE_STRUCT();
            }

            /// <summary>
            /// Clones both arrays and copies the device struct through its own constructor, so the
            /// copy has its own arrays.
            /// </summary>
            public MAXIMUM_UNION( NumericalInputSO.MAXIMUM_UNION maxUnionStruct )
            {
                max = (float[])maxUnionStruct.max.Clone();
                arrMaximum = (uint[])maxUnionStruct.arrMaximum.Clone();
                maxDeviceInfo = new DEVICE_STRUCT( maxUnionStruct.maxDeviceInfo );
            }
        };//**		End structure **//

        /**			Structure for writing Mimimum Value of NumericalInput		 **/
        public struct MINIMUM_UNION
        {
            /// <summary>
            /// WriteMinimumUnion chooses the form in the same way as the maximum, with one
            /// difference. When the minimum is disabled and not in device mode, the pair is always
            /// written as uints, even for the float type.
            /// </summary>
            public float[] min;
            public uint[] arrMinimum;
            public DEVICE_STRUCT minDeviceInfo;
            public MINIMUM_UNION( bool dummy )
            {
                min = new float[ 2 ];
                arrMinimum = new uint[ 2 ];
                minDeviceInfo = new DEVICE_STRUCT();
            }

            /// <summary>
            /// MemberwiseClone copies fields one by one, so the min and arrMinimum arrays are
            /// shared with the source.
            /// </summary>
            public MINIMUM_UNION( NumericalInputSO.MINIMUM_UNION minUnionStruct )
            {
                this = (NumericalInputSO.MINIMUM_UNION)minUnionStruct.MemberwiseClone();
            }
        };//**		End structure **//

        /**			Structure for writing Calculating data of NumericalInput		 **/
        public struct CALCULATINGDATARANGE_STRUCT
        {
            public Int16 InputArithmaticSize;
            public Int16 dummy;
            public TRIGGERDATA InputConditionTriggerData;
            public Int16 DisplayArithmaticSize;
            public Int16 dummy1;
            public TRIGGERDATA DisplayConditionTriggerData;

            public CALCULATINGDATARANGE_STRUCT( bool dummy )
            {
                InputArithmaticSize = 0;
                this.dummy = 0;
                InputConditionTriggerData = new TRIGGERDATA( false );

                DisplayArithmaticSize = 0;
                dummy1 = 0;
                DisplayConditionTriggerData = new TRIGGERDATA( false );
            }

            public CALCULATINGDATARANGE_STRUCT( NumericalInputSO.CALCULATINGDATARANGE_STRUCT calculatingDataStruct )
            {
                this = (NumericalInputSO.CALCULATINGDATARANGE_STRUCT)calculatingDataStruct.MemberwiseClone();
            }

        };//**		End structure **//

        /**			Structure for writing Appearance data of NumericalInput		 **/
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public Int16 platePoint1X;
            public Int16 platePoint1Y;
            public Byte[] dummy3;
            public Int16 platePoint2X;
            public Int16 platePoint2Y;
            public Byte enableChangeColor;
            public Byte textColor;
            public Byte plateColor;
            public Byte dummy1;
            public DEVICE_STRUCT changeColorTriggerDevice;
            public Byte enableBlink;

            public Byte blinkTextColor;
            public Byte blinkPlateColor;
            public Byte dummy2;
            public DEVICE_STRUCT blinkTriggerDevice;
            public Byte enableChangeColorDevice;
            public Byte speedOfScroll;
            public DEVICE_STRUCT colorDevice;

            public APPEARANCEDATARANGE_STRUCT( bool dummy )
            {
                platePoint1X = 0;
                platePoint1Y = 0;
                dummy3 = new byte[ 2 ];
                platePoint2X = 0;
                platePoint2Y = 0;
                enableChangeColor = 0;
                plateColor = 0;
                dummy1 = 0;
                textColor = 0;
                changeColorTriggerDevice = new DEVICE_STRUCT();
                enableBlink = 0;
                blinkTextColor = 0;
                blinkPlateColor = 0;
                dummy2 = 0;
                blinkTriggerDevice = new DEVICE_STRUCT();
                enableChangeColorDevice = 0;
                speedOfScroll = 0;
                colorDevice = new DEVICE_STRUCT();
            }

            public APPEARANCEDATARANGE_STRUCT( NumericalInputSO.APPEARANCEDATARANGE_STRUCT appearancedataRangeStruct )
            {
                this = (NumericalInputSO.APPEARANCEDATARANGE_STRUCT)appearancedataRangeStruct.MemberwiseClone();
            }
        };//**		End structure **//
        #endregion

        #region Private Members

        /// <summary>
        /// One instance per stream range. SetData fills them from a CDC and Read fills them from a
        /// stream. GetSize, Write and GetData all read these same instances, so one of the two fill
        /// paths must run first.
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGEGENERAL_STRUCT actionDataRangeGeneralStruct;
        protected PRIMARYDATARANGE_STRUCT primaryDataRangeStruct;
        private SCREENPOINT_STRUCT screenPointStruct;
        private PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct;
        protected DISPLAYDATARANGE_STRUCT displayDataRangeStruct;
        private ADVANCEDATARANGE_STRUCT advanceDataRangeStruct;
        private MAXIMUM_UNION maximumUnion;
        private MINIMUM_UNION minimumUnion;
        /// <summary>
        /// Always written after the limit unions. It is added to the read and write tables only
        /// when alarm bit 3 is set.
        /// </summary>
        private DEVICE_STRUCT reportDeviceStruct;
        /// <summary>
        /// The destination device. GetData(ReadTableSO) always adds it to the write table, and adds
        /// it to the read table only when no reference device is used.
        /// </summary>
        private DEVICE_STRUCT readDeviceStruct;
        /// <summary>
        /// Filled from StrReferenceDevice only when UseRefDevice is checked, but always written to
        /// the stream.
        /// </summary>
        private DEVICE_STRUCT referenceDeviceStruct;
        private ADVANCEDATARANGE1_STRUCT advanceDataRange1Struct;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="screenCountManager"></param>
        public NumericalInputSO( ScreenCountManager screenCountManager )
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // This constructor prepares an object for Read. Only the two unions are built, because
            // ReadMaximumUnion and ReadMinimumUnion index max and min without allocating them. The
            // other read methods fill fields directly and allocate the arrays they index.
            minimumUnion = new MINIMUM_UNION( true );
            maximumUnion = new MAXIMUM_UNION( true );
            ScreenCountManager = screenCountManager;


        }

        /// <summary>
        /// Constructor with Component as parameters
        /// </summary>
        /// <param name="component"></param>
        /// <param name="screenCountManager"></param>
        /// <param name="isPartLib"></param>
        public NumericalInputSO( IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false ) : base( component )
        {

            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // Fresh defaults matter because several setters change only some bits of a byte, such
            // as displayTypeDataType and displayOption, and keep the rest from these values.
            headerRangeStruct = new HEADERRANGE_STRUCT( true );
            actionDataRangeGeneralStruct = new ACTIONDATARANGEGENERAL_STRUCT( true );
            primaryDataRangeStruct = new PRIMARYDATARANGE_STRUCT( true );
            screenPointStruct = new SCREENPOINT_STRUCT( true );
            primaryDataRange2Struct = new PRIMARYDATARANGE2_STRUCT( true );
            displayDataRangeStruct = new DISPLAYDATARANGE_STRUCT( true );
            advanceDataRangeStruct = new ADVANCEDATARANGE_STRUCT( true );
            maximumUnion = new MAXIMUM_UNION( true );
            minimumUnion = new MINIMUM_UNION( true );
            reportDeviceStruct = new DEVICE_STRUCT( true );
            readDeviceStruct = new DEVICE_STRUCT( true );
            referenceDeviceStruct = new DEVICE_STRUCT( true );
            advanceDataRange1Struct = new ADVANCEDATARANGE1_STRUCT( true );
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT( true );

            // ScreenCountManager must be assigned before SetData, because SetData increments its
            // NumericalInputSerialNo to number the part.
            ScreenCountManager = screenCountManager;
            SetData( component );

        }
        #endregion

        #region GetSize

        /// <summary>
        /// Adds the marshaled size of each boxed field instead of sizing the whole struct, which
        /// contains an array. The total is 32 bytes, exactly what WritePrimaryDataRangeStruct
        /// emits.
        /// </summary>
        private Byte GetSizeofprimaryDataRangeStruct()
        {
            return (Byte)( Marshal.SizeOf( primaryDataRangeStruct.dummy1 )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.dummy2 )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.dummy3 )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.layerFlg )	//1

                            + Marshal.SizeOf( primaryDataRangeStruct.point1X )	//2
                            + Marshal.SizeOf( primaryDataRangeStruct.point1Y )	//2
                            + Marshal.SizeOf( primaryDataRangeStruct.point2X )	//2
                            + Marshal.SizeOf( primaryDataRangeStruct.point2Y )	//2
                
                            + Marshal.SizeOf( primaryDataRangeStruct.floatingDigits )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.digits )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.displayTypeDataType )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.displayOption )	//1
                
                            + Marshal.SizeOf( primaryDataRangeStruct.floatingSymbol )	//1
                            + ( 1 )	//Dummy byte
                            + Marshal.SizeOf( primaryDataRangeStruct.errorChar )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.kPDDisplayMode )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.textColorDisplayMode )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.plateColor )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.dummy4 )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.passwordDisplay )	//2

                            + Marshal.SizeOf( primaryDataRangeStruct.passwordInput )	//2
                            + Marshal.SizeOf( primaryDataRangeStruct.textColorEntryMode )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.textColorReverse )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.keyPadTypeLocation )	//1
                            + Marshal.SizeOf( primaryDataRangeStruct.screenNo ) );	//2
        }

        /// <summary>
        /// Totals 16 bytes, counting arrMagnify as 2. The outline-size short that replaces
        /// arrMagnify is also 2 bytes, so the size is the same for every font type.
        /// </summary>
        private Byte GetSizeofprimaryDataRange2Struct()
        {
            return (Byte)( Marshal.SizeOf( primaryDataRange2Struct.textPointX )	//2
                                + Marshal.SizeOf( primaryDataRange2Struct.textPointY )	//2
                                + Marshal.SizeOf( primaryDataRange2Struct.dummy1 )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.dummy2 )	//1

                                + Marshal.SizeOf( primaryDataRange2Struct.dummy3 )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.fontSize )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.fontType )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.fontStyle )	//1

                                + ( 2 )	//byte [] arrMagnify
                                + Marshal.SizeOf( primaryDataRange2Struct.dummy4 )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.alignText )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.rotation )	//1
                                + Marshal.SizeOf( primaryDataRange2Struct.lineSpace ) );	//1
        }//**		End of functions GetSizeofprimaryDataRange2Struct **//

        /// <summary>
        /// The result does not depend on field values. SetActionDataRangeGeneralStruct uses it for
        /// advancedDataPtr, and GetSize uses it for the total.
        /// </summary>
        private byte GetSizeofdisplayDataRangeStruct()
        {
            return (Byte)( Marshal.SizeOf( displayDataRangeStruct.width )	//2
                        + Marshal.SizeOf( displayDataRangeStruct.height )	//2

                        + Marshal.SizeOf( displayDataRangeStruct.partsLibraryID )	//2
                        + ( 2 )	//Int16 Dummy
                        + Marshal.SizeOf( displayDataRangeStruct.kindOFFLibrary )	//1
                        + Marshal.SizeOf( displayDataRangeStruct.kindONLibrary )	//1
                        + Marshal.SizeOf( displayDataRangeStruct.offLibraryNo )	//1
                        + Marshal.SizeOf( displayDataRangeStruct.onLibraryNo ) );	//1
                                                        //----
                                                        //12
        }//**		End of functions GetSizeofDisplayDataRangeStruct **//
        #endregion

        #region ReadData
        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
		public override void Read(ref BinaryReaderEx rw)
		{
			// Reads must follow the order of the writes in Write exactly. The base range and the
			// visible trigger data come first, then the header range with its two strings.
			base.Read(ref rw);
            objTriggerConditionManagerSO.ReadVisibleTriggerData( ref rw );
            ReadHeaderRangeStruct(rw);

            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
			ReadActionDataRangeGeneralStruct(rw);

            ReadPrimaryDataRangeStruct(rw);

			screenPointStruct.pointX = rw.ReadShort();
			screenPointStruct.pointY = rw.ReadShort();

			ReadPrimaryDataRange2Struct(rw);

			// The destination device comes first, then the reference device, both in the layout
			// that ReadDeviceData handles.
			readDeviceStruct = ReadDeviceData( rw );

			referenceDeviceStruct = ReadDeviceData( rw );

			ReadDisplayDataRangeStruct( rw );

			// Must follow ReadDisplayDataRangeStruct, because its loop counts are the offLibraryNo
			// and onLibraryNo bytes just read. Entries are appended to the inherited layer lists.
			ReadLayerData( ref rw );

			// The advance range must be read before the unions, because its alarm bits, together
			// with the data type byte from the primary range, decide the form each union takes in
			// the stream.
			ReadAdvanceDataRangeStruct( rw );

			ReadMaximumUnion( rw );

			ReadMinimumUnion( rw );

			reportDeviceStruct = ReadDeviceData( rw );

			// Advance range 1 is four bytes: withUnit, unitDigit and a short unitTextID.
			advanceDataRange1Struct.withUnit = rw.ReadByte();
			advanceDataRange1Struct.unitDigit = rw.ReadByte();
			advanceDataRange1Struct.unitTextID = rw.ReadShort();
			// A trigger header of one short (the trigger data size) and two single bytes comes
			// before the trigger data itself. Write emits the same four bytes.
			objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = rw.ReadShort();
            objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch = rw.ReadByte();
            objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = rw.ReadByte();
			objTriggerConditionManagerSO.ReadTriggerData( ref rw, "" );

			// The display calculating range comes before the input calculating range, matching
			// Write.
			ReadDisplayCalculatingDataRange( ref rw );
			ReadInputCalculatingDataRange( ref rw );

			ReadAppearanceDataRangeStruct( ref rw );
			// Only parts whose stored font type is the Windows font carry the trailing
			// Windows-font range. The five flags are recomputed from bits already read:
			// actionOption bit 4, displayOption bits 5 and 3, floatingDigits, and data type bit 4.
			// ReadWindowsFontDataRangeStruct needs them to parse the range, so they must equal the
			// values SetData used when writing it.
			if ( primaryDataRange2Struct.fontType == (Byte)( eFontType.WindowsFont ) )
			{
				displayAst = BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 4 );
				displayPlus = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 5 );
				displayMinus = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 3 );
				displayFloat = ( primaryDataRangeStruct.floatingDigits != 0 );
				isHex = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 4 );

				ReadWindowsFontDataRangeStruct( ref rw, displayAst, isHex, displayPlus, displayMinus, displayFloat, primaryDataRangeStruct.kPDDisplayMode );

				// The text encoding is looked up only after the Windows-font range has been read.
				// It depends on the font index, m_FontOFFData.CharSet and the part-library flag.
				int fontIndex = ConfigurationDataBase.Default.GetFontIndex( primaryDataRange2Struct.fontType, eEntityType.ePart );
				txtEncoding = Helper.GetEncoding( fontIndex, eEntityType.ePart, (int)m_FontOFFData.CharSet, isPartLibrary );

				// Reads and discards the empty string that Write places before the face name.
				rw.ReadString( txtEncoding );
				// faceName is kept for GetSize and for GetWindowsFontDataForONOFFText in GetData.
				faceName = rw.ReadString( Helper.GetEncodingForFontName( true ) );
			}
		}


        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadMinimumUnion(BinaryReaderEx rw)
        {
            // Mirrors WriteMinimumUnion branch for branch. In device mode (alarm bit 2) it reads a
            // device struct, and otherwise it reads two 4-byte values. With the minimum enabled,
            // the pair is read as floats only for the 0x0D data-type pattern; with it disabled,
            // the pair is always read as uints. arrMinimum is reallocated so values from an
            // earlier read do not carry over.
            minimumUnion.arrMinimum = new uint[ 2 ];
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 0))
            {
                if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
                {
                    minimumUnion.minDeviceInfo = ReadDeviceData( rw );
                }
                else
                {
                    if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 0))
                    {
                        // Bits 0, 2 and 3 all set is the pattern SetPrimaryDataRangeStructDataType
                        // writes for E_DT_FLOAT32 (0x0D). Only that type stores its
                        // limit as two floats.
                        if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) &&
                            BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) &&
                            BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
                        {
                            minimumUnion.min[0] = rw.ReadSingle();
                            minimumUnion.min[1] = rw.ReadSingle();
                        }
                        else
                        {
                            minimumUnion.arrMinimum[0] = rw.ReadUInt();
                            minimumUnion.arrMinimum[1] = rw.ReadUInt();
                        }
                    }
                }
            }
            else
            {
                if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
                {
                    minimumUnion.minDeviceInfo = ReadDeviceData(rw);
                } 
                else
                {
                    minimumUnion.arrMinimum[0] = rw.ReadUInt();
                    minimumUnion.arrMinimum[1] = rw.ReadUInt();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadMaximumUnion(BinaryReaderEx rw)
        {
            // Unlike the minimum, both the enabled and the disabled direct cases use floats for
            // the 0x0D pattern. WriteMaximumUnion makes the same choices, so any change must be
            // made on both sides.
            maximumUnion.arrMaximum = new uint[ 2 ];
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 1))
            {
                if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
                {
                    maximumUnion.maxDeviceInfo = ReadDeviceData(rw);
                }
                else
                {
                    if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) &&
                        BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) &&
                        BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
                    {
                        maximumUnion.max[0] = rw.ReadSingle();
                        maximumUnion.max[1] = rw.ReadSingle();
                    }
                    else
                    {
                        maximumUnion.arrMaximum[0] = rw.ReadUInt();
                        maximumUnion.arrMaximum[1] = rw.ReadUInt();
                    }
                }
            }
            else
            {
                if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
                {
                    maximumUnion.maxDeviceInfo = ReadDeviceData(rw);
                }
                else if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) &&
                         BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) &&
                         BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
                {
                    maximumUnion.max[0] = rw.ReadSingle();
                    maximumUnion.max[1] = rw.ReadSingle();
                }
                else
                {
                    maximumUnion.arrMaximum[0] = rw.ReadUInt();
                    maximumUnion.arrMaximum[1] = rw.ReadUInt();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadAdvanceDataRangeStruct(BinaryReaderEx rw)
        {
            // Four bytes, in the order actionOption, serialID, alwaysEntryMode, alarm.
            advanceDataRangeStruct.actionOption = rw.ReadByte();
            advanceDataRangeStruct.serialID = rw.ReadByte();
            advanceDataRangeStruct.alwaysEntryMode = rw.ReadByte();
            advanceDataRangeStruct.alarm = rw.ReadByte();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadDisplayDataRangeStruct( BinaryReaderEx rw )
        {
            // arrDummy is given two elements, but only element 0 is in the stream.
            displayDataRangeStruct.width = rw.ReadShort();
            displayDataRangeStruct.height = rw.ReadShort();
            displayDataRangeStruct.partsLibraryID = rw.ReadShort();
            displayDataRangeStruct.arrDummy = new Int16[ 2 ];
            displayDataRangeStruct.arrDummy[ 0 ] = rw.ReadShort();
            displayDataRangeStruct.kindOFFLibrary = rw.ReadByte();
            displayDataRangeStruct.kindONLibrary = rw.ReadByte();
            displayDataRangeStruct.offLibraryNo = rw.ReadByte();
            displayDataRangeStruct.onLibraryNo = rw.ReadByte();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadPrimaryDataRange2Struct( BinaryReaderEx rw )
        {

            // Reads in the same order as WritePrimaryDataRange2Struct: two shorts, six bytes, a
            // 2-byte font-dependent field, then four bytes.
            primaryDataRange2Struct.textPointX = rw.ReadShort();
            primaryDataRange2Struct.textPointY = rw.ReadShort();
            primaryDataRange2Struct.dummy1 = rw.ReadByte();
            primaryDataRange2Struct.dummy2 = rw.ReadByte();
            primaryDataRange2Struct.dummy3 = rw.ReadByte();
            primaryDataRange2Struct.fontSize = rw.ReadByte();
            primaryDataRange2Struct.fontType = rw.ReadByte();
            primaryDataRange2Struct.fontStyle = rw.ReadByte();

            // Outline fonts other than the Windows font store a 2-byte size in place of the two
            // magnification bytes. In that case arrMagnify is left as it was.
            if ( Helper.IsOutLineFont( primaryDataRange2Struct.fontType ) && primaryDataRange2Struct.fontType != (byte)( eFontType.WindowsFont ) )
            {
                m_byOTFontSize = rw.ReadShort();
            }
            else
            {
                primaryDataRange2Struct.arrMagnify = new byte[ 2 ];
                primaryDataRange2Struct.arrMagnify[ 0 ] = rw.ReadByte();
                primaryDataRange2Struct.arrMagnify[ 1 ] = rw.ReadByte();
            }

            primaryDataRange2Struct.dummy4 = rw.ReadByte();
            primaryDataRange2Struct.alignText = rw.ReadByte();
            primaryDataRange2Struct.rotation = rw.ReadByte();
            primaryDataRange2Struct.lineSpace = rw.ReadByte();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadPrimaryDataRangeStruct( BinaryReaderEx rw )
        {

            // passwordDisplay and passwordInput are read before dummy4, which is the order
            // WritePrimaryDataRangeStruct uses, not the declaration order.
            primaryDataRangeStruct.dummy1 = rw.ReadByte();
            primaryDataRangeStruct.dummy2 = rw.ReadByte();
            primaryDataRangeStruct.dummy3 = rw.ReadByte();
            primaryDataRangeStruct.layerFlg = rw.ReadByte();

            primaryDataRangeStruct.point1X = rw.ReadShort();
            primaryDataRangeStruct.point1Y = rw.ReadShort();
            primaryDataRangeStruct.point2X = rw.ReadShort();
            primaryDataRangeStruct.point2Y = rw.ReadShort();

            primaryDataRangeStruct.floatingDigits = rw.ReadByte();
            primaryDataRangeStruct.digits = rw.ReadByte();
            primaryDataRangeStruct.displayTypeDataType = rw.ReadByte();
            primaryDataRangeStruct.displayOption = rw.ReadByte();

            primaryDataRangeStruct.floatingSymbol = rw.ReadByte();

			// Only the first dummy byte is in the stream.
			primaryDataRangeStruct.arrDummy5 = new byte[2];
			primaryDataRangeStruct.arrDummy5[ 0 ] = rw.ReadByte();

            primaryDataRangeStruct.errorChar = rw.ReadByte();
            primaryDataRangeStruct.kPDDisplayMode = rw.ReadByte();
            primaryDataRangeStruct.textColorDisplayMode = rw.ReadByte();
            primaryDataRangeStruct.plateColor = rw.ReadByte();
            primaryDataRangeStruct.passwordDisplay = rw.ReadUShort();

            primaryDataRangeStruct.passwordInput = rw.ReadUShort();
            primaryDataRangeStruct.dummy4 = rw.ReadByte();
            primaryDataRangeStruct.textColorEntryMode = rw.ReadByte();
            primaryDataRangeStruct.textColorReverse = rw.ReadByte();
            primaryDataRangeStruct.keyPadTypeLocation = rw.ReadByte();
            primaryDataRangeStruct.screenNo = rw.ReadShort();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadActionDataRangeGeneralStruct( BinaryReaderEx rw )
        {

            // Six 4-byte offsets, read as stored. Nothing here checks them against the position
            // actually reached.
            actionDataRangeGeneralStruct.displayDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.dummy1 = rw.ReadInt32();
            actionDataRangeGeneralStruct.advancedDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.calculatingDataPtr = rw.ReadInt32();

            actionDataRangeGeneralStruct.appearanceDataRangePtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.windowsFontRangePtr = rw.ReadInt32();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rw"></param>
        private void ReadHeaderRangeStruct( BinaryReaderEx rw )
        {
            // The header is 8 bytes: two single bytes and three shorts.
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadShort();
            headerRangeStruct.revisionNo = rw.ReadShort();
        }
        #endregion

        /// <summary>
        /// Registers every device the part uses with the read and write tables. The length argument
        /// is the element count derived from the data type, or 1 for the reference, trigger and
        /// report devices.
        /// </summary>
        public override void GetData( ReadTableSO readTableSO )
        {
            int fontType = 0;
            // Despite its name, this local holds the data type code, the low nibble of
            // displayTypeDataType.
            fontType = primaryDataRangeStruct.displayTypeDataType & 0x0F;

            UInt32 byteLength;
            // Codes 0x01, 0x02 and 0x03 (BIN16 signed, BIN16 unsigned and BCD4 in GetDataType)
            // give a length of 1. Every other code, such as 0x09, 0x0A, 0x0B or 0x0D, gives 2.
            byteLength = (UInt32)( ( ( fontType == 1 ) || ( fontType == 2 ) || ( fontType == 3 ) ) ? 1 : 2 );
			// /**	Read device from NI Device	**/
			if ( ! BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 2 ) )
	        {
				// The destination device is added to the read table only when displayOption bit 2
				// (use reference device) is clear. It is added to the write table in every case.
				AddDeviceToReadTable(readDeviceStruct, readTableSO, true, byteLength);
            }
			AddDeviceToWriteTable( readDeviceStruct, readTableSO, byteLength );

			// The reference device is always added, with length 1, even when displayOption bit 2
			// is clear.
			AddDeviceToReadTable(referenceDeviceStruct, readTableSO, true, 1);

			// A limit device is added only when its limit is enabled (bit 0 or bit 1) and device
			// mode is on (bit 2). It uses the same length as the destination device.
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 0 ) )
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) )
				{
					AddDeviceToReadTable( minimumUnion.minDeviceInfo, readTableSO, true, byteLength );
				}
			}

			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 1 ) )
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) )
				{
					AddDeviceToReadTable( maximumUnion.maxDeviceInfo, readTableSO, true, byteLength );
				}
			}

            // Both appearance trigger devices are added without any condition.
            AddDeviceToReadTable( appearanceDataRangeStruct.changeColorTriggerDevice, readTableSO, true, 1 );
            AddDeviceToReadTable( appearanceDataRangeStruct.blinkTriggerDevice, readTableSO, true, 1 );

            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable( readTableSO );
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable( readTableSO );

			// The report device is added to the read table with false where the other devices pass
			// true, and to the write table, only when alarm bit 3 is set.
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 3 ) )
			{
				AddDeviceToReadTable( reportDeviceStruct, readTableSO, false, 1 );
				AddDeviceToWriteTable( reportDeviceStruct, readTableSO, 1 );
			}
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 7 ) )        //--- any one check of input arithmetic
			{
				SetInputDeviceDataForReadTable( byteLength, ref readTableSO );
			}
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 6 ) )        //--- any one check of display arithmetic
			{
				SetDisplayDeviceDataForReadTable( byteLength, ref readTableSO );
			}
        }

        /// <summary>
        /// Takes the 'Serialized' data and return the NI object
        /// </summary>
        /// <param name="screenCountManager"></param>
        /// <returns></returns>
        public override IComponent GetData( ScreenCountManager screenCountManager )
        {
			// The counter is incremented before use, so the first numerical input loaded gets
			// EntityId 1.
			ScreenCountManager = screenCountManager;
			++screenCountManager.NumericalInputCounter;
			EntityId = screenCountManager.NumericalInputCounter;

			PartObjectComponent partObjectComponent = new PartObjectComponent( EntityId, "NUMERICALINPUT" );

			// All three casts refer to the one partDataCDC object, so an assignment through any of
			// them changes that same object.
			PartDataCDC tempPartDataCDC = partObjectComponent.partDataCDC;
			PartLabelCDC tempLabelCDC = partObjectComponent.partDataCDC as PartLabelCDC;
			PartCommonDataCDC tempPartCommonDataCDC = partObjectComponent.partDataCDC as PartCommonDataCDC;
			NumericalInputCDC tempNonNumericalInputCDC = partObjectComponent.partDataCDC as NumericalInputCDC;

            // Part-library backup data is restored first. The base GetData then fills the shared
            // CDC fields before the numerical-input fields below are set.
            GetBackupDeviceDataForPartLibrary(tempPartDataCDC, tempNonNumericalInputCDC);
            GetData(ref tempPartDataCDC);

            tempLabelCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is the left-top corner plus point2. For example, left-top (40, 30)
            // with point2 (99, 39) gives (139, 69).
            tempLabelCDC.ptEnd = new Point(m_ptLeftTop.X + primaryDataRangeStruct.point2X, m_ptLeftTop.Y + primaryDataRangeStruct.point2Y);

            tempNonNumericalInputCDC.EntityType = eEntityType.E_NUMERICINPUT;
            tempNonNumericalInputCDC.PartName = m_sPartsName;

            // GetCurrentMode converts the stored short back into the CDC's mode value.
            tempNonNumericalInputCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);
            tempNonNumericalInputCDC.Comment = m_sComment;

            tempNonNumericalInputCDC.SerialId = (int)advanceDataRangeStruct.serialID;
            // The loaded serial ID is passed on to SerializationManager.
            SerializationManager.Default.SetNumericalInputSerialID(tempNonNumericalInputCDC.SerialId);

            //------------------------------------------ Parsing Primary Structure---------------------------------------------//

            GetFloatingDigit(tempNonNumericalInputCDC);
            // DataType is set here and read later by GetDataOverTabInfo and by both arithmetic
            // range calls, so this call must stay before them.
            GetDataType(tempNonNumericalInputCDC);
            GetDisplayType(tempNonNumericalInputCDC);
            GetSuppresZero(tempNonNumericalInputCDC);
            GetFloatingSymbol(tempNonNumericalInputCDC);

            GetKeyPadDisplayMode(tempNonNumericalInputCDC);

            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct;
            // GetFormatPageInfo starts from the CDC's current format-page value. The result passes
            // through GetKeyPadLocationType and the action bits below, and is stored back into the
            // CDC at the end of the action section.
            tempNumericalCharacterInputFormatPageStruct = GetFormatPageInfo(tempNonNumericalInputCDC);

            tempNumericalCharacterInputFormatPageStruct = GetKeyPadLocationType(tempNumericalCharacterInputFormatPageStruct);

            // GetErrorSign turns the stored errorChar byte back into the CDC's error sign.
            tempNonNumericalInputCDC.ErrorSign = GetErrorSign( primaryDataRangeStruct.errorChar );
            tempNonNumericalInputCDC.ScreenNo = primaryDataRangeStruct.screenNo;
            tempNonNumericalInputCDC.CoordX = screenPointStruct.pointX;
            tempNonNumericalInputCDC.CoordY = screenPointStruct.pointY;

            //------------------------------------------ Parsing Primary2 Structure---------------------------------------------//

            tempNonNumericalInputCDC.FontType = primaryDataRange2Struct.fontType;
            tempNonNumericalInputCDC.FontIndex = ( int )Helper.GetNumericalFontIndexByFontType(primaryDataRange2Struct.fontType);

            // GetFormatTabInfo tests numericalInputCDC.FontType with IsOutLineFont, so FontType
            // must be assigned first, as it is just above.
            GetFormatTabInfo(tempNonNumericalInputCDC);

            // tempLabelCDC is passed by ref, so the alignment is written directly into the shared
            // CDC object.
            SetTextAlignment(ref tempLabelCDC, primaryDataRange2Struct.alignText);

            PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct tempNumericalCharacterInputGeneralPageStruct;
            // GetGeneralTabInfo also converts the destination and reference devices and sets the
            // sign and zero flags directly on the CDC.
            tempNumericalCharacterInputGeneralPageStruct = GetGeneralTabInfo(tempNonNumericalInputCDC);

            // Uses the layer lists that ReadLayerData filled, so Read must have run before
            // GetData.
            GetLayerData(ref tempLabelCDC);

            //------------------------------------------ Parsing Action Structure---------------------------------------------//
            if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 4 ) == true )
            {
                // actionOption bit 4 maps to the display-for-password check, bit 5 to no touch
                // sound, and bit 6 to showing the maximum or minimum automatically.
                // SetActionDataRangeGeneralStruct writes the same three bits.
                tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = eCheckState.E_CHECKED;
            }
            else
            {
                tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = eCheckState.E_UNCHECKED;
            }

            if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 5 ) == true )
            {
                tempNonNumericalInputCDC.NoTouchSound = eCheckState.E_CHECKED;
            }
            else
            {
                tempNonNumericalInputCDC.NoTouchSound = eCheckState.E_UNCHECKED;
            }

            if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 6 ) == true )
            {
                tempNonNumericalInputCDC.ChkShowMaxOrMinAutomatically = eCheckState.E_CHECKED;
            }
            else
            {
                tempNonNumericalInputCDC.ChkShowMaxOrMinAutomatically = eCheckState.E_UNCHECKED;
            }

            // GetCheckState converts the stored alwaysEntryMode byte into a check state.
            tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode = GetCheckState(advanceDataRangeStruct.alwaysEntryMode);

            tempNonNumericalInputCDC.StNumericalCharacterInputGeneralPageStruct = tempNumericalCharacterInputGeneralPageStruct;

            tempNonNumericalInputCDC.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            //------------------------------------------ Parsing Data Over Structure---------------------------------------------//
            GetDataOverTabInfo(tempNonNumericalInputCDC);

            // Input and visible trigger conditions are both loaded into the same
            // TriggerConditionCDC.
            objTriggerConditionManagerSO.GetInputTriggerData(tempPartDataCDC.TriggerConditionCDC, "");
            objTriggerConditionManagerSO.GetVisibleTriggerData(tempPartDataCDC.TriggerConditionCDC);
            //------------------------------------------- Get Advanced Data Structure---------------------------------------------//

            tempNonNumericalInputCDC.WithUnit = ( advanceDataRange1Struct.withUnit == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED );
            // unitTextID is a short in the stream and widened here to the CDC's ulong.
            tempNonNumericalInputCDC.UnitDigits = advanceDataRange1Struct.unitDigit;
            tempNonNumericalInputCDC.UnitTextID = (ulong)advanceDataRange1Struct.unitTextID;

            // Sets both arithmetic check boxes from alarm bits 7 and 6, and the component's layer
            // order from layerFlg.
            GetOptionTabInfo(tempNonNumericalInputCDC, ref partObjectComponent);

            GetAppearanceDataRangeStruct(ref tempPartCommonDataCDC);
 
			partObjectComponent.StartPoint = new Point(tempLabelCDC.ptStart.X, tempLabelCDC.ptStart.Y);
			partObjectComponent.EndPoint = new Point(tempLabelCDC.ptEnd.X, tempLabelCDC.ptEnd.Y);

            List<string> deviceIDArr = new List<string>();

            // The same working list goes to both arithmetic calls. A new list is copied from it
            // after each call, so the two CDC lists are separate objects.
            tempNonNumericalInputCDC.Display_Arithmatic = GetDisplayArithmeticCalculatingDataRange(
                tempNonNumericalInputCDC.DataType, ref deviceIDArr,isPartLibrary);
			tempNonNumericalInputCDC.DisplayDeviceIDArr = new List<string>(deviceIDArr);
            tempNonNumericalInputCDC.Input_Arithmatic = GetInputArithmeticCalculatingDataRange(
                tempNonNumericalInputCDC.DataType, ref deviceIDArr,isPartLibrary);
			tempNonNumericalInputCDC.InputDeviceIDArr = new List<string>(deviceIDArr);

			// The Windows-font data is loaded only for the Windows font type, using the face name
			// that Read stored.
			if ( tempNonNumericalInputCDC.FontType == (byte)( eFontType.WindowsFont ) )
			{
				GetWindowsFontDataForONOFFText( tempNonNumericalInputCDC, faceName, string.Empty );
				tempNonNumericalInputCDC.BmpSizeList = bmpSizeList;
			}
                
            return partObjectComponent;

        }//**		End of functions GetData **//
        #region GetData
        private void GetSuppresZero( NumericalInputCDC numericalInputCDC )
        {
            // Bit 1 is inverted: when it is set, zeros are shown and SuppresZeros is unchecked.
            // SetPrimaryDataRangeStructSuppressZero writes the bit the same way.
            if ( BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 1 ) )
            {
                numericalInputCDC.SuppresZeros = eCheckState.E_UNCHECKED;
            }
            else
            {
                numericalInputCDC.SuppresZeros = eCheckState.E_CHECKED;
            }

        }//**		End of functions GetSuppresZero  **//

        private void GetDisplayType( NumericalInputCDC numericalInputCDC )
        {
            // Only bit 4 is tested, so the data type in the low nibble has no effect on the
            // display type.
            if ( BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 4 ) )
            {
                numericalInputCDC.DisplayType = eDisplayType.Hexadecimal;
            }
            else
            {
                numericalInputCDC.DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
            }
        }

        private void GetOptionTabInfo(NumericalInputCDC numericalInputCDC, ref PartObjectComponent comp)
        {
            // Alarm bit 7 is input arithmetic and bit 6 is display arithmetic, the same bits
            // SetAdvanceDataRangeStructAlarm writes.
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 7))
            {
                numericalInputCDC.InputArithmatic = eCheckState.E_CHECKED;
            }
            else
            {
                numericalInputCDC.InputArithmatic = eCheckState.E_UNCHECKED;
            }
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 6))
            {
                numericalInputCDC.DisplayArithmatic = eCheckState.E_CHECKED;
            }
            else
            {
                numericalInputCDC.DisplayArithmatic = eCheckState.E_UNCHECKED;
            }

            // A layerFlg of 1 is the front layer, and every other value is the back layer.
            comp.LayerOrder = primaryDataRangeStruct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
        }

        private void GetDataOverTabInfo(NumericalInputCDC numericalInputCDC)
        {
            // Each limit is loaded only when its enable bit is set. Otherwise only the check state
            // is set to unchecked, and the stored value or device is ignored.
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 0))
            {
                numericalInputCDC.commonDataOverStruct.eMin = eCheckState.E_CHECKED;
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) )
				{
					// In device mode, the limit's device struct is converted to a stored device
					// address with the "WORD_R_RW" type string.
					numericalInputCDC.commonDataOverStruct.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( minimumUnion.minDeviceInfo, "WORD_R_RW" );
				}
				else if ( eDataType.E_DT_FLOAT32 == numericalInputCDC.DataType )
				{
					// Converting through the invariant string keeps the float's short decimal
					// form, so a stored 0.1f loads as 0.1 rather than 0.100000001490116.
					numericalInputCDC.commonDataOverStruct.dMin = Convert.ToDouble(minimumUnion.min[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
				}
				else if ( eDataType.E_DT_BIN32_PLUS == numericalInputCDC.DataType )
				{
					// BIN32_PLUS keeps the full unsigned range, so 0xFFFFFFFF loads as 4294967295.
					numericalInputCDC.commonDataOverStruct.dMin = minimumUnion.arrMinimum[ 0 ];
				}
				else
				{
					// Every other type reads the 32 bits as signed, so 0xFFFFFFFF loads as -1.
					// This matches the unchecked long-to-uint cast that
					// SetActionDataRangeGeneralStruct uses when saving.
					numericalInputCDC.commonDataOverStruct.dMin = (int)minimumUnion.arrMinimum[ 0 ];
				}
			}
			else
			{
				numericalInputCDC.commonDataOverStruct.eMin = eCheckState.E_UNCHECKED;
			}

			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 1 ) )
			{
				numericalInputCDC.commonDataOverStruct.eMax = eCheckState.E_CHECKED;
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) )
				{
					numericalInputCDC.commonDataOverStruct.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( maximumUnion.maxDeviceInfo, "WORD_R_RW" );
				}
				else if ( eDataType.E_DT_FLOAT32 == numericalInputCDC.DataType )
				{
					numericalInputCDC.commonDataOverStruct.dMax = Convert.ToDouble(maximumUnion.max[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
				}
				else if ( eDataType.E_DT_BIN32_PLUS == numericalInputCDC.DataType )
				{
					numericalInputCDC.commonDataOverStruct.dMax = maximumUnion.arrMaximum[ 0 ];
				}
				else
				{
					numericalInputCDC.commonDataOverStruct.dMax = (int)maximumUnion.arrMaximum[ 0 ];
				}
			}
			else
			{
				numericalInputCDC.commonDataOverStruct.eMax = eCheckState.E_UNCHECKED;
			}

			// Alarm bit 2 selects the mode for both limits together; they cannot use different
			// modes.
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) )
			{
				numericalInputCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DEVICE_ADDRESS;
			}
			else
			{
				numericalInputCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DIRECT_ADDRESS;
			}

			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 3 ) )
			{
				numericalInputCDC.commonDataOverStruct.eReport = eCheckState.E_CHECKED;
			}
			else
			{
				numericalInputCDC.commonDataOverStruct.eReport = eCheckState.E_UNCHECKED;
			}
            // The report device is converted even when reporting is off, so its address is kept
            // across a save and reload.
            numericalInputCDC.commonDataOverStruct.ReportDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( reportDeviceStruct, "BIT_RW" );

		}

        private PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct GetGeneralTabInfo(NumericalInputCDC numericalInputCDC)
        {
            // The destination device is always converted. The reference device is converted only
            // when displayOption bit 2 is set.
            numericalInputCDC.StrDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( readDeviceStruct, "WORD_RW" );
            if ( BitOperations.GetBitAtPosition( (ushort) primaryDataRangeStruct.displayOption, 2 ) )
            {
                numericalInputCDC.UseRefDevice = eCheckState.E_CHECKED;
                numericalInputCDC.StrReferenceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( referenceDeviceStruct, "WORD_R_RW" );
            }
            else
            {
                numericalInputCDC.UseRefDevice = eCheckState.E_UNCHECKED;
            }

            if ( BitOperations.GetBitAtPosition( (ushort) primaryDataRangeStruct.displayOption, 3 ) )
            {
                numericalInputCDC.DisplayMinusSign = eCheckState.E_CHECKED;
            }
            else
            {
                numericalInputCDC.DisplayMinusSign = eCheckState.E_UNCHECKED;
            }
			
			if ( BitOperations.GetBitAtPosition( (ushort) primaryDataRangeStruct.displayOption, 5 ) )
			{
				numericalInputCDC.DisplayPlusSign = eCheckState.E_CHECKED;
			}
			else
			{
				numericalInputCDC.DisplayPlusSign = eCheckState.E_UNCHECKED;
			}

			if ( BitOperations.GetBitAtPosition( (ushort) primaryDataRangeStruct.displayOption, 6 ) )
			{
				numericalInputCDC.NotDisplayZero = eCheckState.E_CHECKED;
			}
			else
			{
				numericalInputCDC.NotDisplayZero = eCheckState.E_UNCHECKED;
			}

            // Starts from the CDC's existing general-page value, so fields not set here keep their
            // values.
            PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct tempNumericalCharacterInputGeneralPageStruct =
                numericalInputCDC.StNumericalCharacterInputGeneralPageStruct;
            if ( BitOperations.GetBitAtPosition( (ushort) primaryDataRangeStruct.displayOption, 4 ) )
            {
                tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = eCheckState.E_CHECKED;
            }
            else
            {
                tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = eCheckState.E_UNCHECKED;
            }
            if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 0 ) )
            {
                tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = eCheckState.E_CHECKED;
            }
            else
            {
                tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = eCheckState.E_UNCHECKED;
            }

            if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 1 ) )
            {
                tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = eCheckState.E_CHECKED;
            }
            else
            {
                tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = eCheckState.E_UNCHECKED;
            }

            return tempNumericalCharacterInputGeneralPageStruct;
        }



        private void GetFormatTabInfo(NumericalInputCDC numericalInputCDC)
        {
            // Only the font type is copied into the format-page value before it is stored back
            // into the CDC.
            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct = numericalInputCDC.StNumericalCharacterInputFormatPageStruct;

			tempNumericalCharacterInputFormatPageStruct.byNumericalInputFontType = primaryDataRange2Struct.fontType;

            numericalInputCDC.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;

            // Any stored size other than 13x13 maps to index 1.
            numericalInputCDC.FontSizeIndex = (primaryDataRange2Struct.fontSize == (Byte)eFontSize.FontSize_13x13 ? 0 : 1);

            numericalInputCDC.TextStyle = GetFontStyle(primaryDataRange2Struct.fontStyle);
            numericalInputCDC.FontName = Helper.GetFontNameByFontType(primaryDataRange2Struct.fontType);
            // Outline fonts take their size from the short that ReadPrimaryDataRange2Struct stored
            // in m_byOTFontSize, not from arrMagnify.
            if (Helper.IsOutLineFont(numericalInputCDC.FontType))
            {
                numericalInputCDC.OutlineFontSize = m_byOTFontSize;
            }
            else if (((primaryDataRange2Struct.fontType == FONT_TYPE_STROKE) ||
                 (primaryDataRange2Struct.fontType == FONT_TYPE_OUTLINE) ||
                 (primaryDataRange2Struct.fontType == FONT_TYPE_7_SEGMENT) ))
            {
                // For stroke, outline and 7-segment codes, arrMagnify[1] holds a font width rather
                // than a magnification.
                numericalInputCDC.FontWidth = primaryDataRange2Struct.arrMagnify[1];
            }
            else
            {
                // Standard fonts convert each byte back through GetMagnification. arrMagnify is
                // indexed here, so it must have been read in the non-outline branch.
                numericalInputCDC.HeightMagnification = GetMagnification(primaryDataRange2Struct.arrMagnify[0]);
                numericalInputCDC.WidthMagnification = GetMagnification(primaryDataRange2Struct.arrMagnify[1]);
            }

        }

        private PartCommonDataCDC.NumericalCharacterInputFormatPageStruct GetKeyPadLocationType(
            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct)
        {

			// A byte that matches none of the three cases leaves eLocationType as it came in.
			switch ( primaryDataRangeStruct.keyPadTypeLocation )
			{
				case (Byte)(eKeyPadLocationType.E_KPD_POPUP_SCREEN) :
					tempNumericalCharacterInputFormatPageStruct.eLocationType = eKeyPadLocationType.E_KPD_POPUP_SCREEN;
					break;
				case (Byte)(eKeyPadLocationType.E_KPD_CURRENT_SCREEN) :
					tempNumericalCharacterInputFormatPageStruct.eLocationType = eKeyPadLocationType.E_KPD_CURRENT_SCREEN;
					break;
				case (Byte)(eKeyPadLocationType.E_KPD_STANDARD) :
					tempNumericalCharacterInputFormatPageStruct.eLocationType = eKeyPadLocationType.E_KPD_STANDARD;
					break;
			}//**		End of switch **//
			return tempNumericalCharacterInputFormatPageStruct;
        }


        private PartCommonDataCDC.NumericalCharacterInputFormatPageStruct GetFormatPageInfo(NumericalInputCDC numericalInputCDC)
        {
            // Both text colours are converted from palette bytes to RGB values through
            // QueryRGBFromByteColorVal.
            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct =
                    numericalInputCDC.StNumericalCharacterInputFormatPageStruct;
			tempNumericalCharacterInputFormatPageStruct.clrDisplayMode = ConfigurationDataBase.Default.OItypeData.
                QueryRGBFromByteColorVal(primaryDataRangeStruct.textColorDisplayMode);
			tempNumericalCharacterInputFormatPageStruct.clrEntryMode = ConfigurationDataBase.Default.OItypeData.
                QueryRGBFromByteColorVal(primaryDataRangeStruct.textColorEntryMode);
            // The plate colour is skipped only when both kinds are 3 (library image). For library
            // and no-image parts, SetPrimaryDataRangeStructFormatFields writes a fixed byte
            // instead of a colour.
            if (displayDataRangeStruct.kindOFFLibrary != 3 || displayDataRangeStruct.kindONLibrary != 3)
            {
                numericalInputCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRangeStruct.plateColor);
            }
            // Helper.GetSecurityGroup receives 65535 here, while
            // SetPrimaryDataRangeStructFormatFields passes 0 when saving.
            numericalInputCDC.DisplaySecurity = (int)(UInt16)Helper.GetSecurityGroup( (int)primaryDataRangeStruct.passwordDisplay, (UInt16)( 65535 ) );
            numericalInputCDC.InputSecurity = (int)(UInt16)Helper.GetSecurityGroup( (int)primaryDataRangeStruct.passwordInput, (UInt16)( 65535 ) );

            // Only 0 and 1 are handled; any other value leaves eReverse unchanged.
            switch (primaryDataRangeStruct.textColorReverse)
            {
                case REVERSE_UNCHECKED_DS:
                    tempNumericalCharacterInputFormatPageStruct.eReverse = eCheckState.E_UNCHECKED;
                    break;
                case REVERSE_CHECKED_DS:
                    tempNumericalCharacterInputFormatPageStruct.eReverse = eCheckState.E_CHECKED;
                    break;
            }
            return tempNumericalCharacterInputFormatPageStruct;
        }


        private void GetKeyPadDisplayMode( NumericalInputCDC numericalInputCDC )
        {
            // Every value outside the four known modes falls back to NONE.
            switch ( primaryDataRangeStruct.kPDDisplayMode )
            {
                case (Byte) eKPDDisplayMode.NONE:
                    numericalInputCDC.KPDDisplayMode = eKPDDisplayMode.NONE;
                    break;

                case (Byte) eKPDDisplayMode.ASTERICKS:
                    numericalInputCDC.KPDDisplayMode = eKPDDisplayMode.ASTERICKS;
                    break;

                case (Byte) eKPDDisplayMode.OTHER:
                    numericalInputCDC.KPDDisplayMode = eKPDDisplayMode.OTHER;
                    break;

                case (Byte) eKPDDisplayMode.NODISPLAY:
                    numericalInputCDC.KPDDisplayMode = eKPDDisplayMode.NODISPLAY;
                    break;

                default:
                    numericalInputCDC.KPDDisplayMode = eKPDDisplayMode.NONE;
                    break;
            }//**		End of switch **//
        }

        private void GetFloatingSymbol( NumericalInputCDC numericalInputCDC )
        {
            // A stored '-' and any unlisted byte leave FloatingSymbol unchanged. When saving,
            // eDASH likewise writes nothing, so the byte keeps its default '.'.
            switch ( primaryDataRangeStruct.floatingSymbol )
            {
                case (Byte) '.' :
                    numericalInputCDC.FloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
                    break;

                case (Byte) ':' :
                    numericalInputCDC.FloatingSymbol = eFloatingSymbol.E_COLON_SYMBOL;
                    break;

                case (Byte) ';' :
                    numericalInputCDC.FloatingSymbol = eFloatingSymbol.E_SEMICOLON_SYMBOL;
                    break;

                case (Byte) ',' :
                    numericalInputCDC.FloatingSymbol = eFloatingSymbol.E_COMMA_SYMBOL;
                    break;

                case (Byte) '/' :
                    numericalInputCDC.FloatingSymbol = eFloatingSymbol.SLASH;
                    break;

                case (Byte) '-' :
                    break;
            }//**		End of switch **//
        }

        private void GetDataType( NumericalInputCDC numericalInputCDC )
        {
            // Only the low nibble is matched, so the hexadecimal bit 4 does not interfere. A code
            // with no case leaves DataType unchanged.
            switch ( (Byte)( primaryDataRangeStruct.displayTypeDataType & 0x0F ) )
            {
                case 0x01:
                    numericalInputCDC.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;

                case 0x09:
                    numericalInputCDC.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;

                case 0x02:
                    numericalInputCDC.DataType = eDataType.E_DT_BIN16_PLUS;
                    break;

                case 0x03:
                    numericalInputCDC.DataType = eDataType.E_DT_BCD4;
                    break;

                case 0x0A:
                    numericalInputCDC.DataType = eDataType.E_DT_BIN32_PLUS;
                    break;

                case 0x0B:
                    numericalInputCDC.DataType = eDataType.E_DT_BCD8;
                    break;

                case 0x0D:
                    numericalInputCDC.DataType = eDataType.E_DT_FLOAT32;
                    break;
            }//**		End of switch **//

        }

        private void GetFloatingDigit( NumericalInputCDC numericalInputCDC )
        {

            // The digit count is copied only when it is nonzero; Digits is copied in every case.
            if ( primaryDataRangeStruct.floatingDigits != 0 )
            {
                numericalInputCDC.FloatingPoints = eCheckState.E_CHECKED;
                numericalInputCDC.FloatingDigits = primaryDataRangeStruct.floatingDigits;
            }
            else
            {
                numericalInputCDC.FloatingPoints = eCheckState.E_UNCHECKED;
            }
            numericalInputCDC.Digits = primaryDataRangeStruct.digits;
        }

        public void GetLayerData( ref PartLabelCDC partLabelCDC )
        {
            // Builds a LayerDataCDC from the display range and the layer lists, then has
            // RepresentationManager derive the label colours from it.
            LayerDataCDC partLayerDataCDC = new LayerDataCDC();
            partLayerDataCDC.m_byOffLibraryNo = displayDataRangeStruct.offLibraryNo;
            partLayerDataCDC.m_byOnLibraryNo = displayDataRangeStruct.onLibraryNo;
            // ChangePictureID takes the field by ref, so the remapped ID replaces the stored
            // partsLibraryID and is what a later Write would emit.
            if ( !IsPartLibrary )
            {
                PictureManager.PictureManager.Default.ChangePictureID( ref displayDataRangeStruct.partsLibraryID );
            }
            partLayerDataCDC.m_nPartLibraryID = displayDataRangeStruct.partsLibraryID;

            partLayerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            // Both loops take their counts from the library numbers, so m_arrOffLayerData and
            // m_arrOnLayerData must hold at least that many entries.
            for ( Int32 indexOffLayerDataArray = 0; indexOffLayerDataArray < partLayerDataCDC.m_byOffLibraryNo; indexOffLayerDataArray++ )
            {
				LayerDataCDC.LAYERDATA_STRUCT temp = new LayerDataCDC.LAYERDATA_STRUCT();
				temp.m_byBgColor = m_arrOffLayerData[ indexOffLayerDataArray ].m_byBgColor;
				temp.m_byFgColor = m_arrOffLayerData[ indexOffLayerDataArray ].m_byFgColor;
				temp.m_byPattern = m_arrOffLayerData[ indexOffLayerDataArray ].m_byPattern;
				partLayerDataCDC.m_OffLayerDataArray.Add( temp );
            }//**		End of for Loop (indexOffLayerDataArray) **//
            partLayerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for ( Int32 indexOnLayerDataArray = 0; indexOnLayerDataArray < partLayerDataCDC.m_byOnLibraryNo; indexOnLayerDataArray++ )
            {
				LayerDataCDC.LAYERDATA_STRUCT temp = new LayerDataCDC.LAYERDATA_STRUCT();
				temp.m_byBgColor = m_arrOnLayerData[ indexOnLayerDataArray ].m_byBgColor;
				temp.m_byFgColor = m_arrOnLayerData[ indexOnLayerDataArray ].m_byFgColor;
				temp.m_byPattern = m_arrOnLayerData[ indexOnLayerDataArray ].m_byPattern;
				partLayerDataCDC.m_OnLayerDataArray.Add( temp );
            }//**		End of for Loop (indexOnLayerDataArray) **//

            RepresentationManager.Default.OnSetColorsFromLayerdata( partLayerDataCDC, ref partLabelCDC );
            // Both kinds being 3 means a library image and both being 0 means no image. Any other
            // combination is the standard image. SetDisplayDataRange writes 3 and 0 to match.
            if ( displayDataRangeStruct.kindOFFLibrary == 3 && displayDataRangeStruct.kindONLibrary == 3 )
            {
                partLabelCDC.ImageType = eImageType.LIBRARY;
            }
            else if ( displayDataRangeStruct.kindOFFLibrary == 0 && displayDataRangeStruct.kindONLibrary == 0 )
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }
            else
            { 
                partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }
        }

        private void ReadLayerData( ref BinaryReaderEx rw )
        {
            // Each entry is four bytes in the order foreground, background, dummy, pattern, the
            // same order WriteLayerData uses. Entries are appended, so the lists should be empty
            // before a read.
            for ( Int32 indexOffLayerDataArray = 0; indexOffLayerDataArray < displayDataRangeStruct.offLibraryNo; indexOffLayerDataArray++ )
            {
				var temp = new LayerDataCDC.LAYERDATA_STRUCT();
                temp.m_byFgColor = rw.ReadByte();	//ForgroundColor
                temp.m_byBgColor = rw.ReadByte();	//Background Color
                temp.m_byDummy = rw.ReadByte();
                temp.m_byPattern = rw.ReadByte();
                m_arrOffLayerData.Add(temp);
            }//**		End of for Loop (indexOffLayerDataArray) **//


            for ( Int32 indexOnLayerDataArray = 0; indexOnLayerDataArray < displayDataRangeStruct.onLibraryNo; indexOnLayerDataArray++ )
            {
				var temp = new LayerDataCDC.LAYERDATA_STRUCT();
                temp.m_byFgColor = rw.ReadByte();	//ForgroundColor
                temp.m_byBgColor = rw.ReadByte();	//Background Color
                temp.m_byDummy = rw.ReadByte();
                temp.m_byPattern = rw.ReadByte();
                m_arrOnLayerData.Add(temp);
            }//**		End of for Loop (indexOnLayerDataArray) **//
        }

        private void WriteLayerData( ref BinaryWriterEx bw )
        {
            // Writes exactly offLibraryNo and then onLibraryNo entries of four bytes each, which
            // GetSize and advancedDataPtr count as one marshaled LAYERDATA_STRUCT each.
            int nNofOFFlayerDatas = System.Convert.ToInt32( displayDataRangeStruct.offLibraryNo );
            for ( int indexOff = 0; indexOff < nNofOFFlayerDatas; indexOff++ )
            {
                bw.WriteByte( m_arrOffLayerData[ indexOff ].m_byFgColor );
                bw.WriteByte( m_arrOffLayerData[ indexOff ].m_byBgColor );
                bw.WriteByte( m_arrOffLayerData[ indexOff ].m_byDummy );
                bw.WriteByte( m_arrOffLayerData[ indexOff ].m_byPattern );
            }//**		End of for Loop (indexOff) **//

            int nNofONlayerDatas = System.Convert.ToInt32( displayDataRangeStruct.onLibraryNo );
            for ( int indexON = 0; indexON < nNofONlayerDatas; indexON++ )
            {
                bw.WriteByte( m_arrOnLayerData[ indexON ].m_byFgColor );
                bw.WriteByte( m_arrOnLayerData[ indexON ].m_byBgColor );
                bw.WriteByte( m_arrOnLayerData[ indexON ].m_byDummy );
                bw.WriteByte( m_arrOnLayerData[ indexON ].m_byPattern );
            }//**		End of for Loop (indexON) **//
        }//**		End of functions WriteLayerData **//

        #endregion

        #region SetData

        private void SetDisplayDataRange( NumericalInputCDC tempNumericalInputCDC )
        {
            NumericalInputCDC numericalInputCDC = tempNumericalInputCDC;
            // Starts from the layer data that RepresentationManager derives from the CDC. Library
            // and no-image parts then replace parts of it below.
            LayerDataCDC partLayerDataCDC = RepresentationManager.Default.OnGetLayerdata( numericalInputCDC );
            // Uses ptStart and ptEnd after SetPrimaryDataRange2Struct has converted them. For
            // example, start (10, 20) and end (109, 59) give width 100 and height 40.
            displayDataRangeStruct.width = (short)( Math.Abs( numericalInputCDC.ptEnd.X - numericalInputCDC.ptStart.X ) + 1 );
            displayDataRangeStruct.height = (short)( Math.Abs( numericalInputCDC.ptEnd.Y - numericalInputCDC.ptStart.Y ) + 1 );
            // Library and no-image parts drop their layer entries by setting both counts to 0. A
            // standard image keeps the counts and library ID from OnGetLayerdata, and its kinds
            // stay at the constructor default of 1.
            if ( numericalInputCDC.ImageType == eImageType.LIBRARY )
            {
                partLayerDataCDC.m_byOffLibraryNo = 0;
                partLayerDataCDC.m_byOnLibraryNo = 0;
                partLayerDataCDC.m_nPartLibraryID = (short)( numericalInputCDC.OFFImageID );
                displayDataRangeStruct.kindOFFLibrary = 3;
                displayDataRangeStruct.kindONLibrary = 3;
            }
            else if ( numericalInputCDC.ImageType == eImageType.E_NO_IMAGE )
            {
                partLayerDataCDC.m_byOffLibraryNo = 0;
                partLayerDataCDC.m_byOnLibraryNo = 0;
                partLayerDataCDC.m_nPartLibraryID = 0;
                displayDataRangeStruct.kindOFFLibrary = 0;
                displayDataRangeStruct.kindONLibrary = 0;
            }
            displayDataRangeStruct.offLibraryNo = partLayerDataCDC.m_byOffLibraryNo;
            displayDataRangeStruct.onLibraryNo = partLayerDataCDC.m_byOnLibraryNo;
            displayDataRangeStruct.partsLibraryID = partLayerDataCDC.m_nPartLibraryID;


            // Each OFF layer entry is copied through the LAYERDATA_STRUCT copy constructor into
            // m_arrOffLayerData.
            for ( Int32 indexOffLayerDataArray = 0; indexOffLayerDataArray < partLayerDataCDC.m_byOffLibraryNo; indexOffLayerDataArray++ )
            {
                LayerDataCDC.LAYERDATA_STRUCT tempLayerData = partLayerDataCDC.m_OffLayerDataArray[ indexOffLayerDataArray ];
                m_arrOffLayerData.Add( new LayerDataCDC.LAYERDATA_STRUCT( tempLayerData ) );
            }//**		End of for Loop (indexOffLayerDataArray) **//

            if ( ( tempNumericalInputCDC ).ImageType == eImageType.LIBRARY )
            {
                displayDataRangeStruct.partsLibraryID = (short)( tempNumericalInputCDC.OFFImageID );
            }
        }

        public override void SetPartsLinkData( ref PartsLinkData partsLinkData, uint partsDataPtr )
        {
            // Fills two link entries that point into the written part. The function entry uses
            // part ID 2, the base header's part number, and partsDataPtr, which is where the base
            // range begins.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = (Byte)( eLinkDataType.PART_FUNCTION );
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;//# define DISPLAY_LABEL	2
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (Int16)( m_ptLeftTop.X );
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (Int16)( m_ptLeftTop.Y );
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;


            // Skips the base range and the visible trigger data, which Write emits before this
            // class's header range. The category entry therefore points at the header.
            // partsDataPtr is a value parameter, so the caller's value is not changed.
            partsDataPtr = (UInt32)( partsDataPtr + base.GetSize() + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() );

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = (Byte)( eLinkDataType.PART_CATEGORY );
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 19;//# define NUMERICAL_INPUT	19
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (Int16)( m_ptLeftTop.X );
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (Int16)( m_ptLeftTop.Y );
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;

        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. Struct fields are copied, but the arrays
            // inside them and the inherited layer lists stay shared with the original.
            return this.MemberwiseClone();
        }

        private Int16 SetXTextPoint( NumericalInputCDC tempNumericalInputCDC,
            Rectangle a_rectActBox )
        {
            // With an act box at X 10 and width 100 (so Right is 110), left alignment gives 11,
            // center gives 60 and right gives 109. An alignment with no case returns 0.
            Int16 pointX = 0;
            switch ( tempNumericalInputCDC.TextAlignHorizontal )
            {
                case eTextAlign.E_ALIGN_LEFT:
                    pointX = (Int16)( a_rectActBox.Left + 1 );
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    pointX = (Int16)( ( a_rectActBox.Left + a_rectActBox.Right ) / 2 );
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    pointX = (Int16)( a_rectActBox.Right - 1 );
                    break;
            }

            return pointX;

        }

        private Int16 SetYTextPoint( NumericalInputCDC tempNumericalInputCDC,
            Rectangle a_rectActBox )
        {
            // Works like SetXTextPoint on Top and Bottom. A box at Y 20 with height 40 gives 21,
            // 40 or 59.
            Int16 pointY = 0;
            switch ( tempNumericalInputCDC.TextAlignVertical )
            {
                case eTextAlign.E_ALIGN_TOP:
                    pointY = (Int16)( a_rectActBox.Top + 1 );
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    pointY = (Int16)( ( a_rectActBox.Top + a_rectActBox.Bottom ) / 2 );
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    pointY = (Int16)( a_rectActBox.Bottom - 1 );
                    break;
            }

            return pointY;

        }

        private void SetSerialID( Int32 iSerialID )
        {
            // The cast keeps only the low byte, so a serial ID of 300 is stored as 44.
            advanceDataRangeStruct.serialID = (Byte)( iSerialID );
        }

        private void SetAdvanceDataRangeStructAlarm( NumericalInputCDC objNumericalInputCDC )
        {
			// Sets only alarm bits 7 and 6. The limit and report bits 0 to 3 come from
			// SetActionDataRangeGeneralStruct.
			if ( objNumericalInputCDC.InputArithmatic == eCheckState.E_CHECKED )
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 7, true );
			}
			else
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 7, false );
			}
			if ( objNumericalInputCDC.DisplayArithmatic == eCheckState.E_CHECKED )
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 6, true );
			}
			else
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 6, false );
			}
        }

        private void SetAdvanceDataRange1Struct( NumericalInputCDC objNumericalInputCDC )
        {
            // withUnit is stored as 1 or 0, and unitTextID is narrowed to a short.
            advanceDataRange1Struct.withUnit = (Byte)( ( objNumericalInputCDC.WithUnit == eCheckState.E_CHECKED ) ? 1 : 0 );
            advanceDataRange1Struct.unitDigit = objNumericalInputCDC.UnitDigits;
            advanceDataRange1Struct.unitTextID = (Int16)( objNumericalInputCDC.UnitTextID );
        }

		private void SetActionDataRangeGeneralStruct( NumericalInputCDC objNumericalInputCDC, PartDataCDC objPartDataCDC )
        {
            // Must run after SetDisplayDataRange, because advancedDataPtr adds one marshaled
            // LAYERDATA_STRUCT for each OFF and ON layer entry to the display range offset.
            Int32 displayDataRangeStructSize = GetSizeofdisplayDataRangeStruct();

            // For example, with displayDataPtr 120, the 12-byte display range and 2 OFF plus 2 ON
            // entries of s bytes each, advancedDataPtr is 132 + 4s.
            actionDataRangeGeneralStruct.advancedDataPtr = (Int32)( actionDataRangeGeneralStruct.displayDataPtr + displayDataRangeStructSize + Marshal.SizeOf( typeof(LayerDataCDC.LAYERDATA_STRUCT) ) * displayDataRangeStruct.offLibraryNo + Marshal.SizeOf( typeof(LayerDataCDC.LAYERDATA_STRUCT) ) * displayDataRangeStruct.onLibraryNo );

            // /**	Option	**/
            switch ( objNumericalInputCDC.StNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton )
            {
                // Each check box is written to its own actionOption bit. A state other than
                // checked or unchecked leaves the bit as it was.
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 0, false );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 0, true );
                    break;
            }
            switch ( objNumericalInputCDC.StNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton )
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 1, false );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 1, true );
                    break;
            }

            switch ( objNumericalInputCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd )
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 4, false );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 4, true );
                    break;
            }

            switch ( objNumericalInputCDC.NoTouchSound )
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 5, false );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 5, true );
                    break;
            }

            switch ( objNumericalInputCDC.ChkShowMaxOrMinAutomatically )
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 6, false );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.actionOption, 6, true );
                    break;
            }
            // GetCheckState converts the check state to the byte stored in alwaysEntryMode.
            advanceDataRangeStruct.alwaysEntryMode = GetCheckState( objNumericalInputCDC.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode );


			// /**	Alarm	**/
			switch ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode )
			{
				// Alarm bit 2 selects device mode for both limits; GetData(ReadTableSO) and the
				// union readers and writers all depend on it.
				case eMinMaxMode.DIRECT_ADDRESS:
					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 2, false );
					break;
				case eMinMaxMode.DEVICE_ADDRESS:
					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 2, true );
					break;
			}

			// 4 indicate Adjust Location To Fixed Value
			switch ( objNumericalInputCDC.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically )
			{
				case eCheckState.E_UNCHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 4, false );
					break;
				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 4, true );
					break;
			}

			switch ( objNumericalInputCDC.commonDataOverStruct.eMax )
			{
				// With the maximum unchecked, device mode still converts MaxDevice into
				// maxDeviceInfo, and direct mode stores 100 with a second element of 0. Alarm bit
				// 1 is cleared in both cases.
				case eCheckState.E_UNCHECKED:
					if ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.DEVICE_ADDRESS )
					{
						// /**	Device Structure	**/
						SerializationManager.Default.GetDeviceInfo( objNumericalInputCDC.commonDataOverStruct.MaxDevice, ref maximumUnion.maxDeviceInfo );
					}
					if ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.DIRECT_ADDRESS )
					{
						if ( eDataType.E_DT_FLOAT32 == objNumericalInputCDC.DataType )
						{
							maximumUnion.max[0] = 100f;
							maximumUnion.max[1] = 0;
						}
						else
						{
							maximumUnion.arrMaximum[0] = (uint)100;
							maximumUnion.arrMaximum[1] = 0;
						}
					}
					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 1, false );
					break;

				case eCheckState.E_CHECKED:

					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 1, true );
					switch ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode )
					{
						case eMinMaxMode.DIRECT_ADDRESS:
							if ( eDataType.E_DT_FLOAT32 == objNumericalInputCDC.DataType )
							{
								// The float path narrows the double to float. The second element
								// is always 0.
								maximumUnion.max[0] = (float)(objNumericalInputCDC.commonDataOverStruct.dMax);
								maximumUnion.max[1] = 0.0f;
							}
							else
							{

								// The double goes through long before the unchecked cast to uint,
								// so negative limits keep their two's-complement bits. For
								// example, -1 becomes 4294967295, which GetDataOverTabInfo turns
								// back into -1 for signed types.
								maximumUnion.arrMaximum[0] = unchecked((uint)(long)(objNumericalInputCDC.commonDataOverStruct.dMax));
								maximumUnion.arrMaximum[1] = 0;
							}
							break;
						case eMinMaxMode.DEVICE_ADDRESS:
							// /**	Device Structure	**/
							SerializationManager.Default.GetDeviceInfo( objNumericalInputCDC.commonDataOverStruct.MaxDevice, ref maximumUnion.maxDeviceInfo );
							break;
					}
					break;
			}

			switch ( objNumericalInputCDC.commonDataOverStruct.eMin )
			{
				// Unlike the maximum, an unchecked minimum in direct mode keeps whatever values
				// the union already holds.
				case eCheckState.E_UNCHECKED:
					if ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.DEVICE_ADDRESS )
					{
						//**		Device Structure		**//
						SerializationManager.Default.GetDeviceInfo( objNumericalInputCDC.commonDataOverStruct.MinDevice, ref minimumUnion.minDeviceInfo );
					}
					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 0, false );
					break;

				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 0, true );

					switch ( objNumericalInputCDC.commonDataOverStruct.eMinMaxMode )
					{
						case eMinMaxMode.DIRECT_ADDRESS:
							if ( eDataType.E_DT_FLOAT32 == objNumericalInputCDC.DataType )
							{
								minimumUnion.min[0] = (float)(objNumericalInputCDC.commonDataOverStruct.dMin);
								minimumUnion.min[1] = 0.0f;
							}
							else
							{
								minimumUnion.arrMinimum[ 0 ] = unchecked((uint)(long)( objNumericalInputCDC.commonDataOverStruct.dMin ));
								minimumUnion.arrMinimum[ 1 ] = 0;
							}
							break;

						case eMinMaxMode.DEVICE_ADDRESS:
							//**		Device Structure		**//
							SerializationManager.Default.GetDeviceInfo( objNumericalInputCDC.commonDataOverStruct.MinDevice, ref minimumUnion.minDeviceInfo );
							break;
					}//**		End of switch **//
					break;
			}

			// Alarm bit 3 controls whether GetData(ReadTableSO) registers the report device; the
			// device itself is always written.
			if ( objNumericalInputCDC.commonDataOverStruct.eReport == eCheckState.E_CHECKED )
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 3, true );
			}
			else
			{
				BitOperations.SetBitAtPosition( ref advanceDataRangeStruct.alarm, 3, false );
			}

			// The trigger data is set before its size is read, because m_nSizeOfTriggerCondition
			// and calculatingDataPtr both depend on it.
			objTriggerConditionManagerSO.SetVisibleTriggerData( objPartDataCDC.TriggerConditionCDC );
			objTriggerConditionManagerSO.SetInputTriggerData( objPartDataCDC.TriggerConditionCDC, "" );

			objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition =
				(Int16)( objTriggerConditionManagerSO.GetTriggerObjectSize() );

			// Adds the 4-byte advance range, then 8 bytes each for the maximum and minimum unions
			// as two 4-byte values. Then come the report device, the 4-byte advance range 1, and
			// the trigger data with its header, in the order Write uses up to the calculating
			// ranges.
			actionDataRangeGeneralStruct.calculatingDataPtr = ( actionDataRangeGeneralStruct.advancedDataPtr
					+ Marshal.SizeOf( advanceDataRangeStruct )
					+ 8
					+ 8
					+ Marshal.SizeOf( reportDeviceStruct )
					+ Marshal.SizeOf( advanceDataRange1Struct )
                    + objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition + Marshal.SizeOf( objTriggerConditionManagerSO.m_TriggerInfo ) );
        }

        private void SetPrimaryDataRangeStructDisplayOption( NumericalInputCDC objNumericalInputCDC )
        {

			// Sets displayOption bits 2, 3, 5 and 6. A state outside the two handled cases leaves
			// its bit unchanged.
			switch ( objNumericalInputCDC.UseRefDevice )
			{
				case eCheckState.E_UNCHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 2, false );
					break;
				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 2, true );
					break;
			}

			switch ( objNumericalInputCDC.DisplayMinusSign )
			{
				case eCheckState.E_UNCHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 3, false );
					break;
				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 3, true );
					break;
			}

			switch ( objNumericalInputCDC.DisplayPlusSign )
			{
				case eCheckState.E_UNCHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 5, false );
					break;
				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 5, true );
					break;
			}

			switch ( objNumericalInputCDC.NotDisplayZero )
			{
				case eCheckState.E_UNCHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 6, false );
					break;
				case eCheckState.E_CHECKED:
					BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 6, true );
					break;
			}

        }

        private void SetPrimaryDataRange2Struct( NumericalInputCDC objNumericalInputCDC,  PartDataCDC objPartDataCDC )
        {
            // screenPointStruct must already hold CoordX and CoordY from
            // SetPrimaryDataRangeStruct, because it is converted in place here.
            Point point = new Point();
            point.X = screenPointStruct.pointX;
            point.Y = screenPointStruct.pointY;
			SerializationManager.Default.GetConvertedCoordinates( ref point );
            screenPointStruct.pointX = (Int16)( point.X );
            screenPointStruct.pointY = (Int16)( point.Y );

			// The font size is set before the type and style; none of the three depends on the
			// others.
			SetprimaryDataRange2StructFontSize( objNumericalInputCDC );

			primaryDataRange2Struct.fontType = objNumericalInputCDC.FontType;
			primaryDataRange2Struct.fontStyle = GetFontStyle( objNumericalInputCDC.TextStyle );

			// Must follow the fontType assignment, because the magnification branch is chosen by
			// the new font type.
			SetPrimaryDataRange2StructMagnification( objNumericalInputCDC, objPartDataCDC );

			// The CDC's own ptStart and ptEnd are replaced by converted points.
			// SetPrimartDataRangePoints has already used the unconverted ones, while
			// SetDisplayDataRange, called later, uses these.
			point.X = objNumericalInputCDC.ptStart.X;
			point.Y = objNumericalInputCDC.ptStart.Y;
			SerializationManager.Default.GetConvertedCoordinates( ref point );
			objNumericalInputCDC.ptStart = new Point( point.X, point.Y );

			point.X = objNumericalInputCDC.ptEnd.X;
			point.Y = objNumericalInputCDC.ptEnd.Y;
			SerializationManager.Default.GetConvertedCoordinates( ref point );
			objNumericalInputCDC.ptEnd = new Point( point.X, point.Y );

            Rectangle tempRect = new Rectangle();
			// The act box rectangle is computed from the converted points and is then shared by
			// the text anchor and the appearance range.
			RepresentationManager.Default.OnGetActBoxRect( (PartImageCDC)objNumericalInputCDC, (PartLabelCDC)objNumericalInputCDC, ref tempRect, false, new Rectangle() );

			primaryDataRange2Struct.textPointX = SetXTextPoint( objNumericalInputCDC, tempRect );
			primaryDataRange2Struct.textPointY = SetYTextPoint( objNumericalInputCDC, tempRect );
			primaryDataRange2Struct.alignText = GetTextAlignment( objPartDataCDC as PartLabelCDC );

			SetAppearanceDataRangeStruct( tempRect, objNumericalInputCDC );
		}

        private void SetPrimaryDataRange2StructMagnification( NumericalInputCDC objNumericalInputCDC, PartDataCDC objPartDataCDC )
        {
            // The Windows font is tested before IsOutLineFont, so it always gets 255 in both
            // magnification bytes rather than an outline size.
            if ( primaryDataRange2Struct.fontType == (Byte)eFontType.WindowsFont )
            {                
                primaryDataRange2Struct.arrMagnify[0] = 255;
                primaryDataRange2Struct.arrMagnify[1] = 255;
            }
            else if ( Helper.IsOutLineFont( primaryDataRange2Struct.fontType ) )
            {
                m_byOTFontSize = (short)objNumericalInputCDC.OutlineFontSize;
            }
            else if ( ( primaryDataRange2Struct.fontType == FONT_TYPE_STROKE ) ||
                ( primaryDataRange2Struct.fontType == FONT_TYPE_OUTLINE ) ||
                ( primaryDataRange2Struct.fontType == FONT_TYPE_7_SEGMENT ) )
            {
                primaryDataRange2Struct.arrMagnify[ 0 ] = 0;
                primaryDataRange2Struct.arrMagnify[ 1 ] = (byte)objNumericalInputCDC.FontWidth;
            }
            else
            {
                // After the exchange below, index 0 holds the height value and index 1 the width
                // value, and a None side becomes 0 because 0.5f truncates to 0. For example, if
                // GetMagnification returns 2 for the height and the width is None, the bytes end
                // as [2, 0].
                primaryDataRange2Struct.arrMagnify[ 0 ] = GetMagnification( objPartDataCDC.HeightMagnification );
                primaryDataRange2Struct.arrMagnify[ 1 ] = GetMagnification( objPartDataCDC.WidthMagnification );

                float[] tempMagnify = new float[ 2 ];

                if ( objPartDataCDC.HeightMagnification == eMagnification.None && objPartDataCDC.WidthMagnification == eMagnification.None )
                {
                    tempMagnify[ 1 ] = 0.5f; tempMagnify[ 0 ] = 0.5f;
                }
                else if ( objPartDataCDC.HeightMagnification == eMagnification.None && objPartDataCDC.WidthMagnification != eMagnification.None )
                {
                    tempMagnify[ 1 ] = 0.5f; tempMagnify[ 0 ] = primaryDataRange2Struct.arrMagnify[ 1 ];
                }
                else if ( objPartDataCDC.HeightMagnification != eMagnification.None && objPartDataCDC.WidthMagnification == eMagnification.None )
                {
                    tempMagnify[ 1 ] = primaryDataRange2Struct.arrMagnify[ 0 ]; tempMagnify[ 0 ] = 0.5f;
                }
                else
                {
                    tempMagnify[ 1 ] = primaryDataRange2Struct.arrMagnify[ 0 ]; tempMagnify[ 0 ] = primaryDataRange2Struct.arrMagnify[ 1 ];
                }
                primaryDataRange2Struct.arrMagnify[ 0 ]	= (byte)tempMagnify[1];
                primaryDataRange2Struct.arrMagnify[ 1 ]	= (byte)tempMagnify[0];
             
              // The clamp applies only to standard fonts, after the None handling above.
              if ( primaryDataRange2Struct.arrMagnify[ 0 ] > MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT )
              {
                  primaryDataRange2Struct.arrMagnify[ 0 ] = MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT;
              }
              if ( primaryDataRange2Struct.arrMagnify[ 1 ] > MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT )
              {
                  primaryDataRange2Struct.arrMagnify[ 1 ] = MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT;
              }
            }

            
            
        }

        private void SetprimaryDataRange2StructFontSize( NumericalInputCDC objNumericalInputCDC )
        {
            // An index other than 0 or 1 leaves fontSize as it was.
            switch ( objNumericalInputCDC.FontSizeIndex )
            {
                case 0:
                    primaryDataRange2Struct.fontSize = (byte)( eFontSize.FontSize_13x13 );
                    break;
                case 1:
                    primaryDataRange2Struct.fontSize = (byte)( eFontSize.FontSize_15x23 );
                    break;
            }
        }

        private void SetPrimaryDataRangeStruct( NumericalInputCDC objNumericalInputCDC, PartDataCDC objPartDataCDC, LayerOrderFrontBack layer )
        {
            // Front layer is stored as 1 and every other layer as 0.
            primaryDataRangeStruct.layerFlg = (byte)( layer == LayerOrderFrontBack.FRONT_LAYER ? 0x01 : 0x00 );
            SetPrimartDataRangePoints( objNumericalInputCDC );
            SetPrimaryDataRangeFloatingDigits( objNumericalInputCDC );

			primaryDataRangeStruct.digits = objNumericalInputCDC.Digits;

            SetPrimaryDataRangeStructDataType( objNumericalInputCDC );
            SetPrimaryDataRangeStructDisplayType( objNumericalInputCDC );
            SetPrimaryDataRangeStructSuppressZero( objNumericalInputCDC );
            SetPrimaryDataRangeStructFloatingSymbol( objNumericalInputCDC );

            // GetErrorCharacterValuefromSymbol converts the error sign to the stored byte;
            // GetErrorSign reverses it on load.
            primaryDataRangeStruct.errorChar = GetErrorCharacterValuefromSymbol( objNumericalInputCDC.ErrorSign );
            primaryDataRangeStruct.kPDDisplayMode = (Byte)( (Int32)objNumericalInputCDC.KPDDisplayMode );

            SetPrimaryDataRangeStructFormatFields( objNumericalInputCDC, objPartDataCDC );
            SetPrimaryDataRangeStructKeyPadType( objNumericalInputCDC );

            primaryDataRangeStruct.screenNo = objNumericalInputCDC.ScreenNo;

            screenPointStruct.pointX = objNumericalInputCDC.CoordX;
            screenPointStruct.pointY = objNumericalInputCDC.CoordY;


			Byte index = 0;
			// The display-mode text colour is converted from RGB to a palette byte, the reverse of
			// QueryRGBFromByteColorVal on load.
			index = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( ( objNumericalInputCDC.StNumericalCharacterInputFormatPageStruct.clrDisplayMode ) );
			primaryDataRangeStruct.textColorDisplayMode = (Byte)( index );

		}

        private void SetPrimaryDataRangeStructKeyPadType( NumericalInputCDC objNumericalInputCDC )
        {
			// Stores the class's own constants 0, 1 and 2. An unlisted location leaves the byte at
			// its default of standard.
			switch ( objNumericalInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType )
			{
				case eKeyPadLocationType.E_KPD_POPUP_SCREEN:
					primaryDataRangeStruct.keyPadTypeLocation = (byte)( KEY_PAD_POPUP_SCREEN_DS );
					break;

				case eKeyPadLocationType.E_KPD_CURRENT_SCREEN:
					primaryDataRangeStruct.keyPadTypeLocation = (byte)( KEY_PAD_CURRENT_SCREEN_DS );
					break;

				case eKeyPadLocationType.E_KPD_STANDARD:
					primaryDataRangeStruct.keyPadTypeLocation = (byte)( KEY_PAD_STANDARD_DS );
					break;
			}

		}

        private void SetPrimaryDataRangeStructFormatFields( NumericalInputCDC objNumericalInputCDC, PartDataCDC objPartDataCDC )
        {

            // Library and no-image parts both store the same fixed byte in place of a plate
            // colour. Only standard images convert the CDC's PlateColor.
            if ( objNumericalInputCDC.ImageType == eImageType.LIBRARY )
            {
                primaryDataRangeStruct.plateColor = 0xf8;
            }
            else if ( objNumericalInputCDC.ImageType == eImageType.E_NO_IMAGE )
            {
                primaryDataRangeStruct.plateColor = 0xf8;//No view
            }
            else
            {
                primaryDataRangeStruct.plateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( ( (PartImageCDC)objNumericalInputCDC ).PlateColor );
            }
            // Both security groups are converted with 0 as the second argument, where loading
            // passes 65535.
            primaryDataRangeStruct.passwordDisplay = (UInt16)Helper.GetSecurityGroup( objPartDataCDC.DisplaySecurity, ((UInt16)(0)) );
            primaryDataRangeStruct.passwordInput = (UInt16)Helper.GetSecurityGroup( objPartDataCDC.InputSecurity, ((UInt16)(0)) );

            Byte index = 0;
            index = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( ( objNumericalInputCDC.StNumericalCharacterInputFormatPageStruct.clrEntryMode ) );
            primaryDataRangeStruct.textColorEntryMode = (Byte)( index );

            switch ( objNumericalInputCDC.StNumericalCharacterInputFormatPageStruct.eReverse )
            {
                case eCheckState.E_UNCHECKED:
                    primaryDataRangeStruct.textColorReverse = REVERSE_UNCHECKED_DS;
                    break;
                case eCheckState.E_CHECKED:
                    primaryDataRangeStruct.textColorReverse = REVERSE_CHECKED_DS;
                    break;
            }

        }//**		End of Function	**//

        private void SetPrimaryDataRangeStructFloatingSymbol( NumericalInputCDC objNumericalInputCDC )
        {
            // eDASH and unlisted symbols write nothing, so floatingSymbol keeps its previous byte.
            switch ( objNumericalInputCDC.FloatingSymbol )
            {
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    primaryDataRangeStruct.floatingSymbol = (byte)( '.' );
                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    primaryDataRangeStruct.floatingSymbol = (byte)( ':' );
                    break;
                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    primaryDataRangeStruct.floatingSymbol = (byte)( ';' );
                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    primaryDataRangeStruct.floatingSymbol = (byte)( ',' );
                    break;
                case eFloatingSymbol.SLASH:
                    primaryDataRangeStruct.floatingSymbol = (byte)( '/' );
                    break;
                case eFloatingSymbol.eDASH:
                    break;
            }
        }//**		End of function	**//

        private void SetPrimaryDataRangeStructSuppressZero( NumericalInputCDC objNumericalInputCDC )
        {
            // Inverted on purpose to match GetSuppresZero: unchecked sets bit 1.
            switch ( objNumericalInputCDC.SuppresZeros )
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 1, true );
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayOption, 1, false );
                    break;
            }

        }//**		End of function	**//

        private void SetPrimaryDataRangeStructDisplayType( NumericalInputCDC objNumericalInputCDC )
        {
            // Only bit 4 changes, so the data type nibble set just before is kept. For example,
            // 0x0D with hexadecimal display becomes 0x1D.
            switch ( objNumericalInputCDC.DisplayType )
            {
                case eDisplayType.E_DECIMAL_DISPLAY:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 4, false );
                    break;

                case eDisplayType.Hexadecimal:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 4, true );
                    break;
            }

        }//**		End of function	**//

        private void SetPrimaryDataRangeStructDataType( NumericalInputCDC objNumericalInputCDC )
        {
            // Starting from the default 0x02, the cases give 0x02 for BIN16_PLUS, 0x03 for BCD4,
            // 0x0A for BIN32_PLUS, 0x0B for BCD8, 0x01 for BIN16_PLUSMINUS, 0x09 for
            // BIN32_PLUSMINUS and 0x0D for FLOAT32. These are exactly the codes GetDataType
            // decodes.
            switch ( objNumericalInputCDC.DataType )
            {
                case eDataType.E_DT_BIN16_PLUS:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, true );
                    break;
                case eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, true );
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 3, true );
                    break;
                case eDataType.E_DT_BCD8:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 3, true );
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 2, false );
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 2, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 3, true );
                    break;
                case eDataType.E_DT_FLOAT32:
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 0, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 1, false );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 2, true );
                    BitOperations.SetBitAtPosition( ref primaryDataRangeStruct.displayTypeDataType, 3, true );
                    break;
            }

        }//**		End of function	**//

        private void SetPrimaryDataRangeFloatingDigits( NumericalInputCDC objNumericalInputCDC )
        {
            // An unchecked state stores 0, which GetFloatingDigit treats as no decimal places.
            switch ( objNumericalInputCDC.FloatingPoints )
            {
                case eCheckState.E_UNCHECKED:
                    primaryDataRangeStruct.floatingDigits = (Byte)( 0 );
                    break;
                case eCheckState.E_CHECKED:
                    primaryDataRangeStruct.floatingDigits = objNumericalInputCDC.FloatingDigits;
                    break;
            }
        }

        private void SetPrimartDataRangePoints( NumericalInputCDC objNumericalInputCDC )
        {
            // Only the extent is kept; the box position goes into the link data through
            // m_ptLeftTop instead.
            primaryDataRangeStruct.point1X = 0;
            primaryDataRangeStruct.point1Y = 0;
            primaryDataRangeStruct.point2X = (Int16)( Math.Abs( objNumericalInputCDC.ptEnd.X - objNumericalInputCDC.ptStart.X ) );
            primaryDataRangeStruct.point2Y = (Int16)( Math.Abs( objNumericalInputCDC.ptEnd.Y - objNumericalInputCDC.ptStart.Y ) );
        }

        private void SetActionDataRangeGeneralStruct()
        {
            // Needs headerRangeStruct.headerSize, so SetHeaderRangeStruct must run first.
            Int32 primaryDataRangeStructSize = GetSizeofprimaryDataRangeStruct();
            Int32 primaryDataRangeStruct2Size = GetSizeofprimaryDataRange2Struct();

            // For example, with headerSize 16 this is 16 + 24 + 32 + 4 + 16 = 92 plus the two
            // device struct sizes, which is where WriteDisplayDataRangeStruct begins.
            actionDataRangeGeneralStruct.displayDataPtr = (Int32)( headerRangeStruct.headerSize + Marshal.SizeOf( actionDataRangeGeneralStruct )
                                        + primaryDataRangeStructSize
                                        + Marshal.SizeOf( screenPointStruct )
                                        + primaryDataRangeStruct2Size
                                        + Marshal.SizeOf( readDeviceStruct )
                                        + Marshal.SizeOf( referenceDeviceStruct ) );

        }//**		End of functions SetActionDataRangeGeneralStruct **//

		private void SetHeaderRangeStruct(NumericalInputCDC objNumericalInputCDC)
        {
			// The header is 8 bytes plus both aligned strings. The byte cast keeps only the low 8
			// bits, so the total must stay below 256.
			headerRangeStruct.headerSize = (byte)(
				Marshal.SizeOf( typeof( HEADERRANGE_STRUCT ) )
				+ Helper.Get4nAlignedTextLength( m_sPartsName, null )
                + Helper.Get4nAlignedTextLength( m_sComment, null ) );
            headerRangeStruct.currentMode = GetCurrentMode(objNumericalInputCDC.CurrentMode);
        }

        /// <summary>
        /// sets and serializes the NI data
        /// </summary>
        /// <param name="component"></param>
        public override void SetData( IComponent component )
        {

            // Both locals refer to the same partDataCDC. If component is not a
            // PartObjectComponent, the as-cast yields null and the member access throws
            // NullReferenceException.
            NumericalInputCDC tempNonNumericalInputCDC = (component as PartObjectComponent).partDataCDC as NumericalInputCDC;
            PartDataCDC tempPartDataCDC = (component as PartObjectComponent).partDataCDC;
            // This flag decides the Windows-font branches in SetData and Write; Read uses the
            // stored fontType instead.
            m_bIsWindowsFont = tempNonNumericalInputCDC.FontName == "Windows";
            SetData( ref tempPartDataCDC );

            SetSerialID(tempNonNumericalInputCDC.SerialId);          // Set Serial-ID to Advanced-Data-Range.

            // Pre-increment, so each SetData call uses up one serial number, starting at 1.
            headerRangeStruct.partNo = (Int16)( ++ScreenCountManager.NumericalInputSerialNo );

            // Must precede SetActionDataRangeGeneralStruct(), which starts displayDataPtr from
            // headerSize.
            SetHeaderRangeStruct(tempNonNumericalInputCDC);

            //Set Primary Data-Range
            SetPrimaryDataRangeStruct( tempNonNumericalInputCDC,tempPartDataCDC, component.LayerOrder );

            // Uses only constant struct sizes and headerSize, so it can run before the device
            // fields are filled.
            SetActionDataRangeGeneralStruct();

            //Set Primary Option-Range
            SetPrimaryDataRange2Struct( tempNonNumericalInputCDC, tempPartDataCDC );

            // The destination device is always filled from the CDC, regardless of UseRefDevice.
            SerializationManager.Default.GetDeviceInfo( tempNonNumericalInputCDC.StrDestinationDevice, ref readDeviceStruct );

            SetPrimaryDataRangeStructDisplayOption( tempNonNumericalInputCDC );

            // When unchecked, referenceDeviceStruct keeps its constructor defaults and is still
            // written.
            if ( eCheckState.E_CHECKED == tempNonNumericalInputCDC.UseRefDevice )
            {
                SerializationManager.Default.GetDeviceInfo( tempNonNumericalInputCDC.StrReferenceDevice, ref referenceDeviceStruct );
            }

            // Must run before the action-range overload below, because advancedDataPtr depends on
            // the layer counts set here.
            SetDisplayDataRange(tempNonNumericalInputCDC);

            //Set Advanced Data-Range
			SetActionDataRangeGeneralStruct( tempNonNumericalInputCDC, tempPartDataCDC );

            // The report device is filled even when reporting is off, so it is always written.
            SerializationManager.Default.GetDeviceInfo( tempNonNumericalInputCDC.commonDataOverStruct.ReportDevice, ref reportDeviceStruct );

            //Set Advanced Data-Range1
            SetAdvanceDataRange1Struct( tempNonNumericalInputCDC );

            // Set Alarm In Advanced Data-Range
            SetAdvanceDataRangeStructAlarm( tempNonNumericalInputCDC );

			//---------------Begin Calculating Data-Range
			SetDisplayArithmeticCalculatingDataRange( tempNonNumericalInputCDC.DisplayArithmatic, tempNonNumericalInputCDC.DataType, tempNonNumericalInputCDC.Display_Arithmatic );
			SetInputArithmeticCalculatingDataRange( tempNonNumericalInputCDC.InputArithmatic, tempNonNumericalInputCDC.DataType, tempNonNumericalInputCDC.Input_Arithmatic);

			//---------------End Calculating Data-Range

			//Begin Appearance Condition Data-Range-------------------

			actionDataRangeGeneralStruct.appearanceDataRangePtr = actionDataRangeGeneralStruct.calculatingDataPtr
					+ Marshal.SizeOf( displayTriggerInfo )
					+ Marshal.SizeOf( inputTriggerInfo )
					+ displayTriggerInfo.m_nSizeOfTriggerCondition
                    + inputTriggerInfo.m_nSizeOfTriggerCondition;
			// The appearance offset above adds both trigger-info sizes and both trigger data sizes
			// to calculatingDataPtr, and is computed only after both calculating-range calls. The
			// Windows-font range begins directly after the appearance struct.
			actionDataRangeGeneralStruct.windowsFontRangePtr = actionDataRangeGeneralStruct.appearanceDataRangePtr
					+ Marshal.SizeOf( appearanceDataRangeStruct );

            // These flags are computed from the bits just set, so that Write and GetSize use the
            // same values for the Windows-font range.
            if ( m_bIsWindowsFont )
            {
                displayAst = BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.actionOption, 4 );
                displayPlus = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 5 );
                displayMinus = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayOption, 3 );
                displayFloat = ( primaryDataRangeStruct.floatingDigits != 0 );
                isHex = BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 4 );

                tempNonNumericalInputCDC.IsWindowsFont = true;

				SetWindowsFontDatas( tempNonNumericalInputCDC, tempNonNumericalInputCDC.BmpSizeList, GetFloatingSymbolTxt( tempNonNumericalInputCDC.FloatingSymbol ), GetErrorChaTxt( tempNonNumericalInputCDC.ErrorSign ), primaryDataRangeStruct.kPDDisplayMode );

                SetWindowsFontDataForONOFFText( tempNonNumericalInputCDC );
            }
			else
			{
				// Non-Windows fonts clear the bitmap size list, so it holds no stale entries.
				tempNonNumericalInputCDC.BmpSizeList.Clear();
			}
			// The part-library backup is stored last, after every device struct has been filled.
			SetBackupDeviceDataForPartLibrary( tempPartDataCDC, tempNonNumericalInputCDC ); 
        }//**		End of functions SetData **//

        #endregion

        #region implementing abstract class methods
        /// <summary>
        /// returns the total size of the component
        /// </summary>
        /// <returns></returns>
        public override uint GetSize()
        {
            // Totals every piece that Write emits, in the same order. Any field added to Write
            // must also be counted here.
            Int32 primaryDataRangeStructSize = GetSizeofprimaryDataRangeStruct();

            Int32 primaryDataRange2StructSize = GetSizeofprimaryDataRange2Struct();

            Int32 displayDataRangeStructSize = GetSizeofdisplayDataRangeStruct();

            UInt32 iSizeOfNI = 0;
            LayerDataCDC.LAYERDATA_STRUCT tempPartLayerData = new LayerDataCDC.LAYERDATA_STRUCT();

            iSizeOfNI = (UInt32)((UInt32)( base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize()
                        + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize()
                        + Marshal.SizeOf( headerRangeStruct )
                                    + Helper.Get4nAlignedTextLength( m_sPartsName, null )
                                    + Helper.Get4nAlignedTextLength( m_sComment, null )
                                    + Marshal.SizeOf( actionDataRangeGeneralStruct )
                                    + primaryDataRangeStructSize
                                    + Marshal.SizeOf( screenPointStruct )
                                    + primaryDataRange2StructSize
                                    + Marshal.SizeOf( readDeviceStruct )
                                    + Marshal.SizeOf( referenceDeviceStruct )
                                    + displayDataRangeStructSize
									+ displayDataRangeStruct.offLibraryNo * Marshal.SizeOf( tempPartLayerData )
									+ displayDataRangeStruct.onLibraryNo * Marshal.SizeOf( tempPartLayerData )
                                    + Marshal.SizeOf( advanceDataRangeStruct )
                                    + 8
                                    + 8
                                    + Marshal.SizeOf( reportDeviceStruct )
                                    + Marshal.SizeOf( advanceDataRange1Struct )
                                    + Marshal.SizeOf( objTriggerConditionManagerSO.m_TriggerInfo )
                                    + Marshal.SizeOf( displayTriggerInfo )
                                    + displayTriggerInfo.m_nSizeOfTriggerCondition
                                    + Marshal.SizeOf( inputTriggerInfo )
                    + inputTriggerInfo.m_nSizeOfTriggerCondition + GetAppearanceDataRangeStructSize() ) );
            // The Windows-font tail adds the range size, the aligned empty string and the padded
            // face name.
            if ( primaryDataRange2Struct.fontType == (byte)eFontType.WindowsFont )
            {         
                Int32 FontNameActualSize = Helper.GetEncodingForFontName( true ).GetByteCount( faceName );
			    // Pads the face name's byte count past the next multiple of 4, always adding 1 to
			    // 4 bytes. For example, 6 bytes become 8 and 8 bytes become 12.
			    Int32 FontNameSize       = FontNameActualSize + 4 - ( FontNameActualSize % 4 );
                iSizeOfNI = (UInt32)(iSizeOfNI + 
                    (uint)GetWindowsFontRangeSize( displayAst,
                    isHex, displayPlus, displayMinus, displayFloat, primaryDataRangeStruct.kPDDisplayMode ) 
                    + Helper.Get4nAlignedTextLength( string.Empty, null ) 
					+ FontNameSize );
            }

            return iSizeOfNI;
        }

        /// <summary>
        /// writes the identified data into the writer
        /// </summary>
        /// <param name="bw"></param>
		public override void Write( ref BinaryWriterEx bw )
		{
			// The order of writes here fixes the layout that Read, GetSize and the offset fields
			// all assume.
			base.Write( ref bw );
			objTriggerConditionManagerSO.WriteVisibleTriggerData( ref bw );

			// The header range is written before the name and comment strings that headerSize
			// includes.
			WriteHeaderRangeStruct( bw );

			bw.WriteString( m_sPartsName );
			bw.WriteString( m_sComment );

			WriteActionDataRangeGeneralStruct( bw );
			WritePrimaryDataRangeStruct( bw );

			bw.WriteShort( screenPointStruct.pointX );
			bw.WriteShort( screenPointStruct.pointY );

			WritePrimaryDataRange2Struct( bw );

			WriteDeviceData( ref bw, readDeviceStruct );
			WriteDeviceData( ref bw, referenceDeviceStruct );

			WriteDisplayDataRangeStruct( bw );
			// The layer entries follow the display range, with counts taken from it.
			WriteLayerData( ref bw );

			// The advance range comes before the unions, because its alarm bits select each
			// union's form.
			WriteAdvanceDataRangeStruct( bw );
			WriteMaximumUnion( bw );
			WriteMinimumUnion( bw );

			WriteDeviceData( ref bw, reportDeviceStruct );

			bw.WriteByte( advanceDataRange1Struct.withUnit );
			bw.WriteByte( advanceDataRange1Struct.unitDigit );
			bw.WriteShort( advanceDataRange1Struct.unitTextID );

            // The trigger header is one short and two bytes, before the trigger data itself.
            bw.WriteShort( objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition );
            bw.WriteByte( (byte)objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch );
            bw.WriteByte( (byte)objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy );
            objTriggerConditionManagerSO.WriteTriggerData( ref bw );

			WriteDisplayCalculatingDataRange( ref bw );
			WriteInputCalculatingDataRange( ref bw );

			WriteAppearanceDataRangeStruct( ref bw );

			// Write decides on m_bIsWindowsFont, which only SetData sets from FontName, whereas
			// Read decides on the stored fontType.
			if ( m_bIsWindowsFont )
			{
				WriteWindowsFontDataRangeStruct( ref bw, displayAst, isHex, displayPlus, displayMinus, displayFloat, primaryDataRangeStruct.kPDDisplayMode );

				int fontIndex = ConfigurationDataBase.Default.GetFontIndex( primaryDataRange2Struct.fontType, eEntityType.ePart );
				txtEncoding = Helper.GetEncoding( fontIndex, eEntityType.ePart, (int)m_FontOFFData.CharSet, isPartLibrary );

				// An empty string in the font encoding comes first, then the face name in the
				// font-name encoding. Read consumes both in the same order.
				bw.WriteString( string.Empty, txtEncoding, fontIndex, false );
				bw.WriteString( faceName, Helper.GetEncodingForFontName( true ), fontIndex, false );
			}
		}

        private void WriteMinimumUnion( BinaryWriterEx bw )
        {
			// Read by ReadMinimumUnion with the same branches. Device mode writes the device
			// struct, an enabled minimum of the 0x0D type writes two floats, and every other case
			// writes two uints.
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 0 ) == true )
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) == true )
				{
					WriteDeviceData( ref bw, minimumUnion.minDeviceInfo );
				}
				else
				{
					if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 0 ) == true )
					{
						if ( BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 0 ) == true &&
							 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 2 ) == true &&
							 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 3 ) == true )
						{
							bw.WriteFloat( minimumUnion.min[ 0 ] );
							bw.WriteFloat( minimumUnion.min[ 1 ] );
						}
						else
						{
							bw.WriteUInt( minimumUnion.arrMinimum[ 0 ] );
							bw.WriteUInt( minimumUnion.arrMinimum[ 1 ] );
						}
					}
				}
			}
			else
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) == true )
				{
					WriteDeviceData( ref bw, minimumUnion.minDeviceInfo );
				}
				else
				{
					bw.WriteUInt( minimumUnion.arrMinimum[ 0 ] );
					bw.WriteUInt( minimumUnion.arrMinimum[ 1 ] );
				}
			}
        }

        private void WriteMaximumUnion( BinaryWriterEx bw )
        {
			// Both the enabled and the disabled direct cases choose floats for the 0x0D type,
			// matching ReadMaximumUnion.
			if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 1 ) == true )
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) == true )
				{
					WriteDeviceData( ref bw, maximumUnion.maxDeviceInfo );
				}
				else
				{
					if ( BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 0 ) == true &&
						 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 2 ) == true &&
						 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 3 ) == true )
					{
						bw.WriteFloat( maximumUnion.max[ 0 ] );
						bw.WriteFloat( maximumUnion.max[ 1 ] );
					}
					else
					{
						bw.WriteUInt( maximumUnion.arrMaximum[ 0 ] );
						bw.WriteUInt( maximumUnion.arrMaximum[ 1 ] );
					}
				}
			}
			else
			{
				if ( BitOperations.GetBitAtPosition( (ushort)advanceDataRangeStruct.alarm, 2 ) == true )
				{
					WriteDeviceData( ref bw, maximumUnion.maxDeviceInfo );
				}
				else
				{
					if ( BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 0 ) && 
						 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 2 ) &&
						 BitOperations.GetBitAtPosition( (ushort)primaryDataRangeStruct.displayTypeDataType, 3 ) )
					{
						bw.WriteFloat( maximumUnion.max[ 0 ] );
						bw.WriteFloat( maximumUnion.max[ 1 ] );
					}
					else
					{
						bw.WriteUInt( maximumUnion.arrMaximum[ 0 ] );
						bw.WriteUInt( maximumUnion.arrMaximum[ 1 ] );
					}
				}
			}
        }

        private void WriteAdvanceDataRangeStruct( BinaryWriterEx bw )
        {
			// Four bytes, in the order ReadAdvanceDataRangeStruct expects.
			bw.WriteByte( advanceDataRangeStruct.actionOption );
			bw.WriteByte( advanceDataRangeStruct.serialID );
			bw.WriteByte( advanceDataRangeStruct.alwaysEntryMode );
			bw.WriteByte( advanceDataRangeStruct.alarm );
        }

        private void WriteDisplayDataRangeStruct( BinaryWriterEx bw )
        {
			// 12 bytes, writing only arrDummy[0] as the 2-byte dummy.
			bw.WriteShort( displayDataRangeStruct.width );
			bw.WriteShort( displayDataRangeStruct.height );
			bw.WriteShort( displayDataRangeStruct.partsLibraryID );
			bw.WriteShort( displayDataRangeStruct.arrDummy[ 0 ] );
			bw.WriteByte( displayDataRangeStruct.kindOFFLibrary );
			bw.WriteByte( displayDataRangeStruct.kindONLibrary );
			bw.WriteByte( displayDataRangeStruct.offLibraryNo );
			bw.WriteByte( displayDataRangeStruct.onLibraryNo );
        }

        private void WritePrimaryDataRange2Struct( BinaryWriterEx bw )
        {
			// The middle field is a 2-byte outline size or the two magnification bytes, so the
			// range is always 16 bytes.
			bw.WriteShort( primaryDataRange2Struct.textPointX );
			bw.WriteShort( primaryDataRange2Struct.textPointY );
			bw.WriteByte( primaryDataRange2Struct.dummy1 );
			bw.WriteByte( primaryDataRange2Struct.dummy2 );
			bw.WriteByte( primaryDataRange2Struct.dummy3 );
			bw.WriteByte( primaryDataRange2Struct.fontSize );
			bw.WriteByte( primaryDataRange2Struct.fontType );
			bw.WriteByte( primaryDataRange2Struct.fontStyle );

			// m_bIsWindowsFont excludes the Windows font here, as Read's fontType test does.
			if ( Helper.IsOutLineFont( primaryDataRange2Struct.fontType ) && !m_bIsWindowsFont )
			{
				bw.WriteShort( m_byOTFontSize );
			}
			else
			{
				bw.WriteByte( primaryDataRange2Struct.arrMagnify[ 0 ] );
				bw.WriteByte( primaryDataRange2Struct.arrMagnify[ 1 ] );
			}
			bw.WriteByte( primaryDataRange2Struct.dummy4 );
			bw.WriteByte( primaryDataRange2Struct.alignText );
			bw.WriteByte( primaryDataRange2Struct.rotation );
			bw.WriteByte( primaryDataRange2Struct.lineSpace );
        }

        private void WritePrimaryDataRangeStruct( BinaryWriterEx bw )
        {
			// 32 bytes, in the order ReadPrimaryDataRangeStruct reads them.
			bw.WriteByte( primaryDataRangeStruct.dummy1 );
			bw.WriteByte( primaryDataRangeStruct.dummy2 );
			bw.WriteByte( primaryDataRangeStruct.dummy3 );
			bw.WriteByte( primaryDataRangeStruct.layerFlg );
			bw.WriteShort( primaryDataRangeStruct.point1X );
			bw.WriteShort( primaryDataRangeStruct.point1Y );
			bw.WriteShort( primaryDataRangeStruct.point2X );
			bw.WriteShort( primaryDataRangeStruct.point2Y );
			bw.WriteByte( primaryDataRangeStruct.floatingDigits );
			bw.WriteByte( primaryDataRangeStruct.digits );
			bw.WriteByte( primaryDataRangeStruct.displayTypeDataType );
			bw.WriteByte( primaryDataRangeStruct.displayOption );
			bw.WriteByte( primaryDataRangeStruct.floatingSymbol );

			// Writes exactly one byte from arrDummy5.
			for ( Int32 indexDummy = 0; indexDummy < ( 1 ); indexDummy++ )
			{
				bw.WriteByte( primaryDataRangeStruct.arrDummy5[ indexDummy ] );
			}//**		End of for Loop (indexDummy) **//

			bw.WriteByte( primaryDataRangeStruct.errorChar );
			bw.WriteByte( primaryDataRangeStruct.kPDDisplayMode );
			bw.WriteByte( primaryDataRangeStruct.textColorDisplayMode );
			bw.WriteByte( primaryDataRangeStruct.plateColor );
			bw.WriteUShort( primaryDataRangeStruct.passwordDisplay );
			bw.WriteUShort( primaryDataRangeStruct.passwordInput );
			bw.WriteByte( primaryDataRangeStruct.dummy4 );
			bw.WriteByte( primaryDataRangeStruct.textColorEntryMode );
			bw.WriteByte( primaryDataRangeStruct.textColorReverse );
			bw.WriteByte( primaryDataRangeStruct.keyPadTypeLocation );
			bw.WriteShort( primaryDataRangeStruct.screenNo );
        }

        private void WriteActionDataRangeGeneralStruct( BinaryWriterEx bw )
        {
			// The six offsets are written as computed by SetData; Read stores them without
			// checking.
			bw.WriteInt( actionDataRangeGeneralStruct.displayDataPtr );
			bw.WriteInt( actionDataRangeGeneralStruct.dummy1 );
			bw.WriteInt( actionDataRangeGeneralStruct.advancedDataPtr );
			bw.WriteInt( actionDataRangeGeneralStruct.calculatingDataPtr );
			bw.WriteInt( actionDataRangeGeneralStruct.appearanceDataRangePtr );
			bw.WriteInt( actionDataRangeGeneralStruct.windowsFontRangePtr );
        }

        private void WriteHeaderRangeStruct( BinaryWriterEx bw )
        {
			// 8 bytes, matching ReadHeaderRangeStruct.
			bw.WriteByte( headerRangeStruct.headerSize );
			bw.WriteByte( headerRangeStruct.partID );
			bw.WriteShort( headerRangeStruct.partNo );	
			bw.WriteShort( headerRangeStruct.currentMode );
			bw.WriteShort( headerRangeStruct.revisionNo );
        }
        #endregion

        public override void SetBackupDeviceDataForPartLibrary( PartDataCDC cdc )
        {
            // Saves the trigger conditions to the CDC's backup data. It then passes this object,
            // both unions and appearanceDataRangeStruct to SetKeepDeviceForPartLibrary, the same
            // grouping GetBackupDeviceDataForPartLibrary reads back.
            objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup( cdc.InputConditionData );
            objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup( cdc.VisibleConditionData );

            SetKeepDeviceForPartLibrary( this, cdc.KeepDeviceData );
            SetKeepDeviceForPartLibrary( ref maximumUnion, cdc.KeepDeviceData, "" );
            SetKeepDeviceForPartLibrary( ref minimumUnion, cdc.KeepDeviceData, "" );
            SetKeepDeviceForPartLibrary( ref appearanceDataRangeStruct, cdc.KeepDeviceData, "" );            
        }

        private void SetBackupDeviceDataForPartLibrary( PartDataCDC cdc, NumericalInputCDC numericCDC )
        {
            // Runs only for part-library parts that are not being saved for the first time.
            if ( IsPartLibrary && !cdc.IsPartLibFirstSave )
            {
                SetBackupDeviceDataForPartLibrary( cdc );

                SetOptionDisplayConditionToBackup( numericCDC.DisplayCondition );
                SetOptionInputConditionToBackup( numericCDC.InputCondition );
            }
        }

        public override void GetBackupDeviceDataForPartLibrary( PartDataCDC cdc )
        {
            // Restores the kept devices in the same grouping as the save side, then the two
            // trigger conditions.
            GetKeepDeviceForPartLibrary( this, ref cdc.KeepDeviceData, "" );
            GetKeepDeviceForPartLibrary( maximumUnion, ref cdc.KeepDeviceData, "" );
            GetKeepDeviceForPartLibrary( minimumUnion, ref cdc.KeepDeviceData, "" );
            GetKeepDeviceForPartLibrary( appearanceDataRangeStruct, ref cdc.KeepDeviceData, "" );

            cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
        }

        private void GetBackupDeviceDataForPartLibrary( PartDataCDC cdc, NumericalInputCDC numericCDC )
        {
            // Runs only for part-library parts, and also copies the display and input conditions
            // onto the CDC.
            if ( IsPartLibrary )
            {
                GetBackupDeviceDataForPartLibrary( cdc );

                numericCDC.DisplayCondition = (ITriggerData)GetOptionDisplayConditionFromBackup();
                numericCDC.InputCondition = (ITriggerData)GetOptionInputConditionFromBackup();
            }
        }

    }//**		End of Class NumericalInputSO **//

}
