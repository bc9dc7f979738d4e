/*
 * Fills default serial and Ethernet settings into the dialog's working interface copies, checks
 * text box, email and MQTT entries before the dialog's settings are accepted, and copies FTP
 * server and memory card form values into projectSettingCDC. The default-setting methods branch
 * first on the interface and then on the protocol. They read from the passed interface object and
 * write to the local COM1–COM3 or Ethernet copies, and in software mode also to projectSettingCDC.
 * Each validation method stops at its first failed rule, switches the dialog to the tab holding
 * the bad entry, shows an error box, moves focus to the offending control and returns false. The
 * email checks read emailServerFunctionCDC, not the controls, so ValidateEmailTab refreshes that
 * object before checking.
 */
namespace WindOINV3.DialogEventHandlers
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;

    using WindLDR.Globals;

    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CommonInterface;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DialogManager;
    using WindOINV3.DialogManager.UserControls.ProjectSetting;
    using WindOINV3.Drawing;
    using WindOINV3.FontManager;
    using WindOINV3.GlobalLibrary.WNVGlobalHelper;
    using WindOINV3.ProjectDB;
    using WindOINV3.Serialization;
    using WindOINV4.TagManager;
    #endregion

    /// <summary>
    /// Handler class for Project Setting dialog.
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Default Value Generation Functions

        /// <summary>
        /// To set default values of Parity Bit Property
        /// </summary>
        /// <param name="eCommInterface">Communication Interface (COM1 or COM2 or COM3)</param>
        /// <param name="objInterfaceBaseCDC">Interface base</param>
        /// <param name="eProtocol">Selected Protocol</param>
        private void SetDefaultParityBit(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eProtocol)
        {
            // Only the three serial interfaces are handled here; any other interface value leaves
            // the local copies and projectSettingCDC unchanged.
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // For COM1, the first four protocols copy the parity from the passed interface
                    // object, while the last four force no parity; any other protocol leaves
                    // objLocalInterfaceCOM1.ParityBit as it was.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                // The cast requires the caller to pass the COM1 interface object
                                // when eCommInterface is serial 1; any other InterfaceBaseCDC
                                // subtype makes the cast throw InvalidCastException.
                                Serial1InterfaceCDC objSerialInterface1 = (Serial1InterfaceCDC)objInterfaceBaseCDC;
                                // In software mode the parity is also recorded in ParityBitSP; the
                                // break inside the if leaves the inner switch, so the assignment
                                // after the if is not run a second time.
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.ParityBitSP = objSerialInterface1.ParityBit;
                                    objLocalInterfaceCOM1.ParityBit = objSerialInterface1.ParityBit;
                                    break;
                                }
                                // Outside software mode only the local COM1 copy receives the
                                // value, and ParityBitSP keeps whatever it held before.
                                objLocalInterfaceCOM1.ParityBit = objSerialInterface1.ParityBit; //set to serial1 property
                            }
                            break;
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                // These protocols get no parity whatever the passed object holds,
                                // and the object is neither read nor cast, so any subtype may be
                                // passed with them.
                                objLocalInterfaceCOM1.ParityBit = eParityBit.E_NONE_PARITY;
                            }
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Same rules as the COM1 branch, with a Serial2InterfaceCDC source and
                    // objLocalInterfaceCOM2 as the target.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                Serial2InterfaceCDC objSerialInterface2 = (Serial2InterfaceCDC)objInterfaceBaseCDC;
                                // ParityBitSP is one field shared by all three ports, so in
                                // software mode the port defaulted last decides its value.
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.ParityBitSP = objSerialInterface2.ParityBit;
                                    objLocalInterfaceCOM2.ParityBit = objSerialInterface2.ParityBit;
                                    break;
                                }
                                objLocalInterfaceCOM2.ParityBit = objSerialInterface2.ParityBit; //set to serial2 property
                            }
                            break;
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                objLocalInterfaceCOM2.ParityBit = eParityBit.E_NONE_PARITY;
                            }
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Same rules again for COM3, with a Serial3InterfaceCDC source and
                    // objLocalInterfaceCOM3 as the target.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                Serial3InterfaceCDC objSerialInterface3 = (Serial3InterfaceCDC)objInterfaceBaseCDC;
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.ParityBitSP = objSerialInterface3.ParityBit;
                                    objLocalInterfaceCOM3.ParityBit = objSerialInterface3.ParityBit;
                                    break;
                                }
                                objLocalInterfaceCOM3.ParityBit = objSerialInterface3.ParityBit; //set to serial3 property
                            }
                            break;
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                objLocalInterfaceCOM3.ParityBit = eParityBit.E_NONE_PARITY;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// To set default value of FlowControl Property
        /// </summary>
        /// <param name="eCommInterface">Communication Interface (COM1 or COM2 or COM3)</param>
        /// <param name="objInterfaceBaseCDC">Interface base</param>
        /// <param name="eProtocol">Selected Protocol</param>
        private void SetDefaultFlowControl(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eProtocol)
        {
            // Follows the same pattern as SetDefaultParityBit for flow control: the first four
            // protocols copy FlowControl from the passed object, the last four force no flow
            // control, and unlisted interfaces or protocols change nothing.
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                // As with parity, the passed object must be the COM1 interface for
                                // this cast to succeed.
                                Serial1InterfaceCDC objSerialInterface1 = (Serial1InterfaceCDC)objInterfaceBaseCDC;
                                // Software mode also stores the value in FlowControlSP, which,
                                // like ParityBitSP, is a single field written by whichever port is
                                // defaulted.
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.FlowControlSP = objSerialInterface1.FlowControl;
                                    objLocalInterfaceCOM1.FlowControl = objSerialInterface1.FlowControl;
                                    break;
                                }
                                objLocalInterfaceCOM1.FlowControl = objSerialInterface1.FlowControl; //set to serial1 property
                                // This break sits inside the braces and ends the case just as the
                                // break after the closing brace does in SetDefaultParityBit.
                                break;
                            }
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                // Forced to no flow control without reading or casting the passed
                                // interface object.
                                objLocalInterfaceCOM1.FlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
                            }
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Same rules as the COM1 branch, applied to objLocalInterfaceCOM2 from a
                    // Serial2InterfaceCDC source.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                Serial2InterfaceCDC objSerialInterface2 = (Serial2InterfaceCDC)objInterfaceBaseCDC;
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.FlowControlSP = objSerialInterface2.FlowControl;
                                    objLocalInterfaceCOM2.FlowControl = objSerialInterface2.FlowControl;
                                    break;
                                }
                                objLocalInterfaceCOM2.FlowControl = objSerialInterface2.FlowControl; //set to serial2 property
                                break;
                            }
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                objLocalInterfaceCOM2.FlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
                            }
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Same rules again for COM3, applied to objLocalInterfaceCOM3 from a
                    // Serial3InterfaceCDC source.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.ProgramTool:
                        case eSelectableProtocol.SerialProxy:
                        case eSelectableProtocol.LSLGBUCier:
                        case eSelectableProtocol.LSLGBUCierRetry:
                            {
                                Serial3InterfaceCDC objSerialInterface3 = (Serial3InterfaceCDC)objInterfaceBaseCDC;
                                if (projectSettingCDC.eActor == eActor.Software)
                                {
                                    projectSettingCDC.FlowControlSP = objSerialInterface3.FlowControl;
                                    objLocalInterfaceCOM3.FlowControl = objSerialInterface3.FlowControl;
                                    break;
                                }
                                objLocalInterfaceCOM3.FlowControl = objSerialInterface3.FlowControl; //set to serial3 property
                                break;
                            }
                        case eSelectableProtocol.MitsubishiFXSeries:
                        case eSelectableProtocol.AdvancedRS232:
                        case eSelectableProtocol.RS485MitsubishiFXSeries:
                        case eSelectableProtocol.UniversalSerialRS485:
                            {
                                objLocalInterfaceCOM3.FlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets Ethernet settings only when the interface is Ethernet and the protocol is
        /// E_PROTOCOL_NA or one of the four protocols that the serial defaults copy from; every
        /// other combination returns with nothing changed. Software mode writes straight into the
        /// dialog's controls, while boot mode fills objLocalEthernetInterface and then redraws the
        /// controls from it.
        /// </summary>
        private void SetDefaultEthernetControls(eCommunicationInterfaceType a_eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol a_eProtocol)
        {
            // Set DefaultDownloadSettings Section
            if (a_eCommInterface == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
            {
                switch (a_eProtocol)
                {
                    case eSelectableProtocol.E_PROTOCOL_NA:
                    case eSelectableProtocol.ProgramTool:
                    case eSelectableProtocol.SerialProxy:
                    case eSelectableProtocol.LSLGBUCier:
                    case eSelectableProtocol.LSLGBUCierRetry:
                        // The software branch changes only the dialog's controls, not
                        // objLocalEthernetInterface; the boot branch does the reverse and then
                        // refreshes the controls.
                        if (projectSettingCDC.eActor == eActor.Software) //Simulation Mode
                        {
                            //In simulation Mode, the ethernet tab should clear all fields.
                            projectSettingDialog.ipAddress.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
                            // Every address control is set from the same zero value, so all of
                            // them show an empty or zero address.
                            projectSettingDialog.ipSubnetMast.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
                            projectSettingDialog.ipDefaultGateway.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
                            // The maintenance port is given the same value, 2537, in both
                            // branches.
                            projectSettingDialog.inputMaintenancePortNumber.Value = 2537;
                            projectSettingDialog.chkForbidMaintenence.Checked = false;
                            projectSettingDialog.rdUseIPAddress.Checked = true;
                            projectSettingDialog.ipAlternateDNSServer.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
                            projectSettingDialog.ipPreferredDNSServer.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
                            projectSettingDialog.rdUseDNSIPAddress.Checked = true;
                            projectSettingDialog.rdConnectSpeedDefault.Checked = true;
                        }
                        else //BootMode
                        {
                            // First time New project or protocol change.
                            objLocalEthernetInterface.IpAddress = Helper.FormatAddressToNetworkbyte(CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultIP());
                            // The starting IP address comes from the current OI type rather than a
                            // fixed string, while the subnet mask is always 255.255.255.0.
                            objLocalEthernetInterface.SubnetMask = Helper.FormatAddressToNetworkbyte("255.255.255.0");
                            objLocalEthernetInterface.DefaultGateway = 0;
                            objLocalEthernetInterface.IsUseLineGateWay = eCheckState.E_CHECKED;
                            //Default download setting                           
                            objLocalEthernetInterface.MaintenancePortNumber = 2537;
                            objLocalEthernetInterface.ForbidMaintenanceCommunication = eCheckState.E_UNCHECKED;
                            objLocalEthernetInterface.ForbidWebServerFunctionCommunication = eCheckState.E_UNCHECKED;
                            objLocalEthernetInterface.CustomWebServerFunctionCommunication = eCheckState.E_CHECKED;
                            objLocalEthernetInterface.DHCPSetting = eDHCPSetting.UseDNSForWebPageBrowsingOnly;

                            // Both DNS servers are stored as the network-byte form of an all-zero
                            // address.
                            objLocalEthernetInterface.AlternateDNSServer = Helper.FormatAddressToNetworkbyte("0.0.0.0");
                            objLocalEthernetInterface.PreferredDNSServer = Helper.FormatAddressToNetworkbyte("0.0.0.0");
                            objLocalEthernetInterface.ConnectSpeed = eConnectSpeed.DEFAULT;

                            // The assignments above only change the object, so the controls are
                            // refreshed from it here; Helper.GetIndexForInterface supplies the
                            // interface index that UpdateControlsForEthernetInterface takes.
                            UpdateControlsForEthernetInterface(Helper.GetIndexForInterface(projectSettingCDC, a_eCommInterface));
                        }                        
                        break;
                }               
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// To validate the Text box values.
        /// Verify that the value provided is valid or not. 
        /// If not valid, Display error and set the focus back to that option.
        /// </summary>
        /// <returns>true/false</returns>
        public bool Validate(TextBox txtBox, int selectedTabIndex, string filter, bool isInternalOnly = false)
        {
            // The actual checks are done by
            // NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase, which fills errorMsg
            // through ref when it fails; isInternalOnly is passed to it unchanged.
            string errorMsg = string.Empty;
            bool result = false;

            /// Performs the following validations: Blank Name, Invalid Characters and Ends with space symbol
            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtBox, filter, ref errorMsg, isInternalOnly))
            {
                result = true;
            }
            else
            {
                // The tab holding the text box is selected before Focus is called, because a
                // control on a tab page that is not shown cannot take focus; the error box then
                // appears over that tab.
                projectSettingDialog.tabScreenProperties.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                // The caption here is a fixed string, whereas ValidateHostDeviceForProjectSetting
                // uses the dialog's own title.
                MessageBox.Show(errorMsg, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// To validate the Email Tab settings.
        /// </summary>
        /// <returns>true if valid; otherwise false.</returns>
        private bool ValidateEmailTab()
        {
            bool isValid = true;
            string errorMessage = string.Empty;
            string controllerName = string.Empty;
            // This must run first: both checks below read emailServerFunctionCDC rather than the
            // controls, so without it stale values would be validated.
            SetEmailSettings();//Set email server function cdc

            // The main form checks the device addresses first; the settings check below runs only
            // if that passes, so at most one error is reported per call.
            isValid = WINDLDR.MainForm.Instance.IsValidAddressForEmailServerFunction(emailServerFunctionCDC, out errorMessage, out controllerName);

            if (isValid)
            {
                isValid = IsValidSettingsForEmailServerFunction(emailServerFunctionCDC, out errorMessage, out controllerName);
            }

            if (!isValid)
            {
                // Unlike Validate, the error box is shown before focus is moved, after the email
                // tab has been selected.
                projectSettingDialog.tabScreenProperties.SelectedTab = emailTbItem;
                MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // controllerName is the key returned by the failing check; any key not listed,
                // including an empty one, falls to the default and focuses the top device address
                // box.
                switch (controllerName)
                {
                    case "COPY_AS_THE_DEFAULT_VALUE":
                        emailTabTabPage.txtCopyAsTheDefaultValue.Focus();
                        break;

                    case "SMTP_SERVER":
                        emailTabTabPage.txtSMTPServer.Focus();
                        break;

                    case "HOST_NAME":
                        emailTabTabPage.txtHostName.Focus();
                        break;

                    case "SENDER_EMAIL_ADDRESS":
                        emailTabTabPage.txtSenderEmailAddress.Focus();
                        break;

                    case "SENDER_NAME":
                        emailTabTabPage.txtSenderName.Focus();
                        break;

                    case "ACCOUNT_NAME":
                        emailTabTabPage.txtAccountName.Focus();
                        break;

                    case "PASSWORD":
                        emailTabTabPage.txtPassword.Focus();
                        break;

                    case "TOP_DEVICE_ADDRESS":
                    default:
                        emailTabTabPage.txtTopDeviceAddress.Focus();
                        break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Whether the input Email Server Function related setting is valid or not.
        /// </summary>
        /// <param name="emailServerFunctionCDC">The Email Server Function CDC.</param>
        /// <param name="errorMessage">If invalid, it will return the error message.</param>
        /// <param name="controllerName">The error controller name.</param>
        /// <returns>Return True if the input EmailServerFunctionCDC is valid for the sending email.</returns>
        private bool IsValidSettingsForEmailServerFunction(EmailServerFunctionCDC emailServerFunctionCDC, out string errorMessage, out string controllerName)
        {
            bool isValid = true;
            errorMessage = string.Empty;
            controllerName = string.Empty;

            // FORMAT_OF_HOST_NAME is applied only to a host name that is checked and not empty.
            Regex regex = new Regex(FORMAT_OF_HOST_NAME, RegexOptions.CultureInvariant);

            // The server and sender fields are checked only when the settings are not taken from
            // device addresses.
            if (emailServerFunctionCDC.IsSettingByValueOfDeviceAddress == eCheckState.E_UNCHECKED)
            {
                //If the SMTPServerAddress(to address) is not default value, likely the user not forget to set the email name (setting),
                //So we need to make sure the settings are against the valid.
                if (((emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_UNCHECKED) && emailServerFunctionCDC.SMTPServerAddress != "0.0.0.0")
                    || ((emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_CHECKED) && !string.IsNullOrEmpty(emailServerFunctionCDC.HostName))
                    || (!string.IsNullOrEmpty(emailServerFunctionCDC.SenderEmailAddress))
                    || (!string.IsNullOrEmpty(emailServerFunctionCDC.SenderName))
                    || (emailServerFunctionCDC.IsAuthenticated == eCheckState.E_CHECKED))
                {
                    // Any one of the five conditions above counts as the user having started the
                    // server settings; the required fields are then checked in this order and only
                    // the first missing one is reported. For example, with host name checked and
                    // empty but a sender name entered, the HOST_NAME branch fires; with no fields
                    // entered and authentication off, no error is raised.
                    if (emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_UNCHECKED && emailServerFunctionCDC.SMTPServerAddress == "0.0.0.0")
                    {
                        controllerName = "SMTP_SERVER";
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG3_50");
                        isValid = false;
                    }
                    else if (emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_CHECKED && string.IsNullOrEmpty(emailServerFunctionCDC.HostName))
                    {
                        controllerName = "HOST_NAME";
                        // A missing host name uses the same message key as a missing SMTP server
                        // address; only controllerName differs.
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG3_50");
                        isValid = false;
                    }
                    else if (emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_CHECKED && !string.IsNullOrEmpty(emailServerFunctionCDC.HostName) && !regex.IsMatch(emailServerFunctionCDC.HostName))
                    {
                        controllerName = "HOST_NAME";
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_INVALID_HOST_NAME_50");
                        isValid = false;
                    }
                    else if (string.IsNullOrEmpty(emailServerFunctionCDC.SenderEmailAddress))
                    {
                        controllerName = "SENDER_EMAIL_ADDRESS";
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG4_50");
                        isValid = false;
                    }
                    else if (string.IsNullOrEmpty(emailServerFunctionCDC.SenderName))
                    {
                        controllerName = "SENDER_NAME";
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG5_50");
                        isValid = false;
                    }
                }
            }

            // Credentials are required whenever authentication is on, regardless of the
            // device-address setting, unless IsCopyAsTheDefaultValue is checked; the isValid guard
            // keeps an earlier error from being overwritten.
            if (isValid && emailServerFunctionCDC.IsAuthenticated == eCheckState.E_CHECKED && emailServerFunctionCDC.IsCopyAsTheDefaultValue == eCheckState.E_UNCHECKED)
            {
                // The account name is checked before the password, so when both are empty only
                // ACCOUNT_NAME is reported.
                if (string.IsNullOrEmpty(emailServerFunctionCDC.AccountName))
                {
                    controllerName = "ACCOUNT_NAME";
                    errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG6_50");
                    isValid = false;
                }
                else if (string.IsNullOrEmpty(emailServerFunctionCDC.Password))
                {
                    controllerName = "PASSWORD";
                    errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG7_50");
                    isValid = false;
                }
            }

            // The format check runs only when the global option enables it and an address was
            // entered; an empty address passes this step.
            if (isValid && WindOINV4OptionsCDC.Instance.IsEnableEmailAddressValidation && !string.IsNullOrEmpty(emailServerFunctionCDC.SenderEmailAddress))
            {
                if (!WNVHelperFunction.IsValidEmailString(emailServerFunctionCDC.SenderEmailAddress))
                {
                    controllerName = "SENDER_EMAIL_ADDRESS";
                    errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG12_50");
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Validate OI Link and MQTT related settings.
        /// </summary>
        private bool ValidateMQTTTab()
        {
            bool isValidated = true;
            // Nothing is checked unless the current OI type supports MQTT and the project has MQTT
            // enabled, so in every other case the method returns true.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() && projectSettingCDC.EnableMQTT)
            {
                // An OI Link master protocol on any serial port is treated as a conflict with
                // MQTT.
                if (IsOILinkUsed())
                {
                    isValidated = false;
                    //Select Open Network Tab
                    projectSettingDialog.tabScreenProperties.SelectedTab = openNetworkTabItem;
                    openNetworkTab.btnMQTTSetting.Focus();
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Each later check is guarded by isValidated, so the user sees at most one message
                // per call.
                if (isValidated && !CommonDelegateMQTT.IsAllDeviceValidOfMQTTTable(projectSettingCDC.MQTTTableLocal))
                {
                    isValidated = false;
                    //Select Open Network Tab
                    projectSettingDialog.tabScreenProperties.SelectedTab = openNetworkTabItem;
                    openNetworkTab.btnMQTTSetting.Focus();

                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_EXIST_ERROR"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The host device limit is enforced only on OI types that have control devices
                // enabled.
                if (isValidated && CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                {
                    int hostDevicesCount = CommonDelegateMQTT.GetHostDeviceCountForMQTT(projectSettingCDC.MQTTTableLocal);
                    // At most 512 host devices are accepted; for example, 513 fails, and both
                    // counts, 513 and 512, are formatted into the message.
                    if (hostDevicesCount > 512)
                    {
                        isValidated = false;
                        //Select Open Network Tab
                        projectSettingDialog.tabScreenProperties.SelectedTab = openNetworkTabItem;
                        openNetworkTab.btnMQTTSetting.Focus();

                        MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_MAX_CONTROL_DEVICE_ERROR"),
                                                        hostDevicesCount.ToString(),
                                                        512.ToString()), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return isValidated;
        }

        /// <summary>
        /// OI Link used or not
        /// </summary>
        /// <returns>used(true) or not(false)</returns>
        private bool IsOILinkUsed()
        {
            // COM1 is checked first, then COM2 and COM3 only while no match has been found;
            // WindOLinkMaster or WindOLinkMasterBACnet on any of the three local copies returns
            // true.
            bool isOILinkUsed = false;
            if (eSelectableProtocol.WindOLinkMaster == objLocalInterfaceCOM1.Protocol ||
                eSelectableProtocol.WindOLinkMasterBACnet == objLocalInterfaceCOM1.Protocol)
            {
                isOILinkUsed = true;
            }
            if (!isOILinkUsed)
            {
                if (eSelectableProtocol.WindOLinkMaster == objLocalInterfaceCOM2.Protocol ||
                eSelectableProtocol.WindOLinkMasterBACnet == objLocalInterfaceCOM2.Protocol)
                {
                    isOILinkUsed = true;
                }
            }
            if (!isOILinkUsed)
            {
                if (eSelectableProtocol.WindOLinkMaster == objLocalInterfaceCOM3.Protocol ||
                eSelectableProtocol.WindOLinkMasterBACnet == objLocalInterfaceCOM3.Protocol)
                {
                    isOILinkUsed = true;
                }
            }
            return isOILinkUsed;
        }

        /// <summary>
        /// To validate the Host Device values.
        /// Verify that the value provided is valid or not. 
        /// If not valid, Display error and set the focus back to that option.
        /// </summary>
        /// <returns>true/false</returns>
        private bool ValidateHostDeviceForProjectSetting(TextBox txtBox, int selectedTabIndex, string filter)
        {
            // Same flow as Validate, except that the internal-only check is always requested and
            // the error box uses the dialog's title as caption.
            bool result = false;
            string errorMsg = string.Empty;

            /// Performs the following validations: Blank Name, Invalid Characters and Ends with space symbol
            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtBox, filter, ref errorMsg, true))
            {
                result = true;
            }
            else
            {
                projectSettingDialog.tabScreenProperties.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                MessageBox.Show(errorMsg, projectSettingDialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        #endregion

        #region Compute Object Values
        /// <summary>
        /// Set FTP Server Data
        /// </summary>
        public void SetFtpServerInformation()
        {
            // Update CDC with Form values.
            string completeLocation = projectSettingDialog.txtLocation.Text;
            // Regulation runs only on non-empty text and may rewrite completeLocation through ref
            // before it is stored; an empty location is stored as the empty string.
            if (!string.IsNullOrEmpty(projectSettingDialog.txtLocation.Text))
            {
                RegulateLocationForFtpServer(ref completeLocation);
            }
            projectSettingCDC.FTPServerCDC.Location = completeLocation;

            // SD is marked selected only when the OI type has an SD card or USB1 and the first
            // target entry is chosen; a model without that storage always gets false, even at
            // index 0.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable() && projectSettingDialog.comSpecifyTarget.SelectedIndex == 0)
            {
                projectSettingCDC.FTPServerCDC.IsSDSelected = true;
            }
            else
            {
                projectSettingCDC.FTPServerCDC.IsSDSelected = false;
            }

            // The remaining fields are copied as they stand, with no range or format checks; the
            // checkbox is mapped to eCheckState.
            projectSettingCDC.FTPServerCDC.EnableFunction = projectSettingDialog.chkenableFunction.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            projectSettingCDC.FTPServerCDC.PortNo = projectSettingDialog.numPortNoForFtpServer.Value;
            projectSettingCDC.FTPServerCDC.Value = projectSettingDialog.rbValueFtpServer.Checked;
            projectSettingCDC.FTPServerCDC.Minutes = projectSettingDialog.numMinutesFtpServer.Value;
            projectSettingCDC.FTPServerCDC.DeviceAddressName = projectSettingDialog.txtDeviceAddressFtpServer.Text;
            projectSettingCDC.FTPServerCDC.ChkSpecifyTarget = projectSettingDialog.chkSpecifyTarget.Checked;
        }

        /// <summary>
        /// Set Memory Card Information.
        /// </summary>
        public void SetMemoryCardInfo()
        {
            // Copies the memory card tab into projectSettingCDC; each checkbox becomes E_CHECKED
            // or E_UNCHECKED.
            projectSettingCDC.CFAccessFolder = MemoryCardTabTabPage.txtFolderName.Text;
            projectSettingCDC.UseEraseFunction = MemoryCardTabTabPage.chkUseEraseFunction.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            projectSettingCDC.EraseAllAlarmLogFiles = MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            projectSettingCDC.EraseAllLoggingFiles = MemoryCardTabTabPage.chkEraseAllDataLogFile.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            projectSettingCDC.EraseAllOperationLogFiles = MemoryCardTabTabPage.chkEraseAllOperationLogFile.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            projectSettingCDC.EraseAllCaptureFile = MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The trigger device text is converted into the stored device address form; the same
            // raw text is then handed to WNVManager, which checks for the symbol and adds it.
            projectSettingCDC.EraseTriggerDeviceCFCard = NV3HelperFunctions.GetDeviceAddressForCDCValues(MemoryCardTabTabPage.txtTriggerDevice.Text,
                null);

            // check for symbol exist or not.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(MemoryCardTabTabPage.txtTriggerDevice.Text);
        }

        /// <summary>
        /// It used to FormatIPAddress
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private string FormatIPAddress(string ipAddress)
        {
            // Fills each empty dot-separated part with 0 and leaves other parts as written; for
            // example "1..2." splits into 1, empty, 2 and empty, and becomes 1.0.2.0.
            StringBuilder createIPAddress = new StringBuilder();
            string[] splitedIP = ipAddress.Split('.');

            foreach (string stringVal in splitedIP)
            {
                if (string.IsNullOrEmpty(stringVal))
                {                    
                    createIPAddress.Append("0");
                }
                else
                {
                    createIPAddress.Append(stringVal);
                }
                createIPAddress.Append(".");
            }
            // Each part was followed by a dot, so the last dot is removed; Split always yields at
            // least one part, so the builder is never empty here, and an empty input becomes "0".
            createIPAddress.Remove(createIPAddress.Length - 1, 1);
            return createIPAddress.ToString();
        }
        #endregion
    }
}
