/*
 * Extends the V0111 picture display part so that the V0111 action range is both read from and
 * written to the stream. ReadActionDataRange fills actionRangeV0111 field by field,
 * WriteActionDataRange emits the same fields in the same order and widths, and GetNumberofPics
 * reports the picture count from that structure. Because the write takes its values from
 * actionRangeV0111 rather than actionDataRangeStruct190, the data read here is what gets written
 * back. The two methods must stay in step, since a field added, removed or resized on one side
 * shifts every later field on the other.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;
using static WindOINV4.VersionUpBase.PartObjects.PictureDisplaySOBaseV190;
using static WindOINV4.VersionUpBase.PartObjects.PictureDisplaySOBaseV0111;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PictureDisplaySOBaseV0112 : PictureDisplaySOBaseV0111
    {
        public PictureDisplaySOBaseV0112() { }

        /// <summary>
        /// Reads into actionRangeV0111 as built by the V0111 constructor, which runs first and
        /// allocates the FixedPeriodTime array indexed below.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            this.actionRangeV0111.PictureNumber = rw.ReadByte();
            this.actionRangeV0111.SwicthMethod = rw.ReadByte();
            this.actionRangeV0111.DynamicMoving =  rw.ReadByte();
            this.actionRangeV0111.OptionSettings = rw.ReadByte();
            // The switch method chooses which layout follows: the fixed-period value reads two
            // 32-bit times, and any other value reads a device record. The field not read keeps
            // its previous value, which for a new part is the constructor default.
            if (this.actionRangeV0111.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                this.actionRangeV0111.TriggerDevice = this.ReadDeviceData(rw);

            }
            else
            {
                this.actionRangeV0111.FixedPeriodTime[0] = rw.ReadUInt();
                this.actionRangeV0111.FixedPeriodTime[1] = rw.ReadUInt();

            }
            this.actionRangeV0111.OperationMode = rw.ReadByte();
            this.actionRangeV0111.Reserve = rw.ReadByte();
            this.actionRangeV0111.OffStateEnable = rw.ReadByte();
            this.actionRangeV0111.Layer = rw.ReadByte();
            this.actionRangeV0111.LeftTopPointX = rw.ReadShort();
            this.actionRangeV0111.LeftTopPointY = rw.ReadShort();
            this.actionRangeV0111.Width = rw.ReadShort();
            this.actionRangeV0111.Height = rw.ReadShort();
            this.actionRangeV0111.DynamicPointXDevice = this.ReadDeviceData(rw);
            this.actionRangeV0111.DynamicPointYDevice = this.ReadDeviceData(rw);
            this.actionRangeV0111.DynamicWidthDevice = this.ReadDeviceData(rw);
            this.actionRangeV0111.DynamicHeightDevice = this.ReadDeviceData(rw);
            this.actionRangeV0111.SourceDeviceAddress = this.ReadDeviceData(rw);
            // DataType and SpecifyMethod must be read before the range values because they choose
            // how those values are decoded.
            this.actionRangeV0111.DataType = rw.ReadByte();
            this.actionRangeV0111.SpecifyMethod = rw.ReadByte();
            this.actionRangeV0111.DynamicDummy = rw.ReadByte();
            this.actionRangeV0111.UseCustomSettings = rw.ReadByte();
            bool is4ByteInteger = (this.actionRangeV0111.DataType == (byte)CharacterDataType.DWordInteger);
            bool isFloatNumber = (this.actionRangeV0111.DataType == (byte)CharacterDataType.FloatNumber);
            // Positions 0, 1 and 2 of SpecifyMethod govern the minimum/maximum, start/end and
            // center pairs in that order. Only the first pair can be read as float; the rest
            // always pass false.
            this.actionRangeV0111.RangeValueMin = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 0), rw, is4ByteInteger, isFloatNumber);
            this.actionRangeV0111.RangeValueMax = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 0), rw, is4ByteInteger, isFloatNumber);
            this.actionRangeV0111.RangeStartPoint = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 1), rw, is4ByteInteger, false);
            this.actionRangeV0111.RangeEndPoint = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 1), rw, is4ByteInteger, false);
            this.actionRangeV0111.CenterPointX = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 2), rw, is4ByteInteger, false);
            this.actionRangeV0111.CenterPointY = this.ReadForMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 2), rw, is4ByteInteger, false);
            // The remaining fields use the writer's widths: two shorts, twelve attribute bytes,
            // Reserve2 and Dummy, then an unsigned 16-bit password group.
            this.actionRangeV0111.CharacterAttributeDummy1 = rw.ReadShort();
            this.actionRangeV0111.CharacterAttributeDummy2 = rw.ReadShort();
            this.actionRangeV0111.CharacterAttributeDummy3 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy4 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy5 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy6 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy7 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy8 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy9 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy10 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy11 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy12 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy13 = rw.ReadByte();
            this.actionRangeV0111.CharacterAttributeDummy14 = rw.ReadByte();
            this.actionRangeV0111.Reserve2 = rw.ReadByte();
            this.actionRangeV0111.Dummy = rw.ReadByte();
            this.actionRangeV0111.PasswordGroupDisplay = rw.ReadUShort();
        }

        /// <summary>
        /// Returns the number of pictures
        /// </summary>
        /// <returns></returns>
        protected override int GetNumberofPics()
        {
            // The PictureNumber byte as last read or defaulted, so the result lies in 0 to 255 and
            // is 0 for a new part.
            return   this.actionRangeV0111.PictureNumber;
        }
        /// <summary>
        /// Writes the fields of actionRangeV0111 in exactly the order and widths
        /// ReadActionDataRange reads them.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.actionRangeV0111.PictureNumber);
            bw.WriteByte(this.actionRangeV0111.SwicthMethod);
            bw.WriteByte(this.actionRangeV0111.DynamicMoving);
            bw.WriteByte(this.actionRangeV0111.OptionSettings);
            // Same branch as the reader: the fixed-period value emits FixedPeriodTime, and any
            // other value emits TriggerDevice.
            if (this.actionRangeV0111.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                this.WriteDeviceData(ref bw,this.actionRangeV0111.TriggerDevice);
            }
            else{
                bw.WriteUInt(this.actionRangeV0111.FixedPeriodTime[0]);
                bw.WriteUInt(this.actionRangeV0111.FixedPeriodTime[1]);
            }
            bw.WriteByte(this.actionRangeV0111.OperationMode);
            bw.WriteByte(this.actionRangeV0111.Reserve);
            bw.WriteByte(this.actionRangeV0111.OffStateEnable);
            bw.WriteByte(this.actionRangeV0111.Layer);
            bw.WriteShort(this.actionRangeV0111.LeftTopPointX);
            bw.WriteShort(this.actionRangeV0111.LeftTopPointY);
            bw.WriteShort(this.actionRangeV0111.Width);
            bw.WriteShort(this.actionRangeV0111.Height);
            this.WriteDeviceData(ref bw, this.actionRangeV0111.DynamicPointXDevice);
            this.WriteDeviceData(ref bw, this.actionRangeV0111.DynamicPointYDevice);
            this.WriteDeviceData(ref bw, this.actionRangeV0111.DynamicWidthDevice);
            this.WriteDeviceData(ref bw, this.actionRangeV0111.DynamicHeightDevice);
            this.WriteDeviceData(ref bw, this.actionRangeV0111.SourceDeviceAddress);
            bw.WriteByte(this.actionRangeV0111.DataType);
            bw.WriteByte(this.actionRangeV0111.SpecifyMethod);
            // These two use Write instead of WriteByte, while the reader consumes each with
            // ReadByte, so each call has to produce exactly one byte.
            bw.Write(this.actionRangeV0111.DynamicDummy);
            bw.Write(this.actionRangeV0111.UseCustomSettings);

            bool is4ByteInteger = (this.actionRangeV0111.DataType == (byte)CharacterDataType.DWordInteger);
            bool isFloatNumber = (this.actionRangeV0111.DataType == (byte)CharacterDataType.FloatNumber);
            // Range pairs use the same SpecifyMethod positions and float flag choices as the
            // reader.
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 0), ref bw, this.actionRangeV0111.RangeValueMin, is4ByteInteger, isFloatNumber);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 0), ref bw, this.actionRangeV0111.RangeValueMax, is4ByteInteger, isFloatNumber);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 1), ref bw, this.actionRangeV0111.RangeStartPoint, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 1), ref bw, this.actionRangeV0111.RangeEndPoint, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 2), ref bw, this.actionRangeV0111.CenterPointX, is4ByteInteger, false);
            WriteMaxMinStruct(BitOperations.GetBitAtPosition(this.actionRangeV0111.SpecifyMethod, 2), ref bw, this.actionRangeV0111.CenterPointY, is4ByteInteger, false);
            bw.WriteShort(this.actionRangeV0111.CharacterAttributeDummy1);
            bw.WriteShort(this.actionRangeV0111.CharacterAttributeDummy2);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy3);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy4);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy5);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy6);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy7);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy8);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy9);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy10);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy11);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy12);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy13);
            bw.WriteByte(this.actionRangeV0111.CharacterAttributeDummy14);
            bw.WriteByte(this.actionRangeV0111.Reserve2);
            bw.WriteByte(this.actionRangeV0111.Dummy);
            bw.WriteUShort(this.actionRangeV0111.PasswordGroupDisplay);
        }

        

        
    }
}
