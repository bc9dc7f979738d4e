namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Positions in the interface list and index table of a 2.03 communication data file
    /// (CommInterfaceDataFileSOBaseV0203): serial 3 is the second RS232C port, the Ethernet
    /// protocols 1 to 4 follow the nine fixed interfaces.
    /// </summary>
    public enum eInterfaceIndex
    {
        RS232C2 = 2,
        Ethernet1 = 9,
        Ethernet2 = 10,
        Ethernet3 = 11,
        Ethernet4 = 12
    }
}
