/*
 * Picture duplication results numbered 0 to 7; None is 0, and NoDuplicacy is 7.
 */
namespace WindOINV3.CDC
{
    public enum PictureDuplicated
    {
        None,
        OnlyNo,
        OnlyName,
        Both,
        DuplicacyBoth,
        DuplicacyIDOnly,
        DuplicacyPictureName,
        NoDuplicacy
    }
}
