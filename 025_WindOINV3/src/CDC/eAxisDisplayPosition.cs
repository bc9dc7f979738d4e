/*
 * Eleven positions, all numbered implicitly: AboveX is 0 and RIGHT is 10.
 */
namespace WindOINV3.CDC
{
    public enum eAxisDisplayPosition
    {
        AboveX,
        BelowX,
        AXIS_DISPLAY_POSITION_DOWN,
        AXIS_DISPLAY_POSITION_UP,
        Axis,
        BOTTOM,
        BesideUnderTheAxis,
        Front,
        LEFT,
        ON,
        RIGHT
    }
}
