/*
 * Captures one error together with the running assembly's version, the description from
 * GlobalFunctions and the local time at construction, and formats them as a multi-line block with
 * GetLogMessage. Message, stack trace and error type can still be changed afterwards; version,
 * description and time cannot.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace TALVINIA.WNV.ExceptionManager.ErrorLogHandler
{
    /// <summary>
    /// One entry of the WindO/I-NV4 error log. Version, description and time are taken when the
    /// entry is constructed.
    /// </summary>
    public class ErrorLog
    {
        private string version;
        private string description;
        private DateTime dateTime;

        public string ErrorMessage { get; set; }

        public string StackTrace { get; set; }

        public ErrorType ErrorType { get; set; }

        public ErrorLog(string errorMessage, string stackTrace, ErrorType errorType = ErrorType.Exception)
        {
            version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            description = GlobalFunctions.GetAssemblyDescription;
            dateTime = DateTime.Now;
            ErrorMessage = errorMessage;
            StackTrace = stackTrace;
            ErrorType = errorType;
        }

        public string GetLogMessage()
        {
            // Each part starts on a new line, except the stack trace, which follows the message
            // directly with its line breaks turned into spaces; a null trace adds nothing.
            return Environment.NewLine + version +
                   Environment.NewLine + description +
                   Environment.NewLine + dateTime.ToString() +
                   Environment.NewLine + ErrorMessage +
                   (StackTrace ?? string.Empty).Replace(Environment.NewLine, " ") +
                   Environment.NewLine + ((ErrorType == ErrorType.Exception) ? "Exception Type" : "Developer Type");
        }
    }
}
