/*
 * Holds the settings of one protocol-6 Ethernet communication interface: an operation mode, a
 * 64-bit IP address operation mode value, TCP and UDP port numbers, and a device string with a
 * check state for changing IP address and port by device. The parameterless constructor marks the
 * base class with the protocol-6 interface type and sets defaults. The copy constructor copies the
 * InterfaceBaseCDC part through the base and then each field declared here, and Clone relies on
 * it. ValidateDeviceAddress passes the device string by reference to
 * Helper.CheckAndRemoveDeviceAddress, so the stored value may be replaced.
 */
using System;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    public class EthernetProtocol6InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Starts at 0; any UInt64 is accepted by the property.
        /// </summary>
        private UInt64 iPAddressOperationMode;
        private eOperationModeType operationMode;
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol6;
        /// <summary>
        /// Starts as string.Empty and is the one field that ValidateDeviceAddress checks.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol6;
        private int portNoTCP;
        private int portNoUDP;
        public UInt64 IPAddressOperationMode
        {
            get { return iPAddressOperationMode; }
            set { iPAddressOperationMode = value; }
        }

        public eOperationModeType OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol6
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol6; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol6 = value; }
        }

        /// <summary>
        /// Change the IP Address and Port No by Device
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol6
        {
            get { return changeIPAddressAndPortNoDeviceProtocol6; }
            set { changeIPAddressAndPortNoDeviceProtocol6 = value; }
        }

        public int PortNoTCP
        {
            get { return portNoTCP; }
            set { portNoTCP = value; }
        }
        public int PortNoUDP
        {
            get { return portNoUDP; }
            set { portNoUDP = value; }
        }

        #region Constructor
        
        public EthernetProtocol6InterfaceCDC()
            : base()
        {
            // The inherited interface type is what identifies this object as the protocol-6
            // Ethernet interface.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6;

            // Defaults: TCP client, value 0 for the operation mode value and both ports, and an
            // unchecked, empty device change setting.
            operationMode = eOperationModeType.E_TCP_Client;
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol6 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol6 = eCheckState.E_UNCHECKED;
            portNoTCP = 0;
            portNoUDP = 0;
        }

        public EthernetProtocol6InterfaceCDC(EthernetProtocol6InterfaceCDC EthernetProtocol6InterfaceCDC)
            : base(EthernetProtocol6InterfaceCDC)
        {
            // A null source still reaches the base copy constructor; the fields here then keep
            // their CLR defaults (zeros and a null string) instead of the parameterless
            // constructor's defaults.
            if (EthernetProtocol6InterfaceCDC != null)
            {
                operationMode = EthernetProtocol6InterfaceCDC.operationMode;
                iPAddressOperationMode = EthernetProtocol6InterfaceCDC.iPAddressOperationMode;
                changeIPAddressAndPortNoDeviceProtocol6 = EthernetProtocol6InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol6;
                changeIPAddressAndPortNoDeviceCheckProtocol6 = EthernetProtocol6InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol6;
                portNoTCP = EthernetProtocol6InterfaceCDC.PortNoTCP;
                portNoUDP = EthernetProtocol6InterfaceCDC.PortNoUDP;
            }
        }
        #endregion
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            // Going through the copy constructor copies the base part as well as these fields.
            return new EthernetProtocol6InterfaceCDC(this);
        }
        #endregion

        #region Cross reference

        /// <summary>
        /// To validate if any of the devices have invalid address
        /// </summary>
        /// <param name="validateInfo">Contains the objects related to the validity of address</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Passed by ref so the helper can rewrite or clear the field; the arguments "WORD_RW"
            // and true match the other Ethernet protocol classes.
            Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol6, "WORD_RW", validateInfo,true);                
        }
        #endregion

    }
}
