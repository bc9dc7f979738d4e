using System;
using WindOINV3.Global;
using GartaVan.NV4Device;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Ethernet Protocol 3 interface class which stores the details of Ethernet Protocol 3 type communication interface.
    /// </summary>
    public class EthernetProtocol3InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Variable to store IPAddress in operation mode
        /// </summary>
        private ulong iPAddressOperationMode;

        /// <summary>
        /// stores Ethernet Protocol 3 Operation Mode Type Details.
        /// </summary>
        private eOperationModeType operationMode;

        /// <summary>
        /// stroes the status of change ipaddress and port number device check box.
        /// </summary>
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol3;

        /// <summary>
        /// stores the change ipaddress and port number device address.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol3;

        /// <summary>
        /// stores the port number for tcp.
        /// </summary>
        private int portNoTCP;

        /// <summary>
        /// stores the port number for udp.
        /// </summary>
        private int portNoUDP;

        /// <summary>
        /// Gets and sets IPAddress in operation mode
        /// </summary>
        public ulong IPAddressOperationMode
        {
            get { return iPAddressOperationMode; }
            set { iPAddressOperationMode = value; }
        }

        /// <summary>
        /// Gets and sets Ethernet Protocol3 Operation Mode Type
        /// </summary>
        public eOperationModeType OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        /// <summary>
        /// Gets or sets change ip address and port number device check box status.
        /// </summary>
        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol3
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol3; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol3 = value; }
        }

        /// <summary>
        /// Gets or sets the change ip address and port device address.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol3
        {
            get { return changeIPAddressAndPortNoDeviceProtocol3; }
            set { changeIPAddressAndPortNoDeviceProtocol3 = value; }
        }

        /// <summary>
        /// Gets or sets the port number for Tcp.
        /// </summary>
        public int PortNoTCP
        {
            get { return portNoTCP; }
            set { portNoTCP = value; }
        }

        /// <summary>
        /// Gets or sets the port number for Udp.
        /// </summary>
        public int PortNoUDP
        {
            get { return portNoUDP; }
            set { portNoUDP = value; }
        }
        /// <summary>
        /// Initialises the Standard Protocol3 Interface Details.
        /// </summary>
        public EthernetProtocol3InterfaceCDC()
        {
            // Marks this object as the Protocol 3 Ethernet interface. A new object starts as a TCP
            // client with zero address and ports, and an empty, unchecked device address.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3;            
            operationMode = eOperationModeType.E_TCP_Client;
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol3 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol3 = eCheckState.E_UNCHECKED;
            portNoTCP = 0;
            portNoUDP = 0;
        }

        /// <summary>
        /// Initialises the interface details as a copy of the passed object.
        /// </summary>
        /// <param name="EthernetProtocol3InterfaceCDC">object to copy</param>
        public EthernetProtocol3InterfaceCDC(EthernetProtocol3InterfaceCDC EthernetProtocol3InterfaceCDC)
            : base(EthernetProtocol3InterfaceCDC)
        {
            // A null source leaves every field here at its type default: a null device string,
            // zero numbers, and each enum's zero value, which need not equal the parameterless
            // defaults.
            if (EthernetProtocol3InterfaceCDC != null)
            {
                operationMode = EthernetProtocol3InterfaceCDC.operationMode;
                iPAddressOperationMode = EthernetProtocol3InterfaceCDC.iPAddressOperationMode;
                changeIPAddressAndPortNoDeviceProtocol3 = EthernetProtocol3InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol3;
                changeIPAddressAndPortNoDeviceCheckProtocol3 = EthernetProtocol3InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol3;
                // The ports are read through plain properties, which return exactly the fields.
                portNoTCP = EthernetProtocol3InterfaceCDC.PortNoTCP;
                portNoUDP = EthernetProtocol3InterfaceCDC.PortNoUDP;
            }
        }

        /// <summary>
        /// Get a copy of this object as System.object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            // All fields are value types or immutable strings, so nothing mutable is shared
            // between this object and its copy.
            return new EthernetProtocol3InterfaceCDC(this);
        }
 
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Only the change address device is checked, with the "WORD_RW" rule. Passing the
            // field by ref lets the helper update it in place. The check box state is not changed
            // here, even if the address is removed.
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol3, "WORD_RW", validateInfo, true);
        }
    }
}
