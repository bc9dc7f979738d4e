namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Font style of a chart's tick labels.
    /// </summary>
    public enum eDataDisplayStyle
    {
        BitmapFont = 0,
        WindowsFont = 1
    }

    /// <summary>
    /// Bitmap font that draws the digits of a data display.
    /// </summary>
    public enum eBitFontSelected
    {
        DataDisplayDigit = 0
    }

    /// <summary>
    /// Font index of the sizable outline font.
    /// </summary>
    public enum eWNV4SizableBmpOutline
    {
        OutlineIndex = 9
    }

    /// <summary>
    /// Font indexes of the outline fonts that stand for a Windows font (small) and a 7-segment
    /// font (medium) in chart labels.
    /// </summary>
    public enum eWindowsFonts
    {
        OutlineSmall = 10,
        OutlineMedium = 11
    }

    /// <summary>
    /// Font index of the Windows font (index 8 in both font modes).
    /// </summary>
    public enum eFonts
    {
        WIN_FONT = 8
    }
}
