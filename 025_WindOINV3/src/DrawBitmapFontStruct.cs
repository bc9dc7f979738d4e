/// <summary>
/// the parameter struct of the Bitmap draw font
/// </summary>
public struct DrawBitmapFontStruct
{
    /// <summary>
    /// Plain struct fields; a copy duplicates the colours and strings by value, with no shared
    /// state.
    /// </summary>
    public string textToBeDrawn;
    public int fontIndex;
    public uint fontInfo;
    public float xMagnification;
    public float yMagnification;
    public global::WindOINV3.CDC.eTextStyle textStyle;
    public System.Drawing.Color textColor;
    public System.Drawing.Color backgroundColor;
    public System.Drawing.Color shadowColor;
    public bool isVertical;
}
