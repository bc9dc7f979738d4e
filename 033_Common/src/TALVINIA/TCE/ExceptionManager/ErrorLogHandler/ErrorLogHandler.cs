/*
 * Writes error messages to a log file in the system temp folder, rolling over to a new numbered
 * file once the current one grows past a size limit. ReadValuesFromIniFile must run first, because
 * it sets the log path and size limit from the profile that the other methods read. AddErrorLog
 * serialises writers on one static lock and calls CreateLogFile whenever the file is missing or
 * too large. When a rollover happens, the new file name is written back to the profile.
 * RegisterErrorLogDelegate routes unhandled thread and app-domain exceptions into AddErrorLog.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Common.ConfigurationReader;
using System.Diagnostics;
using Common;

namespace TALVINIA.TCE.ExceptionManager.ErrorLogHandler
{
    public class ErrorLogHandler
    {
        private const string LOG_SECTION = "ERROR_LOG";
        private const string LOG_FILE = "LOG_FILE_NAME";
        private const string DEFAULT_LOG_FILE_NAME = "TCELogFile~0001.txt";
        private const string MAX_LOG_FILE_SIZE = "MAX_LOG_FILE_SIZE";
        private const string DEFAULT_LOG_FILE_SIZE = "1024KB";
        private const string LOG_FILE_NAME_SEARCH = "TCELogFile~";
        /// <summary>
        /// Full path of the current log file, shared by all instances; it stays null until
        /// ReadValuesFromIniFile sets it.
        /// </summary>
        public static string logFileName = null;
        public static string MaxLogFileSizeAsString;
        /// <summary>
        /// Size limit in bytes that is compared with the file length. It keeps 1024 unless the
        /// profile gives a value.
        /// </summary>
        private int MaxLogFileSize = 1024;

        private static ErrorLogHandler instance = null;

        /// <summary>
        /// Stays true until AddErrorLog receives an IOException or OutOfMemoryException, and
        /// nothing in this class sets it back.
        /// </summary>
        private bool hasNotFatalErrorFlag = true;

        public ErrorLogHandler()
        {
        }

        public bool HasNotFatalErrorFlag
        {
            get { return hasNotFatalErrorFlag; }
            set { hasNotFatalErrorFlag = value; }
        }

        /// <summary>
        /// Creates the shared instance on first access and returns that same object afterwards.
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
        /// Each handler is removed before it is added, so calling this again on the same instance
        /// leaves one subscription per event rather than two.
        /// </summary>
        public void RegisterErrorLogDelegate()
        {
            // Application exception handling delegartion
            Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            //Appdomain(unhandled exception) delegartion

            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ErrorLog errorLog = new ErrorLog(((Exception)e.ExceptionObject).Message, ((Exception)e.ExceptionObject).StackTrace);
            AddErrorLog(errorLog);
        }

        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ErrorLog errorLog = new ErrorLog(e.Exception.Message, e.Exception.StackTrace);
            AddErrorLog(errorLog);
        }
        public void ReadValuesFromIniFile()
        {
            // The configured name is relative, so the temp path is prefixed here. CreateLogFile
            // later searches that same folder for numbered files.
            logFileName = Path.GetTempPath() + Configuration.Default.Profiles[profileInfo].GetValue(LOG_SECTION, LOG_FILE, DEFAULT_LOG_FILE_NAME);
            MaxLogFileSizeAsString = Configuration.Default.Profiles[profileInfo].GetValue(LOG_SECTION, MAX_LOG_FILE_SIZE, string.Empty);
            if (!string.IsNullOrEmpty(MaxLogFileSizeAsString))
            {
                // A trailing "KB" is treated as the unit and stripped. For example,
                // "1024KB" gives 1024 * 1024 = 1048576 bytes. A plain number is taken as bytes.
                // Any other value keeps a two-character unit that is stripped, the number being
                // taken as bytes ("500MB" gives 500). An empty setting leaves the default of 1024.
                int plainSize;
                if (MaxLogFileSizeAsString.EndsWith("KB", StringComparison.Ordinal))
                {
                    MaxLogFileSize = int.Parse(MaxLogFileSizeAsString.Substring(0, MaxLogFileSizeAsString.Length - 2)) * 1024;
                }
                else if (int.TryParse(MaxLogFileSizeAsString, out plainSize))
                {
                    MaxLogFileSize = plainSize;
                }
                else
                {
                    MaxLogFileSize = int.Parse(MaxLogFileSizeAsString.Substring(0, MaxLogFileSizeAsString.Length - 2));
                }
            }
        }
        private void CreateLogFile()
        {
            // A missing file is created empty, and the header is written below.
            if (!File.Exists(logFileName))
            {
                File.Create(logFileName).Close();
            }
            else
            {
                FileInfo fileInfo = new FileInfo(logFileName);
                if (fileInfo.Length > MaxLogFileSize)
                {
                    // Finds the first unused number by counting up from 1 across the listed files
                    // and stopping at the first number that does not match. With ~0001, ~0002 and
                    // ~0004 present, slotToUse ends at 3. Files whose suffix is not a number are
                    // skipped.
                    string[] files = Directory.GetFiles(Path.GetTempPath(), LOG_FILE_NAME_SEARCH + "*");
                    int slotToUse = 1;
                    foreach (string file in files)
                    {
                        string fileName = Path.GetFileNameWithoutExtension(file).Substring(LOG_FILE_NAME_SEARCH.Length);
                        int fileNumber;
                        if (!int.TryParse(fileName, out fileNumber))
                        {
                            continue;
                        }
                        if (slotToUse != fileNumber)
                        {
                            break;
                        }
                        slotToUse++;
                    }

                    // The number is zero-padded to four digits, so slot 3 gives
                    // "TCELogFile~0003.txt".
                    logFileName = LOG_FILE_NAME_SEARCH + slotToUse.ToString("0000") + ".txt";
                    // Only the bare name goes into the profile, matching how ReadValuesFromIniFile
                    // prefixes the temp path.
                    Configuration.Default.Profiles[profileInfo].SetValue(LOG_SECTION, LOG_FILE, logFileName);
                    logFileName = Path.GetTempPath() + logFileName;
                }
            }

            // This also runs when the existing file is still under the limit, which adds a second
            // header to it. After a rollover, AppendText creates the new file.
            LogFileHeader();
            return;
        }

        /// <summary>
        /// Key of the profile, taken from a resource string, that all configuration reads and
        /// writes use.
        /// </summary>
        static string profileInfo = Common.Multilang.ResourceManager.Instance.GetString("TCEPREFERENCE.ini");
        static object synchronized = new object();
        public void AddErrorLog(ErrorLog errorLog, Exception ex = null)
        {
            lock (synchronized)
            {
                // The exception only sets the flag; the message written to the log comes from
                // errorLog.
                if (ex != null)
                {
                    if (ex is System.IO.IOException || ex is OutOfMemoryException)
                        HasNotFatalErrorFlag = false;
                }
                if (File.Exists(logFileName))
                {
                    FileInfo fileInfo = new FileInfo(logFileName);
                    if (fileInfo.Length > MaxLogFileSize)
                    {
                        // The recursive call re-enters the lock, which Monitor allows for the same
                        // thread. It is passed no exception, so the flag is not checked a second
                        // time.
                        CreateLogFile();
                        AddErrorLog(errorLog);
                        return;
                    }
                    StreamWriter sw = File.AppendText(logFileName);
                    sw.WriteLine(errorLog.GetLogMessage());
                    sw.Close();
                }
                else
                {
                    // After CreateLogFile the file exists with a header, so the recursive call
                    // takes the append branch.
                    CreateLogFile();
                    AddErrorLog(errorLog);
                }
            }
        }

        private void LogFileHeader()
        {
            // Writes a line of 120 asterisks above and below a title indented by 50 spaces.
            StreamWriter sw = File.AppendText(logFileName);
            sw.WriteLine(GetStringPattern('*', 120));
            sw.WriteLine(GetStringPattern(' ', 50) + "Log File for WindO/I-NV4");
            sw.WriteLine(GetStringPattern('*', 120));
            sw.Close();
        }

        private static string GetStringPattern(char ch, int lengh)
        {
            // Padding an empty string to the given length produces that many copies of ch, so
            // ('*', 3) gives "***".
            return string.Empty.PadLeft(lengh, ch);
        }
    }
}
