namespace WindOINV3.CDC
{
    /// <summary>
    /// Port type of a download/upload (CommunicationCDC.m_byPortType): 2 serial (USB), 3 Ethernet,
    /// 4 Ethernet through a web server unit.
    /// </summary>
    public enum COMPORT_TYPES : byte
    {
        E_COMPORT_NONE = 0,
        E_COMPORT_RS232C = 1,
        E_COMPORT_USB = 2,
        E_COMPORT_ETHERNET = 3,
        E_COMPORT_ETHERNET_VIA_WEB_SERVER_UNIT = 4
    }
}
