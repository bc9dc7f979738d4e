/*
 * Declares enums for email, calendar, clock, data-log and input settings, with no methods or
 * state. Many of them give several names to one value: a member assigned an earlier member shares
 * its number, and the next implicit member continues from the last number assigned. When several
 * names share a value, .NET may format it with any one of them, so a round trip through ToString
 * or Enum.GetName can change which alias appears.
 */
using System;

namespace WindOINV3.CDC
{
    public enum EmailAttachedFile
    {
        #region Members
        Screenshot,
        AlarmLog,
        DataLog,
        OperationLog,
        #endregion
    }

    public enum EmailDisplayType
    {
        /// <summary>
        /// InvalideType is -1, so Decimal starts at 0 and HEX ends at 12; default(EmailDisplayType)
        /// is Decimal, not the invalid marker.
        /// </summary>
        InvalideType = -1,
        Decimal,
        Hexadecimal,
        Character,
        CHAR,
        CommentDisplay,
        CurValueOnly,
        DEC,
        DataCommentDisplay,
        DevNameCurValue,
        DevNameDevNo,
        EDT_WORDS,
        GeneralDisplay,
        HEX
    }

    public enum EmailAddressQuantity
    {
        To,
        CC,
        BCC,
        // The address book keeps the To list under this name.
        Email = To
    }

    public enum EmailCharacterSet
    {
        /// <summary>
        /// Same layout as EmailDisplayType: -1 marks invalid, ASCII is 0 and UTF8 is 4, so a
        /// zero-initialised field reads as ASCII.
        /// </summary>
        INVALID_CHAR = -1,
        ASCII,
        Japanese,
        Chinese,
        European,
        UTF8
    }

