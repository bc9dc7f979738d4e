/*
 * Writes error and log lines into a numbered text log in the temp folder, or hands errors to the
 * shared CommonClasses handler when the WNV4 flag is off. ReadValuesFromIniFile runs in the
 * constructor and sets the static file name, search prefix and size limit from the simulator or
 * normal preferences INI. AddErrorLog and WriteLog share one lock and call CreateLogFile, which
 * makes the file or moves to the next free number once the size limit is passed.
 * RegisterErrorLogDelegate sends UI-thread and app-domain exceptions into AddErrorLog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.ConfigurationManager;

namespace TALVINIA.WNV.ExceptionManager.ErrorLogHandler
{
    public class ErrorLogHandler
    {
        /// <summary>
        /// Full path: the temp folder plus the bare file name stored in the INI.
        /// </summary>
        public static string logFileName;
        public static string MaxLogFileSizeAsString;

        private static ErrorLogHandler instance;

        private static string logFileNameKey;
        /// <summary>
        /// The file name prefix is used as the wildcard for finding numbered logs and is cut off to
        /// read each file's number.
        /// </summary>
        private static string logFileNameSeach;
        private static string preferences_ini;
        /// <summary>
        /// Size limit in bytes; it stays 1024 when the INI has no MAX_LOG_FILE_SIZE value.
        /// </summary>
        private int MaxLogFileSize = 1024;
        /// <summary>
        /// Guards AddErrorLog and WriteLog so file checks, rollover and appends don't interleave.
        /// </summary>
        private static object synchronized = new object();        

        private bool hasNotFatalErrorFlag = true;
        public bool IsShowExceptionLog = true;                       

        /// <summary>
        /// Every construction rereads the INI and overwrites the static fields that all instances
        /// share.
        /// </summary>
        public ErrorLogHandler()
        {
            ReadValuesFromIniFile();            
        }

        public bool HasNotFatalErrorFlag
        {
            get { return hasNotFatalErrorFlag; }
            set { hasNotFatalErrorFlag = value; }
        }

        /// <summary>
        /// Created on first use; the constructor is also public, so other instances can exist
        /// beside this one.
        /// </summary>
        public static ErrorLogHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ErrorLogHandler();
                }

                return instance;
            }
        }

        /// <summary>
        /// Removing each handler before adding it keeps repeated calls from subscribing twice.
        /// </summary>
        public void RegisterErrorLogDelegate()
        {
            Application.ThreadException -= Application_ThreadException;
            Application.ThreadException += Application_ThreadException;

            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is cast to Exception to take its message and stack trace.
            var errorLog = new ErrorLog(((Exception)e.ExceptionObject).Message, ((Exception)e.ExceptionObject).StackTrace,
    ErrorType.Exception);

            AddErrorLog(errorLog);
        }

        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // UI-thread exceptions are written only while this is true, but app-domain exceptions
            // are always written.
            if (IsShowExceptionLog)
            {
                var ErrorLog = new ErrorLog(e.Exception.Message, e.Exception.StackTrace, ErrorType.Exception);

                AddErrorLog(ErrorLog);
            }

        }

        public void ReadValuesFromIniFile()
        {
            string LogFileName_Default = string.Empty;

            logFileNameKey = "LOG_FILE_NAME";

            if (GlobalFunctions.IsSimulatorMode)
            {


                // The simulator and normal modes keep separate INI files and separate log
                // prefixes.
                preferences_ini     = "SIMULATORPREFERENCES.INI";
                LogFileName_Default = "NV4SimLogFile~0001.txt";
                logFileNameSeach    = "NV4SimLogFile~";


            }
            else
            {
                preferences_ini = "NV4PREFERENCES.INI";
                LogFileName_Default = "NV4LogFile~0001.txt";
                logFileNameSeach = "NV4LogFile~";
            }

            logFileName = Path.GetTempPath() +
                          Configuration.Default.Profiles[preferences_ini].GetValue("ERROR_LOG", logFileNameKey,
                                                                         LogFileName_Default);

            MaxLogFileSizeAsString =
                    Configuration.Default.Profiles[preferences_ini].GetValue("ERROR_LOG", "MAX_LOG_FILE_SIZE",
                                                                     string.Empty);

            if (!string.IsNullOrEmpty(MaxLogFileSizeAsString))
            {
                // The last two characters are taken as a unit, so "64KB" gives 64 and then 65536.
                // Any other suffix leaves the number as bytes.
                MaxLogFileSize = Int32.Parse(MaxLogFileSizeAsString.Substring(0, MaxLogFileSizeAsString.Length - 2));

                if (MaxLogFileSizeAsString.Substring(MaxLogFileSizeAsString.Length - 2).Equals("KB"))
                {
                    MaxLogFileSize = MaxLogFileSize * 1024;
                }
            }
        }

        /// <summary>
        /// Writes the header every time it runs, even when the existing file is under the limit.
        /// </summary>
        private void CreateLogFile()
        {
            if (!File.Exists(logFileName))
            {
                File.Create(logFileName).Close();
            }
            else
            {
                var fileInfo = new FileInfo(logFileName);

                if (fileInfo.Length > MaxLogFileSize)
                {
                    // Rollover looks for the lowest number starting at 1 that has no file in the
                    // sorted list.
                    var oldFiles = Directory.GetFiles(Path.GetTempPath(), logFileNameSeach + "*");
                    // In name order, as Windows lists them (other file systems list them unordered).
                    Array.Sort(oldFiles, StringComparer.OrdinalIgnoreCase);

                    int countFile = 1;
                    foreach (var oldFile in oldFiles)
                    {                        
                        // Cuts off the prefix and extension, so "NV4LogFile~0003.txt" gives 3.
                        // With 0001, 0002 and 0004 present, the loop stops at 3 and picks ~0003.
                        string sNum =  Path.GetFileNameWithoutExtension(oldFile).Substring(logFileNameSeach.Length);

                        if( countFile != Int32.Parse( sNum ))
                        {
                            break;
                        }

                        countFile++;

                    }

                    logFileName = logFileNameSeach + countFile.ToString("0000") + ".txt";

                    // Only the bare name is stored so the INI value matches its default form. The
                    // temp path is added back on the next line.
                    Configuration.Default.Profiles[preferences_ini].SetValue("ERROR_LOG", logFileNameKey, logFileName);

                    logFileName = Path.GetTempPath() + logFileName;
                }
            }

            LogFileHeader();
        }

        public void AddErrorLog(ErrorLog errorLog, Exception ex = null)
        {
            lock (synchronized)
            {
                if (ex != null)
                {
                    // Only IO and out-of-memory errors clear the flag, and nothing here sets it
                    // back to true.
                    if (ex is IOException || ex is OutOfMemoryException)
                        HasNotFatalErrorFlag = false;
                }

                if (GlobalFunctions.IsWNV4)
                {
                    if (File.Exists(logFileName))
                    {
                        var fileInfo = new FileInfo(logFileName);

                        if (fileInfo.Length > MaxLogFileSize)
                        {
                            // After rollover the same entry is written again, now into the new
                            // file. The lock is reentrant, so the nested call does not block.
                            CreateLogFile();
                            AddErrorLog(errorLog);
                            return;
                        }

                        var writer = File.AppendText(logFileName);

                        writer.WriteLine(errorLog.GetLogMessage());

                        writer.Close();
                    }
                    else
                    {
                        // Creates the file and its header first, then the nested call appends the
                        // entry.
                        CreateLogFile();
                        AddErrorLog(errorLog);
                    }
                }
                else
                {
                    //WCE Option
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                        new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(errorLog.ErrorMessage, errorLog.StackTrace, errorLog.ErrorType));
                }
            }
        }

        /// <summary>
        /// Writes one line of the given kind, with the time, to the log file.
        /// </summary>
        public void WriteLog(string message, ELogType logType)
        {
            // Creates a missing file with its header, but unlike AddErrorLog it doesn't check the
            // size limit.
            lock (synchronized)
            {
                if (!File.Exists(logFileName))
                {
                    CreateLogFile();
                }
                File.AppendAllText(logFileName, DateTime.Now.ToString() + " " + logType + " " + message + Environment.NewLine);
            }
        }

        private void LogFileHeader()
        {
            // AppendText also creates a file that doesn't exist yet, which is how a freshly rolled
            // file gets its header first.
            var writer = File.AppendText(logFileName);

            writer.WriteLine(GlobalFunctions.GetStringPattern('*', 120));

            if (GlobalFunctions.IsSimulatorMode)
            {
                writer.WriteLine(GlobalFunctions.GetStringPattern(' ', 50) + "Log File for WindO/I-NV4 Simulator");
            }
            else
            {
                writer.WriteLine(GlobalFunctions.GetStringPattern(' ', 50) + "Log File for WindO/I-NV4");
            }
            writer.WriteLine(GlobalFunctions.GetStringPattern('*', 120));

            writer.Close();
        }

    }
}
