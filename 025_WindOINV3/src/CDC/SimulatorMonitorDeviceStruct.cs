using ProtoBuf;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Structure stored Simulator Monitor Device value
    /// </summary>
    [ProtoContract]
    public struct SimulatorMonitorDeviceStruct
    {
        /// <summary>
        /// Device ID
        /// </summary>
        [ProtoMember(1)]
        public byte DeviceID;
        /// <summary>
        /// Port NO
        /// </summary>
        [ProtoMember(2)]
        public byte PortNo;
        /// <summary>
        /// Bit
        /// </summary>
        [ProtoMember(3)]
        public byte Bit;
        /// <summary>
        /// Dummy
        /// </summary>
        [ProtoMember(4)]
        public byte Dummy;
        /// <summary>
        /// Address
        /// </summary>
        [ProtoMember(5)]
        public uint Address;
    };
}