    public enum EmailEncode
    {
        /// <summary>
        /// None is 0, so an unset field reads as None; Disable and Enable are 2 and 3.
        /// </summary>
        None,
        Base64,
        Disable,
        Enable,
        MIME,
        Unicode
    }
    public enum EmailBlockRangeType
    {
        All,
        SpecifiedNumbers,
        SpecifyBlockNumber
    }
    public enum DateDisplayFormat
    {
        /// <summary>
        /// The eight formats take 0 to 7, and the JAPAN_ and WESTERN_ names alias them; for
        /// example, JAPAN_ENGLISH equals MMddyy, which is 4.
        /// </summary>
        yyyyMMDD,
        MMddyyyy,
        ddMMyyyy,
        yyMMdd,
        MMddyy,
        ddMMyy,
        MMdd,
        ddMM,
        JAPAN_DOUBLE_CHARACTERS = yyMMdd,
        JAPAN_ENGLISH = MMddyy,
        JAPAN_SINGLE_CHARACTER = ddMMyy,
        WESTERN_DOUBLE_CHARACTERS = yyyyMMDD,
        WESTERN_ENGLISH = MMddyyyy,
        WESTERN_SINGLE_CHARACTER = ddMMyyyy,
        /// <summary>
        /// Setting this to 14 leaves 8 to 13 unused and makes mmmddyyyy 15; _0YYMMDD goes back to
        /// 0, the same as yyyyMMDD.
        /// </summary>
        ddmmmyyyy = 14,
        mmmddyyyy,
        _0YYMMDD = yyyyMMDD
    }
    public enum CalenderTime
    {
        /// <summary>
        /// The formats take 0 to 35 in order, from h2m2 through YEAR_MONTH_DATE_HOUR_MINUTE; every
        /// member after that is an explicit alias, so none of them shifts the numbering.
        /// </summary>
        h2m2,
        h2m2tt,
        tth2m2,
        h2m2s2,
        h2m2s2tt,
        tth2m2s2,
        d2h2m2s2Elpased,
        h1m2s2Elapsed,
        h2m2s2Elapsed,
        h3m2s2Elapsed,
        h4m2s2Elapsed,
        d2h2m2Elapsed,
        h1m2Elapsed,
        h2m2Elapsed,
        h3m2Elapsed,
        h4m2Elapsed,
        DATE,
        DATE_HOUR,
        DATE_HOUR_MINUTES,
        DAY_HOUR_MINUTES,
        HOUR,
        HOUR_MERIDIEM,
        HOUR_MINUTES_MERIDIEM,
        MINUTES_SECONDS,
        MONTH_DATE,
        MONTH_DATE_HOUR,
        MONTH_DATE_HOUR_MINUTES,
        Media24,
        Media24At,
        Media24a,
        Media24as,
        Media24ast,
        Media24s,
        YEAR_MONTH,
        YEAR_MONTH_DATE,
        YEAR_MONTH_DATE_HOUR_MINUTE,
        _4YouDTH = h2m2s2tt,
        /// <summary>
        /// LongDHMS, ThendDayElapsedandTimeHEnableSlots and _6YouTT all equal d2h2m2s2Elpased,
        /// which is 6, so formatting 6 may print any of those four names.
        /// </summary>
        LongDHMS = d2h2m2s2Elpased,
        ThendDayElapsedandTimeHEnableSlots = d2h2m2s2Elpased,
        _6YouTT = d2h2m2s2Elpased,
        LongHMS = h1m2s2Elapsed,
        _7YouTTT = h1m2s2Elapsed,
        Long2HMS = h2m2s2Elapsed,
        _8YouD = h2m2s2Elapsed,
        Long3HMS = h3m2s2Elapsed,
        _9YouD = h3m2s2Elapsed,
        Long4HMS = h4m2s2Elapsed,
        _10YouD = h4m2s2Elapsed,
        LongDHM = d2h2m2Elapsed,
        TdendDayElapsedandTimeDEnableSlots = d2h2m2Elapsed,
        _11YoulDay = d2h2m2Elapsed,
        /// <summary>
        /// The LongHMS2 series maps onto h1m2Elapsed through h4m2Elapsed, 12 to 15, even though the
        /// names repeat HMS.
        /// </summary>
        LongHMS2 = h1m2Elapsed,
        LongHMS22 = h2m2Elapsed,
        LongHMS222 = h3m2Elapsed,
        LongHMS2222 = h4m2Elapsed
    }
    public enum CalendarType
    {
        /// <summary>
        /// Seventeen distinct values run from Clock, 0, to WeekCalendar, 16; the aliases after them
        /// only reuse 0 to 3, for example Analog_Clock equals Elapsedtime, 3.
        /// </summary>
        Clock,
        Alarm,
        ClockAndAlarm,
        Elapsedtime,
        CALENDAR,
        CALENDARWITHDIGITALCLOCK,
        DATEREADDISPLAY,
        DATEREADDISPLAYANDCHANGE,
        DATEREADNUMERICALINPUT,
        DATEREADPILOTLAMP,
        DIGITALCLOCK,
        DateCalendar,
        DateTime,
        DateWeekCalendar,
        DayOfWeek,
        ValueDisplay,
        WeekCalendar,
        AlarmFirstRtc = Clock,
        Date = Clock,
        GENERAL_TIME = Clock,
        BINARY_DATE = Alarm,
        Calendar_Date = Alarm,
        EvenTimeOnly = Alarm,
        Template = Alarm,
        APPLICATION_TIME = ClockAndAlarm,
        Calendar_Time = ClockAndAlarm,
        ClockWithElapsed = ClockAndAlarm,
        DateClock = ClockAndAlarm,
        NormalRtcCoution = ClockAndAlarm,
        ParameterLinkedTemplate = ClockAndAlarm,
        APPLICATION_CLAPSED_TIME = Elapsedtime,
        Analog_Clock = Elapsedtime,
        CALENDERTYPE_YEAR_MONTH_DATE = Elapsedtime,
        ElapsedTimeCounter = Elapsedtime,
        IntegerValue = Elapsedtime
    }
    public enum CalendarMonth
    {
        /// <summary>
        /// MonthNumber through SET take 0 to 12, and _010101 is one more name for 0.
        /// </summary>
        MonthNumber,
        MonthAlphabetSimplified,
        MonthAlphabetFull,
        Customize,
        Custom,
        English_abbreviations,
        English_full_words,
        FULL,
        HALF,
        NONE,
        Numbers,
        Numbers0,
        SET,
        _010101 = MonthNumber
    }
    public enum EmailAttachFileOutputFormat
    {
        OutputChannel,
        OutputMessage
    }

