/*
 * Key codes for key button actions, scroll and popup settings, plus section names and language
 * labels. Many codes are aliases of KeyBrowserClickAction values, so changing a value there
 * changes both names. Const values are copied into callers at compile time, so dependent code must
 * be rebuilt after a change.
 */
namespace WindOINV3.Common
{
    public class KeyButtonConstants
    {
        #region Hiragana
        /// <summary>
        /// The three arrays are static fields, not constants, so they are created at type
        /// initialization rather than copied into callers.
        /// </summary>
        public static int[] HIRAGANA_UP_DOWN = { 0xFFD2, 0xFFD3 };
        #endregion

        #region Alarm
        /// <summary>
        /// Holds the same two codes as SELECTALARM_SCROLL_SIZE and SELECTDATALOGDISPLAY_SCROLL_SIZE
        /// below.
        /// </summary>
        public static int[] ALARM_UP_DOWN = { (int)KeyBrowserClickAction.FCS_UP, (int)KeyBrowserClickAction.FCS_DOWN };
        #endregion

        #region DataLogDisplay
        /// <summary>
        /// Nine consecutive codes, 0xFFE0 to 0xFFE8, and the first two equal DATA_LOG_DISPLAY_UP
        /// and DATA_LOG_DISPLAY_DOWN.
        /// </summary>
        public static int[] DATALOGDIS_UP_DOWN = 
        {0xFFE0, 0xFFE1,
         0xFFE2, 0xFFE3,
         0xFFE4, 0xFFE5,
         0xFFE6, 0xFFE7,
         0xFFE8
        };
        #endregion
        public KeyButtonConstants() { }
        public const string SECTION_POPUPSCREEN = "POPUPSCREEN";
        //Popup screen
        public const string MAXSCREENS = "MaxScreens";
        public const int POPUP_SCREEN_DEFAULT = 1;

        //Multi Language
        public const string ENGLISH = "English";
        public const string JAPANESE = "Japanese";
        /// <summary>
        /// In C# the escaped text is a single backslash, so DriveA is three characters: A, a colon
        /// and a backslash.
        /// </summary>
        public const string BACKSLASH = "\\";
        public const string DriveA = "A:\\";
        public const string DriveB = "B:\\";

        public const int SCROLL_SIZE_DEFAULT = 1;
        public const string CHINESE = "Chinese";
        public const int MINIMUM_ENTITYID = -2;
        public const int PASSWORD_INPUT_PREVIOUS_USER = 0xFF90;
        public const int PASSWORD_INPUT_NEXT_USER = 0xFF91;
        /// <summary>
        /// 0x0D is the carriage return code; the other password codes sit at 0xFF88, 0xFF90 and
        /// 0xFF91.
        /// </summary>
        public const int PASSWORD_INPUT_ENTER_KEY = 0x0D;
        public const int PASSWORD_INPUT_CANCEL_KEY = 0xFF88;
        /// <summary>
        /// Eight consecutive line chart codes, 0xFFA0 to 0xFFA7.
        /// </summary>
        public const int LINECHART_AUTO_SCROLL_STOP = 0xFFA0;
        public const int LINECHART_AUTO_SCROLL_START = 0xFFA1;
        public const int LINECHART_AUTO_SCROLL_RIGHT = 0xFFA2;
        public const int LINECHART_AUTO_SCROLL_LEFT = 0xFFA3;
        public const int LINECHART_AUTO_SCROLL_NEXT_PG = 0xFFA4;
        public const int LINECHART_AUTO_SCROLL_PREP_PG = 0xFFA5;
        public const int LINECHART_AUTO_SCROLL_LATEST = 0xFFA6;
        public const int LINECHART_AUTO_SCROLL_OLDEST = 0xFFA7;

        //Key codes the key button dialog tests; the file writers store the same codes
        public const int SOURCEDATATRANSFER_DT = KeyBrowserClickAction.DOWNLOAD_NV3_PROJECT;
        public const int DESTINATIONDATATRANSFER_DT = KeyBrowserClickAction.UPLOAD_NV3_PROJECT;
        public const int DOWNLOAD_PLCPROJECT_SOURCE = KeyBrowserClickAction.DOWNLOAD_PLC_PROGRAM;
        public const int UPLOAD_PLCPROJECT_SOURCE = KeyBrowserClickAction.UPLOAD_PLC_PROGRAM;
        public const int SOURCETODEST_COPY_DT = KeyBrowserClickAction.COPY_DATA;
        public const int SVDATALOGFILE_CH1 = KeyBrowserClickAction.REC_TYPE;
        public const int SVDATALOGFILE_CH2 = KeyBrowserClickAction.REC_TYPE_CHANNEL2;
        public const int POPUP = KeyBrowserClickAction.ALT;
        //The six codes whose off data is a scroll size
        public const int SCROLL_SIZE = KeyBrowserClickAction.PAGE_UP;
        public const int ANALOG_CURSOR_SIZE = KeyBrowserClickAction.PAGE_DOWN;
        public const int SELECTALARM_SCROLL_SIZE = KeyBrowserClickAction.FCS_UP;
        public const int SELECTDATALOGDISPLAY_SCROLL_SIZE = KeyBrowserClickAction.FCS_DOWN;
        public const int UPDATE_MANAGE_COLLECT_DATA = 0xFFB4;
        public const int UPDATE_TECHNOLOGY_COLLECT_DATA = 0xFFB5;
        /// <summary>
        /// PASSWORDINPUT and PASSWORD_INPUT_HEX are the previous user and next user codes under
        /// other names.
        /// </summary>
        public const int PASSWORDINPUT = PASSWORD_INPUT_PREVIOUS_USER;
        public const int PASSWORD_INPUT_HEX = PASSWORD_INPUT_NEXT_USER;
        public const int WNV_MAX_SCROLLVALUE1023 = KeyBrowserClickAction.SCROLL_SIZE_MAX;
    }
}
