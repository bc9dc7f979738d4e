namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for Month Format.
    /// </summary>
    public enum MonthFormat
    {
        /// <summary>
        /// Stored codes; values must stay fixed.
        /// </summary>
        MonthNumber = 0x00,
        MonthAlphabetSimplified = 0x01,
        MonthAlphabetFull = 0x02,
        Customize = 0x03
    }
    
}
