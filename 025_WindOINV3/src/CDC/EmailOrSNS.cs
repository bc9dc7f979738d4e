namespace WindOINV3.CDC
{
    /// <summary>
    /// EmaillSetting or SNSSetting.
    /// </summary>
    public enum EmailOrSNS
    {
        /// <summary>
        /// Explicit 0 and 1 keep each value stable if members are reordered.
        /// </summary>
        EmailSetting = 0x00,
        SNSSetting = 0x01,
    }
}
