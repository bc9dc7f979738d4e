/*
 * Holds string keys and one integer default for communication settings. Code that uses a key works
 * with its string value, not the constant's name. Renaming a constant therefore keeps the key text
 * the same, while editing a value changes the key itself.
 */
using System.Resources;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for communication setting in favorites
    /// </summary>
    public static class CommunicationSettingConstants
    {
        public const string COMMUCATION_SETTINGS = "COMMUNICATIONSETTINGS";
        /// <summary>
        /// This value and several below use spaces and mixed case, while others are single
        /// upper-case or camel-case words.
        /// </summary>
        public const string COMMUNICATE_WITH = "Communicate With";
        public const string INITIALIZE_LK = "Initialize LK & LKR Address Data";
        public const string INITIALIZE_ALARM_LOG = "InitializeAlarmLogData";
        public const string INITIALIZE_DATA_LOG = "InitializeDataLogData";
        public const string INITIALIZE_OPERATION_LOG = "InitializeOperationLogData";
        public const string DOWNLOAD_RECIPE_DATA_TO_CF = "DownloadReceipeDataToCF";
        public const string DOWNLOAD_PICTURE_DATA_TO_CF = "DownloadPictureDataToCF";
        public const string DOWNLOAD_SOUND_DATA_TO_CF = "DownloadSoundDataToCF";
        /// <summary>
        /// The constant's name and its value are the same text.
        /// </summary>
        public const string DOWANLOAD_WEB_PAGE_DATA_TO_EXMEMORY= "DOWANLOAD_WEB_PAGE_DATA_TO_EXMEMORY";
        public const string PLUS_TIME = "Plus Time";     
        public const string USBCOM_PORTNAME = "USBCOMPortName";
        public const string AUTO_DOWNLOAD = "Automatic start after download";
        public const string IPADDRESSSEARCH_WAIT_ETHERNET = "IPAddressSearch_Timeout_Ethernet";
        public const string NETWORK_ADAPTER = "NetworkAdapter";
        public const string MONITOR_INTERVAL = "MonitorInterval";
        /// <summary>
        /// The only integer member in this class; its name matches MONITOR_INTERVAL.
        /// </summary>
        public const int MONITOR_INTERVAL_DEFAULT = 1000;

    }
}
