namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for Calendar Type.
    /// </summary>
    public enum CalendarType
    {
        /// <summary>
        /// Values are stored as byte-sized codes, so the numbers must stay fixed.
        /// </summary>
        Clock = 0x00,
        Alarm = 0x01,
        ClockAndAlarm = 0x02,
        ElapsedTime = 0x03
    }
    
}
