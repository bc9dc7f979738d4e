using System;

namespace WINDLDR
{
    /// <summary>
    /// Failure while reading the comment data of an uploaded program; the upload (MainController.
    /// ShowUploadProgramDialog) tells a version mismatch apart from other errors.
    /// </summary>
    public class CommnetDataExceptions : Exception
    {
        public enum EnumErrorTypes
        {
            Unknown,
            PLCVersionMismatch
        }

        public CommnetDataExceptions(EnumErrorTypes errorType, string errorMessage)
            : base(errorMessage)
        {
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }

        public EnumErrorTypes ErrorType { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
