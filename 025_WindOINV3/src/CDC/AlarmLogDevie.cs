namespace WindOINV3.CDC
{
    /// <summary>
    /// Alarm log device type
    /// </summary>
    public enum AlarmLogDevice
    {
        /// <summary>
        /// different
        /// </summary>
        DIFFERENT = -1,

        /// <summary>
        /// All of the devices are empty.
        /// </summary>
        ALLEMPTY = 0,

        /// <summary>
        /// all of the devices have value.
        /// </summary>
        SAME = 1,
        FourDigitHistoricalAlarm,
        NoDevice
    }

    /// <summary>
    /// Alarm color picker type
    /// </summary>
    public enum AlarmLogDisplayColorPicker
    {
        /// <summary>
        /// Disabled
        /// </summary>
        DISABLED = 0,
        TITLETEXTCOLOR,
        FIRSTALARMCOLOR,
        LEVELTXTCOLOR,
        FirstText,
        LEVELTXT,
        Title,
        UnConservedAlarm
    }

    /// <summary>
    /// Alarm log display item
    /// </summary>
    public enum AlarmLogDisplayItemForTMC
    {
        Occurrence_TMC = 0,
        Message_TMC = 1,
        Recovery_TMC = 2,
        Confirm_TMC = 3,
        ConTxtID,
        Confirmation,
        OccTxtID,
        RecTxtID
    }

    /// <summary>
    /// Alarm log Integer Input
    /// </summary>
    public enum AlarmLogIntegerInput
    {
        /// <summary>
        /// -1 means invalid and 0 means an empty input field.
        /// </summary>
        INVALID = -1,
        BLANK = 0,
    }
}
