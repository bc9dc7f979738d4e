namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// First byte of a record in the draw data of a screen: a picture, a text or a group of
    /// drawings. Any other value starts a vector drawing.
    /// </summary>
    public enum eScreenDataType : byte
    {
        DRAWPICTURE = 1,
        TEXT = 3,
        DRAWOBJECT = 4,
    }
}
