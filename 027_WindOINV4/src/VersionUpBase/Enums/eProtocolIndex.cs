namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Positions in the protocol list of a communication data file: host communication 1 comes
    /// first.
    /// </summary>
    public enum eProtocolIndex
    {
        HostCom1 = 0
    }
}
