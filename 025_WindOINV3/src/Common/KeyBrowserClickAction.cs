/*
 * Integer key codes for key button actions, plus ranges for network, station, scroll and file name
 * inputs; KeyButtonConstants builds its aliases from these values.
 */
namespace WindOINV3.Common
{
    public class KeyBrowserClickAction
    {
        public const int DOWNLOAD_NV3_PROJECT = 0xFFC0;
        public const int UPLOAD_NV3_PROJECT = 0xFFC1;
        public const int COPY_DATA = 0xFFC4;
        public const int DOWNLOAD_PLC_PROGRAM = 0XFFC2;
        public const int UPLOAD_PLC_PROGRAM = 0XFFC3;
        public const int REC_TYPE = 0xFE1A;
        public const int REC_TYPE_CHANNEL2 = 0xFE1B;
        public const int ALT = 0xFF89;
        public const int FCS_UP = 0xFFB2;
        public const int FCS_DOWN = 0xFFB3;
        public const int PAGE_UP = 0xFFF2;
        public const int PAGE_DOWN = 0xFFF3;
        /// <summary>
        /// Network numbers span 0 to 31 and station numbers span 0 to 15, giving 32 and 16 choices.
        /// </summary>
        public const int MAX_NETWORK_NO = 31;
        public const int MIN_NETWORK_NO = 0;
        public const int MAX_FILE_LENGTH = 247;
        public const int INVALID_NAME = -1;
        public const int MAX_STATION_NO = 15;
        public const int MIN_STATION_NO = 0;
        public const int SCROLL_SIZE_MAX = 1023;
        /// <summary>
        /// REC_TYPE and REC_TYPE_CHANNEL2 fall inside the 0xFE00 to 0xFE25 video display span.
        /// </summary>
        public const int VIEDO_DISPLAY_START = 0xFE00;
        public const int VIEDO_DISPLAY_END = 0xFE25;
        public const int DATA_LOG_DISPLAY_UP = 0xFFE0;
        public const int DATA_LOG_DISPLAY_DOWN = 0xFFE1;
    }
}
