/*
 * Wi-Fi communication interface settings: network name and password, a maintenance port and a flag
 * forbidding maintenance communication. The IP address, subnet mask and default gateway are stored
 * as the ulong values returned by Helper.FormatAddressToNetworkbyte. The parameterless constructor
 * sets the interface type and the defaults. The copy constructor, used by Clone, copies every
 * field, including the source's interface type.
 */
namespace WindOINV3.CDC
{
    public class WifiInterfaceCDC : InterfaceBaseCDC
    {
        private string ssid;
        private string wifiPassword;
        private ulong  ipAddress;
        private ulong subNetMask;
        private ulong defaultGateway;
        private int maintenancePortNumber;
        private eCheckState forbidMaintenanceCommunication;

        public string SSID
        {
            get { return this.ssid; }
            set { this.ssid = value; }
        }

        public string WifiPassword
        {
            get { return this.wifiPassword; }
            set { this.wifiPassword = value; }
        }

        public ulong IPAddress
        {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }

        public ulong SubNetMask
        {
            get { return this.subNetMask; }
            set { this.subNetMask = value; }
        }

        public ulong DefaultGateway
        {
            get { return this.defaultGateway; }
            set { this.defaultGateway = value; }
        }

        public int MaintenancePortNumber
        {
            get { return this.maintenancePortNumber; }
            set { this.maintenancePortNumber = value; }
        }

        public eCheckState ForbidMaintenanceCommunication
        {
            get { return this.forbidMaintenanceCommunication; }
            set { this.forbidMaintenanceCommunication = value; }
        }

        public WifiInterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI;
            this.ssid = string.Empty;
            this.wifiPassword = string.Empty;
            // The helper converts the dotted addresses into the stored ulong form, so IPAddress,
            // SubNetMask and DefaultGateway are set in that form rather than as text.
            this.ipAddress = Helper.FormatAddressToNetworkbyte("192.168.0.150");
            this.subNetMask = Helper.FormatAddressToNetworkbyte("255.255.255.0");
            this.defaultGateway = Helper.FormatAddressToNetworkbyte("0.0.0.0");
            this.maintenancePortNumber = 2537;
            this.forbidMaintenanceCommunication = eCheckState.E_UNCHECKED;
        }

        /// <summary>
        /// A null source is accepted here after it has been passed to the base constructor. The
        /// fields then keep their type defaults, null strings and zeros, and not the values set by
        /// the parameterless constructor, because that constructor does not run.
        /// </summary>
        public WifiInterfaceCDC(WifiInterfaceCDC wifiInterfaceCDC)
            : base(wifiInterfaceCDC)
        {
            if (wifiInterfaceCDC != null)
            {
                this.CommunicationInterfaceType = wifiInterfaceCDC.CommunicationInterfaceType;
                this.ssid = wifiInterfaceCDC.ssid;
                this.wifiPassword = wifiInterfaceCDC.wifiPassword;
                this.ipAddress = wifiInterfaceCDC.ipAddress;
                this.subNetMask = wifiInterfaceCDC.subNetMask;
                this.defaultGateway = wifiInterfaceCDC.defaultGateway;
                this.maintenancePortNumber = wifiInterfaceCDC.maintenancePortNumber;
                this.forbidMaintenanceCommunication = wifiInterfaceCDC.forbidMaintenanceCommunication;
            }
        }

        public override object Clone()
        {
            WifiInterfaceCDC interface21 = new WifiInterfaceCDC(this);
            return interface21;
        }
    }
}
