namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for Week Format.
    /// </summary>
    public enum WeekFormat
    {
        /// <summary>
        /// Stored codes 0x00 to 0x04; values must stay fixed.
        /// </summary>
        WeekJapanese = 0x00,
        WeekEnglishSimplified = 0x01,
        WeekEnglishFUll = 0x02,
        WeekChinese = 0x03,
        Customize = 0x04
    }
    
}
