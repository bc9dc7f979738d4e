using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Language-text keys for the replace dialog, its targets, errors and confirmations, plus
    /// controller maker and machine codes. Several keys share values with ProjectWindowConstants
    /// (WNV_SCRIPT_MGR_50, WNV_FTP_SERVER_MANAGER_TITLE_50, WNV_TXT_MGR_EMAIL_ADDRESS_50), so a
    /// replace target and the matching project window entry read the same text.
    /// </summary>
    public static class ReplaceConstants
    {
        #region TextString
        /// <summary>
        /// This key has no "_50" suffix. The same holds for REPLACE_SNS_SETTING,
        /// REPLACE_FONT_COMPLETE, REPLACE_CONFIRM_TEXT_MANAGER and the two text-manager font keys,
        /// so the key text must be copied exactly.
        /// </summary>
        public const string REPLACE_TOOLTIP = "WNV_RIBBON_HOME_EDITING_REPLACE_TOOLTIP";
        /// <summary>
        /// Displays Replace Target - All - default target key
        /// </summary>
        public const string REPLACE_TARGET_ALL = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_ALL_50";
        /// <summary>
        /// Displays Replace Target - All Screens - default target key
        /// </summary>
        public const string REPLACE_TARGET_ALL_SCREENS = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_ALL_SCREENS_50";
        /// <summary>
        /// Displays Replace Target - Current Screen
        /// </summary>
        public const string REPLACE_TARGET_CURRENT_SCREEN = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_CURRENT_SCREEN_50";
        /// <summary>
        /// Displays Replace Target - Selected Screen
        /// </summary>
        public const string REPLACE_TARGET_SELECTED_SCREEN = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_SELECTED_SCREEN_50";
        /// <summary>
        /// Displays Replace Target - Project Settings
        /// </summary>
        public const string REPLACE_TARGET_PROJECT_SETTINGS = "WNV_PROJECT_SETTINGS_50";
        /// <summary>
        /// Displays Replace Target - Alarm Log Settings
        /// </summary>
        public const string REPLACE_ALARM_LOG_SETTING = "WNV_ALARM_LOG_SETTING_DIALOG_50";
        /// <summary>
        /// Displays Replace Target - Data Log Settings
        /// </summary>
        public const string REPLACE_DATA_LOG_SETTING = "WNV_DATA_LOG_SETTINGS_50";
        /// <summary>
        /// Displays Replace Target - Email Settings
        /// </summary>
        public const string REPLACE_EMAIL_SETTING = "WNV_EMAIL_SETTING_DIALOG_50";
        /// <summary>
        /// Displays Replace Target - SNS Settings
        /// </summary>
        public const string REPLACE_SNS_SETTING = "WNV_SNS_SETTING_DIALOG";
        /// <summary>
        /// Displays Replace Target - Recipe Settings
        /// </summary>
        public const string REPLACE_RECEIPE_SETTING = "WNV_RECEIPE_SETTING_DIALOG_50";
        /// <summary>
        /// Displays Replace Target - Multimedia Settings
        /// </summary>
        public const string REPLACE_MULTIMEDIA_SETTING = "WNV_MULTIMEDIA_SETTING_DIALOG_50";
        /// <summary>
        /// Displays Replace Target - Text group settings
        /// </summary>
        public const string REPLACE_TARGET_TEXT_GROUP_SETTINGS = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_TEXT_GROUP_SETTINGS_50";
        /// <summary>
        /// Displays Replace Target - Script Manager
        /// </summary>
        public const string REPLACE_SCRIPT_MANAGER = "WNV_SCRIPT_MGR_50";
        /// <summary>
        /// Displays Replace Target - FTP Server Manager
        /// </summary>
        public const string REPLACE_FTP_SERVER_MANAGER = "WNV_FTP_SERVER_MANAGER_TITLE_50";
        /// <summary>
        /// Displays Replace Target - Email Address
        /// </summary>
        public const string REPLACE_EMAIL_ADDRESS = "WNV_TXT_MGR_EMAIL_ADDRESS_50";
        /// <summary>
        /// Displays Replace Target - FTP File Transfer Settings
        /// </summary>
        public const string REPLACE_FTP_FILE_TRANSFER_SETTING = "WNV_FTP_FILE_TRANSFER_SETTINGS_TITLE_50";
        /// <summary>
        /// Displays Replace Target - Sound Settings
        /// </summary>
        public const string REPLACE_SOUND_SETTING = "WNV_SOUND_SETTINGS_DLG_TITLE_50";
        /// <summary>
        /// Displays Replace Target - User Communications
        /// </summary>
        public const string REPLACE_USER_COMMUNICATION_SETTINGS = "WNV_USER_COMMUNICATION_50";
        /// <summary>
        /// Displays Replace Target - Opperation log Settings
        /// </summary>
        public const string REPLACE_OPERATION_LOG_SETTINGS = "WNV_OPLOG_SETTINGS_50";
        /// <summary>
        /// Displays Replace Target - Preventive Mainternance Settings
        /// </summary>
        public const string REPLACE_PREVENTIVE_MAINTENANCE_SETTINGS = "WNV_PREVENTIVE_MAIN_50";
        /// <summary>
        /// Displays Replace Target - User Accounts
        /// </summary>
        public const string REPLACE_USER_ACCOUNTS = "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50";
        /// <summary>
        /// Displays Replace Target - Text Manager
        /// </summary>
        public const string REPLACE_TARGET_TEXT_MANAGER = "WNV_TXT_MGR_TEXT_MANAGER_50";
        /// <summary>
        /// Error - device not defined
        /// </summary>
        public const string REPLACE_ERROR_INVALID_DEVICE = "WNV_RIBBON_HOME_EDITING_REPLACE_INVALID_DEVICE_50";
        /// <summary>
        /// Error - return invalid not defined
        /// </summary>
        public const string REPLACE_ERROR_INVALID_RELATIVE_VALUE = "WNV_RIBBON_HOME_EDITING_REPLACE_INVALID_RELATIVE_VALUE_50";
        /// <summary>
        /// Error - start address is greater than end address
        /// </summary>
        public const string REPLACE_ERROR_START_END_CHECK = "WNV_RIBBON_HOME_EDITING_REPLACE_START_END_ADDRESS_CHECK_50";
        /// <summary>
        /// Error - only one device match
        /// </summary>
        public const string REPLACE_ERROR_DEVICE_NOT_FOUND = "WNV_RIBBON_HOME_EDITING_REPLACE_CAN_NOT_FOUND_DEVICE_50";
        /// <summary>
        /// Error - not found
        /// </summary>
        public const string REPLACE_ERROR_OUT_OF_RANGE = "WNV_RIBBON_HOME_EDITING_REPLACE_OUT_OF_RANGE_50";
        /// <summary>
        /// Informational - done
        /// </summary>
        public const string REPLACE_INFO_COMPLETE = "WNV_RIBBON_HOME_EDITING_REPLACE_COMPLETE_50";
        /// <summary>
        /// Display - mode open
        /// </summary>
        public const string REPLACE_OPTION_OPEN = "WNV_RIBBON_HOME_EDITING_REPLACE_BUTTON_OPTIONS_OPEN_50";
        /// <summary>
        /// Display - mode close
        /// </summary>
        public const string REPLACE_OPTION_CLOSE = "WNV_RIBBON_HOME_EDITING_REPLACE_BUTTON_OPTIONS_CLOSE_50";
        /// <summary>
        /// Displays Replace Target - search column No.
        /// </summary>
        public const string REPLACE_TARGET_LISTVIEW_COLUMN_NO = "WNV_SCREEN_PROPERTY_COL_NO_50";
        /// <summary>
        /// Displays Replace Target - search column Type
        /// </summary>
        public const string REPLACE_TARGET_LISTVIEW_COLUMN_TYPE = "WNV_SCREEN_PROPERTY_COL_TYPE_50";
        /// <summary>
        /// Displays Replace dialog title
        /// </summary>
        public const string REPLACE_DIALOG_TITLE = "WNV_RIBBON_EDITINGS_REPLACE_50";
        /// <summary>
        /// Displays Replace confirm dialog title
        /// </summary>
        public const string REPLACE_CONFIRM_DIALOG_TITLE = "WNV_RIBBON_HOME_EDITING_REPLACE_CONFIRM_REPLACE_TITLE_50";
        /// <summary>
        /// Displays Replace confirm dialog message
        /// </summary>
        public const string REPLACE_CONFIRM_DIALOG_MESSAGE= "WNV_RIBBON_HOME_EDITING_REPLACE_CONFIRM_REPLACE_DESCRIPTION_50";
        /// <summary>
        /// Displays HostDevice section
        /// </summary>
        public const string REPLACE_HOST_DEVICE_SECTION = "PLCDEVICE"; //WNV-2779
        /// <summary>
        /// Default hard coded text for confirm replace message
        /// </summary>
        public const string REPLACE_FONT_CONFIRM_DESCRIPTION = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_50"; //WNV-3650

        /// <summary>
        /// Default hard coded text for confirm replace message only for display "Text Combo"
        /// </summary>
        public const string REPLACE_FONT_CONFIRM_DESCRIPTION_TEXT_MANAGER = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_TEXT_MANAGER"; //WNV-3646
        /// <summary>
        /// Default hard coded font style label text
        /// </summary>
        public const string REPLACE_FONT_STYLE_DESCRIPTION = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_STYLE_50"; //WNV-3650
        /// <summary>
        /// Default hard coded font size  label text
        /// </summary>
        public const string REPLACE_FONT_SIZE_DESCRIPTION = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_SIZE_50"; //WNV-3650
        /// <summary>
        /// Default hard coded character set label text
        /// </summary>
        public const string REPLACE_FONT_CHAR_SET_DESCRIPTION = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_CHAR_SET_50"; //WNV-3650
        /// <summary>
        /// Default hard coded font magnification label text
        /// </summary>
        public const string REPLACE_FONT_MAGNIFICATION_DESCRIPTION = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_MAGNIFICATION_50"; //WNV-3650
        /// <summary>
        /// Default hard coded ignore case new text label text
        /// </summary>
        public const string REPLACE_FONT_CONFIRM_DESCRIPTION_CHECK_TEXT = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_CHECK_TEXT"; //WNV-3646
        /// <summary>
        /// Default message title for replace confirmation and for computed count
        /// </summary>
        public const string MESSAGE_TITLE = "WNV_MESSAGE_TITLE_50";
        /// <summary>
        /// Default message replace complete
        /// </summary>
        public const string REPLACE_FONT_COMPLETE = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_COMPLETE";
        /// <summary>
        /// Default message replace no font error
        /// </summary>
        public const string REPLACE_NO_FONT_ERROR = "WNV_RIBBON_HOME_EDITING_REPLACE_FONT_NO_FONT_ERROR_50";
        /// <summary>
        /// Default message title for replace confirmation for new text
        /// </summary>
        public const string REPLACE_CONFIRM_TEXT_MANAGER = "WNV_RIBBON_HOME_EDITING_REPLACE_REPLACE_CONFIRM_TEXT_MANAGER";
        /// <summary>
        /// Button confirm for replace
        /// </summary>
        public const string BUTTON_YES_TEXT = "WNV_CUSTOM_YES_50";


        /// <summary>
        /// PCMAKERCODE_ALLEN_BRADLEY and PCMAKERCODE_ALLEN_BRADLEY_NATIVE are both 17. An integer
        /// comparison against either one matches the same maker code and cannot tell the two apart.
        /// </summary>
        public const int PCMAKERCODE_ALLEN_BRADLEY = 17;
        /// <summary>
        /// 27 is the maker code. The Velledex ROC value 64 below is a separate CODE_ constant, not a
        /// maker code.
        /// </summary>
        public const int PCMAKERCODE_VELLEDEX = 27;
        //ALLEN_BRADLEY_NATIVE;
        public const int MACHINECODE_ALLEN_BRADLEY_LOGIX_NATIVE_TAG = 6;
        /// <summary>
        /// Machine codes 6 and 7 sit under the Allen-Bradley native group. Machine code values
        /// repeat small numbers across makers (0 for Velledex ROC, 1 and 2 for DRAVEVIO), so a machine
        /// code alone does not name a maker.
        /// </summary>
        public const int MACHINECODE_ALLEN_BRADLEY_MICRO800_CONTROLLER_TAG = 7;
        /// <summary>
        /// Same value as PCMAKERCODE_ALLEN_BRADLEY, so both names refer to maker code 17.
        /// </summary>
        public const int PCMAKERCODE_ALLEN_BRADLEY_NATIVE = 17;
        //ROC_PROTOCOL;
        public const int MACHINECODE_VELLEDEX_ROC_PROTOCOL = 0;
        /// <summary>
        /// The CODE_ constants (64, 83, 84) do not overlap with any maker code or machine code
        /// shown here.
        /// </summary>
        public const int CODE_VELLEDEX_ROC_PROTOCOL = 64;
        // DRAVEVIO_TOTALFLOW;
        public const int PCMAKERCODE_DRAVEVIO_TOTALFLOW = 30;
        /// <summary>
        /// DRAVEVIO machine codes 1 and 2 go with maker code 30.
        /// </summary>
        public const int MACHINECODE_DRAVEVIO_SERIES = 1;
        public const int MACHINECODE_DRAVEVIO_ENTERNET = 2;
        //CT-37
        public const int CODE_DRAVEVIO_TOTALFLOW_SERIAL = 83;
        /// <summary>
        /// The member spellings ENTERNET and ENTHERNET differ between the machine code and this
        /// code, so search for both when tracing uses.
        /// </summary>
        public const int CODE_DRAVEVIO_TOTALFLOW_ENTHERNET = 84;


        /// <summary>
        /// These are strings, not ints, and they hold the same text as
        /// UserSettingConstants.UNCHECKED and CHECKED. Compare them as strings.
        /// </summary>
        public const string ZERO = "0";
        public const string ONE = "1";

        #endregion TextString
    }
}
