namespace WindOINV3.CDC
{
    /// <summary>
    /// Starts at -1, so the implicit values begin at 0. E_SET is 0, E_MOVE is 5 and E_XOR is 12.
    /// Adding a member in the middle renumbers everything after it.
    /// </summary>
    public enum eActionMode
    {
        // String enums for the associated module element
        E_INVALID_ACTION_MODE = -1,
        E_SET,
        E_RESET,
        E_MOMENTARY,
        E_ALTERNATE,
        E_TOGGLE,
        E_MOVE,
        E_ADD,
        E_SUB,
        E_MULTI,
        E_DIV,
        E_MOD,
        E_AND,
        E_OR,
        E_XOR,
    }
}
