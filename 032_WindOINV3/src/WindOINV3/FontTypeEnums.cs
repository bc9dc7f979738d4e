using WindOINV3.Common.Enums;

namespace WindOINV3
{
    /// <summary>
    /// Font type byte of a text or part (the FontInformationConstants codes), and the entries of a
    /// chart's scale font list (EX_*: the list's index, set from the font combo box).
    /// </summary>
    public enum eFontType
    {
        EX_STANDARD = 0,
        EX_TRUE_TYPE = 1,
        EX_STROKE = 2,
        Standard = FontInformationConstants.FONT_EUROPEAN_TYPE,
        WINDOWS = FontInformationConstants.FONT_WINDOWS_TYPE,
        DBCTrueType = FontInformationConstants.FONT_WINDOWS_TYPE,
        OutlineTypef50 = FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE
    }

    /// <summary>
    /// Bitmap font types a part's font type byte names apart from the FontInformationConstants codes.
    /// </summary>
    public enum BitmapFontType
    {
        CJK32 = FontInformationConstants.FONT_EUROPEAN_TYPE,
        QRCodeFont = 0x80
    }

    /// <summary>
    /// Font index of a message whose font is a BDF font (not converted between outline and bitmap).
    /// </summary>
    public enum MultiLineMessageFontType
    {
        BDFFontType = 0x80
    }

    /// <summary>
    /// Font index of a switch or lamp label in the Gothic sizes.
    /// </summary>
    public enum eFontName
    {
        GOTHIC_SMALL = 0,
        GOTHIC_MEDIUM = 1
    }
}
