using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Kinds of file that can be attached to an e-mail.
    /// </summary>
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
        /// Setting -1 keeps the valid values starting at 0, so they can be used directly as list
        /// indexes.
        /// </summary>
        InvalideType = -1,
        Decimal,
        Hexadecimal,
        Character
    }

    public enum EmailAddressQuantity
    {
        To,
        CC,
        BCC
    }

    public enum EmailCharacterSet
    {
        /// <summary>
        /// -1 marks an unset character set, and the real sets count from 0.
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
        None,
        Base64
    }
    public enum EmailBlockRangeType
    {
        All,
        SpecifiedNumbers,
    }
    public enum DateDisplayFormat
    {
        yyyyMMDD,
        MMddyyyy,
        ddMMyyyy,
        yyMMdd,
        MMddyy,
        ddMMyy,
        MMdd,
        ddMM
    }
    public enum CalenderTime
    {
        /// <summary>
        /// h and m with a digit give the digits shown for hours and minutes, tt places an AM/PM
        /// marker, and the "Elapsed" entries show elapsed time. d2h2m2s2Elpased is spelled that way
        /// in code and must be referenced as written.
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
        h4m2Elapsed
    }
    public enum CalendarType
    {
        Clock,
        Alarm,
        ClockAndAlarm,
        Elapsedtime
    }
    public enum CalendarMonth
    {
        MonthNumber,
        MonthAlphabetSimplified,
        MonthAlphabetFull,
        Customize
    }
    public enum EmailAttachFileOutputFormat
    {
        OutputChannel,
        OutputMessage
    }

    /// <summary>
    /// Column order of the e-mail table; the values serve as column indexes.
    /// </summary>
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
        DateAndDayOftheWeekAndTime,
        DateAndDayOftheWeek,
        DateAndTime,
        Date,
        TimeAndDateAndDayOftheWeek,
        TimeAndDate,
        TimeAndDayOftheWeek,
        Time,
        DayOftheWeekAndTime,
        DayOftheWeek
    }

    public enum DataLogSamplingMethod
    {
        /// <summary>
        /// The members carry radio button names, so their names may be used to match controls.
        /// </summary>
        rbnAlwaysCheckDevice,
        rbnConditionCheckDevice
    }

    public enum DateAndTimeDataStampSort
    {
        First,
        Normal,
        Last
    }

    /// <summary>
    /// Identifies which caller is running a device address conversion, so shared code can branch on
    /// it. Invalid is 0, which is the default value.
    /// </summary>
    public enum CallMethod
    {
        Invalid,
        FromConvertDeviceAddressFromCDCToDisplay,
        FromReplaceDeviceAddress,
        FromValidateAndRemoveDeviceAddress
    }

    public enum CalledFunction
    {
        Script,
        TriggerCondition,
        Options
    }

    public enum ChangeType
    {
        OIType,
        CommunicationType,
    }

    public enum CharacterInputMethodType
    {
        UseAsCharacterInput,
        UseAsDiaplay,
        UseAsUserNameDisplay,
        UseAsPasswordDisplay
    }
}
