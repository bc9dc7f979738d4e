namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the Ethernet Interface.
    /// Down casted from INTERFACE(BaseCDC)
    /// </summary>
    public class EthernetProtocol5InterfaceCDC : InterfaceBaseCDC
    {
        private ulong iPAddressOperationMode;          //WordAddress IP Address/Operation Mode   
        private eOperationModeType operationMode;  //Operation Mode
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol5;

        private string changeIPAddressAndPortNoDeviceProtocol5;

        //TCPPort No
        private int portNoTCP;
        //UDP Port No
        private int portNoUDP;


        #region Properties

        /// <summary>
        /// Get or set Address of WORD_RW where IP Address/Operation Mode = Change.
        /// </summary>
        public ulong IPAddressOperationMode
        {
            get { return iPAddressOperationMode; }
            set { iPAddressOperationMode = value; }
        }

        /// <summary>
        /// Operation Mode.
        /// </summary>
        public eOperationModeType OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        /// <summary>
        /// Change IP Address And PortNo where Device Check
        /// </summary>
        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol5
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol5; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol5 = value; }
        }

        /// <summary>
        /// Change IP Address And PortNo where the device
        /// </summary>
        [global::GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol5
        {
            get { return changeIPAddressAndPortNoDeviceProtocol5; }
            set { changeIPAddressAndPortNoDeviceProtocol5 = value; }
        }

        /// <summary>
        /// TCP Port number
        /// </summary>
        public int PortNoTCP
        {
            get { return portNoTCP; }
            set { portNoTCP = value; }
        }

        /// <summary>
        /// UDP Port Number
        /// </summary>
        public int PortNoUDP
        {
            get { return portNoUDP; }
            set { portNoUDP = value; }
        }

        #endregion

        public EthernetProtocol5InterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5;
            // TCP client mode is the default for a new interface.
            this.operationMode = eOperationModeType.E_TCP_Client; ;
            this.iPAddressOperationMode = 0;
            this.changeIPAddressAndPortNoDeviceProtocol5 = string.Empty;
            this.changeIPAddressAndPortNoDeviceCheckProtocol5 =eCheckState.E_UNCHECKED;
            this.portNoTCP = 0;
            this.portNoUDP = 0;

        }

        /// <summary>
        /// Base settings are copied first by InterfaceBaseCDC; the fields specific to this protocol
        /// are copied here.
        /// </summary>
        public EthernetProtocol5InterfaceCDC(EthernetProtocol5InterfaceCDC EthernetProtocol5InterfaceCDC)
            : base((InterfaceBaseCDC)EthernetProtocol5InterfaceCDC)
        {
            if (EthernetProtocol5InterfaceCDC != null)
            {
                this.operationMode = EthernetProtocol5InterfaceCDC.operationMode;
                this.iPAddressOperationMode = EthernetProtocol5InterfaceCDC.iPAddressOperationMode;
                this.changeIPAddressAndPortNoDeviceProtocol5 = EthernetProtocol5InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol5;
                this.changeIPAddressAndPortNoDeviceCheckProtocol5 = EthernetProtocol5InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol5;
                this.portNoTCP = EthernetProtocol5InterfaceCDC.PortNoTCP;
                this.portNoUDP = EthernetProtocol5InterfaceCDC.PortNoUDP;
            }
        }

        public override object Clone()
        {
            return new EthernetProtocol5InterfaceCDC(this);
        }

        /// <summary>
        /// Valiate the Ethernet device address,if out of range then it will remove the device address.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Passed by ref, so an address out of range for WORD_RW may be cleared in place on
            // this object.
            Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol5, "WORD_RW", validateInfo, true);
        }
    }
}
