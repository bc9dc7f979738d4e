/*
 * Builds the communication-interface section of a printable project-settings report. It reads the
 * configured interfaces from WNVManager.Default.projectSettingCDC and writes localized labels and
 * formatted values into a PrintProjectSettingCDC. The main pass walks every configured interface
 * and dispatches on its type. Serial ports go through GetSerialInterfaceData, which picks a
 * detailed or a Modbus layout by protocol. Ethernet fields are filled inline, Ethernet protocol
 * slots go to GetProtocolData with a zero-based slot index, and USB ports get a Case5 block that
 * SetWifiCase5Str extends with WiFi details when the port is set to wireless. A lighter pass
 * records only each serial port's selected protocol, and the current OI type from
 * CurrentOITypeHelper decides which optional parts appear.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CommonClasses;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;

namespace WindOINV3
{
	public partial class PrintManager
	{

        #region CDC settings
        
        /// <summary>
        /// Group 1.1 ,get todal data of communifaction interface
        /// </summary>
        /// <param name="proSettingCDC"></param>
	    private void GetProSettingCommInterfaceData(PrintProjectSettingCDC proSettingCDC)
	    {
	        // Walks every configured interface once and fills the report block that matches its
	        // type. The section heading is set first, so it is present even when the interface
	        // list is empty.
	        proSettingCDC.CommuInterfaceLabel = XMLResourceManager.Default.GetMLString("WNV_COMMINTERFACE_50");
            
	        // Placeholder before the loop. Every iteration overwrites it before it is read, so the
	        // initial value never reaches the switch.
	        eCommunicationInterfaceType CommunicationInterfaceType = (eCommunicationInterfaceType)(-1);
            // Iterates in list order. USB1 and USB2 both write IsUseWireDefaultGateway, but both
            // copy it from the same Ethernet setting, so the order does not change the result.
            foreach (InterfaceBaseCDC i in WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                CommunicationInterfaceType = i.CommunicationInterfaceType;
                switch (CommunicationInterfaceType)
                {
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1: //SERIAL1(RS232C)
                        {
                            // The cast relies on the type tag matching the concrete class. A
                            // Serial1 tag on any other class throws InvalidCastException and
                            // aborts the whole pass.
                            Serial1InterfaceCDC sendObj1614 = (Serial1InterfaceCDC)i;
                            proSettingCDC.Serial1232Func = sendObj1614.SelectableProtocol;
                            GetSerialInterfaceData(sendObj1614, proSettingCDC, PrintCommunicationInterface.Serial1RS232C);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2://SERIAL2 RS422/RS485(4w)
                        {
                            Serial2InterfaceCDC sendObj1616 = (Serial2InterfaceCDC)i;
                            proSettingCDC.Serial1422Func = sendObj1616.SelectableProtocol;
                            GetSerialInterfaceData(sendObj1616, proSettingCDC, PrintCommunicationInterface.Serial2RS422RS485_4W);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3://SERIAL3 RS485(2w)
                        {
                            //if product exist ControlDevice,Serial485 is hide
                            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                            {
                                // Reached only when the OI type has no control device. Otherwise
                                // Serial1485Func and the Serial3 case blocks are left as they
                                // were, so the report shows no RS485 (2-wire) data.
                                Serial3InterfaceCDC sendObj1618 = (Serial3InterfaceCDC)i;
                                proSettingCDC.Serial1485Func = sendObj1618.SelectableProtocol;
                                GetSerialInterfaceData(sendObj1618, proSettingCDC, PrintCommunicationInterface.Serial3RS485_2W);
                            }
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                        {
                            //get view data
                            EthernetInterfaceCDC in1 = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)];
                            // The Ethernet entry is looked up again by type instead of cast from
                            // the loop variable. The local takes the object held in
                            // proSettingCDC.EthernetCase2, and the lines below fill its fields.
                            PrintProjectSettingCDC.InterfaceTypeCase2 case2Str = proSettingCDC.EthernetCase2;
                            case2Str.InterfaceNameLabel = Helper.GetCommInterfaceName(CommunicationInterfaceType);
                            case2Str.IPSettingLabel = XMLResourceManager.Default.GetMLString("WNV_ETHERNET_IP_SETTINGS_50");
                            case2Str.DHCPSetting = in1.DHCPSetting;
                            // The two radio strings are produced together so the report shows both
                            // DHCP options, with only the one matching DHCPSetting marked. For
                            // example, E_AUTO marks "obtain automatically" and leaves "use the
                            // following address" unmarked.
                            case2Str.DHCPIPStr = GetOutputRadioString(case2Str.DHCPSetting == eDHCPSetting.E_AUTO, "WNV_COMM_INTERFACE_OBTAIN_IP_AUTO_50");
                            case2Str.UseIPStr = GetOutputRadioString(case2Str.DHCPSetting == eDHCPSetting.E_STATIC, "WNV_COMM_INTERFACE_USE_IP_ADDRESS_50");
                            case2Str.IPAddressLabel = RemoveSuffix("WNV_IPADRESS_50");
                            case2Str.IpAddress = GetIPAddressString(in1.IPAddress);
                            case2Str.SubnetMaskLabel = RemoveSuffix("WNV_SUBNETMASK_50");
                            case2Str.SubnetMask = GetIPAddressString(in1.SubNetMask);
                            //Default gateway
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                            {
                                // On OI types with WiFi-over-USB, the gateway label becomes a
                                // checkbox that shows whether the wired gateway is in use. On
                                // other types it is a plain label, because there is no choice to
                                // show.
                                case2Str.DefaultGatewayLabel = GetOutputCheckboxString(in1.IsUseLineGateWay == eCheckState.E_CHECKED, "WNV_DEFAULTGATEWAY_50");
                            }
                            else
                            {
                                case2Str.DefaultGatewayLabel = RemoveSuffix("WNV_DEFAULTGATEWAY_50");
                            }
                            // The gateway address is printed in both branches, even when the
                            // checkbox above is unchecked.
                            case2Str.DefaultGateway = GetIPAddressString(in1.DefaultGateway);
                            case2Str.PortNumberLabel = RemoveSuffix("WNV_HOSTPORT_NO_50");
                            // MaintenancePortNumber is copied as is. SetWifiCase5Str, by contrast,
                            // turns the WiFi port into a string.
                            case2Str.PortNo = in1.MaintenancePortNumber;
                            case2Str.ForbidMaintenenceStr = GetOutputCheckboxString(in1.ForbidMaintenanceCommunication == eCheckState.E_CHECKED, "WNV_FORBIDMAINTENANCE_50");
                            case2Str.DNSLabel = RemoveSuffix("WNV_ETHERNET_DNS_SETTINGS_50");
                            case2Str.DHCPDNSStr = GetOutputRadioString(in1.DNSServerDHCP == eDHCPSetting.E_AUTO, "WNV_ETHERNET_DNS_DHCP_50");
                            case2Str.UseDNSStr = GetOutputRadioString(in1.DNSServerDHCP == eDHCPSetting.E_STATIC, "WNV_ETHERNET_USE_DNS_50");
                            case2Str.PreferDNSLabel = RemoveSuffix("WNV_ETHERNET_PREFERRED_DNS_SERVER_50");
                            case2Str.PreferDNS = GetIPAddressString(in1.PreferredDNSServer);
                            case2Str.AlternateDNSLabel = RemoveSuffix("WNV_ETHERNET_ALTERNATE_DNS_SERVER_50");
                            case2Str.AlternateDNS = GetIPAddressString(in1.AlternateDNSServer);
                            // Only a flag is recorded here. The connect-speed label and both radio
                            // strings are always produced, and the printer uses this flag to
                            // decide whether to show them.
                            case2Str.IsShowConnectSpeedSetting = CurrentOITypeHelper.Instance.CurrentOIType.IsConnectSpeedSetingVisiable();
                            case2Str.ConnectSpeedLabel = RemoveSuffix("WNV_ETHERNET_CONNECT_SPEED_LABEL_50");
                            // Defaults marks the first radio string and FastAutoNegotion marks the
                            // second. Any other ConnectSpeed value leaves both unmarked.
                            case2Str.ConnectSpeedDefault = GetOutputRadioString(in1.ConnectSpeed == eConnectSpeed.Defaults, "WNV_ETHERNET_CONNECT_SPEED_10MBPS_50");
                            case2Str.ConnectSpeedChanged = GetOutputRadioString(in1.ConnectSpeed == eConnectSpeed.FastAutoNegotion, "WNV_ETHERNET_CONNECT_SPEED_100/10MBPS_50");
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                        {
                            // The seven protocol cases differ only in concrete type and slot
                            // index. PROTOCOL1 maps to slot 0, and so on up to PROTOCOL7 at slot
                            // 6. Keep this mapping when adding slots.
                            EthernetProtocol1InterfaceCDC in1 = (EthernetProtocol1InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1)];
                            GetProtocolData(in1, proSettingCDC, 0);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                        {
                            EthernetProtocol2InterfaceCDC in1 = (EthernetProtocol2InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2)];
                            GetProtocolData(in1, proSettingCDC, 1);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                        {
                            EthernetProtocol3InterfaceCDC in1 = (EthernetProtocol3InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3)];
                            GetProtocolData(in1, proSettingCDC, 2);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                        {
                            EthernetProtocol4InterfaceCDC in1 = (EthernetProtocol4InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4)];
                            GetProtocolData(in1, proSettingCDC, 3);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                        {
                            EthernetProtocol5InterfaceCDC in1 = (EthernetProtocol5InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5)];
                            GetProtocolData(in1, proSettingCDC, 4);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                        {
                            EthernetProtocol6InterfaceCDC in1 = (EthernetProtocol6InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6)];
                            GetProtocolData(in1, proSettingCDC, 5);
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                        {
                            EthernetProtocol7InterfaceCDC in1 = (EthernetProtocol7InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7)];
                            GetProtocolData(in1, proSettingCDC, 6);
                            break;
                        }
                    case eCommunicationInterfaceType.USB2:
                        {
                            // Besides its own entry, the USB case reads the Ethernet entry,
                            // because the wired-gateway choice is printed alongside the WiFi
                            // settings. A project with a USB interface but no Ethernet entry
                            // depends on how GetIndexForInterface handles a missing type.
                            USBInterfaceCDC usbInterface = (USBInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.USB2)];
                            EthernetInterfaceCDC in1 = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)];
                            // The raw protocol enum is stored for later decisions, and its display
                            // string goes into the Case5 block below.
                            proSettingCDC.Usb2 = usbInterface.SelectableProtocol;
                            PrintProjectSettingCDC.InterfaceTypeCase5 case5Str = new PrintProjectSettingCDC.InterfaceTypeCase5();
                            case5Str.InterfaceNameLabel = Helper.GetCommInterfaceName(CommunicationInterfaceType);
                            case5Str.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                            case5Str.SelectableProtocol = Helper.GetProtocolString(usbInterface.SelectableProtocol);

                            // WiFi details appear only when the OI type supports WiFi over USB and
                            // this port's protocol is Wireless. For example, a supported model
                            // with the port set to any other protocol prints just the name and
                            // function.
                            proSettingCDC.IsShowWifiInUsb2 = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB() && (usbInterface.SelectableProtocol== eSelectableProtocol.Wireless);
                            // Written by both USB cases from the same Ethernet checkbox, so the
                            // last USB entry processed leaves the same value.
                            proSettingCDC.IsUseWireDefaultGateway = (in1.IsUseLineGateWay == eCheckState.E_CHECKED);
                            if (proSettingCDC.IsShowWifiInUsb2)
                            {
                                
                                // Adds the WiFi fields to the block before it is stored. Without
                                // this call the block carries only the name, function and
                                // protocol.
                                SetWifiCase5Str(case5Str);
                            }
                            // A fresh block is assigned on every pass, so any earlier Usb2Case5 is
                            // replaced rather than merged.
                            proSettingCDC.Usb2Case5 = case5Str;
                            break;
                        }
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                        {
                            // Mirrors the USB2 case but writes the USB1 fields. A change to one
                            // case usually needs the same change in the other.
                            USB1InterfaceCDC usb1Interface = (USB1InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_USB1)];
                            EthernetInterfaceCDC in1 = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)];
                            proSettingCDC.Usb1 = usb1Interface.SelectableProtocol;
                            PrintProjectSettingCDC.InterfaceTypeCase5 case5Str = new PrintProjectSettingCDC.InterfaceTypeCase5();
                            case5Str.InterfaceNameLabel = Helper.GetCommInterfaceName(CommunicationInterfaceType);
                            case5Str.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                            case5Str.SelectableProtocol = Helper.GetProtocolString(usb1Interface.SelectableProtocol);
                            // Uses the same WiFi condition as USB2, so both ports can show WiFi
                            // details if both are set to Wireless.
                            proSettingCDC.IsShowWifiInUsb1 = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB() && (usb1Interface.SelectableProtocol == eSelectableProtocol.Wireless);
                            proSettingCDC.IsUseWireDefaultGateway = (in1.IsUseLineGateWay == eCheckState.E_CHECKED);
                            if (proSettingCDC.IsShowWifiInUsb1)
                            {
                                
                                SetWifiCase5Str(case5Str);
                            }
                            proSettingCDC.Usb1Case5 = case5Str;
                            break;
                        }
                    // Types without a case, including the WiFi entry itself, add nothing here.
                    // WiFi settings are printed only through a USB port set to wireless.
                    default:
                        break;
                }

            }

	        
	    }

        /// <summary>
        /// set wifi interface data
        /// </summary>
        /// <param name="case5Str"></param>
        private void SetWifiCase5Str(PrintProjectSettingCDC.InterfaceTypeCase5 case5Str)
        {
            // Looks up the WiFi entry by type and fills the WiFi part of a USB Case5 block. It is
            // called only after IsShowWifiInUsb1 or IsShowWifiInUsb2 is true, and it assumes a
            // WiFi entry exists in the interface list.
            WifiInterfaceCDC wifiInterface= (WifiInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI)];

            case5Str.WifiSettingLabel = RemoveSuffix("WNV_WIFI_ACCESS_POINT_50");
            case5Str.WifiSSIDLabel = RemoveSuffix("WNV_WIFI_NETWORK_SSID_50");
            case5Str.WifiSSID = wifiInterface.SSID;
            case5Str.WifiSecurityLabel = RemoveSuffix("WNV_WIFI_SECURITY_TYPE_50");
            // The security value is a fixed localized string, not a value read from the WiFi
            // interface, so every report shows the same security method.
            case5Str.WifiSecurity = RemoveSuffix("WNV_WIFI_SECURITY_METHOD_50");
            case5Str.WifiPasswordLabel = RemoveSuffix("WNV_WIFI_PASSWROD_50");
            // The SSID and password are copied unformatted into the print data, so the printed
            // report shows the stored password as entered.
            case5Str.WifiPassword = wifiInterface.WifiPassword;

            case5Str.WifiIPSettingLabel = RemoveSuffix("WNV_ETHERNET_IP_SETTINGS_50");
            case5Str.WifiIPLabel = RemoveSuffix("WNV_IPADRESS_50");
            // The IP address and subnet mask are first converted from network byte order and then
            // formatted. The gateway below goes through GetIPAddressString instead, so the three
            // addresses take two different formatting paths.
            case5Str.WifiIP = Helper.GetAddressStringFromBytes(Helper.GetAddressFromNetworkbyte(wifiInterface.IPAddress));
            case5Str.WifiSubmaskLabel = RemoveSuffix("WNV_SUBNETMASK_50");
            case5Str.WifiSubmask = Helper.GetAddressStringFromBytes(Helper.GetAddressFromNetworkbyte(wifiInterface.SubNetMask));
            case5Str.WifidefaultGatewayLabel = RemoveSuffix("WNV_DEFAULTGATEWAY_50");
            case5Str.WifiDefaultGateway = GetIPAddressString(wifiInterface.DefaultGateway);
            case5Str.WifiPortLabel = RemoveSuffix("WNV_MAINTENANCE_PORT_NUMBER_50");
            // The port is turned into a string here, while the Ethernet block keeps
            // MaintenancePortNumber unconverted.
            case5Str.WifiPort = wifiInterface.MaintenancePortNumber.ToString();
            case5Str.WifiForbidMaintenance = GetOutputCheckboxString(wifiInterface.ForbidMaintenanceCommunication == eCheckState.E_CHECKED, "WNV_FORBIDMAINTENANCE_50");
         
        }


        /// <summary>
        /// Group 1.2 ,get communifaction interface for project setting
        /// </summary>
        /// <param name="proSettingCDC"></param>
        private void GetProSettingCommInterfaceComData(PrintProjectSettingCDC proSettingCDC)
        {
            // Records only the selected protocol of each serial port, without building any case
            // blocks. Unlike the main pass, it does not skip Serial3 when a control device is
            // enabled.
            List<InterfaceBaseCDC> baseList1614 = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Where(u => u.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1).ToList();
            // If the list holds more than one entry of the type, the first one wins. With no
            // entry, the port is reported as PLC_LINK.
            proSettingCDC.Serial1232Func = (baseList1614.Count > 0) ? (((Serial1InterfaceCDC)baseList1614[0]).SelectableProtocol) : (eSelectableProtocol.PLC_LINK);

            List<InterfaceBaseCDC> baseList1616 = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Where(u => u.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2).ToList();
            proSettingCDC.Serial1422Func = (baseList1616.Count > 0) ? (((Serial2InterfaceCDC)baseList1616[0]).SelectableProtocol) : (eSelectableProtocol.PLC_LINK);

            List<InterfaceBaseCDC> baseList1618 = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Where(u => u.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3).ToList();
            proSettingCDC.Serial1485Func = (baseList1618.Count > 0) ? (((Serial3InterfaceCDC)baseList1618[0]).SelectableProtocol) : (eSelectableProtocol.PLC_LINK);

        }


        /// <summary>
        /// get serialInterface type data
        /// </summary>
        /// <param name="Interface"></param>
        /// <param name="projectCDC"></param>
        /// <param name="serial"></param>
        private void GetSerialInterfaceData(InterfaceBaseCDC Interface, PrintProjectSettingCDC projectCDC, PrintCommunicationInterface serial)
        {
            // Three default instances are created so that the two serial objects not selected
            // below are never null. Only the one matching the serial argument is replaced by the
            // cast Interface.
            Serial1InterfaceCDC serial1 = new Serial1InterfaceCDC();
            Serial2InterfaceCDC serial2 = new Serial2InterfaceCDC();
            Serial3InterfaceCDC serial3 = new Serial3InterfaceCDC();

            // The protocol is read from the base type before any cast, so the layout choice below
            // does not depend on which serial object is selected.
            eSelectableProtocol protocol = Interface.SelectableProtocol;
            // The serial argument has to match the concrete type of Interface, or the cast throws.
            // If serial is none of the three values, no cast happens and nothing is assigned to
            // projectCDC.
            if (serial == PrintCommunicationInterface.Serial1RS232C)
            {
                serial1 = (Serial1InterfaceCDC)Interface;
            }
            else if (serial == PrintCommunicationInterface.Serial2RS422RS485_4W)
            {
                serial2 = (Serial2InterfaceCDC)Interface;
            }
            else if (serial == PrintCommunicationInterface.Serial3RS485_2W)
            {
                serial3 = (Serial3InterfaceCDC)Interface;
            }
            // The protocol picks the layout. The listed general protocols get a full Case1 block,
            // Modbus gets a reduced Case4 block, and any other protocol produces no block, leaving
            // the port's case fields untouched.
            switch (protocol)
            {

                // These protocols all share the full serial layout: baud rate, data bits, stop
                // bits, parity, flow control and physical interface.
                case eSelectableProtocol.Computer_Link:
                case eSelectableProtocol.PLC_LINK:
                case eSelectableProtocol.Slave:
                case eSelectableProtocol.E_PROTOCOL_NA:
                case eSelectableProtocol.MewTowerProtocol:
                case eSelectableProtocol.MonitorDisplay:
                case eSelectableProtocol.E_PROTOCOL_PRINTER:
                case eSelectableProtocol.BarcodeReader:
                    {
                        // The interface name comes from Helper.GetCommInterfaceName. The Modbus
                        // branch instead asks the current OI type for the port name.
                        PrintProjectSettingCDC.InterfaceTypeCase1 case1Str = new PrintProjectSettingCDC.InterfaceTypeCase1();
                        case1Str.InterfaceNameLabel = Helper.GetCommInterfaceName(Interface.CommunicationInterfaceType);
                        case1Str.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                        case1Str.SelectableProtocol = Helper.GetProtocolString(protocol);
                        case1Str.BaudRateLabel = RemoveSuffix("WNV_BAUDRATE_50");
                        case1Str.BitRateLabel = RemoveSuffix("WNV_DATABITS_50");
                        case1Str.StopBitLabel = RemoveSuffix("WNV_STOPBITS_50");
                        
                        // The block is stored on projectCDC before its value fields are filled.
                        // The fields are then set on that same block instance.
                        if (serial == PrintCommunicationInterface.Serial1RS232C)
                        {
                            projectCDC.Serial1232Case1 = case1Str;
                            // Baud rate, data bits and stop bits store the enum's underlying
                            // integer value. Parity, flow control and port go through Helper
                            // string conversions.
                            case1Str.BaudRate = (int)serial1.BaudRate;
                            case1Str.BitRate = (int)serial1.BitRate;
                            case1Str.StopBit = (int)serial1.StopBit;
                            case1Str.ParityBit = Helper.GetStringForParity(serial1.ParityBit);
                            case1Str.FlowControl = Helper.GetStringForFlowControl(serial1.FlowControl);
                            case1Str.SerialInterface = Helper.GetStringForSerialInterface(serial1.Port);

                        }
                        else if (serial == PrintCommunicationInterface.Serial2RS422RS485_4W)
                        {
                            projectCDC.Serial1422Case1 = case1Str;
                            case1Str.BaudRate = (int)serial2.BaudRate;
                            case1Str.BitRate = (int)serial2.BitRate;
                            case1Str.StopBit = (int)serial2.StopBit;
                            case1Str.ParityBit = Helper.GetStringForParity(serial2.ParityBit);
                            case1Str.FlowControl = Helper.GetStringForFlowControl(serial2.FlowControl);
                            case1Str.SerialInterface = Helper.GetStringForSerialInterface(serial2.Port);
                        }
                        else if (serial == PrintCommunicationInterface.Serial3RS485_2W)
                        {
                            projectCDC.Serial1485Case1 = case1Str;
                            case1Str.BaudRate = (int)serial3.BaudRate;
                            case1Str.BitRate = (int)serial3.BitRate;
                            case1Str.StopBit = (int)serial3.StopBit;
                            case1Str.ParityBit = Helper.GetStringForParity(serial3.ParityBit);
                            case1Str.FlowControl = Helper.GetStringForFlowControl(serial3.FlowControl);
                            case1Str.SerialInterface = Helper.GetStringForSerialInterface(serial3.Port);
                        }

                        // These labels are set after the port-specific branch, so every Case1
                        // block gets them whichever port it belongs to.
                        case1Str.ParityLabel = RemoveSuffix("WNV_PARITY_50");
                        case1Str.FlowControlLabel = RemoveSuffix("WNV_FLOWCONTROL_50");
                        case1Str.SerialInterfaceLabel = RemoveSuffix("WNV_SERIALINTERFACE_50");
                        // RS232C is detected by comparing the resolved interface name with two
                        // literal names. If GetCommInterfaceName ever returns different text,
                        // IsSerial232 becomes false even for an RS232C port.
                        case1Str.IsSerial232 = case1Str.InterfaceNameLabel == "SERIAL1(RS232C)" || case1Str.InterfaceNameLabel == "COM2(RS232C)";
                        break;
                    }
                // Modbus protocols get a reduced layout that carries only the protocol and the
                // baud rate, with no data bits, parity or flow settings.
                case eSelectableProtocol.Modbus_ASCII:
                case eSelectableProtocol.Modbus_RTU:
                    {
                        // This block's interface name is set per port below, because it comes from
                        // the OI type rather than from the interface type.
                        PrintProjectSettingCDC.InterfaceTypeCase4 case4Str = new PrintProjectSettingCDC.InterfaceTypeCase4();
                        case4Str.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                        case4Str.SelectableProtocol = Helper.GetProtocolString(protocol);
                        case4Str.BaudRateLabel = RemoveSuffix("WNV_BAUDRATE_50");

                        // Each branch fills the port name and baud rate and then stores the block
                        // in that port's Case4 field. Serial1 goes to Serial1232Case4, Serial2 to
                        // Serial1422Case4 and Serial3 to Serial1485Case4.
                        if (serial == PrintCommunicationInterface.Serial1RS232C)
                        {
                            // The OI type supplies the port's display name, so the same physical
                            // port can print under a different name on different models.
                            case4Str.InterfaceNameLabel = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial1Name();
                            case4Str.BaudRate = (int)serial1.BaudRate;
                            projectCDC.Serial1232Case4 = case4Str;
                        }
                        else if (serial == PrintCommunicationInterface.Serial2RS422RS485_4W)
                        {
                            case4Str.InterfaceNameLabel = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial2Name();
                            case4Str.BaudRate = (int)serial2.BaudRate;
                            projectCDC.Serial1422Case4 = case4Str;
                        }
                        else if (serial == PrintCommunicationInterface.Serial3RS485_2W)
                        {
                            case4Str.InterfaceNameLabel = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial3Name();
                            case4Str.BaudRate = (int)serial3.BaudRate;
                            projectCDC.Serial1485Case4 = case4Str;
                        }

                        // The Case1 field for this port is not cleared, so any earlier Case1 block
                        // stays on projectCDC beside the new Case4 block.
                        break;
                    }
            }
        }

        #endregion
	}
}
