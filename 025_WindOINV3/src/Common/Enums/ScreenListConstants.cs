namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// ScreenListConstants class.
    /// </summary>
    public class ScreenListConstants
    {
        /// <summary>
        /// Screen list tooltip size
        /// </summary>
        public const string TOOLTIP_SIZE = "WNV_SCREEN_LIST_TOOLTIP_SIZE";

        /// <summary>
        /// Screen list tooltip type
        /// </summary>
        public const string TOOLTIP_TYPE = "WNV_SCREEN_LIST_TOOLTIP_TYPE";

        /// <summary>
        /// title seperator
        /// </summary>
        public const string TITLE_SEPERATOR = " ";

        /// <summary>
        /// size seperator
        /// </summary>
        public const string SIZE_SEPERATOR = "*";

        /// <summary>
        /// maximum characters
        /// </summary>
        public const int TITLE_MAXIMUM_CHARACTERS = 40;

        /// <summary>
        /// minimum screen number
        /// </summary>
        public const int MINIMUM_SCREEN_NUMBER = 1;

        /// <summary>
        /// Base screen name
        /// </summary>
        public const string BASE_SCREEN_NAME = "WNV_SCREEN_NAME_50";

        /// <summary>
        /// Popup screen name
        /// </summary>
        public const string POPUP_SCREEN_NAME = "WNV_POPUP_SCREEN_50";

        /// <summary>
        /// Password screen name
        /// </summary>
        public const string PASSWORD_INPUT_SCREEN_NAME = "WNV_PASSWORD_INPUT_SCREEN_50";
        

        /// <summary>
        /// can not recognize error message
        /// </summary>
        public const string ERROR_CAN_NOT_RECOGNIZE = "WNV_SCREEN_LIST_CAN_NOT_RECOGNIZE_0";

        /// <summary>
        /// maximum character error message
        /// </summary>
        public const string ERROR_MAXIMUM_CHARACTER = "WNV_SCREEN_LIST_MAXIMUM_CHARACTERS_0";

        /// <summary>
        /// maximum screen number error message
        /// </summary>
        public const string ERROR_MAXIMUM_SCREEN_NUMBER = "WNV_SCREEN_LIST_MAXIMUM_SCREEN_NO_0";

        /// <summary>
        /// minimum screen number error message
        /// </summary>
        public const string ERROR_MINIMUM_SCREEN_NUMBER = "WNV_SCREEN_LIST_MINIMUM_SCREEN_NO_0";

        /// <summary>
        /// can not copy screens error message
        /// </summary>
        public const string ERROR_CAN_NOT_COPY_SCREENS = "WNV_SCREEN_LIST_CAN_NOT_COPY_SCREENS_0";

        /// <summary>
        /// screen already exist
        /// </summary>
        public const string ERROR_SCREEN_ALREADY_EXIST = "WNV_SCREEN_PROPERTY_ScreenAlreadyExist_50";

        /// <summary>
        /// error title
        /// </summary>
        public const string ERROR_TITLE = "WNV_SCREEN_LIST_ERROR_MESSAGE_TITLE";

        /// <summary>
        /// clipboard format screen
        /// </summary>
        public const string CLIPBOARD_FORMAT = "SCREEN_FORMAT";

        /// <summary>
        ///  screen tab format - screenNo screenName size
        /// </summary>
        public const string SCREEN_TAB_TEXT_FORMAT = " {0} {1} [{2}]";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_DEFAULT = "100";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_1 = "125";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_2 = "150";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_3 = "175";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_4 = "200";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_5 = "250";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_6 = "300";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_7 = "350";

        /// <summary>
        /// screen zoom back ground no flick view
        /// </summary>
        public const string ZOOM_VALUE_8 = "400";

        /// <summary>
        /// 100 by 75 keeps a 4:3 width-to-height ratio.
        /// </summary>
        public const int MAX_WIDTH = 100;
        public const int MAX_HEIGHT = 75;
        /// <summary>
        /// The zoom values above are percent strings. After parsing, dividing by 100 gives the
        /// scale, so "150" gives 1.5 and "250" gives 2.5.
        /// </summary>
        public const int PERCENT_DIVISION = 100;
    }
}
