namespace WindOINV3.CDC
{
    /// <summary>
    /// Time zone day light Exist or not.
    /// </summary>
    public enum TimeZoneDayLight
    {
        /// <summary>
        /// NotSupport is 3, a separate value from the three daylight states.
        /// </summary>
        DayLightNotExist = 0x00,
        DayLightExist = 0x01,
        DayLightOnly = 0x02,
        NotSupport = 0x03,
        NOT_USED,
        SELECTABLE
    }
}
