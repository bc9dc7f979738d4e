/*
 * Handles the communication pages of the project setting dialog. It checks and saves the 32-row
 * external device network grid into the project's host interface network data and IP address
 * browser list, and recompiles scripts marked NG after communication changes. InitCommInterface is
 * the setup path. It fills objLocalEthernetInterface with defaults and then with values from the
 * project, and then calls InitListControl. InitListControl prunes the Serial 3 and Wifi entries
 * from projectSettingCDC and then calls UpdateInterfaceDefaultStatusToProject. That method gives
 * each remaining interface a valid protocol and adds one list view row for it. All methods share
 * the projectSettingCDC data and the projectSettingDialog controls held by the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScriptManager;
using WINDLDR;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Methods

        /// <summary>
        /// This methods checks whether the ExternalDeviceCommunication function checkbox value.
        /// </summary>
        private bool CheckCommDriverNetworkTabInfo()
        {
            // Starts true and becomes false only at the first device whose external device
            // communication setting fails validation. The loop then stops, so one check shows at
            // most one error box.
            bool isNetworkTabValid = true;
            // Device ids 0 to 31 also serve as row indexes into dgvNetworkList, so the grid must
            // hold at least 32 rows.
            for (int deviceId = 0; deviceId < 32; deviceId++)
            {

                if (ValidateExternalDeviceCommunication(deviceId) == false)
                {
                    // The network tab is brought to the front before the error box appears. The
                    // failing row is selected after the box closes.
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;

                    DialogResult result = MessageBox.Show(errMessageInvalidExtDevComm, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The row is selected and the scan stopped only when the box returns OK. Any
                    // other result lets the scan go on to the next device, and the method can
                    // still return true.
                    if (result == DialogResult.OK)
                    {
                        projectSettingDialog.dgvNetworkList.ClearSelection();
                        // The selection is cleared first, so only the failing row ends up
                        // selected.
                        projectSettingDialog.dgvNetworkList.Rows[deviceId].Selected = true;
                        isNetworkTabValid = false;
                        break;
                    }
                }

            }
            return isNetworkTabValid;
        }

        /// <summary>
        /// Method to convert and save communication driver network tab information
        /// </summary>
        private void SaveCommDriverNetwrkTabInfo()
        {
            flagForNeedToConvert = false;

            projectSettingDialog.btnOk.Focus();
            /// Temparory array list object for station numbers
            List<int> tempArrStationNos = new List<int>();

            /// Device count
            int deviceCount = 32;

            /// Network list column counts
            int columnCount = 6;

            // Stores IP Address Browser information
            IPAddressBrowser objIPAddressBrowser = null;

            // The browser list is rebuilt from scratch. It is emptied here and gets one entry per
            // grid row in row order, so entry i describes device row i.
            projectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo.Clear();

            // Stores the expansion settings for the row last opened by double-click before the
            // grid rows are read.
            saveExpansionSettingFromListView(selectedRowOnDoubleClick);
            for (int i = 0; i < deviceCount; i++)
            {
                objIPAddressBrowser = new IPAddressBrowser();

                // Every cell in this loop is read through Value.ToString(), so each of these cells
                // must hold a non-null value in all 32 rows.
                eExternalDeviceCommunication externalDeviceCommunication = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value.ToString());

                var schemaFileName = String.Empty;

                if (externalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                {
                    // The driver list is indexed by the enum value minus one, so enum value 1 maps
                    // to list entry 0. This lookup runs only when communication is not DISABLED.
                    schemaFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)externalDeviceCommunication - 1].Protocol);
                }

                // j runs from 0 to 6 inclusive, which is seven passes. There is no case 3, so pass
                // 3 writes nothing.
                for (int j = 0; j <= columnCount; j++)
                {
                    switch (j)
                    {
                        case 0:
                            // Convert.ToInt16 throws for non-numeric text or for values outside
                            // -32768 to 32767. tempArrStationNos gets exactly one entry per row,
                            // so index i on the next line is the value just added.
                            tempArrStationNos.Add(Convert.ToInt16(projectSettingDialog.dgvNetworkList["ExternalDeviceID", i].Value.ToString()));
                            // ArrStationNos is appended to and is not reset in this method, so it
                            // grows by one entry per row on each call.
                            projectSettingCDC.objHostIFNetworkCDC.ArrStationNos.Add(tempArrStationNos[i]);
                            // NetworkList is indexed by row, so it must already hold at least 32
                            // entries. The same ID cell is parsed again here, this time as Int32.
                            projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceID = Convert.ToInt32(projectSettingDialog.dgvNetworkList["ExternalDeviceID", i].Value.ToString());
                            break;

                        case 1:
                            projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName = projectSettingDialog.dgvNetworkList["ExternalDeviceName", i].Value.ToString();
                            break;

                        case 2:
                            // The combo text already parsed before the column loop is parsed again
                            // here and stored on the network entry.
                            projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList["ExternalDeviceCommunication", i].Value.ToString());
                            break;

                        case 4:
                            // Empty slave number text is saved as 0. Non-empty text must parse as
                            // Int32, or Convert throws.
                            if (String.IsNullOrEmpty(projectSettingDialog.dgvNetworkList["SlaveNo", i].Value.ToString()) == false)
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].SlaveNo = Convert.ToInt32(projectSettingDialog.dgvNetworkList["SlaveNo", i].Value.ToString());
                            }
                            else
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].SlaveNo = 0;
                            }

                            break;

                        case 5:
                            string strIpAddr = projectSettingDialog.dgvNetworkList["IPAddress", i].Value.ToString();
                            if (String.IsNullOrEmpty(strIpAddr) == false)
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].IpAddress = strIpAddr;

                                objIPAddressBrowser.IPAddress = strIpAddr;
                            }
                            else
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].IpAddress = objIPAddressBrowser.IPAddress = "0.0.0.0";
                            }

                            break;

                        case 6:
                            // Port follows the same rule: empty text gives 0 in both places.
                            // Otherwise the text is parsed twice, once for each target.
                            if (String.IsNullOrEmpty(projectSettingDialog.dgvNetworkList["PortNo", i].Value.ToString()) == false)
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].PortNo = Convert.ToInt32(projectSettingDialog.dgvNetworkList["PortNo", i].Value.ToString());
                                objIPAddressBrowser.PortNo = Convert.ToInt32(projectSettingDialog.dgvNetworkList["PortNo", i].Value.ToString());
                            }
                            else
                            {
                                projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].PortNo = objIPAddressBrowser.PortNo = 0;
                            }

                            break;
                    }
                }

                // The entry is added after all seven passes, so it always carries this row's
                // address and port.
                projectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo.Add(objIPAddressBrowser);
            }

            // The two slave number options come from temp fields on the handler, not from the
            // grid. They are copied once, after all rows are stored.
            projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck = tempSpecifySlaveNobyDeviceCheck;
            projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress = tempSpecifySlaveNobyDeviceAddress;
        }

        /// <summary>
        /// Recompiles the scripts that failed to compile after the communication settings changed.
        /// </summary>
        private void RecompileScriptForCommunication()
        {
            // Set when at least one recompiled script comes back with Error equal to OK.
            bool isChangedScript = false;
            foreach (int index in WNVManager.Default.ScriptListWNV.Keys)
            {
                IScript script = WNVManager.Default.ScriptListWNV[index];
                // Only scripts whose Error is exactly NG and whose id is not in the finish list
                // are processed. Scripts marked OK and scripts already finished are skipped.
                if (script.Error != "NG" || ScriptHelper.Default.CheckScriptIdInFinishList(index))
                {
                    continue;
                }

                // Device addresses in the script text are converted from display form to CDC form
                // before recompiling. The converted text replaces ScriptData whether or not the
                // compile then succeeds.
                script.ScriptData = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(script.ScriptData);
                ScriptHandler.Instance.ReCompileScript(script, true, false, 0, 0);

                // Error is read again on the same script object after the recompile call. A script
                // that stays NG leaves the flag unchanged.
                if (script.Error == "OK")
                {
                    isChangedScript = true;
                }
            }
            if (isChangedScript)
            {
                // Device holder settings are refreshed once for the whole script list, and only
                // when some script went from NG to OK.
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.ScriptListWNV);
            }

            // Project error messages are shown only when the script validation call returns true.
            // This happens whether or not any script changed.
            if (MainController.mainForm.ValidationScriptManager())
            {
                WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
            }
            // Finish list entries are deleted after the loop, so the skip check above used the
            // list as it stood when this method began.
            ScriptHelper.Default.DeleteScriptIdInFinishList();
        }

        /// <summary>
        /// Initialize Ethernet Interface settings
        /// </summary>
        private void InitCommInterface()
        {
            /// Initialize Ethernet Lable Controls
            InitialEthernetLabelControl();

            // Every Ethernet field first gets a default. When the project has an Ethernet entry,
            // the block below overwrites only the gateway, address, maintenance, DHCP, DNS and
            // speed fields. The web server, remote control, Disable, PortNo and processing
            // interval values always keep the values set here.
            objLocalEthernetInterface.IpAddress = 0;
            objLocalEthernetInterface.SubnetMask = 0;
            objLocalEthernetInterface.DefaultGateway = 0;
            objLocalEthernetInterface.IsUseLineGateWay = eCheckState.E_CHECKED;
            // The maintenance port 2537 stays only when the project has no usable Ethernet entry.
            // PortNo 80 below is never overwritten in this method.
            objLocalEthernetInterface.MaintenancePortNumber = 2537;
            objLocalEthernetInterface.ForbidMaintenanceCommunication = eCheckState.E_UNCHECKED;
            objLocalEthernetInterface.ForbidWebServerFunctionCommunication = eCheckState.E_UNCHECKED;
            objLocalEthernetInterface.CustomWebServerFunctionCommunication = eCheckState.E_CHECKED;
            objLocalEthernetInterface.DefaultShowingPageName = "top.html";
            objLocalEthernetInterface.RemoteControlAndMonitor = false;
            objLocalEthernetInterface.RemoteMonitorOnly = false;
            objLocalEthernetInterface.Disable = true;
            objLocalEthernetInterface.PortNo = 80;
            // The processing interval comes from the current OI type, not from a constant.
            objLocalEthernetInterface.ProcessingInterval = CurrentOITypeHelper.Instance.CurrentOIType.GetEthernetProcessingInterval();
            objLocalEthernetInterface.DHCPSetting = eDHCPSetting.E_AUTO;
            objLocalEthernetInterface.DNSServerDHCP = eDHCPSetting.E_AUTO;
            objLocalEthernetInterface.ConnectSpeed = 0;
            // The -1 test and the count test together keep the defaults when the index is missing
            // or past the end of the interface list.
            int projectDBEthIFIndex = Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (projectDBEthIFIndex != -1 && projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count > projectDBEthIFIndex)
            {
                // The entry at that index is cast to EthernetInterfaceCDC on every line, so it
                // must be an Ethernet CDC or the cast throws InvalidCastException.
                // AlternateDNSServer and PreferredDNSServer get values only inside this block.
                objLocalEthernetInterface.IsUseLineGateWay = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).IsUseLineGateWay;
                objLocalEthernetInterface.IpAddress = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).IPAddress;
                objLocalEthernetInterface.SubnetMask = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).SubNetMask;
                objLocalEthernetInterface.DefaultGateway = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).DefaultGateway;
                objLocalEthernetInterface.MaintenancePortNumber = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).MaintenancePortNumber;
                objLocalEthernetInterface.ForbidMaintenanceCommunication = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).ForbidMaintenanceCommunication;
                objLocalEthernetInterface.DHCPSetting = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).DHCPSetting;
                objLocalEthernetInterface.AlternateDNSServer = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).AlternateDNSServer;
                objLocalEthernetInterface.PreferredDNSServer = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).PreferredDNSServer;
                objLocalEthernetInterface.DNSServerDHCP = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).DNSServerDHCP;
                objLocalEthernetInterface.ConnectSpeed = ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[projectDBEthIFIndex]).ConnectSpeed;
            }

            // Both calls run after objLocalEthernetInterface is fully filled in, so they see the
            // project values where present.
            InitEthernetUserCommunicationInterface();
            InitEthernetConnectSpeedSetting();

            projectSettingDialog.rdUseIPAddress.Checked = true;
            projectSettingDialog.rdUseDNSIPAddress.Checked = true;

            eSelectableProtocol selectableProtocol = (eSelectableProtocol)(-1);

            // The column Tags hold text keys in a TXT= form. They are set just before the
            // dialog-wide UpdateStrings call.
            projectSettingDialog.clInterface.Tag = "TXT=WNV_INTERFACE_50";
            projectSettingDialog.clProtocol.Tag = "TXT=WNV_FUNCTIONCOL_50";

            /// Init List control
            projectSettingDialog.lstInterfaceCofigList.MultiSelect = false;
            MultiLanguage.Default.UpdateStrings(projectSettingDialog);

            // Falls back to index 0 when no Serial 1 entry is found. The index is computed before
            // InitListControl removes entries from the interface list.
            int projectDBInterfaceIndex = Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1);
            projectDBInterfaceIndex = (projectDBInterfaceIndex == -1) ? 0 : projectDBInterfaceIndex;
            /// Calling function to set the validform
            InitListControl();
            // Focus moves to the list after InitListControl has filled it and selected its first
            // row.
            projectSettingDialog.lstInterfaceCofigList.Focus();
            /// Temporary Serial interface CDC instances
            Serial1InterfaceCDC serial1InterfaceCDC = new Serial1InterfaceCDC();
            Serial2InterfaceCDC serial2InterfaceCDC = new Serial2InterfaceCDC();
            Serial3InterfaceCDC serial3InterfaceCDC = new Serial3InterfaceCDC();
            // Port 1/2/3 protocol setting settings
            SetControlsForEthernetProtocol123();
            /// Update protocol combobox
            UpdateProtocolCombo(projectDBInterfaceIndex);

            /// Disable default button of commdriver setting dialog for the default protocol
            if (selectableProtocol == eSelectableProtocol.DEFAULT_0)
            {
                projectSettingDialog.btnDefault.Enabled = false;
            }

            // Update Communication settings of all interfaces
            foreach (InterfaceBaseCDC cdc in projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                // Runs over the list after InitListControl has pruned it, so entries removed there
                // are not visited.
                eCommunicationInterfaceType interfaceType = cdc.CommunicationInterfaceType;
                eSelectableProtocol protocol = cdc.SelectableProtocol;
                // SetProtocol is applied with each CDC's current protocol, after
                // UpdateInterfaceDefaultStatusToProject may have replaced an invalid one on the
                // item.
                this.SetProtocol(interfaceType, cdc, protocol);
                InterfaceSettingForSerial1Sertial2Serial3(cdc);
            }

            // Control.DoubleBuffered is a protected property, so reflection with NonPublic and
            // Instance flags is used to switch it on for the list view. This reduces flicker while
            // it redraws.
            PropertyInfo pi = projectSettingDialog.lstInterfaceCofigList.GetType().GetProperty("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance);
            pi.SetValue(projectSettingDialog.lstInterfaceCofigList, true, null);
        }

        /// <summary>
        /// Relocates the Ethernet controls when the restrict label is shown.
        /// </summary>
        private void InitialEthernetLabelControl()
        {
            // Only OI types that show the restrict label get this layout. The group box and panel
            // grow, the DNS, connect speed and Default button controls move to fixed coordinates,
            // and the forbid maintenance label becomes visible. Other types keep the designer
            // layout.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsShowEthernetRestrictLabel())
            {
                this.projectSettingDialog.groupBox2.Size = new System.Drawing.Size(515, 529);
                this.projectSettingDialog.lblLineDNSSettings.Location = new System.Drawing.Point(93, 258);
                this.projectSettingDialog.lblNds.Location = new System.Drawing.Point(12, 249);
                this.projectSettingDialog.ipAlternateDNSServer.Location = new System.Drawing.Point(189, 355);
                this.projectSettingDialog.ipPreferredDNSServer.Location = new System.Drawing.Point(189, 328);
                this.projectSettingDialog.lblAlternateDNSServer.Location = new System.Drawing.Point(40, 356);
                this.projectSettingDialog.lblPreferredDNSServer.Location = new System.Drawing.Point(40, 329);
                this.projectSettingDialog.btnDefault.Location = new System.Drawing.Point(417, 491);
                this.projectSettingDialog.pnlIpAndDns.Size = new System.Drawing.Size(486, 471);
                this.projectSettingDialog.pnlDNSServer.Location = new System.Drawing.Point(12, 274);
                this.projectSettingDialog.pnlConnectSpeed.Location = new System.Drawing.Point(0, 382);
                this.projectSettingDialog.lblForbidMaintenence.Visible = true;
            }
        }

        /// <summary>
        /// Method to initialize interface ,ProtocolCommand, Baud rate and Data update Update
        /// </summary>
        private void UpdateInterfaceDefaultStatusToProject()
        {
            // Get the interface count
            int iInterfaceCount = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;

            // Both start at -1, which the code uses to mean no protocol. They are declared outside
            // the loop, so for an interface type with no case in the switch, selectableProtocol
            // keeps the previous item's value.
            eCommunicationInterfaceType interfaceSetting = (eCommunicationInterfaceType)(-1);
            eSelectableProtocol selectableProtocol = (eSelectableProtocol)(-1);

            // Loop to update each interface setting
            foreach (var item in projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                // check if actor is Settings Actor
                if (projectSettingCDC.eActor == eActor.SETTINGS_ACTOR)
                {
                    // Protocol defaults are recalculated only for the settings actor. For other
                    // actors each item goes straight to the list row part below.
                    interfaceSetting = item.CommunicationInterfaceType;

                    switch (interfaceSetting)
                    {
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                            // Each interface case follows one pattern. It starts from the first
                            // protocol in ArrSelectableProtocols, which must hold at least one
                            // entry, and refreshes the status struct for the item. When that
                            // protocol is -1 or not valid, it falls back to the first valid one in
                            // the list.
                            selectableProtocol = ((Serial1InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    // Finding no valid protocol ends the whole method, not just
                                    // this item. Later interfaces get no row, and the list view
                                    // height is not adjusted.
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                            selectableProtocol = ((Serial2InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                            selectableProtocol = ((Serial3InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                            EthernetInterfaceCDC cdc = (EthernetInterfaceCDC)item;
                            // Ethernet always takes DEFAULT_0, with no validity check and no
                            // status struct update.
                            selectableProtocol = eSelectableProtocol.DEFAULT_0;

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                            selectableProtocol = ((EthernetProtocol1InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                            selectableProtocol = ((EthernetProtocol2InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                            selectableProtocol = ((EthernetProtocol3InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                            selectableProtocol = ((EthernetProtocol4InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                            selectableProtocol = ((EthernetProtocol5InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                            selectableProtocol = ((EthernetProtocol6InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6, item, selectableProtocol);
                            break;

                        case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                            selectableProtocol = ((EthernetProtocol7InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7, item, selectableProtocol);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                            selectableProtocol = ((USBInterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_USB, item, selectableProtocol);
                            break;
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                            selectableProtocol = ((USB1InterfaceCDC)item).ArrSelectableProtocols[0];
                            this.UpdateProtocolStatusStruct(item);

                            if (selectableProtocol == (eSelectableProtocol)(-1) ||
                            this.IsValidProtocolForInterface(selectableProtocol) == false)
                            {
                                selectableProtocol = this.GetNextValidProtocolForInterface(item);

                                if (selectableProtocol == (eSelectableProtocol)(-1))
                                {
                                    return;
                                }
                            }

                            this.SetProtocol(eCommunicationInterfaceType.E_COMM_INTERFACE_USB1, item, selectableProtocol);
                            break;
                    }

                    // These defaults run after the switch for every item of the settings actor,
                    // using the protocol the switch chose. For a type not in the switch, the
                    // protocol is whatever the previous item left, or -1 for the first item.
                    this.SetDefaultBaudRate(interfaceSetting, item, selectableProtocol);
                    this.SetDefaultBitRate(interfaceSetting, item, selectableProtocol);
                    this.SetDefaultStopBit(interfaceSetting, item, selectableProtocol);
                    this.SetDefaultParityBit(interfaceSetting, item, selectableProtocol);
                    this.SetDefaultFlowControl(interfaceSetting, item, selectableProtocol);
                    this.SetDefaultSerialInterface(interfaceSetting, selectableProtocol, item);
                }

                // Get the project DB interface count
                int projectDBCount = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;

                // Name of the protocol for the interface
                string nameForInterface = string.Empty;

                // Get the interface name
                string interfaceNameForIndex = Helper.GetCommInterfaceName(item.CommunicationInterfaceType);

                // Protocol for interface
                eSelectableProtocol protocolForInterface = (eSelectableProtocol)(-1);

                // This second pass over the same item builds its list row. The item's current
                // SelectableProtocol is kept when valid. Otherwise it is replaced by the first
                // valid protocol, which is written back to the item so the project data and the
                // row text agree.
                eSelectableProtocol tempProtocol = item.SelectableProtocol;
                this.UpdateProtocolStatusStruct(item);

                if (tempProtocol == (eSelectableProtocol)(-1) || this.IsValidProtocolForInterface(tempProtocol) == false)
                {
                    protocolForInterface = this.GetNextValidProtocolForInterface(item);

                    if (protocolForInterface == (eSelectableProtocol)(-1))
                    {
                        // As in the switch, finding no valid protocol ends the method, and the
                        // remaining interfaces are left out of the list.
                        return;
                    }
                    else
                    {
                        item.SelectableProtocol = protocolForInterface;
                    }
                }
                else
                {
                    protocolForInterface = item.SelectableProtocol;
                }

                // Text for the row's protocol column, taken from the protocol the item keeps.
                nameForInterface = Helper.GetProtocolString(protocolForInterface);

                // To set the project DB protocol for builtin
                if (GetInterfaceTypeForIndex(item) == eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK)
                {
                    // Only these three protocols change OILinkProtocol. For example, BUILTIN_2
                    // stores HOSTIF_BUILTIN as a byte. Any other protocol on the OI link leaves
                    // the earlier value.
                    switch (protocolForInterface)
                    {
                        case eSelectableProtocol.HOSTCOM_0:
                            {
                                projectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)eHostIFProtocol.HOSTIF_SLAVE;
                            }
                            break;

                        case eSelectableProtocol.CAMERACOM_1:
                            {
                                projectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)eHostIFProtocol.HOSTIF_CAMERA405; // 405camera	
                            }
                            break;

                        case eSelectableProtocol.BUILTIN_2:
                            {
                                projectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)eHostIFProtocol.HOSTIF_BUILTIN; // Buildin
                            }
                            break;
                    }
                }

                // Getting the display name for interface
                // Adding the listview to list view
                ListViewItem interfaceItem = new ListViewItem(new string[]
                {
                    interfaceNameForIndex, nameForInterface
                });
                // Rows are only appended here, never cleared. Each call adds one row per
                // interface, in the order of InterfaceBaseCDC.
                projectSettingDialog.lstInterfaceCofigList.Items.Add(interfaceItem);
            }

            // The taller list height applies only when COM3 is enabled, which is the case where
            // InitListControl does not remove the Serial 3 entry.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
            {
                projectSettingDialog.lstInterfaceCofigList.Height = H5GV_HEIGHT_LIST_VIEW;
            }
        }
        ///<summary>
        /// Initialize the List Control.
        ///</summary>
        public void InitListControl()
        {
            // Without COM3 support, any Serial 3 entry is removed before the list is built. When
            // it sits above index 0, it is first kept in defaultSerial3Interface.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable() == false)
            {
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(interfaceInfo => interfaceInfo.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3))
                {
                    // Any has already shown that an entry exists, so FindIndex returns 0 or more
                    // and RemoveAt below gets a valid index. An entry at index 0 is removed
                    // without being saved.
                    int iserial3 = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i => i.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3);
                    // create COM3 Default serial interface iv not exist already on new project
                    if (iserial3 > 0)
                    {
                        defaultSerial3Interface = (Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iserial3];
                    }

                    projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.RemoveAt(iserial3);
                }
            }

            // USB-A and USB-B can change WifiInterfaceCDC to individually Setting.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
            {
                // All three lookups happen before any removal, so each index refers to the list in
                // its unmodified state.
                int WifiIndex = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i => i.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI);
                int USBAIndex = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i => i.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_USB);
                int USBBIndex = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i => i.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_USB1);
                // convert WifiInterfaceCDC to individually USBAWifiInterfaceCDC Setting.
                if (WifiIndex > 0)
                {
                    // Inside this branch the Wifi entry is at index 1 or higher. Each USB port set
                    // to WIFI_13 at an index above 0 gets a reference to that same Wifi CDC, so
                    // USB-A and USB-B may share one object.
                    if (USBAIndex > 0 && (int)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[USBAIndex].SelectableProtocol == (int)eSelectableProtocol.WIFI_13)
                    {
                        wifiDataUSBA = (WifiInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[WifiIndex];
                    }

                    if (USBBIndex > 0 && (int)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[USBBIndex].SelectableProtocol == (int)eSelectableProtocol.WIFI_13)
                    {
                        wifiDataUSBB = (WifiInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[WifiIndex];
                    }

                    // The Wifi entry leaves the list whether or not a USB port took it. A Wifi
                    // entry at index 0 is not handled and stays in the list.
                    projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.RemoveAt(WifiIndex);
                }
            }

            /// Update the interface status to ProjectDB
            UpdateInterfaceDefaultStatusToProject();

            /// Focus the first item on listview.
            projectSettingDialog.lstInterfaceCofigList.Items[0].Focused = true;

            // Items[0] needs at least one row. The update adds none when the first interface has
            // no valid protocol.
            projectSettingDialog.lstInterfaceCofigList.Items[0].Selected = true;
        }

        ///<summary>
        /// Get interface type for the given index.
        ///</summary>
        public eCommunicationInterfaceType GetInterfaceTypeForIndex(InterfaceBaseCDC Interface)
        {
            // Reads the type straight from the CDC that is passed in. No index lookup happens.
            return Interface.CommunicationInterfaceType;
        }

        ///<summary>
        /// Assign the first valid protocol to the interface.
        ///</summary>
        public eSelectableProtocol GetNextValidProtocolForInterface(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // Returns -1 when ArrSelectableProtocols is empty or when no entry passes the check.
            eSelectableProtocol selectableProtocol = (eSelectableProtocol)(-1);
            eSelectableProtocol getProtocol = (eSelectableProtocol)(-1);

            int protocolCount = objInterfaceBaseCDC.ArrSelectableProtocols.Count;
            // Scans in list order and stops at the first valid protocol, so the list order decides
            // the result. For a list of A, B and C where only B and C are valid, B is returned.
            for (int counter = 0; counter < protocolCount; counter++)
            {
                selectableProtocol = objInterfaceBaseCDC.ArrSelectableProtocols[counter];
                // The check receives only the protocol value, so any tie to this interface comes
                // from state outside the argument. In this file every caller runs
                // UpdateProtocolStatusStruct on the item before calling here.
                if (this.IsValidProtocolForInterface(selectableProtocol) == true)
                {
                    getProtocol = selectableProtocol;
                    break;
                }
            }

            return getProtocol;
        }
        #endregion
    }
}
