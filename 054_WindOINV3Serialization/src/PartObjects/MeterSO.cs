/*
 * Converts a meter part between its editor model and a fixed binary record. The editor model is a
 * PartObjectComponent whose partDataCDC is a MeterCDC, and the record's fields are held in the
 * nested structures and classes declared at the top of MeterSO. SetData fills those structures
 * from the component and derives the size and pointer fields from them. Write emits them to a
 * BinaryWriterEx in one fixed order, Read consumes the fields from the meter header onward in the
 * same order, and GetData(ScreenCountManager) rebuilds a component from what Read loaded. Two bit
 * fields steer the variable parts: MeterCondition marks whether the minimum, maximum and each
 * range boundary is a constant or a device, and the low four bits of DataType choose float or
 * integer storage for constants. GetSize, SetPartsLinkData and the read-table GetData use the same
 * state to report the record size, the link entries and the devices the meter reads.
 */
namespace WindOINV3.Serialization.PartObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CommonMemberClasses;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;
    using static WindOINV3.CDC.Helper;
    using WindOINV3.PictureManager;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Meter Part Serialization Object
    /// </summary>
    public class MeterSO : PDContact2SO
    {
        #region "Structure Declaration"

        /// <summary>
        /// METERHEADERRANGE_STRUCT structure
        /// </summary>
        public struct METERHEADERRANGE_STRUCT
        {
            /// <summary>
            /// Header block of the meter record. Write emits its six fields in declaration order,
            /// followed by the padded part name and the comment, and Read fills them back in the
            /// same order and with the same widths (byte, byte, three shorts, byte).
            /// </summary>
            private byte headerSize;

            private byte partID;

            private short partNo;

            private short currentMode;

            private short revisionNo;

            private byte plateColor;

            /// <summary>
            /// Plain accessors. The struct is held in a field of MeterSO, so assignments through
            /// these setters change that field in place, but a local copy of the struct would only
            /// change the copy.
            /// </summary>
            public byte HeaderSize
            {
                get { return this.headerSize; }
                set { this.headerSize = value; }
            }

            public byte PartID
            {
                get { return this.partID; }
                set { this.partID = value; }
            }

            public short PartNo
            {
                get { return this.partNo; }
                set { this.partNo = value; }
            }

            public short CurrentMode
            {
                get { return this.currentMode; }
                set { this.currentMode = value; }
            }

            public short RevisionNo
            {
                get { return this.revisionNo; }
                set { this.revisionNo = value; }
            }

            public byte PlateColor
            {
                get { return this.plateColor; }
                set { this.plateColor = value; }
            }

            /// <summary>
            /// The flag argument only selects this constructor. Every field is assigned before
            /// Marshal.SizeOf(this) is called because a struct constructor may not use this until
            /// all fields are set, so the HeaderSize line has to stay last. The marshalled size
            /// includes any padding the marshaller adds, and SetData later replaces HeaderSize with
            /// a size that also counts the name and comment text.
            /// </summary>
            public METERHEADERRANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0;
                // Default part ID on a fresh header. SetData overwrites it with 21, the same value
                // SetPartsLinkData puts in the meter data link.
                this.partID = 51;
                this.partNo = 0;
                this.currentMode = 0;
                // Default revision number, written and read as a 2-byte short like PartNo and
                // CurrentMode.
                this.revisionNo = 10;
                this.plateColor = 0;
                this.headerSize = (byte)Marshal.SizeOf(this);
            }

            /// <summary>
            /// Copy constructor for the header struct.
            /// </summary>
            public METERHEADERRANGE_STRUCT(METERHEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the argument and copies every field bit for bit. All six
                // fields are value types, so the copy shares nothing with a_HeaderRangeStruct.
                this = (METERHEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        // MIN_UNION_DATA Structure
        /// <summary>
        /// MIN_UNION_DATA structure
        /// </summary>
        public class MIN_UNION_DATA
        {
            /// <summary>
            /// Holds every possible encoding of one minimum side by side instead of overlapping
            /// them: two floats, two 32-bit words and a device struct. Which one reaches the stream
            /// is chosen at write time from MeterCondition and DataType, and the unused encodings
            /// keep whatever they last held. The class also stores range boundaries through
            /// RANGEDATA_STRUCT2.
            /// </summary>
            private float[] floatMinValue;

            /// <summary>
            /// Integer encoding used for every data type code other than the float code 13.
            /// SetDataSetMinimum and SetRangeData store the value in index 0, and Write always
            /// emits both elements as two 32-bit words.
            /// </summary>
            private uint[] nonFloatMinVal;

            /// <summary>
            /// Device the value is taken from when its MeterCondition bit is set. Write sends it
            /// through WriteDeviceData, and GetData turns it back into a device address string.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT minDeviceInfo;

            public float[] FloatMinValue
            {
                get
                {
                    return this.floatMinValue;
                }
                set
                {
                    this.floatMinValue = value;
                }
            }

            public uint[] NonFloatMinVal
            {
                get
                {
                    return this.nonFloatMinVal;
                }
                set
                {
                    this.nonFloatMinVal = value;
                }
            }

            public WindLDR.Globals.DEVICE_STRUCT MinDeviceInfo
            {
                get
                {
                    return this.minDeviceInfo;
                }
                set
                {
                    this.minDeviceInfo = value;
                }
            }

            /// <summary>
            /// Both arrays are allocated with exactly two elements, the count that Write, Read and
            /// the setters index. A fresh device struct is also created, so a new instance can be
            /// written or read without null checks.
            /// </summary>
            public MIN_UNION_DATA(bool dummy)
            {
                this.floatMinValue = new float[2];
                this.nonFloatMinVal = new uint[2];
                this.minDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
            }

            /// <summary>
            /// Copy constructor. Both arrays are cloned, so changes to the copy's arrays do not
            /// reach minUnionData. The device struct is rebuilt through its own copy constructor,
            /// and a null minUnionData or a null array throws NullReferenceException.
            /// </summary>
            public MIN_UNION_DATA(MIN_UNION_DATA minUnionData)
            {
                this.floatMinValue = (float[])minUnionData.floatMinValue.Clone();
                this.nonFloatMinVal = (uint[])minUnionData.nonFloatMinVal.Clone();
                this.minDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(minUnionData.minDeviceInfo);
            }
        }

        // MIN_STRUCT Structure
        /// <summary>
        /// MIN_STRUCT structure
        /// </summary>
        public class MIN_STRUCT
        {
            /// <summary>
            /// Wrapper around one MIN_UNION_DATA. The field is public because the part library
            /// backup methods pass it by ref, which a property would not allow, so the helper there
            /// can replace the whole union object.
            /// </summary>
            public MIN_UNION_DATA minData;

            public MIN_UNION_DATA MinData
            {
                get
                {
                    return this.minData;
                }
                set
                {
                    this.minData = value;
                }
            }

            /// <summary>
            /// Creates a zeroed union with two-element arrays, so that Maximum, Minimum and the
            /// boundary entries never start out null.
            /// </summary>
            public MIN_STRUCT(bool dummy)
            {
                this.minData = new MIN_UNION_DATA(true);
            }

            /// <summary>
            /// Copies through MIN_UNION_DATA's copy constructor, so the new wrapper does not share
            /// the value arrays with minStruct.
            /// </summary>
            public MIN_STRUCT(MIN_STRUCT minStruct)
            {
                this.minData = new MIN_UNION_DATA(minStruct.minData);
            }
        }

        // MAX_UNION_DATA Structure
        /// <summary>
        /// MAX_UNION_DATA structure
        /// </summary>
        public class MAX_UNION_DATA
        {
            /// <summary>
            /// Maximum counterpart of MIN_UNION_DATA. Write uses the same float and integer tests
            /// to choose the encoding, but the maximum follows MeterCondition bit 1, where the
            /// minimum follows bit 0.
            /// </summary>
            private float[] floatMaxValue;

            /// <summary>
            /// Integer encoding of the maximum. SetDataSetMaximum stores only index 0, and index 1
            /// is still written as a second 32-bit word.
            /// </summary>
            private uint[] nonFloatMaxVal;

            /// <summary>
            /// Device the maximum is read from when MeterCondition bit 1 is set.
            /// GetData(ReadTableSO) registers it only in that case.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT maxDeviceInfo;

            public float[] FloatMaxValue
            {
                get
                {
                    return this.floatMaxValue;
                }
                set
                {
                    this.floatMaxValue = value;
                }
            }

            public uint[] NonFloatMaxVal
            {
                get
                {
                    return this.nonFloatMaxVal;
                }
                set
                {
                    this.nonFloatMaxVal = value;
                }
            }

            public WindLDR.Globals.DEVICE_STRUCT MaxDeviceInfo
            {
                get
                {
                    return this.maxDeviceInfo;
                }
                set
                {
                    this.maxDeviceInfo = value;
                }
            }

            /// <summary>
            /// Two-element arrays and a fresh device, matching the indices Write and Read use.
            /// </summary>
            public MAX_UNION_DATA(bool dummy)
            {
                this.floatMaxValue = new float[2];
                this.nonFloatMaxVal = new uint[2];
                this.maxDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
            }

            /// <summary>
            /// Clones both arrays so the copy's values are independent of maxUnionData. A null
            /// argument or array throws NullReferenceException.
            /// </summary>
            public MAX_UNION_DATA(MAX_UNION_DATA maxUnionData)
            {
                this.floatMaxValue = (float[])maxUnionData.floatMaxValue.Clone();
                this.nonFloatMaxVal = (uint[])maxUnionData.nonFloatMaxVal.Clone();
                this.maxDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(maxUnionData.maxDeviceInfo);
            }
        }

        // MAX_STRUCT Structure
        /// <summary>
        /// MAX_STRUCT structure
        /// </summary>
        public class MAX_STRUCT
        {
            /// <summary>
            /// Public for the same reason as MIN_STRUCT.minData: the backup methods pass it by ref
            /// so the helper can swap the union object.
            /// </summary>
            public MAX_UNION_DATA maxData;

            public MAX_UNION_DATA MaxData
            {
                get
                {
                    return this.maxData;
                }
                set
                {
                    this.maxData = value;
                }
            }

            /// <summary>
            /// Starts with a zeroed union, so Write can emit the scale maximum even if SetData
            /// never stored one.
            /// </summary>
            public MAX_STRUCT(bool dummy)
            {
               this.maxData = new MAX_UNION_DATA(true);
            }

            /// <summary>
            /// Rebuilds the union through its copy constructor, so the arrays are not shared with
            /// maxStruct.
            /// </summary>
            public MAX_STRUCT(MAX_STRUCT maxStruct)
            {
                this.maxData = new MAX_UNION_DATA(maxStruct.maxData);
            }
        }

        // ACTIONDATARANGE1_STRUCT Structure
        /// <summary>
        /// ACTIONDATARANGE1_STRUCT structure
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            /// <summary>
            /// Main action block of the record. Write emits its scalar fields in declaration order
            /// through Dummy7, then the maximum and the minimum, each as either a constant pair or
            /// a device. The first two ints are written right after the header comment.
            /// </summary>
            private int dummy1;

            private int dummy2;

            /// <summary>
            /// Byte count that SetData computes through CalculateAdvancedDataPointer. GetSize adds
            /// it to the base size, so GetSize is only current after SetData or Read has set it.
            /// </summary>
            private int advancedDataPointer;

            private int dummy3;

            private byte dummy4;

            private byte dummy5;

            /// <summary>
            /// A value of 1 puts the part on the back layer when GetData builds the component, and
            /// any other value puts it on the front layer. SetData writes only 1 or 0.
            /// </summary>
            private byte layerFlg;

            /// <summary>
            /// Bit flags for the value sources. Bit 0 means the minimum comes from a device and bit
            /// 1 the maximum, and bits 2 to 5 mean the same for the first to fourth range limits; a
            /// clear bit means a constant. It is a public field rather than a property because
            /// BitOperations.SetBitAtPosition takes it by ref.
            /// </summary>
            public byte MeterCondition;

            /// <summary>
            /// Holds the METER_TYPE_* codes 1, 2 or 3. GetData maps any other value, including the
            /// constructor's 0, to the 90 degree type.
            /// </summary>
            private byte meterType;

            /// <summary>
            /// The low four bits hold the type code that GetData decodes (1, 2, 3, 9, 10, 11 or
            /// 13). Code 13, with bits 0, 2 and 3 set and bit 1 clear, is the float type and
            /// switches every constant to float storage. It is public so the setter method can pass
            /// it by ref.
            /// </summary>
            public byte DataType;

            /// <summary>
            /// Second copy of the plate colour inside the action data. GetData uses it instead of
            /// the header copy only when both library kinds are 3.
            /// </summary>
            private byte plateColor;

            public byte dummy6;

            /// <summary>
            /// Display security value. It defaults to 65535 and is replaced in SetData with the
            /// value GetSecurityGroup returns for the CDC's DisplaySecurity.
            /// </summary>
            public ushort passwordDisplay;

            /// <summary>
            /// Filler bytes. Write and Read loop over its length, so the array length alone sets
            /// how many bytes both sides move; the constructor gives it two.
            /// </summary>
            public byte[] dummy7;

            /// <summary>
            /// The maximum is written before the minimum in every section of Write and Read.
            /// </summary>
            private MAX_STRUCT maximum;

            private MIN_STRUCT minimum;

            public int Dummy1
            {
                get
                {
                    return this.dummy1;
                }
                set
                {
                    this.dummy1 = value;
                }
            }

            public int Dummy2
            {
                get
                {
                    return this.dummy2;
                }
                set
                {
                    this.dummy2 = value;
                }
            }

            public int AdvancedDataPointer
            {
                get
                {
                    return this.advancedDataPointer;
                }
                set
                {
                    this.advancedDataPointer = value;
                }
            }

            public int Dummy3
            {
                get
                {
                    return this.dummy3;
                }
                set
                {
                    this.dummy3 = value;
                }
            }

            public byte Dummy4
            {
                get
                {
                    return this.dummy4;
                }
                set
                {
                    this.dummy4 = value;
                }
            }

            public byte Dummy5
            {
                get
                {
                    return this.dummy5;
                }
                set
                {
                    this.dummy5 = value;
                }
            }

            public byte LayerFlg
            {
                get
                {
                    return this.layerFlg;
                }
                set
                {
                    this.layerFlg = value;
                }
            }

            public byte MeterType
            {
                get
                {
                    return this.meterType;
                }
                set
                {
                    this.meterType = value;
                }
            }

            public byte PlateColor
            {
                get
                {
                    return this.plateColor;
                }
                set
                {
                    this.plateColor = value;
                }
            }

            public byte Dummy6
            {
                get
                {
                    return this.dummy6;
                }
                set
                {
                    this.dummy6 = value;
                }
            }

            public ushort PasswordDisplay
            {
                get
                {
                    return this.passwordDisplay;
                }
                set
                {
                    this.passwordDisplay = value;
                }
            }

            public byte[] Dummy7
            {
                get
                {
                    return this.dummy7;
                }
                set
                {
                    this.dummy7 = value;
                }
            }

            public MAX_STRUCT Maximum
            {
                get
                {
                    return this.maximum;
                }
                set
                {
                    this.maximum = value;
                }
            }

            public MIN_STRUCT Minimum
            {
                get
                {
                    return this.minimum;
                }
                set
                {
                    this.minimum = value;
                }
            }
            /// <summary>
            /// Zeroes every scalar, sets PasswordDisplay to 65535 and allocates Dummy7 and the two
            /// value wrappers. A default struct value built without this constructor would leave
            /// Dummy7, Maximum and Minimum null, and Write would throw on them.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.advancedDataPointer = 0;
                this.dummy3 = 0;
                this.dummy4 = 0;
                this.dummy5 = 0;
                this.layerFlg = 0;
                this.MeterCondition = 0;
                this.meterType = 0;
                this.DataType = 0;
                this.plateColor = 0;
                this.dummy6 = 0;
                this.passwordDisplay = MAX_BIN16PLUS_VALUE;
                this.dummy7 = new byte[2];
                for (int incr = 0; incr < this.dummy7.Length; incr++)
                {
                    this.dummy7[incr] = 0;
                }
                this.maximum = new MAX_STRUCT(true);
                this.minimum = new MIN_STRUCT(true);
            }
            /// <summary>
            /// Copy constructor for the action block.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT actionDataRange1Struct)
            {
                // Boxing MemberwiseClone copies the fields shallowly. The copy shares the Dummy7
                // array and the Maximum and Minimum objects with actionDataRange1Struct, so
                // changes made through either copy are seen by both.
                this = (ACTIONDATARANGE1_STRUCT)actionDataRange1Struct.MemberwiseClone();
            }
        }

        // ACTIONDATARANGE2_STRUCT Structure
        /// <summary>
        /// ACTIONDATARANGE2_STRUCT structure
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            /// <summary>
            /// X of the action box's top-left corner. SetData takes it from the rectangle's Left,
            /// and GetData copies MeterPoint1 into ptStart.
            /// </summary>
            private short meterPoint1X;

            private short meterPoint1Y;

            /// <summary>
            /// Second corner, taken from the rectangle's Right and Bottom. The whole struct is four
            /// shorts and four bytes, 12 bytes with no padding, which is also what Write emits for
            /// it.
            /// </summary>
            private short meterPoint2X;

            private short meterPoint2Y;

            /// <summary>
            /// Colour byte for the knob. SetData stores the lookup of KnobColor and GetData
            /// converts it back with QueryRGBFromByteColorVal.
            /// </summary>
            private byte needleColor;

            private byte needleID;

            private byte dummy2;

            private byte dummy3;
            public short MeterPoint1X
            {
                get
                {
                    return this.meterPoint1X;
                }
                set
                {
                    this.meterPoint1X = value;
                }
            }

            public short MeterPoint1Y
            {
                get
                {
                    return this.meterPoint1Y;
                }
                set
                {
                    this.meterPoint1Y = value;
                }
            }

            public short MeterPoint2X
            {
                get
                {
                    return this.meterPoint2X;
                }
                set
                {
                    this.meterPoint2X = value;
                }
            }

            public short MeterPoint2Y
            {
                get
                {
                    return this.meterPoint2Y;
                }
                set
                {
                    this.meterPoint2Y = value;
                }
            }

            public byte NeedleColor
            {
                get
                {
                    return this.needleColor;
                }
                set
                {
                    this.needleColor = value;
                }
            }

            public byte NeedleID
            {
                get
                {
                    return this.needleID;
                }
                set
                {
                    this.needleID = value;
                }
            }

            public byte Dummy2
            {
                get
                {
                    return this.dummy2;
                }
                set
                {
                    this.dummy2 = value;
                }
            }

            public byte Dummy3
            {
                get
                {
                    return this.dummy3;
                }
                set
                {
                    this.dummy3 = value;
                }
            }

            /// <summary>
            /// Zeroes all eight fields. This struct holds no reference fields, so its default value
            /// is equivalent.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.meterPoint1X = 0;
                this.meterPoint1Y = 0;
                this.meterPoint2X = 0;
                this.meterPoint2Y = 0;
                this.needleColor = 0;
                this.needleID = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
            }
            /// <summary>
            /// The copy constructor is private, so it can only be used from inside this struct.
            /// </summary>
            private ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT actionDataRange2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)actionDataRange2Struct.MemberwiseClone();
            }
        }

        // SCALEDATA_STRUCT Structure
        /// <summary>
        /// SCALEDATA_STRUCT structure
        /// </summary>
        public class SCALEDATA_STRUCT
        {
            /// <summary>
            /// Byte count of the scale block. SetScaleAndLabelData sets it to 84, and GetSize adds
            /// it to the part size.
            /// </summary>
            private short totalByte;

            /// <summary>
            /// Bit 0 shows the ticks and bit 1 the tick numbers. It is a public field because
            /// SetBitAtPosition takes it by ref.
            /// </summary>
            public byte DisplayScale;

            /// <summary>
            /// Number of major divisions. It defaults to 1 and is stored as a byte, so
            /// SetScaleAndLabelData's cast keeps only the low eight bits of larger counts.
            /// </summary>
            private byte noOfMajorDivision;

            private byte noOfSubDivision;

            /// <summary>
            /// Tick colour as a colour byte. The conversions to and from RGB go through
            /// ConfigurationDataBase's OItypeData.
            /// </summary>
            private byte scaleColor;

            private byte textSize;

            private byte revisionNo;

            /// <summary>
            /// Scale copy of the maximum. Write emits it only as a constant pair, and writes two
            /// zero words in its place when the maximum comes from a device.
            /// </summary>
            private MAX_STRUCT maxStruct;

            /// <summary>
            /// Scale copy of the minimum, handled like MaxStruct but under MeterCondition bit 0.
            /// </summary>
            private MIN_STRUCT minStruct;

            private byte gridType;

            private byte gridColor;

            private byte noOfLabel;

            private byte dummy2;

            public short TotalByte
            {
                get
                {
                    return this.totalByte;
                }
                set
                {
                    this.totalByte = value;
                }
            }

            public byte NoOfMajorDivision
            {
                get
                {
                    return this.noOfMajorDivision;
                }
                set
                {
                    this.noOfMajorDivision = value;
                }
            }

            public byte NoOfSubDivision
            {
                get
                {
                    return this.noOfSubDivision;
                }
                set
                {
                    this.noOfSubDivision = value;
                }
            }

            public byte ScaleColor
            {
                get
                {
                    return this.scaleColor;
                }
                set
                {
                    this.scaleColor = value;
                }
            }

            public byte TextSize
            {
                get
                {
                    return this.textSize;
                }
                set
                {
                    this.textSize = value;
                }
            }

            public byte RevisionNo
            {
                get
                {
                    return this.revisionNo;
                }
                set
                {
                    this.revisionNo = value;
                }
            }

            public MAX_STRUCT MaxStruct
            {
                get
                {
                    return this.maxStruct;
                }
                set
                {
                    this.maxStruct = value;
                }
            }

            public MIN_STRUCT MinStruct
            {
                get
                {
                    return this.minStruct;
                }
                set
                {
                    this.minStruct = value;
                }
            }

            public byte GridType
            {
                get
                {
                    return this.gridType;
                }
                set
                {
                    this.gridType = value;
                }
            }

            public byte GridColor
            {
                get
                {
                    return this.gridColor;
                }
                set
                {
                    this.gridColor = value;
                }
            }

            public byte NoOfLabel
            {
                get
                {
                    return this.noOfLabel;
                }
                set
                {
                    this.noOfLabel = value;
                }
            }

            public byte Dummy2
            {
                get
                {
                    return this.dummy2;
                }
                set
                {
                    this.dummy2 = value;
                }
            }

            /// <summary>
            /// Defaults: one major and one sub division, text size 3, revision 1, one label, and
            /// zeroed value copies.
            /// </summary>
            public SCALEDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0;
                this.DisplayScale = 0;
                this.noOfMajorDivision = 1;
                this.noOfSubDivision = 1;
                this.scaleColor = 0;
                this.textSize = 3;
                this.revisionNo = 1;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.gridType = 0;
                this.gridColor = 0;
                this.noOfLabel = 1;
                this.dummy2 = 0;
            }

            /// <summary>
            /// Copies the scalars and rebuilds both value wrappers through their copy constructors,
            /// so the new block shares no arrays with scaleStruct.
            /// </summary>
            public SCALEDATA_STRUCT(SCALEDATA_STRUCT scaleStruct)
            {
                this.totalByte = scaleStruct.totalByte;
                this.DisplayScale = scaleStruct.DisplayScale;
                this.noOfMajorDivision = scaleStruct.noOfMajorDivision;
                this.noOfSubDivision = scaleStruct.noOfSubDivision;
                this.scaleColor = scaleStruct.scaleColor;
                this.textSize = scaleStruct.textSize;
                this.revisionNo = scaleStruct.revisionNo;
                this.maxStruct = new MAX_STRUCT(scaleStruct.MaxStruct);
                this.minStruct = new MIN_STRUCT(scaleStruct.MinStruct);
                this.gridType = scaleStruct.gridType;
                this.gridColor = scaleStruct.gridColor;
                this.noOfLabel = scaleStruct.noOfLabel;
                this.dummy2 = scaleStruct.dummy2;
            }
        }

        // RANGEDATA_STRUCT1 Structure
        /// <summary>
        /// RANGEDATA_STRUCT1 structure
        /// </summary>
        public struct RANGEDATA_STRUCT1
        {
            /// <summary>
            /// Header of the range block. As SetRangeData sets it, TotalByte counts 4 header bytes
            /// plus 12 bytes per range, and NoOfDivision gives the number of RANGEDATA_STRUCT2
            /// entries that follow it in the stream.
            /// </summary>
            private short totalByte;

            /// <summary>
            /// A value of 1 means the ranges are shown. SetRangeData writes 1 or 0, and
            /// GetRangeData treats anything other than 1 as unchecked.
            /// </summary>
            private byte displayRange;

            private byte noOfDivision;

            public short TotalByte
            {
                get
                {
                    return this.totalByte;
                }
                set
                {
                    this.totalByte = value;
                }
            }

            public byte DisplayRange
            {
                get
                {
                    return this.displayRange;
                }
                set
                {
                    this.displayRange = value;
                }
            }

            public byte NoOfDivision
            {
                get
                {
                    return this.noOfDivision;
                }
                set
                {
                    this.noOfDivision = value;
                }
            }
            public RANGEDATA_STRUCT1(bool dummy)
            {
                this.totalByte = 0;
                this.displayRange = 0;
                this.noOfDivision = 0;
            }

            /// <summary>
            /// All three fields are value types, so the boxed MemberwiseClone gives a fully
            /// independent copy.
            /// </summary>
            public RANGEDATA_STRUCT1(RANGEDATA_STRUCT1 rangeDataStruct)
            {
                this = (RANGEDATA_STRUCT1)rangeDataStruct.MemberwiseClone();
            }
        }

        // RANGEDATA_STRUCT2 Structure
        /// <summary>
        /// RANGEDATA_STRUCT2 structure
        /// </summary>
        public class RANGEDATA_STRUCT2
        {
            /// <summary>
            /// One coloured range. The colour byte and three filler bytes come first, then the
            /// boundary, which is either a constant pair or a device depending on the
            /// MeterCondition bit Write picks for this entry.
            /// </summary>
            private byte rangeColor;

            /// <summary>
            /// Three filler bytes. The copy constructor and Write index [0] to [2], so the array
            /// must hold at least three.
            /// </summary>
            private byte[] arrDummy;

            /// <summary>
            /// Public so the backup methods can pass its minData by ref. It reuses MIN_STRUCT, so a
            /// boundary has the same float, integer and device slots as a minimum.
            /// </summary>
            public MIN_STRUCT boundryValue;

            public byte RangeColor
            {
                get
                {
                    return this.rangeColor;
                }
                set
                {
                    this.rangeColor = value;
                }
            }

            public byte[] ArrDummy
            {
                get
                {
                    return this.arrDummy;
                }
                set
                {
                    this.arrDummy = value;
                }
            }

            public MIN_STRUCT BoundryValue
            {
                get
                {
                    return this.boundryValue;
                }
                set
                {
                    this.boundryValue = value;
                }
            }

            /// <summary>
            /// Zero colour, three zero filler bytes and a zeroed boundary.
            /// </summary>
            public RANGEDATA_STRUCT2(bool dummy)
            {
                this.rangeColor = 0;
                this.arrDummy = new byte[3];
                this.boundryValue = new MIN_STRUCT(true);
            }

            /// <summary>
            /// Copies the colour and the three filler bytes, and deep-copies the boundary. A
            /// shorter arrDummy throws IndexOutOfRangeException.
            /// </summary>
            public RANGEDATA_STRUCT2(RANGEDATA_STRUCT2 rangeDataStruct2)
            {
                this.rangeColor = rangeDataStruct2.rangeColor;
                this.arrDummy = new byte[] { rangeDataStruct2.arrDummy[0], rangeDataStruct2.arrDummy[1], rangeDataStruct2.arrDummy[2] };
                this.boundryValue = new MIN_STRUCT(rangeDataStruct2.boundryValue);
            }
        }
        #endregion
        #region "Private Member Variable(s)"

        /// <summary>
        /// Current mode variable
        /// </summary>
        private int m_iCurrentMode;

        // Meter Header Structures
        private METERHEADERRANGE_STRUCT meterHeaderRangeStruct;

        // Action Data Range structures
        private ACTIONDATARANGE1_STRUCT actionDataRange1Struct;

        /// <summary>
        /// Struct fields such as this one are changed in place through their property setters,
        /// which works only because they are fields of MeterSO. Copying one into a local and
        /// setting properties there would change the copy only.
        /// </summary>
        private ACTIONDATARANGE2_STRUCT actionDataRange2Struct;

        // Action Data flange structure
        private FLANGEDATA_STRUCT flangeDataStruct;

        // Action Data Ref structures
        private WindLDR.Globals.DEVICE_STRUCT referenceDeviceStruct;

        // Action Data Scale and Label structures
        private SCALEDATA_STRUCT scaleDataStruct;

        /// <summary>
        /// Second scale block with the tick number colour, font, digit and format settings. Write
        /// emits it after the label block, and its HightMagnify and WidthMagnify slot is replaced
        /// by the outline font size for outline fonts.
        /// </summary>
        protected SCALEDATA2_STRUCT scaleData2Struct;

        /// <summary>
        /// Label block. Write emits it between the scale block and the second scale block.
        /// SetScaleAndLabelData adds to its TotalByte instead of setting it.
        /// </summary>
        private LABELDATA_STRUCT labelDataStruct;

        // Action Data Range1 structure
        private RANGEDATA_STRUCT1 rangeDataStruct;

        // Action Data Range2 structure list
        private List<RANGEDATA_STRUCT2> arrRangeData;

        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

         /// <summary>
         /// Meter type codes stored in MeterType. SetMeterTypeInActionDataRange1 and GetData
         /// translate between them and eMeterType.
         /// </summary>
         private const byte METER_TYPE_90_DEGREE_DS = 1;

        private const byte METER_TYPE_180_DEGREE_DS = 2;

        private const byte METER_TYPE_270_DEGREE_DS = 3;

        /// <summary>
        /// Equals ushort.MaxValue. It is the default PasswordDisplay and the limit passed to
        /// GetSecurityGroup when GetData decodes the display security.
        /// </summary>
        private const int MAX_BIN16PLUS_VALUE = 65535;

        private const int MIN_BIN16PLUS_VALUE = 0;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor with one argument
        /// </summary>
        /// <param name="screenCountManager">Screen count manager instance</param>
        public MeterSO(WindOINV3.Common.ScreenCountManager screenCountManager)
        {
            // Builds default structures without a component. No layer lists are created here,
            // SetData is not called and arrRangeData stays null, so Read or SetData must run
            // before any code indexes the range entries.
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.m_iCurrentMode = 0;

            // Meter Header Structures
            this.meterHeaderRangeStruct = new METERHEADERRANGE_STRUCT(true);

            // Action Data Range structures
            this.actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);

            // Action Data flange structure
            this.flangeDataStruct = new FLANGEDATA_STRUCT(true);

            // Action Data Ref structures
            this.referenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);

            // Action Data Scale and Label structures
            this.scaleDataStruct = new SCALEDATA_STRUCT(true);
            this.scaleData2Struct = new SCALEDATA2_STRUCT(true);
            this.labelDataStruct = new LABELDATA_STRUCT(true);

            // Action Data Range1 structure
            this.rangeDataStruct = new RANGEDATA_STRUCT1(true);

            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();

            // Stored for later use by SetData and GetData, which read and advance its counters.
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component">Meter component object</param>
        /// <param name="screenCountManager">Screen count manager instance</param>
        public MeterSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            // Builds the default structures, pre-fills the layer lists and then converts component
            // through SetData. SetData depends on everything set before it, including
            // ScreenCountManager for the part number.
            this.IsPartLibrary = isPartLib;
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.m_iCurrentMode = 0;

            // Meter Header Structures
            this.meterHeaderRangeStruct = new METERHEADERRANGE_STRUCT(true);

            // Action Data Range structures
            this.actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);

            // Action Data flange structure
            this.flangeDataStruct = new FLANGEDATA_STRUCT(true);

            // Action Data Ref structures
            this.referenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);

            // Action Data Scale and Label structures
            this.scaleDataStruct = new SCALEDATA_STRUCT(true);
            this.scaleData2Struct = new SCALEDATA2_STRUCT(true);
            this.labelDataStruct = new LABELDATA_STRUCT(true);

            // Action Data Range1 structure
            this.rangeDataStruct = new RANGEDATA_STRUCT1(true);

            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();

            // Pre-filled with one default entry for each count in the freshly constructed flange
            // struct.
            this.m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int iIndex = 0; iIndex < this.flangeDataStruct.OffLibraryNo; iIndex++)
            {
                this.m_arrOffLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT());
            }

            this.m_arrOnLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int iIndex = 0; iIndex < this.flangeDataStruct.OnLibraryNo; iIndex++)
            {
                this.m_arrOnLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT());
            }

            // The manager has to be assigned before SetData runs, because SetData advances its
            // MeterSerialNo to number the part.
            this.ScreenCountManager = screenCountManager;
            this.SetData(component);
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Method Name : GetSize
        /// This method returns Meter size
        /// </summary>
        /// <returns>Size of meter part</returns>
        public override uint GetSize()
        {
            // Sums the base part size, the 12 bytes Write puts before the meter header, and the
            // three byte counts that SetData derives. For example, an AdvancedDataPointer of 200,
            // a scale TotalByte of 84 and 3 ranges (a TotalByte of 40) give the base size plus
            // 336. On a fresh object the counts are 0 until SetData or Read sets them.
            return (uint)(base.GetSize() +
                 12 +
                 this.actionDataRange1Struct.AdvancedDataPointer +
                 this.scaleDataStruct.TotalByte +
                 this.rangeDataStruct.TotalByte);
        }

        /// <summary>
        /// Method Name : Write
        /// This method writes the Meter data into the binary writer.
        /// </summary>
        /// <param name="bw">Object of type BinaryWriterEx.</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Triggers
            base.Write(ref bw);

            // Write Part data upto Action Data Range for reset of the structure optimization
            bw.WriteByte((byte)122); // Meter Part ID
            // These eleven zero bytes complete, with the 122 written just above, the 12-byte
            // prefix that GetSize counts.
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);

            // Meter Header Structure
            bw.WriteByte(this.meterHeaderRangeStruct.HeaderSize);
            // Header fields in declaration order. PartNo, CurrentMode and RevisionNo take 2 bytes
            // each and the other fields 1 byte.
            bw.WriteByte(this.meterHeaderRangeStruct.PartID);
            bw.WriteShort(this.meterHeaderRangeStruct.PartNo);
            bw.WriteShort(this.meterHeaderRangeStruct.CurrentMode);
            bw.WriteShort(this.meterHeaderRangeStruct.RevisionNo);
            bw.WriteByte(this.meterHeaderRangeStruct.PlateColor);
            // The 1-byte size of PlateColor is passed along with the name so the name's padding is
            // worked out from where PlateColor ends. Read passes the same value, and SetData's
            // HeaderSize uses the same 1 + name length for its pad.
            int iPadValue = Marshal.SizeOf(this.meterHeaderRangeStruct.PlateColor);
            bw.Write4nAlignmentString(this.m_sPartsName, iPadValue);
            bw.WriteString(this.m_sComment);
            // The first two ints of the action block are written here, ahead of the
            // AdvancedDataPointer that the next comment introduces.
            bw.WriteInt(this.actionDataRange1Struct.Dummy1);
            bw.WriteInt(this.actionDataRange1Struct.Dummy2);

            
            // Action Data Range1 structure
            bw.WriteInt(this.actionDataRange1Struct.AdvancedDataPointer);
            bw.WriteInt(this.actionDataRange1Struct.Dummy3);
            bw.WriteByte(this.actionDataRange1Struct.Dummy4);
            bw.WriteByte(this.actionDataRange1Struct.Dummy5);
            bw.WriteByte(this.actionDataRange1Struct.LayerFlg);
            bw.WriteByte(this.actionDataRange1Struct.MeterCondition);
            byte eMeterType = this.actionDataRange1Struct.MeterType;
            bw.WriteByte(eMeterType);
            byte eDataType = this.actionDataRange1Struct.DataType;
            bw.WriteByte(eDataType);
            bw.WriteByte(this.actionDataRange1Struct.PlateColor);
            bw.WriteByte(this.actionDataRange1Struct.Dummy6);
            // PasswordDisplay takes 2 bytes, followed by the Dummy7 bytes, one per element.
            bw.WriteUShort(this.actionDataRange1Struct.PasswordDisplay);
            for (int iIndex = 0; iIndex < this.actionDataRange1Struct.Dummy7.Length; iIndex++)
            {
                bw.WriteByte(this.actionDataRange1Struct.Dummy7[iIndex]);
            }

            // The four low DataType bits are read once and reused by every float test below. The
            // pattern 1, 0, 1, 1 for bits 0 to 3 equals code 13, the float type; every other code
            // uses the integer pair.
            bool bBit0 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 0);
            bool bBit1 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 1);
            bool bBit2 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 2);
            bool bBit3 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 3);

            // max
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                // With MeterCondition bit 1 clear, the maximum is a constant pair of 8 bytes,
                // written as two floats for code 13 and as two 32-bit words otherwise. With the
                // bit set, the device struct is written instead.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    bw.WriteFloat(this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1]);
                }
            }
            else
            {
                // Device-sourced maximum. Its width is whatever WriteDeviceData emits, and Read
                // reads this slot back with ReadDeviceData.
                WriteDeviceData(ref bw, this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo);
            }

            // min
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                // Minimum section, chosen the same way as the maximum but by MeterCondition bit 0.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    bw.WriteFloat(this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1]);
                }
            }
            else
            {
                WriteDeviceData(ref bw, this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo);
            }

            // Ref device
            WriteDeviceData(ref bw, this.referenceDeviceStruct);

            // Action data range 2 and the flange block follow in field order. Read takes each
            // field back at the same width (short or byte), so changing one width here needs the
            // same change in Read.
            bw.WriteShort(this.actionDataRange2Struct.MeterPoint1X);
            bw.WriteShort(this.actionDataRange2Struct.MeterPoint1Y);
            bw.WriteShort(this.actionDataRange2Struct.MeterPoint2X);
            bw.WriteShort(this.actionDataRange2Struct.MeterPoint2Y);
            bw.WriteByte(this.actionDataRange2Struct.NeedleColor);
            bw.WriteByte(this.actionDataRange2Struct.NeedleID);
            bw.WriteByte(this.actionDataRange2Struct.Dummy2);
            bw.WriteByte(this.actionDataRange2Struct.Dummy3);
            // Flange header. OffLibraryNo and OnLibraryNo, written last in it, tell Read how many
            // 4-byte layer entries follow.
            bw.WriteByte(this.flangeDataStruct.StructureSize);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[2]);
            bw.WriteShort(this.flangeDataStruct.Width);
            bw.WriteShort(this.flangeDataStruct.Height);
            bw.WriteShort(this.flangeDataStruct.PartsLibraryID);
            bw.WriteShort(this.flangeDataStruct.Dummy2);
            bw.WriteByte(this.flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(this.flangeDataStruct.KindONLibrary);
            bw.WriteByte(this.flangeDataStruct.OffLibraryNo);
            bw.WriteByte(this.flangeDataStruct.OnLibraryNo);

            // Off-layer entries, 4 bytes each, followed by the on-layer entries. The lists must
            // hold at least OffLibraryNo and OnLibraryNo entries, or the indexer throws
            // ArgumentOutOfRangeException.
            for (int iCounter = 0; iCounter < this.flangeDataStruct.OffLibraryNo; iCounter++)
            {
                bw.WriteByte(this.m_arrOffLayerData[iCounter].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[iCounter].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[iCounter].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[iCounter].m_byPattern);
            }

            for (int iCounter = 0; iCounter < this.flangeDataStruct.OnLibraryNo; iCounter++)
            {
                bw.WriteByte(this.m_arrOnLayerData[iCounter].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[iCounter].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[iCounter].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[iCounter].m_byPattern);
            }

            // The scale block starts with TotalByte and six 1-byte settings, followed by the scale
            // copies of the maximum and minimum.
            bw.WriteShort(this.scaleDataStruct.TotalByte);
            bw.WriteByte(this.scaleDataStruct.DisplayScale);
            bw.WriteByte(this.scaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(this.scaleDataStruct.NoOfSubDivision);
            bw.WriteByte(this.scaleDataStruct.ScaleColor);
            bw.WriteByte(this.scaleDataStruct.TextSize);
            bw.WriteByte(this.scaleDataStruct.RevisionNo);

            // Max struct
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                // The scale copy of the maximum uses the same tests as the action block. When bit
                // 1 is set it writes two zero words instead of a device, so this slot is 8 bytes
                // in every case.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0]);
                    bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1]);
                }
            }
            else
            {
                // Two zero words stand in the device-sourced slot, and Read reads them and
                // discards them.
                bw.WriteUInt(0);
                bw.WriteUInt(0);
            }

            // Min struct
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                // The scale minimum follows bit 0, with the same 8-byte rule as the scale maximum.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinValue[0]);
                    bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1]);
                }
            }
            else
            {
                bw.WriteUInt(0);
                bw.WriteUInt(0);
            }

            // The last four bytes of the scale block come before the label block.
            bw.WriteByte(this.scaleDataStruct.GridType);
            bw.WriteByte(this.scaleDataStruct.GridColor);
            bw.WriteByte(this.scaleDataStruct.NoOfLabel);
            bw.WriteByte(this.scaleDataStruct.Dummy2);
            // Label block fields in a fixed order. Read takes each field at the same width.
            bw.WriteShort(this.labelDataStruct.TotalByte);
            bw.WriteByte(this.labelDataStruct.DisplayPosition);
            bw.WriteByte(this.labelDataStruct.Justification);
            bw.WriteByte(this.labelDataStruct.ArrDummy[0]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[1]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[2]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[3]);
            bw.WriteShort(this.labelDataStruct.Dummy1);
            bw.WriteShort(this.labelDataStruct.Dummy2);
            bw.WriteByte(this.labelDataStruct.LabelColor);
            bw.WriteByte(this.labelDataStruct.Dummy3);
            bw.WriteByte(this.labelDataStruct.Dummy4);

            bw.WriteByte(this.labelDataStruct.Size);
            bw.WriteByte(this.labelDataStruct.FontType);

            bw.WriteByte(this.labelDataStruct.Dummy5);
            bw.WriteByte(this.labelDataStruct.Dummy6);
            bw.WriteByte(this.labelDataStruct.Dummy7);
            bw.WriteByte(this.labelDataStruct.Dummy8);
            bw.WriteByte(this.labelDataStruct.Dummy9);
            bw.WriteByte(this.labelDataStruct.Rotation);
            bw.WriteByte(this.labelDataStruct.Dummy10);
            bw.WriteByte(this.labelDataStruct.SwitchLanguage);
            bw.WriteByte(this.labelDataStruct.Dummy11);
            // TextID is followed by two zero shorts before the fields of the second scale block.
            bw.WriteShort(this.labelDataStruct.TextID);
            bw.WriteShort(0);
            bw.WriteShort(0);
            bw.WriteShort(this.scaleData2Struct.Dummy1);
            bw.WriteShort(this.scaleData2Struct.Dummy2);
            bw.WriteByte(this.scaleData2Struct.ColorId);
            bw.WriteByte(this.scaleData2Struct.Dummy3);
            bw.WriteByte(this.scaleData2Struct.Dummy4);
            bw.WriteByte(this.scaleData2Struct.Size);
            bw.WriteByte(this.scaleData2Struct.fontType);
            bw.WriteByte(this.scaleData2Struct.Style);

            // If Outline Font Type
            if (IsOutLineFont(this.scaleData2Struct.fontType))
            {
                // Outline fonts put the 2-byte font size in the slot where other fonts put the two
                // magnify bytes, so the record length is the same either way. Read always reads
                // this slot as two bytes into the magnify fields.
                bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.scaleData2Struct.HightMagnify);
                bw.WriteByte(this.scaleData2Struct.WidthMagnify);
            }

            bw.WriteByte(this.scaleData2Struct.Dummy5);
            bw.WriteByte(this.scaleData2Struct.AlignText);
            bw.WriteByte(this.scaleData2Struct.Rotation);
            bw.WriteByte(this.scaleData2Struct.Dummy6);
            bw.WriteByte(this.scaleData2Struct.FloatingDigits);
            bw.WriteByte(this.scaleData2Struct.Digits);
            bw.WriteByte(this.scaleData2Struct.SuppressZeros);
            bw.WriteByte(this.scaleData2Struct.DateFormat);
            bw.WriteByte(this.scaleData2Struct.TimeFormat);

            // Filler bytes of the second scale block. The array's length decides how many are
            // written.
            for (int iIndex = 0; iIndex < this.scaleData2Struct.ArrDummy7.Length; iIndex++)
            {
                bw.WriteByte(this.scaleData2Struct.ArrDummy7[iIndex]);
            }

            // Range block header. NoOfDivision sets the number of entries the loop writes, so
            // arrRangeData must hold at least that many or the indexer throws.
            bw.WriteShort(this.rangeDataStruct.TotalByte);
            bw.WriteByte(this.rangeDataStruct.DisplayRange);
            bw.WriteByte(this.rangeDataStruct.NoOfDivision);
            // The flag is reassigned on every pass. When it is true the boundary is a constant
            // pair, and when it is false it is a device.
            bool bDeviceBit = false;
            for (int iCounter = 0; iCounter < this.rangeDataStruct.NoOfDivision; iCounter++)
            {
                bw.WriteByte(this.arrRangeData[iCounter].RangeColor);
                bw.WriteByte(this.arrRangeData[iCounter].ArrDummy[0]);
                bw.WriteByte(this.arrRangeData[iCounter].ArrDummy[1]);
                bw.WriteByte(this.arrRangeData[iCounter].ArrDummy[2]);
                // The last boundary follows bit 1, the maximum's flag, and boundary i before it
                // follows bit i + 2. With 3 ranges, entries 0 and 1 use bits 2 and 3 and entry 2
                // uses bit 1, which matches SetRangeData storing the maximum in the last entry.
                if (iCounter == (this.rangeDataStruct.NoOfDivision - 1))
                {
                    bDeviceBit = !BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1);
                }
                else
                {
                    bDeviceBit = !BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, iCounter + 2);
                }

                // The bit test is negated when the flag is taken, so a clear MeterCondition bit
                // leads here to the 8-byte constant pair, in the float or integer form chosen by
                // DataType.
                if (bDeviceBit)
                {
                    if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                    {
                        bw.WriteFloat(this.arrRangeData[iCounter].BoundryValue.MinData.FloatMinValue[0]);
                        bw.WriteFloat(this.arrRangeData[iCounter].BoundryValue.MinData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(this.arrRangeData[iCounter].BoundryValue.MinData.NonFloatMinVal[0]);
                        bw.WriteUInt(this.arrRangeData[iCounter].BoundryValue.MinData.NonFloatMinVal[1]);
                    }
                }
                else
                {
                    // Device-sourced boundary, read back by ReadDeviceData in Read's range loop.
                    WriteDeviceData(ref bw, this.arrRangeData[iCounter].BoundryValue.MinData.MinDeviceInfo);
                }
            }
        }

        /// <summary>
        /// Method Name : Read
        /// This method Reads the Meter data from the binary reader.
        /// </summary>
        /// <param name="rw">Object of type BinaryReaderEx.</param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // Triggers
            base.Read(ref rw);
            // In the stream consumed here the meter header follows the trigger data.
            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw, string.Empty);
            // Meter Header Structure
            this.meterHeaderRangeStruct.HeaderSize = rw.ReadByte();
            this.meterHeaderRangeStruct.PartID = rw.ReadByte();
            this.meterHeaderRangeStruct.PartNo = rw.ReadShort();
            this.meterHeaderRangeStruct.CurrentMode = rw.ReadShort();
            this.meterHeaderRangeStruct.RevisionNo = rw.ReadShort();
            this.meterHeaderRangeStruct.PlateColor = rw.ReadByte();
            // The pad argument is the same 1-byte PlateColor size Write uses, so the name's
            // padding is consumed exactly.
            int iPadValue = Marshal.SizeOf(this.meterHeaderRangeStruct.PlateColor);
            this.m_sPartsName = rw.Read4nAlignmentString(iPadValue);
            this.m_sComment = rw.ReadString();
            // The first two ints of the action block precede AdvancedDataPointer, in the same
            // order Write emits them.
            this.actionDataRange1Struct.Dummy1 = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy2 = rw.ReadInt32();
            // Action Data Range1 structure
            this.actionDataRange1Struct.AdvancedDataPointer = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy3 = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy4 = rw.ReadByte();
            this.actionDataRange1Struct.Dummy5 = rw.ReadByte();
            this.actionDataRange1Struct.LayerFlg = rw.ReadByte();
            this.actionDataRange1Struct.MeterCondition = rw.ReadByte();
            this.actionDataRange1Struct.MeterType = rw.ReadByte();
            this.actionDataRange1Struct.DataType = rw.ReadByte();
            this.actionDataRange1Struct.PlateColor = rw.ReadByte();
            this.actionDataRange1Struct.Dummy6 = rw.ReadByte();
            this.actionDataRange1Struct.PasswordDisplay = rw.ReadUShort();
            for (int iIndex = 0; iIndex < this.actionDataRange1Struct.Dummy7.Length; iIndex++)
            {
                this.actionDataRange1Struct.Dummy7[iIndex] = rw.ReadByte();
            }

            // These bits must be taken only after DataType has been read just above. Every width
            // decision below depends on them and on MeterCondition, which is read a line before
            // DataType.
            bool bBit0 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 0);
            bool bBit1 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 1);
            bool bBit2 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 2);
            bool bBit3 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 3);

            // max
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                // Constant maximum: two floats for code 13, otherwise two unsigned 32-bit words, 8
                // bytes in either case.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                    this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                WindLDR.Globals.DEVICE_STRUCT maxDeviceData = new WindLDR.Globals.DEVICE_STRUCT();
                maxDeviceData = this.ReadDeviceData(rw);
                // Stores the device in the existing MAX_UNION_DATA object, which a struct copy
                // made by the action block's copy constructor would also see, since that object is
                // shared.
                this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo = maxDeviceData;
            }

            // min
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                // Constant minimum under bit 0, with the same float test as the maximum.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                    this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                WindLDR.Globals.DEVICE_STRUCT minDeviceData = new WindLDR.Globals.DEVICE_STRUCT();
                minDeviceData = this.ReadDeviceData(rw);
                this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo = minDeviceData;
            }

            // The reference device is always read as a device, with no MeterCondition test.
            this.referenceDeviceStruct = this.ReadDeviceData(rw);

            this.actionDataRange2Struct.MeterPoint1X = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint1Y = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint2X = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint2Y = rw.ReadShort();
            this.actionDataRange2Struct.NeedleColor = rw.ReadByte();
            this.actionDataRange2Struct.NeedleID = rw.ReadByte();
            this.actionDataRange2Struct.Dummy2 = rw.ReadByte();
            this.actionDataRange2Struct.Dummy3 = rw.ReadByte();

            // Action Data flange structure
            this.flangeDataStruct.StructureSize = (byte)rw.ReadByte();
            // The casts keep the flange filler bytes at one byte each, in the order Write emits
            // them.
            this.flangeDataStruct.ArrDummy[0] = (byte)rw.ReadByte();
            this.flangeDataStruct.ArrDummy[1] = (byte)rw.ReadByte();
            this.flangeDataStruct.ArrDummy[2] = (byte)rw.ReadByte();
            this.flangeDataStruct.Width = rw.ReadShort();
            this.flangeDataStruct.Height = rw.ReadShort();
            this.flangeDataStruct.PartsLibraryID = rw.ReadShort();
            this.flangeDataStruct.Dummy2 = rw.ReadShort();
            this.flangeDataStruct.KindOFFLibrary = (byte)rw.ReadByte();
            this.flangeDataStruct.KindONLibrary = (byte)rw.ReadByte();
            // The two counts are read before the layer loops because they set how many 4-byte
            // entries each loop consumes.
            this.flangeDataStruct.OffLibraryNo = rw.ReadByte();
            this.flangeDataStruct.OnLibraryNo = rw.ReadByte();

            // Each entry takes 4 bytes in the order Write uses: foreground, background, filler and
            // pattern. Entries are added to the existing list rather than replacing it.
            for (int iCounter = 0; iCounter < this.flangeDataStruct.OffLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();
                layerData.m_byFgColor = rw.ReadByte();
                layerData.m_byBgColor = rw.ReadByte();
                layerData.m_byDummy = rw.ReadByte();
                layerData.m_byPattern = rw.ReadByte();
                this.m_arrOffLayerData.Add(layerData);
            }

            // On layer entries are appended too.
            for (int iCounter = 0; iCounter < this.flangeDataStruct.OnLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();
                layerData.m_byFgColor = rw.ReadByte();
                layerData.m_byBgColor = rw.ReadByte();
                layerData.m_byDummy = rw.ReadByte();
                layerData.m_byPattern = rw.ReadByte();
                this.m_arrOnLayerData.Add(layerData);
            }

            // Action Data Scale and Label structures
            this.scaleDataStruct.TotalByte = rw.ReadShort();
            // Scale settings, one byte each, in the order Write emits them.
            this.scaleDataStruct.DisplayScale = rw.ReadByte();
            this.scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            this.scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            this.scaleDataStruct.ScaleColor = rw.ReadByte();
            this.scaleDataStruct.TextSize = rw.ReadByte();
            this.scaleDataStruct.RevisionNo = rw.ReadByte();

            // max
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0] = rw.ReadSingle();
                    this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                    this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                // Device-sourced case. Write put two zero words here, which are read and discarded
                // so the stream position stays in step.
                rw.ReadUInt32();
                rw.ReadUInt32();
            }

            // min
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                // The scale minimum follows bit 0, with an 8-byte slot in every case.
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    this.scaleDataStruct.MinStruct.MinData.FloatMinValue[0] = rw.ReadSingle();
                    this.scaleDataStruct.MinStruct.MinData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                    this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                // Discards the two zero words Write emits when the minimum comes from a device.
                rw.ReadUInt32();
                rw.ReadUInt32();
            }

            // The last four scale bytes, then the label block.
            this.scaleDataStruct.GridType = rw.ReadByte();
            this.scaleDataStruct.GridColor = rw.ReadByte();
            this.scaleDataStruct.NoOfLabel = rw.ReadByte();
            this.scaleDataStruct.Dummy2 = rw.ReadByte();
            // Label block fields at the widths Write uses. Read leaves out any TotalByte
            // adjustment, so the stored count is taken as it was written.
            this.labelDataStruct.TotalByte = rw.ReadShort();
            this.labelDataStruct.DisplayPosition = rw.ReadByte();
            this.labelDataStruct.Justification = rw.ReadByte();
            this.labelDataStruct.ArrDummy[0] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[1] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[2] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[3] = rw.ReadByte();
            this.labelDataStruct.Dummy1 = rw.ReadShort();
            this.labelDataStruct.Dummy2 = rw.ReadShort();
            this.labelDataStruct.LabelColor = rw.ReadByte();

            this.labelDataStruct.Dummy3 = rw.ReadByte();
            this.labelDataStruct.Dummy4 = rw.ReadByte();
            this.labelDataStruct.Size = rw.ReadByte();
            this.labelDataStruct.FontType = rw.ReadByte();
            this.labelDataStruct.Dummy5 = rw.ReadByte();
            this.labelDataStruct.Dummy6 = rw.ReadByte();
            this.labelDataStruct.Dummy7 = rw.ReadByte();
            this.labelDataStruct.Dummy8 = rw.ReadByte();
            this.labelDataStruct.Dummy9 = rw.ReadByte();
            this.labelDataStruct.Rotation = rw.ReadByte();
            this.labelDataStruct.Dummy10 = rw.ReadByte();
            this.labelDataStruct.SwitchLanguage = rw.ReadByte();
            this.labelDataStruct.Dummy11 = rw.ReadByte();
            this.labelDataStruct.TextID = rw.ReadShort();

            this.scaleData2Struct.Dummy1 = rw.ReadShort();
            this.scaleData2Struct.Dummy2 = rw.ReadShort();
            // The first pair of reads consumes the two zero shorts that Write emits after TextID.
            // This pair overwrites them with the real Dummy1 and Dummy2.
            this.scaleData2Struct.Dummy1 = rw.ReadShort();
            this.scaleData2Struct.Dummy2 = rw.ReadShort();
            this.scaleData2Struct.ColorId = rw.ReadByte();

            this.scaleData2Struct.Dummy3 = rw.ReadByte();
            this.scaleData2Struct.Dummy4 = rw.ReadByte();
            this.scaleData2Struct.Size = rw.ReadByte();
            this.scaleData2Struct.fontType = rw.ReadByte();
            this.scaleData2Struct.Style = rw.ReadByte();

            // Always read as two magnify bytes. For outline fonts these two bytes hold the font
            // size that Write wrote as one short.
            this.scaleData2Struct.HightMagnify = rw.ReadByte();
            this.scaleData2Struct.WidthMagnify = rw.ReadByte();
            this.scaleData2Struct.Dummy5 = rw.ReadByte();
            this.scaleData2Struct.AlignText = rw.ReadByte();
            this.scaleData2Struct.Rotation = rw.ReadByte();
            this.scaleData2Struct.Dummy6 = rw.ReadByte();
            this.scaleData2Struct.FloatingDigits = rw.ReadByte();
            this.scaleData2Struct.Digits = rw.ReadByte();
            this.scaleData2Struct.SuppressZeros = rw.ReadByte();
            this.scaleData2Struct.DateFormat = rw.ReadByte();
            this.scaleData2Struct.TimeFormat = rw.ReadByte();

            // Reads as many filler bytes as the array already holds, so its length must match the
            // writer's.
            for (int iIndex = 0; iIndex < this.scaleData2Struct.ArrDummy7.Length; iIndex++)
            {
                this.scaleData2Struct.ArrDummy7[iIndex] = rw.ReadByte();
            }

            // Range block header. NoOfDivision, read last here, sets how many entries follow.
            this.rangeDataStruct.TotalByte = rw.ReadShort();
            this.rangeDataStruct.DisplayRange = rw.ReadByte();
            this.rangeDataStruct.NoOfDivision = rw.ReadByte();
            // A fresh list replaces any earlier entries. Each entry is created with its
            // two-element arrays before its fields are read, so the indexed assignments below stay
            // in bounds.
            this.arrRangeData = new List<RANGEDATA_STRUCT2>();
            for (int iCounter = 0; iCounter < this.rangeDataStruct.NoOfDivision; iCounter++)
            {
                this.arrRangeData.Add(new RANGEDATA_STRUCT2(true));
                this.arrRangeData[iCounter].RangeColor = rw.ReadByte();
                this.arrRangeData[iCounter].ArrDummy[0] = rw.ReadByte();
                this.arrRangeData[iCounter].ArrDummy[1] = rw.ReadByte();
                this.arrRangeData[iCounter].ArrDummy[2] = rw.ReadByte();
                // When this condition holds the boundary is read as two 4-byte values; otherwise
                // it is read as a device struct. The last boundary follows MeterCondition bit 1 and
                // the others bit iCounter + 2, the same bits Write uses.
                if ((iCounter == (this.rangeDataStruct.NoOfDivision - 1))
                    ? !BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1)
                    : !BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, iCounter + 2))
                {
                    // Constant boundary: two floats for code 13 and two unsigned words otherwise,
                    // matching Write's 8-byte slot.
                    if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                    {
                        this.arrRangeData[iCounter].BoundryValue.MinData.FloatMinValue[0] = rw.ReadSingle();
                        this.arrRangeData[iCounter].BoundryValue.MinData.FloatMinValue[1] = rw.ReadSingle();
                    }
                    else
                    {
                        this.arrRangeData[iCounter].BoundryValue.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                        this.arrRangeData[iCounter].BoundryValue.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                    }
                }
                else
                {
                    // Device-sourced boundary. It is stored in the entry's MinDeviceInfo even
                    // though the variable is named for a maximum.
                    WindLDR.Globals.DEVICE_STRUCT maxDeviceData = new WindLDR.Globals.DEVICE_STRUCT();
                    maxDeviceData = this.ReadDeviceData(rw);
                    this.arrRangeData[iCounter].BoundryValue.MinData.MinDeviceInfo = maxDeviceData;
                }
            }
        }

        /// <summary>
        /// Method Name : GetData
        /// This method gets ReadTable SO 
        /// </summary>
        /// <param name="readTableSO">Read Table serialization object</param>
        public override void GetData(ReadTableSO readTableSO)
        {
            uint iSize = 0;
            int dataType = 0;

            dataType = (this.actionDataRange1Struct.DataType & 0x0F);
            // Only the low four DataType bits form the type code. iSize is 1 for codes 1, 2 and 3
            // and 2 for every other code, so a float meter (code 13) registers each device with
            // size 2.
            iSize = (dataType == 1)
                || (dataType == 2) || (dataType == 3) ? (uint)1 : (uint)2;

            // The reference device is registered every time. The minimum, maximum and limit
            // devices are registered only when their MeterCondition bit marks them as
            // device-sourced.
            this.AddDeviceToReadTable(this.referenceDeviceStruct, readTableSO, true, iSize);
            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                this.AddDeviceToReadTable(this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo, readTableSO, true, iSize);
            }

            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                this.AddDeviceToReadTable(this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo, readTableSO, true, iSize);
            }

            // Bits 2 to 5 map to range entries 0 to 3. A set bit needs that entry to exist, so bit
            // 4 set needs at least 3 entries; otherwise the list indexer throws
            // ArgumentOutOfRangeException, and a null list throws NullReferenceException.
            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 2))
            {
                this.AddDeviceToReadTable(this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo, readTableSO, true, iSize);
            }

            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 3))
            {
                this.AddDeviceToReadTable(this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo, readTableSO, true, iSize);
            }

            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 4))
            {
                this.AddDeviceToReadTable(this.arrRangeData[2].BoundryValue.MinData.MinDeviceInfo, readTableSO, true, iSize);
            }

            if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 5))
            {
                this.AddDeviceToReadTable(this.arrRangeData[3].BoundryValue.MinData.MinDeviceInfo, readTableSO, true, iSize);
            }
        }

        /// <summary>
        /// Method Name : GetData
        /// This method creates a Meter component object from the meter serialization object.
        /// </summary>
        /// <param name="screenCountManager">Object of Screen count manager</param>
        /// <returns>Returns meter component.</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            // Pre-increments the shared counter, so a counter at 4 gives this meter EntityId 5 and
            // leaves 5 in the manager. Each call therefore takes the next id.
            this.EntityId = ++screenCountManager.MeterCounter;
            PartObjectComponent meterComponent = new PartObjectComponent(this.EntityId, "METER");
            // LayerFlg 1 maps to the back layer and every other value to the front layer, the
            // inverse of SetData, which writes 1 only for BACK_LAYER.
            meterComponent.LayerOrder = this.actionDataRange1Struct.LayerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            PartDataCDC PartDataCDC = meterComponent.partDataCDC;
            MeterCDC meterCDC = meterComponent.partDataCDC as MeterCDC;
            // For part library objects, the kept device data is restored into the CDC before the
            // base GetData copies the common part data into it.
            this.GetBackupDeviceDataForPartLibrary(PartDataCDC);
            this.GetData(ref PartDataCDC);

            meterComponent.partDataCDC.PartName = this.m_sPartsName;
            meterComponent.partDataCDC.Comment = this.m_sComment;
            // Provisional 20 by 20 box at the stored top-left corner. The last lines of the method
            // replace both points.
            meterComponent.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            meterComponent.EndPoint = new Point(this.m_ptLeftTop.X + 20, this.m_ptLeftTop.Y + 20);

            // Meter Header structure
            meterCDC.ImageType = eImageType.E_PICTURE_IMAGE;
            // Colour bytes are converted back to RGB through the same configuration table that
            // SetData uses in the other direction.
            meterCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.meterHeaderRangeStruct.PlateColor);
            meterCDC.KnobColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.actionDataRange2Struct.NeedleColor);
            // Header mode 1 means Edit, and any other value means Monitor. SetData writes 1 for
            // Edit and 0 otherwise.
            PartDataCDC.CurrentMode =
                    this.meterHeaderRangeStruct.CurrentMode == 1 ? eCurrentMode.Edit : eCurrentMode.Monitor;

            // Unknown meter type codes, including the constructor's 0, fall back to the 90 degree
            // meter.
            switch (this.actionDataRange1Struct.MeterType)
            {
                case METER_TYPE_90_DEGREE_DS:
                    meterCDC.MeterType = eMeterType.E_90_DEGREE;
                    break;
                case METER_TYPE_180_DEGREE_DS:
                    meterCDC.MeterType = eMeterType.E_180_DEGREE;
                    break;
                case METER_TYPE_270_DEGREE_DS:
                    meterCDC.MeterType = eMeterType.E_270_DEGREE;
                    break;
                default:
                    meterCDC.MeterType = eMeterType.E_90_DEGREE;
                    break;
            }

            // The low four bits are decoded. Higher bits of DataType play no part in choosing the
            // type.
            byte iDataTypeValue = 0;
            iDataTypeValue = (byte)(this.actionDataRange1Struct.DataType & 0x0F);

            // Action Data Range1 structure
            switch (iDataTypeValue)
            {
                case 1:
                    meterCDC.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 2:
                    meterCDC.DataType = eDataType.BIN8;
                    break;
                case 3:
                    meterCDC.DataType = eDataType.E_DT_BCD4;
                    break;
                case 9:
                    meterCDC.DataType = eDataType.UN18_BCD4_s;
                    break;
                case 10:
                    meterCDC.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 11:
                    meterCDC.DataType = eDataType.UN20_V_BCD4_s;
                    break;
                case 13:
                    meterCDC.DataType = eDataType.E_DT_FLOAT32;
                    break;
                // Codes not listed leave meterCDC.DataType untouched.
                default:
                    break;
            }

            // Decodes the stored password value with the same 65535 limit that the constructor
            // uses as its default.
            PartDataCDC.DisplaySecurity = CDC.Helper.GetSecurityGroup(this.actionDataRange1Struct.passwordDisplay, MAX_BIN16PLUS_VALUE);

            // When both images are pictures, the plate colour is taken from the action data copy.
            // For the standard image GetFlangeData then sets it from the view's plate layer.
            if (this.flangeDataStruct.KindOFFLibrary == 3
                && this.flangeDataStruct.KindONLibrary == 3)
            {
                meterCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.actionDataRange1Struct.PlateColor);
            }

            // Same bit split as in Write and Read. Here it also separates code 10 (bits 1 and 3)
            // from the other integer codes.
            bool bBit0 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 0);
            bool bBit1 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 1);
            bool bBit2 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 2);
            bool bBit3 = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 3);
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 1))
            {
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    // Converting through the float's invariant string gives its short decimal form
                    // rather than the widened binary value. For example, 0.1f becomes 0.1 instead
                    // of 0.100000001490116.
                    meterCDC.Max = Convert.ToDouble(this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if (bBit0 == false && bBit1 == true && bBit2 == false && bBit3 == true)
                {
                    // Code 10 keeps the stored word unsigned. The next branch reinterprets the
                    // word as a signed int in the default unchecked context, so 0xFFFFFFFF yields
                    // -1 there but 4294967295 here.
                    meterCDC.Max = this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0];
                }
                else
                {
                    meterCDC.Max = (int)this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0];
                }
            }
            else
            {
                // A device-sourced maximum switches the CDC to device mode and converts the stored
                // device struct to an address string.
                meterCDC.ValueDeviceMode_Max = eMinMaxMode.E_DEVICE_MINMAX;
                meterCDC.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo,
                                "WORD_R_RW");
            }

            // The minimum is restored the same way under bit 0.
            if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 0))
            {
                if (bBit0 == true && bBit1 == false && bBit2 == true && bBit3 == true) // Float
                {
                    meterCDC.Min = Convert.ToDouble(this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if (bBit0 == false && bBit1 == true && bBit2 == false && bBit3 == true)
                {
                    meterCDC.Min = this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0];
                }
                else
                {
                    meterCDC.Min = (int)this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0];
                }
            }
            else
            {
                meterCDC.ValueDeviceMode_Min = eMinMaxMode.E_DEVICE_MINMAX;
                meterCDC.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo,
                                "WORD_R_RW");
            }

            // The reference device is converted to an address string in every case.
            PartDataCDC.SReferenceOrTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.referenceDeviceStruct,
                                "WORD_R_RW");

            // Action data range2 structure
            meterCDC.ptStart = new Point(this.actionDataRange2Struct.MeterPoint1X, this.actionDataRange2Struct.MeterPoint1Y);

            // Flange Structure
            this.GetFlangeData(meterComponent);

            // Action Data Scale and Label structures
            this.GetScaleAndLabelData(meterComponent);

            // Action Data Range1 structure
            this.GetRangeData(meterComponent);

            // GetFlangeData, called above, sets ptStart from m_ptLeftTop and ptEnd from the flange
            // width and height. These final points therefore make the component's box follow the
            // flange data.
            meterComponent.StartPoint = new Point(meterCDC.ptStart.X, meterCDC.ptStart.Y);
            meterComponent.EndPoint = new Point(meterCDC.ptEnd.X, meterCDC.ptEnd.Y);

            return meterComponent;
        }

        /// <summary>
        /// Method Name : SetData
        /// This method sets the meter serialization object from the meter component.
        /// </summary>
        /// <param name="component">Object of Meter Component.</param>
        public override void SetData(IComponent component)
        {
            // Assumes component is a PartObjectComponent whose partDataCDC is a MeterCDC. Any
            // other component throws NullReferenceException, either here or at the first use of
            // meterCDC.
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;
            // The base SetData runs first. The header size below is then computed from the current
            // m_sPartsName and m_sComment.
            this.SetData(ref PartDataCDC);

            // Header Range Structure
            this.meterHeaderRangeStruct.PartID = 21;
            // Pre-increments the shared serial number, so each serialized meter gets the next one.
            // The unchecked short cast wraps values above 32767.
            this.meterHeaderRangeStruct.PartNo = (short)++this.ScreenCountManager.MeterSerialNo;
            int iByteCount = GetByteCount(this.m_sPartsName);
            // The pad counts up to the next 4-byte boundary after PlateColor plus the name, and it
            // is never 0. A 6-byte name gives 4 - (7 % 4) = 1, while a 3-byte name gives 4 - (4 %
            // 4) = 4.
            int iPad = 4 - ((Marshal.SizeOf(this.meterHeaderRangeStruct.PlateColor) + iByteCount) % 4);
            // 9 bytes of fixed header fields, plus the name, the pad and the 4-byte aligned
            // comment. For example, a 6-byte name, a pad of 1 and an 8-byte aligned comment give
            // 24. The byte cast wraps totals above 255.
            this.meterHeaderRangeStruct.HeaderSize = (byte)(Marshal.SizeOf(this.meterHeaderRangeStruct.HeaderSize)
                                                                + Marshal.SizeOf(this.meterHeaderRangeStruct.PartID)
                                                                + Marshal.SizeOf(this.meterHeaderRangeStruct.PartNo)
                                                                + Marshal.SizeOf(this.meterHeaderRangeStruct.CurrentMode)
                                                                + Marshal.SizeOf(this.meterHeaderRangeStruct.RevisionNo)
                                                                + Marshal.SizeOf(this.meterHeaderRangeStruct.PlateColor)
                                                                + iByteCount
                                                                + iPad
                                                                + Get4nAlignedTextLength(this.m_sComment));

            // Standard and no-image meters store the fixed colour byte 248. Picture meters store
            // the lookup of the CDC's PlateColor.
            if (meterCDC.ImageType == eImageType.E_STANDARD_IMAGE || meterCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                this.meterHeaderRangeStruct.PlateColor = 248;
            }
            else
            {
                this.meterHeaderRangeStruct.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(meterCDC.PlateColor);
            }

            // Edit becomes 1 and every other mode becomes 0, the values GetData decodes.
            this.meterHeaderRangeStruct.CurrentMode = meterCDC.CurrentMode == eCurrentMode.Edit ? (short)1 : (short)0;

            // Range Structure 1
            this.SetMeterTypeInActionDataRange1(meterCDC);
            // Sets or clears only chosen bits of the DataType already in the struct. The resulting
            // low nibble therefore equals the intended code when DataType starts at 0, as the
            // constructors leave it.
            this.SetDataTypeInActionDataRange1(meterCDC);

            // The action block's copy of the plate colour follows the same rule as the header
            // copy.
            if (meterCDC.ImageType == eImageType.E_STANDARD_IMAGE || meterCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                this.actionDataRange1Struct.PlateColor = 248;
            }
            else
            {
                this.actionDataRange1Struct.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(meterCDC.PlateColor);
            }

            // The two setters set MeterCondition bits 0 and 1 and store either a constant or a
            // device. They are independent of each other, so their order does not matter.
            this.SetDataSetMinimum(meterCDC);

            this.SetDataSetMaximum(meterCDC);

            // Fills the reference device struct in place from the CDC's reference or trigger
            // device address.
            SerializationManager.Default.GetDeviceInfo(
                PartDataCDC.SReferenceOrTriggerDevice,
                ref this.referenceDeviceStruct);

            // Range structure 2
            Point ptPoint = new Point();
            // Start and end are converted through GetConvertedCoordinates and stored on
            // PartDataCDC before the action box rectangle is measured.
            ptPoint.X = ((ScreenEntityCDC)meterCDC).ptStart.X;
            ptPoint.Y = ((ScreenEntityCDC)meterCDC).ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref ptPoint);
            ((ScreenEntityCDC)PartDataCDC).ptStart = new Point(ptPoint.X, ptPoint.Y);
            ptPoint.X = ((ScreenEntityCDC)meterCDC).ptEnd.X;
            ptPoint.Y = ((ScreenEntityCDC)meterCDC).ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref ptPoint);
            ((ScreenEntityCDC)PartDataCDC).ptEnd = new Point(ptPoint.X, ptPoint.Y);

            Rectangle rectangle = new Rectangle();
            // Asks the representation manager for the action box of the converted part. Its edges
            // become the two corner points, and Right and Bottom are X + Width and Y + Height.
            RepresentationManager.Default.OnGetActBoxRect(
                (PartImageCDC)PartDataCDC,
                (PartLabelCDC)PartDataCDC,
                ref rectangle,
                false,
                new Rectangle());
            this.actionDataRange2Struct.MeterPoint1X = (short)rectangle.Left;
            this.actionDataRange2Struct.MeterPoint1Y = (short)rectangle.Top;
            this.actionDataRange2Struct.MeterPoint2X = (short)rectangle.Right;
            this.actionDataRange2Struct.MeterPoint2Y = (short)rectangle.Bottom;
            // The knob colour is stored as a colour byte in the needle slot, which GetData
            // converts back to KnobColor.
            this.actionDataRange2Struct.NeedleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(meterCDC.KnobColor);

            // Flange data structure
            SetFlangeData(component);

            // Range structure 1
            this.actionDataRange1Struct.AdvancedDataPointer = this.CalculateAdvancedDataPointer();
            // AdvancedDataPointer, computed just above, counts the flange block and the layer
            // counts that SetFlangeData has just set, which is why it comes after that call. The
            // calls that follow fill the scale and range blocks, then PasswordDisplay, and finally
            // the part library backup, which needs the arrRangeData that SetRangeData builds.
            this.actionDataRange1Struct.LayerFlg = component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? (byte)1 : (byte)0;

            // Action Data Scale and Label structures
            this.SetScaleAndLabelData(component);

            // Action Data Range1 structure
            this.SetRangeData(component);

            // Password
            this.actionDataRange1Struct.PasswordDisplay = (ushort)CDC.Helper.GetSecurityGroup(PartDataCDC.DisplaySecurity, 0);

            // Cdc to So for PartLibrary
            this.SetBackupDeviceDataForPartLibrary(PartDataCDC);
        }

        /// <summary>
        /// Method Name : SetPartsLinkData
        /// This method sets the parts link data
        /// </summary>
        /// <param name="a_pPartsLinkData"> PartsLinkData object</param>
        /// <param name="a_uiPartsDataPtr"> a_uiPartsDataPtr Part data pointer</param>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // Meter point data link
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
            // The first link points at the start of the part data. Its part number comes from the
            // base header struct, not the meter header.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            // Display coordinates are cast to short, so values outside the short range wrap.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = (uint)a_uiPartsDataPtr;
            // Advances the local copy past the base part and its trigger data so that the second
            // link points at the meter data. The parameter is passed by value, so the caller's
            // pointer is unchanged.
            a_uiPartsDataPtr += base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize();

            // Meter data link
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            // Part ID 21 and PartNo match what SetData puts in the meter header.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 21;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.meterHeaderRangeStruct.PartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = (uint)a_uiPartsDataPtr;
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Method set data to active max range
        /// </summary>
        /// <param name="meterCDC"> meterCDC</param>
        private void SetDataSetMaximum(MeterCDC meterCDC)
        {
            // Only the two modes below are handled. Any other mode leaves bit 1 and the stored
            // maximum as they were.
            switch (meterCDC.ValueDeviceMode_Max)
            {
                case eMinMaxMode.E_VALUE_MINMAX:
                    // Constant maximum: bit 1 is cleared and the value goes into index 0 of the
                    // float or integer array, depending on the CDC's data type.
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 1, false);
                    if (eDataType.E_DT_FLOAT32 == meterCDC.DataType)
                    {
                        this.actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0] = (float)meterCDC.Max;
                    }
                    else
                    {
                        // The fraction is truncated toward zero, so 12.7 becomes 12. A negative or
                        // out-of-range double gives an unspecified value in the unchecked context.
                        this.actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0] = (uint)meterCDC.Max;
                    }

                    break;
                case eMinMaxMode.E_DEVICE_MINMAX:
                    // Device maximum: bit 1 is set and the device address is converted into a
                    // fresh struct, which replaces the stored device.
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 1, true);
                    WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                    SerializationManager.Default.GetDeviceInfo(
                        meterCDC.MaxDevice,
                        ref deviceMax);
                    this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo = deviceMax;
                    break;
            }
        }

        /// <summary>
        /// Method set data to active min range
        /// </summary>
        /// <param name="meterCDC"> meterCDC</param>
        private void SetDataSetMinimum(MeterCDC meterCDC)
        {
            // Minimum counterpart of SetDataSetMaximum, working on bit 0. Modes other than the two
            // handled here leave the minimum unchanged.
            switch (meterCDC.ValueDeviceMode_Min)
            {
                case eMinMaxMode.E_VALUE_MINMAX:
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 0, false);
                    if (eDataType.E_DT_FLOAT32 == meterCDC.DataType)
                    {
                        this.actionDataRange1Struct.Minimum.MinData.FloatMinValue[0] = (float)meterCDC.Min;
                    }
                    else
                    {
                        // Same truncation rule as the maximum: 3.9 becomes 3, and negative values
                        // give an unspecified result.
                        this.actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0] = (uint)meterCDC.Min;
                    }

                    break;
                case eMinMaxMode.E_DEVICE_MINMAX:
                    // Device minimum: bit 0 is set and a freshly filled device struct replaces the
                    // stored one.
                    BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 0, true);
                    WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                    SerializationManager.Default.GetDeviceInfo(
                        meterCDC.MinDevice,
                        ref deviceMin);
                    this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo = deviceMin;
                    break;
            }
        }

        /// <summary>
        /// Method Set Data Type in Action Data Range 1
        /// </summary>
        /// <param name="meterCDC">MeterCDC</param>
        private void SetDataTypeInActionDataRange1(MeterCDC meterCDC)
        {
            // Builds the low-nibble code bit by bit. BIN8 gives 2, BCD4 3, signed BIN16 10,
            // UN20_V_BCD4_s 11, signed BIN32 1, UN18_BCD4_s 9 and FLOAT32 13, the same codes
            // GetData's switch decodes when DataType starts at 0.
            switch (meterCDC.DataType)
            {
                // Sets bit 1 and clears bit 2, giving code 2 from a zero start.
                case eDataType.BIN8:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        1,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        2,
                        false);

                    break;
                // Bits 0 and 1 give code 3.
                case eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        0,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        1,
                        true);
                    break;
                // Bits 1 and 3 give code 10, the pattern GetData treats as an unsigned word.
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    BitOperations.SetBitAtPosition(
                            ref this.actionDataRange1Struct.DataType,
                            1,
                            true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        3,
                        true);

                    break;
                // Bits 0, 1 and 3 give code 11.
                case eDataType.UN20_V_BCD4_s:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        0,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        1,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        3,
                        true);
                    break;
                // Bit 0 alone gives code 1.
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        0,
                        true);
                    break;
                // Bits 0 and 3 give code 9.
                case eDataType.UN18_BCD4_s:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        0,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        3,
                        true);
                    break;
                // This is the only case that clears bit 1 and sets bit 2, giving 1 + 4 + 8 = 13,
                // the pattern that Write, Read and GetData test for float storage.
                case eDataType.E_DT_FLOAT32:
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        0,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        1,
                        false);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        2,
                        true);
                    BitOperations.SetBitAtPosition(
                        ref this.actionDataRange1Struct.DataType,
                        3,
                        true);
                    break;
                // Types not listed leave DataType unchanged, and GetData then finds no matching
                // code.
                default:
                    break;
            }
        }

        /// <summary>
        /// Method Set Meter Type In Action Data Range 1
        /// </summary>
        /// <param name="meterCDC">MeterCDC</param>
        private void SetMeterTypeInActionDataRange1(MeterCDC meterCDC)
        {
            // Inverse of GetData's switch.
            switch (meterCDC.MeterType)
            {
                case eMeterType.E_90_DEGREE:
                    this.actionDataRange1Struct.MeterType = METER_TYPE_90_DEGREE_DS;
                    break;
                case eMeterType.E_180_DEGREE:
                    this.actionDataRange1Struct.MeterType = METER_TYPE_180_DEGREE_DS;
                    break;
                case eMeterType.E_270_DEGREE:
                    this.actionDataRange1Struct.MeterType = METER_TYPE_270_DEGREE_DS;
                    break;
                // Other meter types keep the code already stored, which is 0 on a new object, and
                // GetData maps 0 to the 90 degree type.
                default:
                    break;
            }
        }

        /// <summary>
        /// Method to getting FlangeData
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void GetFlangeData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartLabelCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            // Layer data object for this CDC from the representation manager. It is filled below
            // and handed back to apply the layer colours.
            LayerDataCDC cdcLayerData = RepresentationManager.Default.OnGetLayerdata(meterCDC);
            meterCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // The end point is inclusive. With a top-left of (10, 20), a width of 100 and a height
            // of 50, the end is (109, 69).
            meterCDC.ptEnd = new Point(meterCDC.ptStart.X + this.flangeDataStruct.Width - 1, meterCDC.ptStart.Y + this.flangeDataStruct.Height - 1);

            // KindOFFLibrary 3 is a picture and 1 the standard image with its layers; anything else
            // is treated as no image. SetFlangeData writes the same codes.
            if (this.flangeDataStruct.KindOFFLibrary == 3)
            {
                meterCDC.ImageType = eImageType.E_PICTURE_IMAGE;

                // Picture IDs are remapped through ChangePictureID only outside the part library.
                // When the call reports a change, the new ID is written back into the flange
                // struct as well as the CDC.
                if (!this.IsPartLibrary)
                {
                    short i16Temp = this.flangeDataStruct.PartsLibraryID;
                    if (PictureManager.Default.ChangePictureID(ref i16Temp))
                    {
                        this.flangeDataStruct.PartsLibraryID = i16Temp;
                    }
                }

                // The picture ID is stored as an unsigned short, so a negative library ID becomes
                // a large value.
                meterCDC.OFFImageID = (ushort)this.flangeDataStruct.PartsLibraryID;
                meterCDC.ptEnd = new Point(
                    this.flangeDataStruct.Width - 1 + meterCDC.ptStart.X, this.flangeDataStruct.Height - 1 + meterCDC.ptStart.Y);
            }
            else if (this.flangeDataStruct.KindOFFLibrary == 1)
            {
                meterCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }
            else
            {
                meterCDC.ImageType = eImageType.E_NO_IMAGE;
            }

            // The counts and library ID are copied into the layer data. The lists are rebuilt from
            // scratch so that no entries from an earlier call remain.
            cdcLayerData.m_byOffLibraryNo = this.flangeDataStruct.OffLibraryNo;
            cdcLayerData.m_byOnLibraryNo = this.flangeDataStruct.OnLibraryNo;
            cdcLayerData.m_nPartLibraryID = this.flangeDataStruct.PartsLibraryID;
            cdcLayerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

            // Needs at least m_byOffLibraryNo entries in m_arrOffLayerData, or the indexer throws
            // ArgumentOutOfRangeException.
            for (int iCounter = 0; iCounter < cdcLayerData.m_byOffLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byBgColor = this.m_arrOffLayerData[iCounter].m_byBgColor;
                layerDataStruct.m_byFgColor = this.m_arrOffLayerData[iCounter].m_byFgColor;
                layerDataStruct.m_byDummy = this.m_arrOffLayerData[iCounter].m_byDummy;
                layerDataStruct.m_byPattern = this.m_arrOffLayerData[iCounter].m_byPattern;
                cdcLayerData.m_OffLayerDataArray.Add(layerDataStruct);
            }

            cdcLayerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            // Same copy for the on-layer entries, with the same length requirement on
            // m_arrOnLayerData.
            for (int iCounter = 0; iCounter < cdcLayerData.m_byOnLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byBgColor = this.m_arrOnLayerData[iCounter].m_byBgColor;
                layerDataStruct.m_byFgColor = this.m_arrOnLayerData[iCounter].m_byFgColor;
                layerDataStruct.m_byDummy = this.m_arrOnLayerData[iCounter].m_byDummy;
                layerDataStruct.m_byPattern = this.m_arrOnLayerData[iCounter].m_byPattern;
                cdcLayerData.m_OnLayerDataArray.Add(layerDataStruct);
            }

            // The colour call takes a PartLabelCDC by ref, so the meter CDC is passed through this
            // variable to receive the layer colours.
            partLabelCDC = meterCDC;
            RepresentationManager.Default.OnSetColorsFromLayerdata(cdcLayerData, ref partLabelCDC);
        }

        /// <summary>
        /// Method to Setting Flange Data
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void SetFlangeData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;
            LayerDataCDC cdcLayerData = RepresentationManager.Default.OnGetLayerdata(meterCDC);
            // Starts from the layer data's library ID. No-image meters then replace it with 0, and
            // pictures with the picture ID.
            this.flangeDataStruct.PartsLibraryID = cdcLayerData.m_nPartLibraryID;

            // Pictures and no image carry no layer entries, so both counts are forced to 0. The
            // layer data counts are updated as well, which keeps the loops below from copying
            // entries.
            if (meterCDC.ImageType == eImageType.E_NO_IMAGE || meterCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                this.flangeDataStruct.OffLibraryNo = 0;
                this.flangeDataStruct.OnLibraryNo = 0;
                cdcLayerData.m_byOffLibraryNo = this.flangeDataStruct.OffLibraryNo;
                cdcLayerData.m_byOnLibraryNo = this.flangeDataStruct.OnLibraryNo;

                // No image means library kinds 0 and library ID 0.
                if (meterCDC.ImageType == eImageType.E_NO_IMAGE)
                {
                    this.flangeDataStruct.KindOFFLibrary = 0;
                    this.flangeDataStruct.KindONLibrary = 0;
                    this.flangeDataStruct.PartsLibraryID = 0;
                }
                else
                {
                    // Pictures use library kind 3 for both states. OFFImageID is cast to short, so
                    // IDs above 32767 become negative.
                    this.flangeDataStruct.KindOFFLibrary = 3;
                    this.flangeDataStruct.KindONLibrary = 3;
                    cdcLayerData.m_nPartLibraryID = (short)meterCDC.OFFImageID;
                    this.flangeDataStruct.PartsLibraryID = cdcLayerData.m_nPartLibraryID;
                }
            }
            else if (meterCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // The standard image uses library kind 1 and keeps the layer counts taken from the
                // layer data.
                this.flangeDataStruct.KindOFFLibrary = 1;
                this.flangeDataStruct.KindONLibrary = 1;
                this.flangeDataStruct.OffLibraryNo = cdcLayerData.m_byOffLibraryNo;
                this.flangeDataStruct.OnLibraryNo = cdcLayerData.m_byOnLibraryNo;
            }

            // Marshal.SizeOf of a field's value depends only on the field's type, so computing the
            // size before Width and Height are updated gives the same number. Each layer count
            // adds one marshalled LAYERDATA_STRUCT size, and the byte cast wraps totals above 255.
            this.flangeDataStruct.StructureSize = (byte)(this.flangeDataStruct.ArrDummy.Count()
                + Marshal.SizeOf(this.flangeDataStruct.Width)
                + Marshal.SizeOf(this.flangeDataStruct.StructureSize)
                + Marshal.SizeOf(this.flangeDataStruct.Height)
                + Marshal.SizeOf(this.flangeDataStruct.PartsLibraryID)
                + Marshal.SizeOf(this.flangeDataStruct.Dummy2)
                + Marshal.SizeOf(this.flangeDataStruct.KindOFFLibrary)
                + Marshal.SizeOf(this.flangeDataStruct.KindONLibrary)
                + Marshal.SizeOf(this.flangeDataStruct.OffLibraryNo)
                + Marshal.SizeOf(this.flangeDataStruct.OnLibraryNo)
                + (Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)) * this.flangeDataStruct.OffLibraryNo)  // off layer data
                + (Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)) * this.flangeDataStruct.OnLibraryNo));  // on layer data

            // Inverse of GetFlangeData's inclusive end: a box from (10, 20) to (109, 69) gives a
            // width of 100 and a height of 50.
            this.flangeDataStruct.Width = (short)(meterCDC.ptEnd.X - meterCDC.ptStart.X + 1);
            this.flangeDataStruct.Height = (short)(meterCDC.ptEnd.Y - meterCDC.ptStart.Y + 1);
            // Layer entries are added to the existing lists, copying the background, foreground
            // and pattern. The m_byDummy field of each new entry keeps its default.
            for (int iCounter = 0; iCounter < cdcLayerData.m_byOffLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byBgColor = cdcLayerData.m_OffLayerDataArray[iCounter].m_byBgColor;
                layerDataStruct.m_byFgColor = cdcLayerData.m_OffLayerDataArray[iCounter].m_byFgColor;
                // The pattern is copied together with both colours. For pictures and no-image
                // meters the counts were set to 0 above, so neither loop runs.
                layerDataStruct.m_byPattern = cdcLayerData.m_OffLayerDataArray[iCounter].m_byPattern;
                this.m_arrOffLayerData.Add(layerDataStruct);
            }

            for (int iCounter = 0; iCounter < cdcLayerData.m_byOnLibraryNo; iCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byBgColor = cdcLayerData.m_OnLayerDataArray[iCounter].m_byBgColor;
                layerDataStruct.m_byFgColor = cdcLayerData.m_OnLayerDataArray[iCounter].m_byFgColor;
                layerDataStruct.m_byPattern = cdcLayerData.m_OnLayerDataArray[iCounter].m_byPattern;
                this.m_arrOnLayerData.Add(layerDataStruct);
            }
        }

        /// <summary>
        /// Method to Setting Scale And Label Data
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void SetScaleAndLabelData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;
            // iLength is fixed at 0, so both totals below reduce to constants.
            int iLength = 0;

            // With iLength 0, iPad1 is 3 - 0 = 3, so TotalByte becomes 80 + 0 + 3 + 1 = 84.
            int iPad1 = 3 - (iLength % 4);
            this.scaleDataStruct.TotalByte = (byte)(80 + iLength + iPad1 + 1);

            // A constant maximum is stored in index 0 of the scale copy, as a float for FLOAT32
            // and as an unsigned word otherwise. A device maximum resets the scale copy to zeros,
            // and Write emits zero words for it in any case.
            if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
            {
                if (eDataType.E_DT_FLOAT32 == meterCDC.DataType)
                {
                    this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0] = (float)meterCDC.Max;
                }
                else
                {
                    this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = (uint)meterCDC.Max;
                }
            }
            else
            {
                // Replaces the whole wrapper, while the minimum branch below replaces only its
                // union. Both end up with zeroed two-element arrays.
                this.scaleDataStruct.MaxStruct = new MAX_STRUCT(true);
            }

            // The scale minimum follows the same rule as the scale maximum, decided by the
            // minimum's own mode.
            if (meterCDC.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
            {
                if (eDataType.E_DT_FLOAT32 == meterCDC.DataType)
                {
                    this.scaleDataStruct.MinStruct.MinData.FloatMinValue[0] = (float)meterCDC.Min;
                }
                else
                {
                    this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = (uint)meterCDC.Min;
                }
            }
            else
            {
                this.scaleDataStruct.MinStruct.MinData = new MIN_UNION_DATA(true);
            }

            // The DisplayScale bits are only set here, never cleared, so a bit already set stays
            // set even when the matching check is off.
            if (eCheckState.E_CHECKED == ((ScalePageStruct)(meterCDC.XScalePageStr)).ShowTicksCheck)
            {
                BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 0, true);
            }

            if (eCheckState.E_CHECKED == ((ScalePageStruct)(meterCDC.XScalePageStr)).ShowTickNumberCheck)
            {
                BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 1, true);
            }

            // The division counts are cast to byte, so counts above 255 keep only their low eight
            // bits.
            this.scaleDataStruct.NoOfMajorDivision = (byte)((ScalePageStruct)(meterCDC.XScalePageStr)).MajorDivisions;
            this.scaleDataStruct.NoOfSubDivision = (byte)((ScalePageStruct)(meterCDC.XScalePageStr)).MinorDivisions;
            // Colours go through the same RGB lookup used for the plate and needle colours.
            this.scaleDataStruct.ScaleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(((ScalePageStruct)(meterCDC.XScalePageStr)).TickColor);
            this.scaleDataStruct.RevisionNo = 1;
            // When floating point is unchecked, 0 digits are stored. GetScaleAndLabelData reads 0
            // as unchecked with a default of 3 digits, so a checked setting with 0 digits reads
            // back as unchecked.
            if (((ScalePageStruct)(meterCDC.XScalePageStr)).EDisplayFloatingPoint == eCheckState.E_CHECKED)
            {
                this.scaleData2Struct.FloatingDigits = ((ScalePageStruct)(meterCDC.XScalePageStr)).FloatingDigit;
            }
            else
            {
                this.scaleData2Struct.FloatingDigits = 0;
            }

            this.scaleData2Struct.Digits = ((ScalePageStruct)(meterCDC.XScalePageStr)).Digits;
            this.scaleData2Struct.ColorId = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(((ScalePageStruct)(meterCDC.XScalePageStr)).TickNumberColor);
            this.scaleData2Struct.fontType = meterCDC.FontType;
            // Outline fonts get a fixed size of 16 in m_byOTFontSize, which Write puts in the
            // magnify slot. Other fonts leave it unchanged.
            if (IsOutLineFont(meterCDC.FontType))
            {
                this.m_byOTFontSize = 16;
            }

            // Adds 28 + 0 + 3 + 1 = 32 to the label TotalByte it already holds rather than setting
            // it, so the result depends on the value before the call.
            this.labelDataStruct.TotalByte = (short)(this.labelDataStruct.TotalByte + (28 + iLength + iPad1 + 1));

            // The second element of each scale pair is zeroed, so Write emits 0 as the second word
            // or float of both the scale maximum and the scale minimum.
            this.scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1] = 0;
            this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = 0;
            this.scaleDataStruct.MinStruct.MinData.FloatMinValue[1] = 0;
            this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = 0;
        }

        /// <summary>
        /// Method to Calculate the advanced data pointer
        /// </summary>
        /// <returns>Returns an number</returns>
        private int CalculateAdvancedDataPointer()
        {
            int iPadValue = 0;
            // The 1-byte PlateColor size is not added directly. It is passed with the name to
            // GetSpecial4nAlignmentPad, just as Write and SetData begin the name's padding after
            // PlateColor.
            iPadValue = Marshal.SizeOf(this.meterHeaderRangeStruct.PlateColor);

            // Bytes from the meter header through the last layer entry: 8 bytes of fixed header
            // fields, the padded name, the aligned comment, action data range 1, the reference
            // device, the 12-byte action data range 2, and the flange block with its layer
            // entries.
            return Marshal.SizeOf(this.meterHeaderRangeStruct.HeaderSize)
                + Marshal.SizeOf(this.meterHeaderRangeStruct.PartID)
                + Marshal.SizeOf(this.meterHeaderRangeStruct.PartNo)
                + Marshal.SizeOf(this.meterHeaderRangeStruct.CurrentMode)
                + Marshal.SizeOf(this.meterHeaderRangeStruct.RevisionNo)
                + GetSpecial4nAlignmentPad(this.m_sPartsName, iPadValue)
                + Get4nAlignedTextLength(this.m_sComment)
                + this.CalActionDataRange1Struct()
                + Marshal.SizeOf(this.referenceDeviceStruct)
                + Marshal.SizeOf(this.actionDataRange2Struct)
                + this.CalFrangeDataStruct();
        }

        /// <summary>
        /// Method to Calculate the size of action date range 1
        /// </summary>
        /// <returns>Returns an number</returns>
        private int CalActionDataRange1Struct()
        {
            // 28 bytes of scalar fields (four ints, eight single bytes, one ushort and the two
            // Dummy7 bytes), plus the marshalled sizes of the minimum and maximum device structs.
            // The device sizes are counted whatever MeterCondition says.
            return Marshal.SizeOf(this.actionDataRange1Struct.Dummy1)
                + Marshal.SizeOf(this.actionDataRange1Struct.Dummy2)
                + Marshal.SizeOf(this.actionDataRange1Struct.AdvancedDataPointer)
                + Marshal.SizeOf(this.actionDataRange1Struct.Dummy3)
                + Marshal.SizeOf(this.actionDataRange1Struct.Dummy4)
                + Marshal.SizeOf(this.actionDataRange1Struct.Dummy5)
                + Marshal.SizeOf(this.actionDataRange1Struct.LayerFlg)
                + Marshal.SizeOf(this.actionDataRange1Struct.MeterCondition)
                + Marshal.SizeOf(this.actionDataRange1Struct.MeterType)
                + Marshal.SizeOf(this.actionDataRange1Struct.DataType)
                + Marshal.SizeOf(this.actionDataRange1Struct.PlateColor)
                + Marshal.SizeOf(this.actionDataRange1Struct.Dummy6)
                + Marshal.SizeOf(this.actionDataRange1Struct.PasswordDisplay)
                + this.actionDataRange1Struct.Dummy7.Length
                + Marshal.SizeOf(this.actionDataRange1Struct.Minimum.MinData.MinDeviceInfo)
                + Marshal.SizeOf(this.actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo);
        }

        /// <summary>
        /// Method to Calculate the size of flange data
        /// </summary>
        /// <returns>Returns an number</returns>
        private int CalFrangeDataStruct()
        {
            // The marshalled flange struct plus one LAYERDATA_STRUCT size per layer entry. With 2
            // off and 1 on entries, three entry sizes are added.
            return Marshal.SizeOf(this.flangeDataStruct) +
                            (this.flangeDataStruct.OffLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT))) +  // off layer data
                            (this.flangeDataStruct.OnLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)));  // on layer data
        }

        /// <summary>
        /// Method to Getting Scale And Label Data
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void GetScaleAndLabelData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;
            // The check states are set only for bits that are 1. A clear bit leaves the page's
            // current value in place.
            if (BitOperations.GetBitAtPosition(this.scaleDataStruct.DisplayScale, 0))
            {
                ((ScalePageStruct)(meterCDC.XScalePageStr)).ShowTicksCheck = eCheckState.E_CHECKED;
            }

            if (BitOperations.GetBitAtPosition(this.scaleDataStruct.DisplayScale, 1))
            {
                ((ScalePageStruct)(meterCDC.XScalePageStr)).ShowTickNumberCheck = eCheckState.E_CHECKED;
            }

            ((ScalePageStruct)(meterCDC.XScalePageStr)).MajorDivisions = (short)this.scaleDataStruct.NoOfMajorDivision;
            ((ScalePageStruct)(meterCDC.XScalePageStr)).MinorDivisions = (short)this.scaleDataStruct.NoOfSubDivision;
            ((ScalePageStruct)(meterCDC.XScalePageStr)).TickColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleDataStruct.ScaleColor);
            ((ScalePageStruct)(meterCDC.XScalePageStr)).Digits = this.scaleData2Struct.Digits;
            ((ScalePageStruct)(meterCDC.XScalePageStr)).TickNumberColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleData2Struct.ColorId);
            // The font type is restored for any font. The outline font size is not read back into
            // the CDC here.
            meterCDC.FontType = this.scaleData2Struct.fontType;
            // A stored 0 means floating point is off, and the digit count is reset to 3 so the
            // page still shows a usable default.
            if (this.scaleData2Struct.FloatingDigits != 0)
            {
                ((ScalePageStruct)(meterCDC.XScalePageStr)).EDisplayFloatingPoint = eCheckState.E_CHECKED;
                ((ScalePageStruct)(meterCDC.XScalePageStr)).FloatingDigit = this.scaleData2Struct.FloatingDigits;
            }
            else
            {
                ((ScalePageStruct)(meterCDC.XScalePageStr)).EDisplayFloatingPoint = eCheckState.E_UNCHECKED;
                ((ScalePageStruct)(meterCDC.XScalePageStr)).FloatingDigit = 3;
            }
        }

        /// <summary>
        /// Method to Setting Range Data
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void SetRangeData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;

            // 4 header bytes plus 12 bytes per range: colour, three filler bytes and an 8-byte
            // constant pair. Three ranges give 4 + 36 = 40.
            this.rangeDataStruct.TotalByte = (short)(4 + (meterCDC.NoOfRanges * 12));
            // Checked becomes 1 and every other state 0, the value GetRangeData treats as checked
            // only when it is 1.
            this.rangeDataStruct.DisplayRange = (meterCDC.ShowRange == eCheckState.E_CHECKED) ? (byte)1 : (byte)0;
            this.rangeDataStruct.NoOfDivision = (byte)(meterCDC.NoOfRanges);
            // Rebuilt from scratch with one default entry per range, each with zeroed boundaries.
            // No ranges gives an empty list.
            this.arrRangeData = new List<RANGEDATA_STRUCT2>();
            for (int iCounter = 1; iCounter <= meterCDC.NoOfRanges; iCounter++)
            {
                this.arrRangeData.Add(new RANGEDATA_STRUCT2(true));
            }

            for (int iCounter = 0; iCounter < meterCDC.NoOfRanges; iCounter++)
            {
                // RangeColors must hold at least NoOfRanges colours, one for each entry.
                this.arrRangeData[iCounter].RangeColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(meterCDC.RangeColors[iCounter]);
            }

            // Bits 2 to 5 follow the four limit modes regardless of NoOfRanges. A device mode sets
            // the bit and a constant mode clears it.
            if (meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 2, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 2, true);
            }

            if (meterCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 3, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 3, true);
            }

            if (meterCDC.ValueDeviceMode_Limit3 == eMinMaxMode.E_VALUE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 4, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 4, true);
            }

            if (meterCDC.ValueDeviceMode_Limit4 == eMinMaxMode.E_VALUE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 5, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.actionDataRange1Struct.MeterCondition, 5, true);
            }

            // The last entry holds the maximum and the entries before it hold Limit1 onward; with
            // 3 ranges, entry 0 gets Limit1, entry 1 Limit2 and entry 2 the maximum. A constant is
            // stored in both the integer and the float slot of index 0, so Write can choose either
            // by DataType. A NoOfRanges outside 1 to 5 stores no boundary.
            switch (meterCDC.NoOfRanges)
            {
                case 1:
                    if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                    {
                        // The same truncating casts as SetDataSetMaximum apply. A fractional
                        // maximum keeps its fraction only in the float slot.
                        this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0] = (uint)meterCDC.Max;
                        this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0] = (float)meterCDC.Max;
                    }
                    else
                    {
                        // A device maximum puts a freshly filled device struct into the last
                        // entry.
                        WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                        SerializationManager.Default.GetDeviceInfo(
                            meterCDC.MaxDevice,
                            ref deviceMax);
                        this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo = deviceMax;
                    }

                    break;
                case 2:
                    // With two ranges the maximum goes to entry 1 and Limit1 to entry 0.
                    if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                    {
                        this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0] = (uint)meterCDC.Max;
                        this.arrRangeData[1].BoundryValue.MinData.FloatMinValue[0] = (float)meterCDC.Max;
                    }
                    else
                    {
                        WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                        SerializationManager.Default.GetDeviceInfo(
                            meterCDC.MaxDevice,
                            ref deviceMax);
                        this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo = deviceMax;
                    }

                    if (meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX)
                    {
                        // Limit strings are parsed with the invariant culture, so "2.5" parses the
                        // same in every locale. A non-numeric string throws FormatException, and a
                        // null string gives 0.
                        this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                        this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // A device Limit1 puts its converted device struct into entry 0.
                        WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                        SerializationManager.Default.GetDeviceInfo(
                            meterCDC.Limit1Device,
                            ref deviceMin);
                        this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                    }

                    break;
                case 3:
                    {
                        // With three ranges the maximum goes to entry 2, and Limit1 and Limit2
                        // fill entries 0 and 1.
                        if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[2].BoundryValue.MinData.NonFloatMinVal[0] = (uint)meterCDC.Max;
                            this.arrRangeData[2].BoundryValue.MinData.FloatMinValue[0] = (float)meterCDC.Max;
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.MaxDevice,
                                ref deviceMax);
                            this.arrRangeData[2].BoundryValue.MinData.MinDeviceInfo = deviceMax;
                        }

                        if (meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                            this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit1Device,
                                ref deviceMin);
                            this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                            this.arrRangeData[1].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit2Device,
                                ref deviceMin);
                            this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }
                    }

                    break;
                case 4:
                    {
                        // With four ranges the maximum goes to entry 3, and Limit1 to Limit3 fill
                        // entries 0 to 2.
                        if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[3].BoundryValue.MinData.NonFloatMinVal[0] = (uint)meterCDC.Max;
                            this.arrRangeData[3].BoundryValue.MinData.FloatMinValue[0] = (float)meterCDC.Max;
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.MaxDevice,
                                ref deviceMax);
                            this.arrRangeData[3].BoundryValue.MinData.MinDeviceInfo = deviceMax;
                        }

                        if (meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                            this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit1Device,
                                ref deviceMin);
                            this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                            this.arrRangeData[1].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit2Device,
                                ref deviceMin);
                            this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit3 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[2].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture);
                            this.arrRangeData[2].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit3Device,
                                ref deviceMin);
                            this.arrRangeData[2].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }
                    }

                    break;
                case 5:
                    {
                        // With five ranges the maximum goes to entry 4, and Limit1 to Limit4 fill
                        // entries 0 to 3, the most the switch handles.
                        if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[4].BoundryValue.MinData.NonFloatMinVal[0] = (uint)meterCDC.Max;
                            this.arrRangeData[4].BoundryValue.MinData.FloatMinValue[0] = (float)meterCDC.Max;
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMax = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.MaxDevice,
                                ref deviceMax);
                            this.arrRangeData[4].BoundryValue.MinData.MinDeviceInfo = deviceMax;
                        }

                        if (meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                            this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit1Device,
                                ref deviceMin);
                            this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                            this.arrRangeData[1].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit2Device,
                                ref deviceMin);
                            this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit3 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[2].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture);
                            this.arrRangeData[2].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit3Device,
                                ref deviceMin);
                            this.arrRangeData[2].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }

                        if (meterCDC.ValueDeviceMode_Limit4 == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            this.arrRangeData[3].BoundryValue.MinData.NonFloatMinVal[0] = (uint)Convert.ToDouble(meterCDC.Limit4, CultureInfo.InvariantCulture);
                            this.arrRangeData[3].BoundryValue.MinData.FloatMinValue[0] = (float)Convert.ToDouble(meterCDC.Limit4, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            WindLDR.Globals.DEVICE_STRUCT deviceMin = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(
                                meterCDC.Limit4Device,
                                ref deviceMin);
                            this.arrRangeData[3].BoundryValue.MinData.MinDeviceInfo = deviceMin;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Method to Getting Range Data
        /// </summary>
        /// <param name="component">IComponent type component</param>
        private void GetRangeData(IComponent component)
        {
            MeterCDC meterCDC = (component as PartObjectComponent).partDataCDC as MeterCDC;
            PartDataCDC PartDataCDC = (component as PartObjectComponent).partDataCDC;

            // Only a stored 1 turns ranges on.
            meterCDC.ShowRange = (this.rangeDataStruct.DisplayRange == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The range count comes straight from NoOfDivision, which Read also used to size
            // arrRangeData.
            meterCDC.NoOfRanges = this.rangeDataStruct.NoOfDivision;

            for (int iCounter = 0; iCounter < meterCDC.NoOfRanges; iCounter++)
            {
                // RangeColors must have room for every range, and arrRangeData must hold
                // NoOfDivision entries.
                meterCDC.RangeColors[iCounter] = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.arrRangeData[iCounter].RangeColor);
            }

            // Limit k exists only when there are more than k ranges, because SetRangeData puts the
            // maximum in the last entry. The maximum itself is restored from action data range 1,
            // not from the range entries.
            if (this.rangeDataStruct.NoOfDivision > 1)
            {
                if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 2))
                {
                    meterCDC.ValueDeviceMode_Limit1 = eMinMaxMode.E_VALUE_MINMAX;
                    if (eDataType.E_DT_FLOAT32 != meterCDC.DataType)
                    {
                        // BIN16 signed keeps the stored word unsigned by widening it to long. The
                        // other integer types reinterpret it as a signed int, so a stored
                        // 0xFFFFFFFF becomes "4294967295" here and "-1" otherwise.
                        if (meterCDC.DataType == eDataType.E_DT_BIN16_PLUSMINUS)
                        {
                            meterCDC.Limit1 = ((long)this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                        else
                        {
                            meterCDC.Limit1 = ((int)this.arrRangeData[0].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                    }
                    else
                    {
                        // The float goes through its invariant string so the limit text shows the
                        // short decimal form, such as 0.1 instead of 0.100000001490116.
                        double value = Convert.ToDouble(this.arrRangeData[0].BoundryValue.MinData.FloatMinValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        meterCDC.Limit1 = value.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    // A device-sourced Limit1 is converted back to an address string and the CDC
                    // is switched to device mode.
                    meterCDC.ValueDeviceMode_Limit1 = eMinMaxMode.E_DEVICE_MINMAX;
                    meterCDC.Limit1Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.arrRangeData[0].BoundryValue.MinData.MinDeviceInfo,
                                "WORD_R_RW");
                }
            }

            // Limit2 follows the same pattern, using bit 3 and entry 1.
            if (this.rangeDataStruct.NoOfDivision > 2)
            {
                if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 3))
                {
                    meterCDC.ValueDeviceMode_Limit2 = eMinMaxMode.E_VALUE_MINMAX;
                    if (eDataType.E_DT_FLOAT32 != meterCDC.DataType)
                    {
                        if (meterCDC.DataType == eDataType.E_DT_BIN16_PLUSMINUS)
                        {
                            meterCDC.Limit2 = ((long)this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                        else
                        {
                            meterCDC.Limit2 = ((int)this.arrRangeData[1].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                    }
                    else
                    {
                        double value = Convert.ToDouble(this.arrRangeData[1].BoundryValue.MinData.FloatMinValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        meterCDC.Limit2 = value.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    meterCDC.ValueDeviceMode_Limit2 = eMinMaxMode.E_DEVICE_MINMAX;
                    meterCDC.Limit2Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.arrRangeData[1].BoundryValue.MinData.MinDeviceInfo,
                                "WORD_R_RW");
                }
            }

            // Limit3 follows the same pattern, using bit 4 and entry 2.
            if (this.rangeDataStruct.NoOfDivision > 3)
            {
                if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 4))
                {
                    meterCDC.ValueDeviceMode_Limit3 = eMinMaxMode.E_VALUE_MINMAX;
                    if (eDataType.E_DT_FLOAT32 != meterCDC.DataType)
                    {
                        if (meterCDC.DataType == eDataType.E_DT_BIN16_PLUSMINUS)
                        {
                            meterCDC.Limit3 = ((long)this.arrRangeData[2].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                        else
                        {
                            meterCDC.Limit3 = ((int)this.arrRangeData[2].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                    }
                    else
                    {
                        double value = Convert.ToDouble(this.arrRangeData[2].BoundryValue.MinData.FloatMinValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        meterCDC.Limit3 = value.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    meterCDC.ValueDeviceMode_Limit3 = eMinMaxMode.E_DEVICE_MINMAX;
                    meterCDC.Limit3Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.arrRangeData[2].BoundryValue.MinData.MinDeviceInfo,
                                "WORD_R_RW");
                }
            }

            // Limit4 follows the same pattern, using bit 5 and entry 3, and applies only with five
            // ranges.
            if (this.rangeDataStruct.NoOfDivision > 4)
            {
                if (!BitOperations.GetBitAtPosition(this.actionDataRange1Struct.MeterCondition, 5))
                {
                    meterCDC.ValueDeviceMode_Limit4 = eMinMaxMode.E_VALUE_MINMAX;
                    if (eDataType.E_DT_FLOAT32 != meterCDC.DataType)
                    {
                        if (meterCDC.DataType == eDataType.E_DT_BIN16_PLUSMINUS)
                        {
                            meterCDC.Limit4 = ((long)this.arrRangeData[3].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                        else
                        {
                            meterCDC.Limit4 = ((int)this.arrRangeData[3].BoundryValue.MinData.NonFloatMinVal[0]).ToString();
                        }
                    }
                    else
                    {
                        double value = Convert.ToDouble(this.arrRangeData[3].BoundryValue.MinData.FloatMinValue[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        meterCDC.Limit4 = value.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    meterCDC.ValueDeviceMode_Limit4 = eMinMaxMode.E_DEVICE_MINMAX;
                    meterCDC.Limit4Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                this.arrRangeData[3].BoundryValue.MinData.MinDeviceInfo,
                                "WORD_R_RW");
                }
            }
        }

        /// <summary>
        /// Method Name : Clone
        /// This method cloned the Meter Serialization object
        /// </summary>
        /// <returns>Returns Meter Serialization object</returns>
        public object Clone()
        {
            // Shallow copy. Reference members such as the layer and range lists, the scale blocks,
            // the value wrappers and the arrays inside the struct fields are shared with the
            // original, so changing them through the clone changes this object too.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// This method to be use to set the Back up device infomation
        /// </summary>
        /// <param name="cdc"> passing the PartDataCDC</param>
        public override void SetBackupDeviceDataForPartLibrary(WindOINV3.CDC.PartDataCDC cdc)
        {
            // Runs only for part library objects that are past their first save. Each object that
            // can hold a device is handed to SetKeepDeviceForPartLibrary under its own key, and
            // GetBackupDeviceDataForPartLibrary uses the same keys.
            if (this.IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                this.SetKeepDeviceForPartLibrary<MeterSO>(
                    this,
                    cdc.KeepDeviceData);
                // The public fields are passed by ref so the helper can replace the union object
                // itself, not only its contents.
                this.SetKeepDeviceForPartLibrary<MAX_UNION_DATA>(
                    ref this.actionDataRange1Struct.Maximum.maxData,
                    cdc.KeepDeviceData,
                    "_Maximum.maxData");

                this.SetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                    ref this.actionDataRange1Struct.Minimum.minData,
                    cdc.KeepDeviceData,
                    "_Minimum.minData");

                this.SetKeepDeviceForPartLibrary<MAX_UNION_DATA>(
                    ref this.scaleDataStruct.MaxStruct.maxData,
                    cdc.KeepDeviceData,
                    "_MaxStruct.maxData");

                this.SetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                    ref this.scaleDataStruct.MinStruct.minData,
                    cdc.KeepDeviceData,
                    "_MinStruct.minData");

                // arrRangeData must not be null. SetData calls this method after SetRangeData has
                // built the list.
                for (int iCount = 0; iCount < this.arrRangeData.Count(); iCount++)
                {
                    // RANGEDATA_STRUCT2 is a class, so this local refers to the list's own entry.
                    RANGEDATA_STRUCT2 data = this.arrRangeData[iCount];
                    // Each entry's key ends with its index, for example "_boundryValue.minData0",
                    // "_boundryValue.minData1" and so on, so that boundaries are kept apart.
                    this.SetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                        ref data.boundryValue.minData,
                        cdc.KeepDeviceData,
                        "_boundryValue.minData" + iCount.ToString());
                    // Stores the same reference back, since the by-ref update has already reached
                    // the entry through the local.
                    this.arrRangeData[iCount] = data;
                }
            }
        }

        /// <summary>
        /// This method to be use to get the Back up device infomation
        /// </summary>
        /// <param name="cdc"> passing the PartDataCDC</param>
        public override void GetBackupDeviceDataForPartLibrary(WindOINV3.CDC.PartDataCDC cdc)
        {
            // Runs for every part library object, with no first-save test. GetData calls it before
            // the base GetData, so the kept devices are in the CDC by then.
            if (this.IsPartLibrary)
            {
                // Mirrors SetBackupDeviceDataForPartLibrary with the same keys. Here the objects
                // are passed by value and the CDC's KeepDeviceData by ref.
                this.GetKeepDeviceForPartLibrary<MeterSO>(
                    this,
                    ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary<MAX_UNION_DATA>(
                    this.actionDataRange1Struct.Maximum.maxData,
                    ref cdc.KeepDeviceData,
                    "_Maximum.maxData");

                this.GetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                    this.actionDataRange1Struct.Minimum.minData,
                    ref cdc.KeepDeviceData,
                    "_Minimum.minData");

                this.GetKeepDeviceForPartLibrary<MAX_UNION_DATA>(
                    this.scaleDataStruct.MaxStruct.maxData,
                    ref cdc.KeepDeviceData,
                    "_MaxStruct.maxData");

                this.GetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                    this.scaleDataStruct.MinStruct.minData,
                    ref cdc.KeepDeviceData,
                    "_MinStruct.minData");

                // Needs arrRangeData to exist, which Read provides before GetData runs. The index
                // suffix in each key matches the one SetBackupDeviceDataForPartLibrary used.
                for (int iCount = 0; iCount < this.arrRangeData.Count(); iCount++)
                {
                    RANGEDATA_STRUCT2 data = this.arrRangeData[iCount];
                    this.GetKeepDeviceForPartLibrary<MIN_UNION_DATA>(
                        data.boundryValue.minData,
                        ref cdc.KeepDeviceData,
                        "_boundryValue.minData" + iCount.ToString());
                    // Stores the same entry reference back, so the list is left as it was.
                    this.arrRangeData[iCount] = data;
                }
            }
        }
        #endregion
    }
}
