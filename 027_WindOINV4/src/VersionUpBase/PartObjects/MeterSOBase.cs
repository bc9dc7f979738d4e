/*
 * Holds the state of a meter part and serializes it to and from a binary stream in one fixed field
 * order, right after the base part's data. The nested types mirror the stream's blocks: a header,
 * two action-data blocks, scale, label and range data. Each minimum, maximum and range boundary is
 * kept in a holder that carries a float pair, an unsigned pair and a device reference side by
 * side. WriteData and ReadData walk the same sequence, and both pick each value's stored form from
 * bits of MeterCondition and DataType, so those two bytes must come before any value they govern.
 * GetSize adds stored block byte counts to the base size, and the remaining overrides expose the
 * boundary rectangle, layer flag, part link and current mode.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects;

public class MeterSOBase : PDContact2SOBase
{
    /// <summary>
    /// Header block that WriteData emits right after the fixed 12-byte lead-in. Its fields go out
    /// in declaration order: two bytes, three shorts, then one byte.
    /// </summary>
    public struct METERHEADERRANGE_STRUCT
    {
        /// <summary>
        /// The (bool) constructor fills this with the struct's own marshaled size, so callers do
        /// not supply it. ReadData then overwrites it with whatever the stream holds.
        /// </summary>
        private byte headerSize;

        private byte partID;

        private short partNo;

        private short currentMode;

        private short revisionNo;

        private byte plateColor;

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

        public short PartNo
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

        public short CurrentMode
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

        public short RevisionNo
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

        public byte PlateColor
        {
            get
            {
                return plateColor;
            }
            set
            {
                plateColor = value;
            }
        }

        public METERHEADERRANGE_STRUCT(bool dummy)
        {
            // Every field is assigned before Marshal.SizeOf(this) is called, because a struct
            // constructor may not use this until all fields are definitely assigned. Setting
            // headerSize to 0 first is what makes the later call legal. The values 51 and 10 are
            // the starting PartID and RevisionNo that a new part writes.
            headerSize = 0;
            partID = 51;
            partNo = 0;
            currentMode = 0;
            revisionNo = 10;
            plateColor = 0;
            // With the default sequential layout the members take bytes 0, 1, 2-3, 4-5, 6-7 and 8.
            // The total is then padded to the two-byte alignment of short, giving 10, which is
            // stored as HeaderSize.
            headerSize = (byte)Marshal.SizeOf(this);
        }
    }

    /// <summary>
    /// Keeps the three stored forms of a minimum or boundary value side by side. Serialization
    /// writes or reads only one of them per value, chosen from MeterCondition and DataType. Reading
    /// leaves the other two forms holding whatever they held before.
    /// </summary>
    public class MIN_UNION_DATA
    {
        private float[] floatMinValue;

        private uint[] nonFloatMinVal;

        private DEVICE_STRUCT minDeviceInfo;

        public float[] FloatMinValue
        {
            get
            {
                return floatMinValue;
            }
            set
            {
                floatMinValue = value;
            }
        }

        public uint[] NonFloatMinVal
        {
            get
            {
                return nonFloatMinVal;
            }
            set
            {
                nonFloatMinVal = value;
            }
        }

        public DEVICE_STRUCT MinDeviceInfo
        {
            get
            {
                return minDeviceInfo;
            }
            set
            {
                minDeviceInfo = value;
            }
        }

        /// <summary>
        /// Both arrays get length 2 because ReadData and WriteData index slots 0 and 1 directly
        /// without checking the length. A shorter array assigned through the setters would make
        /// those serializers throw IndexOutOfRangeException.
        /// </summary>
        public MIN_UNION_DATA(bool dummy)
        {
            floatMinValue = new float[2];
            nonFloatMinVal = new uint[2];
            minDeviceInfo = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Reference-type wrapper around MIN_UNION_DATA. Because it is a class, copying a struct that
    /// contains it, such as ACTIONDATARANGE1_STRUCT or RANGEDATA_STRUCT1's neighbours, copies only
    /// the reference, so both copies share and modify the same arrays.
    /// </summary>
    public class MIN_STRUCT
    {
        private MIN_UNION_DATA minData;

        public MIN_UNION_DATA MinData
        {
            get
            {
                return minData;
            }
            set
            {
                minData = value;
            }
        }

        public MIN_STRUCT(bool dummy)
        {
            // Creates the inner holder at once, so code that reaches MinData.FloatMinValue[0]
            // never meets a null reference on a newly built instance.
            minData = new MIN_UNION_DATA(dummy: true);
        }
    }

    /// <summary>
    /// Counterpart of MIN_UNION_DATA for maximum values. It has the same two-slot float and
    /// unsigned arrays plus a device reference, and only one of these is serialized per value.
    /// </summary>
    public class MAX_UNION_DATA
    {
        private float[] floatMaxValue;

        private uint[] nonFloatMaxVal;

        private DEVICE_STRUCT maxDeviceInfo;

        public float[] FloatMaxValue
        {
            get
            {
                return floatMaxValue;
            }
            set
            {
                floatMaxValue = value;
            }
        }

        public uint[] NonFloatMaxVal
        {
            get
            {
                return nonFloatMaxVal;
            }
            set
            {
                nonFloatMaxVal = value;
            }
        }

        public DEVICE_STRUCT MaxDeviceInfo
        {
            get
            {
                return maxDeviceInfo;
            }
            set
            {
                maxDeviceInfo = value;
            }
        }

        public MAX_UNION_DATA(bool dummy)
        {
            // Two-slot arrays for the same reason as in MIN_UNION_DATA: the serializers index 0
            // and 1 directly.
            floatMaxValue = new float[2];
            nonFloatMaxVal = new uint[2];
            maxDeviceInfo = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Class wrapper around MAX_UNION_DATA. Like MIN_STRUCT, it is shared by reference between any
    /// copies of the struct that holds it.
    /// </summary>
    public class MAX_STRUCT
    {
        private MAX_UNION_DATA maxData;

        public MAX_UNION_DATA MaxData
        {
            get
            {
                return maxData;
            }
            set
            {
                maxData = value;
            }
        }

        public MAX_STRUCT(bool dummy)
        {
            maxData = new MAX_UNION_DATA(dummy: true);
        }
    }

    /// <summary>
    /// First action-data block. WriteData emits four ints and eight bytes, then the maximum and
    /// minimum values, and ReadData reads them back in the same order.
    /// </summary>
    public struct ACTIONDATARANGE1_STRUCT
    {
        private int dummy1;

        private int dummy2;

        /// <summary>
        /// GetSize also adds this value as a byte count, so whatever is stored here directly
        /// changes the size the part reports.
        /// </summary>
        private int advancedDataPointer;

        private int dummy3;

        private byte dummy4;

        private byte dummy5;

        /// <summary>
        /// Holds the layer order as a byte. UpdateLayerOrder and GetLayerOrder cast between this
        /// byte and LayerOrderFrontBackBase.
        /// </summary>
        private byte layerFlg;

        /// <summary>
        /// Bit flags read by both serializers, where a clear bit means a fixed value. Bit 0 set
        /// makes the minimum a device reference. Bit 1 set does the same for the maximum and the
        /// last range boundary. Bits from 2 upward do it for the earlier range boundaries.
        /// </summary>
        public byte MeterCondition;

        private byte meterType;

        /// <summary>
        /// Only its low four bits are tested. The pattern 1101 (bits 0, 2 and 3 set, bit 1 clear)
        /// selects float pairs, and any other pattern selects unsigned pairs. For example, 13 or 29
        /// gives floats, while 15 gives unsigned values.
        /// </summary>
        public byte DataType;

        private byte plateColor;

        private byte passwordGroup;

        /// <summary>
        /// Maximum and Minimum are class references, so they must be non-null before WriteData or
        /// ReadData dereferences them. The (bool) constructor creates them, but
        /// default(ACTIONDATARANGE1_STRUCT) would leave both null.
        /// </summary>
        private MAX_STRUCT maximum;

        private MIN_STRUCT minimum;

        public int Dummy1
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

        public int Dummy2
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

        public int AdvancedDataPointer
        {
            get
            {
                return advancedDataPointer;
            }
            set
            {
                advancedDataPointer = value;
            }
        }

        public int Dummy3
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

        public byte Dummy5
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

        public byte LayerFlg
        {
            get
            {
                return layerFlg;
            }
            set
            {
                layerFlg = value;
            }
        }

        public byte MeterType
        {
            get
            {
                return meterType;
            }
            set
            {
                meterType = value;
            }
        }

        public byte PlateColor
        {
            get
            {
                return plateColor;
            }
            set
            {
                plateColor = value;
            }
        }

        public byte PasswordGroup
        {
            get
            {
                return passwordGroup;
            }
            set
            {
                passwordGroup = value;
            }
        }

        public MAX_STRUCT Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        public MIN_STRUCT Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        /// <summary>
        /// Zeroes every scalar and allocates the maximum and minimum holders. Unlike
        /// default(ACTIONDATARANGE1_STRUCT), this leaves the block ready for ReadData to fill its
        /// nested arrays.
        /// </summary>
        public ACTIONDATARANGE1_STRUCT(bool dummy)
        {
            dummy1 = 0;
            dummy2 = 0;
            advancedDataPointer = 0;
            dummy3 = 0;
            dummy4 = 0;
            dummy5 = 0;
            layerFlg = 0;
            MeterCondition = 0;
            meterType = 0;
            DataType = 0;
            plateColor = 0;
            passwordGroup = 0;
            maximum = new MAX_STRUCT(dummy: true);
            minimum = new MIN_STRUCT(dummy: true);
        }
    }

    /// <summary>
    /// Alternative layout of the first action-data block. Where ACTIONDATARANGE1_STRUCT has a
    /// single password-group byte, this has a pad byte, a 16-bit PasswordGroupDisplay and a
    /// two-byte array. At their natural widths, the fields before Maximum therefore span 28 bytes
    /// instead of 24.
    /// </summary>
    public struct ACTIONDATARANGE1_STRUCT_NEW
    {
        private int dummy1;

        private int dummy2;

        private int advancedDataPointer;

        private int dummy3;

        private byte dummy4;

        private byte dummy5;

        private byte layerFlg;

        public byte MeterCondition;

        private byte meterType;

        public byte DataType;

        private byte plateColor;

        private byte dummy6;

        private ushort passwordGroupDisplay;

        /// <summary>
        /// MarshalAs with ByValArray and SizeConst 2 makes the interop marshaler lay this array out
        /// inline as exactly two bytes rather than as a reference.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] dummy7;

        private MAX_STRUCT maximum;

        private MIN_STRUCT minimum;

        public int Dummy1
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

        public int Dummy2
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

        public int AdvancedDataPointer
        {
            get
            {
                return advancedDataPointer;
            }
            set
            {
                advancedDataPointer = value;
            }
        }

        public int Dummy3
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

        public byte Dummy5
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

        public byte LayerFlg
        {
            get
            {
                return layerFlg;
            }
            set
            {
                layerFlg = value;
            }
        }

        public byte MeterType
        {
            get
            {
                return meterType;
            }
            set
            {
                meterType = value;
            }
        }

        public byte PlateColor
        {
            get
            {
                return plateColor;
            }
            set
            {
                plateColor = value;
            }
        }

        public byte Dummy6
        {
            get
            {
                return dummy6;
            }
            set
            {
                dummy6 = value;
            }
        }

        public ushort PasswordGroupDisplay
        {
            get
            {
                return passwordGroupDisplay;
            }
            set
            {
                passwordGroupDisplay = value;
            }
        }

        public byte[] Dummy7
        {
            get
            {
                return dummy7;
            }
            set
            {
                dummy7 = value;
            }
        }

        public MAX_STRUCT Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        public MIN_STRUCT Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        public ACTIONDATARANGE1_STRUCT_NEW(bool dummy)
        {
            dummy1 = 0;
            dummy2 = 0;
            advancedDataPointer = 0;
            dummy3 = 0;
            dummy4 = 0;
            dummy5 = 0;
            layerFlg = 0;
            MeterCondition = 0;
            meterType = 0;
            DataType = 0;
            plateColor = 0;
            dummy6 = 0;
            passwordGroupDisplay = 0;
            // Allocates Dummy7 with the same length, 2, that the MarshalAs attribute declares. The
            // managed array and the marshaled layout then agree.
            dummy7 = new byte[2];
            maximum = new MAX_STRUCT(dummy: true);
            minimum = new MIN_STRUCT(dummy: true);
        }
    }

    /// <summary>
    /// Second action-data block: two points as four shorts, followed by needle color, needle ID and
    /// two pad bytes. It is written and read in declaration order, 12 bytes in all.
    /// </summary>
    public struct ACTIONDATARANGE2_STRUCT
    {
        private short meterPoint1X;

        private short meterPoint1Y;

        private short meterPoint2X;

        private short meterPoint2Y;

        private byte needleColor;

        private byte needleID;

        private byte dummy2;

        private byte dummy3;

        public short MeterPoint1X
        {
            get
            {
                return meterPoint1X;
            }
            set
            {
                meterPoint1X = value;
            }
        }

        public short MeterPoint1Y
        {
            get
            {
                return meterPoint1Y;
            }
            set
            {
                meterPoint1Y = value;
            }
        }

        public short MeterPoint2X
        {
            get
            {
                return meterPoint2X;
            }
            set
            {
                meterPoint2X = value;
            }
        }

        public short MeterPoint2Y
        {
            get
            {
                return meterPoint2Y;
            }
            set
            {
                meterPoint2Y = value;
            }
        }

        public byte NeedleColor
        {
            get
            {
                return needleColor;
            }
            set
            {
                needleColor = value;
            }
        }

        public byte NeedleID
        {
            get
            {
                return needleID;
            }
            set
            {
                needleID = value;
            }
        }

        public byte Dummy2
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

        public ACTIONDATARANGE2_STRUCT(bool dummy)
        {
            meterPoint1X = 0;
            meterPoint1Y = 0;
            meterPoint2X = 0;
            meterPoint2Y = 0;
            needleColor = 0;
            needleID = 0;
            dummy2 = 0;
            dummy3 = 0;
        }
    }

    /// <summary>
    /// Scale block. TotalByte is serialized as stored and added again in GetSize, which trusts it
    /// as the block's length. Its maximum and minimum follow the same MeterCondition and DataType
    /// rules as the action data. The difference is that a device-referenced bit writes eight zero
    /// bytes instead of device data.
    /// </summary>
    public class SCALEDATA_STRUCT
    {
        private short totalByte;

        public byte DisplayScale;

        private byte noOfMajorDivision;

        private byte noOfSubDivision;

        private byte scaleColor;

        private byte textSize;

        private byte revisionNo;

        private MAX_STRUCT maxStruct;

        private MIN_STRUCT minStruct;

        private byte gridType;

        private byte gridColor;

        private byte noOfLabel;

        private byte dummy2;

        public short TotalByte
        {
            get
            {
                return totalByte;
            }
            set
            {
                totalByte = value;
            }
        }

        public byte NoOfMajorDivision
        {
            get
            {
                return noOfMajorDivision;
            }
            set
            {
                noOfMajorDivision = value;
            }
        }

        public byte NoOfSubDivision
        {
            get
            {
                return noOfSubDivision;
            }
            set
            {
                noOfSubDivision = value;
            }
        }

        public byte ScaleColor
        {
            get
            {
                return scaleColor;
            }
            set
            {
                scaleColor = value;
            }
        }

        public byte TextSize
        {
            get
            {
                return textSize;
            }
            set
            {
                textSize = value;
            }
        }

        public byte RevisionNo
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

        public MAX_STRUCT MaxStruct
        {
            get
            {
                return maxStruct;
            }
            set
            {
                maxStruct = value;
            }
        }

        public MIN_STRUCT MinStruct
        {
            get
            {
                return minStruct;
            }
            set
            {
                minStruct = value;
            }
        }

        public byte GridType
        {
            get
            {
                return gridType;
            }
            set
            {
                gridType = value;
            }
        }

        public byte GridColor
        {
            get
            {
                return gridColor;
            }
            set
            {
                gridColor = value;
            }
        }

        public byte NoOfLabel
        {
            get
            {
                return noOfLabel;
            }
            set
            {
                noOfLabel = value;
            }
        }

        public byte Dummy2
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

        /// <summary>
        /// Starts with one major division, one subdivision, text size 3, revision 1 and one label.
        /// These are only starting values, and ReadData replaces all of them.
        /// </summary>
        public SCALEDATA_STRUCT(bool dummy)
        {
            totalByte = 0;
            DisplayScale = 0;
            noOfMajorDivision = 1;
            noOfSubDivision = 1;
            scaleColor = 0;
            textSize = 3;
            revisionNo = 1;
            maxStruct = new MAX_STRUCT(dummy: true);
            minStruct = new MIN_STRUCT(dummy: true);
            gridType = 0;
            gridColor = 0;
            noOfLabel = 1;
            dummy2 = 0;
        }
    }

    /// <summary>
    /// Range header. NoOfDivision sets how many RANGEDATA_STRUCT2 entries follow in the stream and
    /// how many entries the serializers expect in arrRangeData.
    /// </summary>
    public struct RANGEDATA_STRUCT1
    {
        private short totalByte;

        private byte displayRange;

        private byte noOfDivision;

        public short TotalByte
        {
            get
            {
                return totalByte;
            }
            set
            {
                totalByte = value;
            }
        }

        public byte DisplayRange
        {
            get
            {
                return displayRange;
            }
            set
            {
                displayRange = value;
            }
        }

        public byte NoOfDivision
        {
            get
            {
                return noOfDivision;
            }
            set
            {
                noOfDivision = value;
            }
        }

        /// <summary>
        /// All zeros, so a new part has NoOfDivision 0 and its range loops write and read nothing.
        /// </summary>
        public RANGEDATA_STRUCT1(bool dummy)
        {
            totalByte = 0;
            displayRange = 0;
            noOfDivision = 0;
        }
    }

    /// <summary>
    /// One range division: a color byte, three pad bytes and a boundary value held in a MIN_STRUCT.
    /// The boundary's stored form is chosen per division from MeterCondition.
    /// </summary>
    public class RANGEDATA_STRUCT2
    {
        private byte rangeColor;

        private byte[] arrDummy;

        private MIN_STRUCT boundryValue;

        public byte RangeColor
        {
            get
            {
                return rangeColor;
            }
            set
            {
                rangeColor = value;
            }
        }

        public byte[] ArrDummy
        {
            get
            {
                return arrDummy;
            }
            set
            {
                arrDummy = value;
            }
        }

        public MIN_STRUCT BoundryValue
        {
            get
            {
                return boundryValue;
            }
            set
            {
                boundryValue = value;
            }
        }

        public RANGEDATA_STRUCT2(bool dummy)
        {
            rangeColor = 0;
            // Three slots because the serializers write and read ArrDummy[0] to [2] right after
            // the color byte. Together they fill the division's first four bytes.
            arrDummy = new byte[3];
            boundryValue = new MIN_STRUCT(dummy: true);
        }
    }

    /// <summary>
    /// Set to 0 by the constructor. SetCurrentMode updates the header's CurrentMode, not this
    /// field.
    /// </summary>
    protected int m_iCurrentMode;

    /// <summary>
    /// These block fields are mutable structs held in fields rather than properties. That lets code
    /// update their members in place, as in meterHeaderRangeStruct.CurrentMode = value; through a
    /// property getter the assignment would target a copy and not compile.
    /// </summary>
    protected METERHEADERRANGE_STRUCT meterHeaderRangeStruct;

    protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;

    protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;

    protected FLANGEDATA_STRUCT flangeDataStruct;

    protected DEVICE_STRUCT referenceDeviceStruct;

    protected SCALEDATA_STRUCT scaleDataStruct;

    protected SCALEDATA2_STRUCT scaleData2Struct;

    protected LABELDATA_STRUCT labelDataStruct;

    protected RANGEDATA_STRUCT1 rangeDataStruct;

    /// <summary>
    /// The constructor does not create this list, so it stays null until ReadData rebuilds it or
    /// other code assigns it. WriteData indexes it once per division and needs at least
    /// NoOfDivision entries.
    /// </summary>
    protected List<RANGEDATA_STRUCT2> arrRangeData;

    protected LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

    protected const byte METER_TYPE_90_DEGREE_DS = 1;

    protected const byte METER_TYPE_180_DEGREE_DS = 2;

    protected const byte METER_TYPE_270_DEGREE_DS = 3;

    /// <summary>
    /// 65535 and 0 are the upper and lower limits of an unsigned 16-bit value.
    /// </summary>
    protected const int MAX_BIN16PLUS_VALUE = 65535;

    protected const int MIN_BIN16PLUS_VALUE = 0;

    /// <summary>
    /// Builds every block with its (bool) constructor so that the nested arrays and holders exist
    /// before ReadData writes into them. arrRangeData is left unset, and libScreenGroupDataStruct
    /// is zero-initialized with default.
    /// </summary>
    public MeterSOBase()
    {
        m_sPartsName = string.Empty;
        m_sComment = string.Empty;
        m_iCurrentMode = 0;
        meterHeaderRangeStruct = new METERHEADERRANGE_STRUCT(dummy: true);
        actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(dummy: true);
        actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(dummy: true);
        flangeDataStruct = new FLANGEDATA_STRUCT(dummy: true);
        referenceDeviceStruct = new DEVICE_STRUCT(true);
        scaleDataStruct = new SCALEDATA_STRUCT(dummy: true);
        scaleData2Struct = new SCALEDATA2_STRUCT(dummy: true);
        labelDataStruct = new LABELDATA_STRUCT(dummy: true);
        rangeDataStruct = new RANGEDATA_STRUCT1(dummy: true);
        libScreenGroupDataStruct = default(LIBSCREENGROUPDATA_STRUCT);
    }

    //
    // Summary:
    //     This function is used for writing the data of meter tag.
    //
    // Parameters:
    //   bw:
    //     Holds the binary writer object.
    public override void WriteData(BinaryWriterEx bw)
    {
        // The base part's data comes first, and everything after it is the meter-specific record.
        base.WriteData(bw);
        // A fixed 12-byte lead-in: the byte 122 followed by eleven zeros. GetSize counts 12 for
        // it, and ReadData hands this position to ReadTriggerData.
        bw.WriteByte(122);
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
        // Header fields in declaration order: HeaderSize, PartID, PartNo, CurrentMode, RevisionNo
        // and PlateColor.
        bw.WriteByte(meterHeaderRangeStruct.HeaderSize);
        bw.WriteByte(meterHeaderRangeStruct.PartID);
        bw.WriteShort(meterHeaderRangeStruct.PartNo);
        bw.WriteShort(meterHeaderRangeStruct.CurrentMode);
        bw.WriteShort(meterHeaderRangeStruct.RevisionNo);
        bw.WriteByte(meterHeaderRangeStruct.PlateColor);
        // Marshal.SizeOf of a byte is 1, so alignmentSize is always 1 here. ReadData computes the
        // same value and passes it to the matching reader, so both sides handle the name alike.
        int alignmentSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);
        bw.Write4nAlignmentString(m_sPartsName, alignmentSize);
        bw.WriteString(m_sComment);
        bw.WriteInt(actionDataRange1Struct.Dummy1);
        bw.WriteInt(actionDataRange1Struct.Dummy2);
        bw.WriteInt(actionDataRange1Struct.AdvancedDataPointer);
        bw.WriteInt(actionDataRange1Struct.Dummy3);
        bw.WriteByte(actionDataRange1Struct.Dummy4);
        bw.WriteByte(actionDataRange1Struct.Dummy5);
        bw.WriteByte(actionDataRange1Struct.LayerFlg);
        // MeterCondition and DataType go out before any value they govern, so a reader already has
        // both bytes when it reaches the maximum.
        bw.WriteByte(actionDataRange1Struct.MeterCondition);
        bw.WriteByte(actionDataRange1Struct.MeterType);
        bw.WriteByte(actionDataRange1Struct.DataType);
        bw.WriteByte(actionDataRange1Struct.PlateColor);
        bw.WriteByte(actionDataRange1Struct.PasswordGroup);
        // Bits 0 to 3 of DataType are captured once and reused for every value in the record. For
        // example, 13 (binary 1101) or 29 (binary 11101) takes the float branches, while 15
        // (binary 1111) takes the unsigned branches because bit 1 is set.
        var isDataTypeBit0 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 0);
        var isDataTypeBit1 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 1);
        var isDataTypeBit2 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 2);
        var isDataTypeBit3 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 3);
        // Maximum: with bit 1 of MeterCondition clear, the value is two slots taking eight bytes
        // in either float or unsigned form. With bit 1 set, the maximum's device reference is
        // written by WriteDeviceData instead.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                bw.WriteFloat(actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0]);
                bw.WriteFloat(actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[1]);
            }
            else
            {
                bw.WriteUInt(actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0]);
                bw.WriteUInt(actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1]);
            }
        }
        else
        {
            WriteDeviceData(ref bw, actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo);
        }
        // The minimum follows the same rule as the maximum, except that bit 0 of MeterCondition
        // decides between a fixed pair and a device reference.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 0))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                bw.WriteFloat(actionDataRange1Struct.Minimum.MinData.FloatMinValue[0]);
                bw.WriteFloat(actionDataRange1Struct.Minimum.MinData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0]);
                bw.WriteUInt(actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1]);
            }
        }
        else
        {
            WriteDeviceData(ref bw, actionDataRange1Struct.Minimum.MinData.MinDeviceInfo);
        }
        // The reference device is written whatever MeterCondition holds, and ReadData reads it
        // back just as unconditionally.
        WriteDeviceData(ref bw, referenceDeviceStruct);
        // Second action-data block: four shorts and four bytes.
        bw.WriteShort(actionDataRange2Struct.MeterPoint1X);
        bw.WriteShort(actionDataRange2Struct.MeterPoint1Y);
        bw.WriteShort(actionDataRange2Struct.MeterPoint2X);
        bw.WriteShort(actionDataRange2Struct.MeterPoint2Y);
        bw.WriteByte(actionDataRange2Struct.NeedleColor);
        bw.WriteByte(actionDataRange2Struct.NeedleID);
        bw.WriteByte(actionDataRange2Struct.Dummy2);
        bw.WriteByte(actionDataRange2Struct.Dummy3);
        // Flange block. Of ArrDummy2, only the first element is written here and read back.
        bw.WriteByte(flangeDataStruct.StructureSize);
        bw.WriteByte(flangeDataStruct.ArrDummy[0]);
        bw.WriteByte(flangeDataStruct.ArrDummy[1]);
        bw.WriteByte(flangeDataStruct.ArrDummy[2]);
        bw.WriteShort(flangeDataStruct.Width);
        bw.WriteShort(flangeDataStruct.Height);
        bw.WriteShort(flangeDataStruct.PartsLibraryID);
        bw.WriteShort(flangeDataStruct.ArrDummy2[0]);
        bw.WriteByte(flangeDataStruct.KindOFFLibrary);
        bw.WriteByte(flangeDataStruct.KindONLibrary);
        bw.WriteByte(flangeDataStruct.OffLibraryNo);
        bw.WriteByte(flangeDataStruct.OnLibraryNo);
        // The layer data depends on the off and on library numbers written just before it.
        // ReadData reads those numbers first and then passes them to ReadLayerData, so the two
        // numbers must stay ahead of the layer data.
        WriteLayerData(ref bw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        // Scale block header. TotalByte is written as stored, not computed from the bytes that
        // follow.
        bw.WriteShort(scaleDataStruct.TotalByte);
        bw.WriteByte(scaleDataStruct.DisplayScale);
        bw.WriteByte(scaleDataStruct.NoOfMajorDivision);
        bw.WriteByte(scaleDataStruct.NoOfSubDivision);
        bw.WriteByte(scaleDataStruct.ScaleColor);
        bw.WriteByte(scaleDataStruct.TextSize);
        bw.WriteByte(scaleDataStruct.RevisionNo);
        // The scale maximum uses bit 1 like the action maximum, but when the bit is set it writes
        // two zero uints instead of device data. This field is therefore always eight bytes, and
        // ReadData discards the zeros.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                bw.WriteFloat(scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0]);
                bw.WriteFloat(scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1]);
            }
            else
            {
                bw.WriteUInt(scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                bw.WriteUInt(scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1]);
            }
        }
        else
        {
            bw.WriteUInt(0u);
            bw.WriteUInt(0u);
        }
        // The scale minimum mirrors the maximum on bit 0 and is likewise always eight bytes long.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 0))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                bw.WriteFloat(scaleDataStruct.MinStruct.MinData.FloatMinValue[0]);
                bw.WriteFloat(scaleDataStruct.MinStruct.MinData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0]);
                bw.WriteUInt(scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1]);
            }
        }
        else
        {
            bw.WriteUInt(0u);
            bw.WriteUInt(0u);
        }
        bw.WriteByte(scaleDataStruct.GridType);
        bw.WriteByte(scaleDataStruct.GridColor);
        bw.WriteByte(scaleDataStruct.NoOfLabel);
        bw.WriteByte(scaleDataStruct.Dummy2);
        // Label block, written field by field in the same order ReadData expects.
        bw.WriteShort(labelDataStruct.TotalByte);
        bw.WriteByte(labelDataStruct.DisplayPosition);
        bw.WriteByte(labelDataStruct.Justification);
        bw.WriteByte(labelDataStruct.ArrDummy[0]);
        bw.WriteByte(labelDataStruct.ArrDummy[1]);
        bw.WriteByte(labelDataStruct.ArrDummy[2]);
        bw.WriteByte(labelDataStruct.ArrDummy[3]);
        bw.WriteShort(labelDataStruct.Dummy1);
        bw.WriteShort(labelDataStruct.Dummy2);
        bw.WriteByte(labelDataStruct.LabelColor);
        bw.WriteByte(labelDataStruct.Dummy3);
        bw.WriteByte(labelDataStruct.Dummy4);
        bw.WriteByte(labelDataStruct.Size);
        bw.WriteByte(labelDataStruct.FontType);
        bw.WriteByte(labelDataStruct.Dummy5);
        bw.WriteByte(labelDataStruct.Dummy6);
        bw.WriteByte(labelDataStruct.Dummy7);
        bw.WriteByte(labelDataStruct.Dummy8);
        bw.WriteByte(labelDataStruct.Dummy9);
        bw.WriteByte(labelDataStruct.Rotation);
        bw.WriteByte(labelDataStruct.Dummy10);
        bw.WriteByte(labelDataStruct.SwitchLanguage);
        bw.WriteByte(labelDataStruct.Dummy11);
        bw.WriteShort(labelDataStruct.TextID);
        // Two zero shorts sit between the label's TextID and the second scale block. ReadData
        // consumes them by reading scaleData2Struct.Dummy1 and Dummy2 once, then overwriting both
        // with the next two shorts.
        bw.WriteShort(0);
        bw.WriteShort(0);
        // Second scale block, from its two leading shorts through the four-byte Dummy8.
        bw.WriteShort(scaleData2Struct.Dummy1);
        bw.WriteShort(scaleData2Struct.Dummy2);
        bw.WriteByte(scaleData2Struct.ColorId);
        bw.WriteByte(scaleData2Struct.Dummy3);
        bw.WriteByte(scaleData2Struct.Dummy4);
        bw.WriteByte(scaleData2Struct.Size);
        bw.WriteByte(scaleData2Struct.FontType);
        bw.WriteByte(scaleData2Struct.Style);
        bw.WriteByte(scaleData2Struct.HightMagnify);
        bw.WriteByte(scaleData2Struct.WidthMagnify);
        bw.WriteByte(scaleData2Struct.Dummy5);
        bw.WriteByte(scaleData2Struct.AlignText);
        bw.WriteByte(scaleData2Struct.Rotation);
        bw.WriteByte(scaleData2Struct.Dummy6);
        bw.WriteByte(scaleData2Struct.FloatingDigits);
        bw.WriteByte(scaleData2Struct.Digits);
        bw.WriteByte(scaleData2Struct.SuppressZeros);
        bw.WriteByte(scaleData2Struct.Dummy7);
        bw.WriteInt(scaleData2Struct.Dummy8);
        // Range header. NoOfDivision becomes the loop count below and must not exceed the entries
        // in arrRangeData.
        bw.WriteShort(rangeDataStruct.TotalByte);
        bw.WriteByte(rangeDataStruct.DisplayRange);
        bw.WriteByte(rangeDataStruct.NoOfDivision);
        var isFixedValue = false;
        // One entry per division: four bytes, then a boundary value. With NoOfDivision 0 nothing
        // more is written, and with fewer list entries than divisions the list indexer throws.
        for (var i = 0; i < rangeDataStruct.NoOfDivision; i++)
        {
            bw.WriteByte(arrRangeData[i].RangeColor);
            bw.WriteByte(arrRangeData[i].ArrDummy[0]);
            bw.WriteByte(arrRangeData[i].ArrDummy[1]);
            bw.WriteByte(arrRangeData[i].ArrDummy[2]);
            // The last division's boundary shares bit 1 with the maximum, and the earlier ones use
            // bit i + 2. With three divisions, i = 0 checks bit 2, i = 1 checks bit 3, and i = 2
            // checks bit 1.
            if (i == rangeDataStruct.NoOfDivision - 1)
            {
                isFixedValue = !BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1);
            }
            else
            {
                isFixedValue = !BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, i + 2);
            }

            // A fixed boundary is written as eight bytes in the form DataType selects. Otherwise
            // the division's device reference is written through WriteDeviceData.
            if (isFixedValue)
            {
                if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
                {
                    bw.WriteFloat(arrRangeData[i].BoundryValue.MinData.FloatMinValue[0]);
                    bw.WriteFloat(arrRangeData[i].BoundryValue.MinData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(arrRangeData[i].BoundryValue.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(arrRangeData[i].BoundryValue.MinData.NonFloatMinVal[1]);
                }
            }
            else
            {
                WriteDeviceData(ref bw, arrRangeData[i].BoundryValue.MinData.MinDeviceInfo);
            }
        }
    }

    //
    // Summary:
    //     This function is used for reading the data of meter tag.
    //
    // Parameters:
    //   rw:
    //     Holds the binary reader object.
    public override void ReadData(BinaryReaderEx rw)
    {
        // Reads in exactly the order WriteData writes. A change to one method must be mirrored in
        // the other, or every later field is read from the wrong offset.
        base.ReadData(rw);
        // ReadTriggerData takes over at the position where WriteData puts its 12-byte lead-in.
        ReadTriggerData(ref rw);
        // The cast to BinaryReader reaches the base reader's ReadByte, ReadInt32, ReadSingle and
        // ReadUInt32. ReadShort and Read4nAlignmentString are called on BinaryReaderEx itself.
        meterHeaderRangeStruct.HeaderSize = ((BinaryReader)rw).ReadByte();
        meterHeaderRangeStruct.PartID = ((BinaryReader)rw).ReadByte();
        meterHeaderRangeStruct.PartNo = rw.ReadShort();
        meterHeaderRangeStruct.CurrentMode = rw.ReadShort();
        meterHeaderRangeStruct.RevisionNo = rw.ReadShort();
        meterHeaderRangeStruct.PlateColor = ((BinaryReader)rw).ReadByte();
        // alignmentSize is 1, the size of a byte, matching the value WriteData passes for the same
        // string.
        var alignmentSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);
        m_sPartsName = rw.Read4nAlignmentString(alignmentSize);
        m_sComment = ((BinaryReader)rw).ReadString();
        actionDataRange1Struct.Dummy1 = ((BinaryReader)rw).ReadInt32();
        actionDataRange1Struct.Dummy2 = ((BinaryReader)rw).ReadInt32();
        actionDataRange1Struct.AdvancedDataPointer = ((BinaryReader)rw).ReadInt32();
        actionDataRange1Struct.Dummy3 = ((BinaryReader)rw).ReadInt32();
        actionDataRange1Struct.Dummy4 = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.Dummy5 = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.LayerFlg = ((BinaryReader)rw).ReadByte();
        // MeterCondition and DataType are read before any value so that the branches below know
        // which kind of value and how many bytes to read.
        actionDataRange1Struct.MeterCondition = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.MeterType = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.DataType = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.PlateColor = ((BinaryReader)rw).ReadByte();
        actionDataRange1Struct.PasswordGroup = ((BinaryReader)rw).ReadByte();
        var isDataTypeBit0 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 0);
        var isDataTypeBit1 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 1);
        var isDataTypeBit2 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 2);
        var isDataTypeBit3 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 3);
        // A fixed maximum is read into the two-slot arrays that already exist. A device-referenced
        // maximum instead replaces MaxDeviceInfo, and the arrays keep what they held.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0] = ((BinaryReader)rw).ReadSingle();
                actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[1] = ((BinaryReader)rw).ReadSingle();
            }
            else
            {
                actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0] = ((BinaryReader)rw).ReadUInt32();
                actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1] = ((BinaryReader)rw).ReadUInt32();
            }
        }
        else
        {
            var deviceStruct = default(DEVICE_STRUCT);
            deviceStruct = ReadDeviceData(rw);
            actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo = deviceStruct;
        }
        // The minimum is chosen on bit 0, filling the existing arrays or replacing MinDeviceInfo.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 0))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                actionDataRange1Struct.Minimum.MinData.FloatMinValue[0] = ((BinaryReader)rw).ReadSingle();
                actionDataRange1Struct.Minimum.MinData.FloatMinValue[1] = ((BinaryReader)rw).ReadSingle();
            }
            else
            {
                actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0] = ((BinaryReader)rw).ReadUInt32();
                actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1] = ((BinaryReader)rw).ReadUInt32();
            }
        }
        else
        {
            var deviceStruct = default(DEVICE_STRUCT);
            deviceStruct = ReadDeviceData(rw);
            actionDataRange1Struct.Minimum.MinData.MinDeviceInfo = deviceStruct;
        }
        // Always read, just as WriteData always writes the reference device.
        referenceDeviceStruct = ReadDeviceData(rw);
        actionDataRange2Struct.MeterPoint1X = rw.ReadShort();
        actionDataRange2Struct.MeterPoint1Y = rw.ReadShort();
        actionDataRange2Struct.MeterPoint2X = rw.ReadShort();
        actionDataRange2Struct.MeterPoint2Y = rw.ReadShort();
        actionDataRange2Struct.NeedleColor = ((BinaryReader)rw).ReadByte();
        actionDataRange2Struct.NeedleID = ((BinaryReader)rw).ReadByte();
        actionDataRange2Struct.Dummy2 = ((BinaryReader)rw).ReadByte();
        actionDataRange2Struct.Dummy3 = ((BinaryReader)rw).ReadByte();
        // Flange block, field by field in write order.
        flangeDataStruct.StructureSize = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.ArrDummy[0] = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.ArrDummy[1] = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.ArrDummy[2] = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.Width = rw.ReadShort();
        flangeDataStruct.Height = rw.ReadShort();
        flangeDataStruct.PartsLibraryID = rw.ReadShort();
        flangeDataStruct.ArrDummy2[0] = rw.ReadShort();
        flangeDataStruct.KindOFFLibrary = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.KindONLibrary = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.OffLibraryNo = ((BinaryReader)rw).ReadByte();
        flangeDataStruct.OnLibraryNo = ((BinaryReader)rw).ReadByte();
        // Called only after both library numbers have been read, because it needs them to read the
        // layer data.
        ReadLayerData(ref rw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        scaleDataStruct.TotalByte = rw.ReadShort();
        scaleDataStruct.DisplayScale = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.NoOfMajorDivision = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.NoOfSubDivision = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.ScaleColor = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.TextSize = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.RevisionNo = ((BinaryReader)rw).ReadByte();
        // Scale maximum: when bit 1 is set, the eight zero bytes WriteData emits are read and
        // discarded, and MaxStruct is left unchanged.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0] = ((BinaryReader)rw).ReadSingle();
                scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1] = ((BinaryReader)rw).ReadSingle();
            }
            else
            {
                scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = ((BinaryReader)rw).ReadUInt32();
                scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = ((BinaryReader)rw).ReadUInt32();
            }
        }
        else
        {
            ((BinaryReader)rw).ReadUInt32();
            ((BinaryReader)rw).ReadUInt32();
        }
        // The scale minimum does the same on bit 0: it fills MinStruct or skips eight bytes.
        if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 0))
        {
            if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
            {
                scaleDataStruct.MinStruct.MinData.FloatMinValue[0] = ((BinaryReader)rw).ReadSingle();
                scaleDataStruct.MinStruct.MinData.FloatMinValue[1] = ((BinaryReader)rw).ReadSingle();
            }
            else
            {
                scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = ((BinaryReader)rw).ReadUInt32();
                scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = ((BinaryReader)rw).ReadUInt32();
            }
        }
        else
        {
            ((BinaryReader)rw).ReadUInt32();
            ((BinaryReader)rw).ReadUInt32();
        }
        scaleDataStruct.GridType = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.GridColor = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.NoOfLabel = ((BinaryReader)rw).ReadByte();
        scaleDataStruct.Dummy2 = ((BinaryReader)rw).ReadByte();
        // Label block in write order.
        labelDataStruct.TotalByte = rw.ReadShort();
        labelDataStruct.DisplayPosition = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Justification = ((BinaryReader)rw).ReadByte();
        labelDataStruct.ArrDummy[0] = ((BinaryReader)rw).ReadByte();
        labelDataStruct.ArrDummy[1] = ((BinaryReader)rw).ReadByte();
        labelDataStruct.ArrDummy[2] = ((BinaryReader)rw).ReadByte();
        labelDataStruct.ArrDummy[3] = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy1 = rw.ReadShort();
        labelDataStruct.Dummy2 = rw.ReadShort();
        labelDataStruct.LabelColor = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy3 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy4 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Size = ((BinaryReader)rw).ReadByte();
        labelDataStruct.FontType = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy5 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy6 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy7 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy8 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy9 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Rotation = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy10 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.SwitchLanguage = ((BinaryReader)rw).ReadByte();
        labelDataStruct.Dummy11 = ((BinaryReader)rw).ReadByte();
        labelDataStruct.TextID = rw.ReadShort();
        // These first two reads take the two zero shorts that WriteData emits after TextID. The
        // next two reads then overwrite Dummy1 and Dummy2 with the values actually stored for the
        // second scale block.
        scaleData2Struct.Dummy1 = rw.ReadShort();
        scaleData2Struct.Dummy2 = rw.ReadShort();
        scaleData2Struct.Dummy1 = rw.ReadShort();
        scaleData2Struct.Dummy2 = rw.ReadShort();
        scaleData2Struct.ColorId = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy3 = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy4 = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Size = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.FontType = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Style = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.HightMagnify = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.WidthMagnify = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy5 = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.AlignText = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Rotation = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy6 = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.FloatingDigits = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Digits = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.SuppressZeros = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy7 = ((BinaryReader)rw).ReadByte();
        scaleData2Struct.Dummy8 = ((BinaryReader)rw).ReadInt32();
        // Range header; NoOfDivision sets how many entries the loop below reads.
        rangeDataStruct.TotalByte = rw.ReadShort();
        rangeDataStruct.DisplayRange = ((BinaryReader)rw).ReadByte();
        rangeDataStruct.NoOfDivision = ((BinaryReader)rw).ReadByte();
        // A new list replaces any earlier entries, so reading the same object twice does not
        // accumulate divisions.
        arrRangeData = new List<RANGEDATA_STRUCT2>();
        for (var i = 0; i < rangeDataStruct.NoOfDivision; i++)
        {
            // Each entry is created with its two-slot arrays and boundary holder before its fields
            // are filled, since the reads below index those arrays directly.
            arrRangeData.Add(new RANGEDATA_STRUCT2(dummy: true));
            arrRangeData[i].RangeColor = ((BinaryReader)rw).ReadByte();
            arrRangeData[i].ArrDummy[0] = ((BinaryReader)rw).ReadByte();
            arrRangeData[i].ArrDummy[1] = ((BinaryReader)rw).ReadByte();
            arrRangeData[i].ArrDummy[2] = ((BinaryReader)rw).ReadByte();
            // Same choice as in WriteData: the last division uses bit 1 and the others use bit i +
            // 2. For four divisions, the bits checked are 2, 3, 4 and then 1.
            var isFixedValue = i == rangeDataStruct.NoOfDivision - 1 &&
                        !BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1) ||
                        (i != rangeDataStruct.NoOfDivision - 1 &&
                         !BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, i + 2));
            // A fixed boundary is eight bytes in the DataType-selected form. Otherwise the
            // division's device reference is read into MinDeviceInfo.
            if (isFixedValue)
            {
                if (isDataTypeBit0 && !isDataTypeBit1 && isDataTypeBit2 && isDataTypeBit3)
                {
                    arrRangeData[i].BoundryValue.MinData.FloatMinValue[0] = ((BinaryReader)rw).ReadSingle();
                    arrRangeData[i].BoundryValue.MinData.FloatMinValue[1] = ((BinaryReader)rw).ReadSingle();
                }
                else
                {
                    arrRangeData[i].BoundryValue.MinData.NonFloatMinVal[0] = ((BinaryReader)rw).ReadUInt32();
                    arrRangeData[i].BoundryValue.MinData.NonFloatMinVal[1] = ((BinaryReader)rw).ReadUInt32();
                }
            }
            else
            {
                var deviceStruct = default(DEVICE_STRUCT);
                deviceStruct = ReadDeviceData(rw);
                arrRangeData[i].BoundryValue.MinData.MinDeviceInfo = deviceStruct;
            }
        }
    }

    /// <summary>
    /// Adds the 12-byte lead-in and the stored AdvancedDataPointer, scale TotalByte and range
    /// TotalByte to the base size, summing in long before the cast to uint. For example, a base
    /// size of 100, a pointer of 80, a scale total of 40 and a range total of 20 give 252. The
    /// counts are trusted as stored, not measured.
    /// </summary>
    public override uint GetSize()
    {
        return (uint)((long)(base.GetSize() + 12u) + actionDataRange1Struct.AdvancedDataPointer +
                      scaleDataStruct.TotalByte + rangeDataStruct.TotalByte);
    }

    /// <summary>
    /// Fixed type string for meter parts.
    /// </summary>
    public override string GetEntityType()
    {
        return "METER";
    }

    /// <summary>
    /// The end point is inclusive, hence the minus one. A 100 by 50 flange at (10, 20) ends at
    /// (109, 69).
    /// </summary>
    public override void UpdateComponentBoundary()
    {
        componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
        componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + flangeDataStruct.Width - 1,
            m_ptLeftTop.Y + flangeDataStruct.Height - 1);
    }

    /// <summary>
    /// Stores the layer value in LayerFlg, which WriteData serializes. The explicit cast to byte
    /// keeps only the low eight bits of the value.
    /// </summary>
    public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
    {
        actionDataRange1Struct.LayerFlg = (byte)layer;
    }

    /// <summary>
    /// Reverses UpdateLayerOrder by casting the stored byte back to LayerOrderFrontBackBase.
    /// </summary>
    public override LayerOrderFrontBackBase GetLayerOrder()
    {
        return (LayerOrderFrontBackBase)actionDataRange1Struct.LayerFlg;
    }

    /// <summary>
    /// Forwards to the base overload with the fixed code 21, the header's PartNo, and isVisible set
    /// to false.
    /// </summary>
    public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
    {
        base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 21, meterHeaderRangeStruct.PartNo, isVisible: false);
    }

    /// <summary>
    /// Changes the header's CurrentMode, which WriteData then writes. m_iCurrentMode is not
    /// touched.
    /// </summary>
    public override void SetCurrentMode(short currentMode)
    {
        meterHeaderRangeStruct.CurrentMode = currentMode;
    }
}
