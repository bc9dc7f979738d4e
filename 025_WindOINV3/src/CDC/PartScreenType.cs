/*
 * Identifier strings for the screen actions a part can perform. These range from switching to a
 * base screen or back to the previous one, to opening and closing popup, monitor, password,
 * contrast, file and account screens.
 */
namespace WindOINV3.CDC
{
    public static class PartScreenType
    {
        /// <summary>
        /// Only this value carries the _50 suffix, and the other keys have none, so they cannot all
        /// be built from one shared pattern.
        /// </summary>
        public const string BACKTO_PREV_SCREEN = "WNV_PART_SCREENTYPE_BACK_TO_PREVIOUS_SCREEN_50";
        public const string SWITCH_BASE_SCREEN = "WNV_PART_SCREENTYPE_SWITCH_BASESCREEN";
        /// <summary>
        /// Each OPEN key has a CLOSE counterpart on the next line, except
        /// OPEN_USER_ACCOUNT_SETTINGS_SCREEN, which stands alone.
        /// </summary>
        public const string OPEN_POPUP_SCREEN = "WNV_PART_SCREENTYPE_OPEN_POPUP_SCREEEN";
        public const string CLOSE_POPUP_SCREEN = "WNV_PART_SCREENTYPE_CLOSE_POPUP_SCREEEN";
        /// <summary>
        /// The value writes DEVICEMONITOR as one word while the constant name splits it, so compare
        /// against the constant rather than retyped text.
        /// </summary>
        public const string OPEN_DEVICE_MONITOR_SCREEN = "WNV_PART_SCREENTYPE_OPEN_DEVICEMONITOR_SCREEEN";
        public const string CLOSE_DEVICE_MONITOR_SCREEN = "WNV_PART_SCREENTYPE_CLOSE_DEVICEMONITOR_SCREEEN";
        public const string OPEN_PWD_SCREEN = "WNV_PART_SCREENTYPE_OPEN_PWD_SCREEEN";
        public const string CLOSE_PWD_SCREEN = "WNV_PART_SCREENTYPE_CLOSE_PWD_SCREEEN";
        public const string OPEN_ADJUST_CONTRAST_SCREEN = "WNV_PART_SCREENTYPE_OPEN_ADJUST_CONTRAST_SCREEEN";
        public const string CLOSE_ADJUST_CONTRAST_SCREEN = "WNV_PART_SCREENTYPE_CLOSE_ADJUST_CONTRAST_SCREEEN";
        public const string OPEN_FILE_SCREEN_FOR_MOVIE_FILES = "WNV_PART_SCREENTYPE_OPEN_FILE_SCREEN_FOR_MOVIE_FILES";
        public const string CLOSE_FILE_SCREEN_FOR_MOVIE_FILES = "WNV_PART_SCREENTYPE_CLOSE_FILE_SCREEN_FOR_MOVIE_FILES";
        public const string SWITCH_TO_SYSTEM_MODE = "WNV_PART_SCREENTYPE_SWITCH_TO_SYSTEM_MODE";
        public const string RESET_CURRENT_SCREEN = "WNV_PART_SCREENTYPE_RESET_CURRENT_SCREEN";
        public const string OPEN_LADDERMONITOR_SCREEN = "WNV_PART_SCREENTYPE_OPEN_LADDERMONITOR_SCREEN";
        public const string CLOSE_LADDERMONITOR_SCREEN = "WNV_PART_SCREENTYPE_CLOSE_LADDERMONITOR_SCREEN";
        public const string OPEN_USER_ACCOUNT_SETTINGS_SCREEN = "WNV_PART_SCREENTYPE_OPEN_USER_ACCOUNT_SETTINGS_SCREEN";
    }
}
