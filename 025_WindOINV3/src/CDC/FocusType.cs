namespace WindOINV3.CDC
{
    /// <summary>
    /// -1 lies outside REVERSE and BORDER, which are 0 and 1.
    /// </summary>
    public enum FocusType
    {
        //!< <summary>for invalid value</summary>
        INVALID_FOCUS_TYPE = -1,
                
        //!<summary>Focus type reverse</summary>
        REVERSE = 0,

        //!<summary>Focus type border</summary>
        BORDER = 1,
        LINEDOWN,
        LINEUP
    }
}
