/*
 * Runs the OK step of the project setting dialog, a partial class that checks every settings tab
 * and then commits the result. The click handler checks the tabs in a fixed order: general and
 * screen fields, web server and FTP devices, serial and interface configuration, WiFi, protocol
 * allocation, user communication, FTP location, memory card, email, host driver network, project
 * name, sub host, tag files, expansion modules, ports, BACnet, EtherNet/IP, MQTT and endian. Each
 * failing check returns at once, and most of them first show a message, select a tab or focus a
 * field. Once every check passes, it copies the values into projectSettingCDC, closes the dialog
 * and hands the data to WNVManager. It then rebuilds tag files, program files, symbols, scripts,
 * device lists and start logo files, and renames the project. The instance flags IsCommValid and
 * isHostDriverValid are shared with the helper methods, and those helpers can clear them while the
 * checks run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using TCE.ICore.Data;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using ScriptManager;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Windows;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using GartaVan.BACNet.DataClasses;
using GartaVan.EIP.DataClasses;
using CDCHelper = WindOINV3.CDC.Helper;
using MultiOITypeCurrentOITypeHelper = WindOINV3.Common.MultiOIType.CurrentOITypeHelper;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Project Setting Dialog Handler
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Button Event Handler

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every step is inside one try block. An exception from any helper, file call or
            // conversion is logged and ends the handler, so the dialog stays open unless Close has
            // already run.
            try
            {
                // BackDevicesData runs before any check, so it runs on every press of OK, even
                // when a later check rejects the input.
                BackDevicesData();

                // A false result stops the handler at once. No message is shown here.
                if (this.CheckExtDevNameForAllList() == false)
                    return;

                // Check for IP Address First
                if (!IsIPAddressValid())
                    return;

                // Store Old Protocol Off All Devices for Compare after Update 
                Dictionary<string, Common.CDC.CommunicationDriverCDC> dictOfProtocolByName = this.projectSettingCDC.GetMapOfExternalDeviceNameAndProtocol();

                // Helpers called later, such as ValidateCommDetails, can clear IsCommValid. It
                // starts as true on each press so that a failure from an earlier press does not
                // block this one.
                this.IsCommValid = true;

                // isHostDriverValid is reset for the same reason. It is set back to true near the
                // end of the handler as well.
                this.isHostDriverValid = true;

                #region Check for  Project Setting when  Extended Device setting universal port 14.36
                //For Logo Display
                bool isValid1 = true;
                // isValidSettings is cleared only just before a return, so the final gate reads it
                // as true on every path that reaches it.
                bool isValidSettings = true;

                // isValidCommInterface is never changed after this line. It appears only in the
                // final gate.
                bool isValidCommInterface = true;

                // isValidMemoryCard is cleared by the memory card checks, and each of them then
                // returns.
                bool isValidMemoryCard = true;

                // The start picture is checked only for OI types that show a start logo. For other
                // types this block is skipped.
                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible())
                {
                    // The error fires only when the logo checkbox is ticked and the picture text
                    // box is empty. A ticked box with a file name passes, and so does an unticked
                    // box.
                    if (this.projectSettingDialog.chkLogoPicture.Checked && string.IsNullOrEmpty(this.projectSettingDialog.txtLogoPicture.Text))
                    {
                        // Tab index 0 is selected and the import button gets focus, so the user
                        // lands on the control that fills the empty field.
                        projectSettingDialog.tabScreenProperties.SelectedTabIndex = 0;
                        projectSettingDialog.btnStartPicImport.Focus();
                        _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_STARTPICTURE_NOTSELECT_50"),
                              "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid1 = false;
                        return;
                    }
                }

                // The device field is checked only while its checkbox is ticked. Validate gets the
                // text box, 0, the kind string "WORD_R_RW" and false, and a false result stops the
                // handler.
                if (this.projectSettingDialog.chkControlByDevice.Checked &&
                    !this.Validate(projectSettingDialog.txtControlByDevice, 0, "WORD_R_RW", false))
                {
                    isValid1 = false;
                    return;
                }

                //Validation for Use System Area

                if (this.projectSettingDialog.chkUseSystemArea.Checked &&
                    !this.Validate(projectSettingDialog.txtUseSysAreaDevice, 0, "WORD_RW", false))
                {
                    isValid1 = false;
                    return;
                }

                //Validation for  Fix Write Value Period
                if (this.projectSettingDialog.chkWriteValueFixPeriod.Checked &&
                    !this.Validate(projectSettingDialog.txtFixPeriodDevice, 0, "WORD_RW", false))
                {
                    isValid1 = false;
                    return;
                }

                // Validation for DisableSwitchAddress
                if (this.projectSettingDialog.chkDisableSwitch.Checked   &&
                   (!this.Validate(projectSettingDialog.txtDisableDevice, 0, "BIT_R_RW", false)))
                {
                    // The disable switch device is checked with the kind "BIT_R_RW". The three
                    // checks above use word kinds.
                    isValid1 = false;
                    return;
                }

                // Validation for Default screen
                if (string.IsNullOrEmpty(this.projectSettingDialog.ipDefaultScreen.Text))
                {
                    // An empty default screen field blocks the confirm. Focus moves to that field
                    // and a message with no title is shown.
                    isValid1 = false;
                    projectSettingDialog.ipDefaultScreen.Focus();

                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEFAULTSCR_ERROR_50"));

                    return;
                }

                //Validation for Start Time Out
                if (string.IsNullOrEmpty(this.projectSettingDialog.ipStartTime.Text))
                {
                    // The start time field is checked in the same way: it must not be empty.
                    isValid1 = false;
                    projectSettingDialog.ipStartTime.Focus();

                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_STARTTIME_ERROR_50"));

                    return;
                }

                //Validation for autostandby
                if (this.projectSettingDialog.chkAutoOFF.Checked)
                {
                    // The auto off time is needed only while auto off is ticked. Its message uses
                    // the same resource key as the start time check.
                    if (string.IsNullOrEmpty(this.projectSettingDialog.ipTime.Text))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_STARTTIME_ERROR_50"));

                        isValid1 = false;
                        projectSettingDialog.ipTime.Focus();
                        return;
                    }
                }

                //Fix 30.95: Check for Logo Display End      

                if (isValid1)
                {
                    //Validation for Fix Write Value Period. Check for In Data Range
                    if (projectSettingDialog.chkWriteValueFixPeriod.Checked)
                    {
                        // Write value fix period: an empty period field fails, and so does a
                        // number outside 1 to 65535. Example: 0 and 65536 both fail, while 1 and
                        // 65535 pass.
                        if (string.IsNullOrEmpty(projectSettingDialog.ipTime3.Text))
                        {
                            isValid1 = false;
                        }
                        else
                        {
                            // Text that is not a number makes Convert.ToInt32 throw a
                            // FormatException. The outer catch then logs it, and no range message
                            // is shown.
                            int nTime = Convert.ToInt32(projectSettingDialog.ipTime3.Text);
                            if ((nTime < 1) || (nTime > 65535))
                            {
                                isValid1 = false;
                            }
                        }
                        if (!isValid1)
                        {
                            projectSettingDialog.ipTime3.Focus();
                            // The same message is used for an empty field and for an out of range
                            // field.
                            string errorMsg = XMLResourceManager.Default.GetMLString("WNV_FIXPERIOD_ERROR_50");

                            // The bounds 1 and 65535 are turned into strings and passed as the two
                            // format arguments of the message.
                            ushort tempMin = 1;
                            string minDevNo = tempMin.ToString();
                            ushort tempMax = 65535;
                            string maxWNo = tempMax.ToString();

                            _ = MessageBox.Show(string.Format(errorMsg, minDevNo, maxWNo));
                            return;
                        }
                    }

                    //Validation for Device Address Option Check

                    if (this.projectSettingDialog.rbDeviceAddress.Checked && this.projectSettingDialog.txtDeviceAddress.Enabled)
                    {
                        // The device address is checked only when its option button is chosen and
                        // its text box is enabled. This call passes 7 and true to Validate.
                        if (!Validate(projectSettingDialog.txtDeviceAddress, 7, "WORD_R_RW", true))
                        {
                            isValid1 = false;
                            return;
                        }
                    }

                    //Default Showing Page can't be blank once the device use webServer
                    if (this.projectSettingDialog.cmbDefaultShowingPage.Enabled &&
                        this.projectSettingDialog.cmbDefaultShowingPage.Text == string.Empty)
                    {
                        // The default showing page combo must not be empty while it is enabled.
                        // When it is disabled, an empty value passes.
                        string errorMsg = XMLResourceManager.Default.GetMLString("WNV_WEB_SERVER_DEFAULT_SHOW_PAGE_BLANK_50");
                        this.projectSettingDialog.cmbDefaultShowingPage.Focus();

                        _ = MessageBox.Show(errorMsg, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        isValid1 = false;
                        return;
                    }

                    //Default Showing Page will validate file exist or not.
                    if ((this.projectSettingDialog.cmbDefaultShowingPage.Text !=
                            XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_HOME_50")) &&
                        (this.projectSettingDialog.cmbDefaultShowingPage.Text !=
                            XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_MONITOR_50")) &&
                        (this.projectSettingDialog.cmbDefaultShowingPage.Text !=
                            XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_CONTROL_50")))
                    {
                        // The path is the folder path joined to the combo text by plain string
                        // concatenation.
                        string filePath = WNVManager.Default.GetWebPageSettingFolderPath() + this.projectSettingDialog.cmbDefaultShowingPage.Text;

                        // The file must exist only while the combo is enabled. When it is
                        // disabled, a missing file passes.
                        if (this.projectSettingDialog.cmbDefaultShowingPage.Enabled &&
                            !File.Exists(filePath))
                        {
                            string errorMessage = XMLResourceManager.Default.GetMLString("WNV_WEB_SERVER_DEFAULT_SHOW_PAGE_NOT_EXIST_50");
                            this.projectSettingDialog.cmbDefaultShowingPage.Focus();

                            _ = MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            isValid1 = false;
                            return;
                        }
                    }

                    //Validate Device Type Option Check
                    if (this.projectSettingDialog.txtDeviceAddressFtpServer.Enabled)
                    {
                        // The FTP server device is checked whenever its text box is enabled, with
                        // 8 and true passed to Validate.
                        if (!Validate(projectSettingDialog.txtDeviceAddressFtpServer, 8, "WORD_R_RW", true))
                        {
                            isValid1 = false;
                            return;
                        }
                    }

                    //Validation for CommunicationDriverInterface
                    if (!ValidateCommunicationDriverInterfaceOrNetwork())
                        return;

                    //Validation for ErrorCheckForInvalidSerialInterface for Settings 1
                    if (!ErrorCheckForInvalidSerialInterface1())
                        return;

                    //Validation for ErrorCheckForInvalidSerialInterface for Settings 2
                    if (!ErrorCheckForInvalidSerialInterface2())
                        return;

                    //Validation for ErrorCheckForInvalidSerialInterface for Settings 3
                    if (!ErrorCheckForInvalidSerialInterface3())
                        return;

                    //Validation for ErrorCheckForInvalidInterfaceConfiguration for Settings 3
                    if (ErrorCheckForInvalidInterfaceConfiguration3())
                        return;

                    //Validation for ErrorCheckForInvalidInterfaceConfiguration for Settings 4
                    if (ErrorCheckForInvalidInterfaceConfiguration4())
                        return;

                    //Validation for ErrorCheckForInvalidInterfaceConfiguration for Settings 2
                    if (ErrorCheckForInvalidInterfaceConfiguration2())
                        return;
                }

                // For WIFI Control 

                int indexOflocalInterfaceUSB = this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i =>
                                        i.CommunicationInterfaceType == CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_USB);
                // FindIndex returns -1 when no entry of that type exists. The WiFi blocks below
                // need an index greater than 0, so an entry at position 0 is treated like a
                // missing one.
                int indexOflocalInterfaceUSB1 = this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i =>
                                        i.CommunicationInterfaceType == CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_USB1);


                // The WiFi IP check runs only for OI types that support WiFi over USB.
                if (isValid1 && MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                {
                    //  Protocol  Hard Coded to Server or Client ,this.objLocalInterfaceUSB1,objLocalInterfaceUSB1  check added in the Safeside
                    if (indexOflocalInterfaceUSB > 0 && (int)this.objLocalInterfaceUSB.Protocol == 8192)
                    {
                        // The WiFi IP and subnet from the USB A control are converted to network
                        // byte order and passed to IsIPAddressValid along with the Ethernet IP and
                        // subnet. A false result focuses the WiFi IP field and marks the input as
                        // invalid.
                        if (!CDCHelper.IsIPAddressValid(
                        (long)CDCHelper.FormatAddressToNetworkbyte(this.projectSettingDialog.wifiControlForUSBA.ipWifiIP.Text),
                        (long)CDCHelper.FormatAddressToNetworkbyte(this.projectSettingDialog.wifiControlForUSBA.ipWifiSubnet.Text),
                        (long)this.objLocalEthernetInterface.IpAddress,
                        (long)this.objLocalEthernetInterface.SubnetMask))
                        {
                            //Focus to WifiControl text box 
                            FocusWifiControlWhenError(indexOflocalInterfaceUSB, this.projectSettingDialog.wifiControlForUSBA.ipWifiIP);
                            // isValid1 is cleared here without a return, so the gateway line below
                            // still runs before the combined message is shown.
                            isValid1 = false;
                        }

                        // For Fill Front End with 0.0.0.0 if Line Gateway is used.

                        if (this.objLocalEthernetInterface.IsUseLineGateWay == CDC.eCheckState.E_CHECKED)
                        {
                            this.projectSettingDialog.wifiControlForUSBA.ipWifiGateway.Text = "0.0.0.0";
                        }
                    }
                    else if (indexOflocalInterfaceUSB1 > 0 && (int)this.objLocalInterfaceUSB1.Protocol == 8192)
                    {
                        if (!CDCHelper.IsIPAddressValid(
                        (long)CDCHelper.FormatAddressToNetworkbyte(this.projectSettingDialog.wifiControlForUSBB.ipWifiIP.Text),
                        (long)CDCHelper.FormatAddressToNetworkbyte(this.projectSettingDialog.wifiControlForUSBB.ipWifiSubnet.Text),
                        (long)this.objLocalEthernetInterface.IpAddress,
                        (long)this.objLocalEthernetInterface.SubnetMask))
                        {
                            //Focus to WifiControl text box 
                            FocusWifiControlWhenError(indexOflocalInterfaceUSB1, this.projectSettingDialog.wifiControlForUSBB.ipWifiIP);
                            isValid1 = false;
                        }

                        // For Fill Front End with 0.0.0.0 if Line Gateway is used.

                        if (this.objLocalEthernetInterface.IsUseLineGateWay == CDC.eCheckState.E_CHECKED)
                        {
                            this.projectSettingDialog.wifiControlForUSBB.ipWifiGateway.Text = "0.0.0.0";
                        }
                    }

                    if (!isValid1)
                    {
                        // USB A and USB B share this one conflict message. It is shown once after
                        // the port check and before the handler returns.
                        _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WIFI_IP_CONFLICT_ERROR_50"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return;
                    }

                }
                //Fix Default GateWay has issues   with IP:

                if ((MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB() &&
                        (this.objLocalEthernetInterface.IsUseLineGateWay == CDC.eCheckState.E_UNCHECKED)) ||
                         (this.projectSettingDialog.rdUseIPAddress.Checked == false))
                {
                    this.projectSettingDialog.ipDefaultGateway.Text = "0.0.0.0";
                }

                if (isValid1)
                {
                    // SetDialogInformation is called only when isValid1 is still true. When it is
                    // false, the system tab is selected instead.
                    SetDialogInformation();
                }
                else
                {
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabSystem;
                }

                // Both interface counters start at zero on each press, before the loop that calls
                // ValidateCommDetails for every interface.
                this.countInterfaceConfigAsOILink = 0;

                this.countInterfaceConfigAsHost = 0;

                int interfaceCount = 0;
                foreach (CDC.InterfaceBaseCDC objInterfaceConfig in this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
                {
                    // interfaceCount is incremented first, so interfaceCount - 1 passes the
                    // zero-based index of the current entry. The first interface gets 0.
                    interfaceCount++;

                    ValidateCommDetails(objInterfaceConfig, interfaceCount - 1);

                    // The loop stops at the first interface after which IsCommValid is false.
                    // Later interfaces are not checked.
                    if (!this.IsCommValid)
                    {
                        return;
                    }
                }

                // For Wifi Control Comm Check
                if (isValid1 && MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB() &&
                    objLocalInterfaceUSB != null && objLocalInterfaceUSB1 != null)
                {
                    // This check needs both USB interface objects to be non-null. It fails when
                    // both ports use one of the three WiFi protocols (access point, client or
                    // station). Example: USB A as station and USB B as client fails, while USB A
                    // as station and USB B with any other protocol passes.
                    if ((objLocalInterfaceUSB.Protocol == CDC.eSelectableProtocol.WIFI_ACCESSPOINT ||
                        objLocalInterfaceUSB.Protocol == CDC.eSelectableProtocol.WIFI_CLIENT ||
                        objLocalInterfaceUSB.Protocol == CDC.eSelectableProtocol.WIFI_STATION))
                    {
                        if (objLocalInterfaceUSB1.Protocol == CDC.eSelectableProtocol.WIFI_ACCESSPOINT ||
                            objLocalInterfaceUSB1.Protocol == CDC.eSelectableProtocol.WIFI_CLIENT ||
                            objLocalInterfaceUSB1.Protocol == CDC.eSelectableProtocol.WIFI_STATION)
                        {
                            isValid1 = false;

                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_ONLY_ONCE_ERROR_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // The protocol combo gets focus through the USB A index, even though
                            // both ports are involved.
                            FocusWifiControlWhenError(indexOflocalInterfaceUSB, this.projectSettingDialog.cmbProtocol);

                            return;
                        }
                    }
                }

                //Wifi Validation Begin
                if (isValid1 && MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                {
                    // The SSID and password are checked for the same port that passed the index
                    // and protocol test above. USB B is checked only when USB A does not qualify.
                    if (indexOflocalInterfaceUSB > 0 && (int)this.objLocalInterfaceUSB.Protocol == 8192)
                    {
                        if (string.IsNullOrEmpty(this.projectSettingDialog.wifiControlForUSBA.txtWifiSSID.Text))
                        {
                            isValid1 = false;

                            _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WIFI_SSID_EMPTY_ERROR_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);

                            FocusWifiControlWhenError(indexOflocalInterfaceUSB, this.projectSettingDialog.wifiControlForUSBA.txtWifiSSID);

                            return;
                        }

                        // The password fails when it is empty or shorter than 8 characters.
                        // Example: a 7-character password fails and an 8-character one passes.
                        if (string.IsNullOrEmpty(this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword.Text) ||
                            this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword.Text.Length < 8)
                        {
                            isValid1 = false;

                            _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WIFI_PASSWORD_LENGTH_ERROR_50"),
                                     XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);

                            FocusWifiControlWhenError(indexOflocalInterfaceUSB, this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword);

                            return;
                        }
                    }
                    else if (indexOflocalInterfaceUSB1 > 0 && (int)this.objLocalInterfaceUSB1.Protocol == 8192)
                    {
                        if (string.IsNullOrEmpty(this.projectSettingDialog.wifiControlForUSBB.txtWifiSSID.Text))
                        {
                            isValid1 = false;

                            _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WIFI_SSID_EMPTY_ERROR_50"),
                             XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);

                            FocusWifiControlWhenError(indexOflocalInterfaceUSB1, this.projectSettingDialog.wifiControlForUSBB.txtWifiSSID);

                            return;
                        }

                        if (string.IsNullOrEmpty(this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword.Text) ||
                            this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword.Text.Length < 8)
                        {
                            isValid1 = false;

                            _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WIFI_PASSWORD_LENGTH_ERROR_50"),
                                     XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);

                            FocusWifiControlWhenError(indexOflocalInterfaceUSB1, this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword);

                            return;
                        }
                    }
                }

                //Wifi Validation End

                //  Check for Two OI-Link Connected With  Same Protocol at same Time 24.xx

                if (!this.ErrorCheckForOILinkMasterSlaveSelectedTogether())
                {
                    // A false result selects the communication interface tab. A warning made of
                    // two resource strings joined by a newline is shown, with the tab text as its
                    // title, and IsCommValid is cleared before the return.
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabCommInterface;
                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR_50") +
                         Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR1_50"),
                         this.projectSettingDialog.tabCommInterface.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    this.projectSettingDialog.lstInterfaceCofigList.Focus();

                    this.IsCommValid = false;
                    return;
                }

                //For Protocol Allocation

                //Repetition of External Device Protocol is not allowed. ( 02.44)
                CDC.eSelectableProtocol invalidProtocol = this.ValidateAllCommunicationDriversForAllocate();
                // NA means every protocol was allocated; any other value names the
                // protocol that is missing.
                if (invalidProtocol != CDC.eSelectableProtocol.E_PROTOCOL_NA)
                {
                    // The unallocated protocol is shown by name through GetProtocolString, and
                    // focus moves to the interface configuration list.
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabCommInterface;
                    _ = MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_NOTALLOCATED_ERROR_MESSAGE"),
                                                    CDCHelper.GetProtocolString(invalidProtocol)),
                                    XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                     MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    this.projectSettingDialog.lstInterfaceCofigList.Focus();

                    this.IsCommValid = false;
                    return;
                }

                //For Set Flag for Protocol Change
                this.SetFlag();

                // isHostDriverValid was set to true at the start, so a false value here comes from
                // one of the helpers called since then.
                if (!this.isHostDriverValid)
                    return;
                //For host interface Protocol Check for Master and Slave
                if (!this.CheckCommDriverNetworkTabInfo())
                {
                    return;
                }
                //Fix not in list for slave no for  all list 
                if (this.CheckSlaveNoForAllList() == false)
                    return;
                // CheckSlaveNoDevice runs only after the slave number check for all lists has
                // passed.
                this.CheckSlaveNoDevice();

                //For User Communication Settings
                isValid1 = this.SetUserCommunicationInformation();
                if (isValid1)
                {
                    // The protocol array is passed by ref to
                    // ClearDummyInchingCommandForUserProtocol first. The array as it stands after
                    // that call is then stored in UserCommunicationCDC.
                    WNVManager.Default.ClearDummyInchingCommandForUserProtocol(ref this.m_lArrProtocolCDC, false);
                    this.projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC = this.m_lArrProtocolCDC;
                }
                else
                {
                    return;
                }

                if (this.IsCommValid)
                {
                    // The communication interface values are stored only while IsCommValid is
                    // true. Otherwise the same protocol warning as above is shown, this time with
                    // an empty title.
                    this.SetCommInterfaceDialogInformation();
                }
                else
                {
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabCommInterface;
                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR_50") +
                     Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR1_50"), "", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    this.projectSettingDialog.lstInterfaceCofigList.Focus();
                    return;
                }

                bool isValid = true;

                // Only Linux series OI types reject an FTP location that contains two consecutive
                // periods. For every other type, isValid stays true and the FTP values are always
                // stored.
                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    isValid = !CDCHelper.IsTwoConsecutivePeriods(this.projectSettingDialog.txtLocation.Text);
                }

                if (isValid)
                {
                    this.SetFtpServerInformation();
                }
                else
                {
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabFtpServer;

                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                 MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                    this.projectSettingDialog.txtLocation.Focus();

                    return;
                }

                //Memory Card Folder Name  cannot be blank 

                if (string.IsNullOrEmpty(this.MemoryCardTabTabPage.txtFolderName.Text))
                {
                    isValidMemoryCard = false;
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.generalTbItem;

                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MEMCARD_BLANKFOLDER_ERR_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_MEMCARD_MEMCARDTITLE_50"),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);


                    this.MemoryCardTabTabPage.txtFolderName.Focus();

                    return;
                }

                // Erase enabled with no file kind selected: a message is shown and the confirm
                // stops, with the dialog left open.
                if (this.MemoryCardTabTabPage.chkUseEraseFunction.Checked &&
                    !this.MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Checked && !this.MemoryCardTabTabPage.chkEraseAllDataLogFile.Checked &&
                    !this.MemoryCardTabTabPage.chkEraseAllOperationLogFile.Checked && !this.MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Checked)
                {
                    isValidMemoryCard = false;
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.generalTbItem;

                    _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MEMCARD_SELECTFILETO_DELETE_ERR_50"),
                              XMLResourceManager.Default.GetMLString("WNV_MEMCARD_MEMCARDTITLE_50"),
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);

                    return;
                }
                else if (this.MemoryCardTabTabPage.chkUseEraseFunction.Checked && !this.ValidateMemoryCard(this.MemoryCardTabTabPage.txtTriggerDevice, "BIT_R_RW"))
                {
                    isValidMemoryCard = false;

                    return;
                }

                if (isValidMemoryCard)
                {
                    // SetMemoryCardInfo runs only after every memory card check has passed.
                    this.SetMemoryCardInfo();
                }

                //Email
                if (!ValidateEmailTab())
                {
                    isValidSettings = false;
                    return;
                }
                // The email function data is copied into projectSettingCDC only after
                // ValidateEmailTab returns true.
                this.projectSettingCDC.EmailServerFunctionCDC = this.emailServerFunctionCDC;

                List<int> indexList = new List<int>();

                if (this.isHostDriverValid)
                {
                    this.SetCommunicationDriverInfo();

                    // Exactly 32 rows are compared. Both BackForNetWorkList and the network grid
                    // must hold at least 32 entries. Each row whose external device communication
                    // changed between the backup and the current grid value is added to indexList.
                    for (int i1 = 0; i1 < 32; i1++)
                    {
                        if (CompareCommunicationIsChangeToConvert(WNVScreenEntityManager.Default.BackForNetWorkList[i1].ExternalDeviceCommunication, GetCmbBxExternalDeviceComm(this.projectSettingDialog.dgvNetworkList["ExternalDeviceCommunication", i1].Value.ToString())) == true)
                        {
                            //10.67--If External device protocol is changed from master to slave then CYC program file should be deleted
                            //to avoid error when validating CYC file.
                            flagForNeedToConvert = true;
                            indexList.Add(i1);
                        }
                    }

                    if (flagForNeedToConvert)
                    {
                        // Answering No clears the flag, shows the host interface driver tab with
                        // focus on the protocol combo, and returns without saving the network tab.
                        // Answering Yes deletes the symbol devices for the changed rows and then
                        // saves.
                        if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CONVERT_COMMUNICATION_COMFIRMATION_MESSAGE"),
                                "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            flagForNeedToConvert = false;
                            this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabHostIFDriver;
                            this.projectSettingDialog.comboProtocol.Focus();
                            return;
                        }

                        this.DeleteSymbolDevice(indexList);
                    }

                    // SaveCommDriverNetwrkTabInfo runs after any device deletion, and only while
                    // isHostDriverValid is true.
                    this.SaveCommDriverNetwrkTabInfo();
                }

                /// USB Content for Project Creation And In  HostIFSettings in Newer Way of Communciation
                this.SetUSBFlashDriveInfoInCDC();
                /// END

                //For checking the pop up project name
                if (false == WindOINV3.Windows.ProjectWindowTreeManager.ValidateProjectName
                                                   (this.projectDetailsTabPage.txtProjectName.Text, dialogTitle))
                {
                    this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectDetailsTbItem;
                    this.projectDetailsTabPage.txtProjectName.Focus();
                    return;
                }

                //  Comments Added in Popup for new Project Creation
                this.SetProjectDetailsInfoInCDC();
                // The sub host data is validated before SetSubHostCommDatainCDC stores it.
                // isValidSettings is passed in, and it is true at this point.
                if (!ValidateSubHostCommunicationData(isValidSettings))
                {
                    return;
                }

                //For Sub Host
                this.SetSubHostCommDatainCDC();

                //----------------A check for remove the updown box which are already associated with the watch points------------------
                if (!ErrorCheckForTagFileChange(this.oldParameterInfoList))
                {
                    return;
                }

                // When large font is unticked, m_dwFontInformation becomes 0. FontSettingInfo
                // always gets the calculated value. m_dwFontInformation is copied later into
                // PartDataCDC.FontInfo.
                this.commCDC.m_dwFontInformation = (uint)(this.projectSettingDialog.chkLargeFont.Checked ? this.CalculateAndGetFontSettingsInformationCDC() : 0);
                this.commCDC.FontSettingInfo = this.CalculateAndGetFontSettingsInformationCDC();
                //For the expansion module settings-------------------------
                if (!this.SetExpansionModuleInfor())
                {
                    return;
                }

                //For Port Number 
                if (this.ErrorCheckForInvalidPortNumber())
                {
                    return;
                }

                #region BACnet
                // The BACnet checks run only when the OI type supports BACnet and the BACnet box
                // on the open network tab is ticked.
                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() && this.openNetworkTab.chkBACnet.Checked)
                {
                    if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                    {
                        int CurrentControlDevice = CommonDelegateBACnet.Instance.GetControlDeviceForBACNet
                                                    (this.projectSettingCDC.BACNetDataTable, null, false);

                        // More than 512 BACnet control devices is rejected, and the count is shown
                        // in the message. Example: 513 fails and 512 passes.
                        if (CurrentControlDevice > 512)
                        {
                            isValidSettings = false;
                            this.projectSettingDialog.tabScreenProperties.SelectedTab = this.openNetworkTabItem;
                            this.openNetworkTab.chkBACnet.Focus();
                            _ = MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("BACNET_MAX_DEVICE_ERROR"), CurrentControlDevice.ToString()),
                                XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // BACnet cannot be used together with OI-Link. The chkBACnet test here repeats
                    // the outer condition, so it is already true.
                    if (IsOILinkUsed() && this.openNetworkTab.chkBACnet.Checked)
                    {
                        isValidSettings = false;
                        this.projectSettingDialog.tabScreenProperties.SelectedTab = this.openNetworkTabItem;

                        this.openNetworkTab.chkBACnet.Focus();

                        _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"),
                                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                    // For OI types where BACnet is started by NV, every BACnet device must pass
                    // IsAllDeviceOfBACNetValid.
                    if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV() &&
                        !CommonDelegateBACnet.Instance.IsAllDeviceOfBACNetValid(this.projectSettingCDC.BACNetDataTable))
                    {
                        isValidSettings = false;
                        this.projectSettingDialog.tabScreenProperties.SelectedTab = this.openNetworkTabItem;
                        this.openNetworkTab.chkBACnet.Focus();
                        _ = MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_EXIST_ERROR"),
                                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                #endregion

                // A failed EtherNet/IP check returns without changing any flag.
                if (!ValidationEtherNetIP())
                {
                    return;
                }

                if (!ValidateMQTTTab())
                {
                    isValidSettings = false;
                    return;
                }

                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsStorageMethodOfNumericDataForControlDeviceSupport())
                {
                    // The storage method chosen in the combo is written to the fourth driver
                    // entry, index 3. For WindLDR, LowHigh maps to LH, and every other choice
                    // sends the enum value 0.
                    CDC.eStorageMethodOfNumericData tmpEndiantype = CDCHelper.GetStorageMethodOfControlDeviceNumericData
                                                    (this.projectSettingDialog.cboStorageForControlDeviceNumber.SelectedItem.ToString());

                    this.projectSettingCDC.LstCommunicationDriver[3].StorageMethodOfNumericData = tmpEndiantype;

                    CDC.eStorageMethodOfNumericDataForWindLDR updateEndianType = 0;

                    if (tmpEndiantype == CDC.eStorageMethodOfNumericData.LowHigh)
                    {
                        updateEndianType = CDC.eStorageMethodOfNumericDataForWindLDR.LH;
                    }

                    // A negative result from UpdateWindLDREndian flags a WindLDR communication
                    // error and shows the message from the failed action with the dialog as owner.
                    // The handler then returns before the dialog closes.
                    if (WNVManager.Default.UpdateWindLDREndian((int)updateEndianType) < 0)
                    {
                        WINDLDR.MainForm.Instance.IsWindLDRCommunicationError = true;

                        _ = MessageBox.Show(this.projectSettingDialog, WNVManager.Default.GetErrorMessageByAction(),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                }

                // Final gate: all six flags must be true before the status bar is updated and the
                // dialog is closed.
                if (this.IsCommValid && this.isHostDriverValid && isValidSettings && isValid1 && isValidCommInterface && isValidMemoryCard)
                {
                    // Form combo index 0 gives Book, and any other index gives Landscape.
                    this.projectSettingCDC.EPaperForm = this.printerTabTabPage.cmbFormCombo.SelectedIndex == 0 ? CDC.ePaperForm.Book : CDC.ePaperForm.Landscape;
                    this.projectSettingCDC.EReverseColor = this.printerTabTabPage.chkReverse.Checked ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;

                    //for Host IF Setting Buttons Set Text
                    string tempTooltip = string.Empty;
                    // Each status bar button text is its slot number plus the driver name, cut to
                    // 12 characters. Example: "1: " plus a 13-character name gives 16 characters,
                    // and Remove(12) keeps the first 12.
                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver.Text = "1: " + WNVScreenEntityManager.Default.MainForm.GetCommunicationDriverNameAndToolTip(this.projectSettingCDC.LstCommunicationDriver[0].Protocol,
                                                                                                         out tempTooltip);

                    if (WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver.Text.Length > 12)
                    {
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver.Text = WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver.Text.Remove(12);
                    }
                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver.Tooltip = tempTooltip;

                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver1.Text = "2: " + WNVScreenEntityManager.Default.MainForm.GetCommunicationDriverNameAndToolTip(this.projectSettingCDC.LstCommunicationDriver[1].Protocol,
                                                                                                          out tempTooltip);

                    if (WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver1.Text.Length > 12)
                    {
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver1.Text = WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver1.Text.Remove(12);
                    }
                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver1.Tooltip = tempTooltip;

                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver2.Text = "3: " + WNVScreenEntityManager.Default.MainForm.GetCommunicationDriverNameAndToolTip(this.projectSettingCDC.LstCommunicationDriver[2].Protocol,
                                                                                                          out tempTooltip);

                    if (WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver2.Text.Length > 12)
                    {
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver2.Text = WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver2.Text.Remove(12);
                    }
                    WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver2.Tooltip = tempTooltip;

                    // The fourth button shows driver entry 3 only when the OI type has no control
                    // device. With a control device, its text and tooltip are cleared.
                    if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() == false)
                    {
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Text = "4: " + WNVScreenEntityManager.Default.MainForm.GetCommunicationDriverNameAndToolTip
                                                    (this.projectSettingCDC.LstCommunicationDriver[3].Protocol, out tempTooltip);

                        if (WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Text.Length > 12)
                        {
                            WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Text = WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Text.Remove(12);
                        }

                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Tooltip = tempTooltip;
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Text = string.Empty;
                        WNVScreenEntityManager.Default.MainForm.btnWNVStbrHostIFDriver3.Tooltip = string.Empty;
                    }

                    // DialogResult is set before Close, so the caller reads OK. Close does not end
                    // this handler, and the steps below still run.
                    this.projectSettingDialog.DialogResult = DialogResult.OK;

                    //Shift2021 :CDC to NV4
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);

                    this.projectSettingDialog.Close();
                }

                // Both flags are set back to true here, outside the final gate, so the next press
                // starts from the same state.
                this.isHostDriverValid = true;

                this.isHexaDecimal = true;
                //Upate compatiable screen number Tab only if setting  changes to internal or external(NS15/NS8/Compo).
                this.UpdateValueInCompatibleTab();

                //For Modified Comments If any change is there
                ((CDC.BaseCDC)this.projectSettingCDC).IsModified = true;

                // AB tag and DRAVEVIO data are backed up before the tag files are updated, then
                // restored by ImportTagFile and SetDRAVEVIOInfoToDoc.
                Dictionary<int, ABTagInformation> backupABTagInformation = NV3HelperFunctions.BackUpABTagInformation();
                // Both backups are dictionaries keyed by int, and they are taken from the current
                // document state.
                Dictionary<int, DRAVEVIOInformation> backupDRAVEVIOInformation = NV3HelperFunctions.BackUpDRAVEVIOInformation();

                //To Check and Update the Tag File with New Target Protocol (SigmaTowerFile and Distributed File Scenario)
                CheckExternalDeviceSettingsForModifiedDriverAndUpdateTagFiles
                    (WNVManager.Default.ProjectName, WNVManager.Default.TemporaryFolderPath, dictOfProtocolByName, this.projectSettingCDC.GetMapOfExternalDeviceNameAndProtocol());

                // Program files are reloaded from the new map of external device names to
                // protocols, the current OI type and the project protocol.
                NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(WNVManager.Default.ProjectName,
                                                    ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType(),
                                                    this.projectSettingCDC.Protocol, this.projectSettingCDC.GetMapOfExternalDeviceNameAndProtocol());

                // The display tag name cache is replaced with an empty list, and the TCE editing
                // data is cleared, before the tag data is rebuilt.
                TCEManager.Instance.GetDisplayTagNameCache = new List<UserTagName>();
                NV3HelperFunctions.ClearTCEEditingInformation();
                // The device map is captured before the tag file import, and CheckAndConvertDevice
                // uses it later.
                WNVScreenEntityManager.FIND_DEVICE_STRUCT tagToDevicemap = WNVScreenEntityManager.Default.GetAllFoundDeviceDict();

                // When isTCEChangeToDefaultorNot returns true, the scope index is reset to 0. The
                // tag comment editor is then set up again from the temporary folder, the program
                // files and the maximum LKR and LK addresses.
                if (this.isTCEChangeToDefaultorNot())
                {
                    TCEManager.Instance.LatestScopeIndexForWindow = 0;
                    NV3HelperFunctions.InitializeTagCommentEditor
                            (WNVManager.Default.TemporaryFolderPath,
                            NV3ProgramFiles.Default.programFilesForAll,
                            this.projectSettingCDC.MaxLKRAddress,
                            this.projectSettingCDC.MaxLKAddress);
                }

                // The tag file import comes before the DRAVEVIO data is restored, matching the
                // order in which both were backed up.
                this.ImportTagFile(backupABTagInformation, false);

                this.SetDRAVEVIOInfoToDoc(backupDRAVEVIOInformation);

                // Fix #9.26 PP Project Setting BACnet option is not allowed in freemode in PP 

                {
                    // The BACnet use flag follows the checkbox. When the box is unticked, the
                    // table is replaced with an empty BACnetIPDataTable, so any configured BACnet
                    // devices are discarded.
                    this.projectSettingCDC.IsUseBACnet = this.openNetworkTab.chkBACnet.Checked;

                    if (this.openNetworkTab.chkBACnet.Checked == false)
                    {
                        this.projectSettingCDC.BACNetDataTable = new BACnetIPDataTable();
                    }
                }

                // The local MQTT table is cleared, and MQTT is forced off, when the OI type lacks
                // MQTT or MQTT is not enabled.
                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() == false ||
                    this.projectSettingCDC.EnableMQTT == false)
                {
                    this.projectSettingCDC.MQTTTableLocal.Clear();
                    this.projectSettingCDC.EnableMQTT = false;
                }

                // EtherNet/IP follows the same rule as BACnet: when it is unticked, the table is
                // replaced with an empty EtherNetIPDataTable.
                this.projectSettingCDC.IsUseEIP = this.openNetworkTab.chkEIP.Checked;
                if (this.openNetworkTab.chkEIP.Checked == false)
                {
                    this.projectSettingCDC.EIPDataTable = new EtherNetIPDataTable();
                }

                #region SNTP Info In CDC
                this.projectSettingCDC.InternalClockData.IsHostNameChecked = sntpTab.chkHostName.Checked;
                // An unticked host name stores an empty string, and an unticked IP address stores
                // 0. The text box contents are ignored in both cases.
                this.projectSettingCDC.InternalClockData.HostName = sntpTab.chkHostName.Checked ? sntpTab.txtHostName.Text : string.Empty;
                this.projectSettingCDC.InternalClockData.IsIPAddressChecked = sntpTab.chkIPAddress.Checked;
                this.projectSettingCDC.InternalClockData.IpAddress =
                    sntpTab.chkIPAddress.Checked ? CDCHelper.FormatAddressToNetworkbyte(sntpTab.txtSNTPIP.Text) : 0;
                this.projectSettingCDC.InternalClockData.IsCycleChecked = sntpTab.chkCycle.Checked;
                // The cycle is stored only when an item is selected. Otherwise the old cycle value
                // stays.
                if (sntpTab.cboCycle.SelectedItem != null)
                {
                    KeyValuePair<int, string> selectedItem = (KeyValuePair<int, string>)sntpTab.cboCycle.SelectedItem;
                    this.projectSettingCDC.InternalClockData.Cycle = (CDC.SNTPCycle)selectedItem.Key;
                }
                this.projectSettingCDC.InternalClockData.IsPowerOnChecked = sntpTab.chkPower.Checked;
                // The time zone ID is stored only when the selected item is a TALVINIATimeZoneCDC.
                // A null selection leaves the old ID.
                if (sntpTab.cboTimeZone.SelectedItem is CDC.TALVINIATimeZoneCDC selectedTimeZone)
                {
                    this.projectSettingCDC.InternalClockData.TimeZoneID = selectedTimeZone.ID;
                }
                this.projectSettingCDC.InternalClockData.IsDayLightTimeChecked = sntpTab.chkDaylightTime.Checked;
                #endregion

                // For OI types without COM3, a default serial 3 interface is inserted at position
                // 2 when none exists. This keeps it third in the list, and it needs the list to
                // hold at least two entries.
                if (!MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
                {
                    if (!this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(interfaceInfo => interfaceInfo.CommunicationInterfaceType == CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3))
                    {
                        this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Insert(2, this.defaultSerial3Interface);
                    }
                }

                /* Populate The CCFD WiFi Configuration CDC Data into WiFi Configuration CDC Data*/
                this.SetWifiData();

                //Start:Setting CDC in WNVMan Management

                WNVManager.Default.projectSettingCDC = this.projectSettingCDC;

                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC);
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.UserCommunicationCDC);
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.LstCommunicationDriver);
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC);
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.CommunicationInterface);

                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() &&
                    openNetworkTab.chkBACnet.Checked &&
                    MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
                {
                    // The BACnet table is refreshed only when BACnet is supported, ticked and
                    // started by NV. The MQTT and EtherNet/IP tables are always refreshed, even
                    // when they are empty.
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.BACNetDataTable);
                }

                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.MQTTTableLocal);
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectSettingCDC.EIPDataTable);

                //Remove Script ID If Finish is there 
                ScriptHelper.Default.DeleteScriptIdInFinishList();
                //End: Setting CDC in WNVMan Management

                this.CheckAndConvertDevice(tagToDevicemap);
                this.UpdateSymbolTableInformation();
                this.RecompileScriptForCommunication();

                CDC.PartDataCDC.FontInfo = this.commCDC.m_dwFontInformation;
                // The object list device refresh runs only while a screen is active.
                if (WNVManager.Default.ActiveScreen != null)
                {
                    ObjectListManager.Default.RefreshDevice(null);
                    ObjectListManager.Default.RefreshDeviceListForMonitor(false);
                }

                // The host monitor dialog is refreshed only while the host monitor is in use.
                if (WNVMonitorManager.Instance.IsUseHostMonitor)
                {
                    WNVMonitorManager.Instance.HostMonitorDialogHandler.RefreshDialog();
                }

                //30.45 System Start Logo Function
                if (MultiOITypeCurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible())
                {
                    // The start logo files are handled only for OI types that show the logo. The
                    // folder path comes from the temporary folder path.
                    string logoPicturePath = CDCHelper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath);
                    if (this.projectSettingDialog.chkLogoPicture.Checked)
                    {
                        // With the logo ticked but unchanged, nothing is written, and
                        // UseStartLogoPicture keeps its old value.
                        if (this.logoPictureChanged)
                        {
                            string oldFilePath = logoPicturePath + this.oldPicName;

                            this.projectSettingCDC.UseStartLogoPicture = CDC.eCheckState.E_CHECKED;

                            if (File.Exists(oldFilePath))
                            {
                                // The old picture file is deleted only if it exists, before the
                                // new bitmap is saved.
                                File.Delete(oldFilePath);
                            }

                            if (this.tempStartPicBitmap != null)
                            {
                                if (!Directory.Exists(logoPicturePath))
                                {
                                    Directory.CreateDirectory(logoPicturePath);
                                }
                                string savePath = logoPicturePath + "logo.bmp";
                                // The bitmap is always saved as logo.bmp, and the folder is
                                // created first if needed. ReleaseStartPicResource runs only after
                                // the save succeeds.
                                this.tempStartPicBitmap.Save(savePath, ImageFormat.Bmp);

                                this.ReleaseStartPicResource();
                            }

                            // logo.ini is written with the stored X and Y position and the picture
                            // text, whether or not a new bitmap was saved.
                            CDCHelper.SetStartLogoPictureData(logoPicturePath + "logo.ini",
                                                              this.logoPicturePosX,
                                                              this.logoPicturePosY,
                                                              this.projectSettingDialog.txtLogoPicture.Text);
                        }
                    }
                    else
                    {
                        this.projectSettingCDC.UseStartLogoPicture = CDC.eCheckState.E_UNCHECKED;

                        if (Directory.Exists(logoPicturePath))
                        {
                            // An unticked logo deletes the whole logo folder recursively,
                            // including logo.bmp and logo.ini.
                            Directory.Delete(logoPicturePath, true);
                        }
                    }
                }


                // The rename runs last among the project steps, using the name already checked by
                // ValidateProjectName.
                WNVManager.Default.RenameProject(this.projectDetailsTabPage.txtProjectName.Text, true);

                // The custom part library is reloaded after the rename.
                PartLibraryManager.Default.ReLoadCurrentCustomLibrary();

                #endregion
            }

            catch (Exception ex)
            {
                // The exception is only logged, as a developer error with its message and stack
                // trace. No message box is shown.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        #endregion

    }
}
