namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the USB1 Interface.
    /// Down casted from INTERFACE(BaseCDC)
    /// </summary>
    public class USB1InterfaceCDC : global::WindOINV3.CDC.InterfaceBaseCDC
    {
        /// <summary>
        /// The only data this class adds is the interface type; everything else lives in
        /// InterfaceBaseCDC.
        /// </summary>
        public USB1InterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_USB1;
        }

        /// <summary>
        /// The interface type travels through the base copy, since this constructor does not set it
        /// again.
        /// </summary>
        public USB1InterfaceCDC(USB1InterfaceCDC a_USB1InterfaceCDC)
            : base((InterfaceBaseCDC)a_USB1InterfaceCDC)
        {
        }

        public override object Clone()
        {
            return new USB1InterfaceCDC(this);
        }
    }
}
