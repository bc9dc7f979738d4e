/*
 * Only five distinct values, 0 to 4; every member after Customize is an alias of one of them.
 */
namespace WindOINV3.CDC
{
    public enum WeekFormat
    {
        WeekJap = 0,
        WeekAlphabetSimplified = 1,
        WeekAlphabetFull = 2,
        WeekChinese = 3,
        Customize = 4,
        /// <summary>
        /// Because several names share a value, ToString on 2 may give WeekAlphabetFull, Day2 or
        /// FULL, and .NET does not fix which.
        /// </summary>
        Custom = Customize,
        Day0 = WeekJap,
        Day1 = WeekAlphabetSimplified,
        Day2 = WeekAlphabetFull,
        Day3 = WeekChinese,
        Day4 = Customize,
        FULL = WeekAlphabetFull,
        HALF = WeekAlphabetSimplified,
        NONE = WeekJap,
        PHON = WeekChinese,
        USER = Customize,
        _0_YK = WeekJap,
        _1_SUN = WeekAlphabetSimplified,
        _3_KK = WeekChinese
    }
}
