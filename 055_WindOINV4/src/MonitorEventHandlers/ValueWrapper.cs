namespace WindOINV4.MonitorEventHandlers
{
    /// <summary>
    /// One row of the custom monitor's list of saved monitor lists: the grid's column is bound to
    /// DeviceAddress, which holds the list name.
    /// </summary>
    public class ValueWrapper<T>
    {
        public ValueWrapper(T value)
        {
            DeviceAddress = value;
        }

        public T DeviceAddress { get; set; }
    }
}
