namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Part type byte of a screen's parts: the first link record of a part names a contact or a
    /// button, and a group record carries the group value in its type byte.
    /// </summary>
    public enum ePartType : byte
    {
        CONTACT = 2,
        BUTTON = 7,
        GROUP = 100,
    }
}
