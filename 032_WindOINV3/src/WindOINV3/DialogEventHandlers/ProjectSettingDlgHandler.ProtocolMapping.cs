/*
 * Maps the communication interfaces in the project settings dialog to their settings. These
 * interfaces are serial 1 to 3, OI link, Ethernet, Ethernet protocol slots 1 to 7, USB, USB1 and
 * parallel, and the settings are flow control, port, protocol and default stop bit. The methods
 * also fill the Ethernet and Wi-Fi controls from stored data. Most writes go to the handler's
 * local working copies (objLocalInterfaceCOM1-3, objLocalEthernetInterface, the
 * objLocalEthernetProtocolInterface array, USB, USB1, parallel), while the OI link flow control
 * and some mobile-tablet reads go straight to the projectSettingCDC interface list. SetProtocol
 * stores the new protocol and then refreshes the printer tab, the OI link master/slave control and
 * the slave numbers from the combined state of all local copies.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Summary description for ProyectSettingDlgHandler.
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Sets the flow control
        /// </summary>
        /// <param name="a_eCommInterface">communication interface type</param>
        /// <param name="a_iListIndex">selected list index</param>
        /// <param name="a_eFlowControl">selected flow control</param>
        public void SetFlowControl(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, eFlowControl a_eFlowControl)
        {
            // The guard only rejects an index at or past the end of the interface list; it runs
            // before the switch, so even the serial cases, which never use the index, return early
            // on such an index.
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                // Invalid list index
                return;
            }

            switch (a_eCommInterface)
            {
                // Only the OI link case writes into the shared project list entry itself, and the
                // cast requires that entry to be an OILinkInterfaceCDC, otherwise an
                // InvalidCastException is thrown.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    ((OILinkInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).FlowControl = a_eFlowControl;
                    break;

                // Serial cases change the dialog's local working copy for that port, not the list
                // entry at a_iListIndex.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    this.objLocalInterfaceCOM1.FlowControl = a_eFlowControl;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    this.objLocalInterfaceCOM2.FlowControl = a_eFlowControl;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    this.objLocalInterfaceCOM3.FlowControl = a_eFlowControl;
                    break;

                // Ethernet, USB, parallel and other interface types have no flow control here and
                // are left unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the port of the serial interface
        /// </summary>
        /// <param name="a_eCommInterface">communication interface type</param>
        /// <param name="a_iListIndex">selected list index</param>
        /// <param name="a_eSerialInterface">selected serial interface</param>
        public void SetSerialInterface(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, ePort a_eSerialInterface)
        {
            // Same index guard as SetFlowControl: an index at or past the list count makes the
            // call a no-op for every interface type.
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                // Invalid list index
                return;
            }

            // Only serial 1 to 3 carry a port setting; OI link and every other type fall through
            // to the default and are ignored.
            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    this.objLocalInterfaceCOM1.Port = a_eSerialInterface;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    this.objLocalInterfaceCOM2.Port = a_eSerialInterface;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    this.objLocalInterfaceCOM3.Port = a_eSerialInterface;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Updates the controls for ethernet interface
        /// </summary>
        /// <param name="a_iListSelectedRowIndex">selected list index</param>
        private void UpdateControlsForEthernetInterface(int a_iListSelectedRowIndex)
        {
            // Starting from the invalid type means an out-of-range row index leaves every control
            // untouched.
            var communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                communicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;

                // The first test is already implied by the second, so only an Ethernet entry at
                // this row fills the Ethernet controls.
                if (communicationInterfaceType != eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID && communicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                {
                    // Update Gateway checkbox control
                    this.projectSettingDialog.checkboxGateway.Checked = this.objLocalEthernetInterface.IsUseLineGateWay == eCheckState.E_CHECKED;

                    // Update IP address controls
                    this.projectSettingDialog.ipAddress.SetAddressBytes(Helper.GetAddressFromNetworkbyte(this.objLocalEthernetInterface.IpAddress));
                    // Each stored address is passed through Helper.GetAddressFromNetworkbyte to
                    // produce the bytes that SetAddressBytes expects for the address control.
                    this.projectSettingDialog.ipSubnetMast.SetAddressBytes(Helper.GetAddressFromNetworkbyte(this.objLocalEthernetInterface.SubnetMask));
                    this.projectSettingDialog.ipDefaultGateway.SetAddressBytes(Helper.GetAddressFromNetworkbyte(this.objLocalEthernetInterface.DefaultGateway));
                    this.projectSettingDialog.ipAlternateDNSServer.SetAddressBytes(Helper.GetAddressFromNetworkbyte(this.objLocalEthernetInterface.AlternateDNSServer));
                    this.projectSettingDialog.ipPreferredDNSServer.SetAddressBytes(Helper.GetAddressFromNetworkbyte(this.objLocalEthernetInterface.PreferredDNSServer));
                    this.projectSettingDialog.inputMaintenancePortNumber.Value = this.objLocalEthernetInterface.MaintenancePortNumber;
                    // The checkbox is checked only for E_CHECKED; any other check state clears it.
                    if (this.objLocalEthernetInterface.ForbidMaintenanceCommunication == eCheckState.E_CHECKED)
                    {
                        this.projectSettingDialog.chkForbidMaintenence.Checked = true;
                    }
                    else
                    {
                        this.projectSettingDialog.chkForbidMaintenence.Checked = false;
                    }

                    //Remove CheckedChanged events for below handler functions as this is
                    //triggering the events rdIPAddressAuto_CheckedChanged and rdUseIPAddress_CheckedChanged
                    //from ProjectSettingDialog.cs, and results in inconsistent state for controls
                    //refer DefectID: 5623
                    this.projectSettingDialog.rdIPAddressAuto.CheckedChanged -= new EventHandler(this.rdUseIPAddress_CheckedChanged);
                    // Removal with a new delegate still detaches the existing handler because
                    // delegate equality compares target and method; the same handler is attached
                    // to both radio buttons.
                    this.projectSettingDialog.rdUseIPAddress.CheckedChanged -= new EventHandler(this.rdUseIPAddress_CheckedChanged);

                    // Update IP radio buttons, before the show/hide
                    if (this.objLocalEthernetInterface.DHCPSetting == eDHCPSetting.E_AUTO)
                    {
                        // When DHCPSetting is E_AUTO, the rdUseIPAddress button is checked, and
                        // the default gateway field is enabled only when IsUseLineGateWay is
                        // E_CHECKED.
                        this.projectSettingDialog.rdUseIPAddress.Checked = true;
                       
                        this.projectSettingDialog.ipDefaultGateway.Enabled =
                           (this.objLocalEthernetInterface.IsUseLineGateWay == eCheckState.E_CHECKED) ? true : false;

                    }
                    else
                    {
                        
                        // Any DHCPSetting other than E_AUTO checks rdIPAddressAuto and disables
                        // the gateway checkbox and gateway field; the gateway checkbox is forced
                        // to checked, overriding the value set from IsUseLineGateWay above.
                        this.projectSettingDialog.rdIPAddressAuto.Checked = true;

                         this.projectSettingDialog.checkboxGateway.Enabled = false;
                        this.projectSettingDialog.checkboxGateway.Checked = true;
                        this.projectSettingDialog.ipDefaultGateway.Enabled = false;

                    }
                    //Add events back after check completed
                    this.projectSettingDialog.rdIPAddressAuto.CheckedChanged += new EventHandler(this.rdUseIPAddress_CheckedChanged);
                    // The handlers are re-attached only after both radio states are set, so these
                    // programmatic changes never reach the handler. Because each call removes
                    // before it adds, repeated calls leave exactly one subscription per button.
                    this.projectSettingDialog.rdUseIPAddress.CheckedChanged += new EventHandler(this.rdUseIPAddress_CheckedChanged);

                    
                    // Update DNS IP radio buttons
                    this.projectSettingDialog.rdDNSIPAddressAuto.Enabled = !this.projectSettingDialog.rdUseIPAddress.Checked;
                    // Example: with DHCPSetting E_AUTO, rdUseIPAddress is checked, so
                    // rdDNSIPAddressAuto is disabled and therefore unchecked whatever
                    // DNSServerDHCP holds.
                    this.projectSettingDialog.rdDNSIPAddressAuto.Checked = (this.projectSettingDialog.rdDNSIPAddressAuto.Enabled) &&
                                                                            (this.objLocalEthernetInterface.DNSServerDHCP == eDHCPSetting.E_STATIC);

                    // rdUseDNSIPAddress.Enabled is not set in this method, so this result depends
                    // on whatever enabled state other code left on that button.
                    this.projectSettingDialog.rdUseDNSIPAddress.Checked = (this.projectSettingDialog.rdUseDNSIPAddress.Enabled) &&
                                                                            (this.objLocalEthernetInterface.DNSServerDHCP == eDHCPSetting.E_AUTO);

                    // Update Ethernet IP controls
                    this.ShowHideIPAddressControls(this.projectSettingDialog.rdUseIPAddress.Checked);


                    // Update connect speed radio buttons
                    this.projectSettingDialog.rdConnectSpeedDefault.Checked = (this.objLocalEthernetInterface.ConnectSpeed == eConnectSpeed.DEFAULT);
                    // A ConnectSpeed that is neither DEFAULT nor CHANGED leaves both speed radio
                    // buttons unchecked.
                    this.projectSettingDialog.rdConnectSpeedChanged.Checked = (this.objLocalEthernetInterface.ConnectSpeed == eConnectSpeed.CHANGED);
                }
            }
        }

        /// <summary>
        /// Method will load wifi details for Wifi Interface user control 
        /// Data wil be retreived from CDC classes
        /// </summary>
        private void LoadWifiControlsData()
        {
            // Missing Wi-Fi data for either USB port is replaced by a new default WifiInterfaceCDC
            // and stored back in the field, so the fills below and later reads use that same
            // object.
            if (wifiDataUSBA == null)
            {
                wifiDataUSBA = new WifiInterfaceCDC();
            }
            if (wifiDataUSBB == null)
            {
                wifiDataUSBB = new WifiInterfaceCDC();
            }
            // USB A and USB B are filled with the identical field-to-control mapping: SSID,
            // password, three addresses, port and the forbid-maintenance flag.
            this.projectSettingDialog.wifiControlForUSBA.txtWifiSSID.Text = wifiDataUSBA.SSID;
            this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword.Text = wifiDataUSBA.WifiPassword;
            projectSettingDialog.wifiControlForUSBA.ipWifiIP.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBA.IPAddress));
            projectSettingDialog.wifiControlForUSBA.ipWifiSubnet.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBA.SubNetMask));
            projectSettingDialog.wifiControlForUSBA.ipWifiGateway.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBA.DefaultGateway));
            projectSettingDialog.wifiControlForUSBA.inputWifiPort.Value = wifiDataUSBA.MaintenancePortNumber;
            // The forbid-maintenance checkbox is checked only when the stored state is E_CHECKED.
            projectSettingDialog.wifiControlForUSBA.chkWifiForbidMaintenance.Checked = wifiDataUSBA.ForbidMaintenanceCommunication == eCheckState.E_CHECKED;

            // Same mapping as the USB A block, reading from wifiDataUSBB into the USB B control.
            this.projectSettingDialog.wifiControlForUSBB.txtWifiSSID.Text = wifiDataUSBB.SSID;
            this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword.Text = wifiDataUSBB.WifiPassword;
            projectSettingDialog.wifiControlForUSBB.ipWifiIP.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBB.IPAddress));
            projectSettingDialog.wifiControlForUSBB.ipWifiSubnet.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBB.SubNetMask));
            projectSettingDialog.wifiControlForUSBB.ipWifiGateway.SetAddressBytes(Helper.GetAddressFromNetworkbyte(wifiDataUSBB.DefaultGateway));
            projectSettingDialog.wifiControlForUSBB.inputWifiPort.Value = wifiDataUSBB.MaintenancePortNumber;
            projectSettingDialog.wifiControlForUSBB.chkWifiForbidMaintenance.Checked = wifiDataUSBB.ForbidMaintenanceCommunication == eCheckState.E_CHECKED;

        }
        /// <summary>
        /// Gets the selected protocol index
        /// </summary>
        /// <param name="a_eCommInterface">communication interface type</param>
        /// <param name="a_iListIndex">selected list index</param>
        /// <returns>protocol index</returns>
        public eSelectableProtocol GetProtocol(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            // E_PROTOCOL_NA is what callers get for an out-of-range index and for any interface
            // type without a case below, including OI link.
            eSelectableProtocol protocol = eSelectableProtocol.E_PROTOCOL_NA;
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                // Invalid list index
                return protocol;
            }

            switch (a_eCommInterface)
            {

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // Each case follows one rule. For the MobileTablet actor, while that
                    // interface's selected flag is false, the protocol comes from the project list
                    // entry at the index, which must be of the matching CDC type for the cast.
                    // Otherwise it comes from the dialog's local working copy.
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsSerial1CommSelected)
                    {
                        protocol = ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        // Non-tablet actors, or a tablet whose serial 1 flag is set, read the
                        // local COM1 copy that SetProtocol writes.
                        protocol = this.objLocalInterfaceCOM1.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsSerial2CommSelected)
                    {
                        protocol = ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalInterfaceCOM2.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsSerial3CommSelected)
                    {
                        protocol = ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalInterfaceCOM3.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetCommSelected)
                    {
                        protocol = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetInterface.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol1Selected)
                    {
                        protocol = ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        // Ethernet protocol slots are numbered from 1 but the local array is
                        // zero-based, so PROTOCOL1 reads index 0 and, for example, PROTOCOL3 reads
                        // index 2.
                        protocol = this.objLocalEthernetProtocolInterface[0].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol2Selected)
                    {
                        protocol = ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[1].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol3Selected)
                    {
                        protocol = ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[2].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol4Selected)
                    {
                        protocol = ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[3].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol5Selected)
                    {
                        protocol = ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[4].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol6Selected)
                    {
                        protocol = ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[5].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsEthernetProtocol7Selected)
                    {
                        protocol = ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalEthernetProtocolInterface[6].Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsUSBCommSelected)
                    {
                        protocol = ((USBInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        // The USB and USB1 cases use separate selected flags and separate local
                        // copies.
                        protocol = this.objLocalInterfaceUSB.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsUSB1CommSelected)
                    {
                        protocol = ((USB1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        protocol = this.objLocalInterfaceUSB1.Protocol;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    if (projectSettingCDC.eActor == eActor.MobileTablet && !IsParallelCommSelected)
                    {
                        protocol = ((ParallelInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).SelectableProtocol;
                    }
                    else
                    {
                        // Parallel follows the same tablet-versus-local rule as the other
                        // interfaces.
                        protocol = this.objLocalParallel.Protocol;
                    }

                    break;

                default:
                    // The early return gives the same result as falling out of the switch: the NA
                    // default.
                    return protocol;
            }

            return protocol;
        }

        /// <summary>
        /// Overloaded -Sets the selected protocol index
        /// </summary>
        /// <param name="eCommInterface">communication interface type</param>
        /// <param name="objInterfaceBaseCDC">object of InterfaceBaseCDC</param>
        /// <param name="eSelectableProtocol">protocol</param>
        private void SetProtocol(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eSelectableProtocol)
        {
            // Set only for serial 1 to 3, and only when the new protocol differs from the one
            // already stored; it is passed to the OI link control below.
            bool isporotocolchanged = false;
            // Set only when the USB1 protocol actually changes and the current OI type does not
            // support Wi-Fi over USB; it drives the printer tab reset below.
            bool isUSBChanged = false;

            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:

                    // The comparison must happen before the assignment below, or the change would
                    // never be detected.
                    if (objLocalInterfaceCOM1.Protocol != eSelectableProtocol)
                    {
                        isporotocolchanged = true;
                    }
                    this.objLocalInterfaceCOM1.Protocol = eSelectableProtocol;
                    // InterfaceType is stored alongside the protocol in every case, so each local
                    // copy records which interface it belongs to.
                    this.objLocalInterfaceCOM1.InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    if (objLocalInterfaceCOM2.Protocol != eSelectableProtocol)
                    {
                        isporotocolchanged = true;
                    }
                    this.objLocalInterfaceCOM2.Protocol = eSelectableProtocol;
                    this.objLocalInterfaceCOM2.InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    if (objLocalInterfaceCOM3.Protocol != eSelectableProtocol)
                    {
                        isporotocolchanged = true;
                    }
                    this.objLocalInterfaceCOM3.Protocol = eSelectableProtocol;
                    this.objLocalInterfaceCOM3.InterfaceType = eCommInterface;
                    break;

                // Ethernet, the Ethernet protocol slots, USB and parallel only store the protocol
                // and type, with no change tracking.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    this.objLocalEthernetInterface.Protocol = eSelectableProtocol;
                    this.objLocalEthernetInterface.InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    // Slot numbering maps to the zero-based array exactly as in GetProtocol:
                    // PROTOCOLn uses index n-1.
                    this.objLocalEthernetProtocolInterface[0].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[0].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    this.objLocalEthernetProtocolInterface[1].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[1].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    this.objLocalEthernetProtocolInterface[2].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[2].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    this.objLocalEthernetProtocolInterface[3].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[3].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    this.objLocalEthernetProtocolInterface[4].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[4].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    this.objLocalEthernetProtocolInterface[5].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[5].InterfaceType = eCommInterface;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    this.objLocalEthernetProtocolInterface[6].Protocol = eSelectableProtocol;
                    this.objLocalEthernetProtocolInterface[6].InterfaceType = eCommInterface;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    this.objLocalInterfaceUSB.Protocol = eSelectableProtocol;
                    this.objLocalInterfaceUSB.InterfaceType = eCommInterface;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    // The enum Equals compares values, so an unchanged protocol leaves
                    // isUSBChanged false.
                    if (!this.objLocalInterfaceUSB1.Protocol.Equals(eSelectableProtocol) && !CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                    {
                        isUSBChanged = true;
                    }
                    this.objLocalInterfaceUSB1.Protocol = eSelectableProtocol;
                    this.objLocalInterfaceUSB1.InterfaceType = eCommInterface;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    this.objLocalParallel.Protocol = eSelectableProtocol;
                    this.objLocalParallel.InterfaceType = eCommInterface;
                    break;

                default:
                    break;
            }

            // Printer tab visibility is recomputed from the current OI type after every protocol
            // change, whatever interface changed, and cached in isPrintTabVisible.
            printerTbItem.Visible = CurrentOITypeHelper.Instance.CurrentOIType.GetProtocolStatusForPrinter();
            isPrintTabVisible = printerTbItem.Visible;

            // Reset the printer tab settings when USB changes and the printer tab is hidden
            if (isUSBChanged && !isPrintTabVisible && printerTabTabPage != null)
            {
                // The form combo goes back to index 1 and reverse printing is cleared only when
                // USB1 changed, the printer tab is now hidden, and the printer tab page exists.
                printerTabTabPage.cmbFormCombo.SelectedIndex = 1;
                printerTabTabPage.chkReverse.Checked = false;
            }

            // With this flag set to true, the OI link tab is made visible whenever it exists.
            bool isOilinkSupported = true;
            if (OIlinktabItem != null)
            {
                OIlinktabItem.Visible = isOilinkSupported;
            }

            // && binds tighter than ||. The result is true if any of COM1-3 is Slave, or if none
            // of them is Slave or Computer_Link. Example: COM1 is Computer_Link and COM2 and COM3
            // are neither, giving false; if COM2 were Slave, it would give true.
            bool isMasterCheck = objLocalInterfaceCOM3.Protocol.Equals(eSelectableProtocol.Slave) ||
                objLocalInterfaceCOM2.Protocol.Equals(eSelectableProtocol.Slave) ||
                objLocalInterfaceCOM1.Protocol.Equals(eSelectableProtocol.Slave) ||
                !objLocalInterfaceCOM3.Protocol.Equals(eSelectableProtocol.Slave)
                && !objLocalInterfaceCOM3.Protocol.Equals(eSelectableProtocol.Computer_Link)
                && !objLocalInterfaceCOM2.Protocol.Equals(eSelectableProtocol.Slave)
                && !objLocalInterfaceCOM2.Protocol.Equals(eSelectableProtocol.Computer_Link)
                && !objLocalInterfaceCOM1.Protocol.Equals(eSelectableProtocol.Slave)
                && !objLocalInterfaceCOM1.Protocol.Equals(eSelectableProtocol.Computer_Link);

            // The OI link tab control receives the master check result and whether a serial
            // protocol actually changed in this call.
            if (this.OILinkTabControl != null & isOilinkSupported)
            {
                this.OILinkTabControl.UpdateSlaveMasterControl(this.projectSettingCDC, isMasterCheck, isporotocolchanged, false);
            }
            if (this.OIlinktabItem != null && !isOilinkSupported)
            {
                this.OILinkTabControl.UpdateSlaveMasterControl(this.projectSettingCDC, false, false, true);
            }

            // Reset Slave Number if selected from "Interface" tab
            this.IsUserComm123Selected(this.objLocalInterfaceCOM1.Protocol);
            this.IsUserComm123Selected(this.objLocalInterfaceCOM2.Protocol);
            this.IsUserComm123Selected(this.objLocalInterfaceCOM3.Protocol);
            this.IsUserComm123Selected(this.objLocalInterfaceUSB.Protocol);

            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[0].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[1].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[2].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[3].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[4].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[5].Protocol);
            this.IsUserComm123Selected(this.objLocalEthernetProtocolInterface[6].Protocol);

            // Runs last, after every IsUserComm123Selected check above has been made.
            this.ResetSlaveNumberOnChangeInInterfaceTab();

        }


        /// <summary>
        /// Sets the default stop bit based on protocol
        /// </summary>
        /// <param name="eCommInterface">communication interface type</param>
        /// <param name="objInterfaceBaseCDC">object of InterfaceBaseCDC</param>
        /// <param name="eProtocol">protocol</param>
        private void SetDefaultStopBit(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eProtocol)
        {
            // For each serial port the protocols split into three groups. PC10_COMPATIBLE, PC3,
            // CPU and FREE_DATA_COM take the stop bit from the passed CDC; the user communication
            // and printer protocols force one stop bit; all others leave the stop bit unchanged.
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.PC10_COMPATIBLE:
                        case eSelectableProtocol.PC3:
                        case eSelectableProtocol.CPU:
                        case eSelectableProtocol.FREE_DATA_COM:
                            {
                                // The passed interface object must be a Serial1InterfaceCDC for
                                // this group, otherwise the cast throws InvalidCastException.
                                Serial1InterfaceCDC objSerial1CDC = (Serial1InterfaceCDC)objInterfaceBaseCDC;

                                if (projectSettingCDC.eActor == eActor.MobileTablet)
                                {
                                    // For the MobileTablet actor the stop bit is also copied to
                                    // the project's StopBitSP; both branches update the local COM1
                                    // copy.
                                    projectSettingCDC.StopBitSP = objSerial1CDC.StopBit;
                                    this.objLocalInterfaceCOM1.StopBit = objSerial1CDC.StopBit;
                                }
                                else
                                {
                                    this.objLocalInterfaceCOM1.StopBit = objSerial1CDC.StopBit;
                                }
                            }
                            break;

                        // These protocols are fixed to 1 stop bit
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                        case eSelectableProtocol.E_PROTOCOL_PRINTER:
                            {
                                // This group never reads objInterfaceBaseCDC, so no cast is made
                                // and the argument may be of any interface type.
                                this.objLocalInterfaceCOM1.StopBit = eStopBit.One;
                            }
                            break;

                        default:
                            // Protocols outside both groups keep whatever stop bit COM1 already
                            // had.
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:

                    switch (eProtocol)
                    {
                        case eSelectableProtocol.PC10_COMPATIBLE:
                        case eSelectableProtocol.PC3:
                        case eSelectableProtocol.CPU:
                        case eSelectableProtocol.FREE_DATA_COM:
                            {
                                // Same cast rule as serial 1: the passed object must be a
                                // Serial2InterfaceCDC.
                                Serial2InterfaceCDC objSerial2CDC = (Serial2InterfaceCDC)objInterfaceBaseCDC;
                                if (projectSettingCDC.eActor == eActor.MobileTablet)
                                {
                                    // As with serial 1, the tablet actor also writes StopBitSP
                                    // before the local COM2 copy is updated.
                                    projectSettingCDC.StopBitSP = objSerial2CDC.StopBit;
                                    this.objLocalInterfaceCOM2.StopBit = objSerial2CDC.StopBit;
                                }
                                else
                                {
                                    this.objLocalInterfaceCOM2.StopBit = objSerial2CDC.StopBit;
                                }
                            }
                            break;

                        // These protocols are fixed to 1 stop bit
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                        case eSelectableProtocol.E_PROTOCOL_PRINTER:
                            {
                                // COM2 is forced to one stop bit for these protocols without
                                // reading the passed CDC.
                                this.objLocalInterfaceCOM2.StopBit = eStopBit.One;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:

                    switch (eProtocol)
                    {
                        case eSelectableProtocol.PC10_COMPATIBLE:
                        case eSelectableProtocol.PC3:
                        case eSelectableProtocol.CPU:
                        case eSelectableProtocol.FREE_DATA_COM:
                            {
                                // Same cast rule as serial 1: the passed object must be a
                                // Serial3InterfaceCDC.
                                Serial3InterfaceCDC objSerial3CDC = (Serial3InterfaceCDC)objInterfaceBaseCDC;
                                if (projectSettingCDC.eActor == eActor.MobileTablet)
                                {
                                    // For the MobileTablet actor, StopBitSP takes the serial 3
                                    // stop bit, replacing any value written by an earlier serial 1
                                    // or 2 call.
                                    projectSettingCDC.StopBitSP = objSerial3CDC.StopBit;
                                    this.objLocalInterfaceCOM3.StopBit = objSerial3CDC.StopBit;
                                }
                                else
                                {
                                    this.objLocalInterfaceCOM3.StopBit = objSerial3CDC.StopBit;
                                }
                            }
                            break;

                        // These protocols are fixed to 1 stop bit
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                        case eSelectableProtocol.E_PROTOCOL_PRINTER:
                            {
                                // COM3 is forced to one stop bit for these protocols without
                                // reading the passed CDC.
                                this.objLocalInterfaceCOM3.StopBit = eStopBit.One;
                            }
                            break;

                        default:
                            break;
                    }
                    break;
                // OI link and all other interface types have no stop bit handling and return
                // without changes.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    break;

                default:
                    break;
            }
        }
    }
}
