/*
 * Holds a target's list of communication interface settings, together with an interface type byte,
 * an OI-LINK protocol index and a DHCP setting, and produces deep copies of them. The copy
 * constructor, which Clone uses, rebuilds the list by switching on each element's
 * CommunicationInterfaceType and calling the matching subclass copy constructor. The remaining
 * methods walk the same list. Two of them gather device-address strings for cross reference: one
 * from the Ethernet protocol interfaces and one from the plain Ethernet interface.
 * ValidateDeviceAddress validates the Ethernet-type entries and reports which selectable protocols
 * are in use.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    //◇---------------------------------------------
    /// <summary>
    /// Class is used to store the target communication interface settings.
    /// </summary>
    //◇---------------------------------------------
    public class CommunicationInterface : ICloneable
    {
        //◇---------------------------------------------
        private List<InterfaceBaseCDC> m_arrInterfaceBaseCDC;	// List of communication settings data
        private Byte m_byInterfaceType;						// Select communicate interface type (On-board or optional)
        private Byte m_byOILinkProtocol;					// Select OI-LINK protocol index "0 to 7"
        private eDHCPSetting dhcpSetting;					// DHCP setting
        //◇---------------------------------------------

        /// <summary>
        /// Gets or sets the list of communication settings data.
        /// </summary>
        public List<InterfaceBaseCDC> InterfaceBaseCDC { get => m_arrInterfaceBaseCDC; set => m_arrInterfaceBaseCDC = value; }
        /// <summary>
        /// Gets or sets the Select communicate interface type (On-board or optional).
        /// </summary>
        public Byte InterfaceType { get => m_byInterfaceType; set => m_byInterfaceType = value; }
        /// <summary>
        /// Gets or sets the Select OI-LINK protocol index "0 to 7".
        /// </summary>
        public Byte OILinkProtocol { get => m_byOILinkProtocol; set => m_byOILinkProtocol = value; }

        /// <summary>
        /// Gets or sets the DHCP setting.
        /// </summary>
        public eDHCPSetting DHCPSetting { get => dhcpSetting; set => dhcpSetting = value; }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Constructor of CommunicationInterface
        /// </summary>
        //--------------------------------------------------------------------------
        public CommunicationInterface()
        {
            // A fresh object starts with an empty, non-null list and index 0 for both byte
            // settings. The DHCP setting starts at E_INVALID_DHCP_SETTING.
            m_byInterfaceType = 0;
            m_byOILinkProtocol = 0;
            m_arrInterfaceBaseCDC = new List<InterfaceBaseCDC>();
            dhcpSetting = eDHCPSetting.E_INVALID_DHCP_SETTING;
        }

        /// <summary>
        /// Copy constructor of CommunicationInterface
        /// </summary>
        /// <param name="a_CommunicationInterfaceCDC">CommunicationInterface CDC</param>
        public CommunicationInterface(CommunicationInterface a_CommunicationInterfaceCDC)
        {
            // This constructor does not chain to the parameterless one, so with a null source
            // nothing is copied. Every field then keeps its language default: both bytes are 0,
            // the list is null and dhcpSetting holds the enum's zero value.
            if (a_CommunicationInterfaceCDC != null)
            {
                m_byInterfaceType = a_CommunicationInterfaceCDC.m_byInterfaceType;
                m_byOILinkProtocol = a_CommunicationInterfaceCDC.m_byOILinkProtocol;
                InterfaceBaseCDC eachSerial = null;
                // The field has no initializer and nothing earlier in this constructor sets it, so
                // this check finds null and the else branch creates the list.
                if (m_arrInterfaceBaseCDC != null)
                {
                    m_arrInterfaceBaseCDC.Clear();
                }
                else
                {
                    m_arrInterfaceBaseCDC = new List<InterfaceBaseCDC>();
                }
                // Entries are copied in source order, so each position in the new list matches the
                // same position in the source list.
                foreach (InterfaceBaseCDC eachInterface in a_CommunicationInterfaceCDC.m_arrInterfaceBaseCDC)
                {
                    // The switch trusts CommunicationInterfaceType to agree with the element's
                    // runtime class. Each case casts to the matching subclass and calls that
                    // subclass's copy constructor, and a mismatch between the two would throw
                    // InvalidCastException. An interface type that is to be deep-copied needs its
                    // own case here.
                    switch (eachInterface.CommunicationInterfaceType)
                    {
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                            eachSerial = new OILinkInterfaceCDC((OILinkInterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                            eachSerial = new Serial1InterfaceCDC((Serial1InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                            eachSerial = new Serial2InterfaceCDC((Serial2InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                            eachSerial = new Serial3InterfaceCDC((Serial3InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                            eachSerial = new USBInterfaceCDC((USBInterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                            eachSerial = new USB1InterfaceCDC((USB1InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                            eachSerial = new EthernetInterfaceCDC((EthernetInterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                            eachSerial = new ParallelInterfaceCDC((ParallelInterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                            eachSerial = new EthernetProtocol1InterfaceCDC((EthernetProtocol1InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                            eachSerial = new EthernetProtocol2InterfaceCDC((EthernetProtocol2InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                            eachSerial = new EthernetProtocol3InterfaceCDC((EthernetProtocol3InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                            eachSerial = new EthernetProtocol4InterfaceCDC((EthernetProtocol4InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                            eachSerial = new EthernetProtocol5InterfaceCDC((EthernetProtocol5InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                            eachSerial = new EthernetProtocol6InterfaceCDC((EthernetProtocol6InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                            eachSerial = new EthernetProtocol7InterfaceCDC((EthernetProtocol7InterfaceCDC)eachInterface);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                            eachSerial = new WifiInterfaceCDC((WifiInterfaceCDC)eachInterface);
                            break;
                        default:
                            break;
                    }
                    m_arrInterfaceBaseCDC.Add(eachSerial);
                }
                // The DHCP setting is copied last. InterfaceType and OILinkProtocol were copied
                // above, so at this point all four fields come from the source.
                dhcpSetting = a_CommunicationInterfaceCDC.dhcpSetting;
            }
        }

        /// <summary>
        /// NV-Device: Target connection setting
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Returns a copy built by the copy constructor; because Clone is virtual, a derived
            // class can override it to return its own type.
            return new CommunicationInterface(this);
        }

        /// <summary>
        /// Gets the cross reference information.
        /// </summary>
        /// <returns>Cross reference information.</returns>
        public List<string> GetCrossReferenceInformation()
        {
            // Adds one string for each Ethernet protocol interface (protocols 1 to 7), taken from
            // that interface's ChangeIPAddressAndPortNoDeviceProtocolN value, in list order. All
            // other interface types add nothing, so a list without such entries yields an empty
            // list. Values are added as stored, without filtering.
            List<string> resultList = new List<string>();
            foreach (InterfaceBaseCDC eachInterface in m_arrInterfaceBaseCDC)
            {
                switch (eachInterface.CommunicationInterfaceType)
                {
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                        resultList.Add(((EthernetProtocol1InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol1);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                        resultList.Add(((EthernetProtocol2InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol2);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                        resultList.Add(((EthernetProtocol3InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol3);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                        resultList.Add(((EthernetProtocol4InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol4);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                        resultList.Add(((EthernetProtocol5InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol5);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                        resultList.Add(((EthernetProtocol6InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol6);
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                        resultList.Add(((EthernetProtocol7InterfaceCDC)eachInterface).ChangeIPAddressAndPortNoDeviceProtocol7);
                        break;

                }
            }
            return resultList;
        }

        /// <summary>
        /// Gets the cross reference information for web server.
        /// </summary>
        /// <returns></returns>
        public List<string> GetCrossReferenceInformationForWebServer()
        {
            // Walks the list the same way as GetCrossReferenceInformation, but only plain Ethernet
            // interfaces contribute, each giving its DeviceAddressName. For example, a list
            // holding Serial1, Ethernet and EthernetProtocol1 returns a single entry.
            List<string> resultList = new List<string>();
            foreach (InterfaceBaseCDC eachInterface in this.InterfaceBaseCDC)
            {
                if (eachInterface.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                {
                    resultList.Add(((EthernetInterfaceCDC)eachInterface).DeviceAddressName);
                }
            }
            return resultList;

        }

        /// <summary>
        /// Validate Device address
        /// </summary>
        /// <param name="validateInfo"></param>
        /// <param name="isSubHostCommunicationSet"></param>
        /// <param name="isAnyUserCommunicationSet"></param>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, out bool isSubHostCommunicationSet, out bool isAnyUserCommunicationSet)
        {
            /* Is Extend or any user communication or not protocol */
            isSubHostCommunicationSet = false;
            // Both out flags start false and are only ever set to true inside the loop, so each
            // reports whether any interface uses the protocol in question. An empty list returns
            // both as false.
            isAnyUserCommunicationSet = false;
            foreach (InterfaceBaseCDC eachInterface in m_arrInterfaceBaseCDC)
            {
                // The range test relies on E_COMM_INTERFACE_ETHERNET_PROTOCOL1 to PROTOCOL7 having
                // consecutive numeric values in the enum; any member numbered between them would
                // also be validated.
                var itemType = eachInterface.CommunicationInterfaceType;

                // Validate device addresses of the Ethernet and Ethernet protocol interfaces only.
                if ((itemType >= eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1 && itemType <= eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7) ||
                    itemType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                {
                    // Only these Ethernet-type entries have their device addresses checked, each
                    // through its own ValidateDeviceAddress using the shared validateInfo.
                    eachInterface.ValidateDeviceAddress(validateInfo);
                }

                /* Check is Extend or any user communication  or not */
                switch (eachInterface.SelectableProtocol)
                {
                    // The protocol flags are checked for every interface, not only the Ethernet
                    // ones validated above. For example, a Serial1 entry using user communication
                    // 2 sets isAnyUserCommunicationSet to true even though its addresses were not
                    // validated.
                    case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                        isSubHostCommunicationSet = true;
                        break;
                    // Any of the three user communication protocols sets the same single flag;
                    // other protocols pass through the switch with no effect.
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                        isAnyUserCommunicationSet = true;
                        break;
                }
            }
        }
    }
}
