/*
 * Logging settings file layout: it writes the header as a 32-byte hash, five range pointers and
 * six capacity values. It reads each string set from fixed byte fields followed by a string, and
 * reports the header size that matches the written header.
 */
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.NV4Converter.Core
{
    public class LoggingSettingsDataFileSOBaseV0111 : LoggingSettingsDataFileSOBaseV170
    {
        private string oldVersionNo = VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;

        protected byte[] hashCode = new byte[32];

        public LoggingSettingsDataFileSOBaseV0111()
        {
        }

        /// <summary>
        /// GetHeaderSize must stay in step with the order and sizes written here.
        /// </summary>
        protected override void WriteHeadRange(BinaryWriterEx bw)
        {
            bw.Write(hashCode);
            bw.WriteUInt(loggingDataSettingsPointer);
            bw.WriteUInt(loggingChannelDataSettingsPointer);
            bw.WriteUInt(loggingOperationLogDataSettingPointer);
            bw.WriteUInt(alarmDataPointer);
            bw.WriteUInt(maintenanceDataPointer);
            bw.WriteShort(capacityStruct.LKCapacity);
            bw.WriteShort(capacityStruct.LKRCapacity);
            bw.WriteShort(capacityStruct.AlarmCapacity);
            bw.WriteShort(capacityStruct.LoggingCapacity);
            bw.WriteShort(capacityStruct.OperationCapacity);
            bw.WriteShort(capacityStruct.Dummy);
        }

        protected override STRING_SET ReadStringSetStruct(BinaryReaderEx br)
        {
            // Object initializer assignments run in written order, so this order is the on-disk
            // field order.
            return new STRING_SET()
            {
                SizeOfString = br.ReadByte(),
                DataType = br.ReadByte(),
                Digits = br.ReadByte(),
                Options = br.ReadByte(),
                FloatingDigits = br.ReadByte(),
                FloatingSymbol = br.ReadByte(),
                TextID = br.ReadShort(),
                String = br.ReadString(),
            };
        }

        /// <summary>
        /// 52 is the 32 hash bytes plus five 4-byte pointers; the marshalled size of capacityStruct
        /// follows them.
        /// </summary>
        protected override uint GetHeaderSize()
        {
            return (uint)(52 + Marshal.SizeOf(capacityStruct));
        }
    }
}
