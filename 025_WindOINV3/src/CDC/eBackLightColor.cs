namespace WindOINV3.CDC
{
    /// <summary>
    /// Starts at 1: E_WHITE is 1, E_RED is 2, E_PINK is 3 and E_INVALID_BACKLIGHT_COLOR is 4. No
    /// member is 0, so the default value of this type matches no name.
    /// </summary>
    public enum eBackLightColor
    {
        // String enums for the associated module element
        E_WHITE = 1,
        E_RED,
        E_PINK,
        E_INVALID_BACKLIGHT_COLOR,
    }
}
