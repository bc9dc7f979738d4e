using WindLDR.Globals.Constants;

namespace WINDLDR
{
    /// <summary>
    /// Kinds of rung elements that the context menu and the help entry tell apart, by the element's
    /// coil type (the instruction code of WindLDR.Globals.Constants.CoilTypes). The line elements,
    /// the empty cell and the macro instruction take the codes the ladder editor gives them; the
    /// kinds this instruction set has no code for stand below every code, so no rung element
    /// carries them.
    /// </summary>
    public enum CoilType
    {
        CENTER_VERTICAL_WITH_ASTERISK = -10,
        RUNG_COMMENT = -9,
        HOLD = -8,
        UPPER_LINE_FOR_RIGHT_DOUBLE_LINE = -6,
        LOWER_LINE_FOR_RIGHT_DOUBLE_LINE = -5,
        UPPER_ARROW_DOWN = -4,
        LOWER_ARROW_DOWN = -3,
        UPPER_ARROW_UP = -2,
        LOWER_ARROW_UP = -1,
        EMPTY_COIL = CoilTypes.Blank,
        USER_DEFINED_MACRO = CoilTypes.Macro,
        HORIZONTAL_EMPTY_LINE = CoilTypes.HorizontalLine,
        CENTER_VERTICAL_LINE = CoilTypes.VerticalLine,
        LEFT_VERTICAL_LINE = CoilTypes.LeftPowerRail,
        RIGHT_VERTICAL_LINE = CoilTypes.RightPowerRail,
    }
}
