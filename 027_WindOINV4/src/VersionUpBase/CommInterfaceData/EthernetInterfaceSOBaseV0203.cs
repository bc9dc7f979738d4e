namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Ethernet interface of the 2.03 format; its record has the layout of
    /// EthernetInterfaceSOBaseV0202.
    /// </summary>
    public class EthernetInterfaceSOBaseV0203 : EthernetInterfaceSOBaseV0202
    {
        public EthernetInterfaceSOBaseV0203()
            : base()
        {
        }
    }
}
