namespace WindOINV3.CDC
{
    public enum TextManagerForPrint
    {
        /// <summary>
        /// Column 0 is the check box, as in ScreenForPrint.
        /// </summary>
        ChkTextManager = 0,
        GroupNo = 1,
        GroupName = 2
    }
}
