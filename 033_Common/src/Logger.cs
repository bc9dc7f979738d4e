using System;
using System.Diagnostics;
using System.IO;

namespace Common
{
    /// <summary>
    /// Where and what the tag editor logs: the kind of logger, the lowest level written, and the
    /// file, or the machine and event source, it writes to.
    /// </summary>
    public class LoggerInfo
    {
        public bool IsLoggingEnabled { get; set; }

        public LOGGERS LoggerType { get; set; }

        public WCFLogLevel LogLevel { get; set; }

        public string LogFileName { get; set; }

        public string LogMachineName { get; set; }

        public string LogApplicationName { get; set; }
    }

    /// <summary>
    /// The logging settings of the tag editor.
    /// </summary>
    public static class LoggerConfig
    {
        public static readonly bool IsLoggingEnabled = true;
        public static readonly LOGGERS TYPE = LOGGERS.TEXTFILELOGGER;
        public static readonly WCFLogLevel LOGLEVEL = WCFLogLevel.WARNING;
        public static readonly string FileName = Path.Combine(Path.GetTempPath(), "TCELog.txt");
        public static readonly string MachineName = ".";
        public static readonly string LogName = "TCE";
    }

    /// <summary>
    /// The logger of the tag editor, as LoggerInfo sets it up: a text file or the event log.
    /// Messages below the set level, and everything while logging is off, are dropped.
    /// </summary>
    public class Logger : ILogger
    {
        private static readonly Logger instance = new Logger();
        private static readonly object sync = new object();

        public static LoggerInfo LoggerInfo { get; set; } = new LoggerInfo { LogLevel = WCFLogLevel.ERROR };

        public static ILogger Default
        {
            get { return instance; }
        }

        public void Log(Exception ex)
        {
            Log(WCFLogLevel.ERROR, ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public void Log(WCFLogLevel level, string Msg)
        {
            LoggerInfo info = LoggerInfo;
            if (info == null || !info.IsLoggingEnabled || level < info.LogLevel)
            {
                return;
            }
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + Msg;
            lock (sync)
            {
                if (info.LoggerType == LOGGERS.EVENTLOGGER)
                {
                    EventLog.WriteEntry(info.LogApplicationName, line, level >= WCFLogLevel.ERROR ? EventLogEntryType.Error : EventLogEntryType.Information);
                }
                else
                {
                    File.AppendAllText(info.LogFileName, line + Environment.NewLine);
                }
            }
        }
    }
}
