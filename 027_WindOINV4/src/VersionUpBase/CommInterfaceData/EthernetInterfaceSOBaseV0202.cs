namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Ethernet interface of the 2.02 format; its record has the layout of
    /// EthernetInterfaceSOBaseV170.
    /// </summary>
    public class EthernetInterfaceSOBaseV0202 : EthernetInterfaceSOBaseV170
    {
        public EthernetInterfaceSOBaseV0202()
            : base()
        {
        }
    }
}
