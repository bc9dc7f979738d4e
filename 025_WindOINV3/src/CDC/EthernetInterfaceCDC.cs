/*
 * Holds the Ethernet settings of a communication interface in two data classes built on
 * InterfaceBaseCDC: one for the general Ethernet link and one for a protocol-specific Ethernet
 * interface. Each class sets its defaults in a parameterless constructor. A copy constructor first
 * lets the base copy its part, then copies the class's own fields, and Clone is built on that
 * constructor. Validation hands the class's single device-address string by reference to
 * Helper.CheckAndRemoveDeviceAddress, so the helper can replace the stored value.
 */
using WindOINV3.Global;
using Common;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Plain settings holder for the general Ethernet interface: network addressing, DNS, link
    /// speed, web server and maintenance flags, and one device-mapped address name.
    /// </summary>
    public class EthernetInterfaceCDC : InterfaceBaseCDC
    {

        /// <summary>
        /// Define the different DHCP setting
        /// </summary>
        private eDHCPSetting eDHCPSetting;
        public WindOINV3.CDC.eDHCPSetting DHCPSetting
        {
            get { return this.eDHCPSetting; }
            set { this.eDHCPSetting = value; }
        }

        /// <summary>
        /// Stored as a number rather than dotted text; the parameterless constructor starts it at
        /// 0, as it does the subnet mask and default gateway.
        /// </summary>
        private ulong m_ulIPAddress;
        /// <summary>
        /// IPAddress of the HMI
        /// </summary>
        public ulong IPAddress
        {
            get { return m_ulIPAddress; }
            set { m_ulIPAddress = value; }
        }

        private ulong m_ulSubNetMask;
        /// <summary>
        /// Sub Net Mask of the HMI
        /// </summary>
        public ulong SubNetMask
        {
            get { return m_ulSubNetMask; }
            set { m_ulSubNetMask = value; }
        }

        private eCheckState m_eUseLineGateway;
        /// <summary>
        /// Use gateway or not of the HMI
        /// </summary>
        public eCheckState IsUseLineGateWay
        {
            get { return m_eUseLineGateway; }
            set { m_eUseLineGateway = value; }
        }

        private ulong m_ulDefaultGateway;
        /// <summary>
        /// Default Gateway of the HMI
        /// </summary>
        public ulong DefaultGateway
        {
            get { return m_ulDefaultGateway; }
            set { m_ulDefaultGateway = value; }
        }

        /// <summary>
        /// ForbidMaintenanceCommunication flag
        /// </summary>
        private eCheckState m_eForbidMaintenanceCommunication;
        public eCheckState ForbidMaintenanceCommunication
        {
            get { return m_eForbidMaintenanceCommunication; }
            set { m_eForbidMaintenanceCommunication = value; }
        }

        /// <summary>
        /// Forbid web server function communication flag
        /// </summary>
        private eCheckState m_eForbidWebServerFunctionCommunication;
        public eCheckState ForbidWebServerFunctionCommunication
        {
            get { return m_eForbidWebServerFunctionCommunication; }
            set { m_eForbidWebServerFunctionCommunication = value; }
        }

        /// <summary>
        /// Defaults to E_UNCHECKED, while the forbid-web-server flag above defaults to E_CHECKED.
        /// </summary>
        private eCheckState customWebServerFunctionCommunication;
        public eCheckState CustomWebServerFunctionCommunication
        {
            get { return customWebServerFunctionCommunication; }
            set { customWebServerFunctionCommunication = value; }
        }

        /// <summary>
        /// The constructors set this field again, but this initializer runs before every
        /// constructor body. So a copy made from a null source still ends up with "top.html".
        /// </summary>
        private string defaultShowingPageName = "top.html";
        public string DefaultShowingPageName
        {
            get { return defaultShowingPageName; }
            set { defaultShowingPageName = value; }
        }

        /// <summary>
        /// The parameterless constructor sets this to 2537; the copy constructor reads it through
        /// the property, which returns this same field.
        /// </summary>
        private int maintenancePortNumber;
        public int MaintenancePortNumber
        {
            get
            {
                return maintenancePortNumber;
            }
            set
            {
                maintenancePortNumber = value;
            }
        }

        /// <summary>
        /// Remote Control flag
        /// </summary>
        private bool m_bRemoteControlAndMonitor;
        public bool RemoteControlAndMonitor
        {
            get { return m_bRemoteControlAndMonitor; }
            set { m_bRemoteControlAndMonitor = value; }
        }

        /// <summary>
        /// Remote Monitor Flag
        /// </summary>
        private bool m_bRemoteMonitorOnly;
        public bool RemoteMonitorOnly
        {
            get { return m_bRemoteMonitorOnly; }
            set { m_bRemoteMonitorOnly = value; }
        }

        /// <summary>
        /// The period for processing between the HMI and PLC
        /// </summary>
        private int m_nProcessingInterval;
        public int ProcessingInterval
        {
            get { return m_nProcessingInterval; }
            set { m_nProcessingInterval = value; }
        }

        /// <summary>
        /// Disable the PLC Load Feature
        /// </summary>
        private bool m_bDisable;
        public bool Disable
        {
            get { return m_bDisable; }
            set { m_bDisable = value; }
        }

        private bool goBackToHomepage;
        public bool GoBackToHomepage
        {
            get { return goBackToHomepage; }
            set { goBackToHomepage = value; }
        }

        private bool bValue;
        public bool Value
        {
            get { return bValue; }
            set { bValue = value; }
        }

        private bool deviceAddress;
        public bool DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        private eCheckState showGotoScreenTool;
        public eCheckState ShowGotoScreenTool
        {
            get { return showGotoScreenTool; }
            set { showGotoScreenTool = value; }
        }

        private int minutes;
        public int Minutes
        {
            get
            {
                return minutes;
            }
            set
            {
                minutes = value;
            }
        }

        //this variable is for mapping with device variable
        private string deviceAddressName;
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DeviceAddressName
        {
            get { return deviceAddressName; }
            set { deviceAddressName = value; }
        }

        /// <summary>
        /// The port number of Ethernet port 
        /// (drive)
        /// </summary>
        private int m_nPortNo;
        public int PortNo
        {
            get { return m_nPortNo; }
            set { m_nPortNo = value; }
        }

        /// <summary>
        /// The DNS Switch: Automatic/Manual
        /// </summary>
        private eDHCPSetting dnsServerDHCP;
        public eDHCPSetting DNSServerDHCP
        {
            get { return dnsServerDHCP; }
            set { dnsServerDHCP = value; }
        }
        /// <summary>
        /// The Connect Speed
        /// </summary>
        private eConnectSpeed connectSpeed;
        public eConnectSpeed ConnectSpeed
        {
            get { return connectSpeed; }
            set { connectSpeed = value; }
        }
        /// <summary>
        /// The Preferred DNS Server
        /// </summary>
        private ulong preferredDNSServer;
        public ulong PreferredDNSServer
        {
            get { return preferredDNSServer; }
            set { preferredDNSServer = value; }
        }

        /// <summary>
        /// The Alternate DNS Server
        /// </summary>
        private ulong alternateDNSServer;
        public ulong AlternateDNSServer
        {
            get { return alternateDNSServer; }
            set { alternateDNSServer = value; }
        }

        /// <summary>
        /// Ethernet
        /// </summary>
        public EthernetInterfaceCDC()
        {
            // Tags the instance with its interface kind through the inherited property, so
            // base-class code can tell it apart from the protocol-specific Ethernet class below.
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET;

            m_ulIPAddress = 0;
            m_ulSubNetMask = 0;
            m_ulDefaultGateway = 0;

            // The gateway is in use by default and web server communication is forbidden, while
            // maintenance communication and the custom web server option are not.
            m_eUseLineGateway = eCheckState.E_CHECKED;
            maintenancePortNumber = 2537;
            m_eForbidMaintenanceCommunication = eCheckState.E_UNCHECKED;
            m_eForbidWebServerFunctionCommunication = eCheckState.E_CHECKED;
            customWebServerFunctionCommunication = eCheckState.E_UNCHECKED;

            m_bRemoteControlAndMonitor = false;
            m_bRemoteMonitorOnly = false;
            // Starts as true, unlike the remote control and monitor flags, which start as false.
            m_bDisable = true;
            goBackToHomepage = false;
            bValue = true;
            deviceAddress = false;
            minutes = 1;
            deviceAddressName = string.Empty;

            // When no OI type is current, the interval falls back to 5. Otherwise the current type
            // supplies it, so the same constructor can give different defaults depending on which
            // OI type is selected when it runs.
            m_nProcessingInterval = CurrentOITypeHelper.Instance.CurrentOIType == null ? 5 : CurrentOITypeHelper.Instance.CurrentOIType.GetEthernetProcessingInterval();

            m_nPortNo = 80;
            this.defaultShowingPageName = "top.html";
            // Both the address and the DNS settings start as E_STATIC, with both DNS servers at 0
            // and the link speed at 10 Mbps.
            this.eDHCPSetting = WindOINV3.CDC.eDHCPSetting.E_STATIC;
            preferredDNSServer = 0;
            alternateDNSServer = 0;
            dnsServerDHCP = WindOINV3.CDC.eDHCPSetting.E_STATIC;
            connectSpeed = eConnectSpeed.E_10_MBPS;
            showGotoScreenTool = eCheckState.E_UNCHECKED; 
        }

        /// <summary>
        /// The base constructor runs first with the same argument. If the source is null, the
        /// class's own fields keep their language defaults: 0, false, null, the zero enum value and
        /// "top.html" from the initializer. This differs from the parameterless defaults, for
        /// example a port of 0 instead of 80 and a null device address name instead of an empty
        /// one.
        /// </summary>
        public EthernetInterfaceCDC(EthernetInterfaceCDC a_EthernetInterfaceCDC)
            : base(a_EthernetInterfaceCDC)
        {
            if (a_EthernetInterfaceCDC != null)
            {
                m_ulIPAddress = a_EthernetInterfaceCDC.m_ulIPAddress;
                m_ulSubNetMask = a_EthernetInterfaceCDC.m_ulSubNetMask;
                m_ulDefaultGateway = a_EthernetInterfaceCDC.m_ulDefaultGateway;

                m_eUseLineGateway = a_EthernetInterfaceCDC.m_eUseLineGateway;
                this.maintenancePortNumber = a_EthernetInterfaceCDC.MaintenancePortNumber;
                m_eForbidMaintenanceCommunication = a_EthernetInterfaceCDC.m_eForbidMaintenanceCommunication;
                m_eForbidWebServerFunctionCommunication = a_EthernetInterfaceCDC.m_eForbidWebServerFunctionCommunication;
                customWebServerFunctionCommunication = a_EthernetInterfaceCDC.customWebServerFunctionCommunication;

                // The interval is copied rather than computed again, so a copy keeps the source's
                // value even if the current OI type has changed since then.
                m_nProcessingInterval = a_EthernetInterfaceCDC.m_nProcessingInterval;

                m_nPortNo = a_EthernetInterfaceCDC.m_nPortNo;

                m_bRemoteControlAndMonitor = a_EthernetInterfaceCDC.m_bRemoteControlAndMonitor;
                m_bRemoteMonitorOnly = a_EthernetInterfaceCDC.m_bRemoteMonitorOnly;
                m_bDisable = a_EthernetInterfaceCDC.m_bDisable;
                this.goBackToHomepage = a_EthernetInterfaceCDC.goBackToHomepage;
                this.bValue = a_EthernetInterfaceCDC.bValue;
                this.deviceAddress = a_EthernetInterfaceCDC.deviceAddress;
                this.minutes = a_EthernetInterfaceCDC.minutes;
                this.deviceAddressName = a_EthernetInterfaceCDC.deviceAddressName;
                this.eDHCPSetting = a_EthernetInterfaceCDC.eDHCPSetting;
                this.defaultShowingPageName = a_EthernetInterfaceCDC.defaultShowingPageName;
                this.preferredDNSServer = a_EthernetInterfaceCDC.PreferredDNSServer;
                this.alternateDNSServer = a_EthernetInterfaceCDC.AlternateDNSServer;
                this.dnsServerDHCP = a_EthernetInterfaceCDC.DNSServerDHCP;
                this.connectSpeed = a_EthernetInterfaceCDC.connectSpeed;
                this.showGotoScreenTool = a_EthernetInterfaceCDC.showGotoScreenTool;
            }
        }

        /// <summary>
        /// Sends the mapped device address name with the category string "WORD_R_RW" and the flag
        /// true. Because the field is passed by ref, whatever the helper writes back replaces the
        /// stored name.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref this.deviceAddressName, "WORD_R_RW", validateInfo, true);
        }

        //Assignment Construction
        public override object Clone()
        {
            // Every field this class declares is a value type or an immutable string, so changing
            // the clone's own settings never affects the original.
            return new EthernetInterfaceCDC(this);
        }
    }

    /// <summary>
    /// Settings holder for the protocol-specific Ethernet interface: the operation mode, separate
    /// TCP and UDP port numbers, and a device-mapped address paired with a check-state switch.
    /// </summary>
    public class EthernetProtocol1InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Despite its name, this is a plain ulong. The constructor starts it at 0 and the class
        /// does not interpret it further.
        /// </summary>
        private ulong iPAddressOperationMode;
        public ulong IPAddressOperationMode
        {
            get { return iPAddressOperationMode; }
            set { iPAddressOperationMode = value; }
        }

        private eOperationModeType operationMode;
        public eOperationModeType OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol1;
        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol1
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol1; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol1 = value; }
        }

        /// <summary>
        /// This is the only field in this class that is validated. It goes to the helper by ref
        /// under the category "WORD_RW", which is a different category from the general Ethernet
        /// class.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol1;
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol1
        {
            get { return changeIPAddressAndPortNoDeviceProtocol1; }
            set { changeIPAddressAndPortNoDeviceProtocol1 = value; }
        }

        /// <summary>
        /// The TCP port and the UDP port below are stored separately, and both start at 0 in the
        /// parameterless constructor.
        /// </summary>
        private int portNoTCP;
        public int PortNoTCP
        {
            get { return portNoTCP; }
            set { portNoTCP = value; }
        }

        private int portNoUDP;
        public int PortNoUDP
        {
            get { return portNoUDP; }
            set { portNoUDP = value; }
        }
        public EthernetProtocol1InterfaceCDC()
        {
            // Sets its own interface kind, which distinguishes it from EthernetInterfaceCDC. The
            // operation mode starts as a TCP client and the device switch starts unchecked with an
            // empty address.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1;

            operationMode = eOperationModeType.E_TCP_Client;
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol1 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol1 = eCheckState.E_UNCHECKED;

            portNoTCP = 0;
            portNoUDP = 0;
        }

        /// <summary>
        /// The parameter shares the class name, so inside this body that name refers to the source
        /// object. With a null source, the device address stays null rather than empty and the
        /// operation mode takes the zero enum value.
        /// </summary>
        public EthernetProtocol1InterfaceCDC(EthernetProtocol1InterfaceCDC EthernetProtocol1InterfaceCDC)
            : base(EthernetProtocol1InterfaceCDC)
        {
            if (EthernetProtocol1InterfaceCDC != null)
            {
                this.operationMode = EthernetProtocol1InterfaceCDC.operationMode;
                this.iPAddressOperationMode = EthernetProtocol1InterfaceCDC.iPAddressOperationMode;
                this.changeIPAddressAndPortNoDeviceProtocol1 = EthernetProtocol1InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol1;
                this.changeIPAddressAndPortNoDeviceCheckProtocol1 = EthernetProtocol1InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol1;

                this.portNoTCP = EthernetProtocol1InterfaceCDC.PortNoTCP;
                this.portNoUDP = EthernetProtocol1InterfaceCDC.PortNoUDP;
            }
        }

        /// <summary>
        /// Copies through the copy constructor, so the base part is copied by the base constructor
        /// and this class's six fields are copied here.
        /// </summary>
        public override object Clone()
        {
            return new EthernetProtocol1InterfaceCDC(this);
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The helper can overwrite the device address through the ref argument. Any change it
            // makes shows up in the ChangeIPAddressAndPortNoDeviceProtocol1 property afterwards.
            Helper.CheckAndRemoveDeviceAddress(ref this.changeIPAddressAndPortNoDeviceProtocol1, "WORD_RW", validateInfo, true);
        }
    }
}
