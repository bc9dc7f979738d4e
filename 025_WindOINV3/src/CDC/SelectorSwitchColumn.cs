/*
 * Selector switch table columns 0 to 3; SELECTORSWITCH_MAX_VALUE is 4, the column count.
 */
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Selector Switch Column.
    /// </summary>
    public enum SelectorSwitchColumn
    {
        SELECTORSWITCH_NO = 0,
        SELECTORSWITCH_DEVICE,
        SELECTORSWITCH_TEXT,
        SELECTORSWITCH_COLOR,
        SELECTORSWITCH_MAX_VALUE
    }
}
