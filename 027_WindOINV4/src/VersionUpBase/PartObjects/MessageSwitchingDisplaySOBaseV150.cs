/*
 * Changes how the part reads its action and appearance ranges for the 1.5.0 layout.
 * ReadActionDataRange lets the base read actionDataRange and then sets the bit at position 2 of
 * its direction byte to the opposite of the bit at position 1. ReadAppearanceDataRangeStruct and
 * WriteAppearanceDataRangeStruct move the appearance range between the stream and
 * appearanceDataRangeStruct, walking its fields in the same order, so a field added to one must be
 * added to the other at the same place.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Core;
using static WindOINV3.Common.Enums.WNVManagerConstants;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MessageSwitchingDisplaySOBaseV150: MessageSwitchingDisplaySOBase
    {

        /// <summary>
        /// Built with the defaulting constructor, so before any read it already holds zeros, fresh
        /// device structs and a waitOfScroll of 2.
        /// </summary>
        protected APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct = new APPEARANCEDATARANGE_STRUCT(true);
        public MessageSwitchingDisplaySOBaseV150(): base()
        {
        }

        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            // The direction byte is adjusted only after the base read has filled actionDataRange.
            base.ReadActionDataRange(ref rw);
            //MessageSwitchingDisplayNV4_V150 are slightly different than later versions (version 1.8.0 and and 2.3.0) for ActionDataRange's direction.
            if (BitOperations.GetBitAtPosition(actionDataRange.direction,1))
            {
                // For example, a direction with the position-1 bit set ends with the position-2
                // bit cleared, and one with that bit clear ends with it set.
                BitOperations.SetBitAtPosition(ref actionDataRange.direction,2,false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref actionDataRange.direction, 2, true);
            }
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // Layout: four shorts for the plate corners, then three groups of four bytes, each
            // group ending in a padding byte and followed by a device record.
            appearanceDataRangeStruct.platePoint1X = br.ReadShort();
            appearanceDataRangeStruct.platePoint1Y = br.ReadShort();
            appearanceDataRangeStruct.platePoint2X = br.ReadShort();
            appearanceDataRangeStruct.platePoint2Y = br.ReadShort();
            appearanceDataRangeStruct.enableChangeColor = br.ReadByte();
            appearanceDataRangeStruct.textColor = br.ReadByte();
            appearanceDataRangeStruct.plateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy1 = br.ReadByte();
            // Device records go through ReadDeviceData, paired with WriteDeviceData on the write
            // side, so their layout is set by those helpers rather than here.
            appearanceDataRangeStruct.changeColorTriggerDevice = ReadDeviceData(br);

            appearanceDataRangeStruct.enableBlink = br.ReadByte();
            appearanceDataRangeStruct.blinkTextColor = br.ReadByte();
            appearanceDataRangeStruct.blinkPlateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy2 = br.ReadByte();
            appearanceDataRangeStruct.blinkTriggerDevice = ReadDeviceData(br);

            appearanceDataRangeStruct.enableChangeColorDevice = br.ReadByte();
            appearanceDataRangeStruct.speedOfScroll = br.ReadByte();
            appearanceDataRangeStruct.waitOfScroll = br.ReadByte();
            appearanceDataRangeStruct.waitOfScroll = 2;
            appearanceDataRangeStruct.dummy3 = br.ReadByte();
            appearanceDataRangeStruct.colorDevice = ReadDeviceData(br);
        }

        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Writes in exactly the read order; padding bytes are written back as held, not
            // zeroed.
            bw.WriteShort(appearanceDataRangeStruct.platePoint1X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint1Y);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2Y);
            bw.WriteByte(appearanceDataRangeStruct.enableChangeColor);
            bw.WriteByte(appearanceDataRangeStruct.textColor);
            bw.WriteByte(appearanceDataRangeStruct.plateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy1);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.changeColorTriggerDevice);

            bw.WriteByte(appearanceDataRangeStruct.enableBlink);
            bw.WriteByte(appearanceDataRangeStruct.blinkTextColor);
            bw.WriteByte(appearanceDataRangeStruct.blinkPlateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy2);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.blinkTriggerDevice);

            bw.WriteByte(appearanceDataRangeStruct.enableChangeColorDevice);
            bw.WriteByte(appearanceDataRangeStruct.speedOfScroll);
            bw.WriteByte(appearanceDataRangeStruct.waitOfScroll);
            bw.WriteByte(appearanceDataRangeStruct.dummy3);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.colorDevice);
        }



        /// <summary>
        /// Field set of the 1.5.0 appearance range; the dummy fields are padding slots that still
        /// take part in reading and writing.
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public short platePoint1X;
            public short platePoint1Y;
            public short platePoint2X;
            public short platePoint2Y;
            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy1;
            public WindLDR.Globals.DEVICE_STRUCT changeColorTriggerDevice;
            public byte enableBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy2;
            public WindLDR.Globals.DEVICE_STRUCT blinkTriggerDevice;
            public byte enableChangeColorDevice;
            public byte speedOfScroll;
            public byte waitOfScroll;
            public byte dummy3;
            public WindLDR.Globals.DEVICE_STRUCT colorDevice;

            /// <summary>
            /// The bool argument is never read; it gives the struct a constructor that sets every
            /// field, which older C# versions do not allow as a parameterless struct constructor.
            /// </summary>
            public APPEARANCEDATARANGE_STRUCT(bool dummy)
            {
                platePoint1X = 0;
                platePoint1Y = 0;
                platePoint2X = 0;
                platePoint2Y = 0;
                enableChangeColor = 0;
                textColor = 0;
                plateColor = 0;
                dummy1 = 0;
                changeColorTriggerDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
                enableBlink = 0;
                blinkTextColor = 0;
                blinkPlateColor = 0;
                dummy2 = 0;
                blinkTriggerDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
                enableChangeColorDevice = 0;
                speedOfScroll = 0;
                waitOfScroll = 2;
                dummy3 = 0;
                colorDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
            }
        }
    }
}
