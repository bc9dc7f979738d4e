/*
 * Ranges, mode and unit codes, defaults and dialog sizes for a timer part.
 */
namespace WindOINV3.Common.Enums
{
    public class TimerConstants
    {
        /* Timer Unit */
        public const int MIN_PRESET_VALUE_MIN = 0;
        /// <summary>
        /// 1092 × 60 = 65520 seconds, the largest whole-minute count within the 65535 maximum,
        /// since 1093 × 60 = 65580.
        /// </summary>
        public const int MAX_PRESET_VALUE_MIN = 1092;
        public const int MIN_PRESET_VALUE_SEC = 1;
        public const int MAX_PRESET_VALUE_SEC = 65535;
        public const int MIN_PRESET_VALUE_MILI_SEC = 1;
        public const int MAX_PRESET_VALUE_MILI_SEC = 65535;
        public const int TIMER_MODE_FIXED_VALUE = 0;
        public const int TIMER_MODE_REFERENCE_DEVICE = 1;
        public const int TIMER_UNIT_SECONDS = 0;
        public const int TIMER_UNIT_MILI_SECONDS = 1;
        public const int DEFAULT_TIMER_ADDRESS = 0;
        public const int DEFAULT_PRESET_VALUE = 1;
        public const int TIMER_PART_ID = 58;
        public const int TIMER_DEFAULT_PART_NO = 0;
        public const int HEADER_SIZE = 0;
        public const int TIMER_MIN = 60;

        public const int TAB_HEIGHT = 200;
        public const int TAB_CTRL_HEIGHT = 280;
        public const int PROP_DLG_HEIGHT = 360;
        public const int PROP_DLG_WIDTH = 525;
        /// <summary>
        /// Timer addresses run from 0 to 31, which is 32 values, and DEFAULT_TIMER_ADDRESS 0 sits
        /// at the low end.
        /// </summary>
        public const int MAX_TIMER_ADDRESS_VALUE = 31;
        public const int MIN_TIMER_ADDRESS_VALUE = 0;
    }
}
