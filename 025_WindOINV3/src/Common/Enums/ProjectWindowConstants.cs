/*
 * Collects the icon names for project window nodes and marks, the language-text keys for node
 * labels, and the text keys for project-name errors. All members are const strings with no
 * behaviour, so correctness depends only on each value matching the icon or language entry it
 * names. Several values equal constants in other classes, such as ProjectConstants.INVALID_FILE
 * and several ReplaceConstants targets. Each copy must be changed separately.
 */
namespace WindOINV3.Common.Enums
{
    public static class ProjectWindowConstants
    {
        #region Icons
        /// <summary>
        /// Icon names follow no single pattern. Many end in 16, but some do not, such as this one,
        /// ProjectSettings, PictureManager and the three screen icons, so a suffix cannot be
        /// assumed when adding one.
        /// </summary>
        public const string ICON_FOLDER_OPEN = "FolderOpen";
        public const string ICON_FOLDER_CLOSE = "FolderClosed";
        public const string ICON_PROJECT_SETTINGS = "ProjectSettings";
        public const string ICON_ALARM_LOG_SETTINGS = "AlarmLog16";
        public const string ICON_DATA_LOG_SETTINGS = "DataLog16";
        public const string ICON_OPERATION_LOG_SETTINGS = "OperationLog16";
        public const string ICON_DATA_STORAGE_AREA = "DataStorageArea16";
        public const string ICON_PREVENTIVE_MAINTENANCE = "PreMaintenance16";
        public const string ICON_EMAIL_SETTINGS = "EmailSettings16";
        public const string ICON_SNS_SETTINGS = "SNSSettings16";
        public const string ICON_FTP_TRANSFER_SETTINGS = "FileTransfer16";
        public const string ICON_DATA_COPY_SETTINGS = "DataCopy16";
        public const string ICON_RECIPE_SETTINGS = "RecipeData16";
        public const string ICON_GROBAL_SCRIPT = "GrobalScript16";
        public const string ICON_SECURITY = "Security16";
        public const string ICON_SECURITY_GROUP = "SecurityGroup16";
        public const string ICON_MULTIMEDIA_SETTINGS = "Multimedia16";
        public const string ICON_SOUND_SETTINGS = "Sound16";
        public const string ICON_PICTURE_MANAGER = "PictureManager";
        public const string ICON_TEXT_MANAGER = "TextManager16";
        public const string ICON_EMAIL_ADDRESS = "EmailAddressBook16";
        public const string ICON_FTPSERVER_MANAGER = "FTPServerManager16";
        public const string ICON_WEB_PAGE_EDITOR = "WebPageEditor16";
        public const string ICON_SCRIPT_MANAGER = "Script16";
        public const string ICON_TAG_EDITOR = "TagEditor16";
        public const string ICON_BASE_SCREEN = "BaseScreenIcon";
        public const string ICON_POPUP_SCREEN = "PopupScreenIcon";
        public const string ICON_PASSWORD_INPUT_SCREEN = "PasswordInputScreenIcon";
        public const string ICON_CONTROL_FUNCTION = "ControlFunction16";
        /// <summary>
        /// Error variant of the password input screen icon. It uses an _Error suffix where the
        /// normal one ends in Icon, so neither name can be derived from the other by a simple rule.
        /// </summary>
        public const string ERROR_ICON_PASSWORD_INPUT_SCREEN = "PasswordInputScreen_Error";
        #endregion
        #region Texts
        public const string TEXT_DATA_STORAGE_AREA = "WNV_DATA_STORAGE_AREA_MGMT_50";
        public const string TEXT_GLOBAL_SCRIPT = "WNV_GLOBAL_SCRIPT_DLG_TITLE_50";
        public const string TEXT_SECURITY_GROUP_SETTINGS = "WNV_SECURITY_GROUP_TITLE_50";
        public const string TEXT_PICTURE_MANAGER = "WNV_PM_TITLE_50";
        /// <summary>
        /// Same key as ReplaceConstants.REPLACE_TARGET_TEXT_MANAGER. The script manager, email
        /// address, FTP server manager and multimedia texts below likewise repeat ReplaceConstants
        /// values.
        /// </summary>
        public const string TEXT_TEXT_MANAGER = "WNV_TXT_MGR_TEXT_MANAGER_50";
        public const string TEXT_SCRIPT_MANAGER = "WNV_SCRIPT_MGR_50";
        public const string TEXT_EMAIL_ADDRESS = "WNV_TXT_MGR_EMAIL_ADDRESS_50";
        public const string TEXT_FTP_FILE_TRANSFER = "WNV_FTP_FILE_TRANSFER_TITLE_50";
        /// <summary>
        /// Along with the two control function keys, this is one of the few text keys here without
        /// the _50 suffix, so that suffix is not a rule to build keys from.
        /// </summary>
        public const string DATA_COPY_SETTINGS = "WNV_DATA_COPY_TITLE";
        public const string TEXT_FTP_SERVER_MANAGER = "WNV_FTP_SERVER_MANAGER_TITLE_50";
        public const string WNV_WEB_PAGE_EDITOR = "WNV_WEB_PAGE_EDITOR_50";
        public const string WNV_WEB_PAGE_EDITOR_IMAGE = "WNV_WEB_PAGE_EDITOR_IMAGE_50";
        public const string WNV_WEB_PAGE_EDITOR_VIDEO = "WNV_WEB_PAGE_EDITOR_VIDEO_50";
        public const string WNV_WEB_PAGE_EDITOR_SWITCH = "WNV_WEB_PAGE_EDITOR_SWITCH_50";
        public const string WNV_WEB_PAGE_EDITOR_LAMP = "WNV_WEB_PAGE_EDITOR_LAMP_50";
        public const string TEXT_TAG_EDITOR = "WNV_PROJECT_WINDOW_TEXT_TAG_EDITOR_50";
        public const string TEXT_CONTROL_FUNCTION = "WNV_CONTROL_FUNCTION_SETTING";
        public const string TEXT_CONTROL_FUNCTION_PENDING = "WNV_CONTROL_FUNCTION_SETTING_PENDING";
        public const string TEXT_BASE_SCREENS = "WNV_PROJECT_WINDOW_TEXT_BASE_SCREENS_50";
        public const string TEXT_POPUP_SCREENS = "WNV_PROJECT_WINDOW_TEXT_POPUP_SCREENS_50";
        public const string TEXT_PASSWORD_INPUT_SCREENS = "WNV_PROJECT_WINDOW_TEXT_PASSWORD_INPUT_SCREENS_50";
        public const string TEXT_SOUND_SETTINGS = "WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50";
        public const string TEXT_MULTIMEDIA_SETTINGS = "WNV_MULTIMEDIA_SETTING_DIALOG_50";
        #endregion Texts
        #region ErrorMessages
        /// <summary>
        /// Same language key as ProjectConstants.INVALID_FILE.
        /// </summary>
        public const string ERROR_PROJECT_FILE_NAME_INVALID = "WNV_INVALIDFILE_50";
        public const string ERROR_PROJECT_PATH_TOO_LONG = "WNV_FILETOOLONG_50";
        public const string ERROR_PROJECT_FILE_NAME_EMPTY = "WNV_PROJECT_WINDOW_ERROR_PROJECT_NAME_EMPTY_50";
        public const string ERROR_PROJECT_FILE_ALREADY_EXIST = "WNV_PROJECT_WINDOW_ERROR_PROJECT_FILE_EXIST_50";
        /// <summary>
        /// This value and the next are icon names like those in the Icons region, not language-text
        /// keys, even though they sit among the error message keys.
        /// </summary>
        public const string ERROR_MARK = "Error2D_32bits_16";
        public const string WARNING_MARK = "Exclamation2D_32bits_16";
        #endregion
    }
}
