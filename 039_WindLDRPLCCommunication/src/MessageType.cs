namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// The icon a communication message shows (CommunicationMessageDialog: 3 gives the information
    /// icon, the others the error icon).
    /// </summary>
    public static class MessageType
    {
        public const int Error = 1;
        public const int Warning = 2;
        public const int Information = 3;
    }
}
