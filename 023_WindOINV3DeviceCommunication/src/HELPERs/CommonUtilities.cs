namespace WindOINV3.DeviceCommunication.HELPERs
{
    /// <summary>
    /// Error codes of the panel's NAK answers (DeviceCDC.m_uiErrorCode) that the memory card
    /// upload (CMD_GP) tells apart: a card still receiving is retried, a missing file ends the
    /// list.
    /// </summary>
    static class CommonUtilities
    {
        public enum EERROR_CODE : uint
        {
            RECEIVE_CFDATA_ERROR = 0x41,
            NO_SUCH_FILE = 0x42
        }
    }

    /// <summary>
    /// Memory card states of the GE answer (TargetCFInfoCDC.Status) in which the card takes no
    /// data: 0 is a card ready, 1 no card (the target memory card dialog's OK and NG).
    /// </summary>
    static class CompactFlashInfo
    {
        public const short CF_NOT_INSERTED = 1;
        public const short CF_UNFORMATTED = 4;
    }
}
