namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// The date font type a dropped trend graph starts with: the first chart font of the panel,
    /// as Helper.SetStandartStrokeOr7SegmentFontTypeForChart gives it for font index 0 (the
    /// Western display font, or the European outline font on a panel with outline fonts).
    /// </summary>
    public enum DisplayOrOutlineTextDate : byte
    {
        DISPLAY = 1,
        OUTLINE = WindOINV3.Common.Enums.FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE
    }
}
