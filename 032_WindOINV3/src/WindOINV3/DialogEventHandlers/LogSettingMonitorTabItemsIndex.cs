namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Tabs of the data log individual settings dialog that its handler switches to before it
    /// focuses an invalid entry: the trigger and report devices sit on General (0), the batch
    /// and real-time file names on Memory Card Output (1), the target data on Options (3).
    /// </summary>
    public enum LogSettingMonitorTabItemsIndex
    {
        trigerOptionTabIndex = 0,
        batchRealTimeTabIndex = 1,
        targetOptionIndex = 3
    }
}
