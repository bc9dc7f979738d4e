/*
 * Loads and wires the memory card output page of the data-log settings dialog, along with the
 * event hookup for the whole dialog. InitMemoryCardOutputPage copies the batch and real-time
 * flags, device names and numbers from channelDataCDC into the dialog controls, then refreshes the
 * CSV extension labels through ChangeFileNameValue. SubscribeEvents attaches handlers for the
 * controls on all pages and sets the localized tab captions. For batch output, three change
 * handlers rerun CalculateDeviceAddressForBatch, which writes a warning into a label.
 * IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch later reads that label text, so the label
 * is the state shared between live editing and final validation.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using WINDLDR;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handles events for DataLogSettings dialog box.
    /// </summary>
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// Copies the stored channel settings into the memory card output controls. The batch and
        /// real-time blocks are independent: each sets its master checkbox from the matching
        /// eCheckState flag and fills the dependent controls only when that flag is E_CHECKED. When
        /// a master flag is off, only the master checkbox is cleared and that block's dependent
        /// controls are not touched.
        /// </summary>
        private void InitMemoryCardOutputPage()
        {
            // File name fields are initialized only when the log function is enabled on the
            // dialog; with radioEnable unchecked, InitFileName is not called at all.
            if (dataLogIndividualSettingDlg.radioEnable.Checked)
            {
                InitFileName();
            }

            // Only the exact value E_CHECKED counts as on; any other eCheckState value takes the
            // else branch and leaves the batch checkbox cleared.
            if (channelDataCDC.Batch == eCheckState.E_CHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxBatch.Checked = true;
                // The trigger device name goes in through NV3HelperFunctions.UpdateTextBoxValues,
                // the same helper used for every device text box on this page.
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxTriggerDevice, channelDataCDC.BatchTriggerDeviceName);

                // The device text box is filled only when the specify-by-device flag is checked;
                // when the flag is off, only the checkbox is cleared and the stored device name is
                // not written to the box.
                if (channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch);
                }
                else
                {
                    dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = false;
                }

                // The stored maximum is written to the integer input only while its check flag is
                // set; otherwise the input is reset to 0, so an unchecked option shows 0 whatever
                // the channel data holds.
                if (channelDataCDC.CheckMaximumOfFileNumberBatch == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked = true;
                    dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = channelDataCDC.MaximumOfFileNumberBatch;

                }
                else
                {
                    dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked = false;
                    dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
                }

                // When this flag is set, the checkbox is ticked and the file name device is copied
                // in. ChangeFileNameValue reads this checkbox at the end of the method to choose
                // the batch extension label.
                if (channelDataCDC.CheckAddDeviceDataToFileNameBatch == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxFileNameDevice, channelDataCDC.FileNameDeviceBatch);
                }

                // The stored timestamp string is turned back into a combo position by
                // GetTimeStampIndex; an unknown or empty value selects the first entry.
                dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedIndex = GetTimeStampIndex(channelDataCDC.TimestampBatch);
                // Maps the three-state flag to a bool: only E_CHECKED gives true. The path text on
                // the next line is copied even when the flag is off, so a saved path is still
                // shown in the box.
                dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked = channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState == eCheckState.E_CHECKED ? true : false;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch, channelDataCDC.StoreFilePathOfCsvFileForBatch);
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxBatch.Checked = false;
            }

            // Mirrors the batch steps above using the real-time properties of channelDataCDC, with
            // the same rule that dependent controls load only while the master flag is E_CHECKED.
            if (channelDataCDC.RealTime == eCheckState.E_CHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxRealTime.Checked = true;

                if (channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime);
                }
                else
                {
                    dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = false;
                }

                if (channelDataCDC.CheckMaximumOfFileNumberRealTime == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked = true;
                    dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = channelDataCDC.MaximumOfFileNumberRealTime;

                }
                else
                {
                    dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.Checked = false;
                    dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
                }

                if (channelDataCDC.CheckAddDeviceDataToFileNameRealTime == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice, channelDataCDC.FileNameDevicerealTime);
                }

                // The output device check and the line chart option below are set only in the
                // real-time block; the batch block has no matching controls.
                if (channelDataCDC.CheckRealTimeOutput == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.chkRealTimeOutput.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtRealTimeOutput, channelDataCDC.RealTimeOutputDevice);

                }
                else
                {
                    dataLogIndividualSettingDlg.chkRealTimeOutput.Checked = false;
                }

                // The index comes from the batch timestamp resource list, so the real-time combo
                // gets the entry at that same position.
                dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = GetTimeStampIndex(channelDataCDC.TimeStampRealTime);
                // Same E_CHECKED-only mapping as the CSV path checkboxes, written as a direct
                // comparison.
                dataLogIndividualSettingDlg.chkLineChartData.Checked = channelDataCDC.CheckGenerateLinechartData == eCheckState.E_CHECKED;
                dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked = channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState == eCheckState.E_CHECKED ? true : false;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime, channelDataCDC.StoreFilePathOfCsvFileForRealTime);
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxRealTime.Checked = false;
            }

            // Runs after both blocks so the extension labels match the add-device-data checkboxes
            // just set from the channel data.
            ChangeFileNameValue();
            
            // The CSV path controls for both modes are made visible every time the page is
            // initialized, whatever the batch and real-time flags are.
            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Visible = true;
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Visible = true;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForBatch.Visible = true;

            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Visible = true;
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Visible = true;
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForRealTime.Visible = true;
        }

        /// <summary>
        /// Returns the position of the given timestamp in the list of timestamp options, or 0 if it is not found.
        /// </summary>
        protected int GetTimeStampIndex(String timeStamp)
        {
            // The option list is the localized resource string split on commas, so position n in
            // that string is combo index n. The string is reread and split on each call. For
            // example, with three entries and timeStamp equal to the second one, the loop returns
            // 1.
            string[] arrayTimeStamp = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_TIME_STAMP_BATCH").Split(',');

            for (int count = 0; count < arrayTimeStamp.Length; ++count)
            {
                // The string == operator compares ordinally and case-sensitively, so the stored
                // value must match the localized text exactly. If the same text appears twice, the
                // first position wins. A null timeStamp never matches because Split yields no null
                // entries, so it falls through to 0.
                if (timeStamp == arrayTimeStamp[count])
                {
                    return count;
                }
            }
            return 0; //Default
        }

        /// <summary>
        /// Picks the extension label text for each mode from its own add-device-data checkbox:
        /// "###.CSV" when checked, ".CSV" otherwise. The batch and real-time labels are decided
        /// separately.
        /// </summary>
        private void ChangeFileNameValue()
        {
            if (dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked)
                dataLogIndividualSettingDlg.lblCSVFileExtensionBatch.Text = "###.CSV";
            else
                dataLogIndividualSettingDlg.lblCSVFileExtensionBatch.Text = ".CSV";

            if (dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked)
                dataLogIndividualSettingDlg.lblCSVFileExtensionRealTime.Text = "###.CSV";
            else
                dataLogIndividualSettingDlg.lblCSVFileExtensionRealTime.Text = ".CSV";
        }

        #region Event Handlers

        /// <summary>
        /// Attaches the handlers for the whole dialog: the log enable and mode radios, device
        /// buttons, monitoring and report options, memory card output fields, the data grid and
        /// text editing, and the copy, target-data and trigger options. Each call adds another
        /// subscription to every event with +=, so calling it twice would make each handler run
        /// twice per event.
        /// </summary>
        private void SubscribeEvents()
        {

            dataLogIndividualSettingDlg.btnOK.Click += new EventHandler(btnOK_Click);

            dataLogIndividualSettingDlg.radioEnable.CheckedChanged += new EventHandler(radioLogFunctionEnable_Click);
            dataLogIndividualSettingDlg.radioDisable.CheckedChanged += new EventHandler(radioLogFunctionDisable_Click);
            dataLogIndividualSettingDlg.radioFixedPeriod.CheckedChanged += new EventHandler(radioFixedPeriod_CheckedChanged);
            dataLogIndividualSettingDlg.radioEventBit.CheckedChanged += new EventHandler(radioEventBit_CheckedChanged);
            dataLogIndividualSettingDlg.radioEventWord.CheckedChanged += new EventHandler(radioEventWord_CheckedChanged);

            dataLogIndividualSettingDlg.btnDevice.Click += new EventHandler(btnDevice_Click);

            dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.CheckedChanged += new EventHandler(chkBoxMonitorNoOfStoredData_Click);
            dataLogIndividualSettingDlg.btnMonitorNoOfStoredData.Click += new EventHandler(btnMonitorNoOfStoredData_Click);

            dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.CheckedChanged += new EventHandler(chkBoxReportWhenNoOFData_Click);
            dataLogIndividualSettingDlg.btnReportDevice1.Click += new EventHandler(btnReportDevice1_Click);

            dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.CheckedChanged += new EventHandler(chkBoxMonitorSpaceUsed_Click);
            dataLogIndividualSettingDlg.btnMonitorSpaceUsed.Click += new EventHandler(btnMonitorSpaceUsed_Click);

            dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.CheckedChanged += new EventHandler(chkBoxReportWhenSpaceUsed_Click);
            dataLogIndividualSettingDlg.btnReportDevice2.Click += new EventHandler(btnReportDevice2_Click);

            dataLogIndividualSettingDlg.chkBoxClearLogData.CheckedChanged += new EventHandler(chkBoxClearLogData_CheckedChanged);
            dataLogIndividualSettingDlg.btnClearLogData.Click += new EventHandler(btnClearLogData_Click);

            dataLogIndividualSettingDlg.chkBoxReadingStatus.CheckedChanged += new EventHandler(chkBoxReadingStatus_CheckedChanged);
            dataLogIndividualSettingDlg.btnReadingStatus.Click += new EventHandler(btnReadingStatus_Click);

            // The batch, real-time and both add-device-data checkboxes all share the single
            // handler CheckBox_CheckedChanged.
            dataLogIndividualSettingDlg.chkBoxBatch.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            dataLogIndividualSettingDlg.chkBoxAddDeviceData.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            dataLogIndividualSettingDlg.chkBoxRealTime.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);

            dataLogIndividualSettingDlg.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
            dataLogIndividualSettingDlg.btnFileNameDevice.Click += new EventHandler(btnFileNameDevice_Click);
            dataLogIndividualSettingDlg.btnRealTimeFileNameDevice.Click += new EventHandler(btnRealTimeFileNameDevice_Click);

            //Events for CSV File for CSV File Path for Batch/real-time settings
            dataLogIndividualSettingDlg.txtBatchFileName.TextChanged += new EventHandler(txtCSVFilePathForBatch_TextChanged);
            // A change to the batch timestamp choice, the stored path text, or the batch file name
            // box on the line above reruns CalculateDeviceAddressForBatch, so the warning label
            // follows each edit of those inputs.
            dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedValueChanged += new EventHandler(cmbAddTimeStampBatch_SelectedValueChanged);
            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.CheckedChanged += new EventHandler(chkStoreFilePathOfCsvFileForBatch_CheckedChanged);
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForBatch.Click += new EventHandler(btnStoreFilePathOfCsvFileForBatch_Click);
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.TextChanged += new EventHandler(txtStoreFilePathOfCsvFileForBatch_TextChanged);
            
            // txtRealTimeFileName.TextChanged gets this handler, TxtRealTimeFileName_TextChanged
            // further down, and Textbox_Changed on Linux series. Multicast handlers run in the
            // order they were added.
            dataLogIndividualSettingDlg.txtRealTimeFileName.TextChanged += new EventHandler(txtCSVFilePathForRealTime_TextChanged);
            dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedValueChanged += new EventHandler(cmbAddTimeStampRealTime_SelectedValueChanged);
            dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.CheckedChanged += new EventHandler(chkStoreFilePathOfCsvFileForRealTime_CheckedChanged);
            dataLogIndividualSettingDlg.btnStoreFilePathOfCsvFileForRealTime.Click += new EventHandler(btnStoreFilePathOfCsvFileForRealTime_Click);
            dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.TextChanged += new EventHandler(txtStoreFilePathOfCsvFileForRealTime_TextChanged);

            // Events
            dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.CheckedChanged += new EventHandler(chkSpecifyFileNameByValueOfDevice_CheckedChanged);
            // The batch and real-time specify-file-name checkboxes share one CheckedChanged
            // handler, and their two buttons below share one Click handler.
            dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.CheckedChanged += new EventHandler(chkSpecifyFileNameByValueOfDevice_CheckedChanged);

            dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.CheckedChanged += new EventHandler(chkMaximumOfFileNumberBatch_CheckedChanged);
            dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.CheckedChanged += new EventHandler(chkMaximumOfFileNumberRealTime_CheckedChanged);

            dataLogIndividualSettingDlg.chkRealTimeOutput.CheckedChanged += new EventHandler(chkRealTimeOutput_CheckedChanged);

            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Click += new EventHandler(btnSpecifyFileNameByValueOfDevice_Click);
            dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Click += new EventHandler(btnSpecifyFileNameByValueOfDevice_Click);
            dataLogIndividualSettingDlg.btnRealTimeOutput.Click += new EventHandler(btnRealTimeOutput_Click);

            // intInputCheckMaximumOfFileNumber_Leave is attached to every numeric input wired to
            // Leave in this method, including the time, threshold, text ID, value and end-number
            // inputs, not only the maximum file number fields.
            dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);

            dataLogIndividualSettingDlg.intInputTimeSec.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.intInputThreshold1.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.intInputThreshold2.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.intInputTextID.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.txtRealTimeFileName.TextChanged += TxtRealTimeFileName_TextChanged;
            dataLogIndividualSettingDlg.chkLineChartData.CheckedChanged += ChkLineChartData_CheckedChanged;

            // Textbox_Changed is attached to both file name boxes only for Linux series OI types.
            // The else branch removes it instead; removing a delegate that is not attached leaves
            // the event unchanged.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.TextChanged += new EventHandler(Textbox_Changed);
                dataLogIndividualSettingDlg.txtBatchFileName.TextChanged += new EventHandler(Textbox_Changed);
            }
            else
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.TextChanged -= new EventHandler(Textbox_Changed);
                dataLogIndividualSettingDlg.txtBatchFileName.TextChanged -= new EventHandler(Textbox_Changed);
            }

            // Tab captions are set by matching each tab's Name against four fixed names; only
            // tbItemData also gets a Click handler, and tabs with any other name keep their
            // existing text.
            foreach (TabItem tabItem in dataLogIndividualSettingDlg.m_tabControlDataLogSetting.Tabs)
            {
                if (tabItem.Name.Equals("tbItemData"))
                {
                    tabItem.Click += new EventHandler(tbItemData_Click);
                    tabItem.Text = XMLResourceManager.Default.GetMLString("WNV_DATA_50");
                }

                if (tabItem.Name.Equals("tbItemMemoryCardOutput"))
                {
                    tabItem.Text = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_OUTPUT_50");
                }

                if (tabItem.Name.Equals("tbItemGeneral"))
                {
                    tabItem.Text = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_GENERAL_TAB_50");
                }

                if (tabItem.Name.Equals("tbItemOptions"))
                {
                    tabItem.Text = XMLResourceManager.Default.GetMLString("WNV_SCREENPRPERTY_OPTIONS_TAB_50");
                }
            }

            dataLogIndividualSettingDlg.dataSettingsDataGridView.CellClick += new DataGridViewCellEventHandler(dataSettingsDataGridView_CellClick);
            dataLogIndividualSettingDlg.dataSettingsDataGridView.SelectionChanged += new EventHandler(dataSettingsDataGridView_SelectedIndexChanged);
            dataLogIndividualSettingDlg.dataSettingsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(dataSettingsDataGridView_CellDoubleClick);
            dataLogIndividualSettingDlg.nudTextId.Leave += new EventHandler(NudTextId_Leave);
            dataLogIndividualSettingDlg.txtText.Leave += new EventHandler(TxtText_Leave);
            dataLogIndividualSettingDlg.btnEdit.Click += new EventHandler(btnEdit_Click);
            dataLogIndividualSettingDlg.btnAdd.Click += new EventHandler(btnAdd_Click);
            dataLogIndividualSettingDlg.btnUp.Click += new System.EventHandler(btnUp_Click);
            dataLogIndividualSettingDlg.btnDown.Click += new System.EventHandler(btnDown_Click);
            dataLogIndividualSettingDlg.btnDelete.Click += new EventHandler(btnDelete_Click);
            dataLogIndividualSettingDlg.chkBoxUseTextManager.CheckedChanged += new EventHandler(chkBoxUseTextManager_CheckedChanged);
            dataLogIndividualSettingDlg.btnTextManager.Click += new EventHandler(btnTextID_Click);
            dataLogIndividualSettingDlg.intInputTextID.ValueChanged += new EventHandler(intInputTextID_ValueChanged);
            dataLogIndividualSettingDlg.chkLable.CheckedChanged += new EventHandler(chkLableAndSamplingTime_CheckedChanged);
            dataLogIndividualSettingDlg.chkSamplingTime.CheckedChanged += new EventHandler(chkLableAndSamplingTime_CheckedChanged);
            dataLogIndividualSettingDlg.txtChannelName.TextChanged += new EventHandler(txtChannelName_TextChanged);
            dataLogIndividualSettingDlg.chkWebpage.CheckedChanged += new EventHandler(chkWebpage_CheckedChanged);

            dataLogIndividualSettingDlg.chkBoxCopyDataLogData.CheckedChanged += new EventHandler(chkBoxCopyDataLogData_Click);
            dataLogIndividualSettingDlg.btnDestinationDevice.Click += new EventHandler(btnDestinationDevice_Click);

            dataLogIndividualSettingDlg.radioNewestData.CheckedChanged += new EventHandler(radioData_Click);
            dataLogIndividualSettingDlg.radioOldestData.CheckedChanged += new EventHandler(radioData_Click);
            dataLogIndividualSettingDlg.radioSpecifyByValue.CheckedChanged += new EventHandler(radioSpecifyByValue_Click);
            dataLogIndividualSettingDlg.btnSpecifyByValue.Click += new EventHandler(btnSpecifyByValue_Click);

            dataLogIndividualSettingDlg.radioValue.CheckedChanged += new EventHandler(radioValue_Click);
            dataLogIndividualSettingDlg.radioDevice.CheckedChanged += new EventHandler(radioDevice_Click);
            dataLogIndividualSettingDlg.btnDevice_NumberOfData.Click += new EventHandler(btnDevice_NumberOfData_Click);

            dataLogIndividualSettingDlg.chkBoxSamplingTime.CheckedChanged += new EventHandler(chkBoxSamplingTime_Click);
            dataLogIndividualSettingDlg.chkBoxValueOfDevice.CheckedChanged += new EventHandler(chkBoxValueOfDevice_Click);

            dataLogIndividualSettingDlg.radioValue_TargetData.CheckedChanged += new EventHandler(radioValue_TargetData_Click);
            dataLogIndividualSettingDlg.radioDevice_TargetData.CheckedChanged += new EventHandler(radioDevice_TargetData_Click);
            dataLogIndividualSettingDlg.btnStartNo.Click += new EventHandler(btnStartNo_Click);
            dataLogIndividualSettingDlg.btnEndNo.Click += new EventHandler(btnEndNo_Click);

            dataLogIndividualSettingDlg.radioAlways.CheckedChanged += new EventHandler(radioAlways_Click);
            dataLogIndividualSettingDlg.radioDevice_TriggerCondition.CheckedChanged += new EventHandler(radioDevice_TriggerCondition_Click);
            dataLogIndividualSettingDlg.btnDevice_TriggerCondition.Click += new EventHandler(btnDevice_TriggerCondition_Click);

            dataLogIndividualSettingDlg.intInputValue.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
            dataLogIndividualSettingDlg.intInputEndNo.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
        }

        /// <summary>
        /// A change to the batch path text recomputes the warning label. Any exception is logged as
        /// a developer error and not rethrown, so it does not escape the UI event.
        /// </summary>
        private void txtStoreFilePathOfCsvFileForBatch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateDeviceAddressForBatch();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Same recompute-and-log pattern, triggered when a different batch timestamp is selected,
        /// because the timestamp index is one of the validation inputs.
        /// </summary>
        private void cmbAddTimeStampBatch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateDeviceAddressForBatch();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Same recompute-and-log pattern, triggered by edits to the batch file name text.
        /// </summary>
        private void txtCSVFilePathForBatch_TextChanged(object sender, EventArgs e)
        {            
            try
            {
                CalculateDeviceAddressForBatch();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Gathers the current batch file name, the specify-by-device flag, the add-device-data
        /// flag, the timestamp index and the stored path, and passes them to
        /// MainForm.Instance.IsStoreCSVFilePathTextVaild. Its boolean result is not used; only the
        /// out message matters. The message replaces the label text on every call, so an empty
        /// message clears any earlier warning.
        /// </summary>
        private void CalculateDeviceAddressForBatch()
        {
            String sCSVFileDeviceAddressWarningMessage = string.Empty;
            string csvFileName = dataLogIndividualSettingDlg.txtBatchFileName.Text;
            bool specifyFilNameByValueOfDeviceChecked = dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            bool addDeviceData = dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked;            
            // SelectedIndex is -1 when nothing is selected, and that value is passed through
            // unchanged.
            int timeStampIndex = dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedIndex;
            string filePath = dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Text;

            MainForm.Instance.IsStoreCSVFilePathTextVaild(csvFileName, specifyFilNameByValueOfDeviceChecked, addDeviceData, timeStampIndex, filePath, out sCSVFileDeviceAddressWarningMessage);
            // IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch later searches this label for
            // the out-of-range text, so the wording of the message is part of the validation.
            dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForBatch.Text = sCSVFileDeviceAddressWarningMessage;
        }

        /// <summary>
        /// Runs the final check on the batch CSV path device. It returns true without checking when
        /// the option is disabled or unchecked. Otherwise ValidateDevice runs first, and the
        /// warning label is inspected only if that passes, so the result depends on
        /// CalculateDeviceAddressForBatch having run since the last edit.
        /// </summary>
        private bool IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch()
        {
            bool validDeviceAddress = true;

            if (dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Enabled)
            {
                if (dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked)
                {
                    validDeviceAddress = ValidateDevice(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch, 1, "WORD_RW", false);

                    // The match is a substring search for the localized out-of-range text, so it
                    // succeeds only when the label was filled in the same UI language that is
                    // active now.
                    if (validDeviceAddress && dataLogIndividualSettingDlg.lblStoreFilePathOfCsvFileForBatch.Text.Contains(XMLResourceManager.Default.GetMLString("WNV_COMMON_OUT_OF_RANGE_50")))
                    {
                        validDeviceAddress = false;
                        // Before showing the error, the dialog switches to tab index 1 and focuses
                        // the path box so the user lands on that field; the method then returns
                        // false.
                        dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = 1;
                        dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Focus();
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            return validDeviceAddress;
        }

        #endregion
    }
}
