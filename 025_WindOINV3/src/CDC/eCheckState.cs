namespace WindOINV3.CDC
{
    /// <summary>
    /// E_UNCHECKED is 0, E_CHECKED is 1 and E_DIMMED_CHECKED is 2.
    /// </summary>
    public enum eCheckState
    {
        // String enums for the associated module element
        E_INVALID_CHECK = -1,
        E_UNCHECKED,
        E_CHECKED,
        E_DIMMED_CHECKED,
        C,
        Invisible,
        NotSupported,
        State0,
        State2,
        THREE_D,
        checkState
    }
}
