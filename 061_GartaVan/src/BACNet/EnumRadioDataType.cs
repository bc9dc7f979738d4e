namespace GartaVan.BACNet
{
    /// <summary>
    /// How a setting of the BACnet/IP settings is given, as its radio buttons choose: a fixed
    /// value (0) or the device that holds it (1).
    /// </summary>
    public enum EnumRadioDataType
    {
        radio_data_fixed,
        radio_data_device
    }
}
