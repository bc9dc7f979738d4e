namespace WindOINV3.CDC
{
    /// <summary>
    /// WNV_CDC_OFF = 0x00;
    /// WNV_CDC_ON = 0x01;
    /// WNV_CDC_ONOFF = 0x02;
    /// </summary>
    public enum State
    {
        /// <summary>
        /// ONOFF, 2, is its own value, not ON and OFF combined.
        /// </summary>
        OFF = 0x00,
        ON = 0x01,
        ONOFF = 0x02,
        Both,
        CURRENT
    }
}
