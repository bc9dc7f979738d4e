/*
 * Cycles start with E_INVALID_BLINKING_CYCLE at -1, then run 0 to 13 in order.
 */
namespace WindOINV3.CDC
{
    public enum eBlinkingCycle
    {
        // String enums for the associated module element
        E_INVALID_BLINKING_CYCLE = -1,
        E_NONE,
        E_1_0_SEC,
        E_0_5_SEC,
        E_BACKLIGHT_OFF,
        /// <summary>
        /// CYCLE_1_0 is 4, a separate value and not an alias of E_1_0_SEC at 1.
        /// </summary>
        CYCLE_1_0,
        CycleA,
        CycleB,
        CycleC,
        Half,
        Sec1,
        T_02,
        T_05,
        sixzerosec,
        twozerosec
    }
}
