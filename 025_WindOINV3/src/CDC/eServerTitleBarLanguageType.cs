namespace WindOINV3.CDC
{
    /// <summary>
    /// Title bar language, numbered as the calendar font list (0 to 7) that its callers pass; the
    /// English with Greek and English with Russian sets follow.
    /// </summary>
    public enum eServerTitleBarLanguageType
    {
        S_TITLE_BAR_LANGUAGE_ENGLISH = 0,
        S_TITLE_BAR_LANGUAGE_SHIFT_JIS_JAPANESE = 1,
        S_TITLE_BAR_LANGUAGE_SIMPLIFIED_CHINESE = 2,
        S_TITLE_BAR_LANGUAGE_TRADITIONAL_CHINESE = 3,
        S_TITLE_BAR_LANGUAGE_KOREAN = 4,
        S_TITLE_BAR_LANGUAGE_CENTRAL_EUROPEAN = 5,
        S_TITLE_BAR_LANGUAGE_BALTIC = 6,
        S_TITLE_BAR_LANGUAGE_RUSSIAN = 7,
        S_TITLE_BAR_LANGUAGE_ENGLISH_GREEK = 8,
        S_TITLE_BAR_LANGUAGE_ENGLISH_RUSSIAN = 9
    }
}
