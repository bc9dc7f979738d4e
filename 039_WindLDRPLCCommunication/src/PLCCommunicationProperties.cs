namespace WindLDR.PLCCommunication
{
    // this structure will only contain the port name for sake of simplicity.
    //can support other united of information.
    public struct DeviceProperties
    {
        public string COMPort;
    };	

    /// <summary>
    /// The values match their declaration order: 0 means unprotected, up to 3 for both read and
    /// write protection.
    /// </summary>
    public enum ProtectType
    {
        Unprotected = 0, 
        WriteProtect, 
        ReadProtected, 
        WriteReadProtect,
        ProtectTypeProgram,
        ProtectTypeBoth,
        PERMANENT_WP,
        INTELOCK_RP
    };

    public enum CommunicationType
    {
        OneToOne = 0,
        OneToN
    }
}
