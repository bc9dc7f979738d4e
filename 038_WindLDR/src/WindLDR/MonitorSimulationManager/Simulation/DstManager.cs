/*
 * Simulates daylight saving time for a simulated real-time clock. It moves the clock forward one
 * hour when the configured start moment is reached and back one hour at the configured end.
 * ApplyDST is called repeatedly with the current monitor time. It turns the start and end settings
 * (month, week, weekday, hour) into numbers of the form MMddhh, compares them with the time one
 * second ahead, and sets a pending start or end flag. The shared isDSTOn flag stops a start from
 * firing twice in one period and gates the end. A pending change reaches the clock through
 * ChangeCalender and ChangeClock only once its stopwatch has run 500 ms, so the caller must keep
 * calling ApplyDST for it to take effect.
 */
using System;
using System.Diagnostics;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class DstManager
    {
        /// <summary>
        /// Sunday is 0 through Saturday 6; the weekday arithmetic in GetFirstDayOfWeek,
        /// GetWeekFromLastWeek and ConvertDayOfWeekToDay depends on this order.
        /// </summary>
        public enum DayOfWeekForSimulation
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }

        #region Variable Declaration

        /// <summary>
        /// True while the simulated clock is inside a DST period: IsDSTStarted sets it,
        /// IsDSTFinished clears it, and IsOnPossible refuses a new start while it is set.
        /// </summary>
        private bool isDSTOn = false;

        /// <summary>
        /// Days in each month, indexed by month number with index 0 unused; February is 28 here and
        /// GetWeekFromLastWeek adds the leap day itself.
        /// </summary>
        private int[] Month = new int[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        /// <summary>
        /// Entry k is 7 - k for k from 1 to 6. It is used to step forward to a weekday that falls
        /// earlier in the week than the 1st, and entry 1 is also the final addend in
        /// GetFirstDayOfWeek.
        /// </summary>
        private int[] DOWShift = new int[] { 0, 6, 5, 4, 3, 2, 1 };
        /// <summary>
        /// Indexed by year % 4 and added in GetFirstDayOfWeek.
        /// </summary>
        private int[] WeekShift = new int[] { 0, 2, 3, 4 };
        /// <summary>
        /// Indexed by month number and added in GetFirstDayOfWeek.
        /// </summary>
        private int[] Week = new int[] { 0, 0, 3, 3, 6, 1, 4, 6, 2, 5, 0, 3, 5 };
        /// <summary>
        /// Year that ConvertToDateTime uses to build full dates; ApplyDST overwrites it with its
        /// year argument on every call.
        /// </summary>
        int currectYear = System.DateTime.Now.Year;

        /// <summary>
        /// Pending forward and backward adjustments. Each stays set across calls until its
        /// stopwatch has run 500 ms and the clock has been rewritten.
        /// </summary>
        private bool dstStarted = false;
        private bool dstEnd = false;

        /// <summary>
        /// Each stopwatch is started on the first call that sees its flag and reset once the clock
        /// has been changed.
        /// </summary>
        Stopwatch dstStartStopWatch = new Stopwatch();
        Stopwatch dstEndStopWatch = new Stopwatch();

        #endregion
        public DstManager()
        {
        }

        /// <summary>
        /// Precondition: functionAreaSettings must be FAS_FT1A, otherwise the casts throw
        /// InvalidCastException. The start and end dates are built for the year read from rtc,
        /// while the year argument only feeds currectYear and the clock writes.
        /// </summary>
        public void ApplyDST(bool isFirstStartUp, RealTimeClock rtc, IFunctionAreaSettings functionAreaSettings,
                              int year, ushort month, ushort day, ushort dayOfWeek, ushort hour, ushort minute, ushort second, bool isClockChanged)
        {
            currectYear = year;
            int startTime = ((FAS_FT1A)functionAreaSettings).DSTSetting.DstStartTime;
            int endTime = ((FAS_FT1A)functionAreaSettings).DSTSetting.DstEndTime;
            DSTSettings.DstWeek startWeek = ((FAS_FT1A)functionAreaSettings).DSTSetting.DstStartWeek;
            DSTSettings.DstWeek endWeek = ((FAS_FT1A)functionAreaSettings).DSTSetting.DstEndWeek;
            DSTSettings.DstMonth startMonth = (DSTSettings.DstMonth)((FAS_FT1A)functionAreaSettings).DSTSetting.DstStartMonth;
            DSTSettings.DstMonth endMonth = (DSTSettings.DstMonth)((FAS_FT1A)functionAreaSettings).DSTSetting.DstEndMonth;
            DayOfWeekForSimulation startDow = DayOfWeekForSimulation.Saturday;
            ChangeToDayOfWeekForSimulation(((FAS_FT1A)functionAreaSettings).DSTSetting.DstStartDoW, out startDow);
            DayOfWeekForSimulation endDow = DayOfWeekForSimulation.Saturday;
            ChangeToDayOfWeekForSimulation(((FAS_FT1A)functionAreaSettings).DSTSetting.DstEndDoW, out endDow);
            // Both dates use the MMddhh form; for example, month 3, day 31 at hour 2 gives 33102.
            // A computed day that does not exist rolls to the 1st of the next month at hour 0.
            ulong dstStartDate = convertToLongDate(((DateTime)rtc.GetCurrentDateTime()).Year, startMonth, startWeek, startDow, startTime);
            ulong dstEndDate = convertToLongDate(((DateTime)rtc.GetCurrentDateTime()).Year, endMonth, endWeek, endDow, endTime);

            // Comparisons use the time one second ahead, so a change due at 02:00 is flagged when
            // the given time is 01:59:59. AddSeconds carries into the minute, hour, day, month and
            // year as needed, so 23:59:59 on 31 December becomes 00:00:00 on 1 January of the next
            // year.
            DateTime monitorDateTime = new DateTime(year, month, day, hour, minute, second);
            year = monitorDateTime.AddSeconds(1).Year;
            month = (ushort)(monitorDateTime.AddSeconds(1).Month);
            day = (ushort)(monitorDateTime.AddSeconds(1).Day);
            hour = (ushort)(monitorDateTime.AddSeconds(1).Hour);
            minute = (ushort)monitorDateTime.AddSeconds(1).Minute;
            second = (ushort)monitorDateTime.AddSeconds(1).Second;
            // On first start-up only the minute-precision overload runs. It may set isDSTOn, so a
            // clock already inside a period counts as being in DST, but no pending change is
            // scheduled and the clock is left as it is.
            if (isFirstStartUp)
            {
                if (IsDSTStarted(dstStartDate, dstEndDate, month, day, hour, minute))
                {

                }
            }
            else
            {
                // IsDSTStarted is evaluated before the isClockChanged test, so isDSTOn still
                // changes when the clock was changed; only the pending adjustment is skipped. The
                // start and finish checks cannot both succeed in one call, because one requires
                // the time to be inside the period and the other outside it.
                if (IsDSTStarted(dstStartDate, dstEndDate, month, day, hour) && !isClockChanged)
                {
                    dstStarted = true;
                }
                if (IsDSTFinished(dstStartDate, dstEndDate, month, day, hour) && !isClockChanged)
                {
                    dstEnd = true;
                }
            }
            if (dstStarted)
            {
                if (!dstStartStopWatch.IsRunning)
                {
                    dstStartStopWatch.Start();
                }

                // The clock is rewritten with the one-second-ahead values from the call that
                // reaches 500 ms, not from the call that raised the flag. The year is passed as an
                // offset from 2000 and the hour is raised by one.
                if (dstStartStopWatch.ElapsedMilliseconds >= 500)
                {
                    rtc.ChangeCalender((ushort)(year - 2000), month, day, dayOfWeek);
                    rtc.ChangeClock((ushort)(hour + 1), minute, second);
                    dstStartStopWatch.Reset();
                    dstStarted = false;
                }
            }
            if (dstEnd)
            {
                if (!dstEndStopWatch.IsRunning)
                {
                    dstEndStopWatch.Start();
                }

                // The backward change is left to AdjustClockToOrdinary, which handles an end at
                // hour 0 by moving back to 23 o'clock of the previous day.
                if (dstEndStopWatch.ElapsedMilliseconds >= 500)
                {
                    AdjustClockToOrdinary(rtc, dstEndDate, year, month, day, dayOfWeek, hour, minute, second);
                    dstEndStopWatch.Reset();
                    dstEnd = false;
                }
            }
        }

        #region Properties

        /// <summary>
        /// Lets callers read or force the DST state; setting it changes whether IsOnPossible allows
        /// a start and whether IsDSTFinished can fire.
        /// </summary>
        public bool IsDSTOn
        {
            get
            {
                return isDSTOn;
            }
            set
            {
                isDSTOn = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Moves the clock back one hour. The last two digits of the MMddhh end date are its hour;
        /// month 10, day 30, hour 0 gives "103000". When that hour is 0, the clock is set to 23
        /// with the same minute and second on the previous day. The weekday steps back one, with
        /// Sunday (0) wrapping to Saturday (6).
        /// </summary>
        private void AdjustClockToOrdinary(RealTimeClock rtc, ulong dstEndDate, int year, ushort month, ushort day, ushort dayOfWeek, ushort hour, ushort minute, ushort second)
        {
            int dstEndDateLength = dstEndDate.ToString().Length;
            if (dstEndDate.ToString().Substring(dstEndDateLength - 2, 2) == "00")
            {
                int monDayOfWeek = (dayOfWeek == 0) ? 6 : dayOfWeek - 1;
                if (day != 1)
                {
                    rtc.ChangeCalender((ushort)(year - 2000), month, (ushort)(day - 1), (ushort)monDayOfWeek);
                    rtc.ChangeClock(23, minute, second);
                }
                else
                {
                    // Counts down from day 31 until a valid date is found, so 31 ends up as 30, 29
                    // or 28 as the month needs; four tries cover February. In January the month
                    // wraps to 12 and the year is decreased.
                    int preMonth = month == 1 ? 12 : (ushort)(month - 1);
                    int preYear = month == 1 ? year - 1 : year;
                    int preDay = 31;
                    for (int i = 0; i < 4; i++)
                    {
                        if (GlobalFunctions.IsValidDate(preYear, preMonth, preDay))
                        {
                            break;
                        }
                        preDay--;
                    }
                    rtc.ChangeCalender((ushort)(preYear - 2000), (ushort)preMonth, (ushort)preDay, (ushort)monDayOfWeek);
                    rtc.ChangeClock(23, minute, second);
                }
            }
            else
            {
                // Any other end hour keeps the date and lowers the hour by one.
                rtc.ChangeCalender((ushort)(year - 2000), month, day, dayOfWeek);
                rtc.ChangeClock((ushort)(hour - 1), minute, second);
            }
        }
        /// <summary>
        /// Turns a rule such as "last Sunday of a month" into an MMddhh number. A Last week is
        /// first resolved to Fourth or Fifth, then the day of the month is computed. If that day
        /// does not exist, as with a fifth occurrence past the month's end, the result becomes the
        /// 1st of the next month at hour 0, with December wrapping to January.
        /// </summary>
        private ulong convertToLongDate(int dstYear, DSTSettings.DstMonth month, DSTSettings.DstWeek week, DayOfWeekForSimulation dow, int time)
        {
            DSTSettings.DstMonth inputMonth = month;
            DSTSettings.DstWeek inputWeek = week;
            int inputTime = time;
            if (week == DSTSettings.DstWeek.Last) //If week is last week ,we should adjust it.
            {
                inputWeek = GetWeekFromLastWeek(dstYear, inputMonth, dow);
            }

            int date = ConvertDayOfWeekToDay(dstYear, inputMonth, dow, inputWeek);
            if (!GlobalFunctions.IsValidDate(dstYear, (int)inputMonth, date))
            {
                inputMonth = (DSTSettings.DstMonth)(int)(inputMonth == DSTSettings.DstMonth.December ? 1 : (int)inputMonth + 1);
                date = 1;
                inputTime = 0;
            }
            return (ConvertToLongTypeDate((ushort)inputMonth, (ushort)date, (ushort)inputTime));
        }

        /// <summary>
        /// Decides whether the weekday occurs five times in the month. With d = dow minus the
        /// weekday of the 1st (when dow is not earlier), the fifth occurrence falls on day 29 + d,
        /// so it exists when d &lt;= days - 29. For example, a 31-day month starting Wednesday (3)
        /// has a fifth Friday (5) on day 31.
        /// </summary>
        private DSTSettings.DstWeek GetWeekFromLastWeek(int year, DSTSettings.DstMonth month, DayOfWeekForSimulation dow)
        {
            DSTSettings.DstWeek adjustedWeek;
            DayOfWeekForSimulation firstDateDayOfWeek = GetFirstDayOfWeek(year, month);
            if ((int)firstDateDayOfWeek <= (int)dow) //1st and dow are in same week
            {
                // Leap February is counted as 29 days, so a weekday matching the 1st gets a fifth
                // occurrence on day 29.
                bool isLeapFeb = (GlobalFunctions.isLeapYear(year) && month == DSTSettings.DstMonth.February) ? true : false;
                int maxRange = isLeapFeb ? Month[(int)month] + 1 : Month[(int)month];
                if ((int)dow > (int)(firstDateDayOfWeek + (maxRange - 29)))
                {
                    adjustedWeek = DSTSettings.DstWeek.Fourth;
                }
                else
                {
                    adjustedWeek = DSTSettings.DstWeek.Fifth;
                }
            }
            else
            {
                // When dow comes earlier in the week than the 1st, its fifth occurrence is on day
                // 36 - (first - dow). That day exists only in the three cases below: a 31-day
                // month starting Friday with Sunday, a 31-day month starting Saturday with Sunday
                // or Monday, and a 30-day month starting Saturday with Sunday. February never
                // reaches it.
                adjustedWeek = DSTSettings.DstWeek.Fourth;
                if (firstDateDayOfWeek == DayOfWeekForSimulation.Friday && Month[(int)month] == 31)
                {
                    if (dow == DayOfWeekForSimulation.Sunday)
                    {
                        adjustedWeek = DSTSettings.DstWeek.Fifth;
                    }
                }
                else if (firstDateDayOfWeek == DayOfWeekForSimulation.Saturday && Month[(int)month] == 31)
                {
                    if (dow == DayOfWeekForSimulation.Sunday || dow == DayOfWeekForSimulation.Monday)
                    {
                        adjustedWeek = DSTSettings.DstWeek.Fifth;
                    }
                }
                else if (firstDateDayOfWeek == DayOfWeekForSimulation.Saturday && Month[(int)month] == 30 && dow == DayOfWeekForSimulation.Sunday)
                {
                    adjustedWeek = DSTSettings.DstWeek.Fifth;
                }
            }
            return adjustedWeek;
        }

        /// <summary>
        /// For a week value n, 7n - 6 is the first day of that seven-day block (1, 8, 15, 22, 29).
        /// The weekday's offset from the 1st is added, wrapping forward a week through DOWShift
        /// when the weekday falls earlier. Example: a month starting Wednesday (3), Sunday (0),
        /// week value 2 gives 8 + DOWShift[3] = 8 + 4 = 12.
        /// </summary>
        private int ConvertDayOfWeekToDay(int year, DSTSettings.DstMonth month, DayOfWeekForSimulation dow, DSTSettings.DstWeek week)
        {
            DayOfWeekForSimulation firstDateDayOfWeek = GetFirstDayOfWeek(year, month);
            int week_7 = 7 * (int)week - 6;
            int date;
            if ((int)dow < (int)firstDateDayOfWeek)
            {
                date = week_7 + DOWShift[(int)firstDateDayOfWeek - (int)dow];
            }
            else
            {
                date = week_7 + (int)dow - (int)firstDateDayOfWeek;
            }
            return date;
        }

        /// <summary>
        /// Returns the weekday of the month's 1st. It sums 6, five for each full four years,
        /// WeekShift[year % 4] and Week[month], adds one more from March in a leap year, then adds
        /// DOWShift[1] (6) mod 7. Example: March 2024 gives 6 + 2530 + 0 + 3 + 1 = 2540, reduced
        /// mod 7 to 6, then (6 + 6) % 7 = 5, Friday.
        /// </summary>
        private DayOfWeekForSimulation GetFirstDayOfWeek(int year, DSTSettings.DstMonth month)
        {
            int weekDay = 6;
            weekDay += ((year / 4) * 5) + WeekShift[year % 4];
            weekDay += Week[(int)month];
            if (GlobalFunctions.isLeapYear(year) && (int)month >= (int)DSTSettings.DstMonth.March)
            {
                weekDay++;
                weekDay %= 7;
            }
            return (DayOfWeekForSimulation)((weekDay + DOWShift[1]) % 7);
        }

        /// <summary>
        /// Hour-precision start check: it returns true, and sets isDSTOn, when the time lies inside
        /// the period and IsOnPossible allows a start.
        /// </summary>
        private bool IsDSTStarted(ulong dstStartDate, ulong dstEndDate, ushort month, ushort day, ushort hour)
        {

            ulong currentdate = ConvertToLongTypeDate(month, day, hour);
            bool isStarted = false;
            if (IsDSTPeriod(dstStartDate, dstEndDate, currentdate) && IsOnPossible(dstEndDate, currentdate))
            {
                isStarted = true;
                isDSTOn = true;
            }

            return isStarted;
        }
        /// <summary>
        /// Minute-precision variant used on first start-up. The MMddhh start and end dates are
        /// multiplied by 100 into MMddhhmm form so they compare with the current time, which
        /// includes the minute. Here dstStart holds the current time, while dstEnd and current hold
        /// the scaled start and end. IsOnPossible receives the unscaled end date, and
        /// ConvertToDateTime reads each value by its digit count.
        /// </summary>
        private bool IsDSTStarted(ulong dstStartDate, ulong dstEndDate, ushort month, ushort day, ushort hour, ushort minute)
        {
            ulong dstStart = ConvertToLongTypeDate(month, day, hour, minute);
            ulong dstEnd = dstStartDate * 100;
            ulong current = dstEndDate * 100;

            bool isStarted = false;
            if (IsDSTPeriod(dstEnd, current, dstStart) && IsOnPossible(dstEndDate, dstStart))
            {
                isStarted = true;
                isDSTOn = true;
            }
            return isStarted;
        }
        /// <summary>
        /// Returns true, and clears isDSTOn, only when the time is outside the period while isDSTOn
        /// is still set, so the end fires once per period.
        /// </summary>
        private bool IsDSTFinished(ulong dstStartDate, ulong dstEndDate, ushort month, ushort day, ushort hour)
        {
            ulong currentdate = ConvertToLongTypeDate(month, day, hour);
            bool isFinished = false;
            if (!IsDSTPeriod(dstStartDate, dstEndDate, currentdate) && isDSTOn)
            {
                isFinished = true;
                isDSTOn = false;
            }

            return isFinished;
        }

        /// <summary>
        /// Blocks a start while isDSTOn is already set, and during the hour just before the end.
        /// After AdjustClockToOrdinary sets the clock back, the time falls in that hour, which is
        /// still inside the period; without this test DST would start again. A date that cannot be
        /// parsed also blocks the start.
        /// </summary>
        private bool IsOnPossible(ulong dstEndDate, ulong currentDate)
        {
            bool isPossbile = true;

            try
            {
                DateTime dstEndDateTime = ConvertToDateTime(dstEndDate);
                DateTime currentDateTime = ConvertToDateTime(currentDate);
                TimeSpan timeSpan = dstEndDateTime.Subtract(currentDateTime);

                if ((timeSpan.TotalHours <= 1 && timeSpan.TotalHours > 0) || isDSTOn)
                {
                    isPossbile = false;
                }
            }
            catch
            {
                isPossbile = false;
            }

            return isPossbile;
        }

        /// <summary>
        /// Start is inclusive and end exclusive, and equal start and end give an empty period. When
        /// start is after end, the period spans the new year, so a time is inside if it is before
        /// the end or at or after the start. For example, start 100102 and end 40102 put 120000
        /// inside and 60000 outside.
        /// </summary>
        private bool IsDSTPeriod(ulong startDate, ulong endDate, ulong currentDate)
        {
            bool isDSTPeriod = false;

            if (startDate <= endDate)
            {
                if (startDate <= currentDate && currentDate < endDate)
                {
                    isDSTPeriod = true;
                }
            }
            else
            {
                if ((currentDate < endDate) || (startDate <= currentDate))
                {
                    isDSTPeriod = true;
                }
            }

            return isDSTPeriod;
        }

        /// <summary>
        /// Splits a packed number back into parts and parses it with currectYear through
        /// DateTime.Parse, which uses the current culture. Seven or more digits are read as
        /// MMddhhmm, fewer as MMddhh; for example, 3310230 gives month 3, day 31, hour 2, minute
        /// 30. An invalid date makes Parse throw, which IsOnPossible catches.
        /// </summary>
        private DateTime ConvertToDateTime(ulong time)
        {
            ulong month = 0;
            ulong day = 0;
            ulong hour = 0;
            ulong min = 0;
            string timeString = string.Empty;

            if (time.ToString().Length >= 7)
            {
                //Convert long type data(MMddhhmm) to date information
                month = time / 1000000;
                day = (time - month * 1000000) / 10000;
                hour = (time - (month * 1000000 + day * 10000)) / 100;
                min = time - (month * 1000000 + day * 10000 + hour * 100);
                timeString = currectYear.ToString() + "/" + month.ToString() + "/" + day.ToString() + " " + hour.ToString() + ":" + min.ToString() + ":00";
            }
            else
            {
                //Convert long type data(MMddhh) to date information
                month = time / 10000;
                day = (time - month * 10000) / 100;
                hour = time - (month * 10000 + day * 100);
                timeString = currectYear.ToString() + "/" + month.ToString() + "/" + day.ToString() + " " + hour.ToString() + ":00" + ":00";
            }
            return DateTime.Parse(timeString);
        }
        /// <summary>
        /// Packs the values as MMddhh; for example, 3, 31, 2 gives 33102. Numeric order matches
        /// time order within one year, which IsDSTPeriod relies on.
        /// </summary>
        private ulong ConvertToLongTypeDate(ushort month, ushort day, ushort hour)
        {
            return (ulong)(month * 10000 + day * 100 + hour);
        }
        /// <summary>
        /// Packs the values as MMddhhmm; for example, 3, 31, 2, 30 gives 3310230.
        /// </summary>
        private ulong ConvertToLongTypeDate(ushort month, ushort day, ushort hour, ushort minute)
        {
            return (ulong)(month * 1000000 + day * 10000 + hour * 100 + minute);
        }

        /// <summary>
        /// Maps the settings weekday onto DayOfWeekForSimulation; a value that matches no case
        /// leaves Saturday.
        /// </summary>
        private void ChangeToDayOfWeekForSimulation(DSTSettings.DstDoW dow, out DayOfWeekForSimulation dowForSimulation)
        {
            dowForSimulation = DayOfWeekForSimulation.Saturday;
            switch (dow)
            {
                case DSTSettings.DstDoW.Sunday:
                    dowForSimulation = DayOfWeekForSimulation.Sunday;
                    break;
                case DSTSettings.DstDoW.Monday:
                    dowForSimulation = DayOfWeekForSimulation.Monday;
                    break;
                case DSTSettings.DstDoW.Tuesday:
                    dowForSimulation = DayOfWeekForSimulation.Tuesday;
                    break;
                case DSTSettings.DstDoW.Wednesday:
                    dowForSimulation = DayOfWeekForSimulation.Wednesday;
                    break;
                case DSTSettings.DstDoW.Thursday:
                    dowForSimulation = DayOfWeekForSimulation.Thursday;
                    break;
                case DSTSettings.DstDoW.Friday:
                    dowForSimulation = DayOfWeekForSimulation.Friday;
                    break;
                case DSTSettings.DstDoW.Saturday:
                    dowForSimulation = DayOfWeekForSimulation.Saturday;
                    break;
            }
        }
        #endregion
    }
}
