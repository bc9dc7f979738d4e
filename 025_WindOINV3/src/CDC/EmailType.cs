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
        DIRECT_INPUT,
        Device,
        DeviceAddress,
        Direct,
        EmailAddress,
        Normal,
        Observer,
        REFERENCE_DEVICE,
        System
    }
}
