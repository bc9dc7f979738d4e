namespace WindOINV3.CDC
{
    /// <summary>
    /// Monitor Mode
    /// </summary>
    public enum MonitorMode
    {
        /// <summary>
        /// Monitor Mode is EDIT_MODE
        /// </summary>
        EDIT_MODE = 0,
        /// <summary>
        /// Monitor Mode is MONITOR_MODE
        /// </summary>
        MONITOR_MODE = 1,
        /// <summary>
        /// Monitor Mode is SIMULATION_MODE
        /// </summary>
        SIMULATION_MODE = 2,
        /// <summary>
        /// Monitor Mode is SIMULATOR_MONITOR_MODE
        /// </summary>
        SIMULATOR_MONITOR_MODE = 3,
        Ethernet,
        Local,
        Monitoring,
        MultiStationOnline,
        NONE,
        RUN,
        SIMULATE,
        Simulating,
        SingleStationOnline
    };

    /// <summary>
    /// Structure stored monitor device value
    /// </summary>
    public struct MonitorDeviceStruct
    {
        /// <summary>
        /// Device ID
        /// </summary>
        public byte DeviceID;
        /// <summary>
        /// Port NO
        /// </summary>
        public byte PortNo;
        /// <summary>
        /// Bit
        /// </summary>
        public byte Bit;
        /// <summary>
        /// Dummy
        /// </summary>
        public byte Dummy;
        /// <summary>
        /// Address
        /// </summary>
        public uint Address;
    };
}
