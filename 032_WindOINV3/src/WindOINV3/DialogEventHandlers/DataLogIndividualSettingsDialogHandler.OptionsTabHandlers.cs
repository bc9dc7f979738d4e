/*
 * Handles the Options-tab events of the data log individual settings dialog, reading and writing
 * its controls through the shared dataLogIndividualSettingDlg field. Edits to the real-time CSV
 * store path rebuild a formatted preview in a label, and the validation method later searches that
 * label for an out-of-range marker. Two radio pairs and two checkboxes decide which target-data
 * inputs are visible. The copy-data-log checkbox enables the option group and resets it to
 * defaults. The Add button turns one edit-dialog result into consecutive Advanced_Channel_Range
 * entries in channelDataCDC, then rebinds the grid to a copy held in channelDataCDCCopy.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WINDLDR;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        #region Private Methods

        /// <summary>
        /// Returns true without checking anything unless the store-path checkbox is both enabled
        /// and checked. The out-of-range test reads the preview label, so it depends on
        /// CalculateDeviceAddressForRealTime having run after the last edit to the inputs.
        /// </summary>
        private bool IsVaildDeviceAddressForStoreFilePathOfCsvFileForRealTime()
        {
            bool returnValue = true;
            string storeFilePathCsvFileForRealTime = String.Empty;
            string textFileNameForRealTime = dataLogIndividualSettingDlg.txtRealTimeFileName.Text;
            bool specifyFileNameByValueOfDeviceForRealTime = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            bool realTimeAddDeviceData = dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            int addTimeStampForRealTime = dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex;
            string csvFilePathForRealTime = dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Text;
            if (dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Enabled && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked)
            {
                // Only when ValidateDevice succeeds is the preview label also searched for the
                // localized out-of-range text. A failure here already yields false.
                returnValue = ValidateDevice(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime, 1, "WORD_RW", false);

                if (returnValue && dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForRealTime.Text.Contains(XMLResourceManager.Default.GetMLString("WNV_COMMON_OUT_OF_RANGE_50")))
                {
                    returnValue = false;
                    // Switches to the tab at index 1 and focuses the offending text box before the
                    // message box opens, so the user lands on the field to correct.
                    dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = 1;
                    dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Any exception from recomputing the preview is logged instead of being raised out of the
        /// UI event.
        /// </summary>
        private void txtStoreFilePathOfCsvFileForRealTime_TextChanged(object sender, EventArgs e)
        {
            try
            {

                CalculateDeviceAddressForRealTime();

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Selecting a different time-stamp option changes the formatted path, so the preview is
        /// rebuilt here as well.
        /// </summary>
        private void cmbAddTimeStampRealTime_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateDeviceAddressForRealTime();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void txtCSVFilePathForRealTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateDeviceAddressForRealTime();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Collects the file name, the two checkbox states, the time-stamp index and the raw path
        /// text, and passes them to MainForm's checker. Only the formatted path from the out
        /// parameter is kept. Writing it to the label is what lets the validation method above find
        /// the out-of-range marker.
        /// </summary>
        private void CalculateDeviceAddressForRealTime()
        {
            string formattedFilePath = string.Empty;
            string textFileNameForRealTime = dataLogIndividualSettingDlg.txtRealTimeFileName.Text;
            bool specifyFileNameByValueOfDeviceForRealTime = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            bool realTimeAddDeviceData = dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            int addTimeStampForRealTime = dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex;
            string csvFilePathForRealTime = dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Text;
            MainForm.Instance.IsStoreCSVFilePathTextVaild(textFileNameForRealTime, specifyFileNameByValueOfDeviceForRealTime, realTimeAddDeviceData, addTimeStampForRealTime, csvFilePathForRealTime, out formattedFilePath);
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForRealTime.Text = formattedFilePath;
        }

        /// <summary>
        /// When checked, the text-manager-related controls are enabled. When unchecked, the label
        /// and sampling-time handler recomputes their state instead. The output-items panel is
        /// visible only while the checkbox is cleared.
        /// </summary>
        private void chkWebpage_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast with as, so a sender of another type yields null, and the
            // dereference below lands in the catch and is logged.
            CheckBoxX chkWebpage = sender as CheckBoxX;

            try
            {
                if (chkWebpage.Checked)
                {
                    EnableDisableControlsWithTextManager(true);
                }
                else
                {
                    // Called with null sender and arguments, so that handler has to derive its
                    // state from the dialog controls rather than from the event.
                    chkLableAndSamplingTime_CheckedChanged(null, null);
                }

                dataLogIndividualSettingDlg.pnlOutPutItems.Visible = !chkWebpage.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDevice_TriggerCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // The trigger-condition field is the only one here that uses the ForAll picker and
                // the bit type string. The other pickers use the ForInternal variant with word
                // type strings.
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnEndNo_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(dataLogIndividualSettingDlg.txtBoxEndNo, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnStartNo_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(dataLogIndividualSettingDlg.txtBoxStartNo, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDevice_NumberOfData_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnSpecifyByValue_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(dataLogIndividualSettingDlg.txtBoxSpecifyByValue, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDestinationDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The destination field passes a different type string from the read-side fields
                // above.
                NV3HelperFunctions.ShowTCEDialogForInternal(dataLogIndividualSettingDlg.txtBoxDestinationDevice, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Clearing both text boxes after the layout switch keeps a device address from a previous
        /// device selection from staying in the hidden or re-shown fields.
        /// </summary>
        private void radioDevice_TargetData_Click(object sender, EventArgs e)
        {
            ShowHideRadioDevice_TargetData();
            dataLogIndividualSettingDlg.txtBoxStartNo.Text = string.Empty;
            dataLogIndividualSettingDlg.txtBoxEndNo.Text = string.Empty;
        }

        private void ShowHideRadioDevice_TargetData()
        {
            ShowHideTargetDataControls();
        }

        private void radioValue_TargetData_Click(object sender, EventArgs e)
        {
            ShowHideRadioValue_TargetData();
         }

        /// <summary>
        /// With sampling time unchecked, the start number is entered in the numeric input. With it
        /// checked, lbl1 takes that place and every start input is hidden. The end number always
        /// uses the numeric input in this layout.
        /// </summary>
        private void ShowHideRadioValue_TargetData()
        {
            if (!dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked)
            {
                dataLogIndividualSettingDlg.intInputStartNo.Show();
                dataLogIndividualSettingDlg.txtBoxStartNo.Hide();
                dataLogIndividualSettingDlg.btnStartNo.Hide();
            }
            else
            {
                dataLogIndividualSettingDlg.lbl1.Show();
                dataLogIndividualSettingDlg.intInputStartNo.Hide();
                dataLogIndividualSettingDlg.txtBoxStartNo.Hide();
                dataLogIndividualSettingDlg.btnStartNo.Hide();

            }
            dataLogIndividualSettingDlg.intInputEndNo.Show();
            dataLogIndividualSettingDlg.txtBoxEndNo.Hide();
            dataLogIndividualSettingDlg.btnEndNo.Hide();
        }

        private void radioAlways_Click(object sender, EventArgs e)
        {
            EnableDisableTriggerCOnditionControls(false);
        }

        private void radioData_Click(object sender, EventArgs e)
        {
            EnableDisableSpecifyByValueControls(false);
        }

        /// <summary>
        /// The target-data controls are re-laid out only while value-of-device is checked, because
        /// otherwise ShowHideValuOfDeviceControls(false) keeps the whole group hidden.
        /// </summary>
        private void chkBoxSamplingTime_Click(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked)
            {
                ShowHideTargetDataControls();
            }
        }

        /// <summary>
        /// Lays out the target-data inputs from two choices. The value radio selects numeric inputs
        /// and the device radio selects text boxes with picker buttons. The sampling-time checkbox
        /// decides whether the start position shows lbl1 instead of an input. If neither radio is
        /// checked, no visibility changes.
        /// </summary>
        private void ShowHideTargetDataControls()
        {
            if (dataLogIndividualSettingDlg.radioValue_TargetData.Checked)
            {
                dataLogIndividualSettingDlg.txtBoxStartNo.Hide();
                dataLogIndividualSettingDlg.btnStartNo.Hide();
                dataLogIndividualSettingDlg.txtBoxEndNo.Hide();
                dataLogIndividualSettingDlg.btnEndNo.Hide();
                dataLogIndividualSettingDlg.intInputEndNo.Show();
                // Sampling time checked: lbl1 stands in for the start number. Unchecked: the
                // numeric start input is shown and lbl1 hidden.
                if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked)
                {
                    
                    dataLogIndividualSettingDlg.lbl1.Show();
                    dataLogIndividualSettingDlg.intInputStartNo.Hide();
                }
                else
                {
                    dataLogIndividualSettingDlg.lbl1.Hide();
                    dataLogIndividualSettingDlg.intInputStartNo.Show();
                }
            }
            else if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked)
            {
                dataLogIndividualSettingDlg.intInputStartNo.Hide();
                dataLogIndividualSettingDlg.intInputEndNo.Hide();
                // In device mode the end text box and button stay visible either way. Only the
                // start side swaps between lbl1 and the device inputs.
                if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked)
                {
                    dataLogIndividualSettingDlg.lbl1.Show();
                    dataLogIndividualSettingDlg.txtBoxStartNo.Hide();
                    dataLogIndividualSettingDlg.btnStartNo.Hide();
                    dataLogIndividualSettingDlg.txtBoxEndNo.Show();
                    dataLogIndividualSettingDlg.btnEndNo.Show();
                }
                else
                {
                    dataLogIndividualSettingDlg.lbl1.Hide();
                    dataLogIndividualSettingDlg.txtBoxStartNo.Show();
                    dataLogIndividualSettingDlg.btnStartNo.Show();
                    dataLogIndividualSettingDlg.txtBoxEndNo.Show();
                    dataLogIndividualSettingDlg.btnEndNo.Show();
                }
            }
        }

        private void chkBoxValueOfDevice_Click(object sender, EventArgs e)
        {
            bool _enable = ((CheckBoxX)sender).Checked;
            ShowHideValuOfDeviceControls(_enable);
        }

        /// <summary>
        /// Passing true shows the labels and both radios, then applies the layout of whichever
        /// radio is checked. Passing false hides every control of the group, including lbl1 and
        /// both input styles, so nothing from either layout stays visible.
        /// </summary>
        private void ShowHideValuOfDeviceControls(bool showFlag)
        {
            if (showFlag)
            {
                dataLogIndividualSettingDlg.lblDataNo.Show();
                dataLogIndividualSettingDlg.radioValue_TargetData.Show();
                dataLogIndividualSettingDlg.radioDevice_TargetData.Show();

                if (dataLogIndividualSettingDlg.radioValue_TargetData.Checked)
                {
                    ShowHideRadioValue_TargetData();
                }
                else if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked)
                {
                    ShowHideRadioDevice_TargetData();
                }
                
                dataLogIndividualSettingDlg.lblStartNo.Show();
                dataLogIndividualSettingDlg.lblEndNo.Show();
            }
            else
            {
                dataLogIndividualSettingDlg.lblDataNo.Hide();
                dataLogIndividualSettingDlg.radioValue_TargetData.Hide();
                dataLogIndividualSettingDlg.radioDevice_TargetData.Hide();
                dataLogIndividualSettingDlg.lblStartNo.Hide();
                dataLogIndividualSettingDlg.intInputStartNo.Hide();
                dataLogIndividualSettingDlg.lbl1.Hide();
                dataLogIndividualSettingDlg.txtBoxStartNo.Hide();
                dataLogIndividualSettingDlg.btnStartNo.Hide();
                dataLogIndividualSettingDlg.lblEndNo.Hide();
                dataLogIndividualSettingDlg.intInputEndNo.Hide();
                dataLogIndividualSettingDlg.txtBoxEndNo.Hide();
                dataLogIndividualSettingDlg.btnEndNo.Hide();
            }
        }

        /// <summary>
        /// The field is cleared right after enabling, so a previous trigger device does not carry
        /// over into the new selection.
        /// </summary>
        private void radioDevice_TriggerCondition_Click(object sender, EventArgs e)
        {
            EnableDisableTriggerCOnditionControls(true);
            dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text = string.Empty;
        }

        /// <summary>
        /// Disabling also empties the text. A disabled trigger-condition field therefore never
        /// keeps a device address.
        /// </summary>
        private void EnableDisableTriggerCOnditionControls(bool _enable)
        {
            dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Enabled = _enable;
            dataLogIndividualSettingDlg.btnDevice_TriggerCondition.Enabled = _enable;
            if (!_enable)
            {
                dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text = string.Empty;
            }
        }

        private void radioDevice_Click(object sender, EventArgs e)
        {
            ShowHideRadioDeviceClick();
            dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text = string.Empty;
        }

        /// <summary>
        /// Swaps the number-of-data entry from the numeric input to the device text box and its
        /// picker button. ShowHideRadioValueClick does the reverse.
        /// </summary>
        private void ShowHideRadioDeviceClick()
        {
            dataLogIndividualSettingDlg.intInputValue.Hide();
            dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Show();
            dataLogIndividualSettingDlg.btnDevice_NumberOfData.Show();
        }

        private void radioValue_Click(object sender, EventArgs e)
        {
            ShowHideRadioValueClick();
        }

        private void ShowHideRadioValueClick()
        {
            dataLogIndividualSettingDlg.intInputValue.Show();
            dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Hide();
            dataLogIndividualSettingDlg.btnDevice_NumberOfData.Hide();
        }

        private void radioSpecifyByValue_Click(object sender, EventArgs e)
        {
            EnableDisableSpecifyByValueControls(true);
        }

        /// <summary>
        /// The text is cleared before disabling, matching the trigger-condition helper, so a
        /// disabled specify-by-value field is always empty.
        /// </summary>
        private void EnableDisableSpecifyByValueControls(bool _enable)
        {
            if (!_enable)
            {
                dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text = string.Empty;
            }
            dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Enabled = _enable;
            dataLogIndividualSettingDlg.btnSpecifyByValue.Enabled = _enable;
        }

        /// <summary>
        /// The numeric defaults are reset to 5, 1 and 1 on every click, whether the checkbox was
        /// turned on or off.
        /// </summary>
        private void chkBoxCopyDataLogData_Click(object sender, EventArgs e)
        {
            bool _enable = ((CheckBoxX)sender).Checked;
            EnableDisableControlsOnOptionsTab(_enable);
            dataLogIndividualSettingDlg.intInputValue.Value = 5;
            dataLogIndividualSettingDlg.intInputStartNo.Value = 1;
            dataLogIndividualSettingDlg.intInputEndNo.Value = 1;
        }

        /// <summary>
        /// Sets the enabled state of the destination, starting-point, number-of-data, stored-order,
        /// target-data and trigger-condition controls together, then resets their choices to
        /// defaults.
        /// </summary>
        private void EnableDisableControlsOnOptionsTab(bool _enable)
        {
            dataLogIndividualSettingDlg.lblDestinationDevice.Enabled = _enable;
            dataLogIndividualSettingDlg.txtBoxDestinationDevice.Enabled = _enable;
            dataLogIndividualSettingDlg.btnDestinationDevice.Enabled = _enable;

            dataLogIndividualSettingDlg.grpPanelStartingPoint.Enabled = _enable;
            dataLogIndividualSettingDlg.radioNewestData.Enabled = _enable;
            dataLogIndividualSettingDlg.radioOldestData.Enabled = _enable;
            dataLogIndividualSettingDlg.radioSpecifyByValue.Enabled = _enable;

            dataLogIndividualSettingDlg.grpPanelNumberOfData.Enabled = _enable;
            dataLogIndividualSettingDlg.radioValue.Enabled = _enable;
            dataLogIndividualSettingDlg.intInputValue.Enabled = _enable;
            dataLogIndividualSettingDlg.radioDevice.Enabled = _enable;

            dataLogIndividualSettingDlg.grpPnaelStoredOrderOfData.Enabled = _enable;
            dataLogIndividualSettingDlg.radioNewestToOldest.Enabled = _enable;
            dataLogIndividualSettingDlg.radioOldestToNewest.Enabled = _enable;

            dataLogIndividualSettingDlg.grpPanelTargetData.Enabled = _enable;
            dataLogIndividualSettingDlg.chkBoxSamplingTime.Enabled = _enable;
            dataLogIndividualSettingDlg.chkBoxValueOfDevice.Enabled = _enable;

            dataLogIndividualSettingDlg.grpPanelTriggerCondition.Enabled = _enable;
            dataLogIndividualSettingDlg.radioAlways.Enabled = _enable;

            // The specify-by-value and trigger-device fields are disabled in both cases because
            // the radio defaults set just below select newest data and always. Neither of those
            // choices uses these fields.
            dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Enabled = false;
            dataLogIndividualSettingDlg.btnSpecifyByValue.Enabled = false;

            dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Enabled = false;
            dataLogIndividualSettingDlg.btnDevice_TriggerCondition.Enabled = false;

            dataLogIndividualSettingDlg.radioNewestData.Checked = true;
            dataLogIndividualSettingDlg.radioNewestToOldest.Checked = true;
            dataLogIndividualSettingDlg.radioAlways.Checked = true;
            dataLogIndividualSettingDlg.radioValue_TargetData.Checked = true;


            // When turning off, the text entries are emptied and number of data returns to the
            // value radio with its numeric input. Nothing entered while the options were active is
            // kept.
            if (!_enable)
            {
                dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text = string.Empty;
                dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text = string.Empty;
                dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text = string.Empty;

                dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Hide();
                dataLogIndividualSettingDlg.btnDevice_NumberOfData.Hide();

                dataLogIndividualSettingDlg.radioValue.Checked = true;
                ShowHideRadioValueClick();

                ShowHideValuOfDeviceControls(false);

            }
            else
            {
                // radioValue is not reset on this path, so the device inputs for number of data
                // are re-shown only if radioDevice is still checked.
                if (dataLogIndividualSettingDlg.radioDevice.Checked)
                {
                    dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Show();
                    dataLogIndividualSettingDlg.btnDevice_NumberOfData.Show();
                }
                // radioValue_TargetData was checked a few lines above, so the value-of-data layout
                // is applied here.
                if (dataLogIndividualSettingDlg.radioValue_TargetData.Checked)
                {
                    ShowHideRadioValue_TargetData();
                }
                else if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked)
                {
                    ShowHideRadioDevice_TargetData();
                }
            }

            // These three steps run in both branches. After any call, both target-data checkboxes
            // are checked and the value-of-device controls are shown, which follows the hide done
            // in the disable branch.
            dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked = true;
            dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked = true;

            ShowHideValuOfDeviceControls(true);
            
        }

        /// <summary>
        /// Opens the add dialog with a template entry, then appends NumberOfData consecutive
        /// entries built from its result. The grid is rebound, and the new rows are selected and
        /// scrolled into view. The grid refresh, title text and button state at the end run even
        /// when the dialog is cancelled.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int nrOfRows = dataLogIndividualSettingDlg.dataSettingsDataGridView.RowCount;
                int index = 0;
                if (dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell != null)
                {
                    // The current column is remembered so the cursor can be placed in the same
                    // column on the last row after rebinding.
                    index = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.ColumnIndex;
                }

                CDC.Advanced_Channel_Range advRange = new CDC.Advanced_Channel_Range();
                // The template proposes the next data number after the existing rows. For example,
                // with 4 rows it starts at 5. The dialog may return a different number.
                advRange.DataNo = nrOfRows + 1;
                if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
                {
                    advRange.UseTextManager = eCheckState.E_CHECKED;
                }
                else
                {
                    advRange.UseTextManager = eCheckState.E_UNCHECKED;
                }


                advRange.Actor = eActor.DataLog_Individual_Settings;
                // The multi-data flags are reset to a fresh array of eight falses and false before
                // every add.
                checkMultiDataArray = new bool[8];
                isMultiFlag = false;

                AddEditDataSettingsHandler addEditAdvDlg = new AddEditDataSettingsHandler(advRange, checkMultiDataArray, isMultiFlag, true);

                // DialogResult is read straight after the handler is constructed, so the dialog
                // has already closed by this point.
                if (addEditAdvDlg.AddEditDataSettingsDlg.DialogResult == DialogResult.OK)
                {
                    advRange = addEditAdvDlg.GetAdvRange;

                    for (int i = 0; i < advRange.NumberOfData; i++)
                    {
                        CDC.Advanced_Channel_Range advRange1 = new CDC.Advanced_Channel_Range();
                        // Entries are numbered consecutively from the dialog's DataNo. For
                        // example, DataNo 5 with NumberOfData 3 gives 5, 6 and 7.
                        advRange1.DataNo = advRange.DataNo + i;
                        advRange1.Actor = eActor.DataLog_Select_File;

                        //*** Text ID
                        if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
                        {
                            // With the text manager, IDs count up from the chosen ID and are
                            // capped at 32000. For example, ID 31999 with three entries gives
                            // 31999, 32000 and 32000. The label is the data number padded to three
                            // digits, so 7 becomes Data007.
                            advRange1.TextID = ((advRange.TextID + Convert.ToUInt64(i)) > 32000) ? 32000 : (advRange.TextID + Convert.ToUInt64(i));
                            advRange1.Text = CDC.Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, (int)advRange1.TextID);
                            advRange1.Label = "Data" + string.Format("{0:D3}", advRange1.DataNo);
                        }
                        else
                        {
                            // Without the text manager, only the first entry keeps the label typed
                            // in the dialog, and the text ID is simply the data number.
                            if (i == 0) // first data
                            {
                                advRange1.Label = advRange.Label;
                            }
                            else
                            {
                                advRange1.Label = "Data" + string.Format("{0:D3}", advRange1.DataNo);
                            }
                            advRange1.TextID = (ulong)(advRange1.DataNo);
                            advRange1.Text = CDC.Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, (int)advRange1.TextID);
                        }

                        if (i == 0)
                        {
                            advRange1.TopDeviceAddressName = advRange.TopDeviceAddressName;
                        }
                        else
                        {
                            // Each later address is derived from the last entry already in the
                            // array. Because each iteration appends before the next one runs, the
                            // addresses chain one after another, advanced by the data type and
                            // word count.
                            string bitAddress = channelDataCDC.AdvancedChannelSettingArray[channelDataCDC.AdvancedChannelSettingArray.Count - 1].TopDeviceAddressName;
                            NV3HelperFunctions.ChangeDevice(ref bitAddress, advRange.Datatype, advRange.Words);
                            advRange1.TopDeviceAddressName = bitAddress;
                        }

                        advRange1.Words = advRange.Words;
                        advRange1.FloatingPoints = advRange.FloatingPoints;
                        advRange1.Digits = advRange.Digits;
                        advRange1.FloatingDigits = advRange.FloatingDigits;
                        advRange1.FloatingSymbol = advRange.FloatingSymbol;
                        advRange1.DisplayType = advRange.DisplayType;

                        advRange1.Datatype = advRange.Datatype;
                        advRange1.DataTypeForDisplay = CDC.Helper.GetDataTypeString(advRange1.Datatype);

                        advRange1.UseTextManager = advRange.UseTextManager;

                        // The output sample is built from the dialog result, so every entry added
                        // in this call gets the same sample.
                        advRange1.OutputSample = CDC.Helper.GetOutputSample(advRange);

                        channelDataCDC.AdvancedChannelSettingArray.Add(advRange1);
                    }
                    
                    // The grid is bound to a copy of channelDataCDC, not the live object.
                    // DataSource is cleared first so the grid drops its previous binding before
                    // the new list is attached.
                    channelDataCDCCopy = new CDC.ChannelDataCDC(channelDataCDC);
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = null;
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = GetChannelDataCDCForDataGridView(channelDataCDCCopy.AdvancedChannelSettingArray);
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.ClearSelection();

                    //*** Indicate last line
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[channelDataCDC.AdvancedChannelSettingArray.Count - 1].Cells[index];

                    // Selects every row from the old row count up to the new array count, so the
                    // entries appended in this call appear highlighted.
                    for (int i = 0; i < channelDataCDC.AdvancedChannelSettingArray.Count - nrOfRows; i++)
                    {
                        int index1 = nrOfRows;
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[index1 + i].Selected = true;
                    }
                    dataLogIndividualSettingDlg.lblTotalWords.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_TOTAL_WORDS_50"), GetValueForTotalWords());

                    int nrOfDisplayedRow = dataLogIndividualSettingDlg.dataSettingsDataGridView.DisplayedRowCount(true);
                    // Scrolls only when the last row would sit below the visible area. For
                    // example, with 30 entries and 10 visible rows, a first displayed index of 5
                    // is moved to 20.
                    if (dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex < (channelDataCDC.AdvancedChannelSettingArray.Count - nrOfDisplayedRow))
                    {
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = channelDataCDC.AdvancedChannelSettingArray.Count - nrOfDisplayedRow;
                    }
                }
                PopulateGridData();
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = CDC.Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, (int)dataLogIndividualSettingDlg.intInputTextID.Value);
                EnableDisableButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
    }
}
