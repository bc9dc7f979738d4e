/*
 * Holds the settings of one protocol-4 Ethernet communication interface: an operation mode, a
 * 64-bit IP address operation mode value, TCP and UDP port numbers, and a device string with a
 * check state for changing IP address and port by device. The default constructor stamps the
 * interface type on the base class and sets defaults. The copy constructor lets InterfaceBaseCDC
 * copy its own part first and then copies every field declared here, and Clone builds through it.
 * ValidateDeviceAddress hands the device string by reference to
 * Helper.CheckAndRemoveDeviceAddress, which may therefore rewrite the stored value.
 */
using System;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    public class EthernetProtocol4InterfaceCDC : InterfaceBaseCDC
    {
        /// <summary>
        /// Starts at 0 in the default constructor; the property checks no range.
        /// </summary>
        private UInt64 iPAddressOperationMode;
        private eOperationModeType operationMode;
        private eCheckState changeIPAddressAndPortNoDeviceCheckProtocol4;
        /// <summary>
        /// Starts as string.Empty and is the only field ValidateDeviceAddress works on.
        /// </summary>
        private string changeIPAddressAndPortNoDeviceProtocol4;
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

        public eCheckState ChangeIPAddressAndPortNoDeviceCheckProtocol4
        {
            get { return changeIPAddressAndPortNoDeviceCheckProtocol4; }
            set { changeIPAddressAndPortNoDeviceCheckProtocol4 = value; }
        }

        /// <summary>
        /// Change the IP Address and Port No by Device
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ChangeIPAddressAndPortNoDeviceProtocol4
        {
            get { return changeIPAddressAndPortNoDeviceProtocol4; }
            set { changeIPAddressAndPortNoDeviceProtocol4 = value; }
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

        public EthernetProtocol4InterfaceCDC()
            : base()
        {
            // Set through the inherited property so the base class part reports this object as the
            // protocol-4 Ethernet interface.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4;

            // Defaults: TCP client mode, the operation mode value and both ports at 0, and device
            // change unchecked with no device.
            operationMode = eOperationModeType.E_TCP_Client;
            iPAddressOperationMode = 0;
            changeIPAddressAndPortNoDeviceProtocol4 = string.Empty;
            changeIPAddressAndPortNoDeviceCheckProtocol4 = eCheckState.E_UNCHECKED;
            portNoTCP = 0;
            portNoUDP = 0;
        }

        public EthernetProtocol4InterfaceCDC(EthernetProtocol4InterfaceCDC EthernetProtocol4InterfaceCDC)
            : base(EthernetProtocol4InterfaceCDC)
        {
            // With a null source the base copy constructor still runs, and these fields keep their
            // CLR defaults (zero values and a null string), not the defaults the parameterless
            // constructor sets.
            if (EthernetProtocol4InterfaceCDC != null)
            {
                operationMode = EthernetProtocol4InterfaceCDC.operationMode;
                iPAddressOperationMode = EthernetProtocol4InterfaceCDC.iPAddressOperationMode;
                changeIPAddressAndPortNoDeviceProtocol4 = EthernetProtocol4InterfaceCDC.changeIPAddressAndPortNoDeviceProtocol4;
                changeIPAddressAndPortNoDeviceCheckProtocol4 = EthernetProtocol4InterfaceCDC.changeIPAddressAndPortNoDeviceCheckProtocol4;
                portNoTCP = EthernetProtocol4InterfaceCDC.PortNoTCP;
                portNoUDP = EthernetProtocol4InterfaceCDC.PortNoUDP;
            }
        }

        #endregion
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            // Building through the copy constructor gives the clone both the base part and these
            // fields.
            return new EthernetProtocol4InterfaceCDC(this);
        }
        #endregion

        #region Cross reference

        /// <summary>
        /// To validate if any of the devices have invalid address
        /// </summary>
        /// <param name="validateInfo">Contains the objects related to the validity of address</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The field goes by ref so the helper can change or clear it in place; this class
            // passes "WORD_RW" and true, while RecipeBlockCDC passes "WORD_R_RW" and false.
            Helper.CheckAndRemoveDeviceAddress(ref changeIPAddressAndPortNoDeviceProtocol4, "WORD_RW", validateInfo,true);                
        }
        #endregion

    }
}
