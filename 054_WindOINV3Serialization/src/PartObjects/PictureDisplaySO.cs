/*
 * Converts one picture display part between the screen designer's data object (PictureDisplayCDC
 * inside a PartObjectComponent) and a fixed binary record. The record is a header range, an action
 * data range and two parallel tables of picture pointers and picture entries. SetData fills the
 * private structs from designer data, Write emits them field by field, Read consumes the same
 * fields in the same order, and GetData rebuilds a component from them. GetSize and
 * SetPartsLinkData must agree with Write's byte order, because they count and point into that
 * stream. The shared ScreenCountManager supplies the running part and entity numbers that both
 * directions advance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Each instance keeps one header struct, one action struct and two lists as its only
    /// picture-specific state. SetData or Read fill them, and Write, GetSize, both GetData
    /// overloads and SetPartsLinkData only read them back.
    /// </summary>
    [Serializable]
    internal class PictureDisplaySO : PDContact2SO
    {
        #region ----Structure----

        /// <summary>
        /// Each field is written by Write as one item in declaration order: 1 + 1 + 2 + 2 + 2
        /// bytes. The default sequential layout gives Marshal.SizeOf 8 bytes with no padding:
        /// offsets 0, 1, 2, 4 and 6.
        /// </summary>
        [Serializable]
        private struct PICTUREDISPLAYHEADERRANGE_STRUCT
        {
            private byte headerSize;
            private byte partID;
            private Int16 partNo;
            private Int16 currentMode;
            private Int16 revisionNo;
            public byte HeaderSize
            {
                get
                {
                    return headerSize;
                }
                set
                {
                    headerSize = value;
                }
            }
            public byte PartID
            {
                get
                {
                    return partID;
                }
                set
                {
                    partID = value;
                }
            }
            public Int16 PartNo
            {
                get
                {
                    return partNo;
                }
                set
                {
                    partNo = value;
                }
            }
            public Int16 CurrentMode
            {
                get
                {
                    return currentMode;
                }
                set
                {
                    currentMode = value;
                }
            }
            public Int16 RevisionNo
            {
                get
                {
                    return revisionNo;
                }
                set
                {
                    revisionNo = value;
                }
            }

            /// <summary>
            /// C# requires every field of a struct to be assigned before this can be read, so
            /// headerSize is set to 0 first and then overwritten with Marshal.SizeOf(this), which
            /// is 8. SetData later replaces it with the full header range size including name and
            /// comment.
            /// </summary>
            public PICTUREDISPLAYHEADERRANGE_STRUCT(bool initial)
            {
                headerSize = 0;
                partID = (byte)ePartID.PICTURE_DISPLAY;
                partNo = 0;
                currentMode = 0;
                // This revision number is what a newly built part writes. Read overwrites it with
                // whatever value the file carries.
                revisionNo = 10;
                headerSize = (byte)Marshal.SizeOf(this);
            }
            /// <summary>
            /// MemberwiseClone boxes the source and copies it field by field. All five fields are
            /// value types, so the copy is fully independent of the original.
            /// </summary>
            public PICTUREDISPLAYHEADERRANGE_STRUCT(PICTUREDISPLAYHEADERRANGE_STRUCT headerRangeStruct)
            {
                this = (PICTUREDISPLAYHEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }


        /// <summary>
        /// Holds one range bound in four alternative forms. Only one form reaches the file: the
        /// device record when the matching DynamicSpecifyMethod bit is set, otherwise two 4-byte
        /// numbers chosen by the data type. Index 0 carries the value SetMaxMinStruct stores. Index
        /// 1 stays 0 there, but Write and Read still move it.
        /// </summary>
        [Serializable]
        public struct MAXMIN_UNION_DATA
        {
            private float[] fixedValueF;
            private uint[] fixedValueU;
            private Int32[] fixedValue;
            private DEVICE_STRUCT deviceInfo;

            public float[] FixedValueF
            {
                get
                {
                    return fixedValueF;
                }
                set
                {
                    fixedValueF = value;
                }
            }
            public uint[] FixedValueU
            {
                get
                {
                    return fixedValueU;
                }
                set
                {
                    fixedValueU = value;
                }
            }
            public Int32[] FixedValue
            {
                get
                {
                    return fixedValue;
                }
                set
                {
                    fixedValue = value;
                }
            }
            public DEVICE_STRUCT DeviceInfo
            {
                get
                {
                    return deviceInfo;
                }
                set
                {
                    deviceInfo = value;
                }
            }

            /// <summary>
            /// Allocates the three two-element arrays. A default(MAXMIN_UNION_DATA) would leave
            /// them null, so indexing FixedValue[0] would throw; instances are therefore always
            /// built through this constructor here.
            /// </summary>
            public MAXMIN_UNION_DATA(bool test)
            {
                fixedValueF = new float[2];
                fixedValueU = new uint[2];
                fixedValue = new Int32[2];
                deviceInfo = new DEVICE_STRUCT(true);
            }
        }

        /// <summary>
        /// Pack = 1 and the MarshalAs sizes describe a packed layout, but the bytes on file come
        /// from Write and Read emitting one property at a time. The field order here follows that
        /// emit order. GetActionDataRangeSize also sums field sizes one by one instead of taking
        /// Marshal.SizeOf of the whole struct.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ACTIONDATARANGE_STRUCT
        {
            /// <summary>
            /// This is the number of configured pictures, taken as the index of the last non-zero
            /// picture ID plus one. The two picture lists hold one entry more than this value, and
            /// Read uses PictureNumber + 1 as its loop count.
            /// </summary>
            private byte pictureNumber;
            /// <summary>
            /// Holds one of the SWITCHMETHOD constants. A value of 2 makes Write and Read use the
            /// two fixed-period words in place of the trigger device record.
            /// </summary>
            private byte swicthMethod;
            /// <summary>
            /// Bit 0 enables dynamic position, bit 1 dynamic size and bit 2 rotation. SetData
            /// builds this byte from the check states, and GetData decodes the same three bits.
            /// </summary>
            private byte dynamicMoving;
            /// <summary>
            /// Bit 0 is Repeat. Bit 1 set means hold the current status while the trigger condition
            /// is not met; when it is clear, GetData maps the state to Hide.
            /// </summary>
            private byte optionSettings;
            private DEVICE_STRUCT triggerDevice;
            /// <summary>
            /// Element 0 holds the switching interval multiplied by 10. Element 1 is not assigned
            /// by SetData. Both elements are written only in fixed-period mode.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private uint[] fixedPeriodTime;
            /// <summary>
            /// The constructor default 0x11 has bit 0 set, and GetData reads bit 0 as
            /// RecoverBackground. SetData does not assign this field directly, so a newly converted
            /// part keeps 0x11.
            /// </summary>
            private byte operationMode;
            private byte reserve;
            private byte offStateEnable;
            /// <summary>
            /// Holds 1 for the front layer and 0 for the back layer, in both SetData and GetData.
            /// </summary>
            private byte layer;
            private Int16 leftTopPointX;
            private Int16 leftTopPointY;
            /// <summary>
            /// Width and height are inclusive pixel counts. SetData adds 1 to the end-minus-start
            /// difference, and GetData subtracts 1 to recover the end point.
            /// </summary>
            private Int16 width;
            private Int16 height;
            private DEVICE_STRUCT dynamicPointXDevice;
            private DEVICE_STRUCT dynamicPointYDevice;
            private DEVICE_STRUCT dynamicWidthDevice;
            private DEVICE_STRUCT dynamicHeightDevice;
            private DEVICE_STRUCT dynamicSourceDevice;
            /// <summary>
            /// Only the low nibble holds a code, as produced by SetRotationDataType and decoded by
            /// GetRotationDataType. Code 13 selects float fixed values and code 10 selects unsigned
            /// 32-bit values in Write and Read.
            /// </summary>
            private byte dynamicDataType;
            /// <summary>
            /// Bit 0 covers the value range, bit 1 the angle range and bit 2 the center point. A
            /// set bit stores that pair as device records; a clear bit stores it as fixed numbers.
            /// </summary>
            private byte dynamicSpecifyMethod;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            private byte[] dummyRotation;
            /// <summary>
            /// Holds 1 when UseCustomSettings is checked, otherwise 0. GetData treats only the
            /// value 1 as checked.
            /// </summary>
            private byte dynamicUseCustomSettings;
            private MAXMIN_UNION_DATA minValueRange;
            private MAXMIN_UNION_DATA maxValueRange;
            private MAXMIN_UNION_DATA startAngleRange;
            private MAXMIN_UNION_DATA endAngleRange;
            private MAXMIN_UNION_DATA xCenterPoint;
            private MAXMIN_UNION_DATA yCenterPoint;
            private Int16 characterAttributeDummy1;
            private Int16 characterAttributeDummy2;
            private byte characterAttributeDummy3;
            private byte characterAttributeDummy4;
            private byte characterAttributeDummy5;
            private byte characterAttributeDummy6;
            private byte characterAttributeDummy7;
            private byte characterAttributeDummy8;
            private byte characterAttributeDummy9;
            private byte characterAttributeDummy10;
            private byte characterAttributeDummy11;
            private byte characterAttributeDummy12;
            private byte characterAttributeDummy13;
            private byte characterAttributeDummy14;

            private byte reserve2;
            public byte dummy3;
            /// <summary>
            /// Defaults to UInt16.MaxValue. SetData stores Helper.GetSecurityGroup of the display
            /// security, and GetData converts it back the same way with a different second
            /// argument.
            /// </summary>
            public UInt16 passwordDisplay;//Password to display the picture.

            public byte PictureNumber
            {
                get
                {
                    return pictureNumber;
                }
                set
                {
                    pictureNumber = value;
                }
            }
            public byte SwicthMethod
            {
                get
                {
                    return swicthMethod;
                }
                set
                {
                    swicthMethod = value;
                }
            }
            public byte DynamicMoving
            {
                get
                {
                    return dynamicMoving;
                }
                set
                {
                    dynamicMoving = value;
                }
            }
            public byte OptionSettings
            {
                get
                {
                    return optionSettings;
                }
                set
                {
                    optionSettings = value;
                }
            }
            public DEVICE_STRUCT TriggerDevice
            {
                get
                {
                    return triggerDevice;
                }
                set
                {
                    triggerDevice = value;
                }
            }
            public uint[] FixedPeriodTime
            {
                get
                {
                    return fixedPeriodTime;
                }
                set
                {
                    fixedPeriodTime = value;
                }
            }
            public byte OperationMode
            {
                get
                {
                    return operationMode;
                }
                set
                {
                    operationMode = value;
                }
            }
            public byte Reserve
            {
                get
                {
                    return reserve;
                }
                set
                {
                    reserve = value;
                }
            }
            public byte OffStateEnable
            {
                get
                {
                    return offStateEnable;
                }
                set
                {
                    offStateEnable = value;
                }
            }
            public byte Layer
            {
                get
                {
                    return layer;
                }
                set
                {
                    layer = value;
                }
            }
            public Int16 LeftTopPointX
            {
                get
                {
                    return leftTopPointX;
                }
                set
                {
                    leftTopPointX = value;
                }
            }
            public Int16 LeftTopPointY
            {
                get
                {
                    return leftTopPointY;
                }
                set
                {
                    leftTopPointY = value;
                }
            }
            public Int16 Width
            {
                get
                {
                    return width;
                }
                set
                {
                    width = value;
                }
            }
            public Int16 Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            public DEVICE_STRUCT DynamicPointXDevice
            {
                get
                {
                    return dynamicPointXDevice;
                }
                set
                {
                    dynamicPointXDevice = value;
                }
            }
            public DEVICE_STRUCT DynamicPointYDevice
            {
                get
                {
                    return dynamicPointYDevice;
                }
                set
                {
                    dynamicPointYDevice = value;
                }
            }
            public DEVICE_STRUCT DynamicWidthDevice
            {
                get
                {
                    return dynamicWidthDevice;
                }
                set
                {
                    dynamicWidthDevice = value;
                }
            }
            public DEVICE_STRUCT DynamicHeightDevice
            {
                get
                {
                    return dynamicHeightDevice;
                }
                set
                {
                    dynamicHeightDevice = value;
                }
            }
            public DEVICE_STRUCT DynamicSourceDevice
            {
                get
                {
                    return dynamicSourceDevice;
                }
                set
                {
                    dynamicSourceDevice = value;
                }
            }
            public byte DynamicDataType
            {
                get
                {
                    return dynamicDataType;
                }
                set
                {
                    dynamicDataType = value;
                }
            }
            public byte DynamicSpecifyMethod
            {
                get
                {
                    return dynamicSpecifyMethod;
                }
                set
                {
                    dynamicSpecifyMethod = value;
                }
            }
            public byte[] DummyRotation
            {
                get
                {
                    return dummyRotation;
                }
                set
                {
                    dummyRotation = value;
                }
            }
            public byte DynamicUseCustomSettings
            {
                get
                {
                    return dynamicUseCustomSettings;
                }
                set
                {
                    dynamicUseCustomSettings = value;
                }
            }
            public MAXMIN_UNION_DATA MaxValueRange
            {
                get
                {
                    return maxValueRange;
                }
                set
                {
                    maxValueRange = value;
                }
            }
            public MAXMIN_UNION_DATA MinValueRange
            {
                get
                {
                    return minValueRange;
                }
                set
                {
                    minValueRange = value;
                }
            }
            public MAXMIN_UNION_DATA StartAngleRange
            {
                get
                {
                    return startAngleRange;
                }
                set
                {
                    startAngleRange = value;
                }
            }
            public MAXMIN_UNION_DATA EndAngleRange
            {
                get
                {
                    return endAngleRange;
                }
                set
                {
                    endAngleRange = value;
                }
            }
            public MAXMIN_UNION_DATA XCenterPoint
            {
                get
                {
                    return xCenterPoint;
                }
                set
                {
                    xCenterPoint = value;
                }
            }
            public MAXMIN_UNION_DATA YCenterPoint
            {
                get
                {
                    return yCenterPoint;
                }
                set
                {
                    yCenterPoint = value;
                }
            }
            public Int16 CharacterAttributeDummy1
            {
                get
                {
                    return characterAttributeDummy1;
                }
                set
                {
                    characterAttributeDummy1 = value;
                }
            }
            public Int16 CharacterAttributeDummy2
            {
                get
                {
                    return characterAttributeDummy2;
                }
                set
                {
                    characterAttributeDummy2 = value;
                }
            }
            public byte CharacterAttributeDummy3
            {
                get
                {
                    return characterAttributeDummy3;
                }
                set
                {
                    characterAttributeDummy3 = value;
                }
            }
            public byte CharacterAttributeDummy4
            {
                get
                {
                    return characterAttributeDummy4;
                }
                set
                {
                    characterAttributeDummy4 = value;
                }
            }
            public byte CharacterAttributeDummy5
            {
                get
                {
                    return characterAttributeDummy5;
                }
                set
                {
                    characterAttributeDummy5 = value;
                }
            }
            public byte CharacterAttributeDummy6
            {
                get
                {
                    return characterAttributeDummy6;
                }
                set
                {
                    characterAttributeDummy6 = value;
                }
            }
            public byte CharacterAttributeDummy7
            {
                get
                {
                    return characterAttributeDummy7;
                }
                set
                {
                    characterAttributeDummy7 = value;
                }
            }
            public byte CharacterAttributeDummy8
            {
                get
                {
                    return characterAttributeDummy8;
                }
                set
                {
                    characterAttributeDummy8 = value;
                }
            }
            public byte CharacterAttributeDummy9
            {
                get
                {
                    return characterAttributeDummy9;
                }
                set
                {
                    characterAttributeDummy9 = value;
                }
            }
            public byte CharacterAttributeDummy10
            {
                get
                {
                    return characterAttributeDummy10;
                }
                set
                {
                    characterAttributeDummy10 = value;
                }
            }
            public byte CharacterAttributeDummy11
            {
                get
                {
                    return characterAttributeDummy11;
                }
                set
                {
                    characterAttributeDummy11 = value;
                }
            }
            public byte CharacterAttributeDummy12
            {
                get
                {
                    return characterAttributeDummy12;
                }
                set
                {
                    characterAttributeDummy12 = value;
                }
            }
            public byte CharacterAttributeDummy13
            {
                get
                {
                    return characterAttributeDummy13;
                }
                set
                {
                    characterAttributeDummy13 = value;
                }
            }
            public byte CharacterAttributeDummy14
            {
                get
                {
                    return characterAttributeDummy14;
                }
                set
                {
                    characterAttributeDummy14 = value;
                }
            }
            public byte Reserve2
            {
                get
                {
                    return reserve2;
                }
                set
                {
                    reserve2 = value;
                }
            }
            public byte Dummy3
            {
                get
                {
                    return dummy3;
                }
                set
                {
                    dummy3 = value;
                }
            }
            public UInt16 PasswordDisplay
            {
                get
                {
                    return passwordDisplay;
                }
                set
                {
                    passwordDisplay = value;
                }
            }

            /// <summary>
            /// Every field must be assigned in a struct constructor, hence the long list.
            /// OptionSettings 2 sets only the hold bit, and DynamicDataType 2 is the code
            /// SetRotationDataType gives signed 16-bit binary. The 360 values make a fresh part
            /// span 0 to 360 for both the value range and the angle range.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool initial)
            {
                pictureNumber = 0;
                swicthMethod = 0;
                dynamicMoving = 0;
                optionSettings = 2;
                triggerDevice = new DEVICE_STRUCT(true);
                fixedPeriodTime = new uint[2];
                operationMode = 0x11;
                reserve = 0;
                offStateEnable = 0;
                layer = 0;
                leftTopPointX = 0;
                leftTopPointY = 0;
                width = 0;
                height = 0;
                dynamicPointXDevice = new DEVICE_STRUCT(true);
                dynamicPointYDevice = new DEVICE_STRUCT(true);
                dynamicWidthDevice = new DEVICE_STRUCT(true);
                dynamicHeightDevice = new DEVICE_STRUCT(true);
                dynamicSourceDevice = new DEVICE_STRUCT(true);
                dynamicDataType = 2;
                dynamicSpecifyMethod = 0;
                // This single zero byte is the only rotation filler. GetActionDataRangeSize counts
                // it by Length, and Read fills it by the same Length.
                dummyRotation = new byte[1];
                for (int i = 0; i < dummyRotation.Length; i++)
                {
                    dummyRotation[i] = Convert.ToByte('\0');
                }
                dynamicUseCustomSettings = 0;
                minValueRange = new MAXMIN_UNION_DATA(true);
                maxValueRange = new MAXMIN_UNION_DATA(true);
                // The FixedValue getter returns the array reference, so writing element 0 changes
                // the array held by the maxValueRange field itself rather than a copy.
                maxValueRange.FixedValue[0] = 360;
                startAngleRange = new MAXMIN_UNION_DATA(true);
                endAngleRange = new MAXMIN_UNION_DATA(true);
                endAngleRange.FixedValue[0] = 360;
                xCenterPoint = new MAXMIN_UNION_DATA(true);
                yCenterPoint = new MAXMIN_UNION_DATA(true);
                characterAttributeDummy1 = 0;
                characterAttributeDummy2 = 0;
                characterAttributeDummy3 = 0;
                characterAttributeDummy4 = 0;
                characterAttributeDummy5 = 0;
                characterAttributeDummy6 = 0;
                characterAttributeDummy7 = 0;
                characterAttributeDummy8 = 0;
                characterAttributeDummy9 = 0;
                characterAttributeDummy10 = 0;
                characterAttributeDummy11 = 0;
                characterAttributeDummy12 = 0;
                characterAttributeDummy13 = 0;
                characterAttributeDummy14 = 0;
                reserve2 = 0;
                dummy3 = 0;
                // A fresh part starts with the maximum UInt16 value, which GetData passes back
                // through Helper.GetSecurityGroup.
                passwordDisplay = System.UInt16.MaxValue;
            }
            /// <summary>
            /// Copying this way duplicates the value fields, but the FixedPeriodTime and
            /// DummyRotation arrays are shared. The nested range structs are shared in the same
            /// way, so the copy and the source see the same array contents.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT actionDataRangeStruct)
            {
                this = (ACTIONDATARANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Holds one 4-byte offset per picture entry, which is why GetSize adds 4 bytes for each
        /// element of pictureDataPointStructs.
        /// </summary>
        [Serializable]
        private struct PICTUREDATAPOINTER_STRUCT
        {
            private uint pictureDataPointer;
            public uint PictureDataPointer
            {
                get
                {
                    return pictureDataPointer;
                }
                set
                {
                    pictureDataPointer = value;
                }
            }
            /// <summary>
            /// Zero is only a placeholder. SetPictureData computes the real offset before the
            /// pointer is added to the list.
            /// </summary>
            public PICTUREDATAPOINTER_STRUCT(bool initial)
            {
                pictureDataPointer = 0;
            }
            public PICTUREDATAPOINTER_STRUCT(PICTUREDATAPOINTER_STRUCT pictureDataPointStruct)
            {
                this = (PICTUREDATAPOINTER_STRUCT)pictureDataPointStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Under default sequential layout the fields sit at offsets 0, 1, 2, 4, 6, 7 and 8, giving
        /// 12 bytes. That figure matches the multiplier GetSize uses and the pointer step
        /// SetPictureData uses.
        /// </summary>
        [Serializable]
        private struct PICTUREDATA_STRUCT
        {
            private byte kindOfLibrary;
            private byte dummy1;
            private Int16 partsLibraryID;
            private Int16 dummy2;
            private byte dummy3;
            private byte dummy4;
            private int dummy5;
            public byte KindOfLibrary
            {
                get
                {
                    return kindOfLibrary;
                }
                set
                {
                    kindOfLibrary = value;
                }
            }
            public byte Dummy1
            {
                get
                {
                    return dummy1;
                }
                set
                {
                    dummy1 = value;
                }
            }
            public Int16 PartsLibraryID
            {
                get
                {
                    return partsLibraryID;
                }
                set
                {
                    partsLibraryID = value;
                }
            }
            public Int16 Dummy2
            {
                get
                {
                    return dummy2;
                }
                set
                {
                    dummy2 = value;
                }
            }
            public byte Dummy3
            {
                get
                {
                    return dummy3;
                }
                set
                {
                    dummy3 = value;
                }
            }
            public byte Dummy4
            {
                get
                {
                    return dummy4;
                }
                set
                {
                    dummy4 = value;
                }
            }
            public int Dummy5
            {
                get
                {
                    return dummy5;
                }
                set
                {
                    dummy5 = value;
                }
            }

            /// <summary>
            /// Entries start as the DEFAULT library kind with ID 0. SetPictureData raises
            /// KindOfLibrary only for slots whose picture ID is non-zero.
            /// </summary>
            public PICTUREDATA_STRUCT(bool initial)
            {
                kindOfLibrary = (byte)eLibraryKind.DEFAULT;
                dummy1 = 0;
                partsLibraryID = 0;
                dummy2 = 0;
                dummy3 = 0;
                dummy4 = 0;
                dummy5 = 0;
            }
            public PICTUREDATA_STRUCT(PICTUREDATA_STRUCT pictureDataStruct)
            {
                this = (PICTUREDATA_STRUCT)pictureDataStruct.MemberwiseClone();
            }
        }
        #endregion

        #region Data members

        /// <summary>
        /// Holds the part number, current mode and header size for the header range. Write emits it
        /// right after the trigger data.
        /// </summary>
        private PICTUREDISPLAYHEADERRANGE_STRUCT pictureDisplayHeaderRangeStruct;
        /// <summary>
        /// Holds all switching, dynamic-move and rotation settings. Write emits it directly after
        /// the part name and comment.
        /// </summary>
        private ACTIONDATARANGE_STRUCT pictureDisplayActionDataRangeStruct;
        /// <summary>
        /// Parallel to pictureDataStructs, with the same count. Index 0 is a default leading entry,
        /// and indices 1..PictureNumber follow the designer's picture list in order.
        /// </summary>
        private List<PICTUREDATAPOINTER_STRUCT> pictureDataPointStructs;
        private List<PICTUREDATA_STRUCT> pictureDataStructs;

        /// <summary>
        /// These three codes are the on-file values of the switching method. SetSwitchMethod and
        /// GetSwitchMethod translate between them and eSwitchingMethod.
        /// </summary>
        private const Byte SWITCHMETHOD_BIT = 0;
        private const Byte SWITCHMETHOD_VALUE = 1;
        private const Byte SWITCHMETHOD_FIXEDPERIOD = 2;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Used before Read: the structs start at their defaults, and the lists stay empty until
        /// Read appends the stored entries.
        /// </summary>
        public PictureDisplaySO(ScreenCountManager screenCountManager)
        {
            // initial member variables
            InitializeMemberVariables();
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// The base constructor receives the component first. Then IsPartLibrary and
        /// ScreenCountManager are set before SetData, because SetData's numbering and its part
        /// library backup step both read them.
        /// </summary>
        public PictureDisplaySO(IComponent component, ScreenCountManager screenCountManager,bool isPartLib = false)
            : base(component)
        {
            this.IsPartLibrary = isPartLib;
            // initial member variables
            InitializeMemberVariables();
            ScreenCountManager = screenCountManager;
            SetData(component);
        }
        /// <summary>
        /// Starts name and comment as empty strings and builds fresh default structs and empty
        /// lists. Both constructors depend on this before any data is loaded.
        /// </summary>
        private void InitializeMemberVariables()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            pictureDisplayHeaderRangeStruct = new PICTUREDISPLAYHEADERRANGE_STRUCT(true);
            pictureDisplayActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            pictureDataPointStructs = new List<PICTUREDATAPOINTER_STRUCT>();
            pictureDataStructs= new List<PICTUREDATA_STRUCT>();
        }

        #endregion

        #region Public method  

        /// <summary>
        /// Get this part size
        /// </summary>
        /// <returns></returns>
        public override uint GetSize()
        {
            // Adds base data, trigger data, header range, action range, 4 bytes per pointer and 12
            // bytes per picture entry, in the same order Write emits them. With PictureNumber 3
            // the two tables add 4 × 4 + 4 × 12 = 64 bytes.
            return (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize()
            + GetHeadRangeSize() + GetActionDataRangeSize()
            + pictureDataPointStructs.Count * 4 + pictureDataStructs.Count * 12);
        }

        /// <summary>
        /// Sums each field's marshaled size in Write's order: Marshal.SizeOf gives 1 for a byte and
        /// 2 for Int16 or UInt16. Each device field counts as one DEVICE_STRUCT size. The six range
        /// entries count as six device sizes, measured from MaxValueRange.DeviceInfo.
        /// </summary>
        private int GetActionDataRangeSize()
        {
            return
            Marshal.SizeOf(pictureDisplayActionDataRangeStruct.PictureNumber)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.SwicthMethod)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicMoving)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.OptionSettings)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.TriggerDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.OperationMode)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Reserve)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.OffStateEnable)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Layer)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.LeftTopPointX)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.LeftTopPointY)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Width)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Height)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicPointXDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicPointYDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicWidthDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicHeightDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicSourceDevice)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicDataType)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod)
            + pictureDisplayActionDataRangeStruct.DummyRotation.Length
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.DynamicUseCustomSettings)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.MaxValueRange.DeviceInfo) * 6
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy1)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy2)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy3)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy4)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy5)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy6)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy7)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy8)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy9)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy10)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy11)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy12)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy13)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy14)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Reserve2)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.Dummy3)
            + Marshal.SizeOf(pictureDisplayActionDataRangeStruct.PasswordDisplay);
        }

        /// <summary>
        /// The header range size is the 8-byte header plus the lengths Helper computes for the part
        /// name and the comment. It therefore must be taken after those two fields hold their final
        /// text.
        /// </summary>
        private int GetHeadRangeSize()
        {
            return Marshal.SizeOf(pictureDisplayHeaderRangeStruct) + Helper.Get4nAlignedTextLength(this.m_sPartsName, null) + Helper.Get4nAlignedTextLength(this.m_sComment, null);
        }
        /// <summary>
        /// Set all information for PictureDisplaySO
        /// </summary>
        /// <param name="component"></param>
        public override void SetData(IComponent component)
        {
            // The component must be a PartObjectComponent whose data object is a
            // PictureDisplayCDC. Otherwise the as-casts yield null, and the first member access
            // below throws.
            PartDataCDC partDataCDC = ((component as PartObjectComponent).partDataCDC as PartDataCDC);
            PictureDisplayCDC pictureDisplayCDC = partDataCDC as PictureDisplayCDC;

            // The base conversion runs first, and the trigger data is taken from the same data
            // object before any picture-specific field is filled.
            SetData(ref partDataCDC);
            objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC);
            // The pre-increment advances the shared serial counter before it is stored. Two parts
            // converted with the same manager therefore get successive numbers, such as 4 and 5.
            pictureDisplayHeaderRangeStruct.PartNo = (Int16)(++ScreenCountManager.PictureDisplaySerialNo);
            pictureDisplayHeaderRangeStruct.CurrentMode = GetCurrentMode(pictureDisplayCDC.CurrentMode);
            // The size is recomputed here so that the header byte written to file includes the
            // name and comment lengths, not just the 8 bytes the constructor measured.
            pictureDisplayHeaderRangeStruct.HeaderSize = (byte)GetHeadRangeSize();
            this.SetPictureData(pictureDisplayCDC);
            this.SetSwitchMethod(pictureDisplayCDC);

            // Both bytes start at zero and are built bit by bit, so the constructor's
            // OptionSettings default of 2 is replaced entirely.
            byte dynamicMoving = 0x00;
            Byte optionSetting = 0x00;
            if (pictureDisplayCDC.DynamicPosition == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref dynamicMoving, 0, true);
            }
            if (pictureDisplayCDC.DynamicSize == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref dynamicMoving, 1, true);
            }
            if (pictureDisplayCDC.DynamicRotation == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref dynamicMoving, 2, true);
            }
            pictureDisplayActionDataRangeStruct.DynamicMoving = dynamicMoving;

            if (pictureDisplayCDC.Repeat == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref optionSetting, 0, true);
            }
            // Bit 1 is set only for HoldCurrentStatus. Any other setting leaves it clear, and
            // GetData reads a clear bit back as Hide.
            if (pictureDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition == eWhileNotSatisfyingCondition.HoldCurrentStatus)
            {
                BitOperations.SetBitAtPosition(ref optionSetting, 1, true);
            }
            pictureDisplayActionDataRangeStruct.OptionSettings = optionSetting;
            pictureDisplayActionDataRangeStruct.TriggerDevice = GetDeviceStruct(pictureDisplayCDC.TriggerDevice);
            // The interval is stored multiplied by 10, so an interval of 5 is written as 50 and
            // GetData divides by 10 to recover 5.
            pictureDisplayActionDataRangeStruct.FixedPeriodTime[0] = (uint)(pictureDisplayCDC.Interval * 10);
            // Both points are inclusive. A start X of 10 and an end X of 109 give a width of 100,
            // and the same rule gives the height.
            pictureDisplayActionDataRangeStruct.Width = (Int16)(pictureDisplayCDC.ptEnd.X - pictureDisplayCDC.ptStart.X + 1);
            pictureDisplayActionDataRangeStruct.Height = (Int16)(pictureDisplayCDC.ptEnd.Y - pictureDisplayCDC.ptStart.Y + 1);
            pictureDisplayActionDataRangeStruct.DynamicPointXDevice = GetDeviceStruct(pictureDisplayCDC.DynamicPostionXDevice);
            pictureDisplayActionDataRangeStruct.DynamicPointYDevice = GetDeviceStruct(pictureDisplayCDC.DynamicPostionYDevice);
            pictureDisplayActionDataRangeStruct.DynamicWidthDevice = GetDeviceStruct(pictureDisplayCDC.DynamicSizeWDevice);
            pictureDisplayActionDataRangeStruct.DynamicHeightDevice = GetDeviceStruct(pictureDisplayCDC.DynamicSizeHDevice);

            //Move or resize or rotate
            if (pictureDisplayCDC.DynamicRotation == eCheckState.E_CHECKED)
            {
                // These rotation settings are filled only when rotation is checked. Otherwise the
                // source device, data type code, specify bits and six ranges keep the constructor
                // defaults, and those defaults are what Write emits.
                pictureDisplayActionDataRangeStruct.DynamicSourceDevice = GetDeviceStruct(pictureDisplayCDC.SourceDeviceName);
                SetRotationDataType(pictureDisplayCDC.DataType);

                byte dynamicSpecifyMethod = 0;
                // Each range method sets one bit of DynamicSpecifyMethod. A device-based value
                // range alone gives 0b001, and device-based angle and center settings give 0b110.
                bool isDevice = (pictureDisplayCDC.ValueRangeMethod == eMinMaxMode.E_DEVICE_MINMAX);
                BitOperations.SetBitAtPosition(ref dynamicSpecifyMethod, 0, isDevice);

                isDevice = (pictureDisplayCDC.AngleRangeMethod == eMinMaxMode.E_DEVICE_MINMAX);
                BitOperations.SetBitAtPosition(ref dynamicSpecifyMethod, 1, isDevice);

                isDevice = (pictureDisplayCDC.CenterPointMethod == eMinMaxMode.E_DEVICE_MINMAX);
                BitOperations.SetBitAtPosition(ref dynamicSpecifyMethod, 2, isDevice);

                pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod = dynamicSpecifyMethod;
                pictureDisplayActionDataRangeStruct.DynamicUseCustomSettings = (byte)((pictureDisplayCDC.UseCustomSettings == eCheckState.E_CHECKED) ? (1) : (0));

                // These flags select which array of each value-range bound receives the fixed
                // value. They must agree with the codes 10 and 13 that Write later derives from
                // DynamicDataType.
                bool isUInt32 = pictureDisplayCDC.DataType == eDataType.E_DT_BIN32_PLUS;
                bool isFloat = pictureDisplayCDC.DataType == eDataType.E_DT_FLOAT32;

                pictureDisplayActionDataRangeStruct.MinValueRange = SetMaxMinStruct(pictureDisplayCDC.ValueRangeMethod, pictureDisplayCDC.ValueRangeMin,
                    pictureDisplayCDC.ValueRangeMinDeviceName, (float)(pictureDisplayCDC.ValueRangeMinF), pictureDisplayCDC.ValueRangeMinU, isFloat, isUInt32);

                pictureDisplayActionDataRangeStruct.MaxValueRange = SetMaxMinStruct(pictureDisplayCDC.ValueRangeMethod, pictureDisplayCDC.ValueRangeMax,
                    pictureDisplayCDC.ValueRangeMaxDeviceName, (float)(pictureDisplayCDC.ValueRangeMaxF), pictureDisplayCDC.ValueRangeMaxU, isFloat, isUInt32);


                // Angle and center values are integers passed both as the int value and as its
                // float conversion, and the unsigned flag is always false. Float types store the
                // converted float, and every other type stores the int.
                pictureDisplayActionDataRangeStruct.StartAngleRange = SetMaxMinStruct(pictureDisplayCDC.AngleRangeMethod, pictureDisplayCDC.AngleRangeStart,
                    pictureDisplayCDC.AngleRangeStartDeviceName, pictureDisplayCDC.AngleRangeStart, 0, isFloat, false);

                pictureDisplayActionDataRangeStruct.EndAngleRange = SetMaxMinStruct(pictureDisplayCDC.AngleRangeMethod, pictureDisplayCDC.AngleRangeEnd,
                    pictureDisplayCDC.AngleRangeEndDeviceName, pictureDisplayCDC.AngleRangeEnd, 0, isFloat, false);

                pictureDisplayActionDataRangeStruct.XCenterPoint = SetMaxMinStruct(pictureDisplayCDC.CenterPointMethod, pictureDisplayCDC.CenterPtX,
                    pictureDisplayCDC.CenterPtXDeviceName, pictureDisplayCDC.CenterPtX, 0, isFloat, false);

                pictureDisplayActionDataRangeStruct.YCenterPoint = SetMaxMinStruct(pictureDisplayCDC.CenterPointMethod, pictureDisplayCDC.CenterPtY,
                    pictureDisplayCDC.CenterPtYDeviceName, pictureDisplayCDC.CenterPtY, 0, isFloat, false);
            }
            // Only FRONT_LAYER maps to 1; every other layer order is stored as 0.
            pictureDisplayActionDataRangeStruct.Layer = (byte)(component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? (1) : (0));
            // The display security is cast to PartDataCDC and passed through
            // Helper.GetSecurityGroup with 0 as the second argument, and the result is truncated
            // to ushort.
            pictureDisplayActionDataRangeStruct.passwordDisplay = (ushort)(Helper.GetSecurityGroup(((CDC.PartDataCDC)pictureDisplayCDC).DisplaySecurity, 0));
            // This runs last so that the part library backup sees the action struct in its final
            // state.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Set PartsLinkData for PictureDisplaySO
        /// </summary>
        /// <param name="a_pPartsLinkData"></param>
        /// <param name="a_uiPartsDataPtr"></param>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // The first link entry points at the start of this part's data, using the base
            // header's part number and the part's top-left position.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)ePartsLinkData.DISPLAY_START;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_CONTACT;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // a_uiPartsDataPtr is a by-value copy, so advancing it only affects the second entry.
            // Adding the base and trigger sizes lands on the header range, which Write emits next.
            // For example, 1000 + 60 + 20 gives 1080.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetTriggerObjectSize();

            // The second entry addresses the picture header range and carries this part's own
            // serial number from pictureDisplayHeaderRangeStruct.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)ePartsLinkData.PICTUREPARTSHEADER;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = (byte)ePartID.PICTURERANGE1_3;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.pictureDisplayHeaderRangeStruct.PartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Write the data of this part into file
        /// </summary>
        /// <param name="bw"></param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Write order defines the file layout: base data, trigger data, header, name, comment,
            // action range, pointer table, then picture entries. Read must consume exactly the
            // same sequence.
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            bw.WriteByte(pictureDisplayHeaderRangeStruct.HeaderSize);
            bw.WriteByte(pictureDisplayHeaderRangeStruct.PartID);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.PartNo);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.CurrentMode);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.RevisionNo);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.PictureNumber);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.SwicthMethod);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicMoving);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.OptionSettings);
            // The slot holds either the trigger device record or the two fixed-period words, never
            // both, and Read branches on the same switching method.
            if (pictureDisplayActionDataRangeStruct.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.TriggerDevice);
            }
            else
            {
                bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[0]);
                bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[1]);
            }

            bw.WriteByte(pictureDisplayActionDataRangeStruct.OperationMode);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Reserve);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.OffStateEnable);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Layer);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointX);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointY);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.Width);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.Height);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointXDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointYDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicWidthDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicHeightDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicSourceDevice);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicDataType);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod);
            // This writes the whole DummyRotation array, one byte as built by the constructor.
            bw.Write(pictureDisplayActionDataRangeStruct.DummyRotation);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicUseCustomSettings);
            // The codes match SetRotationDataType: 13 is the code for FLOAT32 and 10 the code for
            // BIN32_PLUS. Any other code writes fixed values as signed ints.
            bool isFloat = pictureDisplayActionDataRangeStruct.DynamicDataType == 13;
            bool isUBin32 = pictureDisplayActionDataRangeStruct.DynamicDataType == 10;

            // The minimum and maximum value bounds both follow bit 0, so they are always stored in
            // the same form. The angle and center pairs below follow bits 1 and 2 and never use
            // the unsigned form.
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0),
                pictureDisplayActionDataRangeStruct.MinValueRange, bw, isFloat, isUBin32);

            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0),
                pictureDisplayActionDataRangeStruct.MaxValueRange, bw, isFloat, isUBin32);

            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1),
                pictureDisplayActionDataRangeStruct.StartAngleRange, bw, isFloat);

            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1),
                pictureDisplayActionDataRangeStruct.EndAngleRange, bw, isFloat);

            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2),
                pictureDisplayActionDataRangeStruct.XCenterPoint, bw, isFloat);

            WriteMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2),
                pictureDisplayActionDataRangeStruct.YCenterPoint, bw, isFloat);

            bw.WriteShort(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy1);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy2);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy3);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy4);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy5);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy6);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy7);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy8);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy9);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy10);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy11);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy12);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy13);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy14);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Reserve2);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Dummy3);
            bw.WriteUShort(pictureDisplayActionDataRangeStruct.PasswordDisplay);

            // Emits one 4-byte offset per entry, so the table holds PictureNumber + 1 pointers
            // after SetPictureData.
            for (int i = 0; i < pictureDataPointStructs.Count; i++)
            {
                bw.WriteUInt(pictureDataPointStructs[i].PictureDataPointer);
            }
            // Emits each picture entry as 1 + 1 + 2 + 2 + 1 + 1 + 4 = 12 bytes, matching the
            // per-entry size GetSize counts.
            for (int j = 0; j < pictureDataStructs.Count; j++)
            {
                bw.WriteByte(pictureDataStructs[j].KindOfLibrary);
                bw.WriteByte(pictureDataStructs[j].Dummy1);
                bw.WriteShort(pictureDataStructs[j].PartsLibraryID);
                bw.WriteShort(pictureDataStructs[j].Dummy2);
                bw.WriteByte(pictureDataStructs[j].Dummy3);
                bw.WriteByte(pictureDataStructs[j].Dummy4);
                bw.WriteInt(pictureDataStructs[j].Dummy5);
            }
        }

        /// <summary>
        /// Read the data of this part from file
        /// </summary>
        /// <param name="rw"></param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // Read mirrors Write step for step. Any field added to or removed from Write must
            // change here at the same position, or every later field is read from the wrong
            // offset.
            base.Read(ref rw);
            objTriggerConditionManagerSO.ReadTriggerData(ref rw);
            pictureDisplayHeaderRangeStruct.HeaderSize = rw.ReadByte();
            pictureDisplayHeaderRangeStruct.PartID = rw.ReadByte();
            pictureDisplayHeaderRangeStruct.PartNo = rw.ReadShort();
            pictureDisplayHeaderRangeStruct.CurrentMode = rw.ReadShort();
            pictureDisplayHeaderRangeStruct.RevisionNo = rw.ReadShort();
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
            pictureDisplayActionDataRangeStruct.PictureNumber = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.SwicthMethod = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.DynamicMoving = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.OptionSettings = rw.ReadByte();

            // This reads the branch Write chose, so the switching method read just above decides
            // whether a device record or two words follow.
            if (pictureDisplayActionDataRangeStruct.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                pictureDisplayActionDataRangeStruct.TriggerDevice = ReadDeviceData(rw);
            }
            else
            {
                pictureDisplayActionDataRangeStruct.FixedPeriodTime[0] = rw.ReadUInt();
                pictureDisplayActionDataRangeStruct.FixedPeriodTime[1] = rw.ReadUInt();
            }
            pictureDisplayActionDataRangeStruct.OperationMode = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Reserve = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.OffStateEnable = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Layer = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.LeftTopPointX = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.LeftTopPointY = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.Width = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.Height = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.DynamicPointXDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicPointYDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicWidthDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicHeightDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicSourceDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicDataType = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod = rw.ReadByte();
            // Loops over the existing DummyRotation array, so the number of bytes read equals the
            // array length the constructor set.
            for (int i = 0; i < pictureDisplayActionDataRangeStruct.DummyRotation.Length; i++)
            {
                pictureDisplayActionDataRangeStruct.DummyRotation[i] = rw.ReadByte();
            }
            pictureDisplayActionDataRangeStruct.DynamicUseCustomSettings = rw.ReadByte();
            // The data type code read just above decides how each fixed range bound is decoded,
            // exactly as it did in Write.
            bool isFloat = pictureDisplayActionDataRangeStruct.DynamicDataType == 13;
            bool isUBin32 = pictureDisplayActionDataRangeStruct.DynamicDataType == 10;

            pictureDisplayActionDataRangeStruct.MinValueRange = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0), rw, isFloat,isUBin32);
            pictureDisplayActionDataRangeStruct.MaxValueRange = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0), rw, isFloat,isUBin32);
            pictureDisplayActionDataRangeStruct.StartAngleRange = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1), rw, isFloat);
            pictureDisplayActionDataRangeStruct.EndAngleRange = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1), rw, isFloat);
            pictureDisplayActionDataRangeStruct.XCenterPoint = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2), rw, isFloat);
            pictureDisplayActionDataRangeStruct.YCenterPoint = ReadForMaxMinStruct(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2), rw, isFloat);
             
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy1 = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy2 = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy3 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy4 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy5 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy6 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy7 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy8 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy9 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy10 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy11 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy12 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy13 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy14 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Reserve2 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Dummy3 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.PasswordDisplay = rw.ReadUShort();
            // Reads PictureNumber + 1 entries, one more than the picture count, because of the
            // default leading entry. A stored PictureNumber of 0 reads exactly one pointer and one
            // entry, and each entry is appended to the lists.
            for (int i = 0; i < pictureDisplayActionDataRangeStruct.PictureNumber + 1; i++)
            {
                PICTUREDATAPOINTER_STRUCT pictureDataPointStruct = new PICTUREDATAPOINTER_STRUCT(true);
                pictureDataPointStruct.PictureDataPointer = rw.ReadUInt();
                pictureDataPointStructs.Add(pictureDataPointStruct);
            }
            for (int i = 0; i < pictureDisplayActionDataRangeStruct.PictureNumber + 1; i++)
            {
                PICTUREDATA_STRUCT pictureDataStruct = new PICTUREDATA_STRUCT(true);
                pictureDataStruct.KindOfLibrary = rw.ReadByte();
                pictureDataStruct.Dummy1 = rw.ReadByte();
                pictureDataStruct.PartsLibraryID = rw.ReadShort();
                pictureDataStruct.Dummy2 = rw.ReadShort();
                pictureDataStruct.Dummy3 = rw.ReadByte();
                pictureDataStruct.Dummy4 = rw.ReadByte();
                pictureDataStruct.Dummy5 = rw.ReadInt32();
                pictureDataStructs.Add(pictureDataStruct);
            }
        }

        /// <summary>
        /// Builds a new component from the loaded structs. The trigger, switching, dynamic,
        /// rotation and geometry settings are decoded back into the PictureDisplayCDC, and the
        /// picture ID list is padded to the limit for the switching method.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            int maxLength = 0;
            ScreenCountManager = screenCountManager;
            // The shared picture display counter is pre-incremented, so each rebuilt part receives
            // a new entity id.
            EntityId = ++screenCountManager.PictureDisplayCounter;
            PartObjectComponent partObjectComponent = new PartObjectComponent(EntityId, "PICTUREDISPLAY");
            PartDataCDC partDataCDC = partObjectComponent.partDataCDC as PartDataCDC;
            PictureDisplayCDC pictureDisplayCDC = partDataCDC as PictureDisplayCDC;

            // The backup step runs before the base GetData call, filling KeepDeviceData on the
            // data object only for part library instances.
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);
            objTriggerConditionManagerSO.GetInputTriggerData(partDataCDC.TriggerConditionCDC);
            pictureDisplayCDC.CurrentMode = GetCurrentMode(pictureDisplayHeaderRangeStruct.CurrentMode);
            pictureDisplayCDC.PartName = m_sPartsName;
            pictureDisplayCDC.Comment = m_sComment;
            // maxLength returns the picture list size for the mode: 16 for bit switching and 200
            // for value or fixed-period switching. The padding loop below uses it.
            pictureDisplayCDC.SwitchingMethod = GetSwitchMethod((pictureDisplayActionDataRangeStruct.SwicthMethod), ref maxLength);
            pictureDisplayCDC.DynamicPosition = GetCheckState(Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicMoving, 0));
            pictureDisplayCDC.DynamicSize = GetCheckState(Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicMoving, 1));
            pictureDisplayCDC.DynamicRotation = GetCheckState(Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicMoving, 2));
            pictureDisplayCDC.Repeat = GetCheckState(Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.OptionSettings, 0));
            if (BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.OptionSettings, 1))
            {
                pictureDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.HoldCurrentStatus;
            }
            else
            {
                pictureDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.Hide;
            }
            // The trigger device is decoded only when switching is not fixed-period. In
            // fixed-period mode the interval is decoded instead.
            if (pictureDisplayCDC.SwitchingMethod != eSwitchingMethod.E_FIXED_PERIOD_SWITCHING_METHOD)
            {
                pictureDisplayCDC.TriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.TriggerDevice, "WORD_R_RW");
            }
            else
            {
                // The cast applies before the division, so a stored 55 gives 5 because integer
                // division drops the remainder.
                pictureDisplayCDC.Interval = (int)pictureDisplayActionDataRangeStruct.FixedPeriodTime[0] / 10;
            }
            pictureDisplayCDC.DynamicPostionXDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.DynamicPointXDevice, "WORD_R_RW");
            pictureDisplayCDC.DynamicPostionYDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.DynamicPointYDevice, "WORD_R_RW");
            pictureDisplayCDC.DynamicSizeWDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.DynamicWidthDevice, "WORD_R_RW");
            pictureDisplayCDC.DynamicSizeHDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.DynamicHeightDevice, "WORD_R_RW");
            pictureDisplayCDC.SourceDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.DynamicSourceDevice, "WORD_R_RW");
            // This must run before the fixed range branches below, because they test
            // pictureDisplayCDC.DataType, which it sets from the stored code.
            GetRotationDataType(pictureDisplayCDC);
            pictureDisplayCDC.UseCustomSettings = pictureDisplayActionDataRangeStruct.DynamicUseCustomSettings == 1 ? (eCheckState.E_CHECKED) : (eCheckState.E_UNCHECKED);

            // A set bit 0 restores device names for both value bounds. Otherwise the fixed value
            // is taken from the array that matches the data type.
            pictureDisplayCDC.ValueRangeMethod = Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0) ? (eMinMaxMode.E_DEVICE_MINMAX) : (eMinMaxMode.Fixed);
            if (pictureDisplayCDC.ValueRangeMethod == eMinMaxMode.E_DEVICE_MINMAX)
            {
                pictureDisplayCDC.ValueRangeMinDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.MinValueRange.DeviceInfo, "ALL");
                pictureDisplayCDC.ValueRangeMaxDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.MaxValueRange.DeviceInfo, "ALL");
            }
            else
            {
                if (pictureDisplayCDC.DataType == eDataType.E_DT_FLOAT32)
                {
                    pictureDisplayCDC.ValueRangeMinF = Convert.ToDouble(pictureDisplayActionDataRangeStruct.MinValueRange.FixedValueF[0]);
                    pictureDisplayCDC.ValueRangeMaxF = Convert.ToDouble(pictureDisplayActionDataRangeStruct.MaxValueRange.FixedValueF[0]);
                }
                else if (pictureDisplayCDC.DataType == eDataType.E_DT_BIN32_PLUS)
                {
                    pictureDisplayCDC.ValueRangeMinU = pictureDisplayActionDataRangeStruct.MinValueRange.FixedValueU[0];
                    pictureDisplayCDC.ValueRangeMaxU = pictureDisplayActionDataRangeStruct.MaxValueRange.FixedValueU[0];
                }
                else
                {
                    pictureDisplayCDC.ValueRangeMin = pictureDisplayActionDataRangeStruct.MinValueRange.FixedValue[0];
                    pictureDisplayCDC.ValueRangeMax = pictureDisplayActionDataRangeStruct.MaxValueRange.FixedValue[0];
                }
            }

            pictureDisplayCDC.AngleRangeMethod = Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1) ? (eMinMaxMode.E_DEVICE_MINMAX) : (eMinMaxMode.Fixed);
            if (pictureDisplayCDC.AngleRangeMethod == eMinMaxMode.E_DEVICE_MINMAX)
            {
                pictureDisplayCDC.AngleRangeStartDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.StartAngleRange.DeviceInfo, "ALL");
                pictureDisplayCDC.AngleRangeEndDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.EndAngleRange.DeviceInfo, "ALL");
            }
            else
            {
                if (pictureDisplayCDC.DataType == eDataType.E_DT_FLOAT32)
                {
                    // Casting a float angle to int truncates toward zero, so a stored 359.7
                    // becomes 359.
                    pictureDisplayCDC.AngleRangeStart = (int)pictureDisplayActionDataRangeStruct.StartAngleRange.FixedValueF[0];
                    pictureDisplayCDC.AngleRangeEnd = (int)pictureDisplayActionDataRangeStruct.EndAngleRange.FixedValueF[0];
                }
                else
                {
                    pictureDisplayCDC.AngleRangeStart = pictureDisplayActionDataRangeStruct.StartAngleRange.FixedValue[0];
                    pictureDisplayCDC.AngleRangeEnd = pictureDisplayActionDataRangeStruct.EndAngleRange.FixedValue[0];
                }
            }

            pictureDisplayCDC.CenterPointMethod = Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2) ? (eMinMaxMode.E_DEVICE_MINMAX) : (eMinMaxMode.Fixed);
            if (pictureDisplayCDC.CenterPointMethod == eMinMaxMode.E_DEVICE_MINMAX)
            {
                pictureDisplayCDC.CenterPtXDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.XCenterPoint.DeviceInfo, "ALL");
                pictureDisplayCDC.CenterPtYDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(pictureDisplayActionDataRangeStruct.YCenterPoint.DeviceInfo, "ALL");
            }
            else
            {
                if (pictureDisplayCDC.DataType == eDataType.E_DT_FLOAT32)
                {
                    pictureDisplayCDC.CenterPtX = (int)pictureDisplayActionDataRangeStruct.XCenterPoint.FixedValueF[0];
                    pictureDisplayCDC.CenterPtY = (int)pictureDisplayActionDataRangeStruct.YCenterPoint.FixedValueF[0];
                }
                else
                {
                    pictureDisplayCDC.CenterPtX = pictureDisplayActionDataRangeStruct.XCenterPoint.FixedValue[0];
                    pictureDisplayCDC.CenterPtY = pictureDisplayActionDataRangeStruct.YCenterPoint.FixedValue[0];
                }
            }

            // The start point comes from the inherited m_ptLeftTop. The end point adds width and
            // height minus one, so a left of 10 and a width of 100 give an end X of 109.
            pictureDisplayCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            pictureDisplayCDC.ptEnd = new Point(m_ptLeftTop.X + pictureDisplayActionDataRangeStruct.Width - 1, m_ptLeftTop.Y + pictureDisplayActionDataRangeStruct.Height - 1);
            partObjectComponent.StartPoint = pictureDisplayCDC.ptStart;
            partObjectComponent.EndPoint = pictureDisplayCDC.ptEnd;
            partObjectComponent.LayerOrder = pictureDisplayActionDataRangeStruct.Layer == 1 ? (LayerOrderFrontBack.FRONT_LAYER) : (LayerOrderFrontBack.BACK_LAYER);
            // Starting at 1 skips the default leading entry, so the ID list receives only the
            // configured pictures, in their stored order.
            for (int i = 1; i < pictureDataStructs.Count; i++)
            {
                if(!IsPartLibrary)
                {
                    short partsLibraryId = pictureDataStructs[i].PartsLibraryID;
                    // Outside a part library, the picture manager may replace the ID. A struct
                    // taken from a list is a copy, so the changed entry must be stored back at
                    // index i.
                    if (PictureManager.PictureManager.Default.ChangePictureID(ref partsLibraryId))
                    {
                        PICTUREDATA_STRUCT pictureData = pictureDataStructs[i];
                        pictureData.PartsLibraryID = partsLibraryId;
                        pictureDataStructs[i] = pictureData;
                    }
                }
                pictureDisplayCDC.SettingsPictureIDList.Add((ushort)pictureDataStructs[i].PartsLibraryID);
                // Bit 7 of any entry's library kind marks the whole part as flashing. This loop
                // never clears Flash.
                if (Common.BitOperations.GetBitAtPosition(pictureDataStructs[i].KindOfLibrary, 7))
                {
                    pictureDisplayCDC.Flash = eCheckState.E_CHECKED;
                }
            }
            // Pads the list with zero IDs up to maxLength. With 4 stored entries and bit
            // switching, it adds 16 − 3 = 13 zeros, for 16 in total.
            for (int i = pictureDataStructs.Count - 1; i < maxLength; i++)
            {
                pictureDisplayCDC.SettingsPictureIDList.Add(0);
            }
            // RecoverBackground is read from bit 0 of OperationMode, which is set in the
            // constructor's 0x11.
            partDataCDC.RecoverBackground = GetCheckState(Common.BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.OperationMode, 0));
            // The helper's result is cast to ushort before widening to int, so DisplaySecurity
            // always lands in the range 0 to 65535.
            partDataCDC.DisplaySecurity = (int)(ushort)Helper.GetSecurityGroup((int)pictureDisplayActionDataRangeStruct.passwordDisplay, ushort.MaxValue);
            return partObjectComponent;
        }

        /// <summary>
        /// Registers every device this part reads at runtime with the read table: the position,
        /// size, source and range devices, and finally the trigger condition devices.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            // The trigger and the four position and size devices are registered as one word each,
            // whether or not those features are enabled.
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.TriggerDevice, readTableSO, true, 1);
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.DynamicPointXDevice, readTableSO, true, 1);
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.DynamicPointYDevice, readTableSO, true, 1);
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.DynamicWidthDevice, readTableSO, true, 1);
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.DynamicHeightDevice, readTableSO, true, 1);
            var rotationDataType = 0;
            // Only the low nibble carries the data type. Codes 1, 2 and 9 read one word from the
            // device; every other type reads two.
            rotationDataType = (pictureDisplayActionDataRangeStruct.DynamicDataType & 0x0F);
            uint length = (uint)((rotationDataType == 1) || (rotationDataType == 2) || (rotationDataType == 9 ) ? 1 : 2);
            AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.DynamicSourceDevice, readTableSO, true,length);
            // The device-based range bounds reuse the source device's word count. With code 13,
            // for example, the source and each registered bound read two words.
            if (BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 0))
            {
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.MinValueRange.DeviceInfo, readTableSO, true, length);
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.MaxValueRange.DeviceInfo, readTableSO, true, length);
            }
            if(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 1))
            {
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.StartAngleRange.DeviceInfo, readTableSO, true, length);
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.EndAngleRange.DeviceInfo, readTableSO, true, length);
            }
            if(BitOperations.GetBitAtPosition(pictureDisplayActionDataRangeStruct.DynamicSpecifyMethod, 2))
            {
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.XCenterPoint.DeviceInfo, readTableSO, true, length);
                AddDeviceToReadTable(pictureDisplayActionDataRangeStruct.YCenterPoint.DeviceInfo, readTableSO, true, length);
            }

            // Trigger condition devices are added last, through the trigger condition manager.
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        /// <summary>
        /// Set picture data for PictureDisplaySO
        /// </summary>
        /// <param name="pictureDisplayCDC"></param>
        private void SetPictureData(PictureDisplayCDC pictureDisplayCDC)
        {
            // Builds PictureNumber + 1 pointers and entries. Entry 0 is the default, and entries
            // 1..N copy the designer's IDs up to the last non-zero one. Each pointer is a byte
            // offset that steps past the 4-byte pointer table, then by 12 bytes per entry.
            PICTUREDATAPOINTER_STRUCT pictureDataPointStruct = new PICTUREDATAPOINTER_STRUCT(true);
            pictureDataPointStruct.PictureDataPointer = (uint)Marshal.SizeOf(pictureDataPointStruct);

            // If every ID is zero or the list is empty, the else branch stores PictureNumber 0
            // with a single default pointer and entry.
            if (pictureDisplayCDC.SettingsPictureIDList.Where(picId => picId != 0).Any())
            {
                // Scanning backward finds the last non-zero ID, so zero IDs at the end are
                // dropped. For the list 5, 0, 7, 0 this gives PictureNumber 3.
                for (int i = pictureDisplayCDC.SettingsPictureIDList.Count - 1; i >= 0; i--)
                {
                    if (pictureDisplayCDC.SettingsPictureIDList[i] != 0)
                    {
                        pictureDisplayActionDataRangeStruct.PictureNumber = (byte)(i + 1);
                        break;
                    }
                }
                // The first pointer becomes 4 + 4 × N, which is the size of the whole pointer
                // table. With N = 3 it is 16, which is where the first entry starts.
                pictureDataPointStruct.PictureDataPointer += (uint)Marshal.SizeOf(pictureDataPointStruct) * pictureDisplayActionDataRangeStruct.PictureNumber;
                pictureDataPointStructs.Add(pictureDataPointStruct);
                // Entry 0 is always the default struct, so the loop below can use its marshaled
                // size, 12, as the step for the later pointers.
                pictureDataStructs.Add(new PICTUREDATA_STRUCT(true));
                // Bits 0 and 1 form the library kind for configured pictures, and Flash adds bit
                // 7. That gives 0x03, or 0x83 when flashing.
                byte libraryKind = 0b00000011;
                if (pictureDisplayCDC.Flash == eCheckState.E_CHECKED)
                {
                    BitOperations.SetBitAtPosition(ref libraryKind, 7, true);
                }
                for (int i = 0; i < pictureDisplayActionDataRangeStruct.PictureNumber; i++)
                {
                    pictureDataPointStruct = new PICTUREDATAPOINTER_STRUCT(true);

                    // Each later pointer is the table size plus the preceding entries. With N = 3
                    // the pointers become 28, 40 and 52, after the first pointer of 16.
                    pictureDataPointStruct.PictureDataPointer = (uint)Marshal.SizeOf(pictureDataPointStruct)
                        * (pictureDisplayActionDataRangeStruct.PictureNumber + 1u) + (uint)((i + 1) * Marshal.SizeOf(pictureDataStructs[0]));
                    pictureDataPointStructs.Add(pictureDataPointStruct);
                    PICTUREDATA_STRUCT pictureDataStruct = new PICTUREDATA_STRUCT(true);
                    // A zero ID inside the range still gets an entry, but it keeps the DEFAULT
                    // kind. Only non-zero IDs receive libraryKind.
                    if (pictureDisplayCDC.SettingsPictureIDList[i] != 0)
                    {
                        pictureDataStruct.KindOfLibrary = libraryKind;
                    }
                    pictureDataStruct.PartsLibraryID = (short)pictureDisplayCDC.SettingsPictureIDList[i];
                    pictureDataStructs.Add(pictureDataStruct);
                }
            }
            else
            {
                // With no pictures, the single pointer keeps the value 4 computed above, and the
                // single entry is the default.
                pictureDisplayActionDataRangeStruct.PictureNumber = 0;
                pictureDataPointStructs.Add(pictureDataPointStruct);
                pictureDataStructs.Add(new PICTUREDATA_STRUCT(true));
            }
        }

        /// <summary>
        /// Set switch method for PictureDisplaySO
        /// </summary>
        /// <param name="pictureDisplayCDC"></param>
        private void SetSwitchMethod(PictureDisplayCDC pictureDisplayCDC)
        {
            // OnBit and any unlisted method both store 0. Only E_VALUE and fixed-period switching
            // produce 1 and 2.
            switch (pictureDisplayCDC.SwitchingMethod)
            {
                case eSwitchingMethod.OnBit:
                    pictureDisplayActionDataRangeStruct.SwicthMethod = SWITCHMETHOD_BIT;
                    break;
                case eSwitchingMethod.E_VALUE:
                    pictureDisplayActionDataRangeStruct.SwicthMethod = SWITCHMETHOD_VALUE;
                    break;

                case eSwitchingMethod.E_FIXED_PERIOD_SWITCHING_METHOD:
                    pictureDisplayActionDataRangeStruct.SwicthMethod = SWITCHMETHOD_FIXEDPERIOD;
                    break;

                default:
                    pictureDisplayActionDataRangeStruct.SwicthMethod = SWITCHMETHOD_BIT;
                    break;
            }
        }

        /// <summary>
        /// Get switch method and the maximum number of pictures for it
        /// </summary>
        /// <param name="switchMethod"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private eSwitchingMethod GetSwitchMethod(byte switchMethod, ref int maxLength)
        {
            // Unknown codes decode as bit switching with 16 slots, matching the default branch of
            // SetSwitchMethod.
            switch (switchMethod)
            {
                case SWITCHMETHOD_BIT:
                    maxLength = 16;
                    return eSwitchingMethod.OnBit;

                case SWITCHMETHOD_VALUE:
                    maxLength = 200;
                    return eSwitchingMethod.E_VALUE;

                case SWITCHMETHOD_FIXEDPERIOD:
                    maxLength = 200;
                    return eSwitchingMethod.E_FIXED_PERIOD_SWITCHING_METHOD;

                default:
                    maxLength = 16;
                    return eSwitchingMethod.OnBit;
            }
        }

        /// <summary>
        /// Starts from a default DEVICE_STRUCT and lets the serialization manager fill it from the
        /// device name through the ref parameter.
        /// </summary>
        private DEVICE_STRUCT GetDeviceStruct(string deviceName)
        {
            DEVICE_STRUCT device = new DEVICE_STRUCT();
            SerializationManager.Default.GetDeviceInfo(deviceName, ref device);
            return device;
        }

        /// <summary>
        /// For device mode only the device record is filled. Otherwise the isFloat and isUBin32
        /// flags pick exactly one array for element 0, and float takes precedence when both flags
        /// are true.
        /// </summary>
        private MAXMIN_UNION_DATA SetMaxMinStruct(eMinMaxMode method, int rangeValue, string deviceName, float rangeValueF = 0.00f, uint rangeValueU = 0, bool isFloat = false, bool isUBin32 = false)
        {
            MAXMIN_UNION_DATA maxMin = new MAXMIN_UNION_DATA(true);
            if (method == eMinMaxMode.E_DEVICE_MINMAX)
            {
                DEVICE_STRUCT device = new DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(deviceName, ref device);
                maxMin.DeviceInfo = device;
            }
            else
            {
                if (isFloat)
                {
                    maxMin.FixedValueF[0] = rangeValueF;
                }
                else if (isUBin32)
                {
                    maxMin.FixedValueU[0] = rangeValueU;
                }
                else
                {
                    maxMin.FixedValue[0] = rangeValue;
                }
            }
            return maxMin;
        }

        /// <summary>
        /// Emits either the device record or two 4-byte numbers. The caller's flags must equal
        /// those used by ReadForMaxMinStruct for the same slot, or the stream becomes misaligned.
        /// </summary>
        private void WriteMaxMinStruct(bool isDevice, MAXMIN_UNION_DATA unionData, BinaryWriterEx bw, bool isFloat = false, bool isUBin32 = false)
        {
            if (isDevice)
            {
                SerializationManager.Default.WriteDeviceData(bw, unionData.DeviceInfo);
            }
            else
            {
                if (isFloat)
                {
                    bw.WriteFloat(unionData.FixedValueF[0]);
                    bw.WriteFloat(unionData.FixedValueF[1]);
                }
                else if (isUBin32)
                {
                    bw.WriteUInt(unionData.FixedValueU[0]);
                    bw.WriteUInt(unionData.FixedValueU[1]);
                }
                else
                {
                    bw.WriteInt(unionData.FixedValue[0]);
                    bw.WriteInt(unionData.FixedValue[1]);
                }
            }
        }

        /// <summary>
        /// Mirrors WriteMaxMinStruct. A fresh instance provides the arrays, so the other
        /// representations stay zero or default after reading.
        /// </summary>
        private MAXMIN_UNION_DATA ReadForMaxMinStruct(bool isDevice, BinaryReaderEx br, bool isFloat = false, bool isUBin32 = false)
        {
            MAXMIN_UNION_DATA maxMinStruct = new MAXMIN_UNION_DATA(true);
            if (isDevice)
            {
                maxMinStruct.DeviceInfo = SerializationManager.Default.ReadDeviceData(br);
            }
            else
            {
                if (isFloat)
                {
                    maxMinStruct.FixedValueF[0] = br.ReadSingle();
                    maxMinStruct.FixedValueF[1] = br.ReadSingle();
                }
                else if (isUBin32)
                {
                    maxMinStruct.FixedValueU[0] = br.ReadUInt32();
                    maxMinStruct.FixedValueU[1] = br.ReadUInt32();
                }
                else
                {
                    maxMinStruct.FixedValue[0] = br.ReadInt32();
                    maxMinStruct.FixedValue[1] = br.ReadInt32();
                }
            }
            return maxMinStruct;
        }

        /// <summary>
        /// Only the low nibble is decoded. Codes outside the seven listed cases, including 0, leave
        /// displayCDC.DataType at its existing value.
        /// </summary>
        private void GetRotationDataType(PictureDisplayCDC displayCDC)
        {
            byte dataType = 0;
            dataType = (byte)(pictureDisplayActionDataRangeStruct.DynamicDataType & 0x0F);
            switch (dataType)
            {
                case 1:
                    displayCDC.DataType = eDataType.BCD16D;
                    break;
                case 2:
                    displayCDC.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 3:
                    displayCDC.DataType = eDataType.BCD32D;
                    break;
                case 9:
                    displayCDC.DataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 10:
                    displayCDC.DataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 11:
                    displayCDC.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 13:
                    displayCDC.DataType = eDataType.E_DT_FLOAT32;
                    break;
            }
        }

        /// <summary>
        /// Builds the code bit by bit. For example, BIN32_PLUS sets bits 1 and 3, giving 10, and
        /// FLOAT32 sets bits 0, 2 and 3, giving 13. These are the codes Write and Read test, and
        /// types not listed produce 0.
        /// </summary>
        private void SetRotationDataType(eDataType dataType)
        {
            byte displayDataType = 0;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    BitOperations.SetBitAtPosition(ref displayDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 2, false);
                    break;
                case eDataType.BCD32D:
                    BitOperations.SetBitAtPosition(ref displayDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 1, true);
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    BitOperations.SetBitAtPosition(ref displayDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 3, true);
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    BitOperations.SetBitAtPosition(ref displayDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 3, true);
                    break;
                case eDataType.BCD16D:
                    BitOperations.SetBitAtPosition(ref displayDataType, 0, true);
                    break;
                case eDataType.E_DT_BIN16_PLUS:
                    BitOperations.SetBitAtPosition(ref displayDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 3, true);
                    break;
                case eDataType.E_DT_FLOAT32:
                    BitOperations.SetBitAtPosition(ref displayDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 1, false);
                    BitOperations.SetBitAtPosition(ref displayDataType, 2, true);
                    BitOperations.SetBitAtPosition(ref displayDataType, 3, true);
                    break;
            }
            // This assignment replaces the constructor default of 2. It happens only when SetData
            // reaches the rotation block.
            pictureDisplayActionDataRangeStruct.DynamicDataType = displayDataType;
        }
        #endregion

        #region ICloneable Members

        // return a shallow copy
        public object Clone()
        {
            // MemberwiseClone copies the fields, so the clone and the original share both picture
            // lists, while the structs are copied by value.
            return this.MemberwiseClone();
        }
        #endregion

        #region----Backup,Recover----

        /// <summary>
        /// Skipped unless this instance belongs to a part library and the data object is not on its
        /// first save. The trigger condition data is taken first, then the action struct and its
        /// ranges.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(CDC.PartDataCDC cdc)
        {
            if (!IsPartLibrary || cdc.IsPartLibFirstSave)
            {
                return;
            }

            objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
            this.SetKeepDeviceForPartLibrary<ACTIONDATARANGE_STRUCT>(ref pictureDisplayActionDataRangeStruct, cdc.KeepDeviceData);
            // The properties return copies of the range structs, and C# cannot pass a property by
            // ref. Each range is therefore copied to a local, updated through ref, and assigned
            // back, with a suffix that keeps its entries apart.
            var MaxValueRangeValue = pictureDisplayActionDataRangeStruct.MaxValueRange;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref MaxValueRangeValue, cdc.KeepDeviceData, "_MaxValueRange");
            pictureDisplayActionDataRangeStruct.MaxValueRange = MaxValueRangeValue;
            var StartAngleRangeValue = pictureDisplayActionDataRangeStruct.StartAngleRange;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref StartAngleRangeValue, cdc.KeepDeviceData, "_StartAngleRange");
            pictureDisplayActionDataRangeStruct.StartAngleRange = StartAngleRangeValue;
            var EndAngleRange = pictureDisplayActionDataRangeStruct.EndAngleRange;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref EndAngleRange, cdc.KeepDeviceData, "_EndAngleRange");
            pictureDisplayActionDataRangeStruct.EndAngleRange = EndAngleRange;
            var XCenterPointValue = pictureDisplayActionDataRangeStruct.XCenterPoint;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref XCenterPointValue, cdc.KeepDeviceData, "_XCenterPoint");
            pictureDisplayActionDataRangeStruct.XCenterPoint = XCenterPointValue;
            var YCenterPointValue = pictureDisplayActionDataRangeStruct.YCenterPoint;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref YCenterPointValue, cdc.KeepDeviceData, "_YCenterPoint");
            pictureDisplayActionDataRangeStruct.YCenterPoint = YCenterPointValue;

            var MinValueRangeValue = pictureDisplayActionDataRangeStruct.MinValueRange;
            this.SetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(ref MinValueRangeValue, cdc.KeepDeviceData, "_MinValueRange");
            pictureDisplayActionDataRangeStruct.MinValueRange = MinValueRangeValue;
        }
        /// <summary>
        /// Only part library instances copy their devices into KeepDeviceData, in the same order
        /// and with the same suffixes that the backup setter uses.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(CDC.PartDataCDC cdc)
        {
            if (!IsPartLibrary)
            {
                return;
            }

            // The structs are passed by value here, because this direction only reads them into
            // cdc.KeepDeviceData and needs no write-back.
            this.GetKeepDeviceForPartLibrary<ACTIONDATARANGE_STRUCT>(this.pictureDisplayActionDataRangeStruct, ref cdc.KeepDeviceData);
            var MaxValueRangeValue = pictureDisplayActionDataRangeStruct.MaxValueRange;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(MaxValueRangeValue, ref cdc.KeepDeviceData, "_MaxValueRange");
            var StartAngleRangeValue = pictureDisplayActionDataRangeStruct.StartAngleRange;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(StartAngleRangeValue, ref cdc.KeepDeviceData, "_StartAngleRange");
            var EndAngleRange = pictureDisplayActionDataRangeStruct.EndAngleRange;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(EndAngleRange, ref cdc.KeepDeviceData, "_EndAngleRange");
            var XCenterPointValue = pictureDisplayActionDataRangeStruct.XCenterPoint;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(XCenterPointValue, ref cdc.KeepDeviceData, "_XCenterPoint");
            var YCenterPointValue = pictureDisplayActionDataRangeStruct.YCenterPoint;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(YCenterPointValue, ref cdc.KeepDeviceData, "_YCenterPoint");

            var MinValueRangeValue = pictureDisplayActionDataRangeStruct.MinValueRange;
            this.GetKeepDeviceForPartLibrary<MAXMIN_UNION_DATA>(MinValueRangeValue, ref cdc.KeepDeviceData, "_MinValueRange");

            // The trigger condition backup is stored last, after all device entries have been
            // recorded.
            cdc.InputConditionData = objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
        }
        #endregion----Backup,Recover----
    }
}
