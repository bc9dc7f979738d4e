/*
 * Validates the port numbers and tag-file choices made in the project settings dialog, and writes
 * Wi-Fi, tag and DRAVEVIO data back into the project. ErrorCheckForInvalidPortNumber runs a TCP
 * pass and then a UDP pass. Each pass collects AssignedPortNumber entries from dialog controls and
 * driver lists, flags reserved or repeated numbers, and passes the first flagged entry to
 * SetFocusOnErrorItem, which switches to the tab that owns it. ErrorCheckForTagFileChange and
 * ImportTagFile both use CheckControllerSame to compare the old and new controller dictionaries.
 * ImportTagFile and SetDRAVEVIOInfoToDoc walk the documents from position 1 and pair each one with
 * ArrEthernetParamInfo[index - 1], logging exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.VisualStyles;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using GartaVan;
using GartaVan.Constants;
using WindOINV4.CommonDialog;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using WindOINV3.Common.MultiOIType;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV3.Common;
using TCE;
using TCE.ICore.Data;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Wifi
        /// <summary>
        /// Brings the communication-interface tab forward, optionally selects a row in its
        /// interface list and focuses the given control, so the user lands on the Wi-Fi field that
        /// failed validation.
        /// </summary>
        private void FocusWifiControlWhenError(int usbIndex, Control focusControl)
        {
            projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
            // An index of zero or less leaves the list selection unchanged; only the tab switch
            // and the focus call run.
            if (usbIndex > 0)
            {
                projectSettingDialog.lstInterfaceCofigList.Items[usbIndex].Selected = true;
            }
            if (focusControl != null)
            {
                focusControl.Focus();
            }

        }

        /// <summary>
        /// Copies the Wi-Fi settings from one of the two USB Wi-Fi panels into a new
        /// WifiInterfaceCDC and inserts it into the project's interface list.
        /// </summary>
        private void SetWifiData()
        {
            // On OI types without Wi-Fi over USB nothing is created or inserted.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
            {
                WifiInterfaceCDC wifi = new WifiInterfaceCDC();
                // USB_A is checked first, so when both USB ports select wireless LAN only the
                // USB_A panel's values are stored.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(usb => usb.CommunicationInterfaceType == eCommunicationInterfaceType.USB_A && usb.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN))
                {
                    wifi.SSID = projectSettingDialog.wifiControlForUSBA.txtWifiSSID.Text;
                    wifi.WifiPassword = projectSettingDialog.wifiControlForUSBA.txtWifiPassword.Text;
                    // The IP, subnet and gateway texts are stored in the form returned by
                    // Helper.FormatAddressToNetworkbyte, not as the raw text from the control.
                    wifi.IPAddress = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBA.ipWifiIP.Text);
                    wifi.SubNetMask = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBA.ipWifiSubnet.Text);
                    wifi.DefaultGateway = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBA.ipWifiGateway.Text);
                    wifi.MaintenancePortNumber = projectSettingDialog.wifiControlForUSBA.inputWifiPort.Value;
                    wifi.ForbidMaintenanceCommunication = projectSettingDialog.wifiControlForUSBA.chkWifiForbidMaintenance.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(usb => usb.CommunicationInterfaceType == eCommunicationInterfaceType.USB_B && usb.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN))
                {
                    wifi.SSID = projectSettingDialog.wifiControlForUSBB.txtWifiSSID.Text;
                    wifi.WifiPassword = projectSettingDialog.wifiControlForUSBB.txtWifiPassword.Text;
                    wifi.IPAddress = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBB.ipWifiIP.Text);
                    wifi.SubNetMask = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBB.ipWifiSubnet.Text);
                    wifi.DefaultGateway = Helper.FormatAddressToNetworkbyte(projectSettingDialog.wifiControlForUSBB.ipWifiGateway.Text);
                    wifi.MaintenancePortNumber = projectSettingDialog.wifiControlForUSBB.inputWifiPort.Value;
                    wifi.ForbidMaintenanceCommunication = projectSettingDialog.wifiControlForUSBB.chkWifiForbidMaintenance.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                }
                // The insert happens whenever Wi-Fi is supported, at position 5 of
                // InterfaceBaseCDC; if no USB entry uses wireless LAN, the inserted object keeps
                // its constructor defaults.
                this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Insert(5, wifi);
            }
        }
        #endregion
        #region Error Check For Invalid PortNumber
        /// <summary>
        /// Gathers every TCP port the project would open, flags reserved or repeated numbers, lets
        /// an Ethernet/Wi-Fi maintenance pair share a number, then focuses the first remaining
        /// problem and shows an error. Returns true when an error was shown.
        /// </summary>
        private bool CheckInvalidPortNumberForTCP()
        {
            bool isDuplicate = false;
            // Ends up holding the flagged entries; after the ToList below it is a list, possibly
            // empty.
            List<AssignedPortNumber> invalidPortNumbers = null;
            List<AssignedPortNumber> assignedPortNumberList = new List<AssignedPortNumber>();

            // The Ethernet maintenance port has tab code 0 and index -1, which SetFocusOnErrorItem
            // maps to the Ethernet row and the maintenance port input.
            AssignedPortNumber currentPort = new AssignedPortNumber(0, objLocalEthernetInterface.MaintenancePortNumber, -1, AssignedPortNumber.PortOwner.Ethernet);
            assignedPortNumberList.Add(currentPort);

            for (int index = 0; index < this.objLocalEthernetProtocolInterface.Count; index++)
            {
                LocalEthernetProtocolInterface localEthernetProtocolInterfaceObj = this.objLocalEthernetProtocolInterface[index];
                // Protocol interfaces in MasterUDP mode add their portNoUDP to this TCP list under
                // their position in objLocalEthernetProtocolInterface; SetFocusOnErrorItem later
                // offsets that position to find the list-view row.
                if (localEthernetProtocolInterfaceObj.operationMode == eOperationModeType.MasterUDP)
                {
                    assignedPortNumberList.Add(new AssignedPortNumber(0, localEthernetProtocolInterfaceObj.portNoUDP, index, AssignedPortNumber.PortOwner.LocalEthernet));
                }
            }

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
            {
                if (objLocalInterfaceUSB.Protocol == eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN)
                {
                    // Wi-Fi entries store the list-view row found by interface name as their
                    // index, and they keep a Control reference, so SetFocusOnErrorItem selects
                    // that row directly and focuses this port input.
                    currentPort = new AssignedPortNumber(0, projectSettingDialog.wifiControlForUSBA.inputWifiPort.Value, GetIndexOfInterfaceListViewByInterfaceName(XMLResourceManager.Default.GetMLString("WNV_USB1_A_50")), AssignedPortNumber.PortOwner.Wifi);
                    currentPort.Control = projectSettingDialog.wifiControlForUSBA.inputWifiPort;
                    assignedPortNumberList.Add(currentPort);
                }
                if (objLocalInterfaceUSB1.Protocol == eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN)
                {
                    currentPort = new AssignedPortNumber(0, projectSettingDialog.wifiControlForUSBB.inputWifiPort.Value, GetIndexOfInterfaceListViewByInterfaceName(XMLResourceManager.Default.GetMLString("WNV_USB2_A_50")), AssignedPortNumber.PortOwner.Wifi);
                    currentPort.Control = projectSettingDialog.wifiControlForUSBB.inputWifiPort;
                    assignedPortNumberList.Add(currentPort);
                }
            }

            // Only drivers whose Protocol is exactly the string "Modbus TCP Server" add a port;
            // they use tab code 1 and their position in tempCommunicationDriverCDCList.
            for (int index = 0; index < tempCommunicationDriverCDCList.Count; index++)
            {
                if (tempCommunicationDriverCDCList[index].Protocol == "Modbus TCP Server")
                {
                    assignedPortNumberList.Add(new AssignedPortNumber(1, tempCommunicationDriverCDCList[index].HostPortExtensionCDC.PortNo, index, AssignedPortNumber.PortOwner.LocalEthernet));
                }
            }

            // The web server port counts when either the custom or the system web page is enabled.
            if (projectSettingDialog.chkUseCustomWebPage.Checked || projectSettingDialog.chkUseSystemWebPage.Checked)
            {
                assignedPortNumberList.Add(new AssignedPortNumber(3, projectSettingDialog.numPortNO.Value, -1, AssignedPortNumber.PortOwner.LocalEthernet));
            }

            if (projectSettingDialog.chkenableFunction.Checked)
            {
                assignedPortNumberList.Add(new AssignedPortNumber(4, projectSettingDialog.numPortNoForFtpServer.Value, -1, AssignedPortNumber.PortOwner.LocalEthernet));
            }

            // An entry is flagged if its number is in the fixed reserved set or occurs more than
            // once in the whole list. Example: maintenance port 5000 and a Modbus TCP server
            // driver on 5000 flag both entries; sorting by TabIndex puts the Ethernet entry (0)
            // before the driver (1). OrderBy is stable, so entries with equal tab codes keep the
            // order in which they were added.
            invalidPortNumbers = assignedPortNumberList.Where(invalidPortNumber
                    => invalidPortNumber.PortNumber == 2538
                        || invalidPortNumber.PortNumber == 2101
                        || invalidPortNumber.PortNumber == 2539
                        || invalidPortNumber.PortNumber == 2540
                        || invalidPortNumber.PortNumber == 44818
                        || invalidPortNumber.PortNumber == 2541
                        || assignedPortNumberList.Count(portNo => portNo.PortNumber == invalidPortNumber.PortNumber) > 1)
                .OrderBy(invalidPortNumber => invalidPortNumber.TabIndex)
                .ToList();

            // Positions in invalidPortNumbers to drop because an Ethernet/Wi-Fi pair is allowed to
            // share a number.
            List<int> removeNumberIndex = new List<int>();

            for (int index = 0; index < invalidPortNumbers.Count; index++)
            {
                AssignedPortNumber currentObj = invalidPortNumbers[index];

                // Only Wi-Fi and Ethernet maintenance entries can start the pair exemption;
                // LocalEthernet entries are skipped by this loop.
                if (currentObj.portOwner == AssignedPortNumber.PortOwner.Wifi || currentObj.portOwner == AssignedPortNumber.PortOwner.Ethernet)
                {
                    // Reserved numbers are never exempted, even when they occur in a Wi-Fi or
                    // Ethernet entry.
                    if (!new int[] { 2538,
                        2101,
                        2539,
                        2540,
                        44818,
                        2541 }.Any(number => number == currentObj.PortNumber))
                    {
                        // Collects the other flagged entries that share this number but have a
                        // different owner.
                        List<AssignedPortNumber> repeatedPorts = invalidPortNumbers.Where(p => p.PortNumber == currentObj.PortNumber && p.portOwner != currentObj.portOwner).ToList();

                        // The exemption applies only when exactly one such entry exists and it is
                        // not LocalEthernet, which leaves the Ethernet and Wi-Fi owners paired.
                        // Example: Ethernet maintenance 5000 and Wi-Fi 5000 give flagged [Ethernet
                        // at 0, Wi-Fi at 1]; from position 0 the partner is found at 1.
                        if (repeatedPorts.Count == 1 &&
                            (repeatedPorts[0].portOwner != currentObj.portOwner && repeatedPorts[0].portOwner != AssignedPortNumber.PortOwner.LocalEthernet)
                            )
                        {
                            int repeatedPortIndex = invalidPortNumbers.FindIndex(p => p.PortNumber == repeatedPorts[0].PortNumber && p.portOwner == repeatedPorts[0].portOwner);
                            if (repeatedPortIndex > 0)
                            {
                                // The larger position is added first so that removing it does not
                                // shift the smaller one. In the example, 1 is removed and then 0,
                                // which leaves the list empty, so no error is shown.
                                removeNumberIndex.Add(Math.Max(index, repeatedPortIndex));
                                removeNumberIndex.Add(Math.Min(index, repeatedPortIndex));
                                break;
                            }
                        }
                        // Whether or not a pair was found, the loop stops at the first Wi-Fi or
                        // Ethernet entry whose number is not reserved, so at most one pair is
                        // exempted.
                        break;
                    }
                }
            }

            if (removeNumberIndex.Count > 0)
            {
                removeNumberIndex.ForEach(i => invalidPortNumbers.RemoveAt(i));
            }

            if (invalidPortNumbers != null && invalidPortNumbers.Count > 0)
            {
                // Only the first remaining entry, the one with the lowest tab code, receives
                // focus; a single message covers all the problems found.
                SetFocusOnErrorItem(invalidPortNumbers[0]);
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_PORT_NO_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isDuplicate = true;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Same approach as the TCP check, but for UDP ports: SlaveUDP protocol interfaces plus
        /// drivers whose Protocol equals the localized DM link Ethernet name. Returns true when an
        /// error was shown.
        /// </summary>
        private bool CheckInvalidPortNumberForUDP()
        {
            bool isDuplicate = false;
            List<AssignedPortNumber> invalidPortNumbers = null;
            // The driver protocol is compared with the localized resource string, so the match
            // follows the loaded language resources.
            string DM_LINK_ETHERNET_50 = XMLResourceManager.Default.GetMLString("WNV_DM_LINK_ETHERNET_50");
            List<AssignedPortNumber> assignedPortNumberList = new List<AssignedPortNumber>();
            for (int index = 0; index < this.objLocalEthernetProtocolInterface.Count; index++)
            {
                if (this.objLocalEthernetProtocolInterface[index].operationMode == eOperationModeType.SlaveUDP)
                {
                    assignedPortNumberList.Add(new AssignedPortNumber(0, this.objLocalEthernetProtocolInterface[index].portNoUDP, index, AssignedPortNumber.PortOwner.LocalEthernet));
                }
            }

            for (int index = 0; index < tempCommunicationDriverCDCList.Count; index++)
            {
                if (tempCommunicationDriverCDCList[index].Protocol == DM_LINK_ETHERNET_50)
                {
                    assignedPortNumberList.Add(new AssignedPortNumber(1, tempCommunicationDriverCDCList[index].HostPortExtensionCDC.PortNo, index, AssignedPortNumber.PortOwner.LocalEthernet));
                }
            }

            // The flag rule is a reserved number from this pass's own set or a number used more
            // than once. There is no pair exemption here: every flagged entry stays and the lowest
            // tab code gets focus.
            invalidPortNumbers = assignedPortNumberList.Where(invalidPortNumber
                    => invalidPortNumber.PortNumber == 52945
                        || invalidPortNumber.PortNumber == 2222
               || assignedPortNumberList.Count(portNo => portNo.PortNumber == invalidPortNumber.PortNumber) > 1)
               .OrderBy(invalidPortNumber => invalidPortNumber.TabIndex)
               .ToList();


            if (invalidPortNumbers != null && invalidPortNumbers.Count > 0)
            {
                SetFocusOnErrorItem(invalidPortNumbers[0]);
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_PORT_NO_UDP_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isDuplicate = true;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Runs the UDP check only when the TCP check passes, so the user sees at most one port
        /// error message per call.
        /// </summary>
        private bool ErrorCheckForInvalidPortNumber()
        {
            bool isError = false;
            isError = CheckInvalidPortNumberForTCP();
            if (!isError)
            {
                isError = CheckInvalidPortNumberForUDP();
            }
            return isError;
        }


        /// <summary>
        /// Switches to the tab named by the entry's TabIndex and focuses the control that holds the
        /// bad port. A TabIndex without a matching case changes nothing.
        /// </summary>
        private void SetFocusOnErrorItem(AssignedPortNumber assignedPortNumber)
        {
            switch (assignedPortNumber.TabIndex)
            {
                case 0://Comm Interface
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
                    if (assignedPortNumber.Index != -1)
                    {

                        // Entries with a real index but no Control come from the
                        // protocol-interface list, and their index counts positions within that
                        // list, not list-view rows.
                        if (assignedPortNumber.Control == null)// Selected Select OI Com 
                        {

                            // The protocol rows come after the rows before them in the interface
                            // list, 4 when COM3 is enabled and 3 otherwise. Example: index 1 with
                            // COM3 enabled selects row 5.
                            var comSelectIndex = CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable() ? 4 : 3;
                            projectSettingDialog.lstInterfaceCofigList.Items[assignedPortNumber.Index + comSelectIndex].Selected = true;
                            projectSettingDialog.ipMicroOIPortNo.Focus();
                        }
                        else // Nomal Object
                        {
                            // Entries with a Control, the Wi-Fi ports, already carry a list-view
                            // row index.
                            projectSettingDialog.lstInterfaceCofigList.Items[assignedPortNumber.Index].Selected = true;
                            assignedPortNumber.Control.Focus();
                        }

                    }
                    else
                    {
                        // Index -1 means the Ethernet maintenance port, so the Ethernet row is
                        // found by its localized name and the maintenance input is focused.
                        projectSettingDialog.lstInterfaceCofigList.Items[GetIndexOfInterfaceListViewByInterfaceName(XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50"))].Selected = true;
                        projectSettingDialog.inputMaintenancePortNumber.Focus();
                    }
                    break;
                case 1://Host I/F driver
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;

                    // The driver index selects the driver row before the extension-settings button
                    // is focused, so that the button applies to the driver in error.
                    SetFocusToListView(assignedPortNumber.Index);
                    projectSettingDialog.btnCommDriverExtSetting.Focus();
                    break;
                case 2://Host I/F Network
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                    projectSettingDialog.dgvNetworkList.Rows[assignedPortNumber.Index].Selected = true;
                    // Clears every other selected row so that only the error row stays selected.
                    foreach (DataGridViewRow row in projectSettingDialog.dgvNetworkList.SelectedRows)
                    {
                        row.Selected = row.Index == assignedPortNumber.Index;
                    }
                    // Calls the cell-click handler directly for column 0 of the row, so the panels
                    // that depend on the clicked row refresh as if the user had clicked it.
                    this.dgvNetworkList_CellClick(projectSettingDialog.dgvNetworkList, new DataGridViewCellEventArgs(0, assignedPortNumber.Index));
                    projectSettingDialog.dgvNetworkList.FirstDisplayedScrollingRowIndex = assignedPortNumber.Index;


                    // Selects the first expansion-settings item, which the expansion list must
                    // contain for this line to run.
                    projectSettingDialog.lstViewExpansionSettings.Items[0].Selected = true;

                    break;
                case 3://Web Server

                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabWebServer;
                    projectSettingDialog.numPortNO.Focus();
                    break;
                // FTP server port entries, added by the TCP check with tab code 4.
                case 4:
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabFtpServer;
                    projectSettingDialog.numPortNoForFtpServer.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first list item whose text equals interfaceName,
        /// or -1 when the list has no items.
        /// </summary>
        private int GetIndexOfInterfaceListViewByInterfaceName(string interfaceName)
        {
            int index = -1;
            foreach (ListViewItem item in projectSettingDialog.lstInterfaceCofigList.Items)
            {
                // The index is incremented before the comparison, so the first item is 0.
                ++index;
                if (item.Text == interfaceName)
                {
                    break;
                }
            }
            return index;
        }
        #endregion Error Check For Invalid PortNumber
        /// <summary>
        /// Compares the tag-file settings saved before editing with the current ones and, for the
        /// first changed network whose driver uses tag files, asks the user to confirm. Returns
        /// false only when the user answers No; an exception is logged and leaves the result as it
        /// was.
        /// </summary>
        private bool ErrorCheckForTagFileChange(List<ParameterInfo> oldParameterInfo)
        {
            bool breturn = true;
            try
            {
                // Read by the same index as oldParameterInfo, so both lists are treated as being
                // in the same network order.
                List<ParameterInfo> currentParameterInfo = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo;
                ProgramFile prgFileTemp = new ProgramFile();
                for (int index = 0; index < oldParameterInfo.Count; index++)
                {
                    // Because && binds tighter than ||, a row counts as changed when its old tag
                    // path was set and now differs, or when it had a named old controller that
                    // CheckControllerSame reports as different.
                    if (!string.IsNullOrEmpty(oldParameterInfo[index].ABTagFilePath) && !string.Equals(oldParameterInfo[index].ABTagFilePath, currentParameterInfo[index].ABTagFilePath) ||

                       (oldSelectedMicro800ControllerInfoList.ContainsKey(index) && !string.IsNullOrEmpty(oldSelectedMicro800ControllerInfoList[index].Name) && (!CheckControllerSame(index)))
                        )
                    {
                        // Networks with external device communication disabled have no driver and
                        // are never prompted.
                        if (projectSettingCDC.objHostIFNetworkCDC.NetworkList[index].ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                        {
                            // The enum value minus one indexes the driver list, so value 1 maps to
                            // LstCommunicationDriver[0] and value 2 to [1].
                            int protocolIndex = (int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[index].ExternalDeviceCommunication - 1;
                            CommunicationDriverCDC communicationDriverCDCObj = projectSettingCDC.LstCommunicationDriver[protocolIndex];
                            // A throwaway ProgramFile gets only the maker and machine codes for
                            // the driver, so that IsABNativeTag and IsABMicro800ControllerTag can
                            // classify the protocol.
                            prgFileTemp.PCMakerCode = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(communicationDriverCDCObj.Protocol);
                            prgFileTemp.MachineCode = ConfigurationDataBase.Default.OItypeData.QueryIntDriverMachineCode(communicationDriverCDCObj.Protocol);
                            if (prgFileTemp.IsABNativeTag())
                            {
                                string message = XMLResourceManager.Default.GetMLString("WNV_L5K_FILES_CHANGES_50");
                                // Either answer ends the loop, so the user is asked at most once;
                                // No turns the result to false.
                                if (MessageBox.Show(message, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    breturn = false;
                                    break;
                                }
                                else
                                    break;
                            }
                            else if (prgFileTemp.IsABMicro800ControllerTag())
                            {
                                string message = XMLResourceManager.Default.GetMLString("WNV_CONTROLLER_TAG_FILES_CHANGES_50");
                                if (MessageBox.Show(message, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    breturn = false;
                                    break;
                                }
                                else
                                    break;

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failure here still lets the
                // caller continue with the current return value.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return breturn;
        }

        /// <summary>
        /// Reports whether the old and new controller selections for a network index match in
        /// presence, ID, slot counts and module IDs.
        /// </summary>
        private bool CheckControllerSame(int paramIndex)
        {
            // When neither dictionary has an entry, the selection counts as unchanged.
            if (!oldSelectedMicro800ControllerInfoList.ContainsKey(paramIndex) && !newSelectedMicro800ControllerInfoList.ContainsKey(paramIndex))
                return true;

            // When only one side has an entry, the controller was added or removed, which counts
            // as a change.
            if ((!oldSelectedMicro800ControllerInfoList.ContainsKey(paramIndex) && newSelectedMicro800ControllerInfoList.ContainsKey(paramIndex)) ||
                (oldSelectedMicro800ControllerInfoList.ContainsKey(paramIndex) && !newSelectedMicro800ControllerInfoList.ContainsKey(paramIndex)))
                return false;
            var oldMicro800ControllerInfo = oldSelectedMicro800ControllerInfoList[paramIndex];
            var newMicro800ControllerInfo = newSelectedMicro800ControllerInfoList[paramIndex];
            bool isSame = true;
            // Module lists are compared only when the ID and both slot counts match, and each loop
            // walks the old controller's slot count.
            if (oldMicro800ControllerInfo.ID != newMicro800ControllerInfo.ID 
                || oldMicro800ControllerInfo.PluginSlot != newMicro800ControllerInfo.PluginSlot
                || oldMicro800ControllerInfo.ExpansionSlot != newMicro800ControllerInfo.ExpansionSlot)
                isSame = false;
            else
            {
                // A break leaves only the loop it is in, so the expansion loop still runs, but
                // isSame stays false once it has been cleared.
                for(int i = 0; i < oldMicro800ControllerInfo.PluginSlot; i++)
                {
                    if (oldMicro800ControllerInfo.PluginModules[i].ID != newMicro800ControllerInfo.PluginModules[i].ID)
                    {
                        isSame = false;
                        break;
                    }
                }
                for (int i = 0; i < oldMicro800ControllerInfo.ExpansionSlot; i++)
                {
                    if (oldMicro800ControllerInfo.ExpansionModules[i].ID != newMicro800ControllerInfo.ExpansionModules[i].ID)
                    {
                        isSame = false;
                        break;
                    }
                }
            }
            return isSame;
        }

        /// <summary>
        /// For each document that uses tag files, imports the newly chosen tag file, or restores or
        /// rebuilds the tag data, and then revalidates screen addresses for the affected devices.
        /// isCancel makes native-tag documents that have no file on disk restore their backup.
        /// </summary>
        private void ImportTagFile(Dictionary<int,ABTagInformation> backupABTagInformationDict,bool isCancel =false)
        {
            try
            {
                global::Data.Core.Document prgFile;
                List<string> deviceIDList = new List<string>();
                // Carries the helper's IgnoreMessages result from one document to the next, so a
                // choice to ignore messages applies to every later import.
                bool ignore = false;
                // Starts at position 1 and reads ArrEthernetParamInfo[index - 1], so document 1
                // pairs with parameter 0. The backup dictionary is keyed by the document position
                // itself.
                for (int index = 1; index < NV3ProgramFiles.Default.programFilesForAll.Count; index++)
                {
                    // Documents are taken by position from the DocMgr values, so their order is
                    // expected to line up with programFilesForAll.
                    prgFile = TCE.TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index);
                    if (prgFile.PrgFile.IsABNativeTag())
                    {
                        ParameterInfo parameterInfo = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1];
                        // A path that points to an existing file means the user picked a new file
                        // this session, and it is imported.
                        if (!string.IsNullOrEmpty(parameterInfo.ABTagFilePath) && System.IO.File.Exists(parameterInfo.ABTagFilePath))
                        {
                            TCE.Core.ABTagCommonHelper abTagHelper = new TCE.Core.ABTagCommonHelper(TCE.TCEManager.Instance.DocMgr, prgFile, parameterInfo.ABTagFileName, ignore);

                            // Parses the chosen file and writes the project's own tag file from
                            // it; the helper is disposed right after use.
                            abTagHelper.ParseL5kFileAndWriteABTagFile(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1].ABTagFilePath);
                            ignore = abTagHelper.IgnoreMessages;
                            abTagHelper.Dispose();


                            // Once imported, the file at the chosen path is deleted, and the
                            // stored path is reduced to the bare file name.
                            System.IO.File.Delete(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1].ABTagFilePath);

                            parameterInfo.ABTagFilePath = parameterInfo.ABTagFileName;
                            projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1] = parameterInfo;
                            // The device ID is recorded so that its screen addresses are
                            // revalidated after the loop.
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));

                        }
                        else if (isCancel || !string.IsNullOrEmpty(parameterInfo.ABTagFileName))
                        {
                            //Back up
                            if (backupABTagInformationDict.ContainsKey(index))
                            {
                                prgFile.ABTagInformation = backupABTagInformationDict[index];
                                parameterInfo.ABTagFileName = backupABTagInformationDict[index].TagFileName;
                                parameterInfo.ABTagFilePath = parameterInfo.ABTagFileName;
                            }
                        }else
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));
                    }
                    else if (prgFile.PrgFile.IsABMicro800ControllerTag())
                    {
                        ParameterInfo parameterInfo = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1];
                        // Looked up by parameter index, index - 1, unlike the backup dictionary,
                        // which uses the document position.
                        var micro800Controller = newSelectedMicro800ControllerInfoList[index - 1];
                        if (!string.IsNullOrEmpty(parameterInfo.ABTagFilePath) && System.IO.File.Exists(parameterInfo.ABTagFilePath))
                        {
                            TCE.Core.ABTagMicro800CommonHelper abTagHelper = new TCE.Core.ABTagMicro800CommonHelper(TCE.TCEManager.Instance.DocMgr, 
                                prgFile, parameterInfo.ABTagFileName, ignore);

                            // This import also takes the selected controller, so the written tags
                            // reflect its modules.
                            abTagHelper.ParseTagFileAndWriteABTagFile(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1].ABTagFilePath, micro800Controller);
                            ignore = abTagHelper.IgnoreMessages;
                            abTagHelper.Dispose();


                            System.IO.File.Delete(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1].ABTagFilePath);

                            parameterInfo.ABTagFilePath = parameterInfo.ABTagFileName;
                            projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1] = parameterInfo;
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));

                        }
                        else if (parameterInfo.ABTagFileName.Equals(oldParameterInfoList[index - 1].ABTagFileName) && CheckControllerSame(index - 1))
                        {
                            //Back up
                            if (backupABTagInformationDict.ContainsKey(index))
                            {
                                prgFile.ABTagInformation = backupABTagInformationDict[index];
                                parameterInfo.ABTagFileName = backupABTagInformationDict[index].TagFileName;
                                parameterInfo.ABTagFilePath = parameterInfo.ABTagFileName;
                            }
                        }
                        else if (!string.IsNullOrEmpty(oldParameterInfoList[index - 1].ABTagFileName) && string.IsNullOrEmpty(parameterInfo.ABTagFileName) )//Do not user selected any controller
                        {
                            if (backupABTagInformationDict.ContainsKey(index))
                            {
                                prgFile.ABTagInformation = backupABTagInformationDict[index];
                            }
                            TCE.Core.ABTagMicro800CommonHelper abTagHelper = new TCE.Core.ABTagMicro800CommonHelper(TCE.TCEManager.Instance.DocMgr,
                                   prgFile, parameterInfo.ABTagFileName, ignore);
                            abTagHelper.ImportSystemTagNames(micro800Controller,true);
                            abTagHelper.Dispose();
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));
                        }
                        else if(!CheckControllerSame(index - 1))
                        {
                            if (backupABTagInformationDict.ContainsKey(index))
                            {
                                prgFile.ABTagInformation = backupABTagInformationDict[index];
                                parameterInfo.ABTagFileName = backupABTagInformationDict[index].TagFileName;
                                parameterInfo.ABTagFilePath = parameterInfo.ABTagFileName;
                            }
                            TCE.Core.ABTagMicro800CommonHelper abTagHelper = new TCE.Core.ABTagMicro800CommonHelper(TCE.TCEManager.Instance.DocMgr,
                                   prgFile, parameterInfo.ABTagFileName, ignore);
                            abTagHelper.ImportSystemTagNames(micro800Controller, false);
                            abTagHelper.Dispose();
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));
                        }else
                            deviceIDList.Add(NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.PrgFileName)));

                    }
                }
                // The revalidation runs once for all collected devices and only checks tag
                // addresses; it does not run if an exception left the loop early.
                if (deviceIDList.Count > 0)
                {
                    WNVScreenEntityManager.Default.ValidateAndReplaceDeviceAddressForALL(new ValidateDeviceInformation(ValidateDeviceMode.ABTagAddressOnly, deviceIDList, null));
                }
            }
            catch (Exception ex)
            {
                // Documents handled before an exception keep their changes; later ones are
                // skipped.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Builds new DRAVEVIO information from the current application info and keeps the previously
        /// used addresses only when the backup has at least one used entry.
        /// </summary>
        private void SetDRAVEVIOInfoToDoc(Dictionary<int, DRAVEVIOInformation> backUpInfor)
        {
            try
            {
                global::Data.Core.Document prgFile;
                // Same pairing as ImportTagFile: document position index uses parameter index - 1,
                // and the backup is keyed by index.
                for (int index = 1; index < NV3ProgramFiles.Default.programFilesForAll.Count; index++)
                {
                    prgFile = TCE.TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index);
                    if (prgFile.PrgFile.IsDRAVEVIOProtocol())
                    {
                        ParameterInfo parameterInfo = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1];
                        // The information is always rebuilt from the current application info,
                        // which replaces whatever the document held before.
                        prgFile.DRAVEVIOInfo = new DRAVEVIOInformation(parameterInfo.ApplicationInfo);

                        if (backUpInfor.ContainsKey(index))
                        {
                            var tempInfo = backUpInfor[index];
                            // An empty used list in the backup leaves the fresh information in
                            // place, with the new next-address value.
                            if (tempInfo.UsedInfo.Count > 0 )
                            {
                                prgFile.DRAVEVIOInfo.UsedInfo = tempInfo.UsedInfo;
                                // The next ID comes from the backup's CurrentAddressID, so
                                // addresses assigned after the restore continue after those
                                // already used.
                                prgFile.DRAVEVIOInfo.NextAddressID = tempInfo.CurrentAddressID;
                            }
                        }

                        // The DRAVEVIO editor handler is created only once, for the first DRAVEVIO document
                        // found.
                        if (TCE.TCEManager.Instance.TceEditorForDRAVEVIODlgHandler == null)
                        {
                            TCE.TCEManager.Instance.TceEditorForDRAVEVIODlgHandler = new TCE.Handlers.TCEEditorForDRAVEVIODlgHandler(prgFile);
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so documents handled before the failure keep
                // their new DRAVEVIO information.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

    }

}
