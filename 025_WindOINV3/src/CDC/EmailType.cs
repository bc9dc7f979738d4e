namespace WindOINV3.CDC
{
    /// <summary>
    /// Email list type include three type are
    /// 1. EmailAddressDirect,
    /// 2. EmailAddressDevice,
    /// 3. EmailGroup.
    /// </summary>
    public enum EmailType
    {
        /// <summary>
        /// Values 0 to 2 follow the order listed in the summary.
        /// </summary>
        EmailAddressDirect = 0x00,
        EmailAddressDevice = 0x01,
        EmailGroup = 0x02,
        Normal,
        Observer,
        System,
        // Other names the dialogs and the serializer give a typed address and a device's address.
        DIRECT_INPUT = EmailAddressDirect,
        Direct = EmailAddressDirect,
        EmailAddress = EmailAddressDirect,
        Device = EmailAddressDevice,
        DeviceAddress = EmailAddressDevice,
        REFERENCE_DEVICE = EmailAddressDevice
    }
}
