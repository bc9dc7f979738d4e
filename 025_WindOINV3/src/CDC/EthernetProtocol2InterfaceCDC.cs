using System;
using WindOINV3.Global;
using GartaVan.NV4Device;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Ethernet Protocol 2 interface class which stores the details of Ethernet Protocol 2 type communication interface.
    /// </summary>
    public class EthernetProtocol2InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Variable to store IPAddress in operation mode
        /// </summary>
        private ulong iPAddressOperationMode;

        /// <summary>
        /// stores Ethernet Protocol 2 Operation Mode Type Details.
        /// </summary>
        private eOperationModeType operationMode;

        /// <summary>
        /// stroes the status of change ipaddress and port number device check box.
        /// </summary>
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol2;

        /// <summary>
        /// stores the change ipaddress and port number device address.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol2;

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
        /// Gets and sets Ethernet Protocol2 Operation Mode Type
        /// </summary>
        public eOperationModeType OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        /// <summary>
        /// Gets or sets change ip address and port number device check box status.
        /// </summary>
        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol2
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol2; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol2 = value; }
        }

        /// <summary>
        /// Gets or sets the change ip address and port device address.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol2
        {
            get { return changeIPAddressAndPortNoDeviceProtocol2; }
            set { changeIPAddressAndPortNoDeviceProtocol2 = value; }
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
        /// Initialises the Standard Protocol2 Interface Details.
        /// </summary>
        public EthernetProtocol2InterfaceCDC()
        {
            // Marks this object as the Protocol 2 Ethernet interface. The other defaults are a TCP
            // client, zero address and ports, and no device address with its check box unchecked.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2;
            operationMode = eOperationModeType.E_TCP_Client;            
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol2 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol2 = eCheckState.E_UNCHECKED;
            portNoTCP = 0;
            portNoUDP = 0;
        }

        /// <summary>
        /// Initialises the interface details as a copy of the passed object.
        /// </summary>
        /// <param name="EthernetProtocol2InterfaceCDC">object to copy</param>
        public EthernetProtocol2InterfaceCDC(EthernetProtocol2InterfaceCDC EthernetProtocol2InterfaceCDC)
            : base(EthernetProtocol2InterfaceCDC)
        {
            // With a null source no field is assigned here, so the copy keeps type defaults: a
            // null device string, zero ports and address, and each enum's zero value, which need
            // not match what the parameterless constructor sets.
            if (EthernetProtocol2InterfaceCDC != null)
            {   
                operationMode = EthernetProtocol2InterfaceCDC.operationMode;
                iPAddressOperationMode = EthernetProtocol2InterfaceCDC.iPAddressOperationMode;
                changeIPAddressAndPortNoDeviceProtocol2 = EthernetProtocol2InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol2;
                changeIPAddressAndPortNoDeviceCheckProtocol2 = EthernetProtocol2InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol2;
                // The properties only store and return, so reading them gives the same values as
                // the fields.
                portNoTCP = EthernetProtocol2InterfaceCDC.PortNoTCP;
                portNoUDP = EthernetProtocol2InterfaceCDC.PortNoUDP;
            }
        }

        /// <summary>
        /// Get a copy of this object as System.object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            // Every field is a value type or an immutable string, so the copy shares no state that
            // can change under the original.
            return new EthernetProtocol2InterfaceCDC(this);
        }
 
        /// <summary>
        /// Only the change address device is checked, against the "WORD_RW" rule. The field goes by
        /// ref so the helper can clear or replace it in place. The check state is left as it is
        /// even when the address is removed.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol2, "WORD_RW", validateInfo, true);
        }

    }
}
