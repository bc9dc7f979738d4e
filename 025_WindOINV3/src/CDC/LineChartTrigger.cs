/*
 * Line chart trigger choices. Every name here is an alias of one of two values, AlwaysVisible (0)
 * or WhileOn (1).
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// Line chart Trigger.
    /// </summary>
    public enum LineChartTrigger
    {
        AlwaysVisible = 0x00,
        WhileOn = 0x01,
        Default = AlwaysVisible,
        DisplayCount = WhileOn,
        LINECHARTTRIGGER_ALWAYS = AlwaysVisible,
        NEW = AlwaysVisible,
        OnStartTriggerDevice = WhileOn,
        PAST = WhileOn,
        Specified = WhileOn
    }
}
