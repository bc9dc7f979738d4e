/*
 * Serializes a message display part so that its general action data block is neither read nor
 * written, while its appearance block is read and written as four bytes, four shorts and two
 * device records. GetSize removes the skipped block from the base size, so the computed size stays
 * in step with the bytes actually written.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using WindLDR.Globals;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    public class MessageDisplaySONV3ToNV2 : VersionUpBase.PartObjects.MessageDisplaySOBase
    {
        public MessageDisplaySONV3ToNV2() : base()
        {

        }

        /// <summary>
        /// Nothing is consumed here, so the reader moves straight on to whatever the caller reads
        /// next.
        /// </summary>
        protected override void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            //no need to read since all data is dummy
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // The field order is shared with WriteAppearanceDataRangeStruct: four bytes, four
            // shorts, then the color device before the blink trigger device.
            this.appearanceDataRangeStruct.enableBlink = br.ReadByte();
            this.appearanceDataRangeStruct.blinkTextColor = br.ReadByte();
            this.appearanceDataRangeStruct.blinkPlateColor = br.ReadByte();
            this.appearanceDataRangeStruct.speedOfScroll = br.ReadByte();

            this.appearanceDataRangeStruct.platePoint1X = br.ReadShort();
            this.appearanceDataRangeStruct.platePoint1Y = br.ReadShort();
            this.appearanceDataRangeStruct.platePoint2X = br.ReadShort();
            this.appearanceDataRangeStruct.platePoint2Y = br.ReadShort();

            this.appearanceDataRangeStruct.colorDevice = this.ReadDeviceData(br);

            this.appearanceDataRangeStruct.blinkTriggerDevice = this.ReadDeviceData(br);
        }

        /// <summary>
        /// Leaving this empty drops the block from the output; GetSize subtracts the matching size.
        /// </summary>
        protected override void WriteActionDataRangeGeneralStruct(ref BinaryWriterEx bw)
        {
            //no need to write these dummy bytes
        }

        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Mirrors the read order exactly, so any change on one side must be made on the other.
            bw.WriteByte(this.appearanceDataRangeStruct.enableBlink);
            bw.WriteByte(this.appearanceDataRangeStruct.blinkTextColor);
            bw.WriteByte(this.appearanceDataRangeStruct.blinkPlateColor);
            bw.WriteByte(this.appearanceDataRangeStruct.speedOfScroll);

            bw.WriteShort(this.appearanceDataRangeStruct.platePoint1X);
            bw.WriteShort(this.appearanceDataRangeStruct.platePoint1Y);
            bw.WriteShort(this.appearanceDataRangeStruct.platePoint2X);
            bw.WriteShort(this.appearanceDataRangeStruct.platePoint2Y);
            
            this.WriteDeviceData(ref bw, this.appearanceDataRangeStruct.colorDevice);
            this.WriteDeviceData(ref bw, this.appearanceDataRangeStruct.blinkTriggerDevice);
        }

        /// <summary>
        /// Returns the base size minus the marshalled size of the general action struct. For
        /// example, 100 bytes from the base with a 16-byte struct gives 84.
        /// </summary>
        public override uint GetSize()
        {
            //No need to write the PartData structure and its 'text pointer', since in v2 these features are missing
           return base.GetSize() - (uint)Marshal.SizeOf(this.actionDataRangeGeneralStruct);
        }

        protected override int GetAppearanceDataRangeStructSize()
        {
            // Sizes are summed field by field rather than over the whole struct, so padding
            // between fields is not counted. The four byte fields and four shorts give 12 bytes
            // before the two device sizes are added.
            int appearanceSizeInBytes = Marshal.SizeOf(this.appearanceDataRangeStruct.enableBlink) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.blinkTextColor) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.blinkPlateColor) + //this is the 1-byte data of this.appearanceDataRangeStruct
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.speedOfScroll) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.platePoint1X) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.platePoint1Y) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.platePoint2X) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.platePoint2Y) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.blinkTriggerDevice) +
                                        Marshal.SizeOf(this.appearanceDataRangeStruct.colorDevice);

            return appearanceSizeInBytes;
        }

    }
}
