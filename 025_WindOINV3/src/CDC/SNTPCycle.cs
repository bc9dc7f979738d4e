/*
 * SNTP sync intervals 0 to 4. The uppercase names are new values 5 to 9, so ONE_DAY is not
 * Every1Day.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// SNTP time synchronization cycle.
    /// </summary>
    public enum SNTPCycle
    {
        Every10Minutes = 0x00,
        Every1Hour = 0x01,
        Every1Day = 0x02,
        Every1Week = 0x03,
        Every30Days = 0x04,
        ONE_DAY,
        ONE_HOUR,
        ONE_WEEK,
        TEN_MIN,
        THIRTY_DAYS
    }
}
