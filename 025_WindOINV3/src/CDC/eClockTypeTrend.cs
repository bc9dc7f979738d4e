/*
 * Clock types valued -1 to 10, with two aliases; no member has 5 or 8.
 */
namespace WindOINV3.CDC
{
    public enum eClockTypeTrend
    {
        // String enums for the associated module element
        E_INVALID_CLOCKTYPE_TREND = -1,
        E_TIME_TREND,
        E_DATE_TREND,
        E_DATEANDTIME_TREND,
        CLOCK_TYPE_TREND_DATE_TIME,
        CLOCK_TYPE_TREND_NONE,
        DateAndTime = E_DATEANDTIME_TREND,
        /// <summary>
        /// HOUR_12 jumps to 6, so MONTH_DATE_DAY_TYPE is 7. DateAndTime above aliases 2,
        /// NoClockSetting aliases 0, and None is explicitly 9.
        /// </summary>
        HOUR_12 = 6,
        MONTH_DATE_DAY_TYPE,
        NoClockSetting = E_TIME_TREND,
        None = 9,
        TwelveClock
    }
}
