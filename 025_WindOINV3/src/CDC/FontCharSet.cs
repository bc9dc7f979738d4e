namespace WindOINV3.CDC
{
    /// <summary>
    /// The numbers follow the Windows LOGFONT lfCharSet values. Members are not in numeric order.
    /// </summary>
    public enum FontCharSet
    {
        Western = 0,
        Japanese = 128,
        Hangul = 129,
        NorthKorea = 130,
        SimplifiedChinese = 134,
        TraditionalChinese = 136,
        Greek = 161,
        Turkish = 162,
        Hebrew = 177,
        Vietnamese = 163,
        Baltic = 186,
        Cyrillic = 204,
        CenterEuropean = 238,
        Thai = 222,
        Arabic = 178,
        // Not a Windows code page character set: the text keeps the default encoding.
        NVSeries = 1,
    }
}
