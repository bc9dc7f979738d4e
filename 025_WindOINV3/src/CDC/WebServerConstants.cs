/*
 * Integer bounds and defaults for ports, intervals and minutes; no checks happen here.
 */
namespace WindOINV3.CDC
{
    public static class WebServerConstants
    {
        // integer values for port nubmers
        public const int minPortNo = 0;
        /// <summary>
        /// 65535 is the highest 16-bit TCP/UDP port, and the default, 80, lies inside this range.
        /// </summary>
        public const int maxPortNo = 65535;
        public const int minExecutionInterval = 0;
        public const int maxExecutionInterval = 5000;
        public const int MIN_MINUTES = 1;
        public const int MAX_MINUTES = 60;
        /// <summary>
        /// DEFAULT_MINUTES equals MIN_MINUTES, the low end of the range 1 to 60.
        /// </summary>
        public const int DEFAULT_MINUTES = 1;
        public const int defaultPortNo = 80;

        //Processing internal Values
        public const int PROCESSING_INTERVAL_5 = 5;
        public const int PROCESSING_INTERVAL_100 = 100;
        public const int PROCESSING_INTERVAL_1000 = 1000;
    }
}
