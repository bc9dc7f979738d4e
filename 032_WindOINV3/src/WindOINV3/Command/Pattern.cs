/*
 * Gives the editor's fill choices their own names but keeps ePattern's numbers, so a cast either
 * way between Pattern and ePattern keeps the stored value without a lookup table.
 */
using WindOINV3.CDC;

namespace WindOINV3.Command
{
    /// <summary>
    /// The fill patterns of a shape under the names EditShapeCommand gives them; each is the ePattern
    /// number the shape stores (WNVScreenEntityManager.UpdateBrush treats the same numbers alike).
    /// </summary>
    public enum Pattern
    {
        /// <summary>
        /// NoFill and Transparent take ePattern members with different names, so converting them by
        /// name with Enum.Parse would not find a match, while a cast does.
        /// </summary>
        NoFill = ePattern.ePattern_BackwardDiagonal,
        Solid = ePattern.E_FORE100,
        Transparent = ePattern.ePattern_Border,
        /// <summary>
        /// The suffixes of Hatch_1 to Hatch_8 only count them in the order listed here; each value
        /// is that of the ePattern member it names, not the suffix.
        /// </summary>
        Hatch_1 = ePattern.E_FORE25,
        Hatch_2 = ePattern.E_FORE50,
        Hatch_3 = ePattern.E_HORIZONTAL_LINES,
        Hatch_4 = ePattern.E_VERTICAL_LINES,
        Hatch_5 = ePattern.E_SLANT_UP,
        Hatch_6 = ePattern.E_SLANT_DOWN,
        Hatch_7 = ePattern.E_CROSS_HATCH,
        Hatch_8 = ePattern.E_TINT,
        /// <summary>
        /// Every gradation has the same name as its ePattern member, so converting it by name or by
        /// value gives the same result.
        /// </summary>
        Gradation_Horizontal_LowerLeftToUpperRight = ePattern.Gradation_Horizontal_LowerLeftToUpperRight,
        Gradation_Horizontal_UpperLeftToLowerRight = ePattern.Gradation_Horizontal_UpperLeftToLowerRight,
        Gradation_Horizontal_Inner_UpperRightToLowerLeft = ePattern.Gradation_Horizontal_Inner_UpperRightToLowerLeft,
        Gradation_Horizontal_Inner_LowerRightToUpperLeft = ePattern.Gradation_Horizontal_Inner_LowerRightToUpperLeft,
        Gradation_Vertical = ePattern.Gradation_Vertical,
        Gradation_Horizontal = ePattern.Gradation_Horizontal,
        Gradation_Vertical_Light = ePattern.Gradation_Vertical_Light,
        Gradation_Horizontal_Light = ePattern.Gradation_Horizontal_Light,
        Gradation_Horizontal_From_UpperLeftCorner_To_LowerRightCorner = ePattern.Gradation_Horizontal_From_UpperLeftCorner_To_LowerRightCorner,
        Gradation_Horizontal_From_LowerLeftCorner_To_UpperRightCorner = ePattern.Gradation_Horizontal_From_LowerLeftCorner_To_UpperRightCorner,
        Gradation_Horizontal_From_UpperEdge_To_InnerFromLowerLeft = ePattern.Gradation_Horizontal_From_UpperEdge_To_InnerFromLowerLeft,
        Gradation_Horizontal_From_LowerEdge_To_InnerFromUpperLeft = ePattern.Gradation_Horizontal_From_LowerEdge_To_InnerFromUpperLeft,
        Gradation_Horizontal_From_RightEdge_To_InnerFromUpperLeft = ePattern.Gradation_Horizontal_From_RightEdge_To_InnerFromUpperLeft,
        Gradation_Horizontal_From_LeftEdge_To_InnerFromUpperRight = ePattern.Gradation_Horizontal_From_LeftEdge_To_InnerFromUpperRight
    }
}
