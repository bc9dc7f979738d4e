/*
 * Shared limits and defaults for line chart settings: channel and data-number counts with their
 * minimums, size bounds, and decimal default values.
 */
namespace WindOINV3.CDC
{
    public static class LineChartConstants
    {
        public const int NUMBER_OF_CHANNEL = 20;

        public const int NUMBER_OF_DATA_NO = 128;

        public const int MINIMUM_OF_CHANNEL = 1;

        public const int MINIMUM_OF_DATA_NO = 1;

        public const int DEFAULT_SIZE = 8;

        public const int NUMBER_OF_SIZE = 128;

        /// <summary>
        /// Equals DEFAULT_SIZE, so both give 8.
        /// </summary>
        public const int minNoOfSize = 8;

        public const int DateAndTimeRangeSize = 6;

        public static readonly decimal DEFAULT_MAX_VALUE = 100;

        public static readonly decimal DEFAULT_MIN_VALUE = 0;

        public static readonly decimal DEFAULT_SCROLL_SIZE = 40;

        public static readonly decimal DEFAULT_DISPLAY_POINT = 100;
    }
}
