/*
 * Holds one log entry: the running program's version, a description from GlobalFunctions, the
 * creation time, an error message, a stack trace and an ErrorType. Both constructors fill in the
 * version, description and time themselves. The parameterless one fills the rest with fixed sample
 * text. GetLogMessage turns the fields into the text block that ErrorLogHandler appends to its
 * file.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace CommonClasses.DataClasses.ErrorLogHandler
{
    public class ErrorLog
    {
        private string windLDR_Version;

        public string WindLDR_Version
        {
            get { return windLDR_Version; }
            set { windLDR_Version = value; }
        }

        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private DateTime dateTime;

        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }
        private string errorMessage;

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        private string stackTrace;

        public string StackTrace
        {
            get { return stackTrace; }
            set { stackTrace = value; }
        }

        private ErrorType errorType;

        public ErrorLog()
        {
            // GetEntryAssembly is the running application; the assembly holding this class is used when there is none.
            windLDR_Version = (System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly()).GetName().Version.ToString();
            description = GlobalFunctions.GetAssemblyDescription;
            // Local time at construction, which GetLogMessage prints in the current culture's
            // format.
            dateTime = DateTime.Now;
            errorMessage = "Sample Error Message";
            stackTrace = "Sample Trace Message";
            errorType = ErrorType.Exception;
        }

        public ErrorLog(string errorMessage, string stackTrace, ErrorType errorType)
        {
            // Version, description and time are set as in the parameterless constructor; only the
            // message, trace and type come from the caller.
            windLDR_Version = (System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly()).GetName().Version.ToString();
            description = GlobalFunctions.GetAssemblyDescription;
            dateTime = DateTime.Now;
            this.errorMessage = errorMessage;
            this.stackTrace = stackTrace;
            this.errorType = errorType;
        }

        public string GetLogMessage()
        {
            // Each field starts a new line except the stack trace, which follows the message
            // directly with its own line breaks turned into spaces. For message "Boom" and trace "
            // at A", newline, "   at B", that part reads "Boom   at A    at B". Any type other
            // than Exception prints "Developer Type".
            return Environment.NewLine + windLDR_Version +
                   Environment.NewLine + description +
                   Environment.NewLine + dateTime.ToString() +
                   Environment.NewLine + errorMessage +
                   stackTrace.Replace(Environment.NewLine , " ") +
                   Environment.NewLine + ((errorType == ErrorType.Exception) ? "Exception Type" : "Developer Type");
        }
    }
}
