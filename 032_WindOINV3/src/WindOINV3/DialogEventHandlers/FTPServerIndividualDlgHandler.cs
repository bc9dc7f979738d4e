/*
 * Shows a modal FTP server settings dialog, fills it from an FTPServerInfoCDC and writes the
 * edited values back into that same object only when OK passes validation. The constructor stores
 * the object and calls Init, which creates the dialog, sets the transfer-timeout unit and limits
 * for the current OI type, loads the data, sets enable states, attaches handlers and then calls
 * ShowDialog. ShowDialog blocks, so the constructor returns only after the dialog closes, and the
 * caller then reads the public DialogResult field. When the device-setting checkbox is checked,
 * connection values are tied to a 67-word block of device addresses that starts at the top device
 * address. The host, user name and other connection fields stay editable only when that checkbox
 * is clear or copy-to is checked.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using Data.Core;
using TCE;
using WindOINV3;
using WindOINV4;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// FTP server setting dialog handler.
    /// </summary>
    public class FTPServerIndividualDlgHandler
    {
        /// <summary>
        /// Created in Init; every handler and helper below reads and writes the controls through
        /// this reference, so none of them may run before Init assigns it.
        /// </summary>
        private FTPServerIndividualDialog ftpServerIndividualDlg;
        /// <summary>
        /// Supplied by the caller and edited in place. Only BtnOK_Click writes to it, and only
        /// after Validation succeeds, so a cancelled dialog leaves it unchanged.
        /// </summary>
        private FTPServerInfoCDC ftpServerInfoCDC;

        /// <summary>
        /// These localized strings are fetched once, when the field initializers run before the
        /// constructor body. Validation and the device checks pass them to message boxes.
        /// </summary>
        private string errorMessage6 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG6_50");
        private string errorMessage8 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG8_50");
        private string errorMessage9 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG9_50");
        private string errorMessage10 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG10_50");
        private string errorMessage14 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG14_50");
		private string errorMessage18 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG18_50");
		private string errorMessage19 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_INVALID_HOST_NAME_50");
		/// <summary>
		/// Placed inside the parentheses of the range labels by SetAddressRange and passed to the
		/// shared helper in GetAddressRangeText.
		/// </summary>
		private string outOfRangeMessage = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_OUTOFRANGE_50");
        /// <summary>
        /// Stays Cancel unless BtnOK_Click completes its save path. Because ShowDialog blocks
        /// inside the constructor, the caller can read it as soon as construction returns.
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

        /// <summary>
        /// Constructor of class.
        /// </summary>
        /// <param name="cdc">FTP server information.</param>
        public FTPServerIndividualDlgHandler(FTPServerInfoCDC cdc)
        {
            // Any exception from Init is logged and swallowed, so construction does not throw. In
            // that case DialogResult stays Cancel.
            try
            {
                // Must be assigned before Init, because LoadFTPServerInfoData reads it while
                // building the dialog.
                ftpServerInfoCDC = cdc;

                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Responsible to enable or disable controls.
        /// </summary>
        private void EnableDisableControls()
        {
            // Connection fields are editable when device setting is off, or when it is on together
            // with copy-to. For example, device setting on and copy-to off gives false, which
            // disables every connection input.
            bool fieldsEditable = (!ftpServerIndividualDlg.chkSettingForFTP.Checked || ftpServerIndividualDlg.chkCopyToDevice.Checked);

            // Only one of host name and IP address is enabled, chosen by the radio buttons.
            // BtnOK_Click relies on these Enabled flags to decide which of the two values to save.
            ftpServerIndividualDlg.txtHostName.Enabled = fieldsEditable && ftpServerIndividualDlg.rdoHostName.Checked;
            ftpServerIndividualDlg.ipIPAddress.Enabled = fieldsEditable && ftpServerIndividualDlg.rdoIPAddress.Checked;
            ftpServerIndividualDlg.txtUserName.Enabled = fieldsEditable;
            ftpServerIndividualDlg.txtPassword.Enabled = fieldsEditable;
            ftpServerIndividualDlg.intPortNumber.Enabled = fieldsEditable;
            ftpServerIndividualDlg.rdoPasv.Enabled = fieldsEditable;
            ftpServerIndividualDlg.rdoActive.Enabled = fieldsEditable;
            ftpServerIndividualDlg.intConnTimeout.Enabled = fieldsEditable;
            ftpServerIndividualDlg.intTranTimeout.Enabled = fieldsEditable;

            // The device address controls follow only the device-setting checkbox. The copy-to
            // text box and its button also need copy-to to be checked.
            ftpServerIndividualDlg.lblTopDeviceAddress.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.txtTopDeviceAddress.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.btnTopDeviceAddress.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.chkCopyToDevice.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.txtCopyToDevice.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.chkCopyToDevice.Checked;
            ftpServerIndividualDlg.btnCopyToDevice.Enabled = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.chkCopyToDevice.Checked;

            // Range labels appear only in device-setting mode. The host name and IP labels also
            // follow the radio selection, matching the enable rule above.
            ftpServerIndividualDlg.lblHostNameRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.rdoHostName.Checked;
            ftpServerIndividualDlg.lblIPAddressRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.rdoIPAddress.Checked;
            ftpServerIndividualDlg.lblUserNameRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.lblPasswordRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.lblPortNumberRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            ftpServerIndividualDlg.lblTransferModeRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;

            // When the OI type has no connection timeout, the whole row is hidden. No path here
            // makes it visible again, and BtnOK_Click still saves intConnTimeout's value.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable())
            {
                ftpServerIndividualDlg.lblConnTimeoutRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;
            }
            else
            {
                ftpServerIndividualDlg.lblConnTimeoutRange.Visible = false;
                ftpServerIndividualDlg.lblConnTimeout.Visible = false;
                ftpServerIndividualDlg.intConnTimeout.Visible = false;
                ftpServerIndividualDlg.lblConnTimeoutSec.Visible = false;
            }

            ftpServerIndividualDlg.lblTranTimeoutRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked;
        }

        private void Init()
        {
            // DialogType is set first, and the parameterless CreateDialog call that follows
            // returns the dialog, which is then cast to FTPServerIndividualDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.FTPServerIndividualDialog;

            ftpServerIndividualDlg = (FTPServerIndividualDialog)DialogFactory.Default.CreateDialog();

            // The Tag holds a resource key, and UpdateStrings runs after it is set so the unit
            // label reads seconds or minutes to match the limits below.
            ftpServerIndividualDlg.lblTranTimeoutSec.Tag = CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable() ? "TXT=WNV_FTP_SERVER_INDIVIDUAL_SECOND_50" : "TXT=WNV_FTP_SERVER_INDIVIDUAL_MINUTE_50";
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings((Form)ftpServerIndividualDlg);

            // Transfer timeout is limited to 10–300 seconds when connection timeout is enabled,
            // otherwise to 1–60 minutes. The limits are set before LoadFTPServerInfoData assigns
            // the value.
            ftpServerIndividualDlg.intTranTimeout.MaxValue = CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable() ? 300 : 60;
            ftpServerIndividualDlg.intTranTimeout.MinValue = CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable() ? 10 : 1;

            // The order matters: values are loaded before handlers are attached so programmatic
            // changes fire no handlers, and enable states are then computed once. ShowDialog
            // blocks until the dialog closes.
            LoadFTPServerInfoData();
            EnableDisableControls();
            SubscribeEvents();
            ftpServerIndividualDlg.ShowDialog();
        }

        private void SubscribeEvents()
        {
            // Both checkboxes share one handler, which recomputes all enable and visibility
            // states.
            ftpServerIndividualDlg.btnOK.Click += new EventHandler(BtnOK_Click);
            ftpServerIndividualDlg.chkSettingForFTP.CheckValueChanged += new EventHandler(CheckboxValueChanged);
            ftpServerIndividualDlg.chkCopyToDevice.CheckValueChanged += new EventHandler(CheckboxValueChanged);
            // User name and password are filtered through txtBox_TextChanged, while host name gets
            // a different character filter in TextBox_TextChanged.
            ftpServerIndividualDlg.txtUserName.TextChanged += new EventHandler(txtBox_TextChanged);
            ftpServerIndividualDlg.txtPassword.TextChanged += new EventHandler(txtBox_TextChanged);

            ftpServerIndividualDlg.btnTopDeviceAddress.Click += new EventHandler(BtnTopDeviceAddress_Click);
            ftpServerIndividualDlg.btnCopyToDevice.Click += new EventHandler(BtnCopyToDeviceAddress_Click);
            // Each edit of the top address recomputes the range labels.
            ftpServerIndividualDlg.txtTopDeviceAddress.TextChanged += new EventHandler(txtTopDeviceAddress_TextChanged);

			// Both radio buttons share one handler that updates only the host/IP pair.
			ftpServerIndividualDlg.rdoHostName.CheckedChanged += new EventHandler(DisplayType_CheckedChanged);
			ftpServerIndividualDlg.rdoIPAddress.CheckedChanged += new EventHandler(DisplayType_CheckedChanged);
			ftpServerIndividualDlg.txtHostName.TextChanged += new EventHandler(TextBox_TextChanged);
        }

		/// <summary>
		/// On text change of text box remove all special characters
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			// Builds a copy of the text that keeps only the characters the helper accepts for the
			// pattern below: digits, ASCII letters, and the class [--.], which spans '-' to '.'.
			int intTextBoxDifference = 0;
			int selectionStart = 0;
			string strNewString = string.Empty;
			string strRegularExp = string.Empty;
			TextBox textBox = sender as TextBox;
			strRegularExp = "[0-9]|[--.]|[A-Z]|[a-z]";

			for (int i = 0; i < textBox.TextLength; i++)
			{
				if (!WNVHelperFunction.IsInvalidCharacter(textBox.Text[i], strRegularExp))
				{
					strNewString += textBox.Text[i];
				}
			}
			// Text is reassigned only when a character was removed. The reassignment raises
			// TextChanged again, but that pass strips nothing and stops. The caret moves back by
			// the number of removed characters: typing '_' into "ab|c" gives "ab_c" with the caret
			// at 3, which becomes "abc" with the caret at 2.
			if (strNewString != textBox.Text)
			{
				intTextBoxDifference = textBox.Text.Length - strNewString.Length;
				selectionStart = textBox.SelectionStart - intTextBoxDifference;
				textBox.Text = strNewString;
				textBox.SelectionStart = selectionStart;
			}
		}

		private void DisplayType_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Applies the same rules as EnableDisableControls, but only to the host name and
				// IP address controls and their range labels.
				bool fieldsEditable = (!ftpServerIndividualDlg.chkSettingForFTP.Checked || ftpServerIndividualDlg.chkCopyToDevice.Checked);

				ftpServerIndividualDlg.txtHostName.Enabled = fieldsEditable && ftpServerIndividualDlg.rdoHostName.Checked;
				ftpServerIndividualDlg.ipIPAddress.Enabled = fieldsEditable && ftpServerIndividualDlg.rdoIPAddress.Checked;

				ftpServerIndividualDlg.lblHostNameRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.rdoHostName.Checked;
				ftpServerIndividualDlg.lblIPAddressRange.Visible = ftpServerIndividualDlg.chkSettingForFTP.Checked && ftpServerIndividualDlg.rdoIPAddress.Checked;
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}

        /// <summary>
        /// On button click opens TCE dialog.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event argument.</param>
        private void BtnTopDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the tag/device picker with a word-type filter. A null or empty result
                // means no selection was made, so the existing text is kept.
                string address = NV3HelperFunctions.ShowTCEDialogForInternal(ftpServerIndividualDlg.txtTopDeviceAddress.Text, "WORD_R_RW");
                ftpServerIndividualDlg.txtTopDeviceAddress.Text = string.IsNullOrEmpty(address) ? ftpServerIndividualDlg.txtTopDeviceAddress.Text : address;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnCopyToDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the top address, but with a bit-type filter and the picker
                // variant that takes two extra flags.
                string address = NV3HelperFunctions.ShowTCEDialogForAll(ftpServerIndividualDlg.txtCopyToDevice.Text, "BIT_R_RW", false, false);
                ftpServerIndividualDlg.txtCopyToDevice.Text = string.IsNullOrEmpty(address) ? ftpServerIndividualDlg.txtCopyToDevice.Text : address;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void txtTopDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors while recomputing ranges are logged, so a partly typed address cannot
                // break editing.
                SetAddressRange();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shows the device address range used by each setting.
        /// </summary>
        private void SetAddressRange()
        {
            // Shows which device words each field occupies, starting at the top address: host name
            // 21, user name 21, password 21, then port, transfer mode, connection timeout and
            // transfer timeout 1 each, for 21×3+4 = 67 words. The IP label reuses the host name
            // range because both share the first 21 words.
            Document document;
            List<string> addressList = null;
            bool isOutOfRange = true;
            int index = 0;
            string singleEmptyText = string.Format("({0})", " ");
            string singleOutOfRangeText = string.Format("({0})", outOfRangeMessage);
            string rangeEmptyText = string.Format("({0} - {1})", " ", " ");
            string rangeOutOfRangeText = string.Format("({0} - {1})", outOfRangeMessage, outOfRangeMessage);

            // If the address does not validate, addressList stays null and the else branch shows
            // blank placeholders.
            if (NV3HelperFunctions.ValidateDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(ftpServerIndividualDlg.txtTopDeviceAddress.Text), "WORD_R_RW", out document, true, true))
            {
                isOutOfRange = false;
            }

            if (!isOutOfRange)
            {
                // Requests the 67 addresses that Validation also checks with
                // ValidateTopDeviceAddress.
                addressList = TCE.TCEManager.Instance.GetAddressRange(document, NV3HelperFunctions.GetDeviceAddressForTagName(ftpServerIndividualDlg.txtTopDeviceAddress.Text), 67, null, false, false);
            }

            if (addressList != null && addressList.Count > 0)
            {
                // isOutOfRange carries forward: once one segment runs past the device range, each
                // later label shows the out-of-range text without calling the helper again.
                ftpServerIndividualDlg.lblHostNameRange.Text = GetAddressRangeText(addressList, index, 21, out isOutOfRange);
                ftpServerIndividualDlg.lblIPAddressRange.Text = ftpServerIndividualDlg.lblHostNameRange.Text;
                // index advances by each segment's length so the next label starts where the
                // previous one ended: 0, 21, 42, 63, 64, 65, 66.
                index += 21;

                ftpServerIndividualDlg.lblUserNameRange.Text = isOutOfRange ? rangeOutOfRangeText : GetAddressRangeText(addressList, index, 21, out isOutOfRange);
                index += 21;
                ftpServerIndividualDlg.lblPasswordRange.Text = isOutOfRange ? rangeOutOfRangeText : GetAddressRangeText(addressList, index, 21, out isOutOfRange);
                index += 21;
                ftpServerIndividualDlg.lblPortNumberRange.Text = isOutOfRange ? singleOutOfRangeText : GetAddressRangeText(addressList, index, 1, out isOutOfRange);
                index++;
                ftpServerIndividualDlg.lblTransferModeRange.Text = isOutOfRange ? singleOutOfRangeText : GetAddressRangeText(addressList, index, 1, out isOutOfRange);
                index++;
                ftpServerIndividualDlg.lblConnTimeoutRange.Text = isOutOfRange ? singleOutOfRangeText : GetAddressRangeText(addressList, index, 1, out isOutOfRange);
                index++;
                ftpServerIndividualDlg.lblTranTimeoutRange.Text = isOutOfRange ? singleOutOfRangeText : GetAddressRangeText(addressList, index, 1, out isOutOfRange);
            }
            else
            {
                // Blank placeholders keep the same shape as real ranges: "( - )" for the
                // multi-word fields and "( )" for the single-word ones.
                ftpServerIndividualDlg.lblHostNameRange.Text = rangeEmptyText;
                ftpServerIndividualDlg.lblIPAddressRange.Text = rangeEmptyText;
                ftpServerIndividualDlg.lblUserNameRange.Text = rangeEmptyText;
                ftpServerIndividualDlg.lblPasswordRange.Text = rangeEmptyText;
                ftpServerIndividualDlg.lblPortNumberRange.Text = singleEmptyText;
                ftpServerIndividualDlg.lblTransferModeRange.Text = singleEmptyText;
                ftpServerIndividualDlg.lblConnTimeoutRange.Text = singleEmptyText;
                ftpServerIndividualDlg.lblTranTimeoutRange.Text = singleEmptyText;
            }
        }

        /// <summary>
        /// Get address range text from the list.
        /// </summary>
        /// <param name="addressList">List for devices.</param>
        /// <param name="start">Start index.</param>
        /// <param name="count">Total number of device with that length.</param>
        /// <param name="isOutOfRange">Check for device is within range.</param>
        /// <returns>Address range text.</returns>
        private string GetAddressRangeText(List<string> addressList, int start, int count, out bool isOutOfRange)
        {
            // Passes the same single and range formats that SetAddressRange uses for its
            // placeholders, so filled and blank labels look alike.
            return WindOINV3.CDC.Helper.GetAddressRangeText(addressList, start, count, out isOutOfRange, outOfRangeMessage, "({0})", "({0} - {1})");
        }

        /// <summary>
        /// The handler detaches itself before assigning Text so the assignment does not re-enter,
        /// and reattaches at the end.
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            TextBoxX textBoxX = (TextBoxX)sender;
            textBoxX.TextChanged -= new EventHandler(txtBox_TextChanged);

            int lastIndex = textBoxX.SelectionStart;
            string newText = textBoxX.Text;

            newText = WNVHelperFunction.RegulateTextForASCIIRANGE(newText);

            // count is the number of characters removed. The caret is moved back by that amount
            // and scrolled into view.
            int count = textBoxX.Text.Length - newText.Length;
            textBoxX.Text = newText;
            textBoxX.Select(lastIndex - count, 0);
            textBoxX.ScrollToCaret();

            textBoxX.TextChanged += new EventHandler(txtBox_TextChanged);
        }

        private void CheckboxValueChanged(object sender, EventArgs e)
        {
            // Both checkboxes affect many controls, so the full enable routine is rerun.
            EnableDisableControls();
        }

        /// <summary>
        /// Responsible to validations checks.
        /// </summary>
        /// <returns>True: If no errors.</returns>
        private bool Validation()
        {
            // Stops at the first failing check. Each check shows its own message and focuses the
            // offending control. In device mode: top address, then copy-to address if checked,
            // then server name. Otherwise: server name, host name (empty, then format) only when
            // the host name radio is selected, then user name. The IP address is not checked here.
            bool isValid = true;

            if (ftpServerIndividualDlg.chkSettingForFTP.Checked)
            {
                isValid = ValidateTopDeviceAddress();

                if (isValid && ftpServerIndividualDlg.chkCopyToDevice.Checked)
                {
                    isValid = ValidateCopyToDeviceAddress();
                }

				// Server name should not empty
				if (isValid)
				{
					isValid = ValidationNoInput(ftpServerIndividualDlg.txtServerName, errorMessage6);
				}
            }
            else
            {
                // Server name should not empty
                isValid = ValidationNoInput(ftpServerIndividualDlg.txtServerName, errorMessage6);

				if (isValid && ftpServerIndividualDlg.rdoHostName.Checked)
				{
					// Host name should not empty
					isValid = ValidationNoInput(ftpServerIndividualDlg.txtHostName, errorMessage18);

					// if not empty then check invalid or not 
					if (isValid)
					{
						isValid = ValidationInvalidInput(ftpServerIndividualDlg.txtHostName, errorMessage19);
					}
				}
                
                // User name should not empty
                if (isValid)
				{
					isValid = ValidationNoInput(ftpServerIndividualDlg.txtUserName, errorMessage8);
				}
            }

            return isValid;
        }

        private bool ValidationNoInput(TextBoxX textBox, string errorMessage)
        {
            bool isValid = true;

            // Only an empty string fails, so text made only of spaces passes.
            if (string.IsNullOrEmpty(textBox.Text))
            {
                isValid = false;

                MessageBox.Show(errorMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox.Focus();
            }

            return isValid;
        }

		private bool ValidationInvalidInput(TextBoxX textBox, string errorMessage)
		{
			bool isValid = true;
			// Accepts dot-separated labels of letters and digits, with hyphens allowed only inside
			// a label. "host-1.local" passes, while "-host", "host." and "a..b" fail. It tests
			// txtHostName directly, and the textBox parameter is used only for focus.
			Regex regex = new Regex(@"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$", RegexOptions.CultureInvariant);

			//Validation for Host name
			if (!regex.IsMatch(ftpServerIndividualDlg.txtHostName.Text))
			{
				isValid = false;

				MessageBox.Show(errorMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBox.Focus();
			}

			return isValid;
		}

        private bool ValidateCopyToDeviceAddress()
        {
            // Checks the copy-to text as a bit address and focuses it on failure. The helper shows
            // any message itself, using the strings passed in.
            bool isValid = WNVManager.Default.CheckDeviceEmptyOrInvalid(ftpServerIndividualDlg.txtCopyToDevice.Text, "BIT_R_RW", messageTitle, errorMessage9, errorMessage10, false, false);

            if (!isValid)
            {
                ftpServerIndividualDlg.txtCopyToDevice.Focus();
            }

            return isValid;
        }

        private bool ValidateTopDeviceAddress()
        {
            // Also checks that 67 words fit from the top address, the same count SetAddressRange
            // uses, with errorMessage14 passed for the out-of-range case.
            bool isValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(ftpServerIndividualDlg.txtTopDeviceAddress.Text, "WORD_R_RW", 67, messageTitle, errorMessage9, errorMessage10, errorMessage14, false, true);

            if (!isValid)
            {
                ftpServerIndividualDlg.txtTopDeviceAddress.Focus();
            }

            return isValid;
        }

        /// <summary>
        /// On button click validates data and saves that in FTPServerCDC.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event argument.</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validation())
                {
                    // Server name is saved in every mode.
                    ftpServerInfoCDC.ServerName = ftpServerIndividualDlg.txtServerName.Text;

					// Connection fields are saved under the same condition that makes them
					// editable. Otherwise the CDC keeps its previous connection values.
					if (!ftpServerIndividualDlg.chkSettingForFTP.Checked || ftpServerIndividualDlg.chkCopyToDevice.Checked)
					{
						// Only the enabled one of host name and IP address is written, so the
						// other keeps its stored value.
						if (ftpServerIndividualDlg.txtHostName.Enabled)
                        {
                            ftpServerInfoCDC.HostName = ftpServerIndividualDlg.txtHostName.Text;
                        }
                        else if (ftpServerIndividualDlg.ipIPAddress.Enabled)
                        {
                            ftpServerInfoCDC.IPAddress = ftpServerIndividualDlg.ipIPAddress.Text;
                        }

                        ftpServerInfoCDC.IsHostNameChecked = ftpServerIndividualDlg.rdoHostName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                        ftpServerInfoCDC.UserName = ftpServerIndividualDlg.txtUserName.Text;
                        ftpServerInfoCDC.Password = ftpServerIndividualDlg.txtPassword.Text;
                        ftpServerInfoCDC.PortNumber = ftpServerIndividualDlg.intPortNumber.Value;
                        ftpServerInfoCDC.TransferMode = ftpServerIndividualDlg.rdoPasv.Checked ? WindOINV3.CDC.TransferMode.Pasv : WindOINV3.CDC.TransferMode.Active;
                        ftpServerInfoCDC.ConnectTimeout = ftpServerIndividualDlg.intConnTimeout.Value;
                        ftpServerInfoCDC.TransferTimeout = ftpServerIndividualDlg.intTranTimeout.Value;
                    }

                    // Addresses are written only in device-setting mode, and the copy-to address
                    // only when copy-to is checked. Otherwise the previous values remain.
                    ftpServerInfoCDC.IsSettingFor = ftpServerIndividualDlg.chkSettingForFTP.Checked;

                    if (ftpServerInfoCDC.IsSettingFor)
                    {
                        ftpServerInfoCDC.TopDeviceAddress = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpServerIndividualDlg.txtTopDeviceAddress.Text, "WORD_R_RW", false, true);
                        ftpServerInfoCDC.IsCopyTo = ftpServerIndividualDlg.chkCopyToDevice.Checked;

                        if (ftpServerInfoCDC.IsCopyTo)
                        {
                            ftpServerInfoCDC.CopyToDeviceAddress = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpServerIndividualDlg.txtCopyToDevice.Text, "BIT_R_RW", false, false);
                        }
                    }

                    // Both address texts are passed regardless of the checkbox states.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpServerIndividualDlg.txtTopDeviceAddress.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpServerIndividualDlg.txtCopyToDevice.Text);

                    // Set before Close so the caller sees OK once ShowDialog returns.
                    DialogResult = DialogResult.OK;

                    ftpServerIndividualDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void LoadFTPServerInfoData()
        {
            // An empty stored name becomes "FTPServer" followed by the server number, for example
            // Number 2 gives "FTPServer2".
            ftpServerIndividualDlg.txtServerName.Text = string.IsNullOrEmpty(ftpServerInfoCDC.ServerName) ? string.Format("FTPServer{0}", ftpServerInfoCDC.Number) : ftpServerInfoCDC.ServerName; ;

            if (ftpServerInfoCDC.IsHostNameChecked == eCheckState.E_CHECKED)
            {
                ftpServerIndividualDlg.txtHostName.Text = ftpServerInfoCDC.HostName;
                ftpServerIndividualDlg.ipIPAddress.Text = "0.0.0.0";
            }
            else
            {
                ftpServerIndividualDlg.txtHostName.Text = string.Empty;
                ftpServerIndividualDlg.ipIPAddress.Text = ftpServerInfoCDC.IPAddress;
            }

            // Both radio buttons come from the same flag. Any value other than checked or
            // unchecked leaves neither selected.
            ftpServerIndividualDlg.rdoHostName.Checked = ftpServerInfoCDC.IsHostNameChecked == eCheckState.E_CHECKED;
            ftpServerIndividualDlg.rdoIPAddress.Checked = ftpServerInfoCDC.IsHostNameChecked == eCheckState.E_UNCHECKED;
            ftpServerIndividualDlg.txtUserName.Text = ftpServerInfoCDC.UserName;
            ftpServerIndividualDlg.txtPassword.Text = ftpServerInfoCDC.Password;
            // Assigned after Init has set the timeout limits, so the transfer timeout value is
            // applied under the current OI type's range.
            ftpServerIndividualDlg.intPortNumber.Value = ftpServerInfoCDC.PortNumber;
            ftpServerIndividualDlg.rdoPasv.Checked = ftpServerInfoCDC.TransferMode == WindOINV3.CDC.TransferMode.Pasv;
            ftpServerIndividualDlg.rdoActive.Checked = ftpServerInfoCDC.TransferMode == WindOINV3.CDC.TransferMode.Active;
            ftpServerIndividualDlg.intConnTimeout.Value = ftpServerInfoCDC.ConnectTimeout;
            ftpServerIndividualDlg.intTranTimeout.Value = ftpServerInfoCDC.TransferTimeout;

            // The checkboxes are set while no handlers are attached. Init runs
            // EnableDisableControls afterwards to apply their states.
            ftpServerIndividualDlg.chkSettingForFTP.Checked = ftpServerInfoCDC.IsSettingFor;

            NV3HelperFunctions.UpdateTextBoxValues(ftpServerIndividualDlg.txtTopDeviceAddress, ftpServerInfoCDC.TopDeviceAddress);

            ftpServerIndividualDlg.chkCopyToDevice.Checked = ftpServerInfoCDC.IsCopyTo;
            NV3HelperFunctions.UpdateTextBoxValues(ftpServerIndividualDlg.txtCopyToDevice, ftpServerInfoCDC.CopyToDeviceAddress);
          
            // Called directly because the top address TextChanged handler is not yet attached, so
            // the range labels would otherwise stay unset until the first edit.
            SetAddressRange();
        }
    }
}
