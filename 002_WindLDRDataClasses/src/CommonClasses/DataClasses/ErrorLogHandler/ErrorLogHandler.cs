/*
 * Writes ErrorLog entries to a text log file in the temp folder through one shared instance. The
 * intended call order is: ReadValuesFromIniFile loads the file name and size limit from the
 * WindLDR ini file, RegisterErrorLogDelegate routes unhandled UI-thread and app-domain exceptions
 * into AddErrorLog, and CreateLogFile makes the file and its header. AddErrorLog appends under a
 * lock. When the file has grown past the limit, it moves on to a new numbered file and writes that
 * name back to the ini file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace CommonClasses.DataClasses.ErrorLogHandler
{
    public class ErrorLogHandler
    {

        /// <summary>
        /// Full path of the current log file; it stays null until ReadValuesFromIniFile runs, and
        /// CreateLogFile and AddErrorLog rely on it being set.
        /// </summary>
        public static string logFileName;
        public static string MaxLogFileSizeAsString;
        private static ErrorLogHandler instance;
        /// <summary>
        /// 使用方法:
        /// 在Mainform中的OnLoad中执行:
        /// ErrorLogHandler.Instance.ReadValuesFromIniFile<br></br>
        /// ErrorLogHandler.Instance.RegisterErrorLogDelegate<br></br>
        /// ErrorLogHandler.Instance.CreateLogFile<br></br>
        /// 然后会创建过程中的错误日志
        /// </summary>
        public static ErrorLogHandler Instance
        {
            get
            {
                // Created on first access; the private constructor means no other instance can be
                // made.
                if (instance == null)
                {
                    instance = new ErrorLogHandler();
                }
                return instance;
            }
        }

        private int MaxLogFileSize = 1024; // default value 1024 in Bytes

        private ErrorLogHandler() { }

        public void RegisterErrorLogDelegate()
        {
            // Removing before adding leaves one subscription per event even when this method is
            // called more than once.
            Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ErrorLog log = new ErrorLog((e.ExceptionObject as Exception).Message, (e.ExceptionObject as Exception).StackTrace, ErrorType.Exception);

            AddErrorLog(log);
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorLog log = new ErrorLog(e.Exception.Message, e.Exception.StackTrace, ErrorType.Exception);

            AddErrorLog(log);
        }

        public void ReadValuesFromIniFile()
        {

            logFileName = Path.GetTempPath() + GlobalFunctions.WindLDRIni.ReadValue("ErrorLog", "LogFileName", "WLRLogFile~0001.txt");
            MaxLogFileSizeAsString = GlobalFunctions.WindLDRIni.ReadValue("ErrorLog", "MaxLogFileSize", "1024KB");
            // The last two characters are taken as the unit: "1024KB" parses 1024, and the KB
            // branch makes it 1048576 bytes, while any other two-character suffix leaves the
            // number as bytes. A value shorter than two characters, or one with a non-numeric
            // prefix, makes Substring or int.Parse throw.
            MaxLogFileSize = int.Parse(MaxLogFileSizeAsString.Substring(0, MaxLogFileSizeAsString.Length - 2));
            if (MaxLogFileSizeAsString.Substring(MaxLogFileSizeAsString.Length - 2).Equals("KB"))
            {
                MaxLogFileSize *= 1024;
            }
        }

        public void CreateLogFile()
        {
            if (!File.Exists(logFileName))
            {
                File.Create(logFileName).Close();
            }
            else
            {
                FileInfo fileInfo = new FileInfo(logFileName);
                // Above the limit, switch to the first free number. Files 0001, 0002 and 0004 give
                // 0003, and 0001 to 0003 give 0004.
                if (fileInfo.Length > MaxLogFileSize)
                {
                    // Every temp file starting with the prefix counts, the current full one
                    // included; the part after the prefix, with the extension removed, must parse
                    // as an integer or int.Parse throws.
                    string[] fileNames = Directory.GetFiles(Path.GetTempPath(), "WLRLogFile~*");
                    // In name order, as Windows lists them (other file systems list them unordered).
                    Array.Sort(fileNames, StringComparer.OrdinalIgnoreCase);
                    int count = 1;
                    foreach (string file in fileNames)
                    {
                        string number = Path.GetFileNameWithoutExtension(file).Substring("WLRLogFile~".Length);
                        if (count != int.Parse(number)) break;
                        count++;
                    }
                    // The new name is saved so the next ReadValuesFromIniFile continues with it.
                    // The file itself is not created here, so LogFileHeader finds nothing to write
                    // to.
                    logFileName = "WLRLogFile~" + count.ToString("0000") + ".txt";
                    GlobalFunctions.WindLDRIni.WriteValue("ErrorLog", "LogFileName", logFileName);
                    logFileName = Path.GetTempPath() + logFileName;
                    
                }
            }
            LogFileHeader();
        }

        //Gathering error details and returning them as an error log entry
        public ErrorLog GatherErrorInfo()
        {

            ErrorLog errorLog = new ErrorLog();
            return errorLog;
        }

        private static object synchronized = new object();

        //Adding error to the log file
        public void AddErrorLog(ErrorLog errorLog)
        {
            // Monitor locks are re-entrant, so the recursive calls below run on the same thread
            // without blocking, and entries from the exception handlers and other threads do not
            // interleave.
            lock (synchronized)
            {
                if (File.Exists(logFileName))
                {
                    FileInfo fileInfo = new FileInfo(logFileName);
                    // Trace for a full file: CreateLogFile picks a new name that does not exist
                    // yet. The retry finds no file and calls CreateLogFile again, which creates
                    // the file and writes the header, and the next retry appends the entry.
                    if (fileInfo.Length > MaxLogFileSize)
                    {
                        CreateLogFile();
                        AddErrorLog(errorLog);
                        return;
                    }
                    using (StreamWriter sw = File.AppendText(logFileName))
                    {
                        sw.WriteLine(errorLog.GetLogMessage());
                    }
                }
                else
                {
                    CreateLogFile();
                    AddErrorLog(errorLog);
                }
            }
        }

        public void LogFileHeader()
        {
            if (File.Exists(logFileName))
            {
                //if log file does not exceed limit
                if (new FileInfo(logFileName).Length < MaxLogFileSize)
                {
                    StreamWriter sw = File.AppendText(logFileName);
                    sw.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                    sw.WriteLine(GlobalFunctions.GetStringPattern(' ', 50) + "Log File for WindLDR");
                    sw.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Logs a message WindLDR received from another application (name) through its interface.
        /// </summary>
        public void AddReceivedAppInterfaceLog(string application, string message)
        {
            AddErrorLog(new ErrorLog(application + " -> WindLDR : " + message, string.Empty, ErrorType.Developer));
        }

        /// <summary>
        /// Logs a message WindLDR sent to another application (name) through its interface.
        /// </summary>
        public void AddSentAppInterfaceLog(string application, string message)
        {
            AddErrorLog(new ErrorLog("WindLDR -> " + application + " : " + message, string.Empty, ErrorType.Developer));
        }

        /// <summary>
        /// Logs one call of the panel editor's (NV4) interface: direction, method, arguments and result.
        /// </summary>
        public void AddSentAppInterfaceLogNV4(string direction, string method, string arguments, string result)
        {
            // For direction "Out", method "Read", arguments "1,2" and result "3", the message is
            // "Out : Read(1,2) = 3".
            AddErrorLog(new ErrorLog(direction + " : " + method + "(" + arguments + ") = " + result, string.Empty, ErrorType.Developer));
        }
    }
}
