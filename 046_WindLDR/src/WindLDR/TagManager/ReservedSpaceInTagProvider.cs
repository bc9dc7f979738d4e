namespace WindLDR.TagManager
{
    /// <summary>
    /// The sort type the property sheets pass to ITagProvider.AddNewSymbol for a symbol of the
    /// user's table or of the system's (TagProvider does not read it yet); assumed values.
    /// </summary>
    public enum ReservedSpaceInTagProvider
    {
        USER_TABLE = 0,
        SYSTEM_TABLE = 1,
    }
}