    public enum EmailColumns
    {
        EmailNumber,
        EmailFunction,
        Subject,
        TriggerType,
        TriggerCondition
    }

    public enum ClockType
    {
        /// <summary>
        /// All eighteen members take distinct implicit values, 0 to 17, so near-duplicate names
        /// such as Date (3) and DateOnly (10) are separate values.
        /// </summary>
        DateAndDayOftheWeekAndTime,
        DateAndDayOftheWeek,
        DateAndTime,
        Date,
        TimeAndDateAndDayOftheWeek,
        TimeAndDate,
        TimeAndDayOftheWeek,
        Time,
        DayOftheWeekAndTime,
        DayOftheWeek,
        DateOnly,
        DateandDayOfWeek,
        DateandDayOfWeekandTime,
        DayOfWeekOnlyy,
        DayOfWeekandTimee,
        TimeOnly,
        TimeandDateandDayOfWeek,
        TimeandDayOfWeek
    }

    public enum DataLogSamplingMethod
    {
        rbnAlwaysCheckDevice,
        rbnConditionCheckDevice,
        SERIALIZATION_DATA_ARRAY,
        SERIALIZATION_INDIVIDUAL_DEVICE,
        Sixteenbitswordtime
    }

    public enum DateAndTimeDataStampSort
    {
        First,
        Normal,
        Last,
        Left,
        Middle,
        Right
    }

    public enum CallMethod
    {
        /// <summary>
        /// Invalid is 0, so a default CallMethod reads as Invalid.
        /// </summary>
        Invalid,
        FromConvertDeviceAddressFromCDCToDisplay,
        FromReplaceDeviceAddress,
        FromValidateAndRemoveDeviceAddress,
        CrossRefrenceWriter,
        GetDeviceAddress,
        REPLACE,
        ToDisplayText,
        ValidateDeviceAddress
    }

    public enum CalledFunction
    {
        /// <summary>
        /// None is 3, not 0, so a zero-initialised CalledFunction is Script.
        /// </summary>
        Script,
        TriggerCondition,
        Options,
        None,
        WNV_FUNCTION_CALLED,
        eSerializer
    }

    public enum ChangeType
    {
        OIType,
        CommunicationType,
        OIChanged
    }

    public enum CharacterInputMethodType
    {
        UseAsCharacterInput,
        UseAsDiaplay,
        UseAsUserNameDisplay,
        UseAsPasswordDisplay,
        ASCII,
        ASCIIByMask,
        KeyboardInput,
        /// <summary>
        /// Keypad, like UseAsNormalKey below, is another name for UseAsCharacterInput, 0.
        /// </summary>
        Keypad = UseAsCharacterInput,
        /// <summary>
        /// KeyboardInput is 6, so MACRO is 6 + 2 = 8, leaving 7 unnamed, and NO_CONDITION_INPUT
        /// follows implicitly as 9.
        /// </summary>
        MACRO = KeyboardInput + 2,
        NO_CONDITION_INPUT,
        /// <summary>
        /// The remaining aliases reuse 1, 3 and 2, so 0 to 6, 8 and 9 are the only numbers with
        /// names.
        /// </summary>
        UseAsDisplayKey = UseAsDiaplay,
        UseAsDisplay_Password = UseAsPasswordDisplay,
        UseAsDisplay_UserName = UseAsUserNameDisplay,
        UseAsNormalKey = UseAsCharacterInput
    }
}
