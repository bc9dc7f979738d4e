/*
 * Each rate member's value equals its rate, so (int)eBaudRate.E_9600 is 9600.
 */
namespace WindOINV3.CDC
{
    public enum eBaudRate
    {
        // String enums for the associated module element
        E_INVALID_BAUD_RATE = -1,
        E_1200 = 1200,
        E_2400 = 2400,
        E_4800 = 4800,
        E_9600 = 9600,
        E_19200 = 19200,
        E_38400 = 38400,
        E_57600 = 57600,
        E_115200 = 115200,
        E_187500 = 187500,
        E_375000 = 375000,
        /// <summary>
        /// COMMIF_NONE_BAUD follows E_375000, so it is 375001, and Null is 375002.
        /// </summary>
        COMMIF_NONE_BAUD,
        Null
    }
}
