/*
 * Lets the user edit the save location, trigger condition, device address, repeat flag and, for a
 * single row, the sound file of the rows selected in a sound settings grid. It does this through a
 * modal dialog. The constructor stores the grid, the settings object and two delegates, then
 * builds, fills and shows the dialog, so it returns only after the dialog closes. On OK, the input
 * is validated and normalised, and each change is written twice: to the grid cell and, through the
 * modify delegate, to SoundSettingsList at the same row index. The file button imports a sound
 * through the validate delegate and copies it into a temporary SLIB folder. When selected rows
 * hold differing values, the matching controls are left unchecked or indeterminate, and -1 stands
 * for that mixed state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Grid row indexes are used directly as indexes into SoundSettingsList throughout, so the
    /// grid's row order must match the list's order.
    /// </summary>
    internal class SoundIndividualSettingsDlgHandler
    {
        #region Variables

        /// <summary>
        /// The dialog built by DialogFactory in Init; every UI read and write in this class goes
        /// through it.
        /// </summary>
        private SoundIndividualSettingsDialog individualSettingsDialog;
        /// <summary>
        /// The caller's grid, not a copy; cell values written here appear in the caller's grid
        /// straight away.
        /// </summary>
        private DataGridView dataGridViewLocalCopy;
        private SoundSettingsCDC soundSettingsCDCLocalCopy;
        /// <summary>
        /// Open-file filter taken from the resources and used by BtnFileName_Click.
        /// </summary>
        private string filter = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_IMPORT_FILTER_50");
        /// <summary>
        /// Rows that this dialog edits, fixed when SetDialogInfo runs; a count above one switches
        /// every method to the multi-row branch.
        /// </summary>
        private List<DataGridViewRow> selectedRows;
        /// <summary>
        /// File name with its extension, which is stored in the settings list, while the grid and
        /// text box show the name without its extension.
        /// </summary>
        private string fullFileName = string.Empty;
        /// <summary>
        /// Folder under the temporary path that imported sound files are copied into; SetDialogInfo
        /// gives it a trailing separator so that file names can be appended directly.
        /// </summary>
        private string soundFileSavingPath;
        /// <summary>
        /// The save-to and trigger strings below serve both as grid cell text and as values that
        /// cell text is compared against, so grid cells must hold exactly these strings.
        /// </summary>
        private string saveToInternalMemory = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_INTERNAL_MEMORY_50");
        private string saveToExternalMemoryDevice = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_EXTERNAL_MEMORY_DEVICE_50");
        private string triggerConditionNone = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_NONE_50");
        private string triggerConditionDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_DEVICE_ADDRESS_50");
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMsgInvalidDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_DEVICE_ADDRESS_INVALID_50");
        private string errorMsgEmptyDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_DEVICE_ADDRESS_EMPTY_50");
        private string errorMsgEmptyFileName = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_FILE_NAME_EMPTY_50");
        private string errorMsgInvalidCharacters = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_INVALID_CHARACTERS_50");
        private string cfmMsgChangeSaveTo = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_SAVE_TO_CHANGE_50");
        /// <summary>
        /// Save-to and trigger state read from the radio buttons right after the dialog is filled;
        /// -1 means the selected rows had mixed values, so no radio button was checked.
        /// </summary>
        private SaveTo saveToInit;
        private TriggerCondition triggerConditionInit;

        #endregion

        #region Initilaizations

        /// <summary>
        /// Called with a row ID mapped to the chosen path and a list of already registered paths;
        /// on success the first entry of importFiles is taken as the file to copy.
        /// </summary>
        public delegate bool ValidateImportFiles(Dictionary<int, string> importingFilesDic,
    List<string> registeredFiles, out List<string> importFiles);

        public ValidateImportFiles delegateValidateImportFiles;

        /// <summary>
        /// Writes one value into the struct at the given index of the list; every grid cell write
        /// in this class is paired with a call to it.
        /// </summary>
        public delegate void ModifyStructPropertyInList(List<SoundSettingsCDC.SOUNDSETTINGS_STRUCT> soundSettingsList, int index,
    SoundSettingsColumns destinationFiled, object value);

        public ModifyStructPropertyInList delegateModifyStructProperty;


        /// <summary>
        /// Opens up sound individual settings dialog for setting values
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="soundSettingsCDC"></param>
        /// <param name="validationMethod"></param>
        /// <param name="modifyMethod"></param>
        public SoundIndividualSettingsDlgHandler(DataGridView dataGridView,
            SoundSettingsCDC soundSettingsCDC, ValidateImportFiles validationMethod, ModifyStructPropertyInList modifyMethod)
        {
            // Both references are kept as they are, so all edits reach the caller's objects.
            this.dataGridViewLocalCopy = dataGridView;
            this.soundSettingsCDCLocalCopy = soundSettingsCDC;

            this.delegateValidateImportFiles = validationMethod;
            this.delegateModifyStructProperty = modifyMethod;

            // Init shows the dialog modally, so construction finishes only when the user closes
            // it.
            Init();
        }

        /// <summary>
        /// To initialize form components
        /// </summary>
        private void Init()
        {
            // The factory takes its dialog type from this property before CreateDialog, so the
            // assignment must come first.
            DialogFactory.Default.DialogType = global::WindOINV3.Common.Factory.WNVOI3Dialogs.SoundIndividualSettingsDialog;
            this.individualSettingsDialog = (global::WindOINV3.DialogManager.SoundIndividualSettingsDialog)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(individualSettingsDialog);

            // Controls are filled before SubscribeEvents, so setting the radio buttons here does
            // not fire RdbTriggerCondition_CheckedChanged; EnableDisableControls is called once by
            // hand instead.
            SetDialogInfo();

            EnableDisableControls();

            SubscribeEvents();

            this.individualSettingsDialog.btnOK.Select();
            this.individualSettingsDialog.ShowDialog();
        }

        #endregion

        #region UI Methods

        /// <summary>
        /// To set dialog controls value
        /// </summary>
        private void SetDialogInfo()
        {
            // Example: a temporary path of T gives T\SLIB\ on Windows, and a file named bell.wav
            // is later copied to T\SLIB\bell.wav.
            this.soundFileSavingPath = WNVManager.Default.TemporaryFolderPath +
                Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar;

            this.selectedRows = new List<DataGridViewRow>();
            // A single selected row is kept even when its file name is empty, so an undefined
            // position can be set up; with several rows, those without a file are dropped.
            if (this.dataGridViewLocalCopy.SelectedRows.Count == 1)
            {
                this.selectedRows.Add(this.dataGridViewLocalCopy.SelectedRows[0]);
            }
            else
            {
                foreach (DataGridViewRow row in this.dataGridViewLocalCopy.SelectedRows)
                {
                    // ignore not defined item
                    if (!string.IsNullOrEmpty(row.Cells[(int)SoundSettingsColumns.FileName].Value.ToString()))
                    {
                        this.selectedRows.Add(row);
                    }
                }
            }

            // The ID and file controls apply to one row only, so they are hidden in multi-row
            // mode; this also keeps BtnFileName_Click, which uses only selectedRows[0], out of
            // reach.
            if (this.selectedRows.Count > 1)
            {
                this.individualSettingsDialog.lblID.Visible = false;
                this.individualSettingsDialog.lblFileName.Visible = false;
                this.individualSettingsDialog.txtFileName.Visible = false;
                this.individualSettingsDialog.btnFileName.Visible = false;

                this.SetDialogInfoMultiple();
            }
            else
            {
                // Seeds fullFileName with the stored name so that OK with no new file selected
                // writes back the same value.
                this.fullFileName = this.soundSettingsCDCLocalCopy.SoundSettingsList[this.selectedRows[0].Index].FileName;

                this.SetDialogInfoSingle();
            }

            // Captured after the controls are set, so a mixed selection records -1 here;
            // validation and OK later compare against these values.
            this.saveToInit = this.GetCurrentSaveTo();
            this.triggerConditionInit = this.GetCurrentTriggerCondition();
        }

        /// <summary>
        /// Collects the distinct display values of each column over the selected rows. One distinct
        /// value sets the matching control, and more than one leaves the control blank. Example:
        /// save-to values of internal, internal and external give two entries, so both save-to
        /// radio buttons stay unchecked.
        /// </summary>
        private void SetDialogInfoMultiple()
        {
            List<string> saveToes = new List<string>();
            List<string> triggerConditions = new List<string>();
            List<string> deviceAddresses = new List<string>();
            List<bool> repeats = new List<bool>();

            foreach (DataGridViewRow row in this.selectedRows)
            {
                if (!saveToes.Contains(row.Cells[(int)SoundSettingsColumns.SaveTo].Value.ToString()))
                {
                    saveToes.Add(row.Cells[(int)SoundSettingsColumns.SaveTo].Value.ToString());
                }

                if (!triggerConditions.Contains(row.Cells[(int)SoundSettingsColumns.TriggerCondition].Value.ToString()))
                {
                    triggerConditions.Add(row.Cells[(int)SoundSettingsColumns.TriggerCondition].Value.ToString());
                }

                if (!deviceAddresses.Contains(row.Cells[(int)SoundSettingsColumns.DeviceAddress].Value.ToString()))
                {
                    deviceAddresses.Add(row.Cells[(int)SoundSettingsColumns.DeviceAddress].Value.ToString());
                }

                if (!repeats.Contains((bool)row.Cells[(int)SoundSettingsColumns.Repeat].Value))
                {
                    repeats.Add((bool)row.Cells[(int)SoundSettingsColumns.Repeat].Value);
                }
            }

            if (saveToes.Count > 1)
            {
                this.individualSettingsDialog.rdbInternalMemory.Checked = false;
                this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = false;
            }
            else
            {
                // Any value other than the internal memory string is taken as external memory
                // device.
                if (this.saveToInternalMemory.Equals(saveToes[0]))
                {
                    this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                }
                else
                {
                    this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = true;
                }
            }

            if (triggerConditions.Count > 1)
            {
                this.individualSettingsDialog.rdbNone.Checked = false;
                this.individualSettingsDialog.rdbDeviceAddress.Checked = false;
            }
            else
            {
                if (this.triggerConditionNone.Equals(triggerConditions[0]))
                {
                    this.individualSettingsDialog.rdbNone.Checked = true;
                }
                else
                {
                    this.individualSettingsDialog.rdbDeviceAddress.Checked = true;

                    // The address is shown only when every row has the same one; otherwise the box
                    // stays empty, which BtnOK_Click reads as keeping each row's own address.
                    if (deviceAddresses.Count == 1)
                    {
                        this.individualSettingsDialog.txtDeviceAddress.Text = this.selectedRows[0].Cells[(int)SoundSettingsColumns.DeviceAddress].Value.ToString();
                    }
                }
            }

            // EnableDisableControls runs after this in Init and sets the same property again.
            this.individualSettingsDialog.txtDeviceAddress.Enabled = this.individualSettingsDialog.rdbDeviceAddress.Checked;

            if (repeats.Count > 1)
            {
                // Indeterminate tells BtnOK_Click to leave each row's repeat value alone.
                this.individualSettingsDialog.chkRepeat.CheckState = CheckState.Indeterminate;
            }
            else
            {
                // This branch is reached only with at least one selected row, so repeats[0]
                // exists.
                this.individualSettingsDialog.chkRepeat.Checked = repeats[0];
            }
        }

        /// <summary>
        /// Copies one row's cell values into the dialog controls, with the ID shown through a
        /// resource format string.
        /// </summary>
        private void SetDialogInfoSingle()
        {
            this.individualSettingsDialog.lblID.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SOUND_INDIVIDUAL_SETTINGS_ID_50"), this.selectedRows[0].Cells[(int)SoundSettingsColumns.ID].Value);
            this.individualSettingsDialog.txtFileName.Text = this.selectedRows[0].Cells[(int)SoundSettingsColumns.FileName].Value.ToString();

            // A row with no file gets internal memory and no trigger as defaults; repeat is left
            // at the dialog's default.
            if (string.IsNullOrEmpty(this.individualSettingsDialog.txtFileName.Text))
            {
                // not defined
                this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                this.individualSettingsDialog.rdbNone.Checked = true;
            }
            else
            {
                if (this.saveToInternalMemory.Equals(this.selectedRows[0].Cells[(int)SoundSettingsColumns.SaveTo].Value.ToString()))
                {
                    this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                }
                else
                {
                    this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = true;
                }

                if (this.triggerConditionNone.Equals(this.selectedRows[0].Cells[(int)SoundSettingsColumns.TriggerCondition].Value.ToString()))
                {
                    this.individualSettingsDialog.rdbNone.Checked = true;
                }
                else
                {
                    this.individualSettingsDialog.rdbDeviceAddress.Checked = true;

                    this.individualSettingsDialog.txtDeviceAddress.Text = this.selectedRows[0].Cells[(int)SoundSettingsColumns.DeviceAddress].Value.ToString();
                }

                this.individualSettingsDialog.chkRepeat.Checked = (bool)this.selectedRows[0].Cells[(int)SoundSettingsColumns.Repeat].Value;
            }
        }

        /// <summary>
        /// Enables or disables controls according to the trigger condition
        /// </summary>
        private void EnableDisableControls()
        {
            if (this.individualSettingsDialog.rdbDeviceAddress.Checked)
            {
                this.individualSettingsDialog.txtDeviceAddress.Enabled = true;
                this.individualSettingsDialog.btnDeviceAddress.Enabled = true;
                this.individualSettingsDialog.chkRepeat.Enabled = true;
            }
            else if (this.individualSettingsDialog.rdbNone.Checked)
            {
                this.individualSettingsDialog.txtDeviceAddress.Enabled = false;
                this.individualSettingsDialog.btnDeviceAddress.Enabled = false;
                this.individualSettingsDialog.chkRepeat.Enabled = false;
                this.individualSettingsDialog.chkRepeat.Checked = false;
            }
            else
            {
                this.individualSettingsDialog.txtDeviceAddress.Enabled = false;
                this.individualSettingsDialog.btnDeviceAddress.Enabled = false;
                this.individualSettingsDialog.chkRepeat.Enabled = true;
            }
        }

        /// <summary>
        /// Event subscriptions
        /// </summary>
        private void SubscribeEvents()
        {
            // Only the trigger radio buttons are wired for change events; save-to changes are
            // checked only when OK is pressed.
            this.individualSettingsDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            this.individualSettingsDialog.btnFileName.Click += new EventHandler(BtnFileName_Click);
            this.individualSettingsDialog.rdbNone.CheckedChanged += new EventHandler(RdbTriggerCondition_CheckedChanged);
            this.individualSettingsDialog.rdbDeviceAddress.CheckedChanged += new EventHandler(RdbTriggerCondition_CheckedChanged);
            this.individualSettingsDialog.btnDeviceAddress.Click += new EventHandler(BtnDeviceAddress_Click);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the checked radio button value of save to from UI controls
        /// </summary>
        /// <returns></returns>
        private SaveTo GetCurrentSaveTo()
        {
            SaveTo result;

            if (this.individualSettingsDialog.rdbInternalMemory.Checked)
            {
                result = SaveTo.InternalMemory;
            }
            else if (this.individualSettingsDialog.rdbExternalMemoryDevice.Checked)
            {
                result = SaveTo.ExternalMemoryDevice;
            }
            else
            {
                // -1 is outside the named values and acts as a "mixed, do not change" marker in
                // the validation and OK code.
                result = (SaveTo)(-1);
            }

            return result;
        }

        /// <summary>
        /// Gets the checked radio button value of trigger condition from UI controls
        /// </summary>
        /// <returns></returns>
        private TriggerCondition GetCurrentTriggerCondition()
        {
            TriggerCondition result;

            if (this.individualSettingsDialog.rdbNone.Checked)
            {
                result = TriggerCondition.None;
            }
            else if (this.individualSettingsDialog.rdbDeviceAddress.Checked)
            {
                result = TriggerCondition.DeviceAddress;
            }
            else
            {
                result = (TriggerCondition)(-1);
            }

            return result;
        }

        /// <summary>
        /// Turns a save-to value back into the localized grid text, and returns an empty string for
        /// -1, which matches no cell.
        /// </summary>
        private string GetSaveToString(SaveTo saveTo)
        {
            string result;

            if (saveTo == SaveTo.InternalMemory)
            {
                result = saveToInternalMemory;
            }
            else if (saveTo == SaveTo.ExternalMemoryDevice)
            {
                result = saveToExternalMemoryDevice;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Performs validations before closing form (for OK button clicked)
        /// </summary>
        /// <returns></returns>
        private bool ValidationsForOK()
        {
            bool result = true;

            // 1. For selected sound positions are multiple
            if (this.selectedRows.Count > 1)
            {
                // 1.1. if device address radio button is checked, but device address is empty, then invalid
                if ((this.triggerConditionInit != global::WindOINV3.CDC.TriggerCondition.DeviceAddress) && this.individualSettingsDialog.rdbDeviceAddress.Checked &&
                    string.IsNullOrEmpty(this.individualSettingsDialog.txtDeviceAddress.Text))
                {
                    result = false;

                    MessageBox.Show(this.errorMsgEmptyDeviceAddress, this.messageTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.individualSettingsDialog.txtDeviceAddress.Focus();
                }
            }
            else
            {
                // 2. For a selected sound position
                // 2.1. If file name is empty, then invalid
                if (string.IsNullOrEmpty(this.individualSettingsDialog.txtFileName.Text))
                {
                    result = false;

                    MessageBox.Show(this.errorMsgEmptyFileName, this.messageTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.individualSettingsDialog.txtFileName.Focus();
                }

                // 2.2 if device address radio button is checked, but device address is empty, then invalid
                if (result && this.individualSettingsDialog.rdbDeviceAddress.Checked &&
                    string.IsNullOrEmpty(this.individualSettingsDialog.txtDeviceAddress.Text))
                {
                    result = false;

                    MessageBox.Show(this.errorMsgEmptyDeviceAddress, this.messageTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.individualSettingsDialog.txtDeviceAddress.Focus();
                }
            }

            // 3. Whether device address is valid and make full meaning address
            if (result && !string.IsNullOrEmpty(this.individualSettingsDialog.txtDeviceAddress.Text) &&
                this.individualSettingsDialog.rdbDeviceAddress.Checked)
            {
                string resultString;

                // On success the text box gets the normalized address from resultString, and
                // BtnOK_Click stores that text.
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(this.individualSettingsDialog.txtDeviceAddress.Text,
                    "BIT_R_RW", out resultString, false, false))
                {
                    result = false;

                    MessageBox.Show(this.errorMsgInvalidDeviceAddress, this.messageTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.individualSettingsDialog.txtDeviceAddress.Focus();
                }
                else
                {
                    this.individualSettingsDialog.txtDeviceAddress.Text = resultString;
                }
            }

            // The ternary skips the file name check when an earlier check failed.
            result = result ? ValidateFileNameBySaveTo() : result;
            if (result)
            {
                result = ValidateSaveToChanging();
            }

            return result;
        }

        /// <summary>
        /// Validates whether contains non-alphanumeric character if save to is external memory device
        /// </summary>
        /// <returns></returns>
        private bool ValidateFileNameBySaveTo()
        {
            bool result = true;

            if (this.individualSettingsDialog.rdbExternalMemoryDevice.Checked)
            {
                int index;
                string fileName = string.Empty;
                foreach (DataGridViewRow row in this.selectedRows)
                {
                    index = row.Index;

                    if (this.selectedRows.Count == 1)
                    {
                        fileName = this.individualSettingsDialog.txtFileName.Text;
                    }
                    else
                    {
                        fileName = this.dataGridViewLocalCopy.Rows[index].Cells[(int)SoundSettingsColumns.FileName].Value.ToString();
                    }

                    if (!GlobalFunctions.IsAlphaNumericString(fileName))
                    {
                        result = false;

                        MessageBox.Show(this.errorMsgInvalidCharacters, this.messageTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // After a failure: if the rows started as internal, or there is only one
                        // row, internal is checked. If the rows all started as external, the
                        // selection stays as it is. If they started mixed, both buttons are
                        // cleared.
                        if ((this.saveToInit == SaveTo.InternalMemory) ||
                            (this.selectedRows.Count == 1))
                        {
                            this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                            this.individualSettingsDialog.rdbInternalMemory.Focus();
                            break;
                        }
                        else
                        {
                            if ((int)this.saveToInit != -1)
                            {
                                // keep current setting
                            }
                            else
                            {
                                this.individualSettingsDialog.rdbInternalMemory.Checked = false;
                                this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = false;
                            }

                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Validates whether changing save to value is valid for all selected positions
        /// </summary>
        /// <returns></returns>
        private bool ValidateSaveToChanging()
        {
            int range;
            string fileName = string.Empty;
            bool result = true;
            bool confirmedOnceOfMoreThanOne = false;
            var currentSaveTo = this.GetCurrentSaveTo();
            string currentSaveToString = this.GetSaveToString(currentSaveTo);
            List<int> processed = new List<int>();

            foreach (DataGridViewRow row in this.selectedRows)
            {
                if (!result)
                {
                    break;
                }

                // With a mixed save-to selection nothing is being changed, so there is nothing to
                // check or apply.
                if ((int)currentSaveTo == -1)
                {
                    // no need to check save to
                    break;
                }

                range = row.Index;

                // A single row is checked with the name now in the text box, so a newly chosen
                // file is compared before it reaches the grid.
                if (this.selectedRows.Count == 1)
                {
                    fileName = this.individualSettingsDialog.txtFileName.Text;
                }
                else
                {
                    fileName = this.dataGridViewLocalCopy.Rows[range].Cells[(int)SoundSettingsColumns.FileName].Value.ToString();
                }

                for (int i = 0; i < this.dataGridViewLocalCopy.Rows.Count; i++)
                {
                    // Only one per same selected position
                    if (processed.Contains(i))
                    {
                        continue;
                    }
                    else if (i == range)
                    {
                        processed.Add(i);
                    }
                    else
                    {
                        // Only rows whose save-to text differs need changing; rows that already
                        // match the new choice are not added to processed.
                        if (fileName.Equals(this.dataGridViewLocalCopy.Rows[i].Cells[(int)SoundSettingsColumns.FileName].Value.ToString()) &&
                        !currentSaveToString.Equals(this.dataGridViewLocalCopy.Rows[i].Cells[(int)SoundSettingsColumns.SaveTo].Value.ToString()))
                        {
                            // Once the user has said yes, confirmedOnceOfMoreThanOne skips the
                            // message box for every later match.
                            if (!confirmedOnceOfMoreThanOne &&
                                MessageBox.Show(this.cfmMsgChangeSaveTo, this.messageTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                result = false;
                                // This break leaves only the inner loop; the check at the top of
                                // the outer loop then stops it.
                                break;
                            }

                            processed.Add(i);
                            confirmedOnceOfMoreThanOne = true;
                        }
                    }
                }
            }

            // When the user says no, the radio buttons go back to their starting state, and -1
            // clears both of them.
            if (!result)
            {
                if (this.saveToInit == SaveTo.InternalMemory)
                {
                    this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                }
                else if (this.saveToInit == SaveTo.ExternalMemoryDevice)
                {
                    this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = true;
                }
                else
                {
                    this.individualSettingsDialog.rdbInternalMemory.Checked = false;
                    this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = false;
                }
            }

            if ((int)currentSaveTo != -1 && result)
            {
                // Each processed index is a grid row index, used directly as an index into
                // SoundSettingsList.
                foreach (int i in processed)
                {
                    this.dataGridViewLocalCopy.Rows[i].Cells[(int)SoundSettingsColumns.SaveTo].Value = currentSaveToString;
                    this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, i,
                            SoundSettingsColumns.SaveTo, currentSaveTo);
                }
            }

            return result;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// On OK button clicked
        /// Performs validation and implementation upon valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidationsForOK())
                {
                    if (this.selectedRows.Count == 1)
                    {
                        // The grid gets the name without its extension, and the list gets
                        // fullFileName, which has the extension.
                        this.dataGridViewLocalCopy.Rows[this.selectedRows[0].Index].Cells[(int)SoundSettingsColumns.FileName].Value = this.individualSettingsDialog.txtFileName.Text;
                        this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, this.selectedRows[0].Index,
                            SoundSettingsColumns.FileName, fullFileName);
                    }

                    int rangeToChange;
                    TriggerCondition triggerCondition = this.GetCurrentTriggerCondition();
                    foreach (DataGridViewRow row in this.selectedRows)
                    {
                        rangeToChange = row.Index;

                        if (((int)triggerCondition) != -1)
                        {
                            this.dataGridViewLocalCopy.Rows[rangeToChange].Cells[(int)SoundSettingsColumns.TriggerCondition].Value = (triggerCondition == TriggerCondition.None) ? triggerConditionNone : triggerConditionDeviceAddress;
                            this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, rangeToChange,
                                SoundSettingsColumns.TriggerCondition, triggerCondition);

                            // The address is skipped only when the rows all started with device
                            // address, device address is still chosen, and the box is empty; that
                            // is the multi-row way to keep each row's own address.
                            if ((triggerConditionInit != global::WindOINV3.CDC.TriggerCondition.DeviceAddress) || (triggerCondition != global::WindOINV3.CDC.TriggerCondition.DeviceAddress) ||
                                (!string.IsNullOrEmpty(this.individualSettingsDialog.txtDeviceAddress.Text)))
                            {
                                if (triggerCondition == TriggerCondition.None)
                                {
                                    this.dataGridViewLocalCopy.Rows[rangeToChange].Cells[(int)SoundSettingsColumns.DeviceAddress].Value = string.Empty;
                                    this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, rangeToChange,
                                        SoundSettingsColumns.DeviceAddress, string.Empty);
                                }
                                else
                                {
                                    // The grid shows the address after converting it to stored
                                    // values and back for display; the list gets the validated
                                    // text itself.
                                    this.dataGridViewLocalCopy.Rows[rangeToChange].Cells[(int)SoundSettingsColumns.DeviceAddress].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                        NV3HelperFunctions.GetDeviceAddressForCDCValues(this.individualSettingsDialog.txtDeviceAddress.Text, null), true);
                                    this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, rangeToChange,
                                        SoundSettingsColumns.DeviceAddress, this.individualSettingsDialog.txtDeviceAddress.Text);
                                }
                            }
                        }

                        if (this.individualSettingsDialog.chkRepeat.CheckState != CheckState.Indeterminate)
                        {
                            // Reads each row's trigger from the list, not from the radio buttons,
                            // so with mixed triggers repeat is applied only to rows that use a
                            // device address and is cleared on the rest.
                            if (this.soundSettingsCDCLocalCopy.SoundSettingsList[rangeToChange].TriggerCondition == TriggerCondition.DeviceAddress)
                            {
                                this.dataGridViewLocalCopy.Rows[rangeToChange].Cells[(int)SoundSettingsColumns.Repeat].Value = this.individualSettingsDialog.chkRepeat.Checked;
                                this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, rangeToChange,
                                    SoundSettingsColumns.Repeat, this.individualSettingsDialog.chkRepeat.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                            }
                            else
                            {
                                this.dataGridViewLocalCopy.Rows[rangeToChange].Cells[(int)SoundSettingsColumns.Repeat].Value = false;
                                this.delegateModifyStructProperty.Invoke(this.soundSettingsCDCLocalCopy.SoundSettingsList, rangeToChange,
                                    SoundSettingsColumns.Repeat, eCheckState.E_UNCHECKED);
                            }
                        }
                    }

                    this.individualSettingsDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Add Error log in Error Log Handler
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// To update dialog changes upon sound file selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFileName_Click(object sender, EventArgs e)
        {
            try
            {
                // The dispose from using releases the open-file dialog even when validation or
                // copying throws.
                using (OpenFileDialog openFIleDialog = new OpenFileDialog())
                {
                openFIleDialog.Filter = filter;
                openFIleDialog.Multiselect = false;
                if (openFIleDialog.ShowDialog() == DialogResult.OK)
                {
                    List<string> resulttable;
                    // The row's current file is given as the registered file to replace; an empty
                    // name gives an empty string instead of a bare folder path.
                    var registeredFileToIndex = string.IsNullOrEmpty(this.individualSettingsDialog.txtFileName.Text) ? string.Empty : this.soundFileSavingPath + this.individualSettingsDialog.txtFileName.Text;
                    List<string> newFiles = new List<string>();
                    newFiles.Add(registeredFileToIndex);

                    Dictionary<int, string> importingFilesDic = new Dictionary<int, string>();
                    // The import is keyed by the row's ID from the list, found through the grid
                    // index of the only selected row.
                    importingFilesDic.Add(this.soundSettingsCDCLocalCopy.SoundSettingsList[this.selectedRows[0].Index].ID, openFIleDialog.FileName);

                    if (this.delegateValidateImportFiles(importingFilesDic, newFiles, out resulttable))
                    {
                        // Example: if resulttable[0] ends in bell.wav, the text box shows "bell",
                        // fullFileName becomes "bell.wav", and the copy goes to the SLIB folder as
                        // bell.wav, replacing any file already there.
                        this.individualSettingsDialog.txtFileName.Text = Path.GetFileNameWithoutExtension(resulttable[0]);
                        this.fullFileName = Path.GetFileName(resulttable[0]);

                        if (!Directory.Exists(this.soundFileSavingPath))
                        {
                            Directory.CreateDirectory(this.soundFileSavingPath);
                        }

                        File.Copy(resulttable[0], this.soundFileSavingPath + Path.GetFileName(resulttable[0]), true);

                        // A name that IsAlphaNumericString rejects cannot go to the external
                        // device, so internal is chosen at once.
                        if (!GlobalFunctions.IsAlphaNumericString(this.individualSettingsDialog.txtFileName.Text))
                        {
                            this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                        }
                        else
                        {
                            string txtCell = string.Empty;
                            // If another row already uses the same file name, the first such row's
                            // save-to is copied, so rows sharing a file start with the same
                            // location.
                            foreach (DataGridViewRow row in this.dataGridViewLocalCopy.Rows)
                            {
                                txtCell = row.Cells[(int)SoundSettingsColumns.FileName].Value.ToString();
                                if ((row.Index != this.selectedRows[0].Index) && (!string.IsNullOrEmpty(txtCell)) &&
                                    (txtCell.Equals(this.individualSettingsDialog.txtFileName.Text)))
                                {
                                    if (this.soundSettingsCDCLocalCopy.SoundSettingsList[row.Index].SaveTo == SaveTo.InternalMemory)
                                    {
                                        this.individualSettingsDialog.rdbInternalMemory.Checked = true;
                                    }
                                    else
                                    {
                                        this.individualSettingsDialog.rdbExternalMemoryDevice.Checked = true;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                }
            }
            catch (Exception ex)
            {
                // Add Error log in Error Log Handler
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// On trigger condition changed
        /// Enable or disable controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdbTriggerCondition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The same logic as the initial setup is used, so the address and repeat controls
                // follow the chosen trigger.
                this.EnableDisableControls();
            }
            catch (Exception ex)
            {
                // Add Error log in Error Log Handler
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// to open TCE dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the text box so the helper can fill it in, along with the same type
                // string that ValidationsForOK checks the address against.
                NV3HelperFunctions.ShowTCEDialogForAll(this.individualSettingsDialog.txtDeviceAddress, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                // Add Error log in Error Log Handler
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion
    }
}
