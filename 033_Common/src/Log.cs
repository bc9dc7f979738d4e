using System;
using System.Diagnostics.Contracts;
namespace Common
{
    public interface ILogger
    {
        /// <summary>
        /// To log messages
        /// </summary>
        /// <param name="level"></param>
        /// <param name="Msg"></param>
        void Log(WCFLogLevel level, string Msg);
        /// <summary>
        /// To log exceptions
        /// </summary>
        /// <param name="ex"></param>
        void Log(Exception ex);
    }

    /// <summary>
    /// TEXTFILELOGGER and EVENTLOGGER are 0 and 1.
    /// </summary>
    public enum LOGGERS
    {
        TEXTFILELOGGER = 0,
        EVENTLOGGER = 1
    }

    /// <summary>
    /// Values are distinct powers of two, so levels can be OR-ed: WARNING | ERROR is 12.
    /// </summary>
    public enum WCFLogLevel
    {
        INFO = 1,
        DEBUG = 2,
        WARNING = 4,
        ERROR = 8,
        FATAL = 16,
        ALL = 32
    }
}
