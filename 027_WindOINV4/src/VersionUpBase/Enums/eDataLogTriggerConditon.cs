namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Data log trigger condition
    /// </summary>
    public enum eDataLogTriggerConditon
    {
        /// <summary>
        /// Stored codes; 0 means logging is off.
        /// </summary>
        DEVICE_LOGGING_DISABLED = 0,
        ALWYAS_ENABLE = 1,
        DEVICE_ADDRESS_ENABLE = 2
    }
}
