namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Part IDs held in a part's header, as the converters' part tables number them.
    /// </summary>
    public enum ePART : byte
    {
        PILOT_LAMP = 12,
    }
}
