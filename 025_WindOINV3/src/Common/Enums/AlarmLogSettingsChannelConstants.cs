using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains all the constants which required for the Alarm Log Settings.
    /// </summary>
	public class AlarmLogSettingsChannelConstants
    {
        /// <summary>
        /// Flag to denote No Column.
        /// </summary>
        public const int NO_COLUMN = 0;

        /// <summary>
        /// Flag to denote Source Column.
        /// </summary>
        public const int SOURCE_COLUMN = 1;

        /// <summary>
        /// Flag to denote Data Column.
        /// </summary>
        public const int DATA_COLUMN = 2;

        /// <summary>
        /// Flag to denote Alarm Function Column.
        /// </summary>
        public const int ALARM_FUNCTION_COLUMN = 3;

        /// <summary>
        /// Flag to denote Alarm Level Column.
        /// </summary>
        public const int ALARM_LEVEL_COLUMN = 4;

        /// <summary>
        /// Flag to denote No/Nc Column.
        /// </summary>
        public const int NO_NC_COLUMN = 5;

        /// <summary>
        /// Flag to denote Lock/Unlock Column.
        /// </summary>
        public const int LOCK_UNLOCK_COLUMN = 6;

        /// <summary>
        /// Flag to denote TextID Column.
        /// </summary>
        public const int TEXTID_COLUMN = 7;

        /// <summary>
        /// Flag to denote Text Message Column.
        /// </summary>
        public const int TEXT_MESSAGE_COLUMN = 8;

        /// <summary>
        /// Flag to denote Reference Screen No Column.
        /// </summary>
        public const int REFERENCE_SCREEN_NO_COLUMN = 9;

        /// <summary>
        /// Flag to denote default Upper Level Value.
        /// </summary>
        public const int DefaultUpperLevel = 2;

        /// <summary>
        /// Flag to denote the default Level.
        /// </summary>
        public const int DefaultLevel = 1;

        /// <summary>
        /// Contains the string for "Store alarm(s) in alarm log".
        /// </summary>
		public const string WNV_STORE_ALARM_50 = "WNV_STORE_ALARM_50";
        /// <summary>
        /// Contains the string for "Do not store alarm(s) in alarm log".
        /// </summary>
		public const string WNV_NO_STORE_ALARM_50 = "WNV_NO_STORE_ALARM_50";
        /// <summary>
        /// Contains the string for "Enable".
        /// </summary>
		public const string WNV_ENABLE_ALARM_50 = "WNV_ENABLE_ALARM_50";
        /// <summary>
        /// Contains the string for "Disable".
        /// </summary>
		public const string WNV_DISABLE_ALARM_50 = "WNV_DISABLE_ALARM_50";
        /// <summary>
        /// Contains the string for "NO".
        /// </summary>
		public const string WNV_NO_COLUMN_VALUE_50 = "WNV_NO_COLUMN_VALUE_50";
        /// <summary>
        /// Contains the string for "NC".
        /// </summary>
		public const string WNV_NC_COLUMN_VALUE_50 = "WNV_NC_COLUMN_VALUE_50";
        /// <summary>
        /// Contains the string for "Lock".
        /// </summary>
		public const string WNV_LOCK_ALARM_50 = "WNV_LOCK_ALARM_50";
        /// <summary>
        /// Contains the string for "Unlock".
        /// </summary>
		public const string WNV_UNLOCK_ALARM_50 = "WNV_UNLOCK_ALARM_50";
        /// <summary>
        /// Contains the value for "monitoring period minimum 
        /// </summary>
		public const int WNV_MONITORING_PERIOD_MIN_VALUE = 6;
        /// <summary>
        /// Contains the value for "monitoring period Maximum 
        /// </summary>
		public const int WNV_MONITORING_PERIOD_MAX_VALUE = 500;
        /// <summary>
        /// Contains the value for "popup screen minimum value.
        /// </summary>
		public const int WNV_CALL_POPUP_SCREEN_MIN_VALUE = 1;
        /// <summary>
        /// Contains the value for "popup screen maximum value .
        /// </summary>
		public const int WNV_CALL_POPUP_SCREEN_MAX_VALUE = 3015;
        /// <summary>
        /// Contains the value for "X value minimum.
        /// </summary>
		public const int WNV_COORDINATE_X_MIN_VALUE = 0;
        /// <summary>
        /// Contains the value for "X value maximum.
        /// </summary>
		public const int WNV_COORDINATE_X_MAX_VALUE = 240;
        /// <summary>
        /// Contains the value for "Y value minimum".
        /// </summary>
		public const int WNV_COORDINATE_Y_MIN_VALUE = 0;
        /// <summary>
        /// Contains the value for "Y value maximum".
        /// </summary>
		public const int WNV_COORDINATE_Y_MAX_VALUE = 100;
        /// <summary>
        /// Flag to denote the Word Number Of Blocks for maximum value.
        /// </summary>
		public const int WNV_WORD_NUMBER_OF_BLOCKS_MAX_VALUE = 128;
        /// <summary>
        /// Flag to denote the Bit Number Of Blocks for maximum value.
        /// </summary>
		public const int WNV_BIT_NUMBER_OF_BLOCKS_MAX_VALUE = 8;
        /// <summary>
        /// Flag to denote the Number Of Blocks for Minimum value.
        /// </summary>
		public const int WNV_NUMBER_OF_BLOCKS_MIN_VALUE = 0;
        /// <summary>
        /// Flag to denote the settings of TextID for minimum value.
        /// </summary>
		public const int WNV_INDIVIDUAL_SETTINGS_TEXTID_MIN_VALUE = 1;
        /// <summary>
        /// Flag to denote the settings of TextID for maximum value.
        /// </summary>
		public const int WNV_INDIVIDUAL_SETTINGS_TEXTID_MAX_VALUE = 32000;
        /// <summary>
        /// Flag to denote the Reference Screen Number for Minimum value.
        /// </summary>
		public const int WNV_INDIVIDUAL_REFERENCE_SCREEN_NO_MIN_VALUE = 1;
        /// <summary>
        /// Flag to denote the Reference Screen Number for Maximum value.
        /// </summary>
		public const int WNV_INDIVIDUAL_REFERENCE_SCREEN_NO_MAX_VALUE = 3000;
        /// <summary>
        /// Flag to denote the No Of Alarm Channel.
        /// </summary>
		public const int WNV_MAX_ALARM_CHANNEL = 128;
        /// <summary>
        /// Flag to denote the No Of Alarm Sun Channel.
        /// </summary>
		public const int WNV_MAX_ALARM_SUB_CHANNEL = 16;
        /// <summary>
        /// Flag to denote the max coordinate X for FT1A.
        /// </summary>
		public const int WNV_COORDINATES_X_MAX_FT1A = 239;
        /// <summary>
        /// Flag to denote the max coordinate Y for FT1A.
        /// </summary>
		public const int WNV_COORDINATES_Y_MAX_FT1A = 99;
        /// <summary>
        /// Flag to denote the value for Second_Half.
        /// </summary>
		public const int SECOND_HALF = 8;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmLogSettingsChannelConstants"/> class.
        /// </summary>
        public AlarmLogSettingsChannelConstants()
        {

        }
    }
}
