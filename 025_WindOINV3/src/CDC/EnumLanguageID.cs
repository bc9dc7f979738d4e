namespace WindOINV3.CDC
{
    /// <summary>
    /// Language of a text, numbered as the font list (0 to 7) that its callers pass; Italian and
    /// Spanish follow.
    /// </summary>
    public enum EnumLanguageID
    {
        English = 0,
        Japanese = 1,
        Chinese = 2,
        TaiwanChinese = 3,
        Korean = 4,
        CentralEurope = 5,
        Baltic = 6,
        Cyrillic = 7,
        Italian = 8,
        Spanish = 9
    }
}
