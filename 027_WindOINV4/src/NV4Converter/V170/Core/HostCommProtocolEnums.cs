namespace WindOINV4.NV4Converter.V170.Core
{
    /// <summary>
    /// Manufacturer byte of a host communication protocol setting.
    /// </summary>
    public enum eManufacturer : byte
    {
        Omron = 1,
    }

    /// <summary>
    /// Second protocol byte of a host communication port: the Ethernet protocols of the CS1W
    /// units.
    /// </summary>
    public enum eHostComPort2Protocol : byte
    {
        Cs1w_hostlink_udp = 0,
        Cs1w_hostlink_tcp = 1,
        Cs1w_fins_udp = 2,
    }
}
