namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Farward proxy mode type
    /// </summary>
    public enum eOperationModeTypeBase
    {
        /// <summary>
        /// Zero is the invalid value, so a default instance reads as invalid.
        /// </summary>
        E_INVALID_OPERATION_TYPE = 0,
        E_TCP_Client,
        E_TCP_Server,
        E_UDP
    }
}
