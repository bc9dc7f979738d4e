/*
 * Models a bar chart screen part as nested record types and turns it into a fixed binary layout
 * and back. WriteData and ReadData walk the same ranges in the same order: base and trigger data,
 * the header with part name and comment, action ranges 1 and 2, the flange and layer data, one
 * block per graph, the scale, the label text and a second scale block. Flag bits that appear early
 * in the stream decide whether each later max, min and origin slot holds device data, two floats
 * or two unsigned integers. GetSize adds up the same layout, padding the part name and the label
 * text to a multiple of 4.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.ProjectDB;
    using WindLDR.Globals;
    using WindOINV3.RepManager.RepresentationClasses;

    using System.Collections.Generic;
    using WindOINV3.CDC;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;

    using EntityType = WindOINV3.CDC.eEntityType;
    using WindOINV4.VersionUpBase.Enums;


    /// <summary>
    /// Holds every range of one bar chart part as protected state that derived part classes share.
    /// The constructor gives each range its defaults. WriteData emits these fields, ReadData
    /// overwrites them and GetSize measures them, so a field added to one of the three needs
    /// matching changes in the other two or the sizes and offsets stop agreeing.
    /// </summary>
    public class BarChartSOBase : PDContact2SOBase
    {
        #region Variable Declaration
        /// <summary>
        /// Worth 10; in this class it is the default RevisionNo of a newly built header range.
        /// </summary>
        protected const int MAX_ROWS = 10;

        #region Sub Structure

        /// <summary>
        /// Header range as a value type. Because it is held in a field, statements such as
        /// headerRangeStruct.PartNo = x change the stored value in place. Any copy of the struct
        /// still shares the same ArrDummy array instance with the original.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// First header byte. The constructor sets it to the marshaled size of the struct, and
            /// ReadData replaces it with the stored byte.
            /// </summary>
            private byte headerSize;
            public byte HeaderSize
            {
                get { return headerSize; }
                set { headerSize = value; }
            }

            private byte partID;
            public byte PartID
            {
                get { return partID; }
                set { partID = value; }
            }

            /// <summary>
            /// Part number that SetPartsLinkData forwards to the base class.
            /// </summary>
            private short partNo;
            public short PartNo
            {
                get { return partNo; }
                set { partNo = value; }
            }

            /// <summary>
            /// Written as a short. SetCurrentMode changes it, and the new value reaches the stream
            /// at the next WriteData.
            /// </summary>
            private short currentMode;
            public short CurrentMode
            {
                get { return currentMode; }
                set { currentMode = value; }
            }

            /// <summary>
            /// Defaults to MAX_ROWS (10) in a new header. ReadData overwrites it with the value
            /// from the stream.
            /// </summary>
            private short revisionNo;
            public short RevisionNo
            {
                get { return revisionNo; }
                set { revisionNo = value; }
            }

            private byte dummy;
            public byte Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            /// <summary>
            /// ByValArray with SizeConst 3 makes Marshal.SizeOf count this array as three inline
            /// bytes, and the constructor's HeaderSize calculation depends on that.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private byte[] arrDummy;
            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            /// <summary>
            /// The flag argument is ignored; it only gives the struct a constructor that can assign
            /// defaults. Every field must be assigned before Marshal.SizeOf(this) at the end can
            /// box the value.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0;
                // A new header starts with the fixed part identifier 51. ReadData replaces it with
                // the byte stored in the stream.
                this.partID = 51;
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = MAX_ROWS;
                this.dummy = 0;
                this.arrDummy = new byte[3];

                // Computed last, once every field holds a value. The marshaled fields take
                // 1+1+2+2+2+1+3 = 12 bytes, and with 2-byte alignment no padding is added. GetSize
                // adds the same 12 bytes for the header fields.
                this.headerSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Holds a maximum value in three alternative forms: two floats, two unsigned integers or a
        /// device reference. WriteData and ReadData use one form, chosen by flag bits, and the
        /// other two keep whatever they last held. Both serializers index [0] and [1] of the arrays
        /// without checks, so replacing an array with a shorter one makes them throw.
        /// </summary>
        public class MAX_UNION_DATA
        {
            private float[] floatMaxVal;
            public float[] FloatMaxVal
            {
                get { return floatMaxVal; }
                set { floatMaxVal = value; }
            }

            private uint[] nonFloatMaxVal;
            public uint[] NonFloatMaxVal
            {
                get { return nonFloatMaxVal; }
                set { nonFloatMaxVal = value; }
            }

            private DEVICE_STRUCT maxDeviceInfo;
            public DEVICE_STRUCT MaxDeviceInfo
            {
                get { return maxDeviceInfo; }
                set { maxDeviceInfo = value; }
            }

            /// <summary>
            /// Allocates both two-entry arrays and a device built with DEVICE_STRUCT(true), so the
            /// form the flags pick is ready on a new object.
            /// </summary>
            public MAX_UNION_DATA(bool dummy)
            {
                this.floatMaxVal = new float[2];
                this.NonFloatMaxVal = new uint[2];
                this.maxDeviceInfo = new DEVICE_STRUCT(true);
            }
        }

        /// <summary>
        /// Wraps one MAX_UNION_DATA and creates it at once, so chains such as
        /// MaxStruct.MaxData.FloatMaxVal[0] do not meet a null on a newly built object.
        /// </summary>
        public class MAX_STRUCT
        {
            private MAX_UNION_DATA maxData;
            public MAX_UNION_DATA MaxData
            {
                get { return maxData; }
                set { maxData = value; }
            }

            public MAX_STRUCT(bool dummy)
            {
                this.maxData = new MAX_UNION_DATA(true);
            }
        }

        /// <summary>
        /// Minimum-value counterpart of MAX_UNION_DATA, with the same three alternative forms and
        /// the same two-entry arrays.
        /// </summary>
        public class MIN_UNION_DATA
        {
            private float[] floatMinVal;
            public float[] FloatMinVal
            {
                get { return floatMinVal; }
                set { floatMinVal = value; }
            }

            private uint[] nonFloatMinVal;
            public uint[] NonFloatMinVal
            {
                get { return nonFloatMinVal; }
                set { nonFloatMinVal = value; }
            }

            private DEVICE_STRUCT minDeviceInfo;
            public DEVICE_STRUCT MinDeviceInfo
            {
                get { return minDeviceInfo; }
                set { minDeviceInfo = value; }
            }

            public MIN_UNION_DATA(bool dummy)
            {
                this.floatMinVal = new float[2];
                this.nonFloatMinVal = new uint[2];
                this.minDeviceInfo = new DEVICE_STRUCT(true);
            }
        }

        /// <summary>
        /// Wraps one MIN_UNION_DATA and creates it at once, so serializing a new object does not
        /// hit a null.
        /// </summary>
        public class MIN_STRUCT
        {
            private MIN_UNION_DATA minData;
            public MIN_UNION_DATA MinData
            {
                get { return minData; }
                set { minData = value; }
            }

            public MIN_STRUCT(bool dummy)
            {
                this.minData = new MIN_UNION_DATA(true);
            }
        }

        /// <summary>
        /// Origin value in the same three forms. It appears once, in action range 1, and GetSize
        /// reserves 8 bytes for it.
        /// </summary>
        public class ORIGIN_UNION_DATA
        {
            private float[] floatOriginVal;
            public float[] FloatOriginVal
            {
                get { return floatOriginVal; }
                set { floatOriginVal = value; }
            }

            private uint[] nonFloatOriginVal;
            public uint[] NonFloatOriginVal
            {
                get { return nonFloatOriginVal; }
                set { nonFloatOriginVal = value; }
            }

            private DEVICE_STRUCT originDeviceInfo;
            public DEVICE_STRUCT OriginDeviceInfo
            {
                get { return originDeviceInfo; }
                set { originDeviceInfo = value; }
            }

            public ORIGIN_UNION_DATA(bool dummy)
            {
                this.floatOriginVal = new float[2];
                this.nonFloatOriginVal = new uint[2];
                this.originDeviceInfo = new DEVICE_STRUCT(true);
            }
        }

        /// <summary>
        /// Wraps one ORIGIN_UNION_DATA and creates it at once, like MAX_STRUCT and MIN_STRUCT.
        /// </summary>
        public class ORIGIN_STRUCT
        {
            private ORIGIN_UNION_DATA originData;
            public ORIGIN_UNION_DATA OriginData
            {
                get { return originData; }
                set { originData = value; }
            }

            public ORIGIN_STRUCT(bool dummy)
            {
                this.originData = new ORIGIN_UNION_DATA(true);
            }
        }

        /// <summary>
        /// Fixed fields of the label block. It is a class, so the LabelDataStruct getter returns a
        /// reference that callers can modify. WriteData emits the fields in declaration order up to
        /// TextID, which makes 28 bytes, and then writes the outer labelText.
        /// </summary>
        public class LABELDATA_STRUCT
        {
            private short totalByte;
            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }

            /// <summary>
            /// A public field rather than a property. The serializers read and assign it directly.
            /// </summary>
            public byte DisplayPosition;

            private byte justification;
            public byte Justification
            {
                get { return justification; }
                set { justification = value; }
            }

            /// <summary>
            /// Four bytes. The constructor allocates exactly four, and both serializers index [0]
            /// through [3].
            /// </summary>
            private byte[] arrDummy;
            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            private short dummy1;
            public short Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            private short dummy2;
            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            private byte labelColor;
            public byte LabelColor
            {
                get { return labelColor; }
                set { labelColor = value; }
            }

            private byte dummy3;
            public byte Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }

            private byte dummy4;
            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }

            private byte size;
            public byte Size
            {
                get { return size; }
                set { size = value; }
            }

            private byte fontType;
            public byte FontType
            {
                get { return fontType; }
                set { fontType = value; }
            }

            private byte dummy5;
            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }

            private byte dummy6;
            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }

            private byte dummy7;
            public byte Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }

            private byte dummy8;
            public byte Dummy8
            {
                get { return dummy8; }
                set { dummy8 = value; }
            }

            private byte dummy9;
            public byte Dummy9
            {
                get { return dummy9; }
                set { dummy9 = value; }
            }

            private byte rotation;
            public byte Rotation
            {
                get { return rotation; }
                set { rotation = value; }
            }

            private byte dummy10;
            public byte Dummy10
            {
                get { return dummy10; }
                set { dummy10 = value; }
            }

            private byte switchLanguage;
            public byte SwitchLanguage
            {
                get { return switchLanguage; }
                set { switchLanguage = value; }
            }

            private byte dummy11;
            public byte Dummy11
            {
                get { return dummy11; }
                set { dummy11 = value; }
            }

            private short textID;
            public short TextID
            {
                get { return textID; }
                set { textID = value; }
            }

            /// <summary>
            /// This string is not part of the stream produced here. WriteData and ReadData carry
            /// the label text in the outer labelText field.
            /// </summary>
            private string labelString;
            public string LabelString
            {
                get { return labelString; }
                set { labelString = value; }
            }

            /// <summary>
            /// Several defaults are nonzero: Justification, Size, FontType and TextID start at 1,
            /// Dummy3 at 0xF8, and Dummy6, Dummy7 and Dummy9 at 1. WriteData emits these values
            /// unchanged unless something sets the fields first.
            /// </summary>
            public LABELDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0;
                this.DisplayPosition = 0;
                this.justification = 1;
                this.arrDummy = new byte[4];
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.labelColor = 0;
                this.dummy3 = 0xF8;
                this.dummy4 = 0;
                this.size = 1;
                // FontType also chooses the font index. ReadData takes the label text encoding
                // from that index, and GetSize uses it to measure the text.
                this.fontType = 1;
                this.dummy5 = 0;
                this.dummy6 = 1;
                this.dummy7 = 1;
                this.dummy8 = 0;
                this.dummy9 = 1;
                this.rotation = 0;
                this.dummy10 = 0;
                this.switchLanguage = 0;
                this.dummy11 = 0;
                this.textID = 1;
                this.labelString = string.Empty;
            }
        }

        /// <summary>
        /// Scale block. Its max and min are written as floats or unsigned integers according to the
        /// DataType byte of action range 1, never as device data. Changing DataType therefore
        /// changes how these stored values are read back.
        /// </summary>
        public class SCALEDATA_STRUCT
        {
            private short totalByte;
            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }

            /// <summary>
            /// A public field that the serializers read and assign directly, like DisplayPosition
            /// in the label block.
            /// </summary>
            public byte DisplayScale;

            private byte noOfMajorDivision;
            public byte NoOfMajorDivision
            {
                get { return noOfMajorDivision; }
                set { noOfMajorDivision = value; }
            }

            private byte noOfSubDivision;
            public byte NoOfSubDivision
            {
                get { return noOfSubDivision; }
                set { noOfSubDivision = value; }
            }

            private byte scaleColor;
            public byte ScaleColor
            {
                get { return scaleColor; }
                set { scaleColor = value; }
            }

            private byte textSize;
            public byte TextSize
            {
                get { return textSize; }
                set { textSize = value; }
            }

            /// <summary>
            /// A one-byte revision in this block, unlike the short RevisionNo of the header range.
            /// </summary>
            private byte revisionNo;
            public byte RevisionNo
            {
                get { return revisionNo; }
                set { revisionNo = value; }
            }

            /// <summary>
            /// WriteData and ReadData here use only the FloatMaxVal or NonFloatMaxVal array of this
            /// wrapper. Its MaxDeviceInfo is not serialized for the scale.
            /// </summary>
            private MAX_STRUCT maxStruct;
            public MAX_STRUCT MaxStruct
            {
                get { return maxStruct; }
                set { maxStruct = value; }
            }

            /// <summary>
            /// Only the float or unsigned-integer form of this minimum is serialized, chosen by the
            /// same DataType test as the maximum.
            /// </summary>
            private MIN_STRUCT minStruct;
            public MIN_STRUCT MinStruct
            {
                get { return minStruct; }
                set { minStruct = value; }
            }

            private byte gridType;
            public byte GridType
            {
                get { return gridType; }
                set { gridType = value; }
            }

            private byte gridColor;
            public byte GridColor
            {
                get { return gridColor; }
                set { gridColor = value; }
            }

            private byte noOfLabel;
            public byte NoOfLabel
            {
                get { return noOfLabel; }
                set { noOfLabel = value; }
            }

            private byte dummy2;
            public byte Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            /// <summary>
            /// Starts with one major and one sub division, text size 3, revision 1 and one label. A
            /// new part writes these nonzero defaults unchanged.
            /// </summary>
            public SCALEDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0;
                this.DisplayScale =     0;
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
        }

        /// <summary>
        /// Main settings range of the chart. DataTypeFlag and DataType come before the max, min and
        /// origin slots in the stream because their bits decide the form of each slot.
        /// SetMaxMinRptBlink likewise comes before MaxUnion and MinUnion. Together with the report
        /// device, WriteData and GetSize treat this range as 84 bytes.
        /// </summary>
        public class ACTIONDATARANGE1_STRUCT
        {
            private int flangeDataPtr;
            public int FlangeDataPtr
            {
                get { return flangeDataPtr; }
                set { flangeDataPtr = value; }
            }
            private int dummy2;
            public int Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            private int advanceDataPtr;
            public int AdvanceDataPtr
            {
                get { return advanceDataPtr; }
                set { advanceDataPtr = value; }
            }

            private int dummy3;
            public int Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }

            private byte dummy4;
            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }

            private byte dummy5;
            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }

            /// <summary>
            /// Holds the LayerOrderFrontBackBase value that UpdateLayerOrder casts to a byte and
            /// GetLayerOrder casts back.
            /// </summary>
            private byte layerFlg;
            public byte LayerFlg
            {
                get { return layerFlg; }
                set { layerFlg = value; }
            }

            /// <summary>
            /// The bits at positions 0, 1 and 2, as BitOperations.GetBitAtPosition numbers them,
            /// make the min, max and origin slots device references.
            /// </summary>
            private byte dataTypeFlag;
            public byte DataTypeFlag
            {
                get { return dataTypeFlag; }
                set { dataTypeFlag = value; }
            }

            /// <summary>
            /// ReadData reads exactly this many graph blocks and GetSize multiplies it by 32, but
            /// WriteData loops over lstGraphData1Struct.Count. Keep it equal to that count. As a
            /// byte it allows at most 255 graphs.
            /// </summary>
            private byte graphNo;
            public byte GraphNo
            {
                get { return graphNo; }
                set { graphNo = value; }
            }

            private byte graphType;
            public byte GraphType
            {
                get { return graphType; }
                set { graphType = value; }
            }

            /// <summary>
            /// If the bits at positions 0 to 3 read true, false, true, true, every non-device value
            /// slot is two floats, including the scale max and min. Any other pattern makes those
            /// slots two unsigned integers.
            /// </summary>
            private byte dataType;
            public byte DataType
            {
                get { return dataType; }
                set { dataType = value; }
            }

            private byte plateColor;
            public byte PlateColor
            {
                get { return plateColor; }
                set { plateColor = value; }
            }

            private MAX_STRUCT maxStruct;
            public MAX_STRUCT MaxStruct
            {
                get { return maxStruct; }
                set { maxStruct = value; }
            }

            private MIN_STRUCT minStruct;
            public MIN_STRUCT MinStruct
            {
                get { return minStruct; }
                set { minStruct = value; }
            }

            private ORIGIN_STRUCT originStruct;
            public ORIGIN_STRUCT OriginStruct
            {
                get { return originStruct; }
                set { originStruct = value; }
            }

            private short graphPointX1;
            public short GraphPointX1
            {
                get { return graphPointX1; }
                set { graphPointX1 = value; }
            }

            private short graphPointY1;
            public short GraphPointY1
            {
                get { return graphPointY1; }
                set { graphPointY1 = value; }
            }

            private short graphPointX2;
            public short GraphPointX2
            {
                get { return graphPointX2; }
                set { graphPointX2 = value; }
            }

            private short graphPointY2;
            public short GraphPointY2
            {
                get { return graphPointY2; }
                set { graphPointY2 = value; }
            }

            /// <summary>
            /// The bit at position 2 makes MaxUnion and MinUnion device references together. No
            /// other bit of this byte is tested in this class.
            /// </summary>
            private byte setMaxMinRptBlink;
            public byte SetMaxMinRptBlink
            {
                get { return setMaxMinRptBlink; }
                set { setMaxMinRptBlink = value; }
            }

            /// <summary>
            /// One byte in this layout, written right after SetMaxMinRptBlink.
            /// </summary>
            private byte passwordGroup;
            public byte PasswordGroup
            {
                get { return passwordGroup; }
                set { passwordGroup = value; }
            }

            /// <summary>
            /// Two bytes. The constructor allocates exactly two, and both serializers index [0] and
            /// [1].
            /// </summary>
            private byte[] arrDummy;
            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            /// <summary>
            /// A second max value, separate from MaxStruct. It is written after the padding bytes
            /// and before the report device.
            /// </summary>
            private MAX_UNION_DATA maxUnion;
            public MAX_UNION_DATA MaxUnion
            {
                get { return maxUnion; }
                set { maxUnion = value; }
            }

            private MIN_UNION_DATA minUnion;
            public MIN_UNION_DATA MinUnion
            {
                get { return minUnion; }
                set { minUnion = value; }
            }

            /// <summary>
            /// Allocates the nested wrappers, the unions and the two-byte ArrDummy, so WriteData
            /// can index all of them on a new object.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.flangeDataPtr = 0;
                this.dummy2 = 0;
                this.advanceDataPtr = 0;
                this.dummy3 = 0;
                this.dummy4 = 0;
                this.dummy5 = 0;
                this.layerFlg = 0;
                this.dataTypeFlag = 0;
                this.graphNo = 0;
                this.graphType = 0;
                this.dataType = 0;
                this.plateColor = 0;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.originStruct = new ORIGIN_STRUCT(true);
                this.graphPointX1 = 0;
                this.graphPointY1 = 0;
                this.graphPointX2 = 0;
                this.graphPointY2 = 0;
                this.setMaxMinRptBlink = 0;
                this.passwordGroup = 0;
                this.arrDummy = new byte[2];
                this.maxUnion = new MAX_UNION_DATA(true);
                this.minUnion = new MIN_UNION_DATA(true);
            }
        }

        /// <summary>
        /// An alternative layout of action range 1. Where the other layout has the single
        /// PasswordGroup byte, this one has a Dummy6 byte, a two-byte PasswordGroupDisplay and a
        /// two-byte Dummy7 array. WriteData and ReadData in this class use ACTIONDATARANGE1_STRUCT.
        /// </summary>
        public class ACTIONDATARANGE1_STRUCT_NEW
        {
            private int flangeDataPtr;
            public int FlangeDataPtr
            {
                get { return flangeDataPtr; }
                set { flangeDataPtr = value; }
            }

            private int dummy2;
            public int Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            private int advanceDataPtr;
            public int AdvanceDataPtr
            {
                get { return advanceDataPtr; }
                set { advanceDataPtr = value; }
            }

            private int dummy3;
            public int Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }

            private byte dummy4;
            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }

            private byte dummy5;
            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }

            private byte layerFlg;
            public byte LayerFlg
            {
                get { return layerFlg; }
                set { layerFlg = value; }
            }

            private byte dataTypeFlag;
            public byte DataTypeFlag
            {
                get { return dataTypeFlag; }
                set { dataTypeFlag = value; }
            }

            private byte graphNo;
            public byte GraphNo
            {
                get { return graphNo; }
                set { graphNo = value; }
            }

            private byte graphType;
            public byte GraphType
            {
                get { return graphType; }
                set { graphType = value; }
            }

            private byte dataType;
            public byte DataType
            {
                get { return dataType; }
                set { dataType = value; }
            }

            private byte plateColor;
            public byte PlateColor
            {
                get { return plateColor; }
                set { plateColor = value; }
            }

            private MAX_STRUCT maxStruct;
            public MAX_STRUCT MaxStruct
            {
                get { return maxStruct; }
                set { maxStruct = value; }
            }

            private MIN_STRUCT minStruct;
            public MIN_STRUCT MinStruct
            {
                get { return minStruct; }
                set { minStruct = value; }
            }

            private ORIGIN_STRUCT originStruct;
            public ORIGIN_STRUCT OriginStruct
            {
                get { return originStruct; }
                set { originStruct = value; }
            }

            private short graphPointX1;
            public short GraphPointX1
            {
                get { return graphPointX1; }
                set { graphPointX1 = value; }
            }

            private short graphPointY1;
            public short GraphPointY1
            {
                get { return graphPointY1; }
                set { graphPointY1 = value; }
            }

            private short graphPointX2;
            public short GraphPointX2
            {
                get { return graphPointX2; }
                set { graphPointX2 = value; }
            }

            private short graphPointY2;
            public short GraphPointY2
            {
                get { return graphPointY2; }
                set { graphPointY2 = value; }
            }

            private byte setMaxMinRptBlink;
            public byte SetMaxMinRptBlink
            {
                get { return setMaxMinRptBlink; }
                set { setMaxMinRptBlink = value; }
            }

            private byte dummy6;
            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }

            /// <summary>
            /// Sixteen-bit counterpart of the byte PasswordGroup in ACTIONDATARANGE1_STRUCT.
            /// </summary>
            private ushort passwordGroupDisplay;
            public ushort PasswordGroupDisplay
            {
                get { return passwordGroupDisplay; }
                set { passwordGroupDisplay = value; }
            }

            /// <summary>
            /// SizeConst 2 tells marshaling to treat this array as two inline bytes, matching the
            /// constructor's allocation.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private byte[] dummy7;
            public byte[] Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }

            private byte[] arrDummy;
            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            private MAX_UNION_DATA maxUnion;
            public MAX_UNION_DATA MaxUnion
            {
                get { return maxUnion; }
                set { maxUnion = value; }
            }

            private MIN_UNION_DATA minUnion;
            public MIN_UNION_DATA MinUnion
            {
                get { return minUnion; }
                set { minUnion = value; }
            }

            public ACTIONDATARANGE1_STRUCT_NEW(bool dummy)
            {
                this.flangeDataPtr = 0;
                this.dummy2 = 0;
                this.advanceDataPtr = 0;
                this.dummy3 = 0;
                this.dummy4 = 0;
                this.dummy5 = 0;
                this.layerFlg = 0;
                this.dataTypeFlag = 0;
                this.graphNo = 0;
                this.graphType = 0;
                this.dataType = 0;
                this.plateColor = 0;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.originStruct = new ORIGIN_STRUCT(true);
                this.graphPointX1 = 0;
                this.graphPointY1 = 0;
                this.graphPointX2 = 0;
                this.graphPointY2 = 0;
                this.setMaxMinRptBlink = 0;
                this.dummy6 = 0;
                this.passwordGroupDisplay = 0;
                this.dummy7 = new byte[2];
                this.arrDummy = new byte[2];
                this.maxUnion = new MAX_UNION_DATA(true);
                this.minUnion = new MIN_UNION_DATA(true);
            }
        }

        /// <summary>
        /// Two shorts, 4 bytes in the stream, written right after the report device. The struct has
        /// no constructor, so both fields start at zero.
        /// </summary>
        protected struct ACTIONDATARANGE2_STRUCT
        {
            private short spaceBetweenBars;
            public short SpaceBetweenBars
            {
                get { return spaceBetweenBars; }
                set { spaceBetweenBars = value; }
            }

            private short graphHeight;
            public short GraphHeight
            {
                get { return graphHeight; }
                set { graphHeight = value; }
            }
        }

        /// <summary>
        /// First 4 bytes of each graph block: one size byte and three padding bytes. Entries in the
        /// list are copies, so changing one means reading it out, modifying it and storing it back;
        /// lstGraphData1Struct[i].StructureSize = x does not compile.
        /// </summary>
        protected struct GRAPHDATA1_STRUCT
        {
            private byte structureSize;
            public byte StructureSize
            {
                get { return structureSize; }
                set { structureSize = value; }
            }

            private byte[] arrDummy;
            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            /// <summary>
            /// Allocates the three-byte array. A default-constructed value has a null ArrDummy, and
            /// WriteData would throw when it indexes [0].
            /// </summary>
            public GRAPHDATA1_STRUCT(bool dummy)
            {
                this.structureSize = 0;
                this.arrDummy = new byte[3];
            }
        }

        /// <summary>
        /// Last 20 bytes of each graph block: the display point (2+2), the normal colors, padding
        /// and pattern (4), a 4-byte integer, the data-over colors, padding and pattern (4) and
        /// another 4-byte integer. With the 4 bytes of GRAPHDATA1_STRUCT and 8 for the reference
        /// device, a block comes to 32 bytes, the figure GetSize uses.
        /// </summary>
        protected struct GRAPHDATA2_STRUCT
        {
            private short displayPointX;
            public short DisplayPointX
            {
                get { return displayPointX; }
                set { displayPointX = value; }
            }

            private short displayPointY;
            public short DisplayPointY
            {
                get { return displayPointY; }
                set { displayPointY = value; }
            }

            private byte normalFgColor;
            public byte NormalFgColor
            {
                get { return normalFgColor; }
                set { normalFgColor = value; }
            }

            private byte normalBgColor;
            public byte NormalBgColor
            {
                get { return normalBgColor; }
                set { normalBgColor = value; }
            }

            private byte dummy1;
            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            private byte normalPattern;
            public byte NormalPattern
            {
                get { return normalPattern; }
                set { normalPattern = value; }
            }

            /// <summary>
            /// Four bytes written as one unsigned integer between the normal and data-over color
            /// groups.
            /// </summary>
            private uint dummy1Struct;
            public uint Dummy1Struct
            {
                get { return dummy1Struct; }
                set { dummy1Struct = value; }
            }

            private byte dataOverFgColor;
            public byte DataOverFgColor
            {
                get { return dataOverFgColor; }
                set { dataOverFgColor = value; }
            }

            private byte dataOverBgColor;
            public byte DataOverBgColor
            {
                get { return dataOverBgColor; }
                set { dataOverBgColor = value; }
            }

            private byte dummy2;
            public byte Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            private byte dataOverPattern;
            public byte DataOverPattern
            {
                get { return dataOverPattern; }
                set { dataOverPattern = value; }
            }

            private uint dummy2Struct;
            public uint Dummy2Struct
            {
                get { return dummy2Struct; }
                set { dummy2Struct = value; }
            }

            /// <summary>
            /// Zeroes every field. ReadData calls it to start each block before filling in the
            /// stored values.
            /// </summary>
            public GRAPHDATA2_STRUCT(bool dummy)
            {
                this.displayPointX = 0;
                this.displayPointY = 0;
                this.normalFgColor = 0;
                this.normalBgColor = 0;
                this.dummy1 = 0;
                this.normalPattern = 0;
                this.dummy1Struct = 0;
                this.dataOverFgColor = 0;
                this.dataOverBgColor = 0;
                this.dummy2 = 0;
                this.dataOverPattern = 0;
                this.dummy2Struct = 0;
            }
        }

        #endregion

        /// <summary>
        /// Header Range of Bar Chart Display Table
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;

        /// <summary>
        /// Action Data Range of Bar Chart Display Table
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;

        /// <summary>
        /// Spacing and height pair that WriteData emits right after the report device of action
        /// range 1.
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;

        /// <summary>
        /// Data relating to a Library Screen Group
        /// </summary>
        protected LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

        /// <summary>
        /// Report Device
        /// </summary>
        protected DEVICE_STRUCT reportDeviceStruct;

        /// <summary>
        /// Defines detailed data for the Flange Structure
        /// </summary>
        protected FLANGEDATA_STRUCT flangeDataStruct;

        /// <summary>
        /// The three graph lists move in step: entry i of lstGraphData1Struct, lstReferenceDevice
        /// and lstGraphData2Struct together form graph block i. WriteData indexes the other two
        /// lists by the count of this one, so all three need the same length.
        /// </summary>
        protected List<GRAPHDATA1_STRUCT> lstGraphData1Struct;

        /// <summary>
        /// Reference device of each graph, written between the two halves of its block.
        /// </summary>
        protected List<DEVICE_STRUCT> lstReferenceDevice;

        protected List<GRAPHDATA2_STRUCT> lstGraphData2Struct;

        /// <summary>
        /// Defines detailed data for the Scale Structure
        /// </summary>
        protected SCALEDATA_STRUCT scaleDataStruct;

        /// <summary>
        /// Defines detailed Label data 
        /// </summary>
        protected LABELDATA_STRUCT labelDataStruct;

        /// <summary>
        /// The label text that is actually serialized. Its encoded byte length drives the second
        /// padding calculation in GetSize.
        /// </summary>
        protected string labelText;

        /// <summary>
        /// Defines detail info on the 2nd Scale
        /// </summary>
        protected SCALEDATA2_STRUCT scaleData2Struct;
        #endregion
        #region GraphType
        /// <summary>
        /// Byte values 1 through 4 that code can compare with, or assign to,
        /// actionDataRange1Struct.GraphType.
        /// </summary>
        protected const byte GRAPH_TYPE_HORIZONTAL_BAR_DS = 1;
        protected const byte GRAPH_TYPE_VERTICAL_BAR_DS = 2;
        protected const byte GRAPH_TYPE_HORIZONTAL_PEAK_DS = 3;
        protected const byte GRAPH_TYPE_VERTICAL_PEAK_DS = 4;
        #endregion

        /// <summary>
        /// Read-only property, but it returns a class reference, so callers can still change the
        /// label fields that WriteData emits.
        /// </summary>
        public LABELDATA_STRUCT LabelDataStruct
        {
            get { return labelDataStruct; }
        }

        /// <summary>
        /// Encoding for the label text. It starts as Encoding.Default, and ReadData replaces it
        /// using the label's font index. WriteData then passes whatever encoding the last ReadData
        /// chose; an object that was never read uses Encoding.Default.
        /// </summary>
        protected System.Text.Encoding enc = Encoding.Default;
        #region Constructor
        /// <summary>
        /// Builds every range with its defaults and creates empty graph lists. A new part has
        /// GraphNo 0 and writes no graph blocks until the lists and GraphNo are filled together.
        /// </summary>
        public BarChartSOBase()
        {
            // Must use the bool constructor. A default HEADERRANGE_STRUCT has a null ArrDummy and
            // a HeaderSize of 0, and WriteData would throw on ArrDummy[0].
            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);
            this.actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
            this.reportDeviceStruct = new DEVICE_STRUCT(true);
            // The parameterless struct creation leaves SpaceBetweenBars and GraphHeight at zero.
            this.actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT();
            this.flangeDataStruct = new FLANGEDATA_STRUCT(true);
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();
            this.lstReferenceDevice = new List<DEVICE_STRUCT>();
            this.scaleDataStruct = new SCALEDATA_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            this.labelDataStruct = new LABELDATA_STRUCT(true);
            this.labelText = string.Empty;
            this.scaleData2Struct = new SCALEDATA2_STRUCT(true);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Writes the base data, the trigger data and then every range in a fixed order that
        /// ReadData reads back field by field. Adding, removing or reordering a write here needs
        /// the same change in ReadData and GetSize. Otherwise every later field is read from the
        /// wrong offset and the reported size no longer matches.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data comes first, in the same position as base.ReadData in ReadData and
            // base.GetSize in GetSize.
            base.WriteData(bw);
            // Trigger data sits before the header. It pairs with ReadTriggerData in ReadData and
            // GetTriggerObjectSize in GetSize.
            this.WriteTriggerData(ref bw);

            //Begin Write Header Range Data
            bw.WriteByte(this.headerRangeStruct.HeaderSize);
            bw.WriteByte(this.headerRangeStruct.PartID);
            bw.WriteShort(this.headerRangeStruct.PartNo);
            bw.WriteShort(this.headerRangeStruct.CurrentMode);
            bw.WriteShort(this.headerRangeStruct.RevisionNo);
            bw.WriteByte(this.headerRangeStruct.Dummy);

            bw.WriteByte(this.headerRangeStruct.ArrDummy[0]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[1]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[2]);

            // The part name and the comment follow the 12 fixed header bytes. GetSize pads the
            // name to the next multiple of 4 above its byte length.
            bw.WriteString(this.m_sPartsName);

            //Write comment
            bw.WriteString(this.m_sComment);

            //Begin Write Action Data Range1 data
            bw.WriteInt(this.actionDataRange1Struct.FlangeDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.Dummy2);
            bw.WriteInt(this.actionDataRange1Struct.AdvanceDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.Dummy3);

            bw.WriteByte(this.actionDataRange1Struct.Dummy4);
            bw.WriteByte(this.actionDataRange1Struct.Dummy5);
            bw.WriteByte(this.actionDataRange1Struct.LayerFlg);
            bw.WriteByte(this.actionDataRange1Struct.DataTypeFlag);

            bw.WriteByte(this.actionDataRange1Struct.GraphNo);
            bw.WriteByte(this.actionDataRange1Struct.GraphType);
            bw.WriteByte(this.actionDataRange1Struct.DataType);
            bw.WriteByte(this.actionDataRange1Struct.PlateColor);

            // The flags are taken from the two bytes just written, and ReadData computes them with
            // the same conditions. Positions 0, 1 and 2 of DataTypeFlag choose device form for the
            // min, max and origin slots respectively.
            bool deviceRefBit7 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 0);
            bool deviceRefBit6 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 1);
            bool deviceRefBit5 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 2);

            // Float form needs positions 0 to 3 of DataType to read true, false, true, true. For
            // example, with positions 0, 2 and 3 set and position 1 clear, each non-device slot is
            // two floats. Setting position 1 as well switches every such slot to two unsigned
            // integers.
            bool floatBit7 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 0);
            bool floatBit6 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 1);
            bool leftFullBit5 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 2);
            bool bitsBit4 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 3);

            // Device form takes precedence over the float test, and each slot is decided
            // separately. For example, with only the max device bit set, the min and origin slots
            // still follow the DataType pattern.
            if (deviceRefBit6) // MaxDevice
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0]);
                bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[1]);
            }
            else
            {
                bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1]);
            }

            if (deviceRefBit7) // MinDevice
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0]);
                bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[1]);
            }
            else
            {
                bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0]);
                bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1]);
            }

            if (deviceRefBit5) // OriginDevice
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0]);
                bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[1]);
            }
            else
            {
                bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0]);
                bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1]);
            }

            // The four corner coordinates are written as shorts, 8 bytes in all.
            bw.WriteShort(this.actionDataRange1Struct.GraphPointX1);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointY1);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointX2);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointY2);

            bw.WriteByte(this.actionDataRange1Struct.SetMaxMinRptBlink);
            bw.WriteByte(this.actionDataRange1Struct.PasswordGroup);

            bw.WriteByte(this.actionDataRange1Struct.ArrDummy[0]);
            bw.WriteByte(this.actionDataRange1Struct.ArrDummy[1]);

            // The bit at position 2 of SetMaxMinRptBlink turns both unions into device references
            // at once. Otherwise they use the same float test as the slots above. GetSize reserves
            // 8 bytes for each union.
            bool maxMinBit2 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink, 2);
            if (maxMinBit2)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo);
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MinUnion.MinDeviceInfo);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0]);
                bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1]);
                bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[0]);
                bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[1]);
            }
            else
            {
                bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0]);
                bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1]);
                bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0]);
                bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1]);
            }

            // The report device closes action range 1, and GetSize counts 8 bytes for it.
            WriteDeviceData(ref bw, this.reportDeviceStruct);
            //End  eWrite Action Data Range1 data

            //Begin Write Action Data Range 2
            bw.WriteShort(this.actionDataRange2Struct.SpaceBetweenBars);
            bw.WriteShort(this.actionDataRange2Struct.GraphHeight);

            //Begin Write Flange Data Structure
            bw.WriteByte(this.flangeDataStruct.StructureSize);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[2]);

            bw.WriteShort(this.flangeDataStruct.Width);
            bw.WriteShort(this.flangeDataStruct.Height);
            bw.WriteShort(this.flangeDataStruct.PartsLibraryID);
            // Only the first element of ArrDummy2 is written, as one short. ReadData fills the
            // same single element.
            bw.WriteShort(this.flangeDataStruct.ArrDummy2[0]);
            
            bw.WriteByte(this.flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(this.flangeDataStruct.KindONLibrary);
            bw.WriteByte(this.flangeDataStruct.OffLibraryNo);
            bw.WriteByte(this.flangeDataStruct.OnLibraryNo);

            // Layer Data
            this.WriteLayerData(ref bw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);

            //Begin Write Graph data
            for (int i = 0; i < this.lstGraphData1Struct.Count; i++)
            {
                // The loop count comes from lstGraphData1Struct, so lstReferenceDevice and
                // lstGraphData2Struct need at least as many entries, or indexing throws
                // ArgumentOutOfRangeException. GraphNo, written earlier, must equal this count so
                // that ReadData reads the same number of blocks.
                bw.WriteByte(this.lstGraphData1Struct[i].StructureSize);

                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[0]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[1]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[2]);

                // The reference device sits between the 4-byte first half and the 20-byte second
                // half of the block.
                this.WriteDeviceData(ref bw, this.lstReferenceDevice[i]);

                bw.WriteShort(this.lstGraphData2Struct[i].DisplayPointX);
                bw.WriteShort(this.lstGraphData2Struct[i].DisplayPointY);

                bw.WriteByte(this.lstGraphData2Struct[i].NormalFgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].NormalBgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].Dummy1);
                bw.WriteByte(this.lstGraphData2Struct[i].NormalPattern);
                bw.WriteUInt(this.lstGraphData2Struct[i].Dummy1Struct);

                bw.WriteByte(this.lstGraphData2Struct[i].DataOverFgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].DataOverBgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].Dummy2);
                bw.WriteByte(this.lstGraphData2Struct[i].DataOverPattern);
                bw.WriteUInt(this.lstGraphData2Struct[i].Dummy2Struct);
            }

            //Begin Write Scale Data
            bw.WriteShort(this.scaleDataStruct.TotalByte);
            bw.WriteByte(this.scaleDataStruct.DisplayScale);
            bw.WriteByte(this.scaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(this.scaleDataStruct.NoOfSubDivision);
            bw.WriteByte(this.scaleDataStruct.ScaleColor);
            bw.WriteByte(this.scaleDataStruct.TextSize);
            bw.WriteByte(this.scaleDataStruct.RevisionNo);

            // The scale max and min never take device form. Only the DataType float pattern
            // decides between floats and unsigned integers, and either way they take 16 bytes.
            if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4) //4-Byte Float 
            {
                bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[0]);
                bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[1]);

                bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinVal[0]);
                bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinVal[1]);
            }
            else
            {
                bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1]);

                bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0]);
                bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1]);
            }

            bw.WriteByte(this.scaleDataStruct.GridType);
            bw.WriteByte(this.scaleDataStruct.GridColor);
            bw.WriteByte(this.scaleDataStruct.NoOfLabel);
            bw.WriteByte(this.scaleDataStruct.Dummy2);

            //Begin Write Label Data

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
            bw.WriteShort(this.labelDataStruct.TextID);

            // Font index for the label text, taken from the label FontType. ReadData and GetSize
            // call GetFontIndex with the same arguments, and all three must agree so the text is
            // decoded and measured as it was written.
            int fontIndex = ConfigurationDataBase.Default.GetFontIndex(labelDataStruct.FontType, (EntityType)516);
            // The label text is handed to the writer with enc and that font index. enc is the
            // encoding that ReadData stored.
            bw.WriteString(this.labelText, enc, fontIndex, false);
            //End  Write Label Data

            //Begin Write ScaleData2Struct    
            bw.WriteShort(this.scaleData2Struct.Dummy1);
            bw.WriteShort(this.scaleData2Struct.Dummy2);

            bw.WriteByte(this.scaleData2Struct.ColorId);
            bw.WriteByte(this.scaleData2Struct.Dummy3);
            bw.WriteByte(this.scaleData2Struct.Dummy4);
            bw.WriteByte(this.scaleData2Struct.Size);
            bw.WriteByte(this.scaleData2Struct.FontType);
            bw.WriteByte(this.scaleData2Struct.Style);
            bw.WriteByte(this.scaleData2Struct.HightMagnify);
            bw.WriteByte(this.scaleData2Struct.WidthMagnify);
            bw.WriteByte(this.scaleData2Struct.Dummy5);
            bw.WriteByte(this.scaleData2Struct.AlignText);
            bw.WriteByte(this.scaleData2Struct.Rotation);
            bw.WriteByte(this.scaleData2Struct.Dummy6);
            bw.WriteByte(this.scaleData2Struct.FloatingDigits);
            bw.WriteByte(this.scaleData2Struct.Digits);
            bw.WriteByte(this.scaleData2Struct.SuppressZeros);
            bw.WriteByte(this.scaleData2Struct.Dummy7);
            // Dummy8 is the last value this class writes. The block after the label text consists
            // of two shorts, sixteen single bytes and one int.
            bw.WriteInt(this.scaleData2Struct.Dummy8);     
            //End  Write ScaleData2Struct    
        }

        /// <summary>
        /// Reads the stream back in the same order WriteData writes it. Stored values are assigned
        /// into the existing range objects, so nested arrays keep their allocations, while the
        /// graph lists, the device values and enc are replaced. If the reader throws partway
        /// through, the fields read so far have already been changed.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            // Trigger data is read right after the base data, as WriteData places it.
            this.ReadTriggerData(ref rw);

            //Begin Read Header Range Data
            this.headerRangeStruct.HeaderSize = rw.ReadByte();
            // HeaderSize, PartID and RevisionNo now come from the stream, replacing the
            // constructor defaults.
            this.headerRangeStruct.PartID = rw.ReadByte();
            this.headerRangeStruct.PartNo = rw.ReadShort();
            this.headerRangeStruct.CurrentMode = rw.ReadShort();
            this.headerRangeStruct.RevisionNo = rw.ReadShort();
            this.headerRangeStruct.Dummy = rw.ReadByte();

            this.headerRangeStruct.ArrDummy[0] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[1] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[2] = rw.ReadByte();

            // The part name and comment go into the inherited fields that WriteData and GetSize
            // use.
            this.m_sPartsName = rw.ReadString();

            // Read Comment
            this.m_sComment = rw.ReadString();

            //Begin Read Action Data Range1 data

            this.actionDataRange1Struct.FlangeDataPtr = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy2 = rw.ReadInt32();
            this.actionDataRange1Struct.AdvanceDataPtr = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy3 = rw.ReadInt32();

            this.actionDataRange1Struct.Dummy4 = rw.ReadByte();
            this.actionDataRange1Struct.Dummy5 = rw.ReadByte();
            this.actionDataRange1Struct.LayerFlg = rw.ReadByte();
            this.actionDataRange1Struct.DataTypeFlag = rw.ReadByte();


            this.actionDataRange1Struct.GraphNo = rw.ReadByte();
            this.actionDataRange1Struct.GraphType = rw.ReadByte();
            this.actionDataRange1Struct.DataType = rw.ReadByte();
            this.actionDataRange1Struct.PlateColor = rw.ReadByte();

            // The flags must come from the DataTypeFlag and DataType bytes just read, before any
            // value slot is read, and must use exactly the conditions of WriteData.
            bool deviceRefBit7 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 0);
            bool deviceRefBit6 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 1);
            bool deviceRefBit5 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataTypeFlag, 2);

            bool floatBit7 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 0);
            bool floatBit6 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 1);
            bool leftFullBit5 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 2);
            bool bitsBit4 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.DataType, 3);

            if (deviceRefBit6) // MaxDevice
            {
                // ReadDeviceData returns a new device value that replaces MaxDeviceInfo. The float
                // and unsigned arrays of this slot keep their earlier contents.
                this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo = this.ReadDeviceData(rw);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0] = rw.ReadSingle();
                this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt();
                this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt();
            }

            if (deviceRefBit7) // MinDevice
            {
                this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo = this.ReadDeviceData(rw);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0] = rw.ReadSingle();
                this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt();
                this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt();
            }

            if (deviceRefBit5) // OriginDevice
            {
                this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo = this.ReadDeviceData(rw);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0] = rw.ReadSingle();
                this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0] = rw.ReadUInt();
                this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1] = rw.ReadUInt();
            }

            this.actionDataRange1Struct.GraphPointX1 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointY1 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointX2 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointY2 = rw.ReadShort();

            this.actionDataRange1Struct.SetMaxMinRptBlink = rw.ReadByte();
            this.actionDataRange1Struct.PasswordGroup = rw.ReadByte();

            this.actionDataRange1Struct.ArrDummy[0] = rw.ReadByte();
            this.actionDataRange1Struct.ArrDummy[1] = rw.ReadByte();

            // As in WriteData, position 2 of the byte just read makes both unions device
            // references together.
            bool maxMinBit2 = BitOperations.GetBitAtPosition((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink, 2);
            if (maxMinBit2)
            {
                this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo = ReadDeviceData(rw);
                this.actionDataRange1Struct.MinUnion.MinDeviceInfo = ReadDeviceData(rw);
            }
            else if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4)
            {
                this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0] = rw.ReadSingle();
                this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1] = rw.ReadSingle();
                this.actionDataRange1Struct.MinUnion.FloatMinVal[0] = rw.ReadSingle();
                this.actionDataRange1Struct.MinUnion.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0] = rw.ReadUInt();
                this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1] = rw.ReadUInt();
                this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0] = rw.ReadUInt();
                this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1] = rw.ReadUInt();
            }

            // The report device is replaced with the value just read, which ends action range 1.
            this.reportDeviceStruct = this.ReadDeviceData(rw);
            //End  Read Action Data Range1 data

            //Begin Read Action Data Range 2
            this.actionDataRange2Struct.SpaceBetweenBars = rw.ReadShort();
            this.actionDataRange2Struct.GraphHeight = rw.ReadShort();

            //Read Flange Data
            this.flangeDataStruct.StructureSize = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[2] = rw.ReadByte();

            this.flangeDataStruct.Width = rw.ReadShort();
            this.flangeDataStruct.Height = rw.ReadShort();
            this.flangeDataStruct.PartsLibraryID = rw.ReadShort();
            // Only the first element of ArrDummy2 is filled, matching the single short that
            // WriteData writes.
            this.flangeDataStruct.ArrDummy2[0] = rw.ReadShort();

            this.flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            this.flangeDataStruct.KindONLibrary = rw.ReadByte();
            this.flangeDataStruct.OffLibraryNo = rw.ReadByte();
            this.flangeDataStruct.OnLibraryNo = rw.ReadByte();

            // The layer counts come from OffLibraryNo and OnLibraryNo just read, so those bytes
            // must be read before the layer data.
            this.ReadLayerData(ref rw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);

            //Read Graph Data
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            // New lists drop any graphs from an earlier read. When GraphNo is 0 they stay empty.
            this.lstReferenceDevice = new List<DEVICE_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();

            // One block is read per GraphNo. Because GraphNo is a byte, at most 255 blocks are
            // read.
            for (int i = 0; i < this.actionDataRange1Struct.GraphNo; i++)
            {
                // Each iteration creates a new struct with its own three-byte ArrDummy, so list
                // entries never share an array.
                GRAPHDATA1_STRUCT graphData1Struct = new GRAPHDATA1_STRUCT(true);
                graphData1Struct.StructureSize = rw.ReadByte();

                graphData1Struct.ArrDummy[0] = rw.ReadByte();
                graphData1Struct.ArrDummy[1] = rw.ReadByte();
                graphData1Struct.ArrDummy[2] = rw.ReadByte();

                this.lstGraphData1Struct.Add(graphData1Struct);

                this.lstReferenceDevice.Add(this.ReadDeviceData(rw));

                GRAPHDATA2_STRUCT graphData2Struct = new GRAPHDATA2_STRUCT(true);
                graphData2Struct.DisplayPointX = rw.ReadShort();
                graphData2Struct.DisplayPointY = rw.ReadShort();

                graphData2Struct.NormalFgColor = rw.ReadByte();
                graphData2Struct.NormalBgColor = rw.ReadByte();
                graphData2Struct.Dummy1 = rw.ReadByte();
                graphData2Struct.NormalPattern = rw.ReadByte();
                graphData2Struct.Dummy1Struct = rw.ReadUInt();

                graphData2Struct.DataOverFgColor = rw.ReadByte();
                graphData2Struct.DataOverBgColor = rw.ReadByte();
                graphData2Struct.Dummy2 = rw.ReadByte();
                graphData2Struct.DataOverPattern = rw.ReadByte();
                graphData2Struct.Dummy2Struct = rw.ReadUInt();

                this.lstGraphData2Struct.Add(graphData2Struct);
            }

            //Begin Read Scale Data
            this.scaleDataStruct.TotalByte = rw.ReadShort();
            this.scaleDataStruct.DisplayScale = rw.ReadByte();
            this.scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            this.scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            this.scaleDataStruct.ScaleColor = rw.ReadByte();
            this.scaleDataStruct.TextSize = rw.ReadByte();
            this.scaleDataStruct.RevisionNo = rw.ReadByte();

            // Uses the DataType flags derived earlier in this method, so the scale values are read
            // in the form WriteData chose.
            if (floatBit7 && !floatBit6 && leftFullBit5 && bitsBit4) //4-Byte Float 
            {
                this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[0] = rw.ReadSingle();
                this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[1] = rw.ReadSingle();

                this.scaleDataStruct.MinStruct.MinData.FloatMinVal[0] = rw.ReadSingle();
                this.scaleDataStruct.MinStruct.MinData.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();

                this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
            }

            this.scaleDataStruct.GridType = rw.ReadByte();
            this.scaleDataStruct.GridColor = rw.ReadByte();
            this.scaleDataStruct.NoOfLabel = rw.ReadByte();
            this.scaleDataStruct.Dummy2 = rw.ReadByte();

            //Begin Read Label Data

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

            // The encoding name comes from the font index through
            // Helper.GetEncodingNameByLanguage, and Encoding.GetEncoding throws if the name is
            // unknown. The encoding is kept in enc, so the next WriteData encodes the label the
            // same way.
            int fontIndex = ConfigurationDataBase.Default.GetFontIndex(labelDataStruct.FontType, (EntityType)516);
            enc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontIndex));
            // Decoded with the encoding just chosen. The read must come after FontType, because
            // FontType decides the encoding.
            this.labelText = rw.ReadString(enc);
            //End  Read Label Data

            //Begin Read ScaleData2Struct
            this.scaleData2Struct.Dummy1 = rw.ReadShort();
            this.scaleData2Struct.Dummy2 = rw.ReadShort();

            this.scaleData2Struct.ColorId = rw.ReadByte();
            this.scaleData2Struct.Dummy3 = rw.ReadByte();
            this.scaleData2Struct.Dummy4 = rw.ReadByte();
            this.scaleData2Struct.Size = rw.ReadByte();
            this.scaleData2Struct.FontType = rw.ReadByte();
            this.scaleData2Struct.Style = rw.ReadByte();
            this.scaleData2Struct.HightMagnify = rw.ReadByte();
            this.scaleData2Struct.WidthMagnify = rw.ReadByte();
            this.scaleData2Struct.Dummy5 = rw.ReadByte();
            this.scaleData2Struct.AlignText = rw.ReadByte();
            this.scaleData2Struct.Rotation = rw.ReadByte();
            this.scaleData2Struct.Dummy6 = rw.ReadByte();
            this.scaleData2Struct.FloatingDigits = rw.ReadByte();
            this.scaleData2Struct.Digits = rw.ReadByte();
            this.scaleData2Struct.SuppressZeros = rw.ReadByte();
            this.scaleData2Struct.Dummy7 = rw.ReadByte();
            // Dummy8 is the last field read, mirroring the end of WriteData.
            this.scaleData2Struct.Dummy8 = rw.ReadInt32();    
            //End  Read ScaleData2Struct

        }
        #endregion
        #region Object Management
        /// <summary>
        /// Returns the byte count of the part as WriteData lays it out. It adds the base and
        /// trigger sizes, each fixed field through Marshal.SizeOf on its boxed value, a fixed 8
        /// bytes for each value slot, union and device, sizes per layer and per graph, and padded
        /// lengths for the part name and label text. It relies on GraphNo and the library counts
        /// rather than on the list lengths.
        /// </summary>
        public override uint GetSize()
        {
            // Byte length of the part name as measured by Helper.GetByteCount.
            int iActualPartNameLen = Helper.GetByteCount(this.m_sPartsName, null);

            // Dummy (1 byte) and ArrDummy (3 bytes) add 4, which does not change the remainder
            // modulo 4. The result therefore equals the name length modulo 4.
            int sizeDummyHeaderRange =
                (iActualPartNameLen +
                Marshal.SizeOf(headerRangeStruct.Dummy) +
                headerRangeStruct.ArrDummy.Length) % 4;

            // Together with the extra 1 in the sum, the name takes the next multiple of 4 above
            // its length. For 5 bytes, (5+1+3) % 4 = 1, the dummy is 2 and the total is 5+2+1 = 8.
            // For 8 bytes the dummy is 3 and the total is 12, never 8.
            int iDefaultDummy1st = 3 - sizeDummyHeaderRange;

            // Label bytes are measured with Helper.ConvertStringToByteArray, using the same font
            // index that WriteData and ReadData use.
            int iActualLabelLen = Helper.ConvertStringToByteArray(this.labelText, ConfigurationDataBase.Default.GetFontIndex(labelDataStruct.FontType, (EntityType)516)).Length;

            // Same rounding as the name. A 5-byte label gives a dummy of 2 and, with the 1 added
            // later, 8 bytes. An empty label still takes 4.
            int iDefaultDummy2nd = 3 - (iActualLabelLen % 4);

            // This instance exists only for Marshal.SizeOf. Each off-layer and on-layer entry
            // counts as the marshaled size of LAYERDATA_STRUCT.
            LayerDataCDC.LAYERDATA_STRUCT layerData =
                new LayerDataCDC.LAYERDATA_STRUCT();

            // The fixed parts add up as follows: 12 header bytes, 84 for action range 1 (including
            // 16+8 for the value slots and 24 for the unions and report device), 4 for action
            // range 2, 28 for the scale and 28 for the label fields. For example, a 5-byte name, a
            // 5-byte label, no layers and two graphs add 8, 8 and 64 to these, besides the base,
            // trigger, comment, flange and second-scale sizes.
            return (uint)(
                base.GetSize() +
                this.GetTriggerObjectSize() +
                Marshal.SizeOf(this.headerRangeStruct.PartNo) + //END HeaderRange
                Marshal.SizeOf(this.headerRangeStruct.HeaderSize) +
                Marshal.SizeOf(this.headerRangeStruct.PartID) +
                Marshal.SizeOf(this.headerRangeStruct.CurrentMode) +
                Marshal.SizeOf(this.headerRangeStruct.RevisionNo) +
                Marshal.SizeOf(this.headerRangeStruct.Dummy) +
                this.headerRangeStruct.ArrDummy.Length +
                iActualPartNameLen +
                iDefaultDummy1st +//END HEADER RANGE Default Dummy 1st
                1 +
                Helper.Get4nAlignedTextLength(this.m_sComment) + //END HEADER RANGE 

                Marshal.SizeOf(this.actionDataRange1Struct.FlangeDataPtr) + //BAR CHART ACTION RANGE 1
                Marshal.SizeOf(this.actionDataRange1Struct.Dummy2) +
                Marshal.SizeOf(this.actionDataRange1Struct.AdvanceDataPtr) +
                Marshal.SizeOf(this.actionDataRange1Struct.Dummy3) +
                Marshal.SizeOf(this.actionDataRange1Struct.Dummy4) +
                Marshal.SizeOf(this.actionDataRange1Struct.Dummy5) +
                Marshal.SizeOf(this.actionDataRange1Struct.LayerFlg) +
                Marshal.SizeOf(this.actionDataRange1Struct.DataTypeFlag) +
                Marshal.SizeOf(this.actionDataRange1Struct.GraphNo) +
                Marshal.SizeOf(this.actionDataRange1Struct.GraphType) +
                Marshal.SizeOf(this.actionDataRange1Struct.DataType) +
                Marshal.SizeOf(this.actionDataRange1Struct.PlateColor) +
                16 + //16 Byte for MaxData and MinData
                8 + //8 Byte for OriginData
                Marshal.SizeOf(this.actionDataRange1Struct.GraphPointX1) +
                Marshal.SizeOf(this.actionDataRange1Struct.GraphPointY1) +
                Marshal.SizeOf(this.actionDataRange1Struct.GraphPointX2) +
                Marshal.SizeOf(this.actionDataRange1Struct.GraphPointY2) +
                Marshal.SizeOf(this.actionDataRange1Struct.SetMaxMinRptBlink) +
                Marshal.SizeOf(this.actionDataRange1Struct.PasswordGroup) +
                Marshal.SizeOf(this.actionDataRange1Struct.ArrDummy[0]) +
                Marshal.SizeOf(this.actionDataRange1Struct.ArrDummy[1]) +
                8 + //8 Byte for MaxUnion
                8 + //8 Byte for MinUnion
                8 + //8 Byte for Report Device, END BAR CHART ACTION RANGE 1

                Marshal.SizeOf(this.actionDataRange2Struct.SpaceBetweenBars) + //BAR CHART ACTION RANGE 2
                Marshal.SizeOf(this.actionDataRange2Struct.GraphHeight) + //END  BAR CHART ACTION RANGE 2

                //Flange DATA STRUCTURE
                Marshal.SizeOf(this.flangeDataStruct.StructureSize) +
                Marshal.SizeOf(this.flangeDataStruct.ArrDummy[0]) +
                Marshal.SizeOf(this.flangeDataStruct.ArrDummy[1]) +
                Marshal.SizeOf(this.flangeDataStruct.ArrDummy[2]) +
                Marshal.SizeOf(this.flangeDataStruct.Width) +
                Marshal.SizeOf(this.flangeDataStruct.Height) +
                sizeof(short) + //PartsLibraryID
                sizeof(short) + //ArrDummy2[0]
                Marshal.SizeOf(this.flangeDataStruct.KindOFFLibrary) +
                Marshal.SizeOf(this.flangeDataStruct.KindONLibrary) +
                Marshal.SizeOf(this.flangeDataStruct.OffLibraryNo) +
                Marshal.SizeOf(this.flangeDataStruct.OnLibraryNo) +
                //END FLANGE DATA

                flangeDataStruct.OffLibraryNo * Marshal.SizeOf(layerData) +
                flangeDataStruct.OnLibraryNo * Marshal.SizeOf(layerData) +

                this.actionDataRange1Struct.GraphNo * 32 + // BAR CHART GRAPH DATA

                Marshal.SizeOf(this.scaleDataStruct.TotalByte) + //SCALE DATA STRUCTURE
                Marshal.SizeOf(this.scaleDataStruct.DisplayScale) +
                Marshal.SizeOf(this.scaleDataStruct.NoOfMajorDivision) +
                Marshal.SizeOf(this.scaleDataStruct.NoOfSubDivision) +
                Marshal.SizeOf(this.scaleDataStruct.ScaleColor) +
                Marshal.SizeOf(this.scaleDataStruct.TextSize) +
                Marshal.SizeOf(this.scaleDataStruct.RevisionNo) +
                8 + //8 Byte for Scale MaxData
                8 + //8 Byte for Scale MinData
                Marshal.SizeOf(this.scaleDataStruct.GridType) +
                Marshal.SizeOf(this.scaleDataStruct.GridColor) +
                Marshal.SizeOf(this.scaleDataStruct.NoOfLabel) +
                Marshal.SizeOf(this.scaleDataStruct.Dummy2) + // END SCALE DATA STRUCTURE

                Marshal.SizeOf(this.labelDataStruct.TotalByte) + //LABEL DATA STRUCTURE
                Marshal.SizeOf(this.labelDataStruct.DisplayPosition) +
                Marshal.SizeOf(this.labelDataStruct.Justification) +
                Marshal.SizeOf(this.labelDataStruct.ArrDummy[0]) +
                Marshal.SizeOf(this.labelDataStruct.ArrDummy[1]) +
                Marshal.SizeOf(this.labelDataStruct.ArrDummy[2]) +
                Marshal.SizeOf(this.labelDataStruct.ArrDummy[3]) +
                sizeof(short) + //Dummy1
                sizeof(short) + //Dummy2
                Marshal.SizeOf(this.labelDataStruct.LabelColor) +
                Marshal.SizeOf(this.labelDataStruct.Dummy3) +
                Marshal.SizeOf(this.labelDataStruct.Dummy4) +
                Marshal.SizeOf(this.labelDataStruct.Size) +
                Marshal.SizeOf(this.labelDataStruct.FontType) +
                Marshal.SizeOf(this.labelDataStruct.Dummy5) +
                Marshal.SizeOf(this.labelDataStruct.Dummy6) +
                Marshal.SizeOf(this.labelDataStruct.Dummy7) +
                Marshal.SizeOf(this.labelDataStruct.Dummy8) +
                Marshal.SizeOf(this.labelDataStruct.Dummy9) +
                Marshal.SizeOf(this.labelDataStruct.Rotation) +
                Marshal.SizeOf(this.labelDataStruct.Dummy10) +
                Marshal.SizeOf(this.labelDataStruct.SwitchLanguage) +
                Marshal.SizeOf(this.labelDataStruct.Dummy11) +
                sizeof(short) + //TextID
                iActualLabelLen +
                iDefaultDummy2nd + // END LABEL DATA STRUCTURE
                1 +

                Marshal.SizeOf(this.scaleData2Struct.Dummy1) + //BAR CHART SCALE DATA-2 STRUCTURE
                Marshal.SizeOf(this.scaleData2Struct.Dummy2) +
                Marshal.SizeOf(this.scaleData2Struct.ColorId) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy3) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy4) +
                Marshal.SizeOf(this.scaleData2Struct.Size) +
                Marshal.SizeOf(this.scaleData2Struct.FontType) +
                Marshal.SizeOf(this.scaleData2Struct.Style) +
                Marshal.SizeOf(this.scaleData2Struct.HightMagnify) +
                Marshal.SizeOf(this.scaleData2Struct.WidthMagnify) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy5) +
                Marshal.SizeOf(this.scaleData2Struct.AlignText) +
                Marshal.SizeOf(this.scaleData2Struct.Rotation) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy6) +
                Marshal.SizeOf(this.scaleData2Struct.FloatingDigits) +
                Marshal.SizeOf(this.scaleData2Struct.Digits) +
                Marshal.SizeOf(this.scaleData2Struct.SuppressZeros) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy7) +
                Marshal.SizeOf(this.scaleData2Struct.Dummy8)); //END  BAR CHART SCALE DATA-2 STRUCTURE

        }

        /// <summary>
        /// Returns the fixed tag "BARCHART" for this part kind, whatever data the part holds.
        /// </summary>
        public override string GetEntityType()
        {
            return "BARCHART";
        }

        #endregion Object Management

        #region Object Modification
        /// <summary>
        /// The end point is inclusive. A part at X 10 with Width 100 spans 10 to 109, hence the -1
        /// on both axes. Width and Height come from the flange data, so call this after those are
        /// set or read.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            this.componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            this.componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + this.flangeDataStruct.Width - 1, this.m_ptLeftTop.Y + this.flangeDataStruct.Height - 1);
        }

        /// <summary>
        /// Casts the enum to a byte for LayerFlg, which WriteData stores in action range 1. In the
        /// default unchecked context, an underlying value outside 0 to 255 keeps only its low 8
        /// bits.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            this.actionDataRange1Struct.LayerFlg = (byte)layer;
        }

        /// <summary>
        /// Reverses UpdateLayerOrder. It returns whatever byte was last set or read, even if that
        /// value matches no named member.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)this.actionDataRange1Struct.LayerFlg;
        }


        /// <summary>
        /// Forwards to the base overload with the fixed value 14, this part's header PartNo and
        /// false, so PartNo must be set before this is called.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(
                ref partsLinkData,
                partsDataPtr,
                14,
                this.headerRangeStruct.PartNo, false);
        }

        /// <summary>
        /// Stores the mode in the header range, where it stays until the next WriteData emits it or
        /// a ReadData overwrites it.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.headerRangeStruct.CurrentMode = currentMode;
        }
        #endregion Object Modification
    }
}
