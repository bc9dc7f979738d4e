using System;

namespace TALVINIA.TCE.ExceptionManager.ErrorLogHandler
{
    /// <summary>
    /// One entry of the tag editor's error log; the time is taken when the entry is constructed.
    /// </summary>
    public class ErrorLog
    {
        private readonly DateTime dateTime = DateTime.Now;

        public string ErrorMessage { get; private set; }

        public string StackTrace { get; private set; }

        public ErrorLog(string errorMessage, string stackTrace)
        {
            ErrorMessage = errorMessage;
            StackTrace = stackTrace;
        }

        public string GetLogMessage()
        {
            return Environment.NewLine + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() +
                   Environment.NewLine + dateTime.ToString() +
                   Environment.NewLine + ErrorMessage +
                   (StackTrace ?? string.Empty).Replace(Environment.NewLine, " ");
        }
    }
}
