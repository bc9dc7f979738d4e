using System;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// A failed step of a transfer: the caption and title resource ids of the message to show,
    /// the error code and the controller's response code.
    /// </summary>
    public class PLCCommunicationError : Exception
    {
        public PLCCommunicationError(int caption, int title)
            : this(caption, title, -1, 0)
        {
        }

        public PLCCommunicationError(int caption, int title, int errorCode, int responseCode)
        {
            Caption = caption;
            Title = title;
            ErrorCode = errorCode;
            ResponseCode = responseCode;
        }

        public int Caption { get; private set; }
        public int Title { get; private set; }
        public int ErrorCode { get; private set; }
        public int ResponseCode { get; private set; }
    }
}
