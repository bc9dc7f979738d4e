namespace WindOINV3.CDC
{
    /// <summary>
    /// WeekJap is 0 and is the default value. Customize is 4 and is the last member.
    /// </summary>
    public enum WeekFormat
    {
        WeekJap = 0,
        WeekAlphabetSimplified = 1,
        WeekAlphabetFull = 2,
        WeekChinese = 3,
        Customize = 4,
        Custom,
        Day0,
        Day1,
        Day2,
        Day3,
        Day4,
        FULL,
        HALF,
        NONE,
        PHON,
        USER,
        _0_YK = WeekJap,
        _1_SUN = WeekAlphabetSimplified,
        _3_KK = WeekChinese
    }
}
