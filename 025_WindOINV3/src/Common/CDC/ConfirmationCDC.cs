namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// What the confirmation dialog (ConformationMessageBoxHandler) shows and the button it was
    /// closed with: 2 Cancel, 6 Yes, 7 No, 8 Yes to All.
    /// </summary>
    public class ConfirmationCDC
    {
        public string m_strTitle = string.Empty;
        public string m_strMessage = string.Empty;
        public bool m_bDisableYesAllButton;
        public bool m_bDisableCancelButton;
        public int m_MessageResult;
    }
}
