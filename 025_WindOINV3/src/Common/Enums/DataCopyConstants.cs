namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains constants defined for data copy.
    /// </summary>
    public class DataCopyConstants
    {
        //Constant for Data Copy
        public const string DATACOPY_PASTE_KEY = "DataCopy";
        /// <summary>
        /// A copy count of zero means no data, and a new entry starts with a count of one.
        /// </summary>
        public const int NODATA_COPYCOUNT = 0;
        public const int DATA_DEFAULT_COPYCOUNT = 1;
        public const int MAX_DATACOPY_COUNT = 32;
        public const int MAX_COPYITEM_COUNT = 32;
        public const int MAX_COPY_COUNT = 128;
        public const int MAX_ONESETTINGS_DATA_COUNT = 128;
        public const int ONEDATACOPY_MAX_COUNT = 256;
        // Max device value 128
        public const int MAX_EXTERNAL_DEVICE_COUNT = 128;

        // Flag for null character
        public const char CHAR_ZERO = '\0';
    }
}
