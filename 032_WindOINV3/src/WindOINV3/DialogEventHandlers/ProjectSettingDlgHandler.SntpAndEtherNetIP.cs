/*
 * Drives the project settings dialog's open-network, SNTP and Wi-Fi controls, and validates
 * EtherNet/IP before the settings are accepted. InitialOpenNetworkSetting and InitialSNTPSetting
 * copy values from projectSettingCDC into the sntpTab and openNetworkTab controls. The
 * CheckedChanged and SelectedIndexChanged handlers then keep each control's enabled and visible
 * state in step with its checkbox. ChkEIP_CheckedChanged and ValidationEtherNetIP share the same
 * OI link and driver-protocol conflict checks over tempCommunicationDriverCDCList.
 * ValidationEtherNetIP and IsIPAddressValid report failures to the user, and ValidationEtherNetIP
 * also clears the class-level isValid field. The nested Interface classes carry interface settings
 * as plain public fields.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.Collections;
using WindOINV3.DialogManager;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using WindOINV3.Common;
using CommunicationInterfaceType = WindOINV3.CDC.eCommunicationInterfaceType;
using SelectableProtocol = WindOINV3.CDC.eSelectableProtocol;
using BaudRate = WindOINV3.CDC.eBaudRate;
using BitRate = WindOINV3.CDC.eBitRate;
using StopBit = WindOINV3.CDC.eStopBit;
using ParityBit = WindOINV3.CDC.eParityBit;
using FlowControl = WindOINV3.CDC.eFlowControl;
using Port = WindOINV3.CDC.ePort;
using WindOINV3.CDC;
using WindOINV3.DialogManager.UserControls.ProjectSetting;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region "Event Handler"
        /// <summary>
        /// Enables the BACnet settings button to match the checkbox. When the box is checked while
        /// IsOILinkUsed returns true, it shows the conflict message, but the box stays checked.
        /// </summary>
        private void chkBACnet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to CheckBoxX; if the handler were attached to another control
                // type, the cast would throw and the exception would be logged below.
                openNetworkTab.btnBACSetting.Enabled = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                if (IsOILinkUsed() && openNetworkTab.chkBACnet.Checked)
                {
                    projectSettingDialog.cmbProtocol.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged instead of rethrown, so a failure can leave the controls
                // partly updated while the dialog keeps running.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, 
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
        #region "Open Network Tab"
        /// <summary>
        /// BACnet state comes straight from projectSettingCDC.IsUseBACnet. The EtherNet/IP controls
        /// are shown only when the current OI type supports it. For MQTT, only visibility is set
        /// here, never the enabled state.
        /// </summary>
        private void InitialOpenNetworkSetting()
        {
            bool isBACnetUsed = projectSettingCDC.IsUseBACnet;
            openNetworkTab.chkBACnet.Checked = isBACnetUsed;
            openNetworkTab.btnBACSetting.Enabled = isBACnetUsed;

            openNetworkTab.chkEIP.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled();
            openNetworkTab.btnEIPSetting.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled();
            // The box is checked only when both conditions hold, so a saved IsUseEIP of true on an
            // OI type without EtherNet/IP support loads as unchecked. If ChkEIP_CheckedChanged is
            // already attached, checking the box here runs its conflict checks.
            openNetworkTab.chkEIP.Checked = CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() && projectSettingCDC.IsUseEIP;
            openNetworkTab.btnEIPSetting.Enabled = CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() && projectSettingCDC.IsUseEIP;


            openNetworkTab.lblMQTTSettings.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled();
            openNetworkTab.btnMQTTSetting.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled();
        }
        #endregion
        #region "SNTP Tab"
        /// <summary>
        /// Shared by the host name and IP address checkboxes. It recomputes both text boxes
        /// whatever the sender, so the two options are independent and both can be enabled at once.
        /// </summary>
        private void SNTPServer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                sntpTab.txtHostName.Enabled = sntpTab.chkHostName.Checked;
                sntpTab.txtSNTPIP.Enabled = sntpTab.chkIPAddress.Checked;

            }
            catch (Exception ex)
            {
               
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, 
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// A new time zone can change whether daylight saving is selectable or forced, so the
        /// daylight controls are recomputed on every selection change.
        /// </summary>
        private void CboTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisabledTimeZoneControls();
                
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ChkDaylightTime_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                SetDayLightTimeLabelControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            } 
        }

        /// <summary>
        /// The cycle combo box is editable only while periodic synchronisation is checked.
        /// </summary>
        private void ChkCycle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                sntpTab.cboCycle.Enabled = sntpTab.chkCycle.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }


        /// <summary>
        /// Copies the checkbox states and values from the internal clock data. Time zone and cycle
        /// are not set here, because their combo boxes must be bound first.
        /// </summary>
        private void LoadSNTPData(CDC.InternalClockCDC cdc)
        {
            this.sntpTab.chkHostName.Checked = cdc.IsHostNameChecked;
            // When host name is unchecked, the text box is cleared, so a stored host name is not
            // shown.
            this.sntpTab.txtHostName.Text = (cdc.IsHostNameChecked == true) ? cdc.HostName : string.Empty;

            this.sntpTab.chkIPAddress.Checked = cdc.IsIPAddressChecked;
            if (cdc.IsIPAddressChecked == true)
            {
                // The stored IpAddress is converted to address bytes by the CDC helper before
                // being handed to the IP control.
                sntpTab.txtSNTPIP.SetAddressBytes(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(cdc.IpAddress));
            }
            else
            {
                sntpTab.txtSNTPIP.Text = "0.0.0.0";
            }

            this.sntpTab.chkCycle.Checked = cdc.IsCycleChecked;
            this.sntpTab.chkPower.Checked = cdc.IsPowerOnChecked;
            // Setting these Checked values may or may not raise handlers, depending on whether the
            // value changes. EnableDisableSNTPControls fixes the enabled state afterwards either
            // way.
            this.sntpTab.chkDaylightTime.Checked = cdc.IsDayLightTimeChecked; 
        }

        /// <summary>InitialSNTPSetting</summary>
        private void InitialSNTPSetting()
        {
            // The order matters. The checkboxes are loaded first, then each combo box is bound
            // before its SelectedValue is set, because SelectedValue is matched against the
            // ValueMember of the bound items.
            this.LoadSNTPData(projectSettingCDC.InternalClockData);
            this.InitialSNTPTimeZoneComboBox();
            this.sntpTab.cboTimeZone.SelectedValue = projectSettingCDC.InternalClockData.TimeZoneID;
            this.InitialSNTPCycleComboBox();
            // Cycle is cast to int so that it can match the dictionary keys 0 to 4 used by
            // InitialSNTPCycleComboBox.
            this.sntpTab.cboCycle.SelectedValue = (int)projectSettingCDC.InternalClockData.Cycle;
            // Runs last, so the enabled flags match the loaded checkboxes even where assigning an
            // unchanged Checked value raised no event.
            this.EnableDisableSNTPControls();
        }
        /// <summary>EnableDisableSNTPControls</summary>
        private void EnableDisableSNTPControls()
        {
            this.sntpTab.txtSNTPIP.Enabled = sntpTab.chkIPAddress.Checked;
            this.sntpTab.txtHostName.Enabled = sntpTab.chkHostName.Checked;
            this.EnableDisabledTimeZoneControls();
            this.SetDayLightTimeLabelControls();
            this.sntpTab.cboCycle.Enabled = sntpTab.chkCycle.Checked; 
        }
        /// <summary>
        /// Sets the daylight-saving controls from the selected time zone's DayLightFlag, and does
        /// nothing when no item is selected. NOT_USED disables and unchecks the box and clears both
        /// time labels. SELECTABLE enables the box and keeps its checked state. Any other flag
        /// disables the box and forces it checked. In the last two cases the start and end labels
        /// show the zone's display strings.
        /// </summary>
        private void EnableDisabledTimeZoneControls()
        {
            // This local variable has the same name as the tab field, so every reference to the
            // tab in this method must go through this.sntpTab. The cast expects the combo box
            // items to be TALVINIATimeZoneCDC objects from SNTPTimeZoneCollection.
            TALVINIATimeZoneCDC sntpTab = (TALVINIATimeZoneCDC)this.sntpTab.cboTimeZone.SelectedItem;
            if (sntpTab != null)
            {
                if (sntpTab.DayLightFlag == CDC.TimeZoneDayLight.NOT_USED)
                {
                    this.sntpTab.chkDaylightTime.Enabled = false;
                    this.sntpTab.chkDaylightTime.Checked = false;
                    this.sntpTab.lblStartTimeDisplay.Text = string.Empty;
                    this.sntpTab.lblEndTimeDisplay.Text = string.Empty;
                    // Returning here skips the label assignments below, so the cleared labels stay
                    // empty.
                    return;
                }
                else if (sntpTab.DayLightFlag == CDC.TimeZoneDayLight.SELECTABLE)
                {
                    this.sntpTab.chkDaylightTime.Enabled = true;
                }
                else
                {
                    this.sntpTab.chkDaylightTime.Enabled = false;
                    this.sntpTab.chkDaylightTime.Checked = true;
                }
                this.sntpTab.lblStartTimeDisplay.Text = sntpTab.StartDisplay;
                this.sntpTab.lblEndTimeDisplay.Text = sntpTab.EndDisplay;
            }
        }
        /// <summary>
        /// Enables the start and end captions, and shows the time displays, only while daylight
        /// saving is checked. The display text itself is set by EnableDisabledTimeZoneControls.
        /// </summary>
        private void SetDayLightTimeLabelControls()
        {
            this.sntpTab.lblStart.Enabled = this.sntpTab.chkDaylightTime.Checked;
            this.sntpTab.lblEnd.Enabled = this.sntpTab.chkDaylightTime.Checked;
            this.sntpTab.lblStartTimeDisplay.Visible = this.sntpTab.chkDaylightTime.Checked;
            this.sntpTab.lblEndTimeDisplay.Visible = this.sntpTab.chkDaylightTime.Checked;
        }

        /// <summary>InitialSNTPTimeZoneComboBox</summary>
        private void InitialSNTPTimeZoneComboBox()
        {
            // DisplayMember and ValueMember must name properties of the time zone items;
            // InitialSNTPSetting selects items by the ID property.
            this.sntpTab.cboTimeZone.DataSource = SNTPTimeZoneCollection.GetAllDisplayTimeZone();
            this.sntpTab.cboTimeZone.DisplayMember = "TimeZoneDisplay";
            this.sntpTab.cboTimeZone.ValueMember = "ID";
        }

        /// <summary>InitialSNTPCycleComboBox</summary>
        private void InitialSNTPCycleComboBox()
        {
            // Keys 0 to 4 are the stored Cycle values, in this order: ten minutes, one hour, one
            // day, one week, thirty days. For example, a Cycle of 2 selects "every one day".
            Dictionary<int, string> cycleCombo = new Dictionary<int, string>();
            cycleCombo.Add(0, XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_TEN_MINUTES_50"));
            cycleCombo.Add(1, XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_HOUR_50"));
            cycleCombo.Add(2, XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_DAY_50"));
            cycleCombo.Add(3, XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_WEEK_50"));
            cycleCombo.Add(4, XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_THIRTY_DAYS_50"));
            // Wrapping the dictionary in a BindingSource makes each item a KeyValuePair, which is
            // why "Value" is displayed and "Key" is the selected value.
            this.sntpTab.cboCycle.DataSource = new BindingSource(cycleCombo, null);
            this.sntpTab.cboCycle.DisplayMember = "Value";
            this.sntpTab.cboCycle.ValueMember = "Key";
        }
        #endregion
        /// <summary>
        /// Writes fixed default address, subnet, gateway and port values into a Wi-Fi control
        /// group, and leaves maintenance communication allowed.
        /// </summary>
        private void SetUSBWifiDefaultSetting(WifiControls control)
        {
            control.ipWifiIP.Text = "192.168.0.150";
            control.ipWifiSubnet.Text = "255.255.255.0";
            control.ipWifiGateway.Text = "0.0.0.0";
            control.inputWifiPort.Value = 2537;
            control.chkWifiForbidMaintenance.Checked = false;
        }
        /// <summary>
        /// Shared by the USB A and USB B Wi-Fi controls. The sender is compared by reference, and
        /// any sender other than USB A's checkbox is treated as USB B's.
        /// </summary>
        private void ChkShowWifiPassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender as DevComponents.DotNetBar.Controls.CheckBoxX == this.projectSettingDialog.wifiControlForUSBA.chkShowWifiPassword)
                {
                    if (this.projectSettingDialog.wifiControlForUSBA.chkShowWifiPassword.Checked)
                    {
                        // A PasswordChar of (char)0 turns masking off, so the password shows as
                        // plain text; '*' masks it again.
                        this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword.PasswordChar = (char)0;
                    }
                    else
                    {
                        this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword.PasswordChar = '*';
                    }
                }
                else
                {
                    if (this.projectSettingDialog.wifiControlForUSBB.chkShowWifiPassword.Checked)
                    {
                        this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword.PasswordChar = (char)0;
                    }
                    else
                    {
                        this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword.PasswordChar = '*';
                    }
                }
            }
            catch (Exception ex)
            {
            
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, 
                    ex.StackTrace, ErrorType.Exception));
                
            }
        }

        /// <summary>
        /// Each field is set to null after disposal, so calling this again, or with nothing loaded,
        /// does nothing.
        /// </summary>
        private void ReleaseStartPicResource()
        {
            if (tempStartPicStream != null)
            {
                tempStartPicStream.Dispose();
                tempStartPicStream = null;
            }
            if (tempStartPicBitmap != null)
            {
                tempStartPicBitmap.Dispose();
                tempStartPicBitmap = null;
            }
        }

        /// <summary>
        /// When the box is checked, this reports an OI link conflict, or else reports the first
        /// driver using an EIP or EIPS protocol. In both cases the box stays checked. Unchecking it
        /// only disables the settings button.
        /// </summary>
        private void ChkEIP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isValid = true;
                if (openNetworkTab.chkEIP.Checked)
                {
                    if (IsOILinkUsed())
                    {
                        isValid = false;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (isValid)
                    {
                        for (int index = 0; index < this.tempCommunicationDriverCDCList.Count; ++index)
                        {
                            if (this.ValidationIsEIPAndProtocol(this.tempCommunicationDriverCDCList[index].Protocol))
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("EIP_AB_ETHERNET_CONFLICT_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Stops at the first conflicting driver, so one message is shown
                                // even when several drivers conflict.
                                break;
                            }
                        }
                    }
                    // Runs on every check, whether or not a conflict was reported above.
                    projectSettingCDC.EIPDataTable.etherNetIPDataBase.RefleshUpperLimit = 0;

                   
                }


                openNetworkTab.btnEIPSetting.Enabled = this.openNetworkTab.chkEIP.Checked;

            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, 
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// The dialog receives the current EIPDataTable and returns the table that replaces it. If
        /// an exception is thrown first, the assignment is skipped and the old table is kept.
        /// </summary>
        private void BtnEIPSetting_Click(object sender, EventArgs e)
        {
            try
            {
                CommonDelegateEtherNetIP.Instance.InitializeEIPManagerAtProjectSettings();
                projectSettingCDC.EIPDataTable = CommonDelegateEtherNetIP.Instance.InitEtherNetIPDialog(projectSettingCDC.EIPDataTable, projectSettingDialog);

            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, 
                    ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Checks run only when the OI type supports EtherNet/IP and the box is checked. Each check
        /// runs only if the previous one passed: OI link use, driver protocols, then the
        /// EtherNet/IP data table. As a result, at most one message is shown. On an unsupported OI
        /// type the box is unchecked and true is returned.
        /// </summary>
        private bool ValidationEtherNetIP()
        {
            bool isValid = true;

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() && openNetworkTab.chkEIP.Checked)
            {
                if (IsOILinkUsed()) 
                {
                    isValid = false;
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (isValid)
                {
                    for (int index = 0; index < this.tempCommunicationDriverCDCList.Count; ++index)
                    {
                        if (this.ValidationIsEIPAndProtocol(this.tempCommunicationDriverCDCList[index].Protocol))
                        {
                            isValid = false;
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("EIP_AB_ETHERNET_CONFLICT_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        
                    }
                }

                // The reference count is filled by CommonDelegateEtherNetIP and picks the message.
                // For example, 600 exceeds 512, so the limit message shows "600" and 512; a count
                // of 512 or below gives the generic error.
                int ethernetIPExeReferenceCount = 0;
                if (isValid && CommonDelegateEtherNetIP.Instance.ValidationEtherNetIP(projectSettingCDC.EIPDataTable, out ethernetIPExeReferenceCount) == false)
                {
                    isValid = false;
                    if (ethernetIPExeReferenceCount > 512)
                    {
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EIP_CONTROL_DEVICE_EXCEEDS"), ethernetIPExeReferenceCount.ToString(), 512), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EIP_HAS_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (isValid == false)
                {
                    projectSettingDialog.tabScreenProperties.SelectedTab = openNetworkTabItem;
                    openNetworkTab.chkEIP.Focus();
                    // The local isValid hides the field, so the field is reached through this. The
                    // field is only set to false here, never back to true.
                    this.isValid = false;
                }
            }
            else if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() == false)
            {
                // If ChkEIP_CheckedChanged is attached, unchecking here runs its unchecked path,
                // which only disables the settings button.
                openNetworkTab.chkEIP.Checked = false;
            }
            return isValid;
        }

        /// <summary>
        /// Returns true when the driver's protocol string equals the string ProjectDB gives for the
        /// EIP or EIPS code. Callers treat a true result as a conflict. The comparison is an exact,
        /// case-sensitive string equality, and both lookups repeat on every call.
        /// </summary>
        private bool ValidationIsEIPAndProtocol(string selProtocol)
        {
            bool isValid = false;
            string protocolEIP = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode((int)eSelectableProtocol.EIP);
            string protocolEIPS = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode((int)eSelectableProtocol.EIPS);
            if (selProtocol == protocolEIP || selProtocol == protocolEIPS)
            {
                isValid = true;
            }
            return isValid;
        }


        #region "Destroy Dialog"

        /// <summary>
        /// The ref parameter lets the method set the caller's variable to null after disposal. A
        /// null control, or one already disposed, is skipped and left as it is.
        /// </summary>
        public void DialogDestroy<T>(ref T dialog) where T : System.Windows.Forms.Control
        {
            if ((dialog != null) && !dialog.IsDisposed)
            {
                dialog.Dispose();
                dialog = null;
            }
        }

        #endregion
        /// <summary>
        /// Base for the interface settings records, holding only the interface type and protocol.
        /// Subclasses add serial or Ethernet fields.
        /// </summary>
        public class Interface
        {
            public CommunicationInterfaceType InterfaceType;
            public SelectableProtocol Protocol;
        }

        public class LocalInterface : Interface
        {
            public BaudRate BaudRate;
            public BitRate DataBit;
            public StopBit StopBit;
            public ParityBit ParityBit;
            public FlowControl FlowControl;
            public Port Port;
        }
        /// <summary>
        /// Addresses are held as ulong values and turned into dotted strings through
        /// CDC.Helper.GetAddressFromNetworkbyte in IsIPAddressValid. DHCPSetting decides whether
        /// those static address checks run.
        /// </summary>
        public class LocalEthernetInterface : Interface
        {
            public ulong IpAddress;
            public ulong SubnetMask;
            public ulong DefaultGateway;
            public eCheckState IsUseLineGateWay;
            public int MaintenancePortNumber;
            public eCheckState ForbidMaintenanceCommunication;
            public eCheckState ForbidWebServerFunctionCommunication;
            public eCheckState CustomWebServerFunctionCommunication;
            public bool RemoteControlAndMonitor;
            public bool RemoteMonitorOnly;
            public bool Disable;
            public int ProcessingInterval;
            public int PortNo;
            public eDHCPSetting DHCPSetting;
            public string DefaultShowingPageName;
            public ulong PreferredDNSServer;
            public ulong AlternateDNSServer;
            public eDHCPSetting DNSServerDHCP;
            public eConnectSpeed ConnectSpeed; 
        }
        public class LocalEthernetProtocolInterface : Interface
        {
            public ulong iPAddressOperationMode;
            public eOperationModeType operationMode;
            public eCheckState changeIPAddressAndPortNoDeviceCheckProtocol;
            public string changeIPAddressAndPortNoDeviceProtocol;
            public int portNoTCP;
            public int portNoUDP;
            /// <summary>
            /// Starts in IP address operation mode with both ports 0, the protocol checkbox
            /// unchecked and an empty protocol string.
            /// </summary>
            public LocalEthernetProtocolInterface()
            {
                iPAddressOperationMode = 0;
                operationMode = eOperationModeType.OperationModeType_IPAddress;
                portNoTCP = 0;
                portNoUDP = 0;
                changeIPAddressAndPortNoDeviceCheckProtocol = eCheckState.E_UNCHECKED;
                changeIPAddressAndPortNoDeviceProtocol = string.Empty;
            }
        }

        /// <summary>
        /// Checks the static addresses of objLocalEthernetInterface only when DHCPSetting equals
        /// E_INVALID_DHCP_SETTING; any other setting returns true. When the line gateway is not
        /// used, an empty gateway string is passed to the utility.
        /// </summary>
        bool IsIPAddressValid()
        {
            bool isValid = true;
            string errorMsg = string.Empty;

            if (objLocalEthernetInterface.DHCPSetting == eDHCPSetting.E_INVALID_DHCP_SETTING)
            {
                bool isUseLineGateWay = this.objLocalEthernetInterface.IsUseLineGateWay ==  eCheckState.E_CHECKED;
                string ipAddress = WindOINV3.Common.EthernetCheckUtility.FormatToIP(CDC.Helper.GetAddressFromNetworkbyte(objLocalEthernetInterface.IpAddress));
                string subnetMask = WindOINV3.Common.EthernetCheckUtility.FormatToIP(CDC.Helper.GetAddressFromNetworkbyte(objLocalEthernetInterface.SubnetMask));
                string tempGateway = isUseLineGateWay ? WindOINV3.Common.EthernetCheckUtility.FormatToIP(CDC.Helper.GetAddressFromNetworkbyte(objLocalEthernetInterface.DefaultGateway)) : string.Empty;

                var ipAddressCheckTuple = WindOINV3.Common.EthernetCheckUtility.IsValidForAllIpSetting(ipAddress, subnetMask, tempGateway);
                errorMsg = WindOINV3.Common.EthernetCheckUtility.CreateIPErrorMessage(ipAddressCheckTuple.Item1, ipAddressCheckTuple.Item2, true);
                // Validity depends only on the error type in Item1; Item2 is used only to build
                // the message text.
                isValid = ((ipAddressCheckTuple.Item1 == WindOINV3.Common.EthernetCheckUtility.EthernetErrorType.No_Error));
                if (isValid == false)
                {
                    MessageBox.Show(errorMsg, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Selects the tab by its position, index 1, so reordering the tabs changes
                    // which page is shown on error.
                    projectSettingDialog.tabScreenProperties.SelectedTabIndex = 1;
                    WindOINV3.Common.EthernetCheckUtility.SetErrorControlForIPError(ipAddressCheckTuple.Item1, projectSettingDialog.ipAddress, projectSettingDialog.ipSubnetMast, projectSettingDialog.ipDefaultGateway);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Maps seven interface types to positions 0 to 6. The dictionary is static and shared by
        /// every handler instance. Looking up a type not listed here with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<CommunicationInterfaceType, int> PROTOCOL_INDEX = new Dictionary<CommunicationInterfaceType, int>()
        {
            { CommunicationInterfaceType.LocalRS232, 0 },
            { CommunicationInterfaceType.LocalRS485, 1 },
            { CommunicationInterfaceType.Local422, 2 },
            { CommunicationInterfaceType.LocalUSB, 3 },
            { CommunicationInterfaceType.LocalEthernet, 4 },
            { CommunicationInterfaceType.BuiltInHostStationRS485, 5 },
            { CommunicationInterfaceType.BuiltInOILinkRS485, 6 },
        };

        /// <summary>
        /// A value type of availability flags, one for each protocol role plus Wi-Fi and speaker
        /// use. Assigning it copies every flag, so changing the copy leaves the original unchanged.
        /// </summary>
        private struct StructProtocolStatus
        {
            public bool bNA;
            public bool bHost1;
            public bool bHost2;
            public bool bHost3;
            public bool bHost4;
            public bool bOILinkMaster;
            public bool bOILinkSlave;
            public bool bPrinter;
            public bool bUserCommunication1;
            public bool bUserCommunication2;
            public bool bUserCommunication3;
            public bool bExtendHostCommunication;
            public bool isCanUseWifi;
            public bool isCanUseSpeaker;
        }
    }
}
