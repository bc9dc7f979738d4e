/*
 * Extends the picture display part with a V0111 action data range, a packed structure covering
 * picture switching, a trigger device or fixed period timing, position and size, dynamic devices,
 * value ranges and padding fields. The constructor fills actionRangeV0111 with default values,
 * GetSize adds that structure's byte count to the other section sizes, and WriteActionDataRange
 * serializes the action range field by field through BinaryWriterEx. The write here takes almost
 * every value from the inherited actionDataRangeStruct190 and only DynamicDummy and
 * UseCustomSettings from actionRangeV0111, so both structures need to hold the intended data
 * before writing.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using static WindOINV4.VersionUpBase.PartObjects.PictureDisplaySOBaseV190;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Only the size calculation and the action range write are defined here; everything else comes
    /// from PictureDisplaySOBaseV0110.
    /// </summary>
    public class PictureDisplaySOBaseV0111 : PictureDisplaySOBaseV0110
    {
        /// <summary>
        /// Action range in the V0111 layout; derived classes read into it and write from it
        /// directly, so it must exist with its arrays and nested structures in place before any
        /// read or write.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_V0111 actionRangeV0111;

        /// <summary>
        /// Builds the defaults through the bool constructor, which is what allocates the struct's
        /// arrays; a default struct value would leave FixedPeriodTime null.
        /// </summary>
        public PictureDisplaySOBaseV0111() {
            string VersionNo = SerializationManagerBase.Default.VersionNo;
            actionRangeV0111 = new ACTIONDATARANGE_STRUCT_V0111(true);
        }

        /// <summary>
        /// Total serialized size in bytes: the base, trigger object and head range sections, plus
        /// the action range from GetSizeActionDataRangeV0111, plus one marshaled element size per
        /// entry of each picture collection. The per-entry size is taken from element 0, which is
        /// read even when the count is zero, so each collection needs at least one entry when this
        /// runs. For example, 3 entries whose element marshals to 6 bytes add 18.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(GetBaseSize()
                + GetTriggerObjectSize()
                + GetHeadRangeSize() + GetSizeActionDataRangeV0111()
                + pictureDataPointStructs.Count * Marshal.SizeOf(pictureDataPointStructs[0]) + pictureDataStructs.Count * Marshal.SizeOf(pictureDataStructs[0]));
        }

        /// <summary>
        /// Sums the marshaled size of each field, boxing scalars so Marshal.SizeOf(object) gives 1
        /// for a byte and 2 for a short or UInt16. The scalars total 40 bytes: 4 + 4 single bytes
        /// around the trigger, 8 for the four position shorts, 4 for DataType through
        /// UseCustomSettings, 4 for the two short attribute fields, 12 for attribute bytes 3 to 14,
        /// 2 for Reserve2 and Dummy, and 2 for PasswordGroupDisplay. Added to these are six
        /// DEVICE_STRUCT sizes and six DeviceInfo sizes.
        /// </summary>
        private int GetSizeActionDataRangeV0111()
        {
            // Only TriggerDevice is counted for the switch slot, not FixedPeriodTime, and the six
            // range values are counted as six times the size of RangeValueMax.DeviceInfo.
            return Marshal.SizeOf(actionRangeV0111.PictureNumber) + Marshal.SizeOf(actionRangeV0111.SwicthMethod) + Marshal.SizeOf(actionRangeV0111.DynamicMoving)
                + Marshal.SizeOf(actionRangeV0111.OptionSettings) + Marshal.SizeOf(actionRangeV0111.TriggerDevice) + Marshal.SizeOf(actionRangeV0111.OperationMode)
                + Marshal.SizeOf(actionRangeV0111.Reserve) + Marshal.SizeOf(actionRangeV0111.OffStateEnable) + Marshal.SizeOf(actionRangeV0111.Layer)
                + Marshal.SizeOf(actionRangeV0111.LeftTopPointX) + Marshal.SizeOf(actionRangeV0111.LeftTopPointY) + Marshal.SizeOf(actionRangeV0111.Width)
                + Marshal.SizeOf(actionRangeV0111.Height) + Marshal.SizeOf(actionRangeV0111.DynamicPointXDevice) + Marshal.SizeOf(actionRangeV0111.DynamicPointYDevice)
                + Marshal.SizeOf(actionRangeV0111.DynamicWidthDevice) + Marshal.SizeOf(actionRangeV0111.DynamicHeightDevice) + Marshal.SizeOf(actionRangeV0111.SourceDeviceAddress)
                + Marshal.SizeOf(actionRangeV0111.DataType) + Marshal.SizeOf(actionRangeV0111.SpecifyMethod)
                + Marshal.SizeOf(actionRangeV0111.DynamicDummy) + Marshal.SizeOf(actionRangeV0111.UseCustomSettings)
                + Marshal.SizeOf(actionRangeV0111.RangeValueMax.DeviceInfo) * 6
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy1) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy2)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy3) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy4)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy5) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy6)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy7) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy8)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy9) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy10)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy11) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy12)
                + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy13) + Marshal.SizeOf(actionRangeV0111.CharacterAttributeDummy14) + Marshal.SizeOf(actionRangeV0111.Reserve2) + Marshal.SizeOf(actionRangeV0111.Dummy)
                + Marshal.SizeOf(actionRangeV0111.PasswordGroupDisplay) ; ;
        }

        /// <summary>
        /// Field order and widths here decide the byte layout, so any change has to be mirrored in
        /// the matching ReadActionDataRange and kept consistent with GetSize.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStruct190.PictureNumber);
            bw.WriteByte(actionDataRangeStruct190.SwicthMethod);
            bw.WriteByte(actionDataRangeStruct190.DynamicMoving);
            bw.WriteByte(actionDataRangeStruct190.OptionSettings);
            // Switch method 2 replaces the trigger device with two 32-bit period values, so the
            // record holds one or the other and never both.
            if (actionDataRangeStruct190.SwicthMethod != 2)
            {
                this.WriteDeviceData(ref bw, actionDataRangeStruct190.TriggerDevice);

            }
            else
            {
                bw.WriteUInt(actionDataRangeStruct190.FixedPeriodTime[0]);
                bw.WriteUInt(actionDataRangeStruct190.FixedPeriodTime[1]);
            }
            bw.WriteByte(actionDataRangeStruct190.OperationMode);
            bw.WriteByte(actionDataRangeStruct190.Reserve);
            bw.WriteByte(actionDataRangeStruct190.OffStateEnable);
            bw.WriteByte(actionDataRangeStruct190.Layer);
            bw.WriteShort(actionDataRangeStruct190.LeftTopPointX);
            bw.WriteShort(actionDataRangeStruct190.LeftTopPointY);
            bw.WriteShort(actionDataRangeStruct190.Width);
            bw.WriteShort(actionDataRangeStruct190.Height);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicPointXDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicPointYDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicWidthDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicHeightDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.SourceDeviceAddress);
            // DataType and SpecifyMethod go out before the range values because they decide how
            // those values are encoded.
            bw.WriteByte(actionDataRangeStruct190.DataType);
            bw.WriteByte(actionDataRangeStruct190.SpecifyMethod);
            bw.WriteByte(actionRangeV0111.DynamicDummy);
            bw.WriteByte(actionRangeV0111.UseCustomSettings);

            // is4ByteInteger is true only when DataType equals DWordInteger, and isFloatNumber
            // only when it equals FloatNumber; any other type leaves both false.
            bool is4ByteInteger = (actionDataRangeStruct190.DataType == (byte)CharacterDataType.DWordInteger);
            bool isFloatNumber = (actionDataRangeStruct190.DataType == (byte)CharacterDataType.FloatNumber);
            // Each pair of range values is governed by one position of SpecifyMethod: position 0
            // for minimum and maximum, 1 for start and end, and 2 for center X and Y. Only the
            // minimum/maximum pair receives isFloatNumber; the other four are written with it
            // false whatever the DataType.
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 0), ref bw, this.actionDataRangeStruct190.RangeValueMin, is4ByteInteger, isFloatNumber);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 0), ref bw, this.actionDataRangeStruct190.RangeValueMax, is4ByteInteger, isFloatNumber);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 1), ref bw, this.actionDataRangeStruct190.RangeStartPoint, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 1), ref bw, this.actionDataRangeStruct190.RangeEndPoint, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 2), ref bw, this.actionDataRangeStruct190.CenterPointX, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionDataRangeStruct190.SpecifyMethod, 2), ref bw, this.actionDataRangeStruct190.CenterPointY, is4ByteInteger, false);
            bw.WriteShort(this.actionDataRangeStruct190.CharacterAttributeDummy1);
            bw.WriteShort(this.actionDataRangeStruct190.CharacterAttributeDummy2);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy3);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy4);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy5);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy6);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy7);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy8);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy9);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy10);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy11);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy12);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy13);
            bw.WriteByte(this.actionDataRangeStruct190.CharacterAttributeDummy14);
            bw.WriteByte(this.actionDataRangeStruct190.Reserve2);
            bw.WriteByte(this.actionDataRangeStruct190.Dummy);
            bw.WriteUShort(actionDataRangeStruct190.PasswordGroupDisplay);

        }

        /// <summary>
        /// Sequential layout with Pack = 1 places fields back to back with no padding, and
        /// FixedPeriodTime is marshaled inline as two uints, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ACTIONDATARANGE_STRUCT_V0111
        {
            public byte PictureNumber;
            public byte SwicthMethod;
            public byte DynamicMoving;
            public byte OptionSettings;
            /// <summary>
            /// Used in the stream only when SwicthMethod is not the fixed-period value; otherwise
            /// FixedPeriodTime takes its place.
            /// </summary>
            public DEVICE_STRUCT TriggerDevice;
            /// <summary>
            /// Must be allocated, which the bool constructor does, because readers and writers
            /// index elements 0 and 1 directly.
            /// </summary>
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
            public byte SpecifyMethod;
            public byte DynamicDummy;
            public byte UseCustomSettings;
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
            /// Starting values for a new part: OptionSettings 2, OperationMode 0x11, DataType 2,
            /// maximum and end point 360, and everything else 0, with each device structure built
            /// by DEVICE_STRUCT(true).
            /// </summary>
            public ACTIONDATARANGE_STRUCT_V0111(bool initial)
            {
                this.PictureNumber = 0;
                this.SwicthMethod = 0;
                this.DynamicMoving = 0;
                this.OptionSettings = 2;
                this.TriggerDevice = new DEVICE_STRUCT(true);
                this.FixedPeriodTime = new uint[2];
                this.OperationMode = 0x11;
                this.Reserve = 0;
                this.OffStateEnable = 0;
                this.Layer = 0;
                this.LeftTopPointX = 0;
                this.LeftTopPointY = 0;
                this.Width = 0;
                this.Height = 0;
                this.DynamicPointXDevice = new DEVICE_STRUCT(true);
                this.DynamicPointYDevice = new DEVICE_STRUCT(true);
                this.DynamicWidthDevice = new DEVICE_STRUCT(true);
                this.DynamicHeightDevice = new DEVICE_STRUCT(true);
                this.SourceDeviceAddress = new DEVICE_STRUCT(true);
                this.DataType = 2;
                this.SpecifyMethod = 0;
                this.DynamicDummy = 0;
                this.UseCustomSettings = 0;
                this.RangeValueMin = new MAXMIN_UNION_DATA(true);
                // Indexing FixedValue needs the array that MAXMIN_UNION_DATA(true) provides, so
                // each union is constructed before its first element is set.
                this.RangeValueMin.FixedValue[0] = 0;
                this.RangeValueMax = new MAXMIN_UNION_DATA(true);
                this.RangeValueMax.FixedValue[0] = 360;
                this.RangeStartPoint = new MAXMIN_UNION_DATA(true);
                this.RangeStartPoint.FixedValue[0] = 0;
                this.RangeEndPoint = new MAXMIN_UNION_DATA(true);
                this.RangeEndPoint.FixedValue[0] = 360;
                this.CenterPointX = new MAXMIN_UNION_DATA(true);
                this.CenterPointX.FixedValue[0] = 0;
                this.CenterPointY = new MAXMIN_UNION_DATA(true);
                this.CenterPointY.FixedValue[0] = 0;
                this.CharacterAttributeDummy1 = 0;
                this.CharacterAttributeDummy2 = 0;
                this.CharacterAttributeDummy3 = 0;
                this.CharacterAttributeDummy4 = 0;
                this.CharacterAttributeDummy5 = 0;
                this.CharacterAttributeDummy6 = 0;
                this.CharacterAttributeDummy7 = 0;
                this.CharacterAttributeDummy8 = 0;
                this.CharacterAttributeDummy9 = 0;
                this.CharacterAttributeDummy10 = 0;
                this.CharacterAttributeDummy11 = 0;
                this.CharacterAttributeDummy12 = 0;
                this.CharacterAttributeDummy13 = 0;
                this.CharacterAttributeDummy14 = 0;
                this.Reserve2 = 0;
                this.Dummy = 0;
                this.PasswordGroupDisplay = 0;
            }
        }
    }
}
