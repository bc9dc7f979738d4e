namespace WindOINV3.CDC
{
    /// <summary>
    /// InvalidFocus is 0 and is the default. The other two take 1 and 2.
    /// </summary>
    public enum FocusState
    {
        //!< <summary>Screen don't have focus </summary>
        InvalidFocus = 0,

        //!< <summary>Library navigation have focus</summary>
        LibNavigationFocus,

        //!< <summary>Library screen have focus</summary>
        LibScreenFocus,
        LIBRARY_NAV_PANE,
        NONE,
        PART_DRAW_SCREEN
    }
}
