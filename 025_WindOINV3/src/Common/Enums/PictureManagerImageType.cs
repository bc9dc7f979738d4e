namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Appearance style numbers of a part's images in the picture manager; STANDARD is the
    /// part's own (non-picture) appearance.
    /// </summary>
    public enum PictureManagerImageType
    {
        STANDARD = 5
    }
}
