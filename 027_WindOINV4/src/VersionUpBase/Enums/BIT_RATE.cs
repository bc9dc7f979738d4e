namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Data bit byte of a serial interface's settings (BITRATE_7_DS, BITRATE_8_DS of HGDefines).
    /// </summary>
    public enum BIT_RATE
    {
        BIT_RATE_7 = 0,
        BIT_RATE_8 = 1
    }
}
