namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Device filter groups handed by name (ToString) to the tag dialog, as the "WORD_R_RW" style
    /// filter strings are written elsewhere.
    /// </summary>
    public enum eFilterGroup
    {
        BIT_RW,
        WORD_R_RW
    }
}
