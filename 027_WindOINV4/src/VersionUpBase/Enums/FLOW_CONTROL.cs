namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Flow control byte of a serial interface's settings (the FLOW_CONTROL_..._DS codes of
    /// HGDefines).
    /// </summary>
    public enum FLOW_CONTROL
    {
        FLOW_CONTROL_NON = 0,
        FLOW_CONTROL_XON_XOFF = 2
    }
}
