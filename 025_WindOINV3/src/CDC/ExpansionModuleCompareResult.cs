namespace WindOINV3.CDC
{
    /// <summary>
    /// This Enum is to represent the compare result when during compare expansion setting with project expansion setting.
    /// </summary>
    public enum ExpansionModuleCompareResult
    {
        /// <summary>
        /// OK.
        /// </summary>
        OK = 0x00,

        /// <summary>
        /// Ask user to confirm whether to continue or not.
        /// </summary>
        AskForContinue = 0x01,

        /// <summary>
        /// No Update the Module.
        /// </summary>
        NoUpdateModule = 0x02,
        CannotDownload,
        IsNotSame,
        IsSame
    }
}
