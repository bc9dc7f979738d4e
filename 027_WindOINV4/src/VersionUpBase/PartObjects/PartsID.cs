namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Part IDs in the header of the screen-change, write and move commands and buttons; the
    /// numbers are those of the converters' part tables.
    /// </summary>
    public enum PartsID : byte
    {
        CHANGESCREENCOMMAND = 50,
        BITWRITECOMMAND = 51,
        MOVECOMMAND = 52,
        OPENSCREENCOMMAND = 70,
        CLOSESCREENCOMMAND = 71,
    }
}
