/*
 * Fills the project settings dialog from the project's setting object and keeps its network,
 * storage-format, logo and feature controls in step with the user's choices and with what the
 * current OI type supports. LoadDialogInformation is the main entry point: it copies each stored
 * setting into its control, then calls helpers such as InitStartLogoPicture and, when Wi-Fi over
 * USB is supported, LoadWifiControlsData. The checked-changed handlers enable or disable related
 * controls and write the resulting mode back into objLocalEthernetInterface at once, so that
 * object always mirrors the current radio and checkbox state. Feature checks through
 * CurrentOITypeHelper decide which controls are shown, and unsupported controls are usually hidden
 * and cleared.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindOINV3.Common.CDC;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using System.IO.Ports;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Data;
using WindOINV3.Common.CrossReference;
using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// This method is used to check whether the given protocol is Ethernet user communication hence
        /// application need to set the IPAddress field in SerialPort screen as per the selection of user
        /// in the case of ProjectSetting
        /// </summary>
        /// <param name="protocol"></param>
        /// <returns>bool</returns>
        private static bool IsEthernetUserCommunication(string protocol)
        {
            // The three Ethernet user-communication names are read as localized strings, so the
            // match depends on the current UI language and on the protocol having been stored in
            // that same localized form.
            string strEthernetUserComm1 = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50");
            string strEthernetUserComm2 = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50");
            string strEthernetUserComm3 = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50");
            // A true result needs an exact, case-sensitive match with one of the three strings.
            // Because Equals is called on protocol itself, a null protocol throws instead of
            // returning false.
            return (protocol.Equals(strEthernetUserComm1) || protocol.Equals(strEthernetUserComm2)||protocol.Equals(strEthernetUserComm3));
        }

        /// <summary>
        /// This method is used to set the IPAddress field in  SerialPort screen to NA.
        /// </summary>
        private void UpdateInterfaceListForProtocol123()
        {
            string ipaddress = string.Empty;
            string ethernet = string.Empty;
            // The index of the Ethernet interface in the project's interface list is also used as
            // the row index in lstInterfaceCofigList, so both lists must keep the same order. A
            // result of -1 means the project has no Ethernet interface, and nothing is changed.
            int ethernteport = Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (ethernteport != -1)
            {
                ipaddress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_HYPHEN_50");
                ethernet =  WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50");
                // Only a row whose first column still shows the localized Ethernet name is
                // changed. The second column, SubItems[1], receives the WNV_HYPHEN_50 string, so
                // the row must already have at least two columns.
                if (projectSettingDialog.lstInterfaceCofigList.Items[ethernteport].Text == ethernet)
                {
                    projectSettingDialog.lstInterfaceCofigList.Items[ethernteport].SubItems[1].Text = ipaddress;
                }
            }
        }

        private void rdUseDNS_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the DNS mode radio re-enables the matching DNS address controls and stores
            // the new DNS DHCP mode.
            SetDNSServerIPAddressControls();
        }

        private void checkBoxGateway_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the line gateway checkbox switches which gateway field, wired or Wi-Fi, can
            // be edited.
            SetLineAndWifiGatewayControls();
        }

        private void rdUseIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            // The order matters: the IP address controls update and store DHCPSetting first, then
            // the DNS controls are adjusted based on the IP mode radio, and last the gateway
            // controls follow the same choice.
            ShowHideIPAddressControls(projectSettingDialog.rdUseIPAddress.Checked);
            ShowHideDNSControls();
            GatewayCheckBoxControls();
        }

        /// <summary>
        /// In both branches the gateway checkbox ends up checked; only whether it and the default
        /// gateway field and label can be edited follows the static-IP radio.
        /// </summary>
        private void GatewayCheckBoxControls() {
            if (projectSettingDialog.rdUseIPAddress.Checked)
            {
                projectSettingDialog.checkboxGateway.Checked = true;
                projectSettingDialog.checkboxGateway.Enabled = true;
                projectSettingDialog.ipDefaultGateway.Enabled = true;
                projectSettingDialog.lblDefaultgateway.Enabled = true;
            }
            else
            {
                projectSettingDialog.checkboxGateway.Checked = true;
                projectSettingDialog.checkboxGateway.Enabled = false;
                projectSettingDialog.ipDefaultGateway.Enabled = false;
                projectSettingDialog.lblDefaultgateway.Enabled = false;
            }
        }

        private void rdConnectSpeedDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Only two speeds can be set here: checked gives AUTO, unchecked gives HALF_DUPLEX_10.
            // The value goes straight into the local Ethernet interface copy.
            objLocalEthernetInterface.ConnectSpeed = projectSettingDialog.rdConnectSpeedDefault.Checked ? eConnectSpeed.AUTO : eConnectSpeed.HALF_DUPLEX_10;
        }

        private void InitEthernetConnectSpeedSetting()
        {
            // When the OI type shows the connect speed panel, the group box and IP/DNS panel are
            // enlarged and the Default button is moved down to make room. Otherwise the designer
            // layout is left as it is.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsConnectSpeedSetingVisiable())
            {
                projectSettingDialog.pnlConnectSpeed.Visible = true;
                projectSettingDialog.groupBox2.Size = new System.Drawing.Size(515, 560);
                projectSettingDialog.pnlIpAndDns.Size = new System.Drawing.Size(486, 450);
                projectSettingDialog.btnDefault.Location = new Point(417, 520);
            }
        }
        #region UI Events
        private void ShowHideDNSControls()
        {
            // With automatic IP addressing, the user may pick either automatic or fixed DNS
            // servers.
            if (projectSettingDialog.rdIPAddressAuto.Checked)
            {
                projectSettingDialog.rdDNSIPAddressAuto.Enabled = true;
                projectSettingDialog.rdUseDNSIPAddress.Enabled = true;
            }
            else
            {
                // With a fixed IP address, automatic DNS is not offered. The fixed-DNS radio is
                // forced on and the automatic option is disabled, so the stored DNS mode always
                // becomes E_STATIC in this branch.
                projectSettingDialog.rdUseDNSIPAddress.Checked = true;
                projectSettingDialog.rdDNSIPAddressAuto.Enabled = false;
                projectSettingDialog.rdUseDNSIPAddress.Enabled = true;
            }
            // The DNS mode is stored after any forced radio change above, so the interface object
            // reflects the final radio state.
            objLocalEthernetInterface.DNSServerDHCP = projectSettingDialog.rdDNSIPAddressAuto.Checked ? eDHCPSetting.E_AUTO : eDHCPSetting.E_STATIC;
        }

        private void SetLineAndWifiGatewayControls()
        {
            // The gateway choice is recorded before the controls are toggled, so the stored flag
            // follows the checkbox even if neither USB port uses Wi-Fi.
            objLocalEthernetInterface.IsUseLineGateWay = projectSettingDialog.checkboxGateway.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The wired default gateway and the Wi-Fi gateways are kept mutually exclusive. When
            // the checkbox is checked, only the wired field can be edited. When it is cleared, the
            // Wi-Fi gateway field can be edited on each USB port whose protocol is WIFI. Ports
            // with another protocol are not touched.
            if (projectSettingDialog.checkboxGateway.Checked)
            {
                projectSettingDialog.ipDefaultGateway.Enabled = true;
                if (usbTypeA == eSelectableProtocol.WIFI)
                {
                    projectSettingDialog.wifiControlForUSBA.ipWifiGateway.Enabled = false;
                }
                if (usbTypeB == eSelectableProtocol.WIFI)
                {
                    projectSettingDialog.wifiControlForUSBB.ipWifiGateway.Enabled = false;
                }
            }
            else
            {
                projectSettingDialog.ipDefaultGateway.Enabled = false;
                if (usbTypeA == eSelectableProtocol.WIFI)
                {
                    projectSettingDialog.wifiControlForUSBA.ipWifiGateway.Enabled = true;
                }
                if (usbTypeB == eSelectableProtocol.WIFI)
                {
                    projectSettingDialog.wifiControlForUSBB.ipWifiGateway.Enabled = true;
                }
            }
        }

        private void SetDNSServerIPAddressControls()
        {
            // All four preferred and alternate DNS labels and address fields follow the fixed-DNS
            // radio as a group.
            if (projectSettingDialog.rdUseDNSIPAddress.Checked)
            {
                projectSettingDialog.lblPreferredDNSServer.Enabled = true;
                projectSettingDialog.lblAlternateDNSServer.Enabled = true;
                projectSettingDialog.ipPreferredDNSServer.Enabled = true;
                projectSettingDialog.ipAlternateDNSServer.Enabled = true;
            }
            else
            {
                projectSettingDialog.lblPreferredDNSServer.Enabled = false;
                projectSettingDialog.lblAlternateDNSServer.Enabled = false;
                projectSettingDialog.ipPreferredDNSServer.Enabled = false;
                projectSettingDialog.ipAlternateDNSServer.Enabled = false;
            }
            // The stored mode is read from the automatic-DNS radio, not from the fixed-DNS radio
            // tested above. This assumes the two radios are exclusive.
            objLocalEthernetInterface.DNSServerDHCP = projectSettingDialog.rdDNSIPAddressAuto.Checked ? eDHCPSetting.E_AUTO : eDHCPSetting.E_STATIC;
        }

        private void ShowHideIPAddressControls(bool show)
        {
            // Without an Ethernet interface (index -1) the method returns early, leaving both the
            // controls and the stored DHCPSetting unchanged.
            int portIndex = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (portIndex == -1 || projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count < portIndex)
            {
                return;
            }
            projectSettingDialog.lblProtocolIP.Enabled = show;
            projectSettingDialog.ipAddress.Enabled = show;
            projectSettingDialog.ipSubnetMast.Enabled = show;
            projectSettingDialog.lblSubnetMask.Enabled = show;
            // show means a fixed address was chosen: true stores E_STATIC, false stores E_AUTO.
            objLocalEthernetInterface.DHCPSetting = show ? eDHCPSetting.E_STATIC : eDHCPSetting.E_AUTO;
        }

        /// <summary>
        /// This method is used to display the selected no storage format in
        /// the drop down data
        /// </summary>
        public void SetcboStorageForNumber()
        {
            // The endian setting is first looked up for the project's main protocol. When the OI
            // type supports a separate numeric storage method for control devices, the lookup uses
            // the protocol of the COMM4 entry in the temporary driver list instead.
            string[] endianUINT16 = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(projectSettingCDC.Protocol);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsStorageMethodOfNumericDataForControlDeviceSupport())
            {
                endianUINT16 = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(tempCommunicationDriverCDCList[Convert.ToInt32(eExtentionDeviceCommunication.COMM4)].Protocol);
            }
            // The list is rebuilt on every call with two entries, upper word first and lower word
            // second, so repeated calls do not add duplicate items.
            this.projectSettingDialog.cboStorageForNumber.Items.Clear();
            this.projectSettingDialog.cboStorageForNumber.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50"));
            this.projectSettingDialog.cboStorageForNumber.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50"));
            // Only the first endian entry is used. When the query returns an empty array, no text
            // is chosen here.
            if (endianUINT16.Length != 0)
            {
                // Mapping after trimming: "0" selects lower word, "1" or "2" selects upper word,
                // and any other value also falls back to lower word. For example, " 2 " trims to
                // "2" and shows upper word.
                switch (endianUINT16[0].Trim())
                {
                    case "0":
                        this.projectSettingDialog.cboStorageForNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                        break;
                    case "1":
                    case "2":
                        this.projectSettingDialog.cboStorageForNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50");
                        break;
                    default:
                        this.projectSettingDialog.cboStorageForNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                        break;
                }
            }
        }

        private void SetcboStorageForControlDeviceNumber()
        {
            // The control-device storage combo box and its labels are shown only when the OI type
            // supports this setting. Otherwise they are just hidden, and their items and text are
            // left as they were.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsStorageMethodOfNumericDataForControlDeviceSupport())
            {
                projectSettingDialog.lblSystemTab.Visible = true;
                projectSettingDialog.cboStorageForControlDeviceNumber.Visible = true;
                projectSettingDialog.lblStorageForControlDeviceNumber.Visible = true;
                // Three choices are offered, in the order: upper word excluding bit/word devices,
                // upper word, lower word.
                this.projectSettingDialog.cboStorageForControlDeviceNumber.Items.Clear();
                this.projectSettingDialog.cboStorageForControlDeviceNumber.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50"));
                this.projectSettingDialog.cboStorageForControlDeviceNumber.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50"));
                this.projectSettingDialog.cboStorageForControlDeviceNumber.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50"));
                // The stored value comes from the COMM4 entry of the project's communication
                // driver list, so that list must contain an entry at that index. Any value not
                // matched below shows the "excludes" choice, the same as its own case.
                switch (this.projectSettingCDC.LstCommunicationDriver[Convert.ToInt32(eExtentionDeviceCommunication.COMM4)].StorageMethodOfNumericData)
                {
                    case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD:
                        this.projectSettingDialog.cboStorageForControlDeviceNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                        break;
                    case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD:
                        this.projectSettingDialog.cboStorageForControlDeviceNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50");
                        break;
                    case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES:
                        this.projectSettingDialog.cboStorageForControlDeviceNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50");
                        break;
                    default:
                        this.projectSettingDialog.cboStorageForControlDeviceNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50");
                        break;
                }
            }
            else
            {
                projectSettingDialog.lblSystemTab.Visible = false;
                projectSettingDialog.cboStorageForControlDeviceNumber.Visible = false;
                projectSettingDialog.lblStorageForControlDeviceNumber.Visible = false;
            }
        }

        private void SetchkEnableGloveMode()
        {
            // When glove mode is unsupported, the checkbox is hidden and also unchecked, so a
            // hidden control never shows a stored true value.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport())
            {
                projectSettingDialog.chkEnableGloveMode.Visible = true;
                projectSettingDialog.chkEnableGloveMode.Checked = projectSettingCDC.EnableGloveMode == eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingDialog.chkEnableGloveMode.Visible = false;
                projectSettingDialog.chkEnableGloveMode.Checked = false;
            }
        }

        /// <summary>
        /// This method is used to display the information for the ProjectSetting Dialog
        /// </summary>
        private void LoadDialogInformation()
        {
            // Language index 0 is English and index 1 is Japanese. Any stored value other than
            // English selects Japanese.
            this.projectSettingDialog.cboLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LANG_ENGLISH_50"));
            this.projectSettingDialog.cboLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LANG_JAPANESE_50"));
            if (this.projectSettingCDC.SystemLanguageAndDateFormat == eSystemLanguageAndDateFormat.English)
            {
                this.projectSettingDialog.cboLanguage.SelectedIndex = 0;
            }
            else
            {
                this.projectSettingDialog.cboLanguage.SelectedIndex = 1;
            }
            // Index 0 is upper byte and index 1 is lower byte. Every value other than upper byte,
            // including unexpected enum values, selects lower byte.
            this.projectSettingDialog.cboStorageForString.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERBYTE_50"));
            this.projectSettingDialog.cboStorageForString.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERBYTE_50"));

            if (this.projectSettingCDC.StorageMethodOfStringData == eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE)
            {
                this.projectSettingDialog.cboStorageForString.SelectedIndex = 0;
            }
            else
            {
                this.projectSettingDialog.cboStorageForString.SelectedIndex = 1;
            }

            // The execution period label and input are shown only when the OI type enables this
            // function. The same check is made again further down, after the period value is
            // loaded.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsExecPeriodOfCtrlFuncEnable())
            {
                this.projectSettingDialog.lblExecPeriodOfCtrlFunc.Visible = false;
                this.projectSettingDialog.ipExecPeriodCntrlFn.Visible = false;
            }
            else
            {
                this.projectSettingDialog.lblExecPeriodOfCtrlFunc.Visible = true;
                this.projectSettingDialog.ipExecPeriodCntrlFn.Visible = true;
            }

            // Only the lower-word and upper-word values are mapped here. Any other stored value
            // leaves the combo box text as it is.
            if (this.projectSettingCDC.StorageMethodOfNumericData == eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD)
            {
                this.projectSettingDialog.cboStorageForNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
            }
            else if (this.projectSettingCDC.StorageMethodOfNumericData == eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD)
            {
                this.projectSettingDialog.cboStorageForNumber.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50");
            }
            // The default screen input's range runs from 0 up to the maximum number of base
            // screens in the screen configuration data. It is set here, before the stored default
            // screen is assigned further down.
            projectSettingDialog.ipDefaultScreen.MinValue = 0;
            projectSettingDialog.ipDefaultScreen.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Base Screen");
            // StartTime is cast to int for the input control, as are the other stored times and
            // counts below.
            projectSettingDialog.ipStartTime.Value = (int)projectSettingCDC.StartTime;

            if (this.projectSettingCDC.StartPartWithSynchromous == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkStartPartSync.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkStartPartSync.Checked = false;
            }
            this.projectSettingDialog.chkShowScriptError.Checked = this.projectSettingCDC.EnableScriptErrorCheck == eCheckState.E_CHECKED;

            if (this.projectSettingCDC.EnableMaintenance == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkEnableMaintence.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkEnableMaintence.Checked = false;
            }

            // When outline fonts are enabled, the large-font option is hidden and cleared,
            // whatever the project stored.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.projectSettingDialog.chkLargeFont.Checked = false;
                this.projectSettingDialog.chkLargeFont.Visible = false;
            }
            else
            {
                this.projectSettingDialog.chkLargeFont.Checked = this.projectSettingCDC.UseLargeFont == eCheckState.E_CHECKED;
            }

            if (this.projectSettingCDC.EnableTwoPtPush == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkEnable2PtPush.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkEnable2PtPush.Checked = false;
            }

            // The battery-low warning is loaded only for OI types that report battery-low or
            // clock-init data. Otherwise it is cleared and hidden.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists())
            {
                this.projectSettingDialog.chkBatteryLow.Checked = this.projectSettingCDC.BatteryWarning == eCheckState.E_CHECKED;
            }
            else
            {
                this.projectSettingDialog.chkBatteryLow.Checked = false;
                this.projectSettingDialog.chkBatteryLow.Visible = false;
            }

            if (this.projectSettingCDC.StartZeroEntryMode == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkStartFrmZero.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkStartFrmZero.Checked = false;
            }

            // Only CYCLE_1_0 selects the 1.0 radio; every other stored cycle selects the 0.5
            // radio.
            if (this.projectSettingCDC.BlinkingCycle == eBlinkingCycle.CYCLE_1_0)
            {
                this.projectSettingDialog.rdo1_0.Checked = true;
            }
            else
            {
                this.projectSettingDialog.rdo0_5.Checked = true;
            }

            // A write-value period of zero means the option is off: the checkbox is cleared and
            // the time shows 0. The watch device text is filled only when a non-zero period is
            // stored.
            if (this.projectSettingCDC.WriteValueFixPeriodTime == 0)
            {
                this.projectSettingDialog.chkWriteValueFixPeriod.Checked = false;
                this.projectSettingDialog.ipTime3.Value = 0;
            }
            else
            {
                this.projectSettingDialog.chkWriteValueFixPeriod.Checked = true;
                this.projectSettingDialog.ipTime3.Value = (int)this.projectSettingCDC.WriteValueFixPeriodTime;
                NV3HelperFunctions.UpdateTextBoxValues(this.projectSettingDialog.txtFixPeriodDevice, this.projectSettingCDC.WatchDevice);
            }
            projectSettingDialog.chkAutoOFF.Checked = (uint)(int)projectSettingCDC.AutoBackLightOff != 0U;

            if (this.projectSettingCDC.LightOnWithScreenChanging == eCheckState.E_UNCHECKED)
            {
                this.projectSettingDialog.chkLightOnScrChange.Checked = false;
            }
            else
            {
                this.projectSettingDialog.chkLightOnScrChange.Checked = true;
            }

            // BCD selects its radio; every other screen number format selects BIN.
            if (this.projectSettingCDC.ScreenNoForm == eScreenNoForm.E_BCD)
            {
                this.projectSettingDialog.rdoBCD.Checked = true;
            }
            else
            {
                this.projectSettingDialog.rdoBIN.Checked = true;
            }

            this.projectSettingDialog.ipDefaultScreen.Value = (int)this.projectSettingCDC.DefaultScreen;

            #region Auto Backlight Off

            // The checkbox's final state follows AutoBackLightOffTime: for example 0 leaves it
            // unchecked with a time of 0, and 30 checks it and shows 30.
            if (this.projectSettingCDC.AutoBackLightOffTime == 0)
            {
                this.projectSettingDialog.chkAutoOFF.Checked = false;
                this.projectSettingDialog.ipTime.Value = 0;
            }
            else
            {
                this.projectSettingDialog.chkAutoOFF.Checked = true;
                this.projectSettingDialog.ipTime.Value = (int)projectSettingCDC.AutoBackLightOffTime;
            }

            #endregion

            #region Halve Brightness
            // A halve-brightness time of zero means the feature is off. Any other value checks the
            // box and shows that time.
            if (this.projectSettingCDC.HalveBackLightTime == 0)
            {
                this.projectSettingDialog.chkHavleBrightness.Checked = false;
                this.projectSettingDialog.ipTime2.Value = 0;
            }
            else
            {
                this.projectSettingDialog.chkHavleBrightness.Checked = true;
                this.projectSettingDialog.ipTime2.Value = (int)projectSettingCDC.HalveBackLightTime;
            }
            #endregion

            if (projectSettingCDC.TouchSound == eCheckState.E_CHECKED)
            {
                projectSettingDialog.chkTouchSound.Checked = true;
            }
            else
            {
                projectSettingDialog.chkTouchSound.Checked = false;
            }

            // InitSoundControls runs after the touch sound checkbox is set and before the
            // control-by-device settings are loaded.
            InitSoundControls();

            // The control device address text is filled only when device control is checked.
            // Otherwise the text box keeps whatever it already held.
            if (projectSettingCDC.TouchSoundControlByDevice == eCheckState.E_CHECKED)
            {
                projectSettingDialog.chkControlByDevice.Checked = true;
                this.projectSettingDialog.txtControlByDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(projectSettingCDC.touchSoundControlDeviceName, true);
            }
            else
            {
                projectSettingDialog.chkControlByDevice.Checked = false;
            }

            if (this.projectSettingCDC.TouchSoundForMechSwitchofHG2S == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkTouchSoundForMech.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkTouchSoundForMech.Checked = false;
            }
            if (this.projectSettingCDC.UseSystemArea == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkUseSystemArea.Checked = true;

                // The system area device is shown through the same display-address conversion as
                // the other device fields, and only when the system area is in use.
                this.projectSettingDialog.txtUseSysAreaDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(projectSettingCDC.systemAreaDevice, true);
            }
            else
            {
                this.projectSettingDialog.chkUseSystemArea.Checked = false;
            }

            if (this.projectSettingCDC.UseSystemArea3_4 == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkUseSysArea3_4.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkUseSysArea3_4.Checked = false;
            }

            if (this.projectSettingCDC.ClearKpdBitInSysAreaAutomatically == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkClearKeypadBit.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkClearKeypadBit.Checked = false;
            }

            if (this.projectSettingCDC.DisableDevice == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkDisableSwitch.Checked = true;

                // The disable device address is shown only when the disable switch is checked.
                this.projectSettingDialog.txtDisableDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(projectSettingCDC.disableDeviceName, true);
            }
            else
            {
                this.projectSettingDialog.chkDisableSwitch.Checked = false;
            }

            if (this.projectSettingCDC.UseDeviceCache == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkUseDeviceCache.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkUseDeviceCache.Checked = false;
            }

            // The execution period value is loaded whether or not its controls are visible.
            this.projectSettingDialog.ipExecPeriodCntrlFn.Value = this.projectSettingCDC.ExecutionPeriod;

            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsExecPeriodOfCtrlFuncEnable())
            {
                this.projectSettingDialog.lblExecPeriodOfCtrlFunc.Visible = false;
                this.projectSettingDialog.ipExecPeriodCntrlFn.Visible = false;
            }
            else
            {
                this.projectSettingDialog.lblExecPeriodOfCtrlFunc.Visible = true;
                this.projectSettingDialog.ipExecPeriodCntrlFn.Visible = true;
            }
            InitStartLogoPicture();

            // Transmission wait, timeout, retry count and the four parameters all come from the
            // first entry of the temporary driver list, so that list must not be empty.
            this.projectSettingDialog.ipTransmissionWait.Value = tempCommunicationDriverCDCList[0].TransmissionWait;

            this.projectSettingDialog.ipTimeOut.Value = tempCommunicationDriverCDCList[0].TimeOut;

            this.projectSettingDialog.ipRetryCycles.Value = tempCommunicationDriverCDCList[0].RetryCount;

            // For a parameter marked as octal, the value is written in base 8 and those digits are
            // read back as a decimal number. For example, a stored 10 becomes "12" and the input
            // shows 12. Otherwise the value is clamped to the input's Minimum and Maximum.
            // IsOctalForParameter needs at least three entries.
            if (IsOctalForParameter[0])
            {
                this.projectSettingDialog.ndParameter1.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[0].Parameter1, 8));
            }
            else if (tempCommunicationDriverCDCList[0].Parameter1 < this.projectSettingDialog.ndParameter1.Minimum)
            {
                this.projectSettingDialog.ndParameter1.Value = this.projectSettingDialog.ndParameter1.Minimum;
            }
            else if (tempCommunicationDriverCDCList[0].Parameter1 > this.projectSettingDialog.ndParameter1.Maximum)
            {
                this.projectSettingDialog.ndParameter1.Value = this.projectSettingDialog.ndParameter1.Maximum;
            }
            else
            {
                this.projectSettingDialog.ndParameter1.Value = tempCommunicationDriverCDCList[0].Parameter1;
            }
            if (IsOctalForParameter[1])
            {
                this.projectSettingDialog.ndParameter2.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[0].Parameter2, 8));
            }
            else if (tempCommunicationDriverCDCList[0].Parameter2 < this.projectSettingDialog.ndParameter2.Minimum)
            {
                this.projectSettingDialog.ndParameter2.Value = this.projectSettingDialog.ndParameter2.Minimum;
            }
            else if (tempCommunicationDriverCDCList[0].Parameter2 > this.projectSettingDialog.ndParameter2.Maximum)
            {
                this.projectSettingDialog.ndParameter2.Value = this.projectSettingDialog.ndParameter2.Maximum;
            }
            else
            {
                this.projectSettingDialog.ndParameter2.Value = tempCommunicationDriverCDCList[0].Parameter2;
            }
            if (IsOctalForParameter[2])
            {
                this.projectSettingDialog.ndParameter3.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[0].Parameter3, 8));
            }
            else if (tempCommunicationDriverCDCList[0].Parameter3 < this.projectSettingDialog.ndParameter3.Minimum)
            {
                this.projectSettingDialog.ndParameter3.Value = this.projectSettingDialog.ndParameter3.Minimum;
            }
            else if (tempCommunicationDriverCDCList[0].Parameter3 > this.projectSettingDialog.ndParameter3.Maximum)
            {
                this.projectSettingDialog.ndParameter3.Value = this.projectSettingDialog.ndParameter3.Maximum;
            }
            else
            {
                this.projectSettingDialog.ndParameter3.Value = tempCommunicationDriverCDCList[0].Parameter3;
            }

            // EnablePassThroughCheckbox is given the currently selected external device
            // communication.
            EnablePassThroughCheckbox(selectedExtDeviceComm);

            if (tempCommunicationDriverCDCList[0].Parameter4 == eCheckState.E_CHECKED)
            {
                this.projectSettingDialog.chkParameter4.Checked = true;
            }
            else
            {
                this.projectSettingDialog.chkParameter4.Checked = false;
            }
            // This flag is cleared once the dialog has been filled from the stored settings.
            projectSettingCDC.SetDefaultFirstTime = false;

            #region USB Wireless

            // With Wi-Fi USB support, the Wi-Fi controls are loaded and the gateway checkbox
            // replaces the plain default gateway label. Without it, only the label is shown.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
            {
                LoadWifiControlsData();
                projectSettingDialog.checkboxGateway.Visible = true;
                projectSettingDialog.lblDefaultgateway.Visible = false;
            }
            else
            {
                projectSettingDialog.checkboxGateway.Visible = false;
                projectSettingDialog.lblDefaultgateway.Visible = true;
            }

            #endregion
        }

        private void InitStartLogoPicture()
        {
            // When the start logo is supported, the logo panel is shown and the options panel
            // moves down to y = 58 below it. The logo position, previous picture name and change
            // flag are reset, so each load starts with no pending logo edit.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible()) {
                projectSettingDialog.pnlLogoPicture.Visible = true;
                projectSettingDialog.pnlMovOptions.Location = new Point(5, 58);
                projectSettingDialog.txtLogoPicture.Text = String.Empty;
                logoPicturePosX = 0;
                logoPicturePosY = 0;
                oldPicName = String.Empty;
                logoPictureChanged = false;
                if (projectSettingCDC.UseStartLogoPicture == eCheckState.E_CHECKED)
                {
                    // useStartPic_org is set to the loaded logo state, and the export button is
                    // enabled only when a logo picture is in use.
                    useStartPic_org = true;
                    projectSettingDialog.chkLogoPicture.Checked = true;

                    // The bitmap name is read from logo.ini in the start-logo folder under the
                    // program's temporary folder path, so that folder must already hold the
                    // project's logo files.
                    String iniFileName = Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath) + "logo.ini";

                    projectSettingDialog.txtLogoPicture.Text = Helper.GetStartLogoBmpFileName(iniFileName);
                    projectSettingDialog.btnStartPicExport.Enabled = true;
                }
                else
                {
                    useStartPic_org = false;
                    projectSettingDialog.chkLogoPicture.Checked = false;
                    projectSettingDialog.txtLogoPicture.Text = String.Empty;
                    projectSettingDialog.btnStartPicExport.Enabled = false;
                }
            }
            else
            {
                projectSettingDialog.pnlLogoPicture.Visible = false;
                // Without start-logo support, the logo panel is hidden, the options panel moves up
                // to y = 10 and the logo file text is cleared. The logo state fields are left
                // unchanged.
                projectSettingDialog.pnlMovOptions.Location = new Point(5, 10);
                projectSettingDialog.txtLogoPicture.Text = String.Empty;
            }
        }
        #endregion
    }
}
