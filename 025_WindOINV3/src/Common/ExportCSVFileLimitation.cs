namespace WindOINV3.Common
{
    /// <summary>
    /// File names and number limits for CSV export. Batch names end in O and realtime names in A
    /// for alarm, data log and operation log. File numbers are limited to 1 to 100 with a default
    /// maximum of 30; the other number defaults are 0.
    /// </summary>
    public class ExportCSVFileLimitation
    {
        /// <summary>
        /// Limitation for prefix CSV File extension
        /// </summary>
        public const string WNV_PREFIX_CSV_FILE_EXTENSION = "###";
        //Limitation for CSV File extension
        public const string WNV_CSV_FILE_EXTENSION = ".CSV";
        // Default file name for batch output
        public const string WNV_DEFAULT_BATCH_FILE_NAME = "ALMHTO";
        // Default file name for realtime output
        public const string WNV_DEFAULT_REAL_TIME_FILE_NAME = "ALMHTA";

        // DataLog Default file name for batch output
        public const string WNV_DATA_LOG_DAFAULT_BATCH_FILE_NAME = "LOGO";
        // DataLog Default file name for realtime output
        public const string WNV_DATA_LOG_DAFAULT_REAL_TIME_FILE_NAME = "LOGA";

        //operation log default file name
        public const string WNV_OPERATION_LOG_DEFAULT_BATCH_FILE_NAME = "OPLOGO";
        /// <summary>
        /// The data log realtime name LOGA is also the line chart file name in
        /// DataLogIndividualDlgConstants.
        /// </summary>
        public const string WNV_OPERATION_LOG_DEFAULT_REAL_TIME_FILE_NAME = "OPLOGA";

        // Limitation for min file numbers in composite file size
        public const int WNV_MIN_FILE_NUMBERS = 1;
        // Default value for min file numbers in composite file size
        public const int WNV_DEFAULT_MIN_FILE_NUMBERS = 0;
        // Limitation for max file numbers in composite file size
        public const int WNV_MAX_FILE_NUMBERS = 100;
        // Default value for file numbers in composite file size
        public const int WNV_DEFAULT_FILE_NUMBERS = 0;
        // Default value for max file numbers in composite file size
        public const int WNV_DEFAULT_MAX_FILE_NUMBERS = 30;
    }
}
