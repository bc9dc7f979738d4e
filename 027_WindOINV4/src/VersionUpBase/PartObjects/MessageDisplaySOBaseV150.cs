/*
 * Extends the message-display record with an appearance block that holds the plate corners,
 * colour-change and blink settings with their trigger devices, scroll settings and a colour
 * device. The base ReadData and WriteData call the appearance read and write last, so these
 * overrides fill the tail of the record in one fixed field order. Reading the action data range
 * also resets one bit of the direction byte, based on the bit at position 1. After reading,
 * waitOfScroll always ends up as 2, which matches the value set by the struct constructor.
 */
using System;

using WindOINV4.VersionUpBase.PartObjects;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;

using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// The appearanceDataRangeStruct built in the constructor is overwritten field by field
    /// whenever ReadData runs.
    /// </summary>
    public class MessageDisplaySOBaseV150 : MessageDisplaySOBase
    {
        //This structure contains appearance data related to part message display.
        //POINTER(10) is applicable here.
        protected APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct;

        /// <summary>
        /// Ensures the three device fields are constructed and waitOfScroll is 2 before any read.
        /// </summary>
        public MessageDisplaySOBaseV150()
        {
            appearanceDataRangeStruct = new APPEARANCEDATARANGE_STRUCT(true);
        }

        /// <summary>
        /// The direction bit is adjusted only after the full base block has been read, so the
        /// stream offsets are unchanged.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange(ref rw);

            // If the bit at position 1 is set, the Rtol bit is cleared; otherwise it is set. The
            // other bits of direction are left alone.
            if (BitOperations.GetBitAtPosition(actionDataRangeStruct.direction, 1))
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, (int)MessageDisplay.EnumBit.Rtol, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, (int)MessageDisplay.EnumBit.Rtol, true);
            }            
        }

        /// <summary>
        /// Reads fields in the same order WriteAppearanceDataRangeStruct writes them, and three
        /// device records are read between them.
        /// </summary>
        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            appearanceDataRangeStruct.platePoint1X = br.ReadShort();
            appearanceDataRangeStruct.platePoint1Y = br.ReadShort();
            appearanceDataRangeStruct.platePoint2X = br.ReadShort();
            appearanceDataRangeStruct.platePoint2Y = br.ReadShort();
            appearanceDataRangeStruct.enableChangeColor = br.ReadByte();
            appearanceDataRangeStruct.textColor = br.ReadByte();
            appearanceDataRangeStruct.plateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy1 = br.ReadByte();
            appearanceDataRangeStruct.changeColorTriggerDevice = ReadDeviceData(br);
            appearanceDataRangeStruct.enableBlink = br.ReadByte();
            appearanceDataRangeStruct.blinkTextColor = br.ReadByte();
            appearanceDataRangeStruct.blinkPlateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy2 = br.ReadByte();
            appearanceDataRangeStruct.blinkTriggerDevice = ReadDeviceData(br);
            appearanceDataRangeStruct.enableChangeColorDevice = br.ReadByte();
            appearanceDataRangeStruct.speedOfScroll = br.ReadByte();
            appearanceDataRangeStruct.waitOfScroll = br.ReadByte();
            //By default, part's NV4 data will have following values. Need to set them after reading the Action date range properties of parts.
            appearanceDataRangeStruct.waitOfScroll = 2;
            appearanceDataRangeStruct.dummy3 = br.ReadByte();
            appearanceDataRangeStruct.colorDevice = ReadDeviceData(br);
        }

        /// <summary>
        /// Writes the block in reader order. The forced waitOfScroll value of 2 is what gets
        /// written back after a read.
        /// </summary>
        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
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
        /// Holds the appearance fields in stream order: four shorts, then groups of four bytes each
        /// followed by a device record, and finally colorDevice.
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
            public DEVICE_STRUCT changeColorTriggerDevice;
            public byte enableBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy2;
            public DEVICE_STRUCT blinkTriggerDevice;
            public byte enableChangeColorDevice;
            public byte speedOfScroll;
            public byte waitOfScroll;
            public byte dummy3;
            public DEVICE_STRUCT colorDevice;

            /// <summary>
            /// The bool argument is ignored. Every numeric field except waitOfScroll is zeroed, and
            /// each device field is built with its own bool constructor.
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
                changeColorTriggerDevice = new DEVICE_STRUCT(true);
                enableBlink = 0;
                blinkTextColor = 0;
                blinkPlateColor = 0;
                dummy2 = 0;
                blinkTriggerDevice = new DEVICE_STRUCT(true);
                enableChangeColorDevice = 0;
                speedOfScroll = 0;
                waitOfScroll = 2;
                dummy3 = 0;
                colorDevice = new DEVICE_STRUCT(true);
            }
        }
    }
}
