namespace WINDLDR
{
    /// <summary>
    /// Casts an object held through one of its interfaces to the class that holds the member
    /// wanted (monitorSimulationManager.As&lt;MonitorSimulationMgr&gt;()).
    /// </summary>
    internal static class ObjectExtensions
    {
        public static T As<T>(this object value)
        {
            return (T)value;
        }
    }
}
