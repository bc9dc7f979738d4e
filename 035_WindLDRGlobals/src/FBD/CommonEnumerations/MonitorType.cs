namespace FBD.CommonEnumerations
{
    /// <summary>
    /// Monitor codes of function blocks that have a monitor type of their own.
    /// </summary>
    public enum MonitorType
    {
        /// <summary>
        /// Up/down counter whose preset comes from a data register.
        /// </summary>
        DFUpDnCounter = 28
    }
}
