namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the USB Interface.
    /// Down casted from INTERFACE(BaseCDC)
    /// </summary>
    public class USBInterfaceCDC : global::WindOINV3.CDC.InterfaceBaseCDC
    {
        /// <summary>
        /// Sets only the interface type; all other settings come from InterfaceBaseCDC.
        /// </summary>
        public USBInterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_USB;
        }

        /// <summary>
        /// The cast chooses the base copy constructor, which copies every setting.
        /// </summary>
        public USBInterfaceCDC(USBInterfaceCDC a_USBInterfaceCDC)
            : base((InterfaceBaseCDC)a_USBInterfaceCDC)
        {
        }

        public override object Clone()
        {
            return new USBInterfaceCDC(this);
        }
    }
}
