namespace WindOINV3.CDC
{
    /// <summary>
    /// enum Print Device
    /// </summary>
    public enum PrintDevice
    {
        /// <summary>
        /// The Print Device is Printer
        /// </summary>
        PRINT, 

        /// <summary>
        /// The Print Device is Cf card
        /// </summary>
        CFCARD,
        ExternalDevice,
        ExternalMemory,
        LOCAL,
        LocalPrinter,
        Printer,
        SERVER,
        USB
    }
}
