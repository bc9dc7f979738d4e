/*
 * Runs a modal dialog where the user picks a word device and how its value is inserted into an
 * e-mail: as decimal, hexadecimal or characters, with a data type, digit count, optional floating
 * digits, or a word count. The constructor creates the dialog through the factory, edits a clone
 * of the caller's settings object, wires the control events before loading the stored values into
 * the controls, then blocks in ShowDialog. Control events keep the data-type list, the digit
 * limits and the end-address label in step. The range check they run sets a shared out-of-range
 * flag that the OK validation later reads. Only a successful OK copies the edited values back into
 * the caller's object, so Cancel leaves it untouched.
 */
namespace WindOINV3.DialogEventHandlers
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using global::Data.Core;
    using DevComponents.DotNetBar.Controls;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common.Factory;
    using WindOINV3.DialogManager;
    using WindOINV3.ProjectDB;
    using WindOINV4.NV4Converter;
    using WindOINV4.TagManager;
    using WindOINV4.WindLDRManager;

    #endregion

    /// <summary>
    /// Email Insert Device address Event Handler
    /// </summary>
    public class EmailInsertDeviceAddressHandler
    {
        #region Private members

        /// <summary>
        /// The email insert device CDC DeviceAddressDlg
        /// </summary>
        private EmailSettingsDeviceCDC emailInsertDeviceCDC = new EmailSettingsDeviceCDC();

        /// <summary>
        /// The email insert device CDC Dla output in OK button clicked
        /// </summary>
        private EmailSettingsDeviceCDC emailInsertDeviceCDCOut = new EmailSettingsDeviceCDC();

        /// <summary>
        /// The DEC insert device CDC list
        /// </summary>
        private List<DeviceDataTypeCDC> decInsertDeviceCDCList;

        /// <summary>
        /// The hex insert device CDC list
        /// </summary>
        private List<DeviceDataTypeCDC> hexInsertDeviceCDCList;

        /// <summary>
        /// flag to indicate address out of range
        /// </summary>
        private bool outOfRange = false;

        /// <summary>
        /// The out of range message
        /// </summary>
        private string outOfRangeMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_OUT_OF_RANGE_50");

        #endregion Private members

        #region Public Members

        /// <summary>
        /// Gets or sets the dialog result.
        /// </summary>
        /// <value>
        /// The dialog result.
        /// </value>
        public DialogResult DialogResult = DialogResult.Cancel;

        /// <summary>
        /// The email insert device address dialog
        /// </summary>
        public EmailInsertDeviceAddressDialog emailInsertDeviceAddressDialog;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInsertDeviceAddressHandler"/> class.
        /// </summary>
        public EmailInsertDeviceAddressHandler(EmailSettingsDeviceCDC objCDC)
        {
            // Any exception while building or showing the dialog is logged rather than rethrown,
            // so the caller sees DialogResult still at its initial Cancel value.
            try
            {
                // The factory creates a dialog of the type set just before CreateDialog, so these
                // two steps must stay in this order and the cast must match the chosen type.
                DialogFactory.Default.DialogType = WNVOI3Dialogs.EmailInsertDeviceAddressDialog;
                emailInsertDeviceAddressDialog = (EmailInsertDeviceAddressDialog)DialogFactory.Default.CreateDialog();
                MultiLanguage.Default.UpdateStrings(emailInsertDeviceAddressDialog);
                // Edits go to a clone. The caller's object is kept as the output target and is
                // only written in the OK handler, so its state is unchanged if the user cancels.
                this.emailInsertDeviceCDC = (EmailSettingsDeviceCDC)objCDC.Clone();
                this.emailInsertDeviceCDCOut = objCDC;
                // Init must run before ShowDialog, which blocks until the dialog is closed, so
                // every control and handler is ready when the form appears.
                this.Init();
                // The modal result becomes the public DialogResult: OK only when the OK handler
                // passed validation and set it, otherwise Cancel, the result of a modal form
                // closed without one.
                this.DialogResult = emailInsertDeviceAddressDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            // The lists must exist before ReadStoredInfo binds one of them to the data-type combo
            // box.
            this.InitDataTypeInfoList();
            this.SubscribeEvents();
            // Runs after SubscribeEvents, so setting the radio buttons and the combo selection
            // raises the handlers, which rebind the list and reset the digit limits and values.
            // The stored digit, floating and word values are written later in ReadStoredInfo and
            // so override those resets.
            this.ReadStoredInfo();
        }

        /// <summary>
        /// Inits the data type information list.
        /// </summary>
        private void InitDataTypeInfoList()
        {
            // Each DisplayText must match a case in GetDataType and the texts compared in
            // RefreshRangeLabel and SetDigitInputMaxMinValue, since those methods work by text.
            // MaxValue becomes the digit limit of inputDigit, e.g. 5 digits for decimal UBIN16.
            this.decInsertDeviceCDCList = new List<DeviceDataTypeCDC>();
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "UBIN16(W)", MaxValue = 5, MinValue = 1, DataType = eDataType.E_DT_BIN16_PLUS });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "BIN16(I)", MaxValue = 5, MinValue = 1, DataType = eDataType.E_DT_BIN16_PLUSMINUS });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "UBIN32(D)", MaxValue = 10, MinValue = 1, DataType = eDataType.E_DT_BIN32_PLUS });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "BIN32(L)", MaxValue = 10, MinValue = 1, DataType = eDataType.E_DT_BIN32_PLUSMINUS });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "BCD4(B)", MaxValue = 4, MinValue = 1, DataType = eDataType.E_DT_BCD4 });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "BCD8(EB)", MaxValue = 8, MinValue = 1, DataType = eDataType.E_DT_BCD8 });
            this.decInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "Float32(F)", MaxValue = 10, MinValue = 1, DataType = eDataType.E_DT_FLOAT32 });

            // Hex offers only the two unsigned types, with limits of 4 and 8 digits for 16 and 32
            // bits.
            this.hexInsertDeviceCDCList = new List<DeviceDataTypeCDC>();
            this.hexInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "UBIN16(W)", MaxValue = 4, MinValue = 1, DataType = eDataType.E_DT_BIN16_PLUS });
            this.hexInsertDeviceCDCList.Add(new DeviceDataTypeCDC { DisplayText = "UBIN32(D)", MaxValue = 8, MinValue = 1, DataType = eDataType.E_DT_BIN32_PLUS });
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            this.emailInsertDeviceAddressDialog.btnOK.Click += new EventHandler(this.BtnOK_Click);
            this.emailInsertDeviceAddressDialog.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.emailInsertDeviceAddressDialog.btnReferenceDevice.Click += new EventHandler(this.BtnRefDeviceAddress_Click);
            // All three display-type radio buttons share one handler, which branches on the
            // sender's Name.
            this.emailInsertDeviceAddressDialog.rdoDec.CheckedChanged += new EventHandler(this.DisplayType_CheckedChanged);
            this.emailInsertDeviceAddressDialog.rdoHex.CheckedChanged += new EventHandler(this.DisplayType_CheckedChanged);
            this.emailInsertDeviceAddressDialog.rdoChar.CheckedChanged += new EventHandler(this.DisplayType_CheckedChanged);
            this.emailInsertDeviceAddressDialog.cmbDataType.SelectedIndexChanged += new EventHandler(this.ComboBoxDataType_SelectedChanged);
            this.emailInsertDeviceAddressDialog.ckxFloating.CheckedChanged += new EventHandler(this.CkxFloating_CheckedChanged);
            // Typing a device, changing the data type or changing the CHAR word count each rerun
            // RefreshRangeLabel, which keeps the end-address label and the out-of-range flag
            // current.
            this.emailInsertDeviceAddressDialog.txtReferenceDevice.TextChanged += new EventHandler(this.txtReferenceDevice_TextChanged);
            this.emailInsertDeviceAddressDialog.inputWord.ValueChanged += new EventHandler(this.inputWord_ValueChanged);
        }

        /// <summary>
        /// Reads the stored information.
        /// </summary>
        private void ReadStoredInfo()
        {
            // Assigning the text raises TextChanged, so a range refresh already runs here, before
            // the display type and data type are restored.
            this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.emailInsertDeviceCDC.InsertDevice, true);
            this.ReadDisplayType(this.emailInsertDeviceCDC.InsertDisplayType);
            this.ReadDataType(this.emailInsertDeviceCDC);
            // These assignments must come after ReadDataType: selecting the data type resets
            // inputDigit to its maximum and inputFloating to 1, and only these later writes
            // restore the stored counts.
            this.emailInsertDeviceAddressDialog.inputDigit.Value = this.emailInsertDeviceCDC.InsertDigits;
            this.emailInsertDeviceAddressDialog.ckxFloating.Checked = this.emailInsertDeviceCDC.FloatingChecked;
            this.emailInsertDeviceAddressDialog.inputFloating.Value = this.emailInsertDeviceCDC.InsertFloatingDigits;
            this.emailInsertDeviceAddressDialog.inputWord.Value = this.emailInsertDeviceCDC.InsertWords;
        }

        /// <summary>
        /// Reads the type of the display.
        /// </summary>
        /// <param name="displayTypeGot">The display type got.</param>
        private void ReadDisplayType(EmailDisplayType displayTypeGot)
        {
            // A display type outside the three cases checks no radio button and leaves them as
            // they are.
            switch (displayTypeGot)
            {
                case EmailDisplayType.DEC:
                    this.emailInsertDeviceAddressDialog.rdoDec.Checked = true;
                    break;
                case EmailDisplayType.HEX:
                    this.emailInsertDeviceAddressDialog.rdoHex.Checked = true;
                    break;
                case EmailDisplayType.CHAR:
                    this.emailInsertDeviceAddressDialog.rdoChar.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Reads the type of the data.
        /// </summary>
        /// <param name="emailSettingsDeviceCDC">The email settings device CDC.</param>
        private void ReadDataType(EmailSettingsDeviceCDC emailSettingsDeviceCDC)
        {
            // CHAR has no data type, so the combo box is left untouched. For DEC or HEX the
            // matching list is bound and the stored data type is located in it.
            int popupIndex = 0;
            if (emailSettingsDeviceCDC.InsertDisplayType != EmailDisplayType.CHAR)
            {
                if (emailSettingsDeviceCDC.InsertDisplayType == EmailDisplayType.DEC)
                {
                    this.emailInsertDeviceAddressDialog.cmbDataType.DataSource = this.decInsertDeviceCDCList;
                    // FindIndex returns -1 when the stored type is not in this list, and that -1
                    // is passed on to SelectedIndex.
                    popupIndex = this.decInsertDeviceCDCList.FindIndex(data => data.DataType == emailSettingsDeviceCDC.InsertDataType);
                }
                else if (emailSettingsDeviceCDC.InsertDisplayType == EmailDisplayType.HEX)
                {
                    this.emailInsertDeviceAddressDialog.cmbDataType.DataSource = this.hexInsertDeviceCDCList;
                    popupIndex = this.hexInsertDeviceCDCList.FindIndex(data => data.DataType == emailSettingsDeviceCDC.InsertDataType);
                }

                // Setting SelectedIndex raises SelectedIndexChanged, which applies that type's
                // digit limits and refreshes the range label.
                this.emailInsertDeviceAddressDialog.cmbDataType.SelectedIndex = popupIndex;
            }
        }

        /// <summary>
        /// Handles the Click event of the BtnRefDeviceAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnRefDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                string txtInputDevice = this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text;

                // The current text is passed in as the starting point. An empty or null result
                // from the helper leaves the text box unchanged.
                txtInputDevice = NV3HelperFunctions.ShowTCEDialogForAll(txtInputDevice, "WORD_R_RW", false, false);
                if (!string.IsNullOrEmpty(txtInputDevice))
                {
                    this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text = txtInputDevice;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtReferenceDevice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtReferenceDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshRangeLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Refreshes the range label.
        /// </summary>
        private void RefreshRangeLabel()
        {
            NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text, "WORD_R_RW", false, false);

            string refDeviceEndAddress;
            string refDeviceStartAddress;
            int deviceLength = 0;

            // Cleared first, so an early return below, which draws no range, leaves no stale
            // out-of-range state for Validation to read.
            this.outOfRange = false;

            // In CHAR mode the range length is the chosen word count. Otherwise it follows the
            // data type: UBIN16, BIN16 and BCD4 take one word, and the other types (32-bit, BCD8,
            // Float32) take two.
            if (this.emailInsertDeviceAddressDialog.rdoChar.Checked)
            {
                deviceLength = this.emailInsertDeviceAddressDialog.inputWord.Value;
            }
            else
            {
                if (((DeviceDataTypeCDC)this.emailInsertDeviceAddressDialog.cmbDataType.SelectedItem).DisplayText == "UBIN16(W)" ||
                    ((DeviceDataTypeCDC)this.emailInsertDeviceAddressDialog.cmbDataType.SelectedItem).DisplayText == "BIN16(I)" ||
                    ((DeviceDataTypeCDC)this.emailInsertDeviceAddressDialog.cmbDataType.SelectedItem).DisplayText == "BCD4(B)")
                {
                    deviceLength = 1;
                }
                else
                {
                    deviceLength = 2;
                }
            }

            // The end address is shown only for a valid device that spans more than one word, so a
            // one-word type or a one-word CHAR range clears the label instead.
            if (!(NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text, "WORD_R_RW") && (deviceLength - 1 > 0)))
            {
                this.emailInsertDeviceAddressDialog.lblRefDevice.Text = string.Empty;
                return;
            }
            else
            {
                refDeviceStartAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text, null);

                // The end is the start advanced by length minus one words, e.g. UBIN32 (two words)
                // gives start plus one and five CHAR words give start plus four. The helper
                // reports outOfRange through the ref argument, and then the out-of-range message
                // replaces the address.
                refDeviceEndAddress = TCE.TCEManager.Instance.IncrementDeviceAddress(refDeviceStartAddress, deviceLength - 1, ref this.outOfRange, 0, false);
                if (this.outOfRange)
                {
                    refDeviceEndAddress = this.outOfRangeMessage;
                }
                else
                {
                    // A valid end address is shown without its external ID part.
                    refDeviceEndAddress = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(refDeviceEndAddress);
                }

                // The label shows only the end of the range, written as a dash and the end address
                // after the start device in the text box.
                this.emailInsertDeviceAddressDialog.lblRefDevice.Text = string.Format("- {0}", refDeviceEndAddress);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the DisplayType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DisplayType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The branch depends only on the sender's name, not on its Checked state, so a
                // button that is being cleared also runs its own setter. The range label is
                // refreshed after each event.
                CheckBoxX currentRadio = (CheckBoxX)sender;
                if (currentRadio.Name == "rdoDec")
                {
                    this.SetDecDataType();
                }
                else if (currentRadio.Name == "rdoHex")
                {
                    this.SetHexDataType();
                }
                else if (currentRadio.Name == "rdoChar")
                {
                    this.SetCharDataType();
                }

                this.RefreshRangeLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Sets the decimal data type.
        /// </summary>
        private void SetDecDataType()
        {
            // DEC shows the panel it shares with HEX plus the DEC-only panel, hides the CHAR panel
            // and binds the decimal type list.
            this.emailInsertDeviceAddressDialog.panelDH.Visible = true;
            this.emailInsertDeviceAddressDialog.panelD.Visible = true;
            this.emailInsertDeviceAddressDialog.panelC.Visible = false;
            this.emailInsertDeviceAddressDialog.cmbDataType.DataSource = this.decInsertDeviceCDCList;
        }

        /// <summary>
        /// Sets the hexa data type.
        /// </summary>
        private void SetHexDataType()
        {
            // HEX keeps the shared panel, hides the DEC-only and CHAR panels and binds the
            // two-entry hex list.
            this.emailInsertDeviceAddressDialog.panelDH.Visible = true;
            this.emailInsertDeviceAddressDialog.panelD.Visible = false;
            this.emailInsertDeviceAddressDialog.panelC.Visible = false;
            this.emailInsertDeviceAddressDialog.cmbDataType.DataSource = this.hexInsertDeviceCDCList;
        }

        /// <summary>
        /// Sets the ASCII data type.
        /// </summary>
        private void SetCharDataType()
        {
            // CHAR hides the data-type panel and shows the word-count panel. The combo box keeps
            // its previous binding, which RefreshRangeLabel ignores in CHAR mode.
            this.emailInsertDeviceAddressDialog.panelDH.Visible = false;
            this.emailInsertDeviceAddressDialog.panelC.Visible = true;
        }

        /// <summary>
        /// Handles the SelectedChanged event of the ComboBoxDataType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ComboBoxDataType_SelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // Limits are applied before the label is refreshed. They reset the digit and
                // floating values, so any stored count must be written after a selection change.
                this.SetDigitInputMaxMinValue();
                this.RefreshRangeLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Sets the max min value to digit input.
        /// </summary>
        private void SetDigitInputMaxMinValue()
        {
            // Any mode other than DEC uses the hex list, and the combo's selected index is looked
            // up in that list, so the bound list and this choice must agree.
            var listToUse = this.emailInsertDeviceAddressDialog.rdoDec.Checked ? this.decInsertDeviceCDCList : this.hexInsertDeviceCDCList;
            this.emailInsertDeviceAddressDialog.inputDigit.MaxValue = listToUse[this.emailInsertDeviceAddressDialog.cmbDataType.SelectedIndex].MaxValue;
            this.emailInsertDeviceAddressDialog.inputDigit.MinValue = listToUse[this.emailInsertDeviceAddressDialog.cmbDataType.SelectedIndex].MinValue;
            // The digit count jumps to the new maximum, e.g. 10 for Float32 or 4 for hex UBIN16.
            this.emailInsertDeviceAddressDialog.inputDigit.Value = this.emailInsertDeviceAddressDialog.inputDigit.MaxValue;

            this.emailInsertDeviceAddressDialog.inputFloating.MaxValue = this.emailInsertDeviceAddressDialog.inputDigit.MaxValue;
            if (((DeviceDataTypeCDC)this.emailInsertDeviceAddressDialog.cmbDataType.SelectedItem).DisplayText == "Float32(F)")
            {
                // For Float32 the floating limit is two less than the digit limit, e.g. 10 gives
                // 8. Other types allow as many floating digits as total digits.
                this.emailInsertDeviceAddressDialog.inputFloating.MaxValue = this.emailInsertDeviceAddressDialog.inputDigit.MaxValue - 2;
            }

            this.emailInsertDeviceAddressDialog.inputFloating.MinValue = 1;
            // The floating count is reset to 1 on each data-type change.
            this.emailInsertDeviceAddressDialog.inputFloating.Value = 1;
        }

        /// <summary>
        /// Handles the ValueChanged event of the inputWord control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void inputWord_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshRangeLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the CkxFloating control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CkxFloating_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The label and the input are enabled only while the checkbox is checked.
                // Validation reads the input's Enabled state, and SaveDialogInformation reads the
                // checkbox.
                this.emailInsertDeviceAddressDialog.inputFloating.Enabled = this.emailInsertDeviceAddressDialog.ckxFloating.Checked;
                this.emailInsertDeviceAddressDialog.lblFloating.Enabled = this.emailInsertDeviceAddressDialog.ckxFloating.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the BtnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = string.Empty;

                // On failure the message is shown and the dialog stays open because Close is not
                // called, so the user can correct the field that Validation focused.
                if (!this.Validation(out errorMessage))
                {
                    MessageBox.Show(errorMessage, "WindO/I-NV4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // SaveDialogInformation rebuilds the working copy from the controls. The
                    // fields are then copied one by one into the caller's object, so the caller
                    // keeps its own instance.
                    this.SaveDialogInformation();
                    this.emailInsertDeviceCDCOut.InsertDevice = this.emailInsertDeviceCDC.InsertDevice;
                    this.emailInsertDeviceCDCOut.InsertDisplayType = this.emailInsertDeviceCDC.InsertDisplayType;
                    this.emailInsertDeviceCDCOut.InsertDataType = this.emailInsertDeviceCDC.InsertDataType;
                    this.emailInsertDeviceCDCOut.InsertDigits = this.emailInsertDeviceCDC.InsertDigits;
                    this.emailInsertDeviceCDCOut.InsertFloatingDigits = this.emailInsertDeviceCDC.InsertFloatingDigits;
                    this.emailInsertDeviceCDCOut.InsertWords = this.emailInsertDeviceCDC.InsertWords;
                    this.emailInsertDeviceCDCOut.StartPos = this.emailInsertDeviceCDC.StartPos;
                    this.emailInsertDeviceCDCOut.DeviceLength = this.emailInsertDeviceCDC.DeviceLength;
                    this.emailInsertDeviceCDCOut.FloatingChecked = this.emailInsertDeviceCDC.FloatingChecked;
                    this.emailInsertDeviceCDCOut.Wnv4Version = this.emailInsertDeviceCDC.Wnv4Version;
                    // Setting DialogResult before Close makes the ShowDialog call in the
                    // constructor return OK.
                    this.emailInsertDeviceAddressDialog.DialogResult = DialogResult.OK;
                    this.emailInsertDeviceAddressDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the BtnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // No DialogResult is set, so the modal form closes with Cancel and the caller's
                // object is not written.
                this.emailInsertDeviceAddressDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog
                    (
                   ex.Message,
                   ex.StackTrace,
                   ErrorType.Exception));
            }
        }

        /// <summary>
        /// Saves the dialog information.
        /// </summary>
        private void SaveDialogInformation()
        {
            // StartPos and DeviceLength are not edited here, so they are read before the working
            // copy is replaced and restored at the end.
            int startPos = this.emailInsertDeviceCDC.StartPos;
            int deviceLength = this.emailInsertDeviceCDC.DeviceLength;
            // Because the object is new, fields for the display types not chosen keep the new
            // object's values rather than earlier ones, e.g. a HEX save carries no word count.
            this.emailInsertDeviceCDC = new EmailSettingsDeviceCDC();

            // The device text is converted to its stored form. Validation has already accepted it
            // before this runs.
            this.emailInsertDeviceCDC.InsertDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text, "WORD_R_RW", false, false);
            if (this.emailInsertDeviceAddressDialog.rdoDec.Checked)
            {
                this.emailInsertDeviceCDC.InsertDisplayType = EmailDisplayType.DEC;
                // The data type is recovered from the combo box text through GetDataType, not from
                // the selected item.
                this.emailInsertDeviceCDC.InsertDataType = this.GetDataType(this.emailInsertDeviceAddressDialog.cmbDataType.Text);
                this.emailInsertDeviceCDC.InsertDigits = this.emailInsertDeviceAddressDialog.inputDigit.Value;
                this.emailInsertDeviceCDC.FloatingChecked = this.emailInsertDeviceAddressDialog.ckxFloating.Checked;
                // Floating digits are stored as 0 when the checkbox is off, whatever the input
                // shows.
                this.emailInsertDeviceCDC.InsertFloatingDigits = this.emailInsertDeviceCDC.FloatingChecked ? this.emailInsertDeviceAddressDialog.inputFloating.Value : 0;
            }
            else if (this.emailInsertDeviceAddressDialog.rdoHex.Checked)
            {
                this.emailInsertDeviceCDC.InsertDisplayType = EmailDisplayType.HEX;
                this.emailInsertDeviceCDC.InsertDataType = this.GetDataType(this.emailInsertDeviceAddressDialog.cmbDataType.Text);
                this.emailInsertDeviceCDC.InsertDigits = this.emailInsertDeviceAddressDialog.inputDigit.Value;
            }
            else
            {
                this.emailInsertDeviceCDC.InsertDisplayType = EmailDisplayType.CHAR;
                this.emailInsertDeviceCDC.InsertWords = this.emailInsertDeviceAddressDialog.inputWord.Value;
            }

            this.emailInsertDeviceCDC.StartPos = startPos;
            this.emailInsertDeviceCDC.DeviceLength = deviceLength;
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <param name="dataTypeText">The data type text.</param>
        /// <returns>eDataType.</returns>
        private eDataType GetDataType(string dataTypeText)
        {
            // The cases match the DisplayText entries of both lists. Any other text, such as an
            // empty one, falls back to UBIN16.
            eDataType dataType = eDataType.NONE;
            switch (dataTypeText)
            {
                case "UBIN16(W)":
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case "BIN16(I)":
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case "UBIN32(D)":
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case "BIN32(L)":
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case "BCD4(B)":
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case "BCD8(EB)":
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case "Float32(F)":
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
                default:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// Validations the specified error message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
        private bool Validation(out string errorMessage)
        {
            // Checks run in order and each is skipped once one fails, so only the first failure
            // sets the message and moves focus to its control.
            errorMessage = string.Empty;
            Document projectDoc = null;
            bool isValid = true;

            if (string.IsNullOrEmpty(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text))
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG2_50");
                this.emailInsertDeviceAddressDialog.txtReferenceDevice.Focus();
                isValid = false;
            }

            if (isValid && !NV3HelperFunctions.ValidateDeviceAddress(this.emailInsertDeviceAddressDialog.txtReferenceDevice.Text, "WORD_R_RW", out projectDoc, false, false))
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG1_50");
                this.emailInsertDeviceAddressDialog.txtReferenceDevice.Focus();
                isValid = false;
            }

            // The flag comes from the last RefreshRangeLabel run, not from a new check. The device
            // text, the display-type buttons, the data type and the word count each rerun that
            // method when they change.
            if (isValid && this.outOfRange)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
                this.emailInsertDeviceAddressDialog.txtReferenceDevice.Focus();
                isValid = false;
            }

            // Floating digits may not exceed total digits. This is checked only for DEC with the
            // floating input enabled, e.g. 6 floating digits with 5 total fails.
            if (isValid && this.emailInsertDeviceAddressDialog.rdoDec.Checked && this.emailInsertDeviceAddressDialog.inputFloating.Enabled
                && this.emailInsertDeviceAddressDialog.inputFloating.Value > this.emailInsertDeviceAddressDialog.inputDigit.Value)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG11_50");
                this.emailInsertDeviceAddressDialog.inputFloating.Focus();
                isValid = false;
            }

            return isValid;
        }
        #endregion Constructors
    }
}
