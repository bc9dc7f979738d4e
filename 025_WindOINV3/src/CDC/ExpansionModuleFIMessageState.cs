namespace WindOINV3.CDC
{
    /// <summary>
    /// This Enum is to represent the message state when importing expansion module from feature information file.
    /// </summary>
    public enum ExpansionModuleFIMessageState
    {
        /// <summary>
        /// OK means import module settings from feature information file.
        /// </summary>
        OK = 0x00,

        /// <summary>
        /// Fail means not import module settings from feature information file.
        /// </summary>
        Fail = 0x01,

        /// <summary>
        /// Skip means not process this module settings.
        /// </summary>
        Skip = 0x02,
        DOWNLOAD_FAIL,
        DOWNLOAD_SUCCESS
    }
}
