/*
 * Adds a range-type action record to the inherited picture display part and writes it into the
 * part's binary stream. The record's source device, data type, specify-method flags and six
 * min/max slots are written alongside the inherited action fields. Each slot is a
 * MAXMIN_UNION_DATA that holds either a device reference or a pair of 32-bit numbers. A bit of
 * SpecifyMethod picks which form WriteMaxMinStruct emits, and ReadForMaxMinStruct reads that form
 * back when it is given the same flags. WriteActionDataRange takes its leading and trailing fields
 * from the inherited pictureDisplayActionDataRangeStructNew and its middle block from
 * actionDataRangeStruct190, while GetSize adds this record's marshaled size to the inherited
 * section sizes.
 */
using System;
using WindLDR.Globals;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.Serialization;
using WindOINV3.PictureManager;
using WindOINV3.Common.HelperClasses;
using WindOINV4.TagManager;
using static WindOINV4.VersionUpBase.PartObjects.PictureDisplaySOBase;
using WindOINV4.VersionUpBase.Core;
using System.Runtime.InteropServices;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PictureDisplaySOBaseV190 : PictureDisplaySOBaseV180
    {
        #region Structure

        /// <summary>
        /// Holds one min/max slot in every form at once: two floats, two unsigned ints, two signed
        /// ints and a device. The flags passed to the read and write helpers decide which form goes
        /// to the stream, and the other forms are ignored for that slot.
        /// </summary>
        public struct MAXMIN_UNION_DATA
        {
            float[] fixedValueF;
            UInt32[] fixedValueU;
            Int32[] fixedValue;
            DEVICE_STRUCT deviceInfo;

            #region "Properties"
            /// <summary>
            /// The array properties return the stored array itself, so assigning an element through
            /// them, as in RangeValueMax.FixedValue[0] = 360, changes the slot's data even though
            /// the struct is a value type.
            /// </summary>
            public float[] FixedValueF { get => fixedValueF; set => fixedValueF = value; }
            public UInt32[] FixedValueU { get => fixedValueU; set => fixedValueU = value; }
            public Int32[] FixedValue { get => fixedValue; set => fixedValue = value; }
            public DEVICE_STRUCT DeviceInfo { get => deviceInfo; set => deviceInfo = value; }
            #endregion
            /// <summary>
            /// The bool argument is never read; it only gives a constructor that allocates the
            /// three two-element arrays and the device. A default instance of this struct has null
            /// arrays, and indexing them would throw.
            /// </summary>
            public MAXMIN_UNION_DATA(bool test)
            {
                fixedValueF = new float[2];
                fixedValueU = new UInt32[2];
                fixedValue = new Int32[2];
                deviceInfo = new DEVICE_STRUCT(true);
            }
        }


        /**
        * @brief Định nghĩa cấu trúc ACTIONDATARANGE_STRUCT_190
        */
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ACTIONDATARANGE_STRUCT_190
        {
            public byte PictureNumber;
            public byte SwicthMethod;
            public byte DynamicMoving;
            public byte OptionSettings;
            /// <summary>
            /// TriggerDevice and FixedPeriodTime are alternatives in the stream:
            /// WriteActionDataRange emits the device unless SwicthMethod is 0x02, and emits the two
            /// period words instead when it is.
            /// </summary>
            public DEVICE_STRUCT TriggerDevice;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] FixedPeriodTime;
            public byte OperationMode;
            public byte Reserve;
            public byte OffStateEnable;
            public byte Layer;
            public short LeftTopPointX;
            public short LeftTopPointY;
            public short Width;
            public short Height;
            public DEVICE_STRUCT DynamicPointXDevice;
            public DEVICE_STRUCT DynamicPointYDevice;
            public DEVICE_STRUCT DynamicWidthDevice;
            public DEVICE_STRUCT DynamicHeightDevice;
            public DEVICE_STRUCT SourceDeviceAddress;
            public byte DataType;
            /// <summary>
            /// SpecifyMethod is a set of bits: position 0 makes the RangeValueMin/RangeValueMax
            /// pair device-based, position 1 the RangeStartPoint/RangeEndPoint pair, and position 2
            /// the CenterPointX/CenterPointY pair. A clear bit means that pair is written as plain
            /// Int32 values.
            /// </summary>
            public byte SpecifyMethod;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] DynamicDummy;
            /// <summary>
            /// The six slots are written in declaration order, in pairs that share one
            /// SpecifyMethod bit, so reordering these fields changes the stream layout.
            /// </summary>
            public MAXMIN_UNION_DATA RangeValueMin;
            public MAXMIN_UNION_DATA RangeValueMax;
            public MAXMIN_UNION_DATA RangeStartPoint;
            public MAXMIN_UNION_DATA RangeEndPoint;
            public MAXMIN_UNION_DATA CenterPointX;
            public MAXMIN_UNION_DATA CenterPointY;
            public short CharacterAttributeDummy1;
            public short CharacterAttributeDummy2;
            public byte CharacterAttributeDummy3;
            public byte CharacterAttributeDummy4;
            public byte CharacterAttributeDummy5;
            public byte CharacterAttributeDummy6;
            public byte CharacterAttributeDummy7;
            public byte CharacterAttributeDummy8;
            public byte CharacterAttributeDummy9;
            public byte CharacterAttributeDummy10;
            public byte CharacterAttributeDummy11;
            public byte CharacterAttributeDummy12;
            public byte CharacterAttributeDummy13;
            public byte CharacterAttributeDummy14;
            public byte Reserve2;
            public byte Dummy;
            public UInt16 PasswordGroupDisplay;

            /// <summary>
            /// Khởi tạo struct
            /// </summary>
            /// <param name="initial"></param>
            public ACTIONDATARANGE_STRUCT_190(bool initial)
            {
                PictureNumber = 0;
                SwicthMethod = 0;
                DynamicMoving = 0;
                // Non-zero defaults for a new record are OptionSettings 2, OperationMode 0x11 and
                // DataType 2; every other scalar starts at zero.
                OptionSettings = 2;
                // Each DEVICE_STRUCT is built through its bool constructor so that every device
                // slot is initialised before any write reaches it.
                TriggerDevice = new DEVICE_STRUCT(true);
                FixedPeriodTime = new uint[2];
                OperationMode = 0x11;
                Reserve = 0;
                OffStateEnable = 0;
                Layer = 0;
                LeftTopPointX = 0;
                LeftTopPointY = 0;
                Width = 0;
                Height = 0;
                DynamicPointXDevice = new DEVICE_STRUCT(true);
                DynamicPointYDevice = new DEVICE_STRUCT(true);
                DynamicWidthDevice = new DEVICE_STRUCT(true);
                DynamicHeightDevice = new DEVICE_STRUCT(true);
                SourceDeviceAddress = new DEVICE_STRUCT(true);
                DataType = 2;
                SpecifyMethod = 0;
                DynamicDummy = new Byte[2];
                DynamicDummy[0] = 0;
                DynamicDummy[1] = 0;
                
                // Every slot is built with the bool constructor before its element is indexed. The
                // defaults give a value range and a start/end span of 0 to 360 with the center at
                // 0,0. Only element 0 of each Int32 pair is set, and element 1 stays 0 from the
                // array allocation.
                RangeValueMin = new MAXMIN_UNION_DATA(true);
                RangeValueMin.FixedValue[0] = 0;
                RangeValueMax = new MAXMIN_UNION_DATA(true);
                RangeValueMax.FixedValue[0] = 360;
                RangeStartPoint = new MAXMIN_UNION_DATA(true);
                RangeStartPoint.FixedValue[0] = 0;
                RangeEndPoint = new MAXMIN_UNION_DATA(true);
                RangeEndPoint.FixedValue[0] = 360;
                CenterPointX = new MAXMIN_UNION_DATA(true);
                CenterPointX.FixedValue[0] = 0;
                CenterPointY = new MAXMIN_UNION_DATA(true);
                CenterPointY.FixedValue[0] = 0;

                CharacterAttributeDummy1 = 0;
                CharacterAttributeDummy2 = 0;
                CharacterAttributeDummy3 = 0;
                CharacterAttributeDummy4 = 0;
                CharacterAttributeDummy5 = 0;
                CharacterAttributeDummy6 = 0;
                CharacterAttributeDummy7 = 0;
                CharacterAttributeDummy8 = 0;
                CharacterAttributeDummy9 = 0;
                CharacterAttributeDummy10 = 0;
                CharacterAttributeDummy11 = 0;
                CharacterAttributeDummy12 = 0;
                CharacterAttributeDummy13 = 0;
                CharacterAttributeDummy14 = 0;
                Reserve2 = 0;
                Dummy = 0;
                PasswordGroupDisplay = 0;
            }
        }
        #endregion

        #region Field
        /// <summary>
        /// Lưu trử giữ liệu cho struct ACTIONDATARANGE_STRUCT_190 
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_190 actionDataRangeStruct190;
        /// <summary>
        /// Copy of SerializationManagerBase.Default.VersionNo taken when the object is constructed.
        /// Reassigning that property later does not update this field.
        /// </summary>
        protected string versionNo;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts from ACTIONDATARANGE_STRUCT_190(true) rather than a default struct, so the arrays
        /// and device slots of the range record exist before WriteActionDataRange or GetSize
        /// touches them.
        /// </summary>
        public PictureDisplaySOBaseV190()
        {
            actionDataRangeStruct190 = new ACTIONDATARANGE_STRUCT_190(true);
            versionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region Read functions

        /// <summary>
        /// Đọc dữ liệu cấu trúc min, max từ file
        /// </summary>
        /// <param name="isDevice"></param>
        /// <param name="br"></param>
        /// <param name="isFloat"></param>
        /// <param name="isUBin32"></param>
        /// <returns></returns>
        protected MAXMIN_UNION_DATA ReadForMaxMinStruct(bool isDevice, BinaryReaderEx br, bool isFloat = false, bool isUBin32 = false)
        {
            // Allocating through the bool constructor means the arrays exist even when the device
            // branch runs, so callers can index any form of the returned slot.
            MAXMIN_UNION_DATA output = new MAXMIN_UNION_DATA(true);

            // Flags are tested in the order isDevice, isFloat, isUBin32, so isDevice wins when
            // several are true, and all false reads two Int32 values. The caller must pass the
            // flags that were used when the slot was written, or every later read falls out of
            // step with the stream.
            if (isDevice)
            {
                output.DeviceInfo = SerializationManager.Default.ReadDeviceData(br);
            }
            else if (isFloat)
            {
                output.FixedValueF[0] = br.ReadSingle();
                output.FixedValueF[1] = br.ReadSingle(); ;
            }
            else if (isUBin32)
            {
                output.FixedValueU[0] = br.ReadUInt32();
                output.FixedValueU[1] = br.ReadUInt32(); ;
            }
            else
            {
                output.FixedValue[0] = br.ReadInt32();
                output.FixedValue[1] = br.ReadInt32(); ;
            }
            return output;
        }
        #endregion
        #region Write struct
        /// <summary>
        /// Mirrors ReadForMaxMinStruct with the same flag precedence. A device slot is handed to
        /// SerializationManager.Default.WriteDeviceData, and any other slot writes both elements of
        /// the chosen array, element 0 first.
        /// </summary>
        protected void WriteMaxMinStruct(bool isDevice, ref BinaryWriterEx bw, MAXMIN_UNION_DATA unionData, bool isFloat = false, bool isUBin32 = false)
        {
            if (isDevice)
            {
                SerializationManager.Default.WriteDeviceData(bw, unionData.DeviceInfo);
            }
            else if (isFloat)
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
        #endregion
        #region Write Function

        /// <summary>
        /// The order of writes here defines the record layout, and a reader must follow it exactly.
        /// The leading fields up to the four dynamic devices come from
        /// pictureDisplayActionDataRangeStructNew, the middle block comes from
        /// actionDataRangeStruct190, and the trailing attribute, reserve and password fields come
        /// from pictureDisplayActionDataRangeStructNew again.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.PictureNumber);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.SwicthMethod);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.DynamicMoving);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.OptionSettings);

            // With SwicthMethod 0x02 the two FixedPeriodTime words take the place of the trigger
            // device; any other value writes the device.
            if (pictureDisplayActionDataRangeStructNew.SwicthMethod != 0x02)
            {
                WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.TriggerDevice);
            }
            else
            {
                bw.WriteUInt(pictureDisplayActionDataRangeStructNew.FixedPeriodTime[0]);
                bw.WriteUInt(pictureDisplayActionDataRangeStructNew.FixedPeriodTime[1]);
            }
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.OperationMode);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.Reserve);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.OffStateEnable);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.Layer);
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.LeftTopPointX);
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.LeftTopPointY);
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.Width);
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.Height);

            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicPointXDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicPointYDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicWidthDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicHeightDevice);

            // From here through the six slots, values come from actionDataRangeStruct190, the
            // record this class adds, and not from the inherited record.
            WriteDeviceData(ref bw, actionDataRangeStruct190.SourceDeviceAddress);
            bw.WriteByte(actionDataRangeStruct190.DataType);
            bw.WriteByte(actionDataRangeStruct190.SpecifyMethod);
            // Writes the whole two-byte DynamicDummy array as raw bytes.
            bw.Write(actionDataRangeStruct190.DynamicDummy);

            // Only the device flag comes from SpecifyMethod; isFloat and isUBin32 keep their
            // default false, so a non-device slot always takes the Int32 path. For example,
            // SpecifyMethod 0 has no bit set, so all six slots go down that path and the stream
            // gets twelve Int32 values in a row, starting with RangeValueMin's pair.
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 0), ref bw, actionDataRangeStruct190.RangeValueMin);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 0), ref bw, actionDataRangeStruct190.RangeValueMax);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 1), ref bw, actionDataRangeStruct190.RangeStartPoint);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 1), ref bw, actionDataRangeStruct190.RangeEndPoint);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 2), ref bw, actionDataRangeStruct190.CenterPointX);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(actionDataRangeStruct190.SpecifyMethod, 2), ref bw, actionDataRangeStruct190.CenterPointY);

            // The trailing fields go back to the inherited record, in the same order as the
            // matching fields of ACTIONDATARANGE_STRUCT_190.
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy1);
            bw.WriteShort(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy2);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy3);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy4);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy5);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy6);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy7);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy8);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy9);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy10);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy11);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy12);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy13);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy14);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.Reserve2);
            bw.WriteByte(pictureDisplayActionDataRangeStructNew.Dummy);
            bw.WriteUShort(pictureDisplayActionDataRangeStructNew.PasswordGroupDisplay);
        }
        #endregion

        #region GetSize Function
        /// <summary>
        /// Total size is the inherited section sizes, this class's range record, and the two
        /// picture lists. Each list is counted as its count times the marshaled size of its first
        /// element, which matches the list's byte total only when every element has that size.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(GetBaseSize() + GetTriggerObjectSize() + GetHeadRangeSize() + GetSizeActionDataRange190() +
                       pictureDataPointStructs.Count * Marshal.SizeOf(pictureDataPointStructs[0]) 
                       + pictureDataStructs.Count * Marshal.SizeOf(pictureDataStructs[0]));
        }

        /// <summary>
        /// Adds Marshal.SizeOf of each field's boxed value, which depends on the field's type and
        /// not on its value. TriggerDevice is counted and FixedPeriodTime is not, DynamicDummy is
        /// counted as two single bytes, and each of the six slots is counted at the size of a
        /// DEVICE_STRUCT whatever form WriteMaxMinStruct would use for it.
        /// </summary>
        private int GetSizeActionDataRange190()
        {
            return 
                Marshal.SizeOf(actionDataRangeStruct190.PictureNumber) +
                Marshal.SizeOf(actionDataRangeStruct190.SwicthMethod) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicMoving) +
                Marshal.SizeOf(actionDataRangeStruct190.OptionSettings) +
                Marshal.SizeOf(actionDataRangeStruct190.TriggerDevice) +
                Marshal.SizeOf(actionDataRangeStruct190.OperationMode) +
                Marshal.SizeOf(actionDataRangeStruct190.Reserve) +
                Marshal.SizeOf(actionDataRangeStruct190.OffStateEnable) +
                Marshal.SizeOf(actionDataRangeStruct190.Layer) +
                Marshal.SizeOf(actionDataRangeStruct190.LeftTopPointX) +
                Marshal.SizeOf(actionDataRangeStruct190.LeftTopPointY) +
                Marshal.SizeOf(actionDataRangeStruct190.Width) +
                Marshal.SizeOf(actionDataRangeStruct190.Height) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicPointXDevice) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicPointYDevice) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicWidthDevice) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicHeightDevice) +
                Marshal.SizeOf(actionDataRangeStruct190.SourceDeviceAddress) +
                Marshal.SizeOf(actionDataRangeStruct190.DataType) +
                Marshal.SizeOf(actionDataRangeStruct190.SpecifyMethod) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicDummy[0]) +
                Marshal.SizeOf(actionDataRangeStruct190.DynamicDummy[1]) +
                Marshal.SizeOf(actionDataRangeStruct190.RangeValueMax.DeviceInfo) * 6 +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy1) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy2) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy3) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy4) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy5) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy6) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy7) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy8) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy9) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy10) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy11) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy12) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy13) +
                Marshal.SizeOf(actionDataRangeStruct190.CharacterAttributeDummy14) +
                Marshal.SizeOf(actionDataRangeStruct190.Reserve2) +
                Marshal.SizeOf(actionDataRangeStruct190.Dummy) +
                Marshal.SizeOf(actionDataRangeStruct190.PasswordGroupDisplay);
        }
        #endregion

    }
}
