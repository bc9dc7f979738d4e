/*
 * Converts a numerical display part between its editor data object (a NumericDisplayCDC inside a
 * PartObjectComponent) and a fixed binary record, and back again. SetData fills the record structs
 * from the editor object in a set order, and computes the offsets in the general action range
 * last, from the sizes of the sections already filled. Write and Read stream the same sections in
 * the same order, with base data and trigger data first, so a field added to one must be added to
 * the other and counted in GetSize and GetActionDataRangeSize. GetData(ScreenCountManager)
 * rebuilds an editor component from the structs that Read filled. GetData(ReadTableSO) registers
 * the devices the display reads or writes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.RepManager.RepresentationClasses;
using ScriptManager.ScriptCompiler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;

namespace WindOINV3.Serialization.PartObjects
{
    public class NumericalDisplaySO : DataDisplaySO
    {
        #region private struct
        /// <summary>
        /// Leading bytes of the part record. WriteHeaderRangeData emits the fields in declaration
        /// order: one byte, one byte, three shorts, one byte and the three bytes of dummy1Array.
        /// That makes 12 bytes in all, as GetHeaderSize counts them.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;//12H
            public short partNo;//0 for part library and for first time i=1 and goes on
            public short currentMode;//0 for part library
            public short revisionNo;//fixed 10
            public byte dummy1;
            public byte[] dummy1Array;

            /// <summary>
            /// The bool parameter only selects this constructor; its value is never read. It fills
            /// the defaults that SetData starts from and allocates dummy1Array, which the
            /// parameterless struct default leaves null.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 18;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
                dummy1 = 0;
                dummy1Array = new byte[3];
            }

            /// <summary>
            /// Boxes the source and copies it member by member. dummy1Array is a reference, so the
            /// copy and the source share the same three-byte array.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
              this = ( HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Three offsets written right after the part name and comment.
        /// SetCalculatingAndAppearanceDataPointers derives all of them from section sizes. Read
        /// loads them back as stored and does not seek to them, because it reads every section
        /// sequentially.
        /// </summary>
        public struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            public uint calculatingDataPtr;
            public uint appearanceDataRangePtr;
            public uint windowsFontRange;

            public ACTIONDATARANGE_GENERAL_STRUCT(bool dummy)
            {
                calculatingDataPtr = 0;
                appearanceDataRangePtr = 0;
                windowsFontRange = 0;
            }

            /// <summary>
            /// Copies through boxing; all three fields are plain values, so the copy is independent
            /// of the source.
            /// </summary>
            public ACTIONDATARANGE_GENERAL_STRUCT(ACTIONDATARANGE_GENERAL_STRUCT objActionDataRangeGeneralStruct)
            {
              this = (ACTIONDATARANGE_GENERAL_STRUCT)objActionDataRangeGeneralStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Main formatting block, which also packs flags into bytes. dispOrDataType holds the data
        /// type in its low nibble and hexadecimal display in bit 4. suppressZerosOrDisplayMethod
        /// holds the zero, display-method and sign bits at 1, 2, 3, 5 and 6. setMaxMinRptBlink
        /// holds the min, max, device-limit, report, blink and arithmetic flags at bits 0, 1, 2, 3,
        /// 4 and 6. On disk it takes 32 bytes, as GetActionDataRangeSize counts it.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte charOfFloating;
            public byte behaviorDisplay;
            public byte errorChar;
            public byte layerFlg;
            public byte[] dummyArray1;
            public byte dispOrDataType;
            public byte suppressZerosOrDisplayMethod;
            public byte floatingDigits;
            public byte digits;
            public short displayPointX;
            public short displayPointY;
            public byte textColor;
            public byte plateColor;
            public byte shadowColor;
            public byte fontSize;
            public byte fontType;
            public byte fontStyle;
            public byte heightMagnify;
            public byte widthMagnify;
            public byte direction;
            public byte alignText;
            public byte rotation;
            public byte lineSpace;
            public byte setMaxMinRptBlink;
            public byte dummy2;
            public ushort passwordDisplay;

            /// <summary>
            /// Defaults for a new part: a period as floating character, a question mark as error
            /// character, one digit, font size 2, font type 1, magnification 1 and passwordDisplay
            /// 0xFFFF. SetData in this class never assigns shadowColor, direction, rotation,
            /// lineSpace or dummy2, so those are written exactly as given here.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                charOfFloating = (byte)'.';
                behaviorDisplay = 0;
                errorChar = (byte)'?';
                layerFlg = 0;
                dummyArray1 = new byte[4];
                dispOrDataType = 0;
                suppressZerosOrDisplayMethod = 0;
                floatingDigits = 0;
                digits = 1;
                displayPointX = 0;
                displayPointY = 0;
                textColor = 0;
                plateColor = 0;
                shadowColor = 0;
                fontSize = 2;
                fontType = 1;
                fontStyle = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                direction = 0;
                alignText = 0x12;
                rotation = 0;
                lineSpace = 0;
                setMaxMinRptBlink = 0;
                dummy2 = 0;
                passwordDisplay = 0xFFFF;
            }

            /// <summary>
            /// Copies through boxing; dummyArray1 is shared with the source rather than duplicated.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT objActionDataRang1Struct)
            {
               this = (ACTIONDATARANGE1_STRUCT)objActionDataRang1Struct.MemberwiseClone();
            }

        }

        /// <summary>
        /// Size and image block. width and height count both end points of the part. offLibraryNo
        /// and onLibraryNo give how many four-byte layer entries WriteLayerData emits right after
        /// this block.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID;
            public short dummy;
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;


            /// <summary>
            /// Both kind bytes start at 1. SetLayerData changes them only for a library image (to
            /// 3) and for no image (to 0), so every other image type keeps 1 and GetLayerData reads
            /// it back as the standard image.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                this.dummy = 0;
                kindOFFLibrary = 1;
                kindONLibrary = 1;
                offLibraryNo = 0;
                onLibraryNo = 0;
            }

            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT objActionDataRang2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)objActionDataRang2Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Written right after the reference device. It keeps the converted plate color even when
        /// the action range plate color is forced to 0xF8.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public byte plateColor;
            public byte textColor;
            public short dummy;

            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                plateColor = 0;
                textColor = 0;
                this.dummy = 0;
            }

            public ACTIONDATARANGE3_STRUCT(ACTIONDATARANGE3_STRUCT objActionDataRang3Struct)
            {
                this = (ACTIONDATARANGE3_STRUCT)objActionDataRang3Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Unit settings. withUnit is a check-state byte set through bit position 0, while
        /// unitDigit and unitTextID are copied straight from the editor object.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            public byte withUnit;
            public byte unitDigit;
            public short unitTextID;

            public ACTIONDATARANGE4_STRUCT(bool dummy)
            {
                withUnit = 0;
                unitDigit = 1;
                unitTextID = 0;
            }

            public ACTIONDATARANGE4_STRUCT(ACTIONDATARANGE4_STRUCT objActionDataRang4Struct)
            {
                this = (ACTIONDATARANGE4_STRUCT)objActionDataRang4Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Holds one limit, either as a constant or as a device. In constant mode only index 0 of
        /// floatVal or nonFloatVal carries the value and index 1 is stored as 0. The array used is
        /// chosen from the data type when storing and from the data type bits when writing and
        /// reading.
        /// </summary>
        public struct MINMAXDEVICE_STRUCT
        {
            public float[] floatVal;
            public uint[] nonFloatVal;
            public DEVICE_STRUCT deviceData;

            /// <summary>
            /// Allocates both two-element arrays. InitNumericalDisplaySO calls this for minStruct
            /// and maxStruct in both constructors, because SetMinMaxData and the read and write
            /// methods index these arrays directly.
            /// </summary>
            public MINMAXDEVICE_STRUCT(bool dummy)
            {
                floatVal =new float[2];
                nonFloatVal = new uint[2];
                deviceData = new DEVICE_STRUCT();
            }

            /// <summary>
            /// Unlike the other copy constructors, this one clones both arrays and copies
            /// deviceData through DEVICE_STRUCT's own copy constructor. The copy therefore gets its
            /// own limit arrays.
            /// </summary>
            public MINMAXDEVICE_STRUCT(MINMAXDEVICE_STRUCT objMinMaxDeviceStruct)
            {
                this.floatVal = (float[]) objMinMaxDeviceStruct.floatVal.Clone();
                this.nonFloatVal = (uint[]) objMinMaxDeviceStruct.nonFloatVal.Clone();
                this.deviceData = new DEVICE_STRUCT(objMinMaxDeviceStruct.deviceData);
            }
        }

        /// <summary>
        /// Plate rectangle given by two corner points, plus the color-change enable and its colors.
        /// The (bool) constructor zeroes every field except textColor, which it sets to 20.
        /// </summary>
        public struct APPEARANCEDATARANGE1_STRUCT
        {
            public short platePoint1X;
            public short platePoint1Y;
            public short platePoint2X;
            public short platePoint2Y;
            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy;


            public APPEARANCEDATARANGE1_STRUCT(bool dummy)
            {
                platePoint1X = 0;
                platePoint1Y = 0;
                platePoint2X = 0;
                platePoint2Y = 0;
                enableChangeColor = 0;
                textColor = 20;
                plateColor = 0;
                this.dummy = 0;
            }

            public APPEARANCEDATARANGE1_STRUCT(APPEARANCEDATARANGE1_STRUCT objAppearanceDataRange1Struct)
            {
                this = (APPEARANCEDATARANGE1_STRUCT)objAppearanceDataRange1Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Blink enable and the text and plate colors used while blinking, all 0 by default.
        /// </summary>
        public struct APPEARANCEDATARANGE2_STRUCT
        {
            public byte enableBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy;

            public APPEARANCEDATARANGE2_STRUCT(bool dummy)
            {
                enableBlink = 0;
                blinkTextColor = 0;
                blinkPlateColor = 0;
                this.dummy = 0;
            }

            /// <summary>
            /// Copies through boxing; all four fields are plain bytes, so the copy is independent.
            /// </summary>
            public APPEARANCEDATARANGE2_STRUCT(APPEARANCEDATARANGE2_STRUCT objAppearanceDataRange2Struct)
            {
               this =(APPEARANCEDATARANGE2_STRUCT)objAppearanceDataRange2Struct.MemberwiseClone();
            }

        }

        public struct APPEARANCEDATARANGE3_STRUCT
        {
            public byte enableChangeColorDevice;
            public byte speedOfScroll;
            public byte[] dummy;

            /// <summary>
            /// Allocates the two-byte dummy array, which the parameterless default leaves null.
            /// </summary>
            public APPEARANCEDATARANGE3_STRUCT(bool dummy)
            {
                enableChangeColorDevice = 0;
                speedOfScroll = 0;
                this.dummy = new byte[2];
            }

            /// <summary>
            /// Copies through boxing, so the dummy array is shared with the source.
            /// </summary>
            public APPEARANCEDATARANGE3_STRUCT(APPEARANCEDATARANGE3_STRUCT objAppearanceDataRange3Struct)
            {
                this = (APPEARANCEDATARANGE3_STRUCT)objAppearanceDataRange3Struct.MemberwiseClone();
            }
        }
        


        #endregion

        #region private variables
        /// <summary>
        /// These initializers use the parameterless struct default, which zeroes every field and
        /// leaves array fields null. Only the IComponent constructor replaces them with the (bool)
        /// defaults; an object made with the ScreenCountManager constructor keeps these zeros until
        /// Read fills the structs.
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStruct = new HEADERRANGE_STRUCT();
        protected ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeStructOfGeneral = new ACTIONDATARANGE_GENERAL_STRUCT();
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT();
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT();
        private ACTIONDATARANGE3_STRUCT actionDataRange3Struct = new ACTIONDATARANGE3_STRUCT();
        private ACTIONDATARANGE4_STRUCT actionDataRange4Struct = new ACTIONDATARANGE4_STRUCT();
        private MINMAXDEVICE_STRUCT minStruct = new MINMAXDEVICE_STRUCT();
        private MINMAXDEVICE_STRUCT maxStruct = new MINMAXDEVICE_STRUCT();
        /// <summary>
        /// Device records for the displayed value, a placeholder written right after it, the report
        /// bit device and the reference device. The first two follow the general offsets, the
        /// report device ends the min/max block and the reference device opens the ACTIONDATARANGE3
        /// section.
        /// </summary>
        DEVICE_STRUCT displayDeviceStruct = new DEVICE_STRUCT();
        DEVICE_STRUCT dummyDeviceStruct = new DEVICE_STRUCT();
        DEVICE_STRUCT reportDeviceStruct = new DEVICE_STRUCT();
        DEVICE_STRUCT referenceDeviceStruct = new DEVICE_STRUCT();
        private LIBSCREENGROUPDATA_STRUCT libraryScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
        
        #endregion private variables

        #region Constructor & Initializer
        /// <summary>
        /// Constructor for the read path. Only the name, the comment and the min/max arrays are set
        /// up, and every other record struct stays zeroed until Read fills it.
        /// </summary>
        public NumericalDisplaySO(ScreenCountManager screenCountManager)
        {
            InitNumericalDisplaySO();
            ScreenCountManager = screenCountManager;
        }
        
        /// <summary>
        /// Both constructors call this. It must run before any min/max access, because the
        /// MINMAXDEVICE_STRUCT field initializers leave floatVal and nonFloatVal null.
        /// </summary>
        private void InitNumericalDisplaySO()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            minStruct = new MINMAXDEVICE_STRUCT(true);
            maxStruct = new MINMAXDEVICE_STRUCT(true);
        }

        //for serialization
        public NumericalDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
        : base(component)
        { 
            // Serialization path. Every record struct gets its (bool) defaults first, and SetData,
            // called last, overwrites them from the component. Defaults survive only in fields
            // that SetData does not assign.
            IsPartLibrary = isPartLib;
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            actionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            actionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);
            actionDataRangeStructOfGeneral = new ACTIONDATARANGE_GENERAL_STRUCT(true);
            libraryScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            this.displayDeviceStruct = new DEVICE_STRUCT(true);
            this.reportDeviceStruct = new DEVICE_STRUCT(true);
            this.referenceDeviceStruct = new DEVICE_STRUCT(true);
            this.dummyDeviceStruct = new DEVICE_STRUCT(true);
            InitNumericalDisplaySO();
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        #endregion private functions

        #region CDCToSerialization
        
        /// <summary>
        /// Fills the record from the editor object, with the steps in a fixed order. fontType must
        /// be set by SetActionDataRange1Struct before SetHeighWidthMagnification tests it. The
        /// action box rectangle must exist before the text point and appearance data use it. Layer
        /// counts and trigger sizes must be final before SetCalculatingAndAppearanceDataPointers
        /// sums the sections.
        /// </summary>
        public override void SetData(IComponent component)
        {
            
            // Both lines assume the component is a PartObjectComponent whose partDataCDC is a
            // NumericDisplayCDC. cast and input are the same object, seen through two types.
            var cast =( (PartObjectComponent)(component as PartObjectComponent)).partDataCDC as NumericDisplayCDC;
            var input= ( (PartObjectComponent)(component as PartObjectComponent)).partDataCDC;
            // Only the exact font name "Windows" sets this flag. The flag later decides the
            // magnification bytes, the outline-size branch in WriteActionDataRange1 and whether
            // Write appends the font section.
            if (cast.FontName == "Windows")
                m_bIsWindowsFont = true;
            else
                m_bIsWindowsFont = false;

            SetData(ref input);

            objTriggerConditionManagerSO.SetInputTriggerData(input.TriggerConditionCDC, string.Empty);

            // Pre-increment: the counter is raised first and the raised value is stored, so a
            // counter at 0 gives partNo 1, and each SetData call uses up one number.
            headerRangeStruct.partNo = (short)++ScreenCountManager.NumericalDisplaySerialNo;

            // Header size depends on the part name and comment, so these must already hold their
            // final values here.
            SetHeaderRangeStruct(cast);

            SetActionDataRange1Struct(cast,input,component.LayerOrder);

            SetHeighWidthMagnification(cast);

            // SetActionDataRange1Struct leaves alignText alone, so without this line the 0x12
            // default from the (bool) constructor would be written.
            actionDataRange1Struct.alignText = GetTextAlignment(cast);

            Rectangle rect = new Rectangle();
            // Fills rect with the part's action box. The same rectangle feeds both the text
            // display point and the appearance data, so it is computed once before both.
            RepresentationManager.Default.OnGetActBoxRect(cast, cast, ref rect, false, new Rectangle());

            // Besides the display point, this sets the min, max, report, blink and arithmetic
            // flags in actionDataRange1Struct.setMaxMinRptBlink.
            SetActionDataRange2Struct(cast,input, rect);

            // The float-or-integer choice here uses the editor's DataType. WriteMaxMinAndReport
            // later decides from the bits that SetDataType wrote, so both must describe the same
            // type for the values to land in the array that gets written.
            SetMinMaxData(ref cast);

            // Also sets width and height in actionDataRange2Struct from the part's start and end
            // points.
            SetActionDataRange3Struct(cast);

            // Fixes the layer counts that GetActionDataRangeSize multiplies, so it must come
            // before the pointer calculation below.
            SetLayerData(ref cast);

            #region referece store address
            SerializationManager.Default.GetDeviceInfo(cast.ReferenceDeviceAddr, ref referenceDeviceStruct);
            #endregion

            // Must come before the pointer step, which sums the size of displayTriggerInfo and its
            // m_nSizeOfTriggerCondition.
            SetDisplayArithmeticCalculatingDataRange(input.DisplayArithmatic, cast.DataType, cast.Display_Arithmatic);

            SetAppearanceDataRangeStruct(rect, cast);

            #region pointers setting

            SetCalculatingAndAppearanceDataPointers();

            #endregion

            if (m_bIsWindowsFont)
            {
                // The four flags are taken back out of the bits set above: the positive sign from
                // bit 5 and the negative sign from bit 3 of suppressZerosOrDisplayMethod, and
                // hexadecimal from bit 4 of dispOrDataType. This way the Windows font data is
                // built from exactly what will be written.
                this.displayPlus = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 5);
                this.displayMinus = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 3);
                this.displayFloat = (this.actionDataRange1Struct.floatingDigits != 0);
                this.isHex = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, 4);

                cast.IsWindowsFont = true;
                // DisplayType on the editor object is synced from DisplayTypeProp before the font
                // data is built from it.
                cast.DisplayType = cast.DisplayTypeProp;
                SetWindowsFontDatas(cast, cast.BmpSizeList, GetFloatingSymbolTxt(cast.FloatingSymbol), GetErrorChaTxt(cast.ErrorSign), 0);
                SetWindowsFontDataForONOFFText(cast);
            }
            else
            {
                // Without the Windows font path no bitmap sizes apply, so any list left on the
                // editor object is emptied.
                cast.BmpSizeList.Clear();
            }

            // Backup of part-library devices happens only for a part library that is not on its
            // first save.
            this.SetBackupDeviceDataForPartLibrary(input, cast);
        }

        /// <summary>
        /// Sets the report device and the unit fields, and also width and height. For example,
        /// start X 10 and end X 59 give width 50, because both end points count; Math.Abs makes the
        /// order of start and end irrelevant.
        /// </summary>
        private void SetActionDataRange3Struct(NumericDisplayCDC objNumericalDisplayCDC)
        {
            SerializationManager.Default.GetDeviceInfo(objNumericalDisplayCDC.ObjCommomDataOverStruct.ReportDevice, ref reportDeviceStruct);

            SetCheckState(objNumericalDisplayCDC.WithUnit, 0, ref actionDataRange4Struct.withUnit, false);
            actionDataRange4Struct.unitDigit = objNumericalDisplayCDC.UnitDigits;
            actionDataRange4Struct.unitTextID = (short)objNumericalDisplayCDC.UnitTextID;

            actionDataRange2Struct.width = (short)(Math.Abs(objNumericalDisplayCDC.ptEnd.X - objNumericalDisplayCDC.ptStart.X) + 1);
            actionDataRange2Struct.height = (short)(Math.Abs(objNumericalDisplayCDC.ptEnd.Y - objNumericalDisplayCDC.ptStart.Y) + 1);
        }

        /// <summary>
        /// Text point coordinates come from the ISetTextPoint implementation, measured against the
        /// action box. Flags go to setMaxMinRptBlink: min at bit 0, max at bit 1, report at bit 3,
        /// blink at bit 4 and display arithmetic at bit 6. Bit 2 is left for SetMinMaxData.
        /// </summary>
        private void SetActionDataRange2Struct(NumericDisplayCDC objNumericalDisplayCDC, PartDataCDC objPartDataCDC, Rectangle rectActBox)
        {
            ((ISetTextPoint)this).SetDisplayObjectXTextPoint(objNumericalDisplayCDC, rectActBox, 0, ref actionDataRange1Struct.displayPointX);
            ((ISetTextPoint)this).SetDisplayObjectYTextPoint(objNumericalDisplayCDC, rectActBox, 0, ref actionDataRange1Struct.displayPointY);

            SetCheckState(objNumericalDisplayCDC.ObjCommomDataOverStruct.eMin, 0, ref actionDataRange1Struct.setMaxMinRptBlink, false);
            SetCheckState(objNumericalDisplayCDC.ObjCommomDataOverStruct.eMax, 1, ref actionDataRange1Struct.setMaxMinRptBlink, false);
            SetCheckState(objNumericalDisplayCDC.ObjCommomDataOverStruct.eReport, 3, ref actionDataRange1Struct.setMaxMinRptBlink, false);
            SetCheckState(objNumericalDisplayCDC.ObjCommomDataOverStruct.eBlink, 4, ref actionDataRange1Struct.setMaxMinRptBlink, false);
            SetCheckState(objNumericalDisplayCDC.DisplayArithmatic, 6, ref actionDataRange1Struct.setMaxMinRptBlink, false);
            // Maps the display security setting to a group number, with 0 as the fallback passed
            // in. GetActionDataRange2Struct converts it back with 0xFFFF as its fallback.
            actionDataRange1Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(objPartDataCDC.DisplaySecurity, (ushort)0);
        }

        /// <summary>
        /// Fills most of actionDataRange1Struct. Several calls share a byte: dispOrDataType gets
        /// bit 4 from SetDisplayType and its low nibble from SetDataType, and
        /// suppressZerosOrDisplayMethod gets bits 1, 2, 3, 5 and 6 from separate calls, each
        /// addressing its own bit position.
        /// </summary>
        private void SetActionDataRange1Struct(NumericDisplayCDC objNumericalDisplayCDC, PartDataCDC objPartDataCDC, LayerOrderFrontBack layer)
        {
            // Resolves the display device address string into displayDeviceStruct; the placeholder
            // device written after it gets Bit 0.
            SerializationManager.Default.GetDeviceInfo(objNumericalDisplayCDC.DisplayDeviceAddr, ref displayDeviceStruct);
            dummyDeviceStruct.Bit = 0;

            actionDataRange1Struct.charOfFloating = (byte)GetFloatingCharacterFromSymbol(objNumericalDisplayCDC.FloatingSymbol);
            // Taken from the trigger condition's while-not-satisfying setting: NORMAL gives 0,
            // BLANK_OUT 1 and ERROR_SIGN 2.
            actionDataRange1Struct.behaviorDisplay = GetBehaviourDisplayValue(objPartDataCDC.TriggerConditionCDC.WhileNotSatisfyingCondition);
            actionDataRange1Struct.errorChar =GetErrorCharacterValuefromSymbol(objNumericalDisplayCDC.ErrorSign);

            // SetDataType only sets or clears single bits. The (bool) constructor gives
            // dispOrDataType a starting value of 0, so no earlier type bits remain.
            SetDisplayType(objNumericalDisplayCDC.DisplayTypeProp);
            SetDataType(objNumericalDisplayCDC.DataType);

            SetCheckState(objNumericalDisplayCDC.SuppresZeros, 1, ref actionDataRange1Struct.suppressZerosOrDisplayMethod, true);

            SetDisplayMethod(objNumericalDisplayCDC.DisplayMethod);
           
            SetCheckState(objNumericalDisplayCDC.DisplayNegativeSign, 3, ref actionDataRange1Struct.suppressZerosOrDisplayMethod, false);
            SetCheckState(objNumericalDisplayCDC.DisplayPositiveSign, 5, ref actionDataRange1Struct.suppressZerosOrDisplayMethod, false);
            SetCheckState(objNumericalDisplayCDC.DisplayZeros, 6, ref actionDataRange1Struct.suppressZerosOrDisplayMethod, false);
            actionDataRange1Struct.floatingDigits = (byte)objNumericalDisplayCDC.ByFloatingDigits;
            actionDataRange1Struct.digits = (byte)objNumericalDisplayCDC.ByDigits;

            SetPlateAndTextColor(objNumericalDisplayCDC);

            // Font size comes from the shared part data's size index, not from the numeric display
            // object. Index 0 gives 2 and index 1 gives 1.
            actionDataRange1Struct.fontSize = GetFontSizeFromIndex(objPartDataCDC.FontSizeIndex);

            actionDataRange1Struct.fontType = (byte)objNumericalDisplayCDC.FontType;
            actionDataRange1Struct.fontStyle = GetFontStyle(objNumericalDisplayCDC.TextStyle);
            
            // Only FRONT_LAYER is stored as 1 and every other layer order as 0.
            // GetActionDataRange1Struct turns anything but 1 back into BACK_LAYER.
            actionDataRange1Struct.layerFlg = (byte)(layer == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);
        }
        
        private void SetHeaderRangeStruct(NumericDisplayCDC objNumericalDisplayCDC)
        {
            // GetHeaderSize is 12, so the header size is 12 plus whatever
            // Helper.Get4nAlignedTextLength reports for the name and the comment. The byte cast
            // keeps only the low eight bits, so a total above 255 wraps.
            this.headerRangeStruct.headerSize = (byte)(this.GetHeaderSize() + Helper.Get4nAlignedTextLength(this.m_sPartsName, null) + Helper.Get4nAlignedTextLength(this.m_sComment, null));
            // Converted from the editor's mode by one GetCurrentMode overload; GetData uses the
            // other overload to convert it back.
            this.headerRangeStruct.currentMode = this.GetCurrentMode(objNumericalDisplayCDC.CurrentMode);
        }

        /// <summary>
        /// Chooses the two magnification bytes. A Windows font gets 0xFF for both, and font index 0
        /// gets magnification codes. An outline font changes neither byte; its size goes to
        /// m_byOTFontSize, which WriteActionDataRange1 writes as a short in their place. This
        /// method reads actionDataRange1Struct.fontType, so it must run after
        /// SetActionDataRange1Struct.
        /// </summary>
        private void SetHeighWidthMagnification(NumericDisplayCDC objNumericalDisplayCDC)
        {
            if (m_bIsWindowsFont)
            {
                actionDataRange1Struct.heightMagnify = 0xFF;
                actionDataRange1Struct.widthMagnify = 0xFF;
            }
            else
            {
                if (Helper.IsOutLineFont(this.actionDataRange1Struct.fontType))
                {
                    m_byOTFontSize = (short)objNumericalDisplayCDC.OutlineFontSize;
                }
                else if (objNumericalDisplayCDC.FontIndex == 0)
                {
                    actionDataRange1Struct.heightMagnify = this.GetMagnification(objNumericalDisplayCDC.HeightMagnification);
                    actionDataRange1Struct.widthMagnify = this.GetMagnification(objNumericalDisplayCDC.WidthMagnification);
                }
                else
                {
                    // For fonts that are neither outline nor standard (index 0), the width byte
                    // holds the font width and the height byte is 0.
                    actionDataRange1Struct.heightMagnify = 0;
                    actionDataRange1Struct.widthMagnify = objNumericalDisplayCDC.FontWidth;
                }
                
            }
        }

        /// <summary>
        /// Stores constant limits or limit devices, depending on eMinMaxMode, and sets bit 2 of
        /// setMaxMinRptBlink to match: clear for constant, set for device. A mode outside these two
        /// leaves bit 2 and both limit structs unchanged.
        /// </summary>
        private void SetMinMaxData(ref NumericDisplayCDC objNumericalDisplayCDC)
        {
            switch (objNumericalDisplayCDC.ObjCommomDataOverStruct.eMinMaxMode)
            {
                case eMinMaxMode.Constant:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.setMaxMinRptBlink, 2, false);

                    eCheckState value = objNumericalDisplayCDC.ObjCommomDataOverStruct.eMin;
                    // Min handling: E_UNCHECKED zeroes both arrays, E_CHECKED stores dMin, and any
                    // other check state leaves minStruct as it was.
                    if (value != eCheckState.E_UNCHECKED)
                    {
                        if (value == eCheckState.E_CHECKED)
                        {
                            if (eDataType.E_DT_FLOAT32 == objNumericalDisplayCDC.DataType)
                            {
                                // Only FLOAT32 stores its limits as floats. Every other data type
                                // casts the double to uint, so negative limits wrap to their
                                // two's-complement bit pattern.
                                this.minStruct.floatVal[0] = (float)objNumericalDisplayCDC.ObjCommomDataOverStruct.dMin;
                                this.minStruct.floatVal[1] = 0;
                            }
                            else
                            {
                                // The double is truncated toward zero, so a dMin of 42.9 is stored
                                // as 42.
                                this.minStruct.nonFloatVal[0] = (uint)objNumericalDisplayCDC.ObjCommomDataOverStruct.dMin;
                                this.minStruct.nonFloatVal[1] = 0;
                            }
                        }
                    }
                    else
                    {
                        // Chained assignment: both floats become 0, and that 0 is then cast and
                        // stored in both uint slots.
                        minStruct.nonFloatVal[0] =
                        minStruct.nonFloatVal[1] =
                        (uint)(minStruct.floatVal[0] = minStruct.floatVal[1] =0);
                    }

                    value = objNumericalDisplayCDC.ObjCommomDataOverStruct.eMax;
                    // Max differs from min. E_CHECKED stores dMax, E_UNCHECKED stores a default of
                    // 100 in the array that matches the data type, and any other state breaks out
                    // without storing anything.
                    if (value != eCheckState.E_UNCHECKED)
                    {
                        if (value != eCheckState.E_CHECKED)
                            break;
                        if (eDataType.E_DT_FLOAT32 == objNumericalDisplayCDC.DataType)
                        {
                            this.maxStruct.floatVal[0] = (float)objNumericalDisplayCDC.ObjCommomDataOverStruct.dMax;
                            this.maxStruct.floatVal[1] = 0;
                            break;
                        }
                        this.maxStruct.nonFloatVal[0] = (uint)objNumericalDisplayCDC.ObjCommomDataOverStruct.dMax;
                        this.maxStruct.nonFloatVal[1] = 0;
                        break;
                    }
                    else
                    { 
                        if (eDataType.E_DT_FLOAT32 == objNumericalDisplayCDC.DataType)
                        {
                            this.maxStruct.floatVal[0] = (float)100;
                            this.maxStruct.floatVal[1] = 0;
                            break;
                        }
                        this.maxStruct.nonFloatVal[0] = (uint)100;
                        this.maxStruct.nonFloatVal[1] = 0;
                    }
                    break; 
                case eMinMaxMode.E_DEVICE_MINMAX:
                    {
                        // Device mode stores no limit values, only the min and max device records.
                        // Write then emits the two devices, max first, instead of the four
                        // numbers.
                        BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.setMaxMinRptBlink, 2, true);
                        SerializationManager.Default.GetDeviceInfo(objNumericalDisplayCDC.commonDataOverStruct.MinDevice, ref minStruct.deviceData);
                        SerializationManager.Default.GetDeviceInfo(objNumericalDisplayCDC.commonDataOverStruct.MaxDevice, ref maxStruct.deviceData);
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies image layer data into actionDataRange2Struct and the layer lists. A library image
        /// or no image forces both layer counts to 0, so no layer entries are written. A library
        /// image takes its ID from OFFImageID and kind 3, and no image gets ID 0 and kind 0. Any
        /// other image type keeps the counts and ID the layer data object reports.
        /// </summary>
        private void SetLayerData(ref NumericDisplayCDC objNumericalDisplayCDC)
        {
            // The layer data object is changed in place for library and no-image parts, so the
            // copy loops below see the zeroed counts.
            LayerDataCDC objLayerDataCDC = RepresentationManager.Default.OnGetLayerdata(objNumericalDisplayCDC);
            if (objNumericalDisplayCDC.ImageType == eImageType.LIBRARY)
            { //only library
                objLayerDataCDC.m_byOffLibraryNo = 0;
                objLayerDataCDC.m_byOnLibraryNo = 0;
                objLayerDataCDC.m_nPartLibraryID = (short)objNumericalDisplayCDC.OFFImageID;
                actionDataRange2Struct.kindOFFLibrary = 3;
                actionDataRange2Struct.kindONLibrary =3;
            }
            else if (objNumericalDisplayCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                objLayerDataCDC.m_byOffLibraryNo = 0;
                objLayerDataCDC.m_byOnLibraryNo = 0;
                objLayerDataCDC.m_nPartLibraryID = 0;
                actionDataRange2Struct.kindOFFLibrary = 0;
                actionDataRange2Struct.kindONLibrary = 0;
            }
            // Copied after the adjustments above, so library and no-image parts store zero layer
            // counts.
            actionDataRange2Struct.offLibraryNo = objLayerDataCDC.m_byOffLibraryNo;
            actionDataRange2Struct.onLibraryNo = objLayerDataCDC.m_byOnLibraryNo;
            actionDataRange2Struct.partsLibraryID = objLayerDataCDC.m_nPartLibraryID;

            // Entries are appended to the lists. WriteLayerData later emits as many entries as
            // offLibraryNo and onLibraryNo say, starting from index 0.
            for (int i = 0; i < objLayerDataCDC.m_byOffLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = objLayerDataCDC.m_OffLayerDataArray[i];
                m_arrOffLayerData.Add(objLayerDataStruct);
            }
            for (int i = 0; i < objLayerDataCDC.m_byOnLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = objLayerDataCDC.m_OnLayerDataArray[i];
                m_arrOnLayerData.Add(objLayerDataStruct);
            }
            if (objNumericalDisplayCDC.ImageType == eImageType.LIBRARY)
            {
                actionDataRange2Struct.partsLibraryID = (short)objNumericalDisplayCDC.OFFImageID;
            }
        }

        /// <summary>
        /// Maps the editor's size index to the stored size byte: 0 gives 2, 1 gives 1, and any
        /// other index falls back to 2.
        /// </summary>
        private byte GetFontSizeFromIndex(int sizeIndex) 
        {
            byte byFontSize = 2;
            switch (sizeIndex)
            {
                case 0:
                    byFontSize = 2;
                    break;
                case 1:
                    byFontSize = 1;
                    break;
            }
            return byFontSize;
        }

        /// <summary>
        /// Inverse of GetFontSizeFromIndex: 1 gives index 1, and 2 or any other byte gives index 0.
        /// </summary>
        private byte GetFontIndexFromSize(byte size)
        {
            byte byFontIndex = 0;
            switch (size)
            {
                case 1:
                    byFontIndex = 1;
                    break;
                case 2:
                    byFontIndex = 0;
                    break;
            }
            return byFontIndex;
        }

        /// <summary>
        /// Converts the editor's RGB colors to stored color bytes. For a library image or no image,
        /// the action range plate color is forced to 0xF8, while ACTIONDATARANGE3 keeps the
        /// converted value. The label color goes to both blocks unchanged.
        /// </summary>
        private void SetPlateAndTextColor(NumericDisplayCDC objNumericalDisplayCDC)
        {
            byte byPlateAndTextColor = 0;
            byPlateAndTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objNumericalDisplayCDC.PlateColor);
            actionDataRange1Struct.plateColor = byPlateAndTextColor;
            if (objNumericalDisplayCDC.ImageType == eImageType.LIBRARY || objNumericalDisplayCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                actionDataRange1Struct.plateColor = 0xF8;
            }
            else
            {
                actionDataRange1Struct.plateColor = byPlateAndTextColor;
            }

            actionDataRange3Struct.plateColor = byPlateAndTextColor;

            byPlateAndTextColor = 0;
            byPlateAndTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objNumericalDisplayCDC.ONLabelColor);
            actionDataRange1Struct.textColor = byPlateAndTextColor;
            actionDataRange3Struct.textColor = byPlateAndTextColor;
        }

        /// <summary>
        /// Reverse of SetPlateAndTextColor. The plate color is read from ACTIONDATARANGE3, so a
        /// forced 0xF8 in the action range never reaches the editor; the label color is read from
        /// the action range.
        /// </summary>
        private void GetPlateAndTextColor(ref NumericDisplayCDC objNumericalDisplayCDC)
        {
            objNumericalDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRange3Struct.plateColor);
            objNumericalDisplayCDC.ONLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRange1Struct.textColor);
        }
        
        /// <summary>
        /// Uses bit 2 of suppressZerosOrDisplayMethod: LEADING_ZERO sets it and BLANK_IF_ZERO
        /// clears it. Any other method leaves the bit unchanged.
        /// </summary>
        private void SetDisplayMethod(eDisplayMethod eDisplayMethod)
        {
            switch (eDisplayMethod)
            {
                case eDisplayMethod.BLANK_IF_ZERO:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 2, false);
                    break;
                case eDisplayMethod.LEADING_ZERO:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 2, true);
                    break;
            }
        }

        /// <summary>
        /// Restores DisplayMethod from bit 2 and sets UseReferenceDevice from the same bit, checked
        /// when the bit is set. GetActionDataRange1Struct calls this only for these effects on the
        /// editor object.
        /// </summary>
        private eDisplayMethod GetDisplayMethod(bool bit, ref NumericDisplayCDC numericalDisplayCDC)
        {
            eDisplayMethod displayMethod = eDisplayMethod.BLANK_IF_ZERO;
            if (bit)
            {
                numericalDisplayCDC.DisplayMethod = eDisplayMethod.LEADING_ZERO;
                numericalDisplayCDC.UseReferenceDevice = eCheckState.E_CHECKED;
                return displayMethod;
            }
            numericalDisplayCDC.DisplayMethod = eDisplayMethod.BLANK_IF_ZERO;
            numericalDisplayCDC.UseReferenceDevice = eCheckState.E_UNCHECKED;
            return displayMethod;
        }

        /// <summary>
        /// Data-type bits are only set or cleared here, never reset as a whole, so the result
        /// depends on dispOrDataType starting out clear. The low nibbles are 1 for BIN16, 2 for
        /// UBIN16, 3 for BCD4, 9 for BIN32, 10 for UBIN32, 11 for BCD8 and 13 for FLOAT32,
        /// matching GetDataTypeFromByte.
        /// </summary>
        private void SetDataType(eDataType dataType)
        {
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, true);
                        break;
                    }
                case eDataType.E_DT_BCD4:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 0, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, true);
                        break;
                    }
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 3, true);
                        break;
                    }
                case eDataType.E_DT_BCD8:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 0, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 3, true);
                        break;
                    }
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 0, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, false);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 2, false);
                        break;
                    }
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 0, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, false);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 2, false);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 3, true);
                        break;
                    }
                case eDataType.E_DT_FLOAT32:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 0, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 1, false);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 2, true);
                        BitOperations.SetBitAtPosition(ref actionDataRange1Struct.dispOrDataType, 3, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// Touches only bit 4 of dispOrDataType and leaves the low nibble from SetDataType alone,
        /// so the two calls can run in either order.
        /// </summary>
        private void SetDisplayType(eDisplayType displayType)
        {
            switch (displayType)
            {
                case eDisplayType.E_DECIMAL_DISPLAY:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.dispOrDataType, 4, false);
                    break;
                case eDisplayType.Hexadecimal:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.dispOrDataType, 4, true);
                    break;
            }
        }

        /// <summary>
        /// True, meaning bit 4 is set, gives Hexadecimal; false gives E_DECIMAL_DISPLAY.
        /// </summary>
        private eDisplayType GetDisplayType(bool type)
        {
            eDisplayType displayType = eDisplayType.E_DECIMAL_DISPLAY;
            if (type == false)
            {
                displayType = eDisplayType.E_DECIMAL_DISPLAY;
            }
            else
            {
                displayType = eDisplayType.Hexadecimal;
            }
            return displayType;
        }

        /// <summary>
        /// Any condition outside the three listed is stored as 0, the same byte as NORMAL.
        /// </summary>
        private byte GetBehaviourDisplayValue(eWhileNotSatisfyingCondition eWhileNotSatisfyingCondition)
        {
            byte byValue = Convert.ToByte(0);
            switch (eWhileNotSatisfyingCondition)
            {
                case eWhileNotSatisfyingCondition.NORMAL:
                    byValue = Convert.ToByte(0);
                    break;
                case eWhileNotSatisfyingCondition.BLANK_OUT:
                    byValue = Convert.ToByte(1);
                    break;
                case eWhileNotSatisfyingCondition.ERROR_SIGN:
                    byValue = Convert.ToByte(2);
                    break;
            }
            return byValue;
        }

        /// <summary>
        /// Reverse of GetBehaviourDisplayValue; bytes other than 0, 1 and 2 read back as NORMAL.
        /// </summary>
        private eWhileNotSatisfyingCondition GetBehaviourDisplayEnum(byte value)
        {
            eWhileNotSatisfyingCondition eWhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.NORMAL;
            switch (value)
            {
                case 0:
                    eWhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.NORMAL;
                    break;
                case 1:
                    eWhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.BLANK_OUT;
                    break;
                case 2:
                    eWhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.ERROR_SIGN;
                    break;
            }
            return eWhileNotSatisfyingCondition;
        }

        /// <summary>
        /// Stores the decimal separator as its ASCII byte; a symbol that is not listed stores a
        /// period.
        /// </summary>
        private byte GetFloatingCharacterFromSymbol(eFloatingSymbol eFloatingSymbol)
        {

            byte byFloatingChar = (byte)'.'; //default i.e)PERIOD 

            switch (eFloatingSymbol)
            {
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    byFloatingChar = (byte)'.';
                    break;

                case eFloatingSymbol.E_COLON_SYMBOL:
                    byFloatingChar = (byte)':';
                    break;

                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    byFloatingChar = (byte)';';
                    break;

                case eFloatingSymbol.E_COMMA_SYMBOL:
                    byFloatingChar = (byte)',';
                    break;

                case eFloatingSymbol.SLASH:
                    byFloatingChar = (byte)'/';
                    break;
            }

            return byFloatingChar;
        }

        /// <summary>
        /// Reverse of GetFloatingCharacterFromSymbol. A hyphen and any unlisted byte both read back
        /// as E_PERIOD_SYMBOL, so such a value turns into a period after a round trip.
        /// </summary>
        private eFloatingSymbol GetSymbolFromFloatingCharacter(byte floatingChar)
        {
            eFloatingSymbol eFloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
            switch (floatingChar)
            {
                case (byte)'.':
                    eFloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
                    break;

                case (byte)':':
                    eFloatingSymbol = eFloatingSymbol.E_COLON_SYMBOL;
                    break;

                case (byte)';':
                    eFloatingSymbol = eFloatingSymbol.E_SEMICOLON_SYMBOL;
                    break;

                case (byte)',':
                    eFloatingSymbol = eFloatingSymbol.E_COMMA_SYMBOL;
                    break;

                case (byte)'/':
                    eFloatingSymbol = eFloatingSymbol.SLASH;
                    break;

                case (byte)'-':
                    break;
            }
            return eFloatingSymbol;
        }

        /// <summary>
        /// Turns section sizes into offsets counted from the start of the header range.
        /// calculatingDataPtr is headerSize plus the 12-byte general block plus
        /// GetActionDataRangeSize. The appearance offset adds the trigger info struct and its
        /// condition size, and the font offset adds the appearance block. For example, headerSize
        /// 20 and an action range of 132 bytes give 20 + 12 + 132 = 164.
        /// </summary>
        private void SetCalculatingAndAppearanceDataPointers()
        {
            this.actionDataRangeStructOfGeneral.calculatingDataPtr = (uint)((long)this.headerRangeStruct.headerSize + (long)Marshal.SizeOf(this.actionDataRangeStructOfGeneral) + (long)this.GetActionDataRangeSize());
            this.actionDataRangeStructOfGeneral.appearanceDataRangePtr = (uint)((long)this.actionDataRangeStructOfGeneral.calculatingDataPtr + (long)Marshal.SizeOf(this.displayTriggerInfo) + this.displayTriggerInfo.m_nSizeOfTriggerCondition);
            this.actionDataRangeStructOfGeneral.windowsFontRange = (uint)((long)this.actionDataRangeStructOfGeneral.appearanceDataRangePtr + (long)Marshal.SizeOf(this.appearanceDataRangeStruct));
        }
        #endregion CDCToSerialization

        #region Read data

        /// <summary>
        /// Reads the record in the order Write emits it. Range 1 must come before the min/max
        /// block, because its data type and device-limit bits decide what that block holds. Range 2
        /// must come before the layer data, because it carries the layer counts.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw, string.Empty);
            this.ReadHeaderRangeData(ref rw);
            // Name and comment sit between the header and the general offsets, matching Write and
            // the headerSize that counts them.
            this.m_sPartsName = rw.ReadString();
            this.m_sComment = rw.ReadString();

            this.ReadActionDataRangeOfGeneral(ref rw);
            this.ReadDisplayDeviceAndDummyDevice(ref rw);
            this.ReadActionDataRange1(ref rw);
            this.ReadMaxMinAndReport(ref rw);
            this.ReadActionDataRange4(ref rw);
            this.ReadActionDataRange2(ref rw);
            ReadLayerData(ref rw);
            this.ReadActionDataRange3(ref rw);
           
            this.ReadDisplayCalculatingDataRange(ref rw);
            this.ReadAppearanceDataRangeStruct(ref rw);

             // The trailing font section is read only when fontType is 16. The display flags are
             // recomputed from the stored bits first, because the font range read takes them as
             // arguments.
             if (this.actionDataRange1Struct.fontType == 16)
            {
                this.displayPlus = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 5);
                this.displayMinus = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, 3);
                this.displayFloat = (this.actionDataRange1Struct.floatingDigits != 0);
                this.isHex = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, 4);
                this.ReadWindowsFontDataRangeStruct(ref rw, this.displayAst, this.isHex, this.displayPlus, this.displayMinus, this.displayFloat, 0);
                int fontIndex = Helper.GetFontIndexByFontType(actionDataRange1Struct.fontType);
                this.txtEncoding = Helper.GetEncoding(fontIndex, eEntityType.E_NUMERICALDISPLAY, (int)this.m_FontOFFData.CharSet, this.isPartLibrary);
                // The first string is read and discarded, since Write puts an empty string here;
                // the face name follows in the font-name encoding.
                rw.ReadString(this.txtEncoding);
                this.faceName = rw.ReadString(Helper.GetEncodingForFontName(true));
            }
        }

        /// <summary>
        /// Reads the reference device first, then the two color bytes and a short, mirroring
        /// WriteActionDataRange3.
        /// </summary>
        private void ReadActionDataRange3(ref BinaryReaderEx rw)
        {
            this.referenceDeviceStruct = this.ReadDeviceData(rw);
            this.actionDataRange3Struct.plateColor = rw.ReadByte();
            this.actionDataRange3Struct.textColor = rw.ReadByte();
            this.actionDataRange3Struct.dummy = rw.ReadShort();
        }

        /// <summary>
        /// Reads four bytes per entry, foreground, background, dummy and pattern, using the counts
        /// that range 2 has just loaded, and appends each entry to its list.
        /// </summary>
        private void ReadLayerData(ref BinaryReaderEx rw)
        {
            for (int i = 0; i < actionDataRange2Struct.offLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objstruct = new LayerDataCDC.LAYERDATA_STRUCT();

                objstruct.m_byFgColor = rw.ReadByte();
                objstruct.m_byBgColor = rw.ReadByte();
                objstruct.m_byDummy = rw.ReadByte();
                objstruct.m_byPattern = rw.ReadByte();

                this.m_arrOffLayerData.Add(objstruct);
            }
            for (int i = 0; i < actionDataRange2Struct.onLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objstruct = new LayerDataCDC.LAYERDATA_STRUCT();
                objstruct.m_byFgColor = rw.ReadByte();
                objstruct.m_byBgColor = rw.ReadByte();
                objstruct.m_byDummy = rw.ReadByte();
                objstruct.m_byPattern = rw.ReadByte();

                this.m_arrOnLayerData.Add(objstruct);
            }
        }

        private void ReadActionDataRange2(ref BinaryReaderEx rw)
        {
            actionDataRange2Struct.width = rw.ReadShort();
            actionDataRange2Struct.height = rw.ReadShort();
            this.actionDataRange2Struct.partsLibraryID = rw.ReadShort();
            this.actionDataRange2Struct.dummy = rw.ReadShort();
            this.actionDataRange2Struct.kindOFFLibrary = rw.ReadByte();
            this.actionDataRange2Struct.kindONLibrary = rw.ReadByte();
            this.actionDataRange2Struct.offLibraryNo = rw.ReadByte();
            this.actionDataRange2Struct.onLibraryNo = rw.ReadByte();
        }

        private void ReadActionDataRange4(ref BinaryReaderEx rw)
        {
            this.actionDataRange4Struct.withUnit = rw.ReadByte();
            this.actionDataRange4Struct.unitDigit = rw.ReadByte();
            this.actionDataRange4Struct.unitTextID = rw.ReadShort();
        }

        /// <summary>
        /// The block's shape depends on bits already read in range 1. With bit 2 of
        /// setMaxMinRptBlink set, it holds two device records. Otherwise it holds four 4-byte
        /// values, the max pair and then the min pair, read as floats or uints by the data type
        /// bits.
        /// </summary>
        private void ReadMaxMinAndReport(ref BinaryReaderEx rw)
        {
            //Max Min reading
            bool bRealData = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_0);
            // The limits are real only when bits 0, 2 and 3 are all set, which is the low nibble
            // 13 (FLOAT32). BCD4 and BCD8 limits are read as uint.
            bRealData &= BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_2);
            bRealData &= BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_3);

            bool bMinMaxMode = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_2);
            if (bMinMaxMode)
            {
                // Max is read before min here and in WriteMaxMinAndReport, the reverse of the
                // min-then-max order used elsewhere in this class.
                this.maxStruct.deviceData = this.ReadDeviceData(rw);
                this.minStruct.deviceData = this.ReadDeviceData(rw);
            }
            else
            {
                if (bRealData && !bMinMaxMode)
                {
                    this.maxStruct.floatVal[0] = rw.ReadSingle();
                    this.maxStruct.floatVal[1] = rw.ReadSingle();
                    this.minStruct.floatVal[0] = rw.ReadSingle();
                    this.minStruct.floatVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.maxStruct.nonFloatVal[0] = rw.ReadUInt();
                    this.maxStruct.nonFloatVal[1] = rw.ReadUInt();
                    this.minStruct.nonFloatVal[0] = rw.ReadUInt();
                    this.minStruct.nonFloatVal[1] = rw.ReadUInt();
                }
            }

            // The report device ends the block in every mode.
            this.reportDeviceStruct = this.ReadDeviceData(rw);
        }

        /// <summary>
        /// Reads range 1 in Write's order. The two bytes after fontStyle are one short for an
        /// outline font whose type is not 16, and two magnification bytes otherwise; either way the
        /// block keeps its 32-byte size.
        /// </summary>
        protected virtual void ReadActionDataRange1(ref BinaryReaderEx rw)
        {
            actionDataRange1Struct.charOfFloating = rw.ReadByte();
            actionDataRange1Struct.behaviorDisplay = rw.ReadByte();
            actionDataRange1Struct.errorChar = rw.ReadByte();
            actionDataRange1Struct.layerFlg = rw.ReadByte();

            // Allocated here because the read constructor leaves dummyArray1 null.
            actionDataRange1Struct.dummyArray1 = new byte[4];
            actionDataRange1Struct.dummyArray1[0] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[1] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[2] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[3] = rw.ReadByte();


            actionDataRange1Struct.dispOrDataType = rw.ReadByte();
            actionDataRange1Struct.suppressZerosOrDisplayMethod = rw.ReadByte();
            actionDataRange1Struct.floatingDigits = rw.ReadByte();
            actionDataRange1Struct.digits = rw.ReadByte();

            actionDataRange1Struct.displayPointX = rw.ReadShort();
            actionDataRange1Struct.displayPointY = rw.ReadShort();
            
            actionDataRange1Struct.textColor = rw.ReadByte();
            actionDataRange1Struct.plateColor = rw.ReadByte();
            actionDataRange1Struct.shadowColor = rw.ReadByte();
            actionDataRange1Struct.fontSize = rw.ReadByte();
            actionDataRange1Struct.fontType = rw.ReadByte();
            actionDataRange1Struct.fontStyle = rw.ReadByte();

            if (Helper.IsOutLineFont(this.actionDataRange1Struct.fontType) && this.actionDataRange1Struct.fontType != 16)
            {
                m_byOTFontSize = rw.ReadShort();
            }
            else
            {
                actionDataRange1Struct.heightMagnify = rw.ReadByte();
                actionDataRange1Struct.widthMagnify = rw.ReadByte();
            }

            actionDataRange1Struct.direction = rw.ReadByte();
            actionDataRange1Struct.alignText = rw.ReadByte();
            actionDataRange1Struct.rotation = rw.ReadByte();
            actionDataRange1Struct.lineSpace = rw.ReadByte();
            actionDataRange1Struct.setMaxMinRptBlink = rw.ReadByte();
            actionDataRange1Struct.dummy2 = rw.ReadByte();
            actionDataRange1Struct.passwordDisplay = (ushort)rw.ReadUShort();
        }

        private void ReadDisplayDeviceAndDummyDevice(ref BinaryReaderEx rw)
        {
            this.displayDeviceStruct = this.ReadDeviceData(rw);
            this.dummyDeviceStruct = this.ReadDeviceData(rw);
        }

        /// <summary>
        /// Loaded as stored; Read moves through the sections sequentially and never seeks to these
        /// offsets.
        /// </summary>
        protected virtual void ReadActionDataRangeOfGeneral(ref BinaryReaderEx rw)
        {
            actionDataRangeStructOfGeneral.calculatingDataPtr = rw.ReadUInt32();
            actionDataRangeStructOfGeneral.appearanceDataRangePtr = rw.ReadUInt32();
            actionDataRangeStructOfGeneral.windowsFontRange = rw.ReadUInt32();
        }

        /// <summary>
        /// Reads the 12 header bytes. dummy1Array is allocated here because the read constructor
        /// leaves it null.
        /// </summary>
        private void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadShort();
            headerRangeStruct.revisionNo = rw.ReadShort();
            headerRangeStruct.dummy1 = rw.ReadByte();
            headerRangeStruct.dummy1Array = new byte[3];
            headerRangeStruct.dummy1Array[0] = rw.ReadByte();
            headerRangeStruct.dummy1Array[1] = rw.ReadByte();
            headerRangeStruct.dummy1Array[2] = rw.ReadByte();
        }
        #endregion Read Data

        #region Write Data

        /// <summary>
        /// Writes the sections in the order Read expects. The trailing font section depends on
        /// m_bIsWindowsFont, so it follows the last SetData call. txtEncoding is recomputed from
        /// the font type and character set before the strings are written.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            
            WriteHeaderRangeData(ref bw);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            WriteActionDataRangeOfGeneral(ref bw);
            WriteDisplayDeviceAndDummyDevice(ref bw);

            WriteActionDataRange1(ref bw);
            WriteMaxMinAndReport(ref bw);
            WriteActionDataRange4(ref bw);
            WriteActionDataRange2(ref bw);
            WriteLayerData(ref bw);

            WriteActionDataRange3(ref bw);
           
            WriteDisplayCalculatingDataRange(ref bw);
            WriteAppearanceDataRangeStruct(ref bw);

            if (m_bIsWindowsFont)
            {
                this.WriteWindowsFontDataRangeStruct(ref bw, this.displayAst, this.isHex, this.displayPlus, this.displayMinus, this.displayFloat, 0);
                int fontIndex = Helper.GetFontIndexByFontType(this.actionDataRange1Struct.fontType);
                this.txtEncoding = Helper.GetEncoding(fontIndex, eEntityType.E_NUMERICALDISPLAY, (int)this.m_FontOFFData.CharSet, this.isPartLibrary);
                // An empty string is written in the text encoding ahead of the face name. Read
                // skips it, and GetSize counts it through Helper.Get4nAlignedTextLength.
                bw.WriteString(string.Empty, this.txtEncoding, fontIndex, false);
                bw.WriteString(this.faceName, Helper.GetEncodingForFontName(true), fontIndex, false);
            }
        }

        /// <summary>
        /// Emits offLibraryNo and onLibraryNo entries of four bytes each. Each list must hold at
        /// least that many entries; SetLayerData or ReadLayerData provides them.
        /// </summary>
        private void WriteLayerData(ref BinaryWriterEx bw)
        {
            int iCountOffLayerData = Convert.ToInt32(actionDataRange2Struct.offLibraryNo);
            for (int i = 0; i < iCountOffLayerData; ++i)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }

            int iCountOnLayerData = Convert.ToInt32(actionDataRange2Struct.onLibraryNo);
            for (int i = 0; i < iCountOnLayerData; ++i)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }
        }

        /// <summary>
        /// Mirrors ReadMaxMinAndReport. The same bits choose between two device records and four
        /// 4-byte values, so the stored bits, not the editor's data type, decide the layout.
        /// </summary>
        private void WriteMaxMinAndReport(ref BinaryWriterEx bw)
        {
            //Max Min writing
            bool bRealData = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_0);
            bRealData &= BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_2);
            bRealData &= BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, (int)Helper.ByteBits.Bit_3);

            bool bMinMaxMode = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_2);
            if (bMinMaxMode)
            {
                WriteDeviceData(ref bw, this.maxStruct.deviceData);
                WriteDeviceData(ref bw, this.minStruct.deviceData);
            }
            else
            {
                if (bRealData && !bMinMaxMode)
                {
                    bw.WriteFloat(this.maxStruct.floatVal[0]);
                    bw.WriteFloat(this.maxStruct.floatVal[1]);
                    bw.WriteFloat(this.minStruct.floatVal[0]);
                    bw.WriteFloat(this.minStruct.floatVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.maxStruct.nonFloatVal[0]);
                    bw.WriteUInt(this.maxStruct.nonFloatVal[1]);
                    bw.WriteUInt(this.minStruct.nonFloatVal[0]);
                    bw.WriteUInt(this.minStruct.nonFloatVal[1]);
                }
            }
            WriteDeviceData(ref bw, this.reportDeviceStruct);
        }

        /// <summary>
        /// Writes the 12 header bytes in field order; dummy1Array must hold three bytes, as the
        /// (bool) constructor and ReadHeaderRangeData provide.
        /// </summary>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
            bw.WriteByte(headerRangeStruct.dummy1);
            bw.WriteByte(headerRangeStruct.dummy1Array[0]);
            bw.WriteByte(headerRangeStruct.dummy1Array[1]);
            bw.WriteByte(headerRangeStruct.dummy1Array[2]);
        }

        private void WriteActionDataRangeOfGeneral(ref BinaryWriterEx bw)
        {
            bw.WriteUInt(actionDataRangeStructOfGeneral.calculatingDataPtr);
            bw.WriteUInt(actionDataRangeStructOfGeneral.appearanceDataRangePtr);
            bw.WriteUInt(actionDataRangeStructOfGeneral.windowsFontRange);
        }

        private void WriteDisplayDeviceAndDummyDevice(ref BinaryWriterEx bw)
        {
            this.WriteDeviceData(ref bw, this.displayDeviceStruct);
            this.WriteDeviceData(ref bw, this.dummyDeviceStruct);
        }

        /// <summary>
        /// The pair after fontStyle is a short for an outline font without the Windows font flag,
        /// and two magnification bytes otherwise, 2 bytes in either case.
        /// </summary>
        private void WriteActionDataRange1(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.charOfFloating);
            bw.WriteByte(actionDataRange1Struct.behaviorDisplay);
            bw.WriteByte(actionDataRange1Struct.errorChar);
            bw.WriteByte(actionDataRange1Struct.layerFlg);

            bw.WriteByte(actionDataRange1Struct.dummyArray1[0]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[1]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[2]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[3]);

            bw.WriteByte(actionDataRange1Struct.dispOrDataType);
            bw.WriteByte(actionDataRange1Struct.suppressZerosOrDisplayMethod);
            bw.WriteByte(actionDataRange1Struct.floatingDigits);
            bw.WriteByte(actionDataRange1Struct.digits);
            bw.WriteShort(actionDataRange1Struct.displayPointX);
            bw.WriteShort(actionDataRange1Struct.displayPointY);
            bw.WriteByte(actionDataRange1Struct.textColor);
            bw.WriteByte(actionDataRange1Struct.plateColor);
            bw.WriteByte(actionDataRange1Struct.shadowColor);
            bw.WriteByte(actionDataRange1Struct.fontSize);
            bw.WriteByte(actionDataRange1Struct.fontType);
            bw.WriteByte(actionDataRange1Struct.fontStyle);

            if (Helper.IsOutLineFont(this.actionDataRange1Struct.fontType) && !m_bIsWindowsFont)
            {
                bw.WriteShort(m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(actionDataRange1Struct.heightMagnify);
                bw.WriteByte(actionDataRange1Struct.widthMagnify);
            }

            bw.WriteByte(actionDataRange1Struct.direction);
            bw.WriteByte(actionDataRange1Struct.alignText);
            bw.WriteByte(actionDataRange1Struct.rotation);
            bw.WriteByte(actionDataRange1Struct.lineSpace);
            bw.WriteByte(actionDataRange1Struct.setMaxMinRptBlink);
            bw.WriteByte(actionDataRange1Struct.dummy2);
            bw.WriteUShort(actionDataRange1Struct.passwordDisplay);
        }

        private void WriteActionDataRange2(ref BinaryWriterEx bw)
        {
            bw.WriteShort(actionDataRange2Struct.width);
            bw.WriteShort(actionDataRange2Struct.height);
            bw.WriteShort(actionDataRange2Struct.partsLibraryID);
            bw.WriteShort(actionDataRange2Struct.dummy);
            bw.WriteByte(actionDataRange2Struct.kindOFFLibrary);
            bw.WriteByte(actionDataRange2Struct.kindONLibrary);
            bw.WriteByte(actionDataRange2Struct.offLibraryNo);
            bw.WriteByte(actionDataRange2Struct.onLibraryNo);
        }

        private void WriteActionDataRange3(ref BinaryWriterEx bw)
        {
            this.WriteDeviceData(ref bw, this.referenceDeviceStruct);
            bw.WriteByte(this.actionDataRange3Struct.plateColor);
            bw.WriteByte(this.actionDataRange3Struct.textColor);
            bw.WriteShort(this.actionDataRange3Struct.dummy);
        }

        private void WriteActionDataRange4(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange4Struct.withUnit);
            bw.WriteByte(actionDataRange4Struct.unitDigit);
            bw.WriteShort(actionDataRange4Struct.unitTextID);
        }


        #endregion

        /// <summary>
        /// Adds the base size, the header with its aligned name and comment, the general block, the
        /// action ranges, the trigger, appearance and display trigger data, and the font section
        /// when fontType is 16. Any change to what Write emits needs a matching change here.
        /// </summary>
        public override uint GetSize()
        {
            uint uiSize = (uint)base.GetSize();
            uiSize += this.GetHeaderSize();
            uiSize += (uint)Helper.Get4nAlignedTextLength(this.m_sPartsName, null);
            uiSize += (uint)Helper.Get4nAlignedTextLength(this.m_sComment, null);
            uiSize += (uint)Marshal.SizeOf(this.actionDataRangeStructOfGeneral);
            uiSize += this.GetActionDataRangeSize();
            uiSize += (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize();
            uiSize += (uint)this.GetAppearanceDataRangeStructSize();
            uiSize += (uint)Marshal.SizeOf(this.displayTriggerInfo);
            uiSize += (uint)this.displayTriggerInfo.m_nSizeOfTriggerCondition;
            if (this.actionDataRange1Struct.fontType == 16)
            {
                int fontfamilybyteCount = Helper.GetEncodingForFontName(true).GetByteCount(this.faceName);
                // The padding always adds 1 to 4 bytes: a 5-byte face name counts as 8, but an
                // 8-byte name counts as 12.
                int paddedfontFamilyLen = fontfamilybyteCount + (4 - (fontfamilybyteCount % 4));
                uiSize+=(uint)(this.GetWindowsFontRangeSize(this.displayAst, this.isHex, this.displayPlus, this.displayMinus, this.displayFloat, 0) + Helper.Get4nAlignedTextLength(string.Empty, null) + paddedfontFamilyLen);
            }
            return uiSize;
        }

        /// <summary>
        /// Adds 1 + 1 + 2 + 2 + 2 + 1 + 3 = 12 bytes, the fixed part of headerSize.
        /// </summary>
        private uint GetHeaderSize()
        {
            uint uiSize = 0;
            uiSize += (uint)Marshal.SizeOf(headerRangeStruct.headerSize);
            uiSize += (uint)Marshal.SizeOf(headerRangeStruct.partID);
            uiSize += (uint)Marshal.SizeOf(headerRangeStruct.partNo);
            uiSize += (uint)Marshal.SizeOf(headerRangeStruct.currentMode);
            uiSize += (uint)Marshal.SizeOf(headerRangeStruct.revisionNo);
            uiSize += 1;//headerRangeStruct.dummy1;
            uiSize += 3;//headerRangeStruct.dummy1Array;
            return uiSize;
        }

        /// <summary>
        /// Counts range 1 as 32 bytes, with the magnification pair standing in for the outline size
        /// short, plus device records, ranges 2, 3 and 4 and the layer entries. Layer entries scale
        /// with the counts, so 3 off layers and 2 on layers add five LAYERDATA_STRUCT sizes.
        /// </summary>
        private uint GetActionDataRangeSize()
        {
            uint uiSize = 0;
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.charOfFloating);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.behaviorDisplay);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.errorChar);
            uiSize += 5;//layerFlg and dummy array
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.dispOrDataType);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.suppressZerosOrDisplayMethod);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.floatingDigits);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.digits);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.displayPointX);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.displayPointY);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.textColor);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.plateColor);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.shadowColor);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.fontSize);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.fontType);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.fontStyle);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.heightMagnify);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.widthMagnify);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.direction);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.alignText);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.rotation);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.lineSpace);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.setMaxMinRptBlink);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.dummy2);
            uiSize += (uint)Marshal.SizeOf(actionDataRange1Struct.passwordDisplay);
            uiSize += (uint)Marshal.SizeOf(displayDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(dummyDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(dummyDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(dummyDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(reportDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(actionDataRange4Struct);
            uiSize += (uint)Marshal.SizeOf(actionDataRange2Struct);
            uiSize += actionDataRange2Struct.offLibraryNo * (uint)Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT());
            uiSize += actionDataRange2Struct.onLibraryNo * (uint)Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT());
            uiSize += (uint)Marshal.SizeOf(referenceDeviceStruct);
            uiSize += (uint)Marshal.SizeOf(actionDataRange3Struct);
            return uiSize;
        }

        /// <summary>
        /// Fills two link records for the same part. The first points at the start of the part data
        /// and uses the base header's part number. The second points at the header range, which
        /// Write places after the base data and the trigger data, so its offset is advanced by
        /// base.GetSize() plus the trigger object size. Its part ID 18 matches the partID default
        /// in HEADERRANGE_STRUCT(bool). a_uiPartsDataPtr is a value parameter, so the caller's
        /// offset is not moved.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)(m_ptLeftTop.X);
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)(m_ptLeftTop.Y);
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            a_uiPartsDataPtr += base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize();
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 18;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStruct.partNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)(m_ptLeftTop.X);
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)(m_ptLeftTop.Y);
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Registers the devices this display reads, plus the report device, which it also writes.
        /// Min and max devices count only when their enable bit and device-limit bit 2 are both
        /// set. The display device is skipped when bit 2 of suppressZerosOrDisplayMethod is set,
        /// the bit GetDisplayMethod also maps to UseReferenceDevice.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            byte byDataType = 0;
            // The low nibble is the data type. Nibbles 1, 2 and 3 read one device word and all
            // others read two. For example, nibble 13 (FLOAT32) reads 2.
            byDataType = (byte)(this.actionDataRange1Struct.dispOrDataType & 0x0F);
            uint dataTypeByteCount = (uint)((byDataType == 1) ||
                                              (byDataType == 2) ||
                                              (byDataType == 3) ? 1 : 2);

            if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_2))//leading zero
            {
                AddDeviceToReadTable(displayDeviceStruct, readTableSO, true, dataTypeByteCount);
            }
            //Reference Device 
            AddDeviceToReadTable(referenceDeviceStruct, readTableSO, true, 1);
            if (BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_0) &&
                BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_2))
            {
                AddDeviceToReadTable(minStruct.deviceData, readTableSO, true, dataTypeByteCount);
            }
            if (BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_1) &&
                BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_2))
            {
                AddDeviceToReadTable(maxStruct.deviceData, readTableSO, true, dataTypeByteCount);
            }
            if (BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_3))
            {
                // The report device is a bit device, so it goes into both the read and the write
                // table with false and a count of 1.
                AddDeviceToReadTable(reportDeviceStruct, readTableSO, false, 1);//bit
                AddDeviceToWriteTable(reportDeviceStruct, readTableSO, 1);//bit
            }
            //Appearance datas
            AddDeviceToReadTable(appearanceDataRangeStruct.changeColorTriggerDevice, readTableSO, true, 1);
            // The reference device and both appearance trigger devices are added in every case,
            // each with a count of 1.
            AddDeviceToReadTable(appearanceDataRangeStruct.blinkTriggerDevice, readTableSO, true, 1);

            //triggerdevices
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);

            // Bit 6 is the display arithmetic flag set from DisplayArithmatic; the arithmetic
            // devices use the same word count as the display device.
            if (BitOperations.GetBitAtPosition(actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_6))
            {
                SetDisplayDeviceDataForReadTable(dataTypeByteCount, ref readTableSO);
            }
        }

        /// <summary>
        /// Rebuilds an editor component from the read structs; EntityId is the counter's
        /// pre-incremented value. Part-library backups are restored before GetData(ref
        /// partDataCDC). GetActionDataRange1Struct sets DataType before GetMinMaxData and the
        /// arithmetic text use it. GetActionDataRange2Struct sets FontType before FontName and the
        /// font type 16 check read it.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++ScreenCountManager.NumericalDisplayCounter;
            PartObjectComponent partObjectComponent = new PartObjectComponent(EntityId, "NUMERICALDISPLAY");
            var partDataCDC = partObjectComponent.partDataCDC;
            // All three casts view the same partDataCDC object, so a property set through one of
            // them is visible through the others.
            var cast_partLabel = partObjectComponent.partDataCDC as PartLabelCDC;
            var cast_partCommon = partObjectComponent.partDataCDC as PartCommonDataCDC;
            var numericalDisplayCDC = partObjectComponent.partDataCDC as NumericDisplayCDC;
            GetBackupDeviceDataForPartLibrary(partDataCDC, numericalDisplayCDC);

            GetData(ref partDataCDC);

            objTriggerConditionManagerSO.GetInputTriggerData(cast_partLabel.TriggerConditionCDC, string.Empty);

            cast_partLabel.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // Inverse of the width formula in SetActionDataRange3Struct: left 10 and width 50 give
            // end X 59.
            cast_partLabel.ptEnd = new Point(m_ptLeftTop.X + actionDataRange2Struct.width - 1, m_ptLeftTop.Y + actionDataRange2Struct.height - 1);
            partObjectComponent.StartPoint = new Point(cast_partLabel.ptStart.X, cast_partLabel.ptStart.Y);
            partObjectComponent.EndPoint = new Point(cast_partLabel.ptEnd.X, cast_partLabel.ptEnd.Y);
            numericalDisplayCDC.EntityType = eEntityType.E_NUMERICALDISPLAY;
            numericalDisplayCDC.PartName = m_sPartsName;
            // Converted from the stored short by the other GetCurrentMode overload.
            numericalDisplayCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);
            numericalDisplayCDC.Comment = this.m_sComment;

            LayerOrderFrontBack layer;
            GetActionDataRange1Struct(ref partDataCDC, ref numericalDisplayCDC, out layer);
            partObjectComponent.LayerOrder = layer;
            GetPlateAndTextColor(ref numericalDisplayCDC);
            GetActionDataRange2Struct(partDataCDC,ref cast_partLabel , ref numericalDisplayCDC);
            GetMinMaxData(ref numericalDisplayCDC);
            GetActionDataRange3Struct(ref numericalDisplayCDC);
            GetLayerData(ref cast_partLabel);

            #region get device store address

            numericalDisplayCDC.ReferenceDeviceAddr = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(referenceDeviceStruct, "WORD_R_RW");

            #endregion get device store address

            GetAppearanceDataRangeStruct(ref cast_partCommon);

            // FontName follows from the restored font type. SetData tests FontName against
            // "Windows", so the name chosen for a font type decides whether a later SetData takes
            // the Windows font path.
            partDataCDC.FontName = Helper.GetFontNameByFontType(partDataCDC.FontType);

            List<string> displayDeviceIDArrForCreateCode = new List<string>();
            string sDisplayArithmetic = GetDisplayArithmeticCalculatingDataRange(numericalDisplayCDC.DataType, ref displayDeviceIDArrForCreateCode, this.isPartLibrary);
            partDataCDC.Display_Arithmatic = sDisplayArithmetic;
            partDataCDC.DisplayDeviceIDArr = displayDeviceIDArrForCreateCode;

            // For font type 16, the Windows font data is restored from the face name read at the
            // end of Read, and the bitmap sizes are taken from this object.
            if (partDataCDC.FontType == 16)
            {
                GetWindowsFontDataForONOFFText(numericalDisplayCDC, this.faceName, string.Empty);
                numericalDisplayCDC.BmpSizeList = this.bmpSizeList;
            }

            return partObjectComponent;
        }
        
        /// <summary>
        /// Reverse of SetActionDataRange3Struct for the report device, restored as a bit device
        /// address, and for the unit fields. Width and height are handled in GetData instead.
        /// </summary>
        private void GetActionDataRange3Struct(ref NumericDisplayCDC numericalDisplayCDC)
        {
            numericalDisplayCDC.commonDataOverStruct.ReportDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(reportDeviceStruct, "BIT_RW");

            numericalDisplayCDC.WithUnit = GetCheckState(this.actionDataRange4Struct.withUnit);
            numericalDisplayCDC.UnitDigits = this.actionDataRange4Struct.unitDigit;
            numericalDisplayCDC.UnitTextID = (ulong)actionDataRange4Struct.unitTextID;
        }

        /// <summary>
        /// Besides the font settings, this restores alignment, display security and flag bits 0, 1,
        /// 3, 4 and 6 of setMaxMinRptBlink; bit 2 is left to GetMinMaxData. FontIndex is set before
        /// GetHeightWidthMagnification, which branches on it.
        /// </summary>
        private void GetActionDataRange2Struct(PartDataCDC partDataCDC, ref PartLabelCDC partLabelCDC, ref NumericDisplayCDC numericalDisplayCDC)
        {
            partDataCDC.FontSizeIndex = (int)GetFontIndexFromSize(this.actionDataRange1Struct.fontSize);
            numericalDisplayCDC.FontType = this.actionDataRange1Struct.fontType;
            numericalDisplayCDC.FontIndex = (int)Helper.GetNumericalFontIndexByFontType(this.actionDataRange1Struct.fontType);
            numericalDisplayCDC.TextStyle = GetFontStyle(this.actionDataRange1Struct.fontStyle);

            if (Helper.IsOutLineFont(this.actionDataRange1Struct.fontType))
            {
                numericalDisplayCDC.OutlineFontSize = m_byOTFontSize;
            }
            else
            {
                GetHeightWidthMagnification(ref numericalDisplayCDC);
            }

            SetTextAlignment(ref partLabelCDC, this.actionDataRange1Struct.alignText);

            // 0xFFFF is the fallback here, the same value as the passwordDisplay default of
            // ACTIONDATARANGE1_STRUCT(bool).
            partLabelCDC.DisplaySecurity = Helper.GetSecurityGroup(this.actionDataRange1Struct.passwordDisplay, (ushort)0xFFFF);

            bool bMin = false;
            bMin = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_0);
            numericalDisplayCDC.commonDataOverStruct.eMin = this.GetCheckState(bMin, false);
            
            bool bMax = false;
            bMax = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_1);
            numericalDisplayCDC.commonDataOverStruct.eMax = this.GetCheckState(bMax, false);
            
            bool bReport = false;
            bReport = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_3);
            numericalDisplayCDC.commonDataOverStruct.eReport = this.GetCheckState(bReport, false);

            bool bBlink = false;
            bBlink = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_4);
            numericalDisplayCDC.commonDataOverStruct.eBlink = this.GetCheckState(bBlink, false);

            bool bDisplayArithmetic = false;
            bDisplayArithmetic = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_6);
            numericalDisplayCDC.DisplayArithmatic = this.GetCheckState(bDisplayArithmetic, false);
        }

        /// <summary>
        /// Reverse of SetActionDataRange1Struct. Flags come out of the same bit positions they were
        /// packed into, and the data type comes from the low nibble through GetDataTypeFromByte.
        /// FloatingPoints is not stored but derived: it is checked whenever floatingDigits is not
        /// 0.
        /// </summary>
        private void GetActionDataRange1Struct(ref PartDataCDC partDataCDC, ref NumericDisplayCDC numericalDisplayCDC, out LayerOrderFrontBack layerOrder)
        {
            CRegisteredDeviceCDC crCDCRegisteredDevice = new CRegisteredDeviceCDC();
            numericalDisplayCDC.DisplayDeviceAddr = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(displayDeviceStruct, "WORD_R_RW");

            numericalDisplayCDC.FloatingSymbol = GetSymbolFromFloatingCharacter(actionDataRange1Struct.charOfFloating);
            partDataCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = GetBehaviourDisplayEnum(actionDataRange1Struct.behaviorDisplay);
            numericalDisplayCDC.ErrorSign = GetErrorSign(actionDataRange1Struct.errorChar);

            bool displayType = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.dispOrDataType, 4);
            numericalDisplayCDC.DisplayTypeProp = GetDisplayType(displayType);

            byte dataType = 0;
            dataType = (byte)(this.actionDataRange1Struct.dispOrDataType & 0x0F);
            ((PartCommonDataCDC)numericalDisplayCDC).DataType = GetDataTypeFromByte(dataType);
            bool suppresZeros = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_1);
            numericalDisplayCDC.SuppresZeros = GetCheckState(suppresZeros, true);

            bool displayMethod = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_2);
            this.GetDisplayMethod(displayMethod, ref numericalDisplayCDC);

            bool displayNegativeSign = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_3);
            numericalDisplayCDC.DisplayNegativeSign = this.GetCheckState(displayNegativeSign, false);

            bool displayPositiveSign = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_5);
            numericalDisplayCDC.DisplayPositiveSign = this.GetCheckState(displayPositiveSign, false);

            bool displayZeros = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.suppressZerosOrDisplayMethod, (int)Helper.ByteBits.Bit_6);
            numericalDisplayCDC.DisplayZeros = this.GetCheckState(displayZeros, false);

            if (this.actionDataRange1Struct.floatingDigits == 0)
            {
                numericalDisplayCDC.FloatingPoints = eCheckState.E_UNCHECKED;
            }
            else
            {
                numericalDisplayCDC.FloatingPoints = eCheckState.E_CHECKED;
            }

            numericalDisplayCDC.ByFloatingDigits = (int)actionDataRange1Struct.floatingDigits;
            numericalDisplayCDC.ByDigits = (int)actionDataRange1Struct.digits;

            layerOrder = this.actionDataRange1Struct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            
        }

        /// <summary>
        /// Font index 0 gets both magnification codes back. Any other index takes widthMagnify as
        /// the font width and ignores heightMagnify, matching the 0 that SetHeighWidthMagnification
        /// writes there.
        /// </summary>
        private void GetHeightWidthMagnification(ref NumericDisplayCDC numericalDisplayCDC)
        {
            if (numericalDisplayCDC.FontIndex == 0)  //ASCII
            {
                numericalDisplayCDC.HeightMagnification = this.GetMagnification(actionDataRange1Struct.heightMagnify);
                numericalDisplayCDC.WidthMagnification = this.GetMagnification(actionDataRange1Struct.widthMagnify);
            }
            else
            {
                numericalDisplayCDC.FontWidth = actionDataRange1Struct.widthMagnify;
            }
        }

        /// <summary>
        /// Bit 2 clear means constant limits, restored from index 0 of the array that matches the
        /// data type. Bit 2 set means device limits, restored as word address strings.
        /// </summary>
        private void GetMinMaxData(ref NumericDisplayCDC numericalDisplayCDC)
        {
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.setMaxMinRptBlink, (int)Helper.ByteBits.Bit_2))
            {

                numericalDisplayCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.Constant;

                if (numericalDisplayCDC.DataType == eDataType.E_DT_FLOAT32)
                {
                    // The float goes through its invariant string form, so 0.1f becomes the double
                    // 0.1 rather than the widened 0.100000001490116.
                    numericalDisplayCDC.commonDataOverStruct.dMin = Convert.ToDouble(minStruct.floatVal[0].ToString( System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                    numericalDisplayCDC.commonDataOverStruct.dMax = Convert.ToDouble(maxStruct.floatVal[0].ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    if (numericalDisplayCDC.DataType == eDataType.E_DT_BIN32_PLUS)
                    {
                        // UBIN32 keeps its limits unsigned, while other integer types reinterpret
                        // them as signed int, so a stored 0xFFFFFFFF becomes -1.
                        numericalDisplayCDC.commonDataOverStruct.dMin = minStruct.nonFloatVal[0];
                        numericalDisplayCDC.commonDataOverStruct.dMax = maxStruct.nonFloatVal[0];
                       
                    }
                    else
                    {
                        numericalDisplayCDC.commonDataOverStruct.dMin = (int)minStruct.nonFloatVal[0];
                        numericalDisplayCDC.commonDataOverStruct.dMax = (int)maxStruct.nonFloatVal[0];
                    }
                }
            }
            else
            {
                numericalDisplayCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.E_DEVICE_MINMAX;
                CRegisteredDeviceCDC objRegisteredDeviceCDC = new CRegisteredDeviceCDC();

                numericalDisplayCDC.commonDataOverStruct.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(maxStruct.deviceData, "WORD_R_RW");

                numericalDisplayCDC.commonDataOverStruct.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(minStruct.deviceData, "WORD_R_RW");
            }
        }
       
        /// <summary>
        /// Reverse of SetDataType's nibbles. Any unlisted nibble, 0 included, falls back to
        /// E_DT_BIN16_PLUS, which SetDataType itself stores as 2.
        /// </summary>
        private eDataType GetDataTypeFromByte(byte dataTypeByte)
        {
            eDataType dataType = eDataType.E_DT_BIN16_PLUS;
            switch (dataTypeByte)
            {
                case 1:
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 9:
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 2:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 3:
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case 10:
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 11:
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case 13:
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
            }
            return dataType;
        }

        /// <summary>
        /// Builds a layer data object from the stored counts and entries and passes it to the
        /// representation layer to set the label colors. It then picks the image type from the two
        /// kind bytes. Outside a part library, the picture ID is remapped in place, so the field
        /// itself holds the new ID afterwards.
        /// </summary>
        public void GetLayerData(ref PartLabelCDC partLabelCDC)
        {
            LayerDataCDC objLayerDataCDC = new LayerDataCDC();

            objLayerDataCDC.m_byOffLibraryNo = actionDataRange2Struct.offLibraryNo;
            objLayerDataCDC.m_byOnLibraryNo = actionDataRange2Struct.onLibraryNo;
            if (!IsPartLibrary)
            {
                PictureManager.PictureManager.Default.ChangePictureID(ref actionDataRange2Struct.partsLibraryID);
            }
            objLayerDataCDC.m_nPartLibraryID = actionDataRange2Struct.partsLibraryID;

            objLayerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < objLayerDataCDC.m_byOffLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                objLayerDataStruct.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
                objLayerDataStruct.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
                objLayerDataStruct.m_byPattern = m_arrOffLayerData[i].m_byPattern;
                objLayerDataCDC.m_OffLayerDataArray.Add(objLayerDataStruct);
            }
            objLayerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < objLayerDataCDC.m_byOnLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                objLayerDataStruct.m_byBgColor = m_arrOnLayerData[i].m_byBgColor;
                objLayerDataStruct.m_byFgColor = m_arrOnLayerData[i].m_byFgColor;
                objLayerDataStruct.m_byPattern = m_arrOnLayerData[i].m_byPattern;
                objLayerDataCDC.m_OnLayerDataArray.Add(objLayerDataStruct);
            }
            RepresentationManager.Default.OnSetColorsFromLayerdata(objLayerDataCDC, ref partLabelCDC);

            // Kinds 3/3 mean a library image and 0/0 mean no image. Any other combination is the
            // standard image, whose layers SetLayerData writes.
            if (actionDataRange2Struct.kindOFFLibrary == 3 && actionDataRange2Struct.kindONLibrary == 3)   //if library
            {
                partLabelCDC.ImageType = eImageType.LIBRARY;
            }
            else if (actionDataRange2Struct.kindOFFLibrary == 0 && actionDataRange2Struct.kindONLibrary == 0)   //if None
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }
            else
            {
                partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }

        }

        #region ICloneable Members

        /// <summary>
        /// A shallow copy: array fields inside the record structs, such as the min/max value
        /// arrays, and the layer lists stay shared with the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Stores the trigger condition backups and the keep-device data into the part data. It
        /// covers this object, both limit structs under the "_maxStruct" and "_minStruct" suffixes,
        /// and the appearance struct. GetBackupDeviceDataForPartLibrary reads them back under the
        /// same suffixes.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
            objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);

            this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            this.SetKeepDeviceForPartLibrary(ref maxStruct, cdc.KeepDeviceData, "_maxStruct");
            this.SetKeepDeviceForPartLibrary(ref minStruct, cdc.KeepDeviceData, "_minStruct");
            this.SetKeepDeviceForPartLibrary(ref appearanceDataRangeStruct, cdc.KeepDeviceData, string.Empty);
        }

        /// <summary>
        /// Called at the end of SetData; backups are written only for a part library that is not
        /// being saved for the first time.
        /// </summary>
        private void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc, NumericDisplayCDC numericCDC)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                SetBackupDeviceDataForPartLibrary(cdc);
                SetOptionInputConditionToBackup(numericCDC.InputCondition);
                SetOptionDisplayConditionToBackup(numericCDC.DisplayCondition);
            }
        }

        /// <summary>
        /// Reverse of SetBackupDeviceDataForPartLibrary(PartDataCDC), using the same suffixes, then
        /// restores both trigger condition backups.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData, string.Empty);
            this.GetKeepDeviceForPartLibrary(maxStruct, ref cdc.KeepDeviceData, "_maxStruct");
            this.GetKeepDeviceForPartLibrary(minStruct, ref cdc.KeepDeviceData, "_minStruct");
            this.GetKeepDeviceForPartLibrary(appearanceDataRangeStruct, ref cdc.KeepDeviceData, string.Empty);
            cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
        }

        /// <summary>
        /// Called from GetData before the component is filled. Only a part library restores the
        /// backups and the option display and input conditions.
        /// </summary>
        private void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc, NumericDisplayCDC numericCDC)
        {
            if (IsPartLibrary)
            {
                GetBackupDeviceDataForPartLibrary(cdc);
                numericCDC.DisplayCondition = (ITriggerData)GetOptionDisplayConditionFromBackup();
                numericCDC.InputCondition = (ITriggerData)GetOptionInputConditionFromBackup();
            }
        }
    }
}
