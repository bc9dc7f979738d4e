/*
 * Keeps the enabled state, visibility, value ranges and contents of the data log dialog's file
 * output controls in step with their controlling check boxes, and loads device names from the
 * channel data into the dialog's text boxes. Batch controls follow chkBoxBatch and real-time
 * controls follow chkBoxRealTime. Each check box handler updates only its own dependants, while
 * EnableDisableControls recomputes every dependency in one pass, clearing or resetting values
 * whose master option is off. The handlers that touch labels and file names catch any exception
 * and pass it to ErrorLogHandler instead of letting it reach the UI.
 * SetDeviceAddressVelusFromCDCToTextBox reads its values from the shared channelDataCDC object.
 */
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// To set MaximumOfFileNumberRealTime button check event.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        protected void chkMaximumOfFileNumberRealTime_CheckedChanged(object sender, EventArgs e)
        {
            // The numeric input can be edited only while its check box is ticked.
            dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Enabled = dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked;
            
            // Ticking gives a range of 1 to 100 with a starting value of 30, so a limit of 0
            // cannot be entered while the option is on. Unticking allows 0 and stores 0 in the
            // box.
            if(dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked)
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 1;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 30;
            }
            else
            {
                // MinValue is lowered to 0 so that the 0 assigned two lines below falls inside the
                // allowed bounds of 0 to 100.
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
            }
        }

        /// <summary>
        /// To set StoreFilePathOfCsvFileForBatch checkballoon checked event.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        private void chkStoreFilePathOfCsvFileForBatch_CheckedChanged(object sender, EventArgs e)
        {
            // The text box, browse button and label all follow the check box, and the label is
            // also hidden when it is unticked.
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForBatch.Visible = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked;
        }

        /// <summary>
        /// To set StoreFilePathOfCsvFileForRealTime checkballoon checked event.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        private void chkStoreFilePathOfCsvFileForRealTime_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the batch handler, applied to the real-time store path controls.
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForRealTime.Visible = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked;
        }

        /// <summary>
        /// To set Specify FileName By Value Of Device button check event.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        protected void chkSpecifyFileNameByValueOfDevice_CheckedChanged(object sender, EventArgs e)
        {
            // This is null if the sender is not a CheckBoxX, and then neither branch of the
            // recalculation below matches.
            CheckBoxX chkBox = sender as CheckBoxX;
            // This handler is shared by the batch and real-time check boxes, so both pairs of text
            // box and button are refreshed from their own check box, whichever one raised the
            // event.
            dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;

            // Only the text box that belongs to the unticked sender is cleared. Any sender whose
            // Name differs from the batch check box's name counts as the real-time one.
            if (((CheckBoxX)sender).Checked.Equals(false))
            {
                // The sender is matched by Name here, while the recalculation below matches it by
                // object reference.
                if (((CheckBoxX)sender).Name == dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Name)
                {
                    dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text = string.Empty;
                }
                else
                {
                    dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text = string.Empty;
                }
            }

            // The device address is recalculated only for the section whose check box changed.
            // This runs after any clearing above, so it sees the emptied text.
            if (chkBox == dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch)
            {
                // The early return makes the real-time test below unreachable for the batch box.
                // The real-time test could not match it anyway.
                CalculateDeviceAddressForBatch();
                return;
            }
            else if (chkBox == dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime)
            {
                CalculateDeviceAddressForRealTime();
            }
        }

        /// <summary>
        /// To RealTime FileNameTextBox Text Changed.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        private void TxtRealTimeFileName_TextChanged(object sender, EventArgs e)
        {
            // The line chart label is rebuilt on every edit of the real-time file name.
            try
            {
                // The label is a localized prefix, a space, the typed name and a fixed .BIN
                // extension. For example, typing LOG01 shows the prefix followed by " LOG01.BIN".
                this.dataLogIndividualSettingDlg.lblLineChartFileName.Text = XMLResourceManager.Default.GetMLString("WNV_WNV_DATA_LOG_FILENAME_OF_LINECHART_50") + " " + this.dataLogIndividualSettingDlg.txtRealTimeFileName.Text + ".BIN";
            }
            catch (Exception generalException)
            {
                // The exception is logged with its message and stack trace and not rethrown, so a
                // failure leaves the label as it was and the dialog keeps running.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(generalException.Message, generalException.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To set LineChartData checkballoon checked event.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        private void ChkLineChartData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The line chart file name label looks active only while line chart data is
                // ticked.
                this.dataLogIndividualSettingDlg.lblLineChartFileName.Enabled = dataLogIndividualSettingDlg.chkLineChartData.Checked;
            }
            catch (Exception generalException)
            {
                // Failures are logged in the same way as in the file name handler and are then
                // swallowed.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(generalException.Message, generalException.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Removes characters that cannot be used in a file name from the text box.
        /// </summary>
        /// <param name="sender">
        /// Specifies the object as sender.
        /// </param>
        /// <param name="e">
        /// Specifies click event as parameter e.
        /// </param>
        void Textbox_Changed(object sender, EventArgs e)
        {
            // If the sender is not a TextBox, the as casts give null and the resulting exception
            // is caught and logged below.
            try
            {
                (sender as TextBox).TextChanged -= Textbox_Changed;
                // The handler is detached first, so any change the helper makes to Text does not
                // raise this handler again recursively. It is reattached afterwards so later
                // typing is still filtered. The pattern string is passed to
                // Helper.FormatLinuxFileName as it stands.
                Helper.FormatLinuxFileName(sender as TextBox, "[\"-$]|[&-*]|[/]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]");
                (sender as TextBox).TextChanged += Textbox_Changed;
            }
            catch (Exception ex)
            {
                // An exception thrown by the helper skips the reattach line above, so the handler
                // stays detached from that text box.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enable/Disable dialog controls based on conditions
        /// </summary>
        public void EnableDisableControls()
        {
            // Every batch control's Enabled state follows chkBoxBatch.
            dataLogIndividualSettingDlg.lblTriggerDevice.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.txtBoxTriggerDevice.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.btnTriggerDevice.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            // The trigger device text is kept while batch is on and cleared when it is off. The
            // same keep-or-clear pattern is used for the other device name text boxes below.
            dataLogIndividualSettingDlg.txtBoxTriggerDevice.Text = dataLogIndividualSettingDlg.chkBoxBatch.Checked ? dataLogIndividualSettingDlg.txtBoxTriggerDevice.Text : string.Empty;
            dataLogIndividualSettingDlg.lblBatchFileName.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.txtBatchFileName.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.lblCSVFileExtensionBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;

            // Turning batch off forces its sub-options to their defaults, unticking name-by-device
            // and selecting the first timestamp entry. This comes before the test below, so that
            // test sees the forced state.
            if (!dataLogIndividualSettingDlg.chkBoxBatch.Checked)
            {
                dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = false;
                dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedIndex = 0;
            }

            // After the step above, this branch can run only when batch is on and name-by-device
            // is ticked. Otherwise the device text is disabled and emptied.
            if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked)
            {
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Enabled = true;
            }
            else
            {
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Enabled = false;
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text = string.Empty;
            }

            // The button follows Checked alone. This is enough because batch being off has already
            // forced that check box off.
            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            dataLogIndividualSettingDlg.chkBoxAddDeviceData.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;

            // Add-device-data is unticked while batch is off, so the text box and button enabled
            // from it further down also end up off.
            if (!dataLogIndividualSettingDlg.chkBoxBatch.Checked)
            {
                dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked = false;
            }

            dataLogIndividualSettingDlg.lblAddTimeStampBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.cmbAddTimeStampBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;

            // The batch file-count limit is unticked when batch is off, so the test below then
            // takes the reset branch.
            if (!dataLogIndividualSettingDlg.chkBoxBatch.Checked)
            {
                dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked = false;
            }

            // The enabled branch keeps the current value and only sets the range of 1 to 100. The
            // disabled branch stores 0 and allows a range of 0 to 100.
            if (dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked)
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Enabled = true;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 1;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
            }
            else
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Enabled = false;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
            }

            // These controls depend on add-device-data, which was already forced off above when
            // batch is off.
            dataLogIndividualSettingDlg.txtBoxFileNameDevice.Enabled = dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked;
            dataLogIndividualSettingDlg.btnFileNameDevice.Enabled = dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked;
            dataLogIndividualSettingDlg.txtBoxFileNameDevice.Text = dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked ? dataLogIndividualSettingDlg.txtBoxFileNameDevice.Text : string.Empty;
            // The store-path check box is disabled with batch but never unticked. It can therefore
            // stay Checked while disabled.
            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkBoxBatch.Checked;
            // Because of that, both Checked and Enabled are required. For example, with batch off
            // and store-path still ticked, Enabled is false, so the text box, button and label
            // stay disabled.
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Enabled;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Enabled;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForBatch.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Enabled;

            // The real-time section below repeats the batch rules, driven by chkBoxRealTime.
            dataLogIndividualSettingDlg.lblRealTimeFilename.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.txtRealTimeFileName.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.lblCSVFileExtensionRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;

            // Turning real-time off unticks name-by-device and selects the first timestamp entry
            // before the dependent controls are computed.
            if (!dataLogIndividualSettingDlg.chkBoxRealTime.Checked)
            {
                dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = false;
                dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = 0;
            }

            // This branch is reached only when real-time is on and its name-by-device box is
            // ticked. Otherwise the text is disabled and cleared.
            if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked)
            {
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Enabled = true;
            }
            else
            {
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Enabled = false;
                dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text = string.Empty;
            }

            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Enabled = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;

            // Unticked while real-time is off, so the real-time device name controls further down
            // end up disabled and empty.
            if (!dataLogIndividualSettingDlg.chkBoxRealTime.Checked)
            {
                dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked = false;
            }

            dataLogIndividualSettingDlg.lblAddTimeStampRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.chkRealTimeOutput.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;

            // The output text box depends only on the real-time output check box. That box is
            // forced off further down, after this test has run.
            if (dataLogIndividualSettingDlg.chkRealTimeOutput.Checked)
            {
                dataLogIndividualSettingDlg.txtRealTimeOutput.Enabled = true;
            }
            else
            {
                dataLogIndividualSettingDlg.txtRealTimeOutput.Text = string.Empty;
                dataLogIndividualSettingDlg.txtRealTimeOutput.Enabled = false;
            }

            // The browse button follows the same check box as the text box above.
            dataLogIndividualSettingDlg.btnRealTimeOutput.Enabled = dataLogIndividualSettingDlg.chkRealTimeOutput.Checked;
            dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;

            // Both the file-count limit and the real-time output are unticked when real-time is
            // off. The limit test below runs afterwards, so it then takes the reset branch.
            if (!dataLogIndividualSettingDlg.chkBoxRealTime.Checked)
            {
                dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked = false;
                dataLogIndividualSettingDlg.chkRealTimeOutput.Checked = false;
            }

            // This mirrors the batch limit handling. The enabled branch keeps the current value
            // with a range of 1 to 100, and the reset branch stores 0 with a range of 0 to 100.
            if (dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked)
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Enabled = true;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 1;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
            }
            else
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Enabled = false;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
            }

            #region LineChart
            // The line chart check box is disabled with real-time output.
            dataLogIndividualSettingDlg.chkLineChartData.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            // Both conditions are required, so the label is off whenever real-time is off, even
            // before the line chart box is unticked below.
            this.dataLogIndividualSettingDlg.lblLineChartFileName.Enabled = (dataLogIndividualSettingDlg.chkBoxRealTime.Checked && dataLogIndividualSettingDlg.chkLineChartData.Checked);
            if (!dataLogIndividualSettingDlg.chkBoxRealTime.Checked)
            {
                dataLogIndividualSettingDlg.chkLineChartData.Checked = false;
            }
            #endregion

            // These follow the real-time add-device-data box, which was forced off above when
            // real-time is off.
            dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Enabled = dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            dataLogIndividualSettingDlg.btnRealTimeFileNameDevice.Enabled = dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Text = dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked ? dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Text : string.Empty;
            // As in the batch section, the store-path check box is only disabled, never unticked.
            // The dependent controls therefore require both Checked and Enabled.
            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkBoxRealTime.Checked;
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Enabled;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Enabled;
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForRealTime.Enabled = dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked && dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Enabled;
        }

        /// <summary>
        /// Sets Device Values to dialog .
        /// </summary>
        protected virtual void SetDeviceAddressVelusFromCDCToTextBox()
        {
            // This runs first, so anything it changes in channelDataCDC is already in place when
            // the values below are read.
            SetDeviceAddressValuesFromTextBoxToCDC();
            // Each call passes one dialog text box together with the device name property of
            // channelDataCDC that should fill it.
            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed, this.channelDataCDC.MonitorSpaceUsedDeviceName);

            // Report device 1 is paired with the stored-data-count report device, and report
            // device 2, further down, with the space-used report device.
            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxReportDevice1, this.channelDataCDC.ReportWhenNumberOfStoredDataDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData, this.channelDataCDC.MonitorNoOfStoredDataDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxReportDevice2, this.channelDataCDC.ReportWhenSpaceUsedDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtClearLogData, this.channelDataCDC.ClearLogDataDevice);

            // The batch trigger device and the batch and real-time file name devices are filled
            // here regardless of whether their sections are enabled. EnableDisableControls is what
            // clears the text when a section is off.
            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxTriggerDevice, this.channelDataCDC.BatchTriggerDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, this.channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice, this.channelDataCDC.FileNameDevicerealTime);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, this.channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxFileNameDevice, this.channelDataCDC.FileNameDeviceBatch);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtRealTimeOutput, this.channelDataCDC.RealTimeOutputDevice);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxDestinationDevice, this.channelDataCDC.DestinationDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxSpecifyByValue, this.channelDataCDC.SpecifyValueByDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData, this.channelDataCDC.NumberOfDataDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxStartNo, this.channelDataCDC.TargetDataStartNoDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxEndNo, this.channelDataCDC.TargetDataEndNoDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition, this.channelDataCDC.TriggerConditionDeviceName);

            NV3HelperFunctions.UpdateTextBoxValues(this.dataLogIndividualSettingDlg.txtReadingStatus, this.channelDataCDC.ReadingStatusDeviceName);
        }
    }
}
