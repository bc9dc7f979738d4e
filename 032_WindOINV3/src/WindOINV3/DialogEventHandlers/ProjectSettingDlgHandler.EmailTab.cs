/*
 * Loads the FTP server and email settings of the project settings dialog into its controls, writes
 * the email controls back, and builds the project details tab. The init methods clone the FTP and
 * email CDC objects from projectSettingCDC and copy their values into the controls.
 * SetEmailSettings writes control states back into the cloned emailServerFunctionCDC and stores
 * fixed defaults for disabled controls. The checkbox and radio handlers rerun the Mask methods,
 * which enable or disable controls based on the device-address and authentication options, and
 * SetAddressRange fills the range labels from a 108-entry address list. KeyDown records Ctrl+V in
 * the shared isPaste field so that KeyPress can replace the normal paste with a filtered,
 * length-limited one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Common.CommonInterface;

using Data.Core;
using TCE;
using WindLDR.Globals.Constants;
using WindOINV3.TriggerConditionManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.Common;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;
using WindOINV4.WebPageEditor;
using WindOINV4.TagManager;
using WindOINV3.GlobalLibrary;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Initialization
        /// <summary>
        /// Initializes the FTP server information.
        /// </summary>
        private void InitFtpServerInformation()
        {
            // The dialog edits a clone, so the project's own FTPServerCDC stays unchanged until
            // the edited values are copied back.
            ftpServerCDC = (FTPServerCDC)projectSettingCDC.FTPServerCDC.Clone();
            projectSettingDialog.chkenableFunction.Checked = this.ftpServerCDC.EnableFunction == eCheckState.E_CHECKED;
            projectSettingDialog.numPortNoForFtpServer.Value = this.ftpServerCDC.PortNo;
            // The flag picks one of the two radio buttons; setting one to true is enough because
            // radio buttons in the same group clear each other.
            if (this.ftpServerCDC.Value)
                projectSettingDialog.rbValueFtpServer.Checked = true;
            else
                projectSettingDialog.rbDeviceAddressFtpServer.Checked = true;
            projectSettingDialog.numMinutesFtpServer.Value = this.ftpServerCDC.Minutes;
            // The stored device address is turned into its display form before it is shown.
            projectSettingDialog.txtDeviceAddressFtpServer.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.ftpServerCDC.DeviceAddressName, true);
            projectSettingDialog.chkSpecifyTarget.Checked = this.ftpServerCDC.ChkSpecifyTarget;
            // Drive A is listed only when the current OI type has SD card or USB1 enabled, so
            // index 0 means drive A in that case and drive B otherwise.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
            {
                projectSettingDialog.comSpecifyTarget.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName());
            }

            // Drive B is always added, at index 1 when drive A exists and at index 0 when it does
            // not.
            projectSettingDialog.comSpecifyTarget.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName());

            // An empty or null location clears the text box and selects the first drive. The
            // selection made here is overwritten by the check that follows in every case.
            if (!string.IsNullOrEmpty(this.ftpServerCDC.Location))
            {
                projectSettingDialog.txtLocation.Text = this.ftpServerCDC.Location;
            }
            else
            {
                projectSettingDialog.comSpecifyTarget.SelectedIndex = 0;
                projectSettingDialog.txtLocation.Text = string.Empty;
            }

            // Index 0 is used when drive A is listed and SD is selected, and also when drive A is
            // not listed because drive B is then the only item. Index 1, drive B, is used only
            // when both drives are listed and SD is not selected.
            if ((CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable() && this.ftpServerCDC.IsSDSelected) ||
               !CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
            {
                projectSettingDialog.comSpecifyTarget.SelectedIndex = 0;
            }
            else
            {
                projectSettingDialog.comSpecifyTarget.SelectedIndex = 1;
            }
            // The enabled state of the FTP controls follows the enable checkbox as it was just
            // loaded.
            EnableDisableFtpServerControls(projectSettingDialog.chkenableFunction.Checked);

        }

        /// <summary>
        /// Initializes the Email settings.
        /// </summary>
        private void InitEmailSettings()
        {
            // clone email sttings of projects working copy cdc
            emailServerFunctionCDC = (EmailServerFunctionCDC)projectSettingCDC.EmailServerFunctionCDC.Clone();

            // If Host Name option was selected, enable text box of Host Name; disable text box of IP Address, and vice versa.
            emailTabTabPage.rdoHostName.Checked = emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_CHECKED;

            // The host name and the SMTP IP address are both loaded whichever radio button is
            // selected; MaskSMTPlServer later enables only the box that belongs to the selected
            // option.
            emailTabTabPage.txtHostName.Text    = emailServerFunctionCDC.HostName;
            emailTabTabPage.txtSMTPServer.Text  = emailServerFunctionCDC.SMTPServerAddress;
            emailTabTabPage.upDownSMTPServerPort.Value = emailServerFunctionCDC.SMTPServerPort;

            emailTabTabPage.txtSenderEmailAddress.Text = emailServerFunctionCDC.SenderEmailAddress;
            emailTabTabPage.txtSenderName.Text  = emailServerFunctionCDC.SenderName;

            // Account name and password are loaded even when authentication is off;
            // MaskAuthenticationSettings decides whether they can be edited.
            emailTabTabPage.chkAuthentication.Checked = emailServerFunctionCDC.IsAuthenticated == eCheckState.E_CHECKED;

            emailTabTabPage.txtAccountName.Text = emailServerFunctionCDC.AccountName;
            emailTabTabPage.txtPassword.Text    = emailServerFunctionCDC.Password;
            emailTabTabPage.chkUseSecureConnection.Checked = emailServerFunctionCDC.IsUseSecureConnection == eCheckState.E_CHECKED;

            emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked = emailServerFunctionCDC.IsSettingByValueOfDeviceAddress == eCheckState.E_CHECKED;
            // The top device address and the default-value address are written through a helper
            // rather than assigned to Text directly.
            NV3HelperFunctions.UpdateTextBoxValues(emailTabTabPage.txtTopDeviceAddress, emailServerFunctionCDC.TopDeviceAddress);

            emailTabTabPage.chkCopyAsTheDefaultValue.Checked = emailServerFunctionCDC.IsCopyAsTheDefaultValue == eCheckState.E_CHECKED;
            NV3HelperFunctions.UpdateTextBoxValues(this.emailTabTabPage.txtCopyAsTheDefaultValue, emailServerFunctionCDC.CopyAsTheDefaultValue);
            // Masking runs after every checkbox has been loaded because each rule reads several
            // checkboxes together. SetAddressRange then reads the loaded top device address to
            // fill the range labels.
            MaskControls();
            SetAddressRange();
        }

        /// <summary>
        /// Set the value for email settings.
        /// </summary>
        public void SetEmailSettings()
        {
            // IsHostNameChecked and IsSettingByValueOfDeviceAddress are taken from the Checked
            // state alone. Every other field is stored only while its control is enabled and falls
            // back to a fixed default otherwise.
            emailServerFunctionCDC.IsHostNameChecked = this.emailTabTabPage.rdoHostName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // A disabled secure-connection checkbox is saved as unchecked even if it shows a check
            // mark.
            emailServerFunctionCDC.IsUseSecureConnection = emailTabTabPage.chkUseSecureConnection.Enabled ? (this.emailTabTabPage.chkUseSecureConnection.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED) : eCheckState.E_UNCHECKED;
            
            emailServerFunctionCDC.HostName = emailTabTabPage.txtHostName.Enabled ? this.emailTabTabPage.txtHostName.Text : string.Empty;
            string smtpIPAddress = string.Empty;
                
            // When the IP address box is disabled, because the host name option is chosen or the
            // server cannot be changed, the address is saved as 0.0.0.0.
            if (emailTabTabPage.txtSMTPServer.Enabled)
            {
                byte[] bytes = emailTabTabPage.txtSMTPServer.GetAddressBytes();
                smtpIPAddress = string.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
                emailServerFunctionCDC.SMTPServerAddress = smtpIPAddress;
            }
            else
            {
                emailServerFunctionCDC.SMTPServerAddress = "0.0.0.0";
            }       
                
            // A disabled port box saves 25, the same port SetSMTPServerPort picks when neither
            // secure connection nor authentication is checked.
            emailServerFunctionCDC.SMTPServerPort = emailTabTabPage.upDownSMTPServerPort.Enabled ? (int)emailTabTabPage.upDownSMTPServerPort.Value : 25;

            emailServerFunctionCDC.SenderEmailAddress  = emailTabTabPage.txtSenderEmailAddress.Enabled ? emailTabTabPage.txtSenderEmailAddress.Text : string.Empty;
            emailServerFunctionCDC.SenderName = emailTabTabPage.txtSenderName.Enabled ? emailTabTabPage.txtSenderName.Text : string.Empty;

            emailServerFunctionCDC.IsAuthenticated = this.emailTabTabPage.chkAuthentication.Enabled ? (emailTabTabPage.chkAuthentication.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED) : eCheckState.E_UNCHECKED  ;

            emailServerFunctionCDC.AccountName = emailTabTabPage.txtAccountName.Enabled ? emailTabTabPage.txtAccountName.Text : string.Empty;
            emailServerFunctionCDC.Password    = emailTabTabPage.txtPassword.Enabled ? emailTabTabPage.txtPassword.Text : string.Empty;
            emailServerFunctionCDC.IsSettingByValueOfDeviceAddress = this.emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // The top address is converted from its display text to the CDC form. It is saved only
            // while setting by value of device address is checked, because MaskAdvanceSettings
            // enables the box only then.
            emailServerFunctionCDC.TopDeviceAddress = this.emailTabTabPage.txtTopDeviceAddress.Enabled ? NV3HelperFunctions.GetDeviceAddressForCDCValues(this.emailTabTabPage.txtTopDeviceAddress.Text) : string.Empty;

            emailServerFunctionCDC.IsCopyAsTheDefaultValue = emailTabTabPage.chkCopyAsTheDefaultValue.Enabled ? (this.emailTabTabPage.chkCopyAsTheDefaultValue.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED) : eCheckState.E_UNCHECKED;

            // The default-value address is checked as a bit address (BIT_R_RW), unlike the
            // word-type top device address.
            emailServerFunctionCDC.CopyAsTheDefaultValue = emailTabTabPage.txtCopyAsTheDefaultValue.Enabled ? NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(this.emailTabTabPage.txtCopyAsTheDefaultValue.Text, "BIT_R_RW", false, false) : string.Empty;
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// Event handler for Top Device Address button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopDeviceAddress_Click(object sender, EventArgs e)
        {
            // Every handler in this region catches all exceptions and adds them to the error log,
            // so a failure is recorded instead of leaving the event handler.
            try
            {
                // The address picker is limited to WORD_R_RW addresses, the same data type
                // SetAddressRange uses to validate the top device address.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForInternal(emailTabTabPage.txtTopDeviceAddress, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event handler for Setting by Value of Device Address checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkSettingByValueOfDeviceAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The device-address option affects the general, authentication and advanced
                // controls, so all three mask steps are rerun.
                MaskControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event handler for Authentication checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The port is reset before the authentication fields are masked. Toggling
                // authentication therefore replaces any port the user typed.
                this.SetSMTPServerPort();
                this.MaskAuthenticationSettings();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Changing secure connection only picks a new port; it does not change which controls are
        /// enabled.
        /// </summary>
        private void ChkUseSecureConnection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetSMTPServerPort();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The port is chosen in priority order: 465 when secure connection is checked, otherwise
        /// 587 when authentication is checked, otherwise 25. These are the usual SMTP ports for
        /// implicit TLS, authenticated submission and plain SMTP.
        /// </summary>
        private void SetSMTPServerPort()
        {
            if(emailTabTabPage.chkUseSecureConnection.Checked)
            {
                emailTabTabPage.upDownSMTPServerPort.Value = 465;
            }
            else if (emailTabTabPage.chkAuthentication.Checked)
            {
                emailTabTabPage.upDownSMTPServerPort.Value = 587;
            }
            else
            {
                emailTabTabPage.upDownSMTPServerPort.Value = 25;
            }
        }

        /// <summary>
        /// Event handler for Top Device Address text box event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTopDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The range labels are rebuilt on every text change, so a partly typed or invalid
                // address shows the blank placeholders.
                SetAddressRange();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event handler for Copy as the Default Value checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkCopyAsTheDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Copy as the default value decides whether the general and authentication fields
                // are locked, so all mask steps are rerun.
                MaskControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void DisplayType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the server address boxes and their range labels depend on the host name/IP
                // choice, so only that part is masked again.
                MaskSMTPlServer();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void MaskSMTPlServer()
        {
            // The server can be edited when settings do not come from the device address, or when
            // they do but the defaults are copied. It is locked only when the device-address
            // option is on and copying is off.
            bool canChangeServer = (emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked
                    && emailTabTabPage.chkCopyAsTheDefaultValue.Checked) || !emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked;

            // Only the box that belongs to the selected radio button can be enabled, so the host
            // name box and the IP box are never enabled together.
            emailTabTabPage.txtSMTPServer.Enabled = canChangeServer && emailTabTabPage.rdoIPAddress.Checked;
            emailTabTabPage.txtHostName.Enabled = canChangeServer && emailTabTabPage.rdoHostName.Checked;
            // The range label of the selected server option is shown whenever the device-address
            // option is checked, whether or not the box itself is editable.
            emailTabTabPage.lblHostNameRange.Visible = (emailTabTabPage.rdoHostName.Checked && emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked);
            emailTabTabPage.lblIPAddressRange.Visible = (emailTabTabPage.rdoIPAddress.Checked && emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked);
        }

        /// <summary>
        /// Masking input controls for email settings and advance email settings
        /// </summary>
        private void MaskControls()
        {
            // MaskAdvanceSettings runs last and sets chkCopyAsTheDefaultValue.Enabled, which its
            // own second check then reads. The first two steps read only Checked states, so they
            // do not depend on that result.
            MaskGeneralSettings();
            MaskAuthenticationSettings();
            MaskAdvanceSettings();
        }

        /// <summary>
        /// Masking input controls for email settings
        /// </summary>
        private void MaskGeneralSettings()
        {
            // These fields are locked only in the same case that locks the server address:
            // device-address option on and copying off.
            if (emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked && !emailTabTabPage.chkCopyAsTheDefaultValue.Checked)
            {
                emailTabTabPage.upDownSMTPServerPort.Enabled = false;
                emailTabTabPage.txtSenderEmailAddress.Enabled = false;
                emailTabTabPage.txtSenderName.Enabled = false;
                emailTabTabPage.chkUseSecureConnection.Enabled = false;
            }
            else
            {
                emailTabTabPage.upDownSMTPServerPort.Enabled = true;
                emailTabTabPage.txtSenderEmailAddress.Enabled = true;
                emailTabTabPage.txtSenderName.Enabled = true;
                emailTabTabPage.chkUseSecureConnection.Enabled = true;
            }
            // The server address boxes use the same lock rule, so they are updated together with
            // the other general fields.
            MaskSMTPlServer();
         
        }

        /// <summary>
        /// Masking input controls for email authentication settings
        /// </summary>
        private void MaskAuthenticationSettings()
        {
            // When values come from the device address without copying defaults, the inputs are
            // locked but the labels stay enabled. This branch is checked before the authentication
            // checkbox state, so it wins over that state.
            if (emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked && !emailTabTabPage.chkCopyAsTheDefaultValue.Checked)
            {
                emailTabTabPage.lblAccountName.Enabled = true;
                emailTabTabPage.lblPassword.Enabled = true;
                emailTabTabPage.chkAuthentication.Enabled = false;
                emailTabTabPage.txtAccountName.Enabled = false;
                emailTabTabPage.txtPassword.Enabled = false;
            }
            else if (!emailTabTabPage.chkAuthentication.Checked)
            {
                emailTabTabPage.lblAccountName.Enabled = false;
                emailTabTabPage.lblPassword.Enabled = false;
                emailTabTabPage.chkAuthentication.Enabled = true;
                emailTabTabPage.txtAccountName.Enabled = false;
                emailTabTabPage.txtPassword.Enabled = false;
            }
            else
            {
                emailTabTabPage.lblAccountName.Enabled = true;
                emailTabTabPage.lblPassword.Enabled = true;
                emailTabTabPage.chkAuthentication.Enabled = true;
                emailTabTabPage.txtAccountName.Enabled = true;
                emailTabTabPage.txtPassword.Enabled = true;
            }
        }

        /// <summary>
        /// Masking input controls for email advance settings
        /// </summary>
        private void MaskAdvanceSettings()
        {
            // The top device address, its picker and the copy checkbox are usable only while the
            // device-address option is checked. The range labels are shown in the same case.
            if (!emailTabTabPage.chkSettingByValueOfDeviceAddress.Checked)
            {
                emailTabTabPage.lblTopDeviceAddress.Enabled     = false;
                emailTabTabPage.txtTopDeviceAddress.Enabled     = false;
                emailTabTabPage.btnTopDeviceAddress.Enabled     = false;
                emailTabTabPage.chkCopyAsTheDefaultValue.Enabled  = false;
                emailTabTabPage.lblSMTPServerPortRange.Visible      = false;
                emailTabTabPage.lblSenderEmailAddressRange.Visible  = false;
                emailTabTabPage.lblSenderNameRange.Visible          = false;
                emailTabTabPage.lblSLLRange.Visible                 = false;               
                emailTabTabPage.lblAuthenticationRange.Visible      = false;
                emailTabTabPage.lblAccountNameRange.Visible         = false;
                emailTabTabPage.lblPasswordRange.Visible            = false;
            }
            else
            {
                emailTabTabPage.lblTopDeviceAddress.Enabled         = true;
                emailTabTabPage.txtTopDeviceAddress.Enabled         = true;
                emailTabTabPage.btnTopDeviceAddress.Enabled         = true;
                emailTabTabPage.chkCopyAsTheDefaultValue.Enabled      = true;
                emailTabTabPage.lblSMTPServerPortRange.Visible      = true;
                emailTabTabPage.lblSenderEmailAddressRange.Visible  = true;
                emailTabTabPage.lblSenderNameRange.Visible          = true;
                emailTabTabPage.lblSLLRange.Visible                 = true;
                emailTabTabPage.lblAuthenticationRange.Visible      = true;
                emailTabTabPage.lblAccountNameRange.Visible         = true;
                emailTabTabPage.lblPasswordRange.Visible            = true;
            }

            // The default-value box and its button need the copy checkbox to be both checked and
            // enabled. A check mark left on while the device-address option is off therefore does
            // not enable them.
            if (!emailTabTabPage.chkCopyAsTheDefaultValue.Checked || !emailTabTabPage.chkCopyAsTheDefaultValue.Enabled)
            {
                emailTabTabPage.txtCopyAsTheDefaultValue.Enabled = false;
                emailTabTabPage.btnCopyAsTheDefaultValue.Enabled = false;
            }
            else
            {
                emailTabTabPage.txtCopyAsTheDefaultValue.Enabled = true;
                emailTabTabPage.btnCopyAsTheDefaultValue.Enabled = true;
            }
        }

        /// <summary>
        /// Seting address range for email device address settings
        /// </summary>
        private void SetAddressRange()
        {
            // The labels list the device addresses that hold each email field, counted from the
            // top device address. Host name/IP takes 21 entries (0-20), port 1 (21), sender
            // address 21 (22-42), sender name 21 (43-63), authentication 1 (64), account name 21
            // (65-85), password 21 (86-106) and SSL 1 (107). That adds up to the 108 addresses
            // requested.
            Document dataTypeDocument = null;
            List<string> addressList = null;
            bool isOutOfRange = true;
            int i = 0;
            // These placeholders contain only spaces and are shown when no address list can be
            // built. The single form is for one-address fields and the range form is for
            // 21-address fields.
            string addressRange2 = string.Format("({0})", " ");
            string addressRangeText = string.Format("({0} - {1})", " ", " ");
            string addressRangeInvalid = string.Format("({0} - {1})", XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50"), XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50"));

            // The address list is requested only when the top address resolves and validates as a
            // WORD_R_RW address. The validation also supplies the data type document that
            // GetAddressRange needs.
            if (NV3HelperFunctions.ValidateDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(this.emailTabTabPage.txtTopDeviceAddress.Text), "WORD_R_RW", out dataTypeDocument, true, true))
            {
                isOutOfRange = false;
            }

            if (!isOutOfRange)
            {
                addressList = TCEManager.Instance.GetAddressRange(dataTypeDocument, NV3HelperFunctions.GetDeviceAddressForTagName(this.emailTabTabPage.txtTopDeviceAddress.Text), 108,
                                                                null, false, false);
            }
          
            // A failed validation leaves addressList null, and an empty list is treated the same
            // way; both paths show the blank placeholders.
            if (addressList != null && addressList.Count > 0)
            {
                // The host name and IP address boxes share the first 21 addresses, so both labels
                // show the same text.
                this.emailTabTabPage.lblHostNameRange.Text = GetAddressRangeText(addressList, i, 21, out isOutOfRange);
                this.emailTabTabPage.lblIPAddressRange.Text = this.emailTabTabPage.lblHostNameRange.Text;
                i += 21;

                // Once any slice reports out of range, each later label shows the out-of-range
                // text without calling the helper again. isOutOfRange therefore stays true for
                // every field after the first overflow. For example, if the sender name slice
                // overflows, authentication, account name, password and SSL all show out of range.
                this.emailTabTabPage.lblSMTPServerPortRange.Text = isOutOfRange ? string.Format("({0})", XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50")) : GetAddressRangeText(addressList, i, 1, out isOutOfRange);
                // The index is increased by each slice's size, so it always points at the first
                // address of the next field.
                i += 1;
   
                this.emailTabTabPage.lblSenderEmailAddressRange.Text = isOutOfRange ? addressRangeInvalid : GetAddressRangeText(addressList, i, 21, out isOutOfRange);
                i += 21;

                this.emailTabTabPage.lblSenderNameRange.Text = isOutOfRange ? addressRangeInvalid : GetAddressRangeText(addressList, i, 21, out isOutOfRange);
                i += 21;

                this.emailTabTabPage.lblAuthenticationRange.Text = isOutOfRange ? string.Format("({0})", XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50")) : GetAddressRangeText(addressList, i, 1, out isOutOfRange);
                i += 1;
   
                this.emailTabTabPage.lblAccountNameRange.Text = isOutOfRange ? addressRangeInvalid : GetAddressRangeText(addressList, i, 21, out isOutOfRange);
                i += 21;          
   
                this.emailTabTabPage.lblPasswordRange.Text = isOutOfRange ? addressRangeInvalid : GetAddressRangeText(addressList, i, 21, out isOutOfRange);
                i += 21;

                // SSL is the last field and takes index 107, the final entry of the 108-entry
                // list.
                this.emailTabTabPage.lblSLLRange.Text = isOutOfRange ? string.Format("({0})", XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50")) : GetAddressRangeText(addressList, i, 1, out isOutOfRange);
            }
            else
            {
                // Without a usable address list, every label gets a placeholder: the single form
                // for port, authentication and SSL, and the range form for the other fields.
                this.emailTabTabPage.lblHostNameRange.Text              = addressRangeText;
                this.emailTabTabPage.lblIPAddressRange.Text             = addressRangeText;
                this.emailTabTabPage.lblSMTPServerPortRange.Text        = addressRange2;
                this.emailTabTabPage.lblSenderEmailAddressRange.Text    = addressRangeText;
                this.emailTabTabPage.lblSenderNameRange.Text            = addressRangeText;
                this.emailTabTabPage.lblAuthenticationRange.Text        = addressRange2; 
                this.emailTabTabPage.lblAccountNameRange.Text           = addressRangeText;
                this.emailTabTabPage.lblPasswordRange.Text              = addressRangeText;
                this.emailTabTabPage.lblSLLRange.Text                   = addressRange2;
            }
        }

        /// <summary>
        /// All range labels in this tab share the same out-of-range text and the same single and
        /// range formats, so only the slice position and size change between calls.
        /// </summary>
        private string GetAddressRangeText(List<string> addressList, int start, int count, out bool isOutOfRange)
        {
            return WindOINV3.CDC.Helper.GetAddressRangeText(addressList, start, count, out isOutOfRange, XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50"), "({0})", "({0} - {1})");
        }

        /// <summary>
        /// Event handler for Default button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyAsTheDefaultValue_Click(object sender, EventArgs e)
        {
            try
            {
                // The default-value picker is limited to BIT_R_RW addresses, the same data type
                // SetEmailSettings uses when it converts this box.
                NV3HelperFunctions.ShowTCEDialogForAll(this.emailTabTabPage.txtCopyAsTheDefaultValue, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        /// <summary>
        /// Event handler for text box key press event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each text box gets its own set of allowed characters. Sender name allows spaces,
            // host name has its own set, and every other box uses the set without spaces.
            string acceptString = string.Empty;

            TextBox textBox = sender as TextBox;

            if (textBox == emailTabTabPage.txtSenderName)
            {
                acceptString = ACCEPT_STRING_WITHSPACE;
            }
            else if(textBox == emailTabTabPage.txtHostName)
            {
                acceptString = ACCEPT_STRING_OF_HOST_NAME;
            }
            else
            {
                acceptString = ACCEPT_STRING_WITHOUTSPACE;
            }

            // isPaste is set by TextBox_KeyDown, which runs before KeyPress for the same
            // keystroke. The paste is done by hand and the keystroke is marked handled so it is
            // not processed further.
            if (isPaste)
            {
                // [CTRL+V] is pressed.

                // Paste available text as maximum from clip board.
                this.PasteTextAndResetFocusForEmailTab(textBox, acceptString, Encoding.Default);

                e.Handled = true;
            }
            else
            {
                // Delete invalid text.
                if (textBox == this.emailTabTabPage.txtHostName)
                {
                    // Only the host name box is checked against its character set while typing;
                    // the other boxes check their character sets only when text is pasted.
                    if (WNVHelperFunction.IsInvalidCharacter(e.KeyChar, acceptString))
                    {
                        e.Handled = true;
                    }
                }
                else if (textBox != this.emailTabTabPage.txtSenderName && e.KeyChar == ' ')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Event handler for text box key down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Check whether the [CTRL+V] is pressed or not.
            isPaste = e.KeyData == (Keys.V | Keys.Control);
        }

        /// <summary>
        /// Email settings paste text.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="acceptString"></param>
        /// <param name="textEncoding"></param>
        private void PasteTextAndResetFocusForEmailTab(TextBox textBox, string acceptString, Encoding textEncoding)
        {
            // Calculate selected text length
            int currentTextLen  = textEncoding.GetByteCount(textBox.Text);

            // The selected text is about to be replaced, so its byte count is given back to the
            // budget.
            int selectedTextLen = textEncoding.GetByteCount(textBox.SelectedText); ;

            // Valid text length can be pasted is [Maximum byte length] - ([current text length] - [selected text length]).
            long validTextLen = textBox.MaxLength - (currentTextLen - selectedTextLen);

            // Nothing is pasted when the box is already full outside the selection. For example,
            // with MaxLength 20, text of 15 bytes and 5 bytes selected, the budget is 20 - (15 -
            // 5) = 10 bytes.
            if (validTextLen <= 0)
            {
                return;
            }

            // Change clip board text to valid text.
            var validateText = new StringBuilder();

            // The clipboard is read as Unicode text, so characters outside the current code page
            // are still received.
            string clipBoardText = Clipboard.GetText(TextDataFormat.UnicodeText);

            for (int i = 0; i < clipBoardText.Length; ++i)
            {
                // Characters outside the allowed set are skipped, and later characters are still
                // used.
                if (!WNVHelperFunction.IsInvalidCharacter(clipBoardText[i], acceptString))
                {
                    // The first allowed character that does not fit the remaining budget ends the
                    // paste, so the result is always a leading part of the filtered clipboard
                    // text.
                    if ((validTextLen <= 0) || (Encoding.UTF8.GetByteCount(clipBoardText[i].ToString()) > validTextLen))
                    {
                        break;
                    }

                    validateText.Append(clipBoardText[i]);

                    // Each appended character is charged its UTF-8 byte count against the budget.
                    validTextLen -= Encoding.UTF8.GetByteCount(clipBoardText[i].ToString());
                }
            }


            // Paste text to text box and reset focus.
            if (validateText.Length > 0)
            {
                // The caret is placed right after the inserted text.
                int selectionIndex = textBox.SelectionStart + validateText.Length;

                // Replace new text.
                if (textBox.SelectionStart < textBox.Text.Length)
                {
                    // The selected text is cut out and the filtered text is inserted at
                    // SelectionStart. The text before and after the selection is kept.
                    textBox.Text = textBox.Text.Substring(0, textBox.SelectionStart)
                        + validateText.ToString()
                        + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectedText.Length);
                }
                else
                {
                    // When the caret is at the end, the filtered text is simply appended.
                    textBox.Text = textBox.Text.Substring(0, textBox.SelectionStart) + validateText.ToString();
                }

                // Reset focus.
                textBox.Select(selectionIndex, 0);
            }
        }

        #endregion
        #region Project Details Setting
        #region Public Methods
        /// <summary>
        /// Create project details settings tab
        /// </summary>
        private void AddProjectDetailsTab()
        {
            // The tab page is created before CreateTabPage, which fills in the tab item and panel
            // fields by reference; the tab item is then added to the dialog's tab strip.
            projectDetailsTabPage = new ProjectDetailsTabPage();
            //Get TabItem and TabControl
            CreateTabPage(ref projectDetailsTbItem, ref projectDetailsTbCtrlPanel, projectDetailsTabPage);
            projectDetailsTbItem.Tag = "TXT=WNV_PROJECT_DETAILS_TAB_50";
            projectSettingDialog.tabScreenProperties.Tabs.Add(projectDetailsTbItem);
        }

        /// <summary>
        /// Initialize project details tab
        /// </summary>
        private void InitProjectDetailsTab()
        {
            // Events are subscribed before the controls are filled, and the language combo is
            // filled before the text fields are loaded.
            ProjectDetailsTabSubscribeEvents();
            FillLanguageCombo();

            projectDetailsTabPage.txtUserName.Text = projectSettingCDC.User;

            //Always set the maximum byte length for the name tag text. (For any project opening.)
            projectDetailsTabPage.txtUserName.MaxByteLength = 40u;

            projectDetailsTabPage.txtComment.Text = projectSettingCDC.Comments;

            // The comment box has the same 40-byte limit as the user name box.
            projectDetailsTabPage.txtComment.MaxByteLength = 40u;

            projectDetailsTabPage.txtProjectName.Text = projectSettingCDC.ProjectName;

            //Always set the maximum byte length for the name tag text. (For any project opening.)
            projectDetailsTabPage.txtProjectName.MaxByteLength = 50u;

            // The location label shows OriginalProjectPath as stored and cannot be edited.
            projectDetailsTabPage.lblLocationValue.Text = projectSettingCDC.OriginalProjectPath;

            // All three timestamps are shown through the same formatting helper.
            FormatDateAndTime(projectDetailsTabPage.lblCreatedValue, projectSettingCDC.Created);

            FormatDateAndTime(projectDetailsTabPage.lblModifiedValue, projectSettingCDC.Modified);

            FormatDateAndTime(projectDetailsTabPage.lblAccessedValue, projectSettingCDC.Accessed);

            // The data size is calculated after the other fields are loaded.
            CalculateAndShowDataSize();
        }
        #endregion
        #endregion
    }
}
