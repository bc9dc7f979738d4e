/*
 * Holds the settings of one protocol-7 Ethernet communication interface: an operation mode, a
 * 64-bit IP address operation mode value, TCP and UDP port numbers, and a device string with a
 * check state for changing IP address and port by device. The parameterless constructor tags the
 * base class with the protocol-7 interface type and fills in defaults. The copy constructor has
 * InterfaceBaseCDC copy its part first and then copies each local field, and Clone builds on it.
 * ValidateDeviceAddress gives the device string by reference to
 * Helper.CheckAndRemoveDeviceAddress, so the helper may overwrite it.
 */
using System;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    public class EthernetProtocol7InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Starts at 0; the setter stores any value unchanged.
        /// </summary>
        private UInt64 iPAddressOperationMode;
        private eOperationModeType operationMode;
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol7;
        /// <summary>
        /// Starts as string.Empty; the only field ValidateDeviceAddress passes to the helper.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol7;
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

        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol7
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol7; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol7 = value; }
        }

        /// <summary>
        /// Change the IP Address and Port No by Device
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol7
        {
            get { return changeIPAddressAndPortNoDeviceProtocol7; }
            set { changeIPAddressAndPortNoDeviceProtocol7 = value; }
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
        
        public EthernetProtocol7InterfaceCDC()
            : base()
        {
            // This inherited value is what tells the base class part that the object is the
            // protocol-7 Ethernet interface.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7;

            // Defaults: TCP client mode, zero for the operation mode value and both ports, and
            // device change unchecked with an empty device.
            operationMode = eOperationModeType.E_TCP_Client;
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol7 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol7 = eCheckState.E_UNCHECKED;
            portNoTCP = 0;
            portNoUDP = 0;
        }

        public EthernetProtocol7InterfaceCDC(EthernetProtocol7InterfaceCDC EthernetProtocol7InterfaceCDC)
            : base(EthernetProtocol7InterfaceCDC)
        {
            // For a null source the base copy constructor still runs, and these fields stay at CLR
            // defaults (zeros, null string), not at the parameterless constructor's values.
            if (EthernetProtocol7InterfaceCDC != null)
            {
                operationMode = EthernetProtocol7InterfaceCDC.operationMode;
                iPAddressOperationMode = EthernetProtocol7InterfaceCDC.iPAddressOperationMode;
                changeIPAddressAndPortNoDeviceProtocol7 = EthernetProtocol7InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol7;
                changeIPAddressAndPortNoDeviceCheckProtocol7 = EthernetProtocol7InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol7;
                portNoTCP = EthernetProtocol7InterfaceCDC.PortNoTCP;
                portNoUDP = EthernetProtocol7InterfaceCDC.PortNoUDP;
            }
        }
        #endregion
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            // The copy constructor carries over both the base part and the fields here.
            return new EthernetProtocol7InterfaceCDC(this);
        }
        #endregion

        #region Cross reference

        /// <summary>
        /// To validate if any of the devices have invalid address
        /// </summary>
        /// <param name="validateInfo">Contains the objects related to the validity of address</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The ref argument lets the helper change or clear the stored device; "WORD_RW" and
            // true are the same arguments the protocol-4 and protocol-6 classes pass.
            Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol7, "WORD_RW", validateInfo,true);                
        }
        #endregion

    }
}
