namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for Not-Elapsed Time Format.
    /// </summary>
    public enum NotElapsedTimeFormat
    {
        /// <summary>
        /// Stored codes; TT position before or after the time is part of the value.
        /// </summary>
        HHMM = 0x00,
        HHMMTT = 0x01,
        TTHHMM = 0x02,
        HHMMSS = 0x03,
        HHMMSSTT = 0x04,
        TTHHMMSS = 0x05
    }
    
}
