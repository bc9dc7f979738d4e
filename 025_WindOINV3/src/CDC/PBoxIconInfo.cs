/*
 * Widths, heights and offsets for the alarm log list, data log list and line chart images; each
 * preceding comment gives the enclosing screen size.
 */
namespace WindOINV3.CDC
{
    public static class PBoxIconInfo
    {
        // Screen size375*231
        public const int ALARMLOGLISTSIZE_W = 301;
        public const int ALARMLOGLISTSIZE_H = 141;
        /// <summary>
        /// With X at 15 and width 301, the list ends at 316 of 375; with Y at 70 and height 141, it
        /// ends at 211 of 231.
        /// </summary>
        public const int ALARMLOGLISTSIZE_X = 15;
        public const int ALARMLOGLISTSIZE_Y = 70;
        // Screen size451*341
        public const int DATALOGLISTSIZE_W = 401;
        public const int DATALOGLISTSIZE_H = 281;
        // Screen size371*261
        public const int LINECHART_W = 321;
        public const int LINECHART_H = 241;
        public const int LINECHART_X = 15;
        public const int LINECHART_Y = 70;
    }
}
