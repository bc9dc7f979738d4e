/*
 * Holds the settings of a calendar part and keeps them in step with the project's device checks.
 * The default constructor fills every separator, name and device string, so the two device methods
 * never meet a null string from a newly made part. The copy constructor copies each property after
 * the base part data, and Clone goes through it. GetCrossReferenceInformation and
 * ValidateDeviceAddress both start with the base class and then handle the same sixteen device
 * strings in the same order: the value device, the report device, the seven on-time devices and
 * then the seven off-time devices.
 */
using System;
using System.Collections.Generic;
using GartaVan.NV4Device;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Calendar part data: what it shows (clock, alarm, elapsed time), the formats, separators and
    /// custom names of its date and time, the device it may take its value from, and the alarm
    /// on/off times, each fixed or read from a device, with the device it reports to.
    /// </summary>
    [Serializable]
    public class CalendarCDC : PartCommonDataCDC
    {
        #region Properties
        /// <summary>
        /// The settings from here to WeekFormat are not set by the default constructor, so a new
        /// part keeps the default value of each of their types.
        /// </summary>
        public CalendarType CalendarType { get; set; }
        public ClockType ClockType { get; set; }
        public TDWEnabled ClockEnableCondition { get; set; }
        public CalenderTime Time { get; set; }
        public DateDisplayFormat Date { get; set; }
        public CalendarMonth Month { get; set; }
        public WeekFormat WeekFormat { get; set; }
        /// <summary>
        /// TotalExampleString is built once in the default constructor and then only copied;
        /// nothing in this class rebuilds it when a separator property changes.
        /// </summary>
        public string TotalExampleString { get; set; }
        /// <summary>
        /// The constructor sets these defaults: '/' after year, month and elapsed day, ':' after
        /// hour and minute, and an empty string after day and second.
        /// </summary>
        public string YearSeparator { get; set; }
        public string MonthSeparator { get; set; }
        public string DaySeparator { get; set; }
        public string ElapsedDaySeprator { get; set; }
        public string Hourseparator { get; set; }
        public string Minuteseparator { get; set; }
        public string Secondseparator { get; set; }
        /// <summary>
        /// AM and PM texts default to "AM" and "PM"; the custom month and weekday names below all
        /// start empty.
        /// </summary>
        public string Am { get; set; }
        public string Pm { get; set; }
        public string January { get; set; }
        public string February { get; set; }
        public string March { get; set; }
        public string April { get; set; }
        public string May { get; set; }
        public string June { get; set; }
        public string July { get; set; }
        public string August { get; set; }
        public string September { get; set; }
        public string October { get; set; }
        public string November { get; set; }
        public string December { get; set; }
        public string Sunday { get; set; }
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        /// <summary>
        /// In this class the flag is only copied; the value device is listed and validated whether
        /// or not it is set.
        /// </summary>
        public bool UseValueInDeviceChk { get; set; }
        [WNVDevice(@"Support Device")]
        public string UseValueInDeviceText { get; set; }
        public eAlarmDisplayType AlarmDisplayType { get; set; }
        public eCheckState YearCk { get; set; }
        public eCheckState MonthCk { get; set; }
        public eCheckState DayCk { get; set; }
        public eCheckState DayoftheWeekCk { get; set; }
        public eCheckState HourCk { get; set; }
        public eCheckState MinuteCk { get; set; }
        public eCheckState SecondCk { get; set; }
        public eCheckState OffTimeCk { get; set; }
        public eCheckState NotShowCalendar { get; set; }
        /// <summary>
        /// The alarm on and off times come in two sets: these ...Input integers hold fixed values
        /// and start at 0, while the ...Text properties further down name devices that are
        /// validated as words.
        /// </summary>
        public int YearOnTimeInput { get; set; }
        public int MonthOnTimeInput { get; set; }
        public int DayOnTimeInput { get; set; }
        public int HourOnTimeInput { get; set; }
        public int MinuteOnTimeInput { get; set; }
        public int SecondOnTimeInput { get; set; }
        public int YearOffTimeInput { get; set; }
        public int MonthOffTimeInput { get; set; }
        public int DayOffTimeInput { get; set; }
        public int HourOffTimeInput { get; set; }
        public int MinuteOffTimeInput { get; set; }
        public int SecondOffTimeInput { get; set; }
        public eDayType DayOftheWeekOnTimeCB { get; set; }
        public eDayType DayOftheWeekOffTimeCB { get; set; }
        /// <summary>
        /// Each device string starts empty. ValidateDeviceAddress stores back whatever the helper
        /// leaves in it, so after validation the value may differ from what was entered.
        /// </summary>
        [WNVDevice(@"Support Device")]
        public string YearOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string MonthOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string DayOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string HourOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string MinuteOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string SecondOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string DayOftheWeekOnTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string YearOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string MonthOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string DayOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string HourOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string MinuteOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string SecondOffTimeText { get; set; }
        [WNVDevice(@"Support Device")]
        public string DayOftheWeekOffTimeText { get; set; }
        /// <summary>
        /// The report device is the only device of this part that is checked as a bit rather than a
        /// word.
        /// </summary>
        [WNVDevice(@"Support Device")]
        public string ReportDeviceText { get; set; }
        #endregion

        #region Constructor
        public CalendarCDC()
        {
            // The part name comes from the resource manager's string for HGDefines.CALENDAR, so it
            // follows whatever that resource holds rather than a fixed text.
            PartName = XMLResourceManager.Default.GetMLString(HGDefines.CALENDAR);
            EntityType = eEntityType.E_CALENDAR;
            // There are six tokens, each led by CalendarConst.IDENTIFIER_STRING. A '/' follows the
            // first two, a space follows the third and fourth, and ':' follows the last two, which
            // matches the year, month, hour and minute separators set just below.
            TotalExampleString = string.Concat(CalendarConst.IDENTIFIER_STRING, "Y0/", CalendarConst.IDENTIFIER_STRING, "M0/", CalendarConst.IDENTIFIER_STRING, "D0 ", CalendarConst.IDENTIFIER_STRING, "W0 ", CalendarConst.IDENTIFIER_STRING, "h1:", CalendarConst.IDENTIFIER_STRING, "m0:");
            YearSeparator = "/";
            MonthSeparator = "/";
            DaySeparator = string.Empty;
            ElapsedDaySeprator = "/";
            Hourseparator = ":";
            Minuteseparator = ":";
            Secondseparator = string.Empty;
            Am = "AM";
            Pm = "PM";
            January = string.Empty;
            February = string.Empty;
            March = string.Empty;
            April = string.Empty;
            May = string.Empty;
            June = string.Empty;
            July = string.Empty;
            August = string.Empty;
            September = string.Empty;
            October = string.Empty;
            November = string.Empty;
            December = string.Empty;
            Sunday = string.Empty;
            Monday = string.Empty;
            Tuesday = string.Empty;
            Wednesday = string.Empty;
            Thursday = string.Empty;
            Friday = string.Empty;
            Saturday = string.Empty;
            UseValueInDeviceText = string.Empty;
            ReportDeviceText = string.Empty;
            YearOnTimeText = string.Empty;
            MonthOnTimeText = string.Empty;
            DayOnTimeText = string.Empty;
            HourOnTimeText = string.Empty;
            MinuteOnTimeText = string.Empty;
            SecondOnTimeText = string.Empty;
            DayOftheWeekOnTimeText = string.Empty;
            YearOffTimeText = string.Empty;
            MonthOffTimeText = string.Empty;
            DayOffTimeText = string.Empty;
            HourOffTimeText = string.Empty;
            MinuteOffTimeText = string.Empty;
            SecondOffTimeText = string.Empty;
            DayOftheWeekOffTimeText = string.Empty;
            // AlarmDisplayType is the only enum setting given an explicit value; the others keep
            // their type defaults.
            AlarmDisplayType = eAlarmDisplayType.E_ALARM_VALUE;
        }

        /// <summary>
        /// The base constructor copies the common part data first, and then every property declared
        /// here is assigned one by one. A property added to the class must also be added here, or a
        /// clone falls back to that property's default value.
        /// </summary>
        public CalendarCDC(CalendarCDC calendarCDC)
            : base(calendarCDC)
        {
            CalendarType = calendarCDC.CalendarType;
            ClockType = calendarCDC.ClockType;
            ClockEnableCondition = calendarCDC.ClockEnableCondition;
            // Time, Date, Month and the other settings are assigned as they stand; no member-wise
            // copy of them is made here.
            Time = calendarCDC.Time;
            Date = calendarCDC.Date;
            Month = calendarCDC.Month;
            WeekFormat = calendarCDC.WeekFormat;
            TotalExampleString = calendarCDC.TotalExampleString;
            YearSeparator = calendarCDC.YearSeparator;
            MonthSeparator = calendarCDC.MonthSeparator;
            DaySeparator = calendarCDC.DaySeparator;
            ElapsedDaySeprator = calendarCDC.ElapsedDaySeprator;
            Hourseparator = calendarCDC.Hourseparator;
            Minuteseparator = calendarCDC.Minuteseparator;
            Secondseparator = calendarCDC.Secondseparator;
            Am = calendarCDC.Am;
            Pm = calendarCDC.Pm;
            January = calendarCDC.January;
            February = calendarCDC.February;
            March = calendarCDC.March;
            April = calendarCDC.April;
            May = calendarCDC.May;
            June = calendarCDC.June;
            July = calendarCDC.July;
            August = calendarCDC.August;
            September = calendarCDC.September;
            October = calendarCDC.October;
            November = calendarCDC.November;
            December = calendarCDC.December;
            Sunday = calendarCDC.Sunday;
            Monday = calendarCDC.Monday;
            Tuesday = calendarCDC.Tuesday;
            Wednesday = calendarCDC.Wednesday;
            Thursday = calendarCDC.Thursday;
            Friday = calendarCDC.Friday;
            Saturday = calendarCDC.Saturday;
            // The flag is copied together with its device string, so a clone keeps both the choice
            // and the device.
            UseValueInDeviceChk = calendarCDC.UseValueInDeviceChk;
            UseValueInDeviceText = calendarCDC.UseValueInDeviceText;
            AlarmDisplayType = calendarCDC.AlarmDisplayType;
            YearCk = calendarCDC.YearCk;
            MonthCk = calendarCDC.MonthCk;
            DayCk = calendarCDC.DayCk;
            DayoftheWeekCk = calendarCDC.DayoftheWeekCk;
            HourCk = calendarCDC.HourCk;
            MinuteCk = calendarCDC.MinuteCk;
            SecondCk = calendarCDC.SecondCk;
            OffTimeCk = calendarCDC.OffTimeCk;
            NotShowCalendar = calendarCDC.NotShowCalendar;
            YearOnTimeInput = calendarCDC.YearOnTimeInput;
            MonthOnTimeInput = calendarCDC.MonthOnTimeInput;
            DayOnTimeInput = calendarCDC.DayOnTimeInput;
            HourOnTimeInput = calendarCDC.HourOnTimeInput;
            MinuteOnTimeInput = calendarCDC.MinuteOnTimeInput;
            SecondOnTimeInput = calendarCDC.SecondOnTimeInput;
            YearOffTimeInput = calendarCDC.YearOffTimeInput;
            MonthOffTimeInput = calendarCDC.MonthOffTimeInput;
            DayOffTimeInput = calendarCDC.DayOffTimeInput;
            HourOffTimeInput = calendarCDC.HourOffTimeInput;
            MinuteOffTimeInput = calendarCDC.MinuteOffTimeInput;
            SecondOffTimeInput = calendarCDC.SecondOffTimeInput;
            DayOftheWeekOnTimeCB = calendarCDC.DayOftheWeekOnTimeCB;
            DayOftheWeekOffTimeCB = calendarCDC.DayOftheWeekOffTimeCB;
            YearOnTimeText = calendarCDC.YearOnTimeText;
            MonthOnTimeText = calendarCDC.MonthOnTimeText;
            DayOnTimeText = calendarCDC.DayOnTimeText;
            HourOnTimeText = calendarCDC.HourOnTimeText;
            MinuteOnTimeText = calendarCDC.MinuteOnTimeText;
            SecondOnTimeText = calendarCDC.SecondOnTimeText;
            DayOftheWeekOnTimeText = calendarCDC.DayOftheWeekOnTimeText;
            YearOffTimeText = calendarCDC.YearOffTimeText;
            MonthOffTimeText = calendarCDC.MonthOffTimeText;
            DayOffTimeText = calendarCDC.DayOffTimeText;
            HourOffTimeText = calendarCDC.HourOffTimeText;
            MinuteOffTimeText = calendarCDC.MinuteOffTimeText;
            SecondOffTimeText = calendarCDC.SecondOffTimeText;
            DayOftheWeekOffTimeText = calendarCDC.DayOftheWeekOffTimeText;
            ReportDeviceText = calendarCDC.ReportDeviceText;
        }
        #endregion

        /// <summary>
        /// Clone goes through the copy constructor, so it returns a CalendarCDC typed as object,
        /// which callers cast back.
        /// </summary>
        public override object Clone()
        {
            return new CalendarCDC(this);
        }

        /// <summary>
        /// Base entries first, then the value device, the report device and the alarm time devices.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            // Empty device strings are added as well, so the result always has sixteen more
            // entries than the base list. For example, a base list of 2 entries on a part with no
            // devices set yields 18 entries, 16 of them empty.
            List<string> lstDeviceName = base.GetCrossReferenceInformation();
            lstDeviceName.Add(UseValueInDeviceText);
            lstDeviceName.Add(ReportDeviceText);
            // The on-time devices come before the off-time devices. Each set runs year, month,
            // day, hour, minute, second, then day of week.
            lstDeviceName.Add(YearOnTimeText);
            lstDeviceName.Add(MonthOnTimeText);
            lstDeviceName.Add(DayOnTimeText);
            lstDeviceName.Add(HourOnTimeText);
            lstDeviceName.Add(MinuteOnTimeText);
            lstDeviceName.Add(SecondOnTimeText);
            lstDeviceName.Add(DayOftheWeekOnTimeText);
            lstDeviceName.Add(YearOffTimeText);
            lstDeviceName.Add(MonthOffTimeText);
            lstDeviceName.Add(DayOffTimeText);
            lstDeviceName.Add(HourOffTimeText);
            lstDeviceName.Add(MinuteOffTimeText);
            lstDeviceName.Add(SecondOffTimeText);
            lstDeviceName.Add(DayOftheWeekOffTimeText);
            return lstDeviceName;
        }

        /// <summary>
        /// The value device and the alarm time devices are read words, the report device a written bit.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base part's devices are checked before this part's own.
            base.ValidateDeviceAddress(validateInfo);
            string deviceAddress;
            // Each property goes through a local string because C# cannot pass a property by ref.
            // The assignment after each call stores the helper's result back; leaving it out would
            // discard any change the helper makes.
            deviceAddress = UseValueInDeviceText;
            // The value device must pass the "WORD_R_RW" check, the same kind used for every alarm
            // time device below.
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            UseValueInDeviceText = deviceAddress;
            deviceAddress = ReportDeviceText;
            // The report device is checked as "BIT_RW", unlike every other device of this part.
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "BIT_RW", validateInfo, false);
            ReportDeviceText = deviceAddress;
            // The on-time devices follow in the same order as in GetCrossReferenceInformation.
            deviceAddress = YearOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            YearOnTimeText = deviceAddress;
            deviceAddress = MonthOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            MonthOnTimeText = deviceAddress;
            deviceAddress = DayOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            DayOnTimeText = deviceAddress;
            deviceAddress = HourOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            HourOnTimeText = deviceAddress;
            deviceAddress = MinuteOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            MinuteOnTimeText = deviceAddress;
            deviceAddress = SecondOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            SecondOnTimeText = deviceAddress;
            deviceAddress = DayOftheWeekOnTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            DayOftheWeekOnTimeText = deviceAddress;
            // The off-time devices repeat the on-time check for the other half of the alarm.
            deviceAddress = YearOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            YearOffTimeText = deviceAddress;
            deviceAddress = MonthOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            MonthOffTimeText = deviceAddress;
            deviceAddress = DayOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            DayOffTimeText = deviceAddress;
            deviceAddress = HourOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            HourOffTimeText = deviceAddress;
            deviceAddress = MinuteOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            MinuteOffTimeText = deviceAddress;
            deviceAddress = SecondOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            SecondOffTimeText = deviceAddress;
            // The day-of-week off-time device is checked last, matching its last place in the
            // cross-reference list.
            deviceAddress = DayOftheWeekOffTimeText;
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            DayOftheWeekOffTimeText = deviceAddress;
        }
    }
}
