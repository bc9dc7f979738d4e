namespace WindOINV4.MonitorEventHandlers
{
    /// <summary>
    /// Column indexes of the screen monitor list, in the order InitializeDgvMonitors adds the
    /// columns.
    /// </summary>
    public enum eRowIndex : short
    {
        Col_DeviceAddress = 0,
        Col_Comment = 1,
        Col_DataType = 2,
        Col_Word = 3,
        Col_Value = 4,
        Col_Hexadecimal = 5,
        Col_Binary = 6,
    }
}
