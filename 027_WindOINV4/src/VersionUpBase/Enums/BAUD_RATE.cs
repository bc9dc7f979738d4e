namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Baud rate byte of a serial interface's settings (the BAUDRATE_..._DS codes of HGDefines).
    /// </summary>
    public enum BAUD_RATE
    {
        BAUD_RATE_1200 = 1,
        BAUD_RATE_2400 = 2,
        BAUD_RATE_4800 = 3,
        BAUD_RATE_9600 = 4,
        BAUD_RATE_19200 = 5,
        BAUD_RATE_38400 = 6,
        BAUD_RATE_57600 = 7,
        BAUD_RATE_115200 = 8,
        BAUD_RATE_187500 = 9
    }
}
