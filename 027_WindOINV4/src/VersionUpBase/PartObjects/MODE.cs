namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Current mode of a command part; a new command starts in the common unit mode, 0, as the
    /// other commands set it.
    /// </summary>
    public enum MODE
    {
        MODE_UNIT_COMMON = 0,
    }
}
