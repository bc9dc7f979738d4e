namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Part IDs of the second parts link record, by which the converters choose the reader of a
    /// part; the numbers are those of the converters' part tables.
    /// </summary>
    public static class PartId
    {
        public const byte INDICATOR = 12;
        public const byte BAR_CHART = 14;
        public const byte PICTURE_DISPLAY = 16;
        public const byte CALENDAR = 17;
        public const byte NUMBER_DISPLAY = 18;
        public const byte NUMBERS_INPUT = 19;
        public const byte PIE_CHART = 20;
        public const byte METER = 21;
        public const byte METER_POINTER = 23;
        public const byte SELECTOR_SWITCH = 25;
        public const byte HALF_TONE_LINE_CHART = 26;
        public const byte CHARACTERS_INPUT = 27;
        public const byte MSG_SWITCHING_DISPLAY = 28;
        public const byte ALARMLIST_DISPLAY = 29;
        public const byte MESSAGE_DISPLAY = 30;
        public const byte ALARMLOG_DISPLAY = 31;
        public const byte MULTISTATE_INDICATOR = 32;
        public const byte VIDEO_DISPLAY = 33;
        public const byte WRITE_MATRIX_ELEMENT = 51;
    }
}
