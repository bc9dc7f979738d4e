namespace WindOINV3.CDC
{
    /// <summary>
    /// Line chart Trigger.
    /// </summary>
    public enum LineChartTrigger
    {
        /// <summary>
        /// AlwaysVisible is 0, so the default value keeps the chart always shown.
        /// </summary>
        AlwaysVisible = 0x00,
        WhileOn = 0x01,
        Default,
        DisplayCount,
        LINECHARTTRIGGER_ALWAYS,
        NEW,
        OnStartTriggerDevice,
        PAST,
        Specified
    }
}
