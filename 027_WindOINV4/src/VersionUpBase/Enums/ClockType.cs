/*
 * Lists the clock display layouts as codes 0x00 to 0x09; each name gives the order in which date,
 * weekday and time appear.
 */
using System;

namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for Clock Type.
    /// </summary>
    public enum ClockType
    {
        DateAndDayOftheWeekAndTime = 0x00,
        DateAndDayOftheWeek = 0x01,
        DateAndTime = 0x02,
        Date = 0x03,
        TimeAndDateAndDayOftheWeek = 0x04,
        TimeAndDate = 0x05,
        TimeAndDayOftheWeek = 0x06,
        Time = 0x07,
        DayOftheWeekAndTime = 0x08,
        DayOftheWeek = 0x09,
    }

    
}
