namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Port byte of the second RS232C interface: top, rear or the optional port.
    /// </summary>
    public enum PORT_5C
    {
        PORT_5C_TOP = 0,
        PORT_5C_REAR = 1,
        PORT_5C_256OP = 2
    }
}
