/*
 * Edits one data item of a user protocol command in a modal dialog. The constructor clones the
 * command and remembers which item to edit. It then builds the dialog through the factory, fills
 * it from the stored item and shows it, and the call returns only when the dialog closes. The type
 * radio buttons switch which panel is visible, and the device buttons open a tag picker that
 * writes into the text boxes. On OK the item for the selected type is rebuilt from the controls,
 * put at the remembered index in the copy, and the copy is marked modified; Cancel leaves the
 * copy's items as loaded.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handles the Data Settings dialog of a user protocol command: it edits the data
    /// item at iCurrentDataSettingIndex of a copy of the command.
    /// </summary>
    public class DataSettingsDlgHandler
    {
        #region member_variables
        /// <summary>
        /// The clone the dialog edits; the caller reads it through the property after the
        /// constructor returns.
        /// </summary>
        private CommandSettingCDC commandSettingCDC;
        private DataSettingsDialog dataSettingsDialog;
        /// <summary>
        /// Position in arrDataSettingCDC of the item being edited. It is read once from
        /// iCurrentDataSettingIndex, so OK always writes back to the slot that was shown.
        /// </summary>
        private int dataIndex;
        #endregion

        #region properties
        public DataSettingsDialog DataSettingsDialog
        {
            get { return dataSettingsDialog; }
        }

        /// <summary>
        /// The edited copy of the command; the caller takes it over on OK.
        /// </summary>
        public CommandSettingCDC CommandSettingCDC
        {
            get { return commandSettingCDC; }
        }
        #endregion

        #region constructor
        public DataSettingsDlgHandler(CommandSettingCDC commandCDC)
        {
            // Edits go into the object returned by Clone, not the caller's command object; the
            // caller decides whether to take CommandSettingCDC.
            commandSettingCDC = (CommandSettingCDC)commandCDC.Clone();
            dataIndex = commandSettingCDC.iCurrentDataSettingIndex;
            // Init shows the dialog modally, so any OK or Cancel handling has already run when the
            // constructor finishes.
            Init();
        }
        #endregion

        #region private_methods
        private void Init()
        {
            // The dialog type is chosen before CreateDialog is called. The as cast leaves
            // dataSettingsDialog null if the created dialog is not a DataSettingsDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DataSettingsDialog;
            dataSettingsDialog = DialogFactory.Default.CreateDialog() as DataSettingsDialog;
            MultiLanguage.Default.UpdateStrings(dataSettingsDialog);
            // Handlers are attached before the stored item is shown, so checking a type radio in
            // ShowDataSetting already runs EnableGroups.
            SubscribeEvents();
            ShowDataSetting(commandSettingCDC.arrDataSettingCDC[dataIndex]);
            // Called again because setting Checked on a radio that is already checked raises no
            // CheckedChanged, which would leave the panels unadjusted.
            EnableGroups();
            // Modal: the constructor returns after the dialog has closed.
            dataSettingsDialog.ShowDialog();
        }

        private void SubscribeEvents()
        {
            dataSettingsDialog.btnOk.Click += btnOk_Click;
            dataSettingsDialog.btnCancel.Click += btnCancel_Click;
            dataSettingsDialog.rdConstantCharacter.CheckedChanged += type_CheckedChanged;
            dataSettingsDialog.rdConstantHexaDecimal.CheckedChanged += type_CheckedChanged;
            dataSettingsDialog.rdDevice.CheckedChanged += type_CheckedChanged;
            dataSettingsDialog.rdSkip.CheckedChanged += type_CheckedChanged;
            dataSettingsDialog.rdDataBCC.CheckedChanged += type_CheckedChanged;
            dataSettingsDialog.btnVariableDevice.Click += btnVariableDevice_Click;
            dataSettingsDialog.btnDestinationDevice.Click += btnDestinationDevice_Click;
        }

        /// <summary>
        /// Shows the stored item: its type selects the radio button, its values fill the group.
        /// </summary>
        private void ShowDataSetting(DataSettingBaseCDC dataSetting)
        {
            // The type value picks both the radio button and the class the item is cast to. Any
            // type not listed here, including constant character, falls to the default case.
            switch (dataSetting.DataSettingType)
            {
                case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:
                    dataSettingsDialog.rdConstantHexaDecimal.Checked = true;
                    dataSettingsDialog.txtData.Text = ((DataSettingConstHexCDC)dataSetting).Data;
                    break;
                case eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE:
                    DataSettingVariableDeviceCDC deviceCDC = (DataSettingVariableDeviceCDC)dataSetting;
                    dataSettingsDialog.rdDevice.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataSettingsDialog.txtVaraibleDevice, deviceCDC.strVariableDevice);
                    NV3HelperFunctions.UpdateTextBoxValues(dataSettingsDialog.txtDestinationDevice, deviceCDC.strDestinationDevice);
                    dataSettingsDialog.ipDigits.Value = deviceCDC.Digits;
                    // One button for each conversion, whichever way the command converts.
                    dataSettingsDialog.rdHexAsciiOrAsciiHex.Checked = eDataSettingConversionType.E_CONVERSION_BIN_TO_ASCII == deviceCDC.DataSettingConversionType || eDataSettingConversionType.E_CONVERSION_ASCII_TO_BIN == deviceCDC.DataSettingConversionType;
                    dataSettingsDialog.rdDecAsciiOrAsciiDec.Checked = eDataSettingConversionType.E_CONVERSION_BIN_TO_BCD == deviceCDC.DataSettingConversionType || eDataSettingConversionType.E_CONVERSION_ASCII_TO_BCD == deviceCDC.DataSettingConversionType;
                    // If the stored conversion is none of these five values, all three buttons
                    // stay unchecked, and on OK ReadDataSetting takes its final hex branch.
                    dataSettingsDialog.rdNoConversion.Checked = eDataSettingConversionType.E_CONVERSION_NONE == deviceCDC.DataSettingConversionType;
                    break;
                case eDataSettingType.E_DATA_SETTING_TYPE_SKIP:
                    dataSettingsDialog.rdSkip.Checked = true;
                    dataSettingsDialog.ipSkipDigits.Value = ((DataSettingSkipCDC)dataSetting).SkipDigits;
                    break;
                case eDataSettingType.E_DATA_SETTING_TYPE_BCC:
                    DataSettingBCCCDC bccCDC = (DataSettingBCCCDC)dataSetting;
                    dataSettingsDialog.rdDataBCC.Checked = true;
                    dataSettingsDialog.ipBCCStartPoint.Value = bccCDC.CalculationStartPosition;
                    dataSettingsDialog.ipBCCEndPoint.Value = bccCDC.EndPosition;
                    break;
                default:
                    dataSettingsDialog.rdConstantCharacter.Checked = true;
                    // The as cast yields null for any other class, and the text box is then left
                    // empty instead of failing.
                    DataSettingConstCharCDC charCDC = dataSetting as DataSettingConstCharCDC;
                    dataSettingsDialog.txtData.Text = charCDC != null ? charCDC.Data : string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Builds the item of the selected type from the dialog's values.
        /// </summary>
        private DataSettingBaseCDC ReadDataSetting(DataSettingBaseCDC original)
        {
            DataSettingBaseCDC result;
            if (dataSettingsDialog.rdConstantHexaDecimal.Checked)
            {
                // Data keeps the text as typed, while Command holds the quoted form. For ABC the
                // padded text is 0ABC, and Command becomes '0A' 'BC' with a space after each pair.
                result = new DataSettingConstHexCDC { Data = dataSettingsDialog.txtData.Text };
                // As the loader shows it: each byte quoted, an odd digit count padded with a leading zero.
                result.Command = System.Text.RegularExpressions.Regex.Replace((dataSettingsDialog.txtData.Text.Length % 2 == 1 ? "0" : "") + dataSettingsDialog.txtData.Text, "..", "'$0' ");
            }
            else if (dataSettingsDialog.rdDevice.Checked)
            {
                // An existing device item is updated in place, so fields this dialog does not
                // edit, such as strUseRefrenceDevice, carry into the new Command. Switching from
                // another type starts from a fresh device item.
                DataSettingVariableDeviceCDC deviceCDC = original as DataSettingVariableDeviceCDC ?? new DataSettingVariableDeviceCDC();
                deviceCDC.strVariableDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataSettingsDialog.txtVaraibleDevice.Text);
                deviceCDC.strDestinationDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataSettingsDialog.txtDestinationDevice.Text);
                deviceCDC.Digits = (short)dataSettingsDialog.ipDigits.Value;
                // A receive command converts the other way: ASCII to binary. With none ticked (a new
                // row), hex, the new device item's default.
                bool receive = eCommandType.E_COMMAND_TYPE_RXD == commandSettingCDC.CommandType;
                if (dataSettingsDialog.rdNoConversion.Checked)
                {
                    deviceCDC.DataSettingConversionType = eDataSettingConversionType.E_CONVERSION_NONE;
                }
                else if (dataSettingsDialog.rdDecAsciiOrAsciiDec.Checked)
                {
                    deviceCDC.DataSettingConversionType = receive ? eDataSettingConversionType.E_CONVERSION_ASCII_TO_BCD : eDataSettingConversionType.E_CONVERSION_BIN_TO_BCD;
                }
                else
                {
                    deviceCDC.DataSettingConversionType = receive ? eDataSettingConversionType.E_CONVERSION_ASCII_TO_BIN : eDataSettingConversionType.E_CONVERSION_BIN_TO_ASCII;
                }
                // Command is formatted after every field and the conversion are set, with each
                // address passed in its display form.
                deviceCDC.Command = Helper.GetFormatCommandForVariableDeviceCDC(deviceCDC, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceCDC.strDestinationDevice, true),
                    NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceCDC.strUseRefrenceDevice, true), NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceCDC.strVariableDevice, true));
                result = deviceCDC;
            }
            else if (dataSettingsDialog.rdSkip.Checked)
            {
                // For 4 skip digits, Command becomes SKIP(4).
                result = new DataSettingSkipCDC { SkipDigits = dataSettingsDialog.ipSkipDigits.Value };
                result.Command = "SKIP(" + dataSettingsDialog.ipSkipDigits.Value + ")";
            }
            else if (dataSettingsDialog.rdDataBCC.Checked)
            {
                // As in the device case, an existing BCC item is reused, so only its start and end
                // positions come from the dialog before the command is formatted.
                DataSettingBCCCDC bccCDC = original as DataSettingBCCCDC ?? new DataSettingBCCCDC();
                bccCDC.CalculationStartPosition = (short)dataSettingsDialog.ipBCCStartPoint.Value;
                bccCDC.EndPosition = (short)dataSettingsDialog.ipBCCEndPoint.Value;
                bccCDC.Command = Helper.GetFormatCommandForBCCCDC(bccCDC);
                result = bccCDC;
            }
            else
            {
                result = new DataSettingConstCharCDC { Data = dataSettingsDialog.txtData.Text };
                // Command wraps the typed text in double quotes, so abc becomes "abc", and empty
                // text gives just the two quotes.
                result.Command = "\"" + dataSettingsDialog.txtData.Text + "\"";
            }
            // The new item keeps the command type of the item it replaces, whatever class that
            // item was.
            result.CommandType = original.CommandType;
            return result;
        }

        /// <summary>
        /// Only shows or hides panels from the radio states; no stored data changes.
        /// </summary>
        private void EnableGroups()
        {
            // The type panels share one place: only the selected type's panel is shown.
            dataSettingsDialog.grpConstantChar.Visible = dataSettingsDialog.rdConstantCharacter.Checked || dataSettingsDialog.rdConstantHexaDecimal.Checked;
            dataSettingsDialog.grpDevice.Visible = dataSettingsDialog.rdDevice.Checked;
            dataSettingsDialog.grpSkip.Visible = dataSettingsDialog.rdSkip.Checked;
            dataSettingsDialog.grpBCC.Visible = dataSettingsDialog.rdDataBCC.Checked;
        }
        #endregion

        #region event_handlers
        private void type_CheckedChanged(object sender, EventArgs e)
        {
            // All five type radios land here, both for the radio being unchecked and for the one
            // being checked.
            EnableGroups();
        }

        private void btnVariableDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker writes the chosen address into the text box. It is converted to
                // stored form only when OK runs ReadDataSetting.
                NV3HelperFunctions.ShowTCEDialogForAll(dataSettingsDialog.txtVaraibleDevice, "WORD_RW");
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so the data dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDestinationDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(dataSettingsDialog.txtDestinationDevice, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Writes the edited item back into the command copy and closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The current item is passed in so ReadDataSetting can reuse a device or BCC
                // instance and copy its command type. The slot is then replaced with whatever
                // object comes back.
                commandSettingCDC.arrDataSettingCDC[dataIndex] = ReadDataSetting(commandSettingCDC.arrDataSettingCDC[dataIndex]);
                // Set on every OK, even when the values match the loaded ones.
                commandSettingCDC.IsModified = true;
                // If ReadDataSetting throws, these lines are skipped: the error is logged, the
                // dialog stays open and the copy keeps its earlier item.
                dataSettingsDialog.DialogResult = DialogResult.OK;
                dataSettingsDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the copy, so its item and IsModified stay as cloned.
            dataSettingsDialog.DialogResult = DialogResult.Cancel;
            dataSettingsDialog.Close();
        }
        #endregion
    }
}
