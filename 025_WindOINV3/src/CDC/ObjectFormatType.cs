namespace WindOINV3.CDC
{
    /// <summary>
    /// Enum ObjectFormatType
    /// </summary>
    public enum ObjectFormatType
    {
        /// <summary>
        /// Alignment takes 0 to 5, spacing takes 6 and 7, and rotate and flip take 8 to 11.
        /// </summary>
        AlignTop = 0,           /// Align Object Top
        AlignBottom,      /// Align Object Bottom
        AlignMiddle,      /// Align Object Middle
        AlignLeft,        /// Align Object Left
        AlignRight,       /// Align Object Right
        AlignCenter,      /// Align Object Center
        SpacingHorizontal,/// Make Horizontal Spacing Equal
        SpacingVertical,  /// Make Vertical Spacing Equal
        RotateLeft,       /// Rotate Selection Left
        RotateRight,      /// Rotate Selection Right
        FlipVertical,     /// Flip Selection Virtical
        FlipHorizontal,    /// Flip Selection Horizontal
        AcrossSpacing = SpacingVertical,
        HorizontalFlip = FlipHorizontal,
        VerticalFlip = FlipVertical,
        VerticalSpacing = SpacingHorizontal,
        eBottom = AlignBottom,
        eCenter = AlignCenter,
        eHSpace = SpacingHorizontal,
        eLeft = AlignLeft,
        eMiddle = AlignMiddle,
        eRight = AlignRight,
        eTop = AlignTop,
        eVSpace = SpacingVertical
    }
}
