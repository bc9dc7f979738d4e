/*
 * Gives int names to the values of ePattern, so code that holds a shape's fill pattern as an int
 * can compare it with a named constant. Each constant is the enum member cast to int. Because
 * these are const fields, code in another assembly that uses them keeps the value it was compiled
 * against until it is rebuilt, even after the enum is renumbered. The constant names and the
 * ePattern member names follow different schemes, so match a constant by the member it is set to.
 */
using WindOINV3.CDC;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Fill patterns of a closed shape as DrawShape.UpdateBrush draws them, by the pattern values
    /// a shape stores (ePattern): the solid and hatch patterns, eight linear gradations (the line
    /// colour on the named side), two radial and four two-sided gradations.
    /// </summary>
    public static class ComponentFillPattern
    {
        /// <summary>
        /// NONE and SOLID are the two plain fills; the hatch patterns follow from TAN_HATCH through
        /// TAN_VERTICAL.
        /// </summary>
        public const int NONE = (int)ePattern.E_BACK100;
        public const int SOLID = (int)ePattern.E_FORE100;
        public const int TAN_HATCH = (int)ePattern.E_FORE25;
        public const int TAN_DIAGONAL_CROSS = (int)ePattern.E_FORE50;
        public const int TAN_TREND_LINE = (int)ePattern.E_HORIZONTAL_LINES;
        public const int TAN_TREND_LINE_MIRROR = (int)ePattern.E_VERTICAL_LINES;
        public const int TAN_STEP_LINE_MIRROR = (int)ePattern.E_SLANT_UP;
        public const int TAN_STEP_LINE = (int)ePattern.E_SLANT_DOWN;
        public const int VERTICAL = (int)ePattern.E_CROSS_HATCH;
        public const int TAN_VERTICAL = (int)ePattern.E_TINT;
        /// <summary>
        /// The next eight constants are the linear gradations. The direction in each constant's
        /// name and in its enum member's name can differ, so read the member to know which gradient
        /// is drawn.
        /// </summary>
        public const int LIN_WEST_TO_EAST = (int)ePattern.E_TOP_LEFT_TO_BOTTOM_RIGHT;
        public const int LIN_NORTH_TO_SOUTH = (int)ePattern.E_TOP_TO_BOTTOM;
        public const int LIN_NORTHEAST_TO_SOUTHWEST = (int)ePattern.E_TOP_RIGHT_TO_BOTTOM_LEFT;
        public const int LIN_NORTHWEST_TO_SOUTHEAST = (int)ePattern.E_RIGHT_TO_LEFT;
        public const int LIN_SOUTHWEST_TO_NORTHEAST = (int)ePattern.E_BOTTOM_RIGHT_TO_TOP_LEFT;
        public const int LIN_SOUTH_TO_NORTH = (int)ePattern.E_BOTTOM_TO_TOP;
        public const int LIN_SOUTHEAST_TO_NORTHWEST = (int)ePattern.E_BOTTOM_LEFT_TO_TOP_RIGHT;
        public const int LIN_EAST_TO_WEST = (int)ePattern.E_LEFT_TO_RIGHT;
        /// <summary>
        /// These are the two radial gradations, followed by the four two-sided gradations.
        /// </summary>
        public const int RAD_CENTER_OUT = (int)ePattern.E_CENTER_TO_SIDE;
        public const int RAD_OUTSIDE_IN = (int)ePattern.E_SIDE_TO_CENTER;
        public const int VERT_WEST_PYRAMID = (int)ePattern.E_LEFT_AND_RIGHT_TO_MIDDLE;
        public const int VERT_EAST_WALL = (int)ePattern.E_MIDDLE_TO_LEFT_AND_RIGHT;
        public const int VERT_TOP_PYRAMID = (int)ePattern.E_TOP_AND_BOTTOM_TO_MIDDLE;
        public const int VERT_BOTTOM_WALL = (int)ePattern.E_MIDDLE_TO_TOP_AND_BOTTOM;
    }
}
