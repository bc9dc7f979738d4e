/*
 * Reads and writes a timer part as a fixed sequence: base and trigger data, an 8-byte header, name
 * and comment strings, an 8-byte action block, and finally a reference device record. The action
 * block holds the timer address, mode, units, setting value and a spare short. ReadData mirrors
 * WriteData field for field, and GetSize adds up the same components so callers can size the
 * buffer first.
 */
using System.Runtime.InteropServices;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class TimerSOBase : PDContact2SOBase
    {
        protected HEADER_RANGE_STRUCT m_HeaderRangeStruct;
        protected ACTION_DATA_RANGE_STRUCT m_ActionDataRangeStruct;
        /// <summary>
        /// Built with the initialising DEVICE_STRUCT constructor, so WriteData and GetSize have a
        /// device record even before ReadData replaces it.
        /// </summary>
        protected WindLDR.Globals.DEVICE_STRUCT m_ReferenceDeviceStruct;

        /// <summary>
        /// The header and action structs keep their default all-zero values, so a fresh instance
        /// writes part ID 0 and header size 0 until ReadData loads real values.
        /// </summary>
        public TimerSOBase()
        {
            m_ReferenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            m_sComment = string.Empty;
        }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            this.ReadTriggerData(ref br);

            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();

            this.m_sPartsName = br.ReadString();
            this.m_sComment = br.ReadString();

            m_ActionDataRangeStruct.m_nTimerAddress = br.ReadShort();
            m_ActionDataRangeStruct.m_byTimerMode = br.ReadByte();
            m_ActionDataRangeStruct.m_byTimerUnits = br.ReadByte();
            m_ActionDataRangeStruct.m_nSettingValue = br.ReadShort();
            m_ActionDataRangeStruct.m_nDummy1 = br.ReadShort();

            // The device record comes last in the stream, after the action block, matching
            // WriteData's final step.
            m_ReferenceDeviceStruct = ReadDeviceData(br);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            this.WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);

            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment );

            bw.WriteShort(m_ActionDataRangeStruct.m_nTimerAddress);
            bw.WriteByte(m_ActionDataRangeStruct.m_byTimerMode);
            bw.WriteByte(m_ActionDataRangeStruct.m_byTimerUnits);
            bw.WriteShort(m_ActionDataRangeStruct.m_nSettingValue);
            bw.WriteShort(m_ActionDataRangeStruct.m_nDummy1);

            WriteDeviceData(ref bw, this.m_ReferenceDeviceStruct);
        }

        public override uint GetSize()
        {
            // The header (byte, byte, short, int) and the action block (short, byte, byte, short,
            // short) each marshal to 8 bytes with no padding under sequential layout; the device
            // record adds its own marshalled size.
            return (uint)(base.GetSize() + this.GetTriggerObjectSize()
                + Marshal.SizeOf(this.m_HeaderRangeStruct)
                + Helper.Get4nAlignedTextLength(this.m_sPartsName)
                + Helper.Get4nAlignedTextLength(this.m_sComment )
                + Marshal.SizeOf(this.m_ActionDataRangeStruct)
                + Marshal.SizeOf(this.m_ReferenceDeviceStruct));
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes the literal part ID 58 rather than the header's m_byPartID field, together
            // with the header's part number.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 58, m_HeaderRangeStruct.m_nPartNo, false);
        }

        public override string GetEntityType()
        {
             return "TIMER";
        }

        /// <summary>
        /// The field order mirrors the sequence that ReadData and WriteData use.
        /// </summary>
        public struct ACTION_DATA_RANGE_STRUCT
        {
            public short m_nTimerAddress;
            public byte m_byTimerMode;
            public byte m_byTimerUnits;
            public short m_nSettingValue;
            public short m_nDummy1;
        };

        public struct HEADER_RANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
            public int m_iCurrentMode;
        };
    }
}
