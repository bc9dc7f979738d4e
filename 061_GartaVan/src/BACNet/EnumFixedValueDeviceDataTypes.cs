namespace GartaVan.BACNet
{
    /// <summary>
    /// Fixed value device data type
    /// </summary>
    public enum EnumFixedValueDeviceDataTypes
    {
        /// <summary>
        /// Values are implicit: 0 means an IP address and 1 means a host name.
        /// </summary>
        ip_address_type,
        hostname_type
    }
}
