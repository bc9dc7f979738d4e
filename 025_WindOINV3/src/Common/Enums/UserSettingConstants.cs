/*
 * Defines the section name and property names for user settings, plus the literal forms some of
 * those settings take. Checked and unchecked states are the strings "1" and "0", expanded panels
 * are the integers 1 and 0, and COMMA is the separator for turning a stored string into a string
 * array. The property name strings do not always echo their identifiers, so the string value is
 * the key.
 */
using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for a user setting.
    /// </summary>
    public static class UserSettingConstants
    {
        //Section Name
        public const string USER_SETTING_SECTION = "USERSETTINGS";

        //Property name for key
        public const string USER_SETTING_PROPERTY_SETTING_MODE = "PropertySettingMode";
        public const string USER_SETTING_NOTATION_MODE = "NotationMode";
        public const string USER_SETTING_ENABLE_IMETODEVICE_SETTINGS = "EnableImeToDeviceSettings";
        public const string USER_SETTING_PREEVIOUS_VERSIONFNS_COMPATIBLE = "PreviousVersionFnsCompatible";
        public const string USER_SETTING_HG1B_COMPATIBLE = "HG1BCompatible";
        /// <summary>
        /// Unlike the other property names, this one is upper case with underscores. The exact text
        /// is the key, so it must not be changed to match its neighbours.
        /// </summary>
        public const string USER_SETTING_ENABLE_EMAIL_ADDRESS_VALIDATION = "EMAIL_ADDRESS_VALIDATION";


        // ***************************** START ********************************
        // Modified: Old to New WindO/I-NV2 codes
        // Comment: Project auto save and backup settings
        public const string USER_SETTING_AUTOMATIC_SAVE = "AutomaticSave";
        public const string USER_SETTING_AUTOMATIC_SAVE_DURATION = "AutomaticSaveDuration";
        /// <summary>
        /// The stored name is Max_Files, unrelated to the identifier's wording, so looking for a
        /// BackupFilesNumber entry will not find this setting.
        /// </summary>
        public const string USER_SETTING_BACKUP_FILES_NUMBER = "Max_Files";
        public const string USER_SETTING_BACKUP = "Backup";
        public const string USER_SETTING_BACKUP_LOCATION = "BackupLocation";
        public const string USER_SETTING_DEFAULT_SAVE_LOCATION = "DefaultSaveLocation";
        public const string USER_SETTING_ZOOM_FACTOR = "ThumbNailZoomFactor";
        public const string USER_SETTING_TEXT_AUTO_RESIZE = "TextAutoResize";
        // ***************************** END ********************************
        //Start :  41
        public const string USER_SETTING_ENABLE_INCREMENT_ADDRESS = "EnableIncrementAddress";
        /// <summary>
        /// This setting and the bit-number pair below each come as an enable flag plus a separately
        /// named value, so the value has its own entry beside the flag.
        /// </summary>
        public const string USER_SETTING_INCREMENT_ADDRESS = "IncrementAddress";
        public const string USER_SETTING_ENABLE_INCREMENT_BITNUMBER = "EnableIncrementBitNumber";
        public const string USER_SETTING_INCREMENT_BITNUMBER = "IncrementBitNumber";
        //End : 41

        public const string USER_SETTING_SHOW_IMAGE_NAME = "ShowImageName";

        public const string USER_SETTING_OBJECT_LIST_DISPLAY_ITEMS = "ObjectListDisplayItems";
        public const string USER_SETTING_EXPANDCOMMANDLIST = "ExpandCommandList";
        public const string USER_SETTING_EXPANDDATALIST = "ExpandDataList";
        public const string USER_SETTING_MONITOR64DEVICEWARNING = "Monitor64DeviceWarning";
        public const string USER_SETTING_DONTSHOWVIDEODISPLAYSIZEWARNING = "DontShowVideoDisplaySizeWarning";
        public const string USER_SETTING_TEXTMANAGERFILETYPE = "TextManagerImportExportFileType";
        /// <summary>
        /// This name and the next lack the USER_SETTING_ prefix of their neighbours but are defined
        /// alongside them in this class.
        /// </summary>
        public const string GROUP_LINECHART_WARNING = "GroupLineChartWarning";
        public const string UNGROUP_LINECHART_WARNING = "UnGroupLineChartWarning";        

        /// <summary>
        /// The comma for converting string to string array
        /// </summary>
        public const Char COMMA = ',';
        /// <summary>
        /// Checked status
        /// </summary>
        public const string CHECKED = "1";
        /// <summary>
        /// Unchecked status
        /// </summary>
        public const string UNCHECKED = "0";
        /// <summary>
        /// Expanded panel
        /// </summary>
        public const int EXPANDED = 1;
        /// <summary>
        /// Not expanded panel
        /// </summary>
        public const int NOT_EXPANDED = 0;
    }
}
