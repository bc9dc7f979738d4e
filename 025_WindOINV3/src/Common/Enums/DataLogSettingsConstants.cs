/*
 * Two constant holders, one for data-log settings and one for IP address search.
 * DataLogSettingsConstants mixes several kinds of values: zero-based grid column indices, logging
 * states 0 to 2, key strings for stored settings (the PDB_ names), grid header texts and limits
 * tied to the 16 and 32 bit widths. IPAddressSearching gives four indices. As consts, each value
 * is copied into any code compiled against it, so renumbering takes effect only after that code is
 * rebuilt.
 */
using System;
using DevComponents.DotNetBar;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Summary description for DataLogSettingsConstants.
    /// </summary>
	public class DataLogSettingsConstants
    {
        #region Member Variables
		/// <summary>
		/// Same character as '\0' and as SerializationConstants.DEFAULT_EMPTY_BYTE_CHAR.
		/// </summary>
		public const char CHAR_ZERO = (char)0x00;
		/// <summary>
		/// Column indices run 0 to 10 without gaps. DATA_SIZE_NUMBER_TWO (4) and
		/// CHANNELS_CLEAR_DATA_LOG (10) belong to the same run despite their names, so inserting a
		/// column shifts every later number.
		/// </summary>
		public const int DEVICE_LOG_COL_NO = 0; 
		public const int DEVICE_LOGGING_COL_NO = 1;
		public const int CHANNEL_NAME_COL_NO = 2;
		public const int SAMPLING_METHOD_COL_NO = 3;
		public const int DATA_SIZE_NUMBER_TWO = 4;
		public const int RANGE_COL_NO = 5;
		public const int MONITOR_COL_NO = 6;
		public const int BATCH_COL_NO = 7;
		public const int REAL_TIME_COL_NO = 8;
		public const int WORDS_COL_NO = 9;
		public const int CHANNELS_CLEAR_DATA_LOG = 10;
		public const int DEVICE_LOGGING_DISABLED = 0;
		public const int DEVICE_LOGGING_ENABLED = 1;
		public const int DEVICE_LOGGING_ENABLED_DEVICE = 2;
        public const int MAX_CHANNELS = 20;

		/// <summary>
		/// PDB_SOURCE and SOURCE below hold the same text, Source, under different names.
		/// </summary>
		public const string LOGGING_SETTINGS_HEADER = "LOGGING_SETTINGS_HEADER";
		public const string PDB_PROJECT_NAME = "ProjectName";
		public const string PDB_FILE_TYPE = "FileType";
		public const string PDB_LOGGING_DATA = "LoggingData";
		public const string PDB_LOGGING_NO = "LoggingNo";
		public const string PDB_SOURCE = "Source";
		public const string PDB_SAMPLING_METHOD = "SamplingMethod";
		public const string PDB_TIME_SEC = "TimeSec";
		public const string PDB_FIXED_PERIOD = "FixedPeriod";
		public const string PDB_EVENT_BIT = "EventBit";
		public const string PDB_EVENT_WORD = "EventWord";
		public const string PDB_DEVICE = "Device";

		public const string CHANNAL = "Channel";
		public const string LOG_FUNCATION = "Log Funcation";
		public const string SOURCE = "Source";
		public const string DATA = "Data";
        #endregion

        #region Constant Variables
		/// <summary>
		/// Same value as BIT_MAX_VALUE_16 (128) and as WNV_MAX_ALARM_CHANNEL in
		/// AlarmLogSettingsChannelConstants.
		/// </summary>
		public const int TOTAL_NUMBER = 128;
		public const string ONE = "1";
		public const string CHANNEL_NAME = "Channel Name";
		public const string DATA_SIZE_ONE = "Data Size 1";
		public const string WRITE_ONLY_CONDITION = "Condition of Writing";
		public const string DATA_SIZE_TWO = "Data Size 2";
		public const string RANGE = "Range";
		public const string MONITOR = "Monitor";
		public const string BATCH = "Batch";
		public const string REAL_TIME = "Real Time";
		public const string NO_OF_DATA = "No of Data";
		public const string WORDS = "Words";
		public const string BIT_16 = "16";
		public const string BIT_32 = "32";
		/// <summary>
		/// The limit halves as the width doubles: 128 × 16 and 64 × 32 both give 2048.
		/// INEDX_SELECTED_16 and INEDX_SELECTED_32 pair 0 and 1 with the same two widths.
		/// </summary>
		public const int BIT_MAX_VALUE_16 = 128;
		public const int BIT_MAX_VALUE_32 = 64;
		public const int INEDX_SELECTED_16 = 0;
		public const int INEDX_SELECTED_32 = 1;
		public const int INPUT_THRESHOLD1 = 1;
		public const int INPUT_THRESHOLD2 = 90;  
		
        #endregion
	}
    /// <summary>
    /// Summary description for IPAddressSearching.
    /// </summary>
    public class IPAddressSearching
    {
        #region Member Variables
        /// <summary>
        /// Indices 0 to 3, with no gaps.
        /// </summary>
        public const int IP_ADDRESS = 0;
        public const int OBMELIO_ADDRESS = 1;
        public const int TYPE_NUMBER = 2;
        public const int TARGET_PORT_NUMBER = 3;
        #endregion
    }
}
