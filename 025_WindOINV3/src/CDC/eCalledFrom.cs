namespace WindOINV3.CDC
{
    /// <summary>
    /// All values are explicit. Text uses 1 to 3 and font uses 4 to 6, each as a plain, OFF and ON
    /// triple. Keep that grouping when adding members.
    /// </summary>
    public enum eCalledFrom
    {
        // String enums for the associated module element
        E_PROPERTIES_NONE = 0,
        E_TEXT_PROPERTIES = 1,
        E_TEXT_PROPERTIES_OFF = 2,
        E_TEXT_PROPERTIES_ON = 3,
        E_FONT_PROPERTIES = 4,
        E_FONT_PROPERTIES_OFF = 5,
        E_FONT_PROPERTIES_ON = 6
    }
}
