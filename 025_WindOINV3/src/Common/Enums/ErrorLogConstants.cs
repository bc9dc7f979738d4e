/*
 * Holds error log setting keys and log file names, with a second set whose names contain Sim.
 */
using System.Resources;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for Error Log
    /// </summary>
    public static class ErrorLogConstants
    {
        public const string ERROR_LOG = "ERROR_LOG";
        public const string LOG_FILE_NAME = "LOG_FILE_NAME";
        /// <summary>
        /// Equals LOG_FILE_NAME_SEARCH followed by "0001.txt".
        /// </summary>
        public const string DEFAULT_LOG_FILE_NAME = "NV4LogFile~0001.txt";
        public const string MAX_FILE_SIZE = "MAX_LOG_FILE_SIZE";
        public const string LOG_FILE_NAME_SEARCH = "NV4LogFile~";
        /// <summary>
        /// Equals LOG_FILE_NAME_SEARCH_SIMULATOR followed by "0001.txt".
        /// </summary>
        public const string DEFAULT_LOG_FILE_NAME_SIMULATOR = "NV4SimLogFile~0001.txt";
        public const string LOG_FILE_NAME_SEARCH_SIMULATOR = "NV4SimLogFile~";
       
    }
}
