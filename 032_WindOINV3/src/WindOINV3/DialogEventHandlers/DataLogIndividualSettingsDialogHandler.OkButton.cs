/*
 * Copies the per-channel data-log settings from the dialog's controls into channelDataCDC, then
 * closes the dialog with DialogResult.OK. When logging is enabled it runs ValidateControls and
 * stops if that fails, then calls SetDeviceAddressVelusFromCDCToTextBox. After that it writes the
 * basic, sampling, monitoring, batch, real-time, data-to-log and copy-to-device settings in that
 * order. Each device address is first passed as typed to
 * WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice and then stored in the form returned by
 * NV3HelperFunctions.GetDeviceAddressForCDCValues. When logging is disabled, the channel object is
 * replaced by a new one that keeps only its Id, number and name.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.TagManager;
using System.Linq;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// OK button handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The try covers every step, including Close. If any conversion or call throws, the
            // fields assigned before it stay changed on channelDataCDC, DialogResult is not set,
            // and the dialog stays open.
            try
            {
                // The Enable radio button picks between the two branches. One fills in every
                // setting from the controls; the other discards them all.
                if (dataLogIndividualSettingDlg.radioEnable.Checked)
                {
                    //Validate all controls
                    if (!ValidateControls())
                    {
                        // Validation runs before anything is written. A failure leaves
                        // channelDataCDC untouched and the dialog open, because neither
                        // DialogResult nor Close is reached.
                        return;
                    }
                    // This call comes after validation and before any text box is read. Whatever
                    // it puts into the dialog is therefore what every read below sees.
                    SetDeviceAddressVelusFromCDCToTextBox();

                    //Set all basic information: numer, tag and valid 
                    channelDataCDC.ChannelNo = Convert.ToInt32(dataLogIndividualSettingDlg.lblChannelNoGeneral.Text);
                    // Inside this branch radioEnable is known to be checked, so this expression
                    // always yields Enabled here.
                    channelDataCDC.LogFunction = dataLogIndividualSettingDlg.radioEnable.Checked ? eEnableStatus.Enabled : eEnableStatus.Disabled;

                    channelDataCDC.ChannelName = dataLogIndividualSettingDlg.txtChannelName.Text;

                    //Sampling method
                    if (dataLogIndividualSettingDlg.radioFixedPeriod.Checked)
                    {
                        // The sampling radio buttons are tested in order: fixed period first, then
                        // event by bit device.
                        channelDataCDC.SamplingMethod = eSamplingMethod.E_FIXED_PERIOD;
                    }
                    else if (dataLogIndividualSettingDlg.radioEventBit.Checked)
                    {
                        channelDataCDC.SamplingMethod = eSamplingMethod.EventByBitDevice;
                    }
                    else
                    {
                        // Any state that is neither fixed period nor bit event falls through to
                        // word-device sampling, including the case where no sampling radio button
                        // is checked.
                        channelDataCDC.SamplingMethod = eSamplingMethod.EventByWordDevice;
                    }

                    //Data size
                    if (dataLogIndividualSettingDlg.radioEventWord.Checked)
                    {
                        // The data size combo only counts for word-event sampling. Index 0 maps to
                        // Size_2Byte, and every other index, including -1 for no selection, maps
                        // to Size_10Byte.
                        if (dataLogIndividualSettingDlg.cbDataSizeTwo.SelectedIndex == 0)
                        {
                            channelDataCDC.DataSizeTwo = eDataSize.Size_2Byte;
                        }
                        else
                        {
                            channelDataCDC.DataSizeTwo = eDataSize.Size_10Byte;
                        }
                    }
                    else
                    {
                        // For fixed-period or bit-event sampling the size is forced back to
                        // Size_2Byte, so a 10-byte choice saved earlier does not carry over.
                        channelDataCDC.DataSizeTwo = eDataSize.Size_2Byte;
                    }

                    //Fixed period
                    channelDataCDC.Time = dataLogIndividualSettingDlg.intInputTimeSec.Value;
                    // The device text is registered with WNVManager before it is converted. Both
                    // calls get the same raw text box string, and only the converted result is
                    // stored.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDevice.Text);
                    channelDataCDC.DeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice.Text);

                    //Monitor No. of stored data
                    channelDataCDC.MonitorNoOfStoredData = dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    // Like the other monitor and report devices in this block, the device is
                    // registered and stored whether or not its checkbox is ticked. The check state
                    // is kept in its own field.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Text);
                    channelDataCDC.MonitorNoOfStoredDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Text);

                    //Report when No. of stored data areaches threshold value
                    channelDataCDC.ReportWhenNumberOfStoredData = dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    // The first threshold is stored as entered even when reporting is off. The
                    // space-used threshold below is different: it is zeroed in that case.
                    channelDataCDC.ReportWhenNoOfStoredDataThreshold = dataLogIndividualSettingDlg.intInputThreshold1.Value;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxReportDevice1.Text);
                    channelDataCDC.ReportWhenNumberOfStoredDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxReportDevice1.Text);

                    //Monitor space used
                    channelDataCDC.MonitorSpaceUsed = dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Text);
                    channelDataCDC.MonitorSpaceUsedDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Text);

                    //Report when space used reaches threshold value
                    channelDataCDC.ReportWhenSpaceUsed = dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    // When the space-used report is unchecked, the threshold is saved as 0 instead
                    // of the control's value. When it is checked, intInputThreshold2 is copied.
                    if (channelDataCDC.ReportWhenSpaceUsed == eCheckState.E_UNCHECKED)
                    {
                        channelDataCDC.ReportSpaceUsedThreshold = 0;
                    }
                    else
                    {
                        channelDataCDC.ReportSpaceUsedThreshold = dataLogIndividualSettingDlg.intInputThreshold2.Value;
                    }
                    // The report device for space used is still registered and stored when the
                    // report itself is unchecked. Only the threshold above depends on the
                    // checkbox.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxReportDevice2.Text);
                    channelDataCDC.ReportWhenSpaceUsedDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxReportDevice2.Text);

                    //Clear Data Log data
                    channelDataCDC.ClearLogDataCheckState = dataLogIndividualSettingDlg.chkBoxClearLogData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtClearLogData.Text);
                    // The clear-log device and the reading-status device below follow the same
                    // rule: the check state and the converted device address are written
                    // independently.
                    channelDataCDC.ClearLogDataDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtClearLogData.Text);

                    //Reading status
                    channelDataCDC.ReadingStatusCheckState = dataLogIndividualSettingDlg.chkBoxReadingStatus.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtReadingStatus.Text);
                    channelDataCDC.ReadingStatusDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtReadingStatus.Text);

                    #region Batch

                    // With Batch ticked, every batch setting comes from the controls. With it
                    // unticked, the else branch resets each batch field to a fixed default.
                    if (dataLogIndividualSettingDlg.chkBoxBatch.Checked)
                    {
                        channelDataCDC.Batch = eCheckState.E_CHECKED;

                        //Trigger Device
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxTriggerDevice.Text);
                        // The trigger device is only registered and stored while batch output is
                        // on. It is cleared to an empty string when batch is off.
                        channelDataCDC.BatchTriggerDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxTriggerDevice.Text);

                        //File name
                        channelDataCDC.BatchFileName = dataLogIndividualSettingDlg.txtBatchFileName.Text;

                        //Specify File Name by Value of Device
                        if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked)
                        {
                            // The file-name device is registered and saved only when this option
                            // is ticked.
                            channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
                            channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
                        }
                        else
                        {
                            // Unticking this option clears only its check state. The device name
                            // saved by an earlier OK is left in
                            // SpecifyFileNamebyValueOfDeviceBatch.
                            channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_UNCHECKED;
                        }

                        //Maximum No. of Generated Files
                        channelDataCDC.CheckMaximumOfFileNumberBatch = (eCheckState)dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.CheckState;
                        // The check state above is a numeric cast from the WinForms CheckState
                        // (Unchecked 0, Checked 1, Indeterminate 2), so eCheckState receives that
                        // raw number. The maximum file count is stored whether or not the box is
                        // ticked.
                        channelDataCDC.MaximumOfFileNumberBatch = dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value;


                        //Add Device Data to File Name
                        if (dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked)
                        {
                            // When device data is added to the file name, that device is
                            // registered and converted. The else branch clears it, so no stale
                            // device remains.
                            channelDataCDC.CheckAddDeviceDataToFileNameBatch = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxFileNameDevice.Text);
                            channelDataCDC.FileNameDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxFileNameDevice.Text);
                        }
                        else
                        {
                            channelDataCDC.CheckAddDeviceDataToFileNameBatch = eCheckState.E_UNCHECKED;
                            channelDataCDC.FileNameDeviceBatch = string.Empty;
                        }

                        //Store File Path of CSV file
                        if (dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForBatch.Checked)
                        {
                            // The CSV file-path device follows the same rule: it is stored only
                            // when ticked and set to an empty string otherwise.
                            channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Text);
                            channelDataCDC.StoreFilePathOfCsvFileForBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch.Text);
                        }
                        else
                        {
                            channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState = eCheckState.E_UNCHECKED;
                            channelDataCDC.StoreFilePathOfCsvFileForBatch = string.Empty;
                        }

                        //-Add Date/Time to File Name
                        channelDataCDC.TimestampBatch = Helper.GetTimeStamp(dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedIndex);
                    }
                    else
                    {
                        // With batch off, every batch check state and device field is cleared, and
                        // the count is set to 0. That way a later re-enable starts from defaults
                        // rather than from earlier input.
                        channelDataCDC.Batch = eCheckState.E_UNCHECKED;

                        channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckMaximumOfFileNumberBatch = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckAddDeviceDataToFileNameBatch = eCheckState.E_UNCHECKED;

                        channelDataCDC.BatchTriggerDeviceName = string.Empty;
                        channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch = string.Empty;
                        channelDataCDC.FileNameDeviceBatch = string.Empty;
                        //FileName = LOGx, x is reserved
                        channelDataCDC.BatchFileName = "LOGO" + string.Format("{0:D2}", channelDataCDC.ChannelNo);
                        channelDataCDC.MaximumOfFileNumberBatch = 0;
                        channelDataCDC.StoreFilePathOfCsvFileForBatch = string.Empty;
                        channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState = eCheckState.E_UNCHECKED;

                        // The timestamp is reset to what Helper.GetTimeStamp returns for index 0,
                        // the same value it gives for the first entry of the timestamp combo.
                        channelDataCDC.TimestampBatch = Helper.GetTimeStamp(0);
                    }
                    #endregion

                    #region Real-time

                    // Real-time output mirrors the batch block. Ticked, the settings come from the
                    // controls; unticked, each real-time field is reset to a default.
                    if (dataLogIndividualSettingDlg.chkBoxRealTime.Checked)
                    {
                        channelDataCDC.RealTime = eCheckState.E_CHECKED;

                        //File Name
                        channelDataCDC.RealTimeFileName = dataLogIndividualSettingDlg.txtRealTimeFileName.Text;

                        //Specify File Name by Value of Device
                        if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked)
                        {
                            // The real-time file-name device is registered and stored only while
                            // this option is ticked.
                            channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
                            channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
                        }
                        else
                        {
                            // As with batch, unticking this clears only the check state, not the
                            // device name saved earlier.
                            channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_UNCHECKED;
                        }

                        //Maximum No. of Generated Files
                        channelDataCDC.CheckMaximumOfFileNumberRealTime = (eCheckState)dataLogIndividualSettingDlg.chkMaximumOfFileNumberRealTime.CheckState;
                        // The real-time maximum check state above is also copied by numeric cast
                        // from CheckState. The count is stored whether or not that box is ticked.
                        channelDataCDC.MaximumOfFileNumberRealTime = dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value;

                        //Real-time Output
                        if (dataLogIndividualSettingDlg.chkRealTimeOutput.Checked)
                        {
                            // The real-time output device is saved only when this option is
                            // ticked. When it is unticked, the previously saved device name is
                            // kept.
                            channelDataCDC.CheckRealTimeOutput = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtRealTimeOutput.Text);
                            channelDataCDC.RealTimeOutputDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtRealTimeOutput.Text);
                        }
                        else
                        {
                            channelDataCDC.CheckRealTimeOutput = eCheckState.E_UNCHECKED;
                        }

                        //Add Device Data to File Name
                        if (dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked)
                        {
                            // The file-name device for real-time output is cleared to an empty
                            // string when this option is unticked, unlike the two options above.
                            channelDataCDC.CheckAddDeviceDataToFileNameRealTime = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Text);
                            channelDataCDC.FileNameDevicerealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Text);
                        }
                        else
                        {
                            channelDataCDC.CheckAddDeviceDataToFileNameRealTime = eCheckState.E_UNCHECKED;
                            channelDataCDC.FileNameDevicerealTime = string.Empty;
                        }

                        //-Add Date/Time to File Name
                        channelDataCDC.TimeStampRealTime = Helper.GetTimeStamp(dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex);

                        //Generate Linechart data
                        channelDataCDC.CheckGenerateLinechartData = dataLogIndividualSettingDlg.chkLineChartData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                        //Store File Path of CSV file
                        if (dataLogIndividualSettingDlg.chkStoreFilePathOfCsvFileForRealTime.Checked)
                        {
                            // The CSV file-path device for real-time output is stored when ticked
                            // and set to an empty string when unticked.
                            channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState = eCheckState.E_CHECKED;
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Text);
                            channelDataCDC.StoreFilePathOfCsvFileForRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime.Text);
                        }
                        else
                        {
                            channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState = eCheckState.E_UNCHECKED;
                            channelDataCDC.StoreFilePathOfCsvFileForRealTime = string.Empty;
                        }
                    }
                    else
                    {
                        // With real-time output off, every real-time check state is cleared, every
                        // device name is emptied, the count is set to 0 and the timestamp goes
                        // back to its default.
                        channelDataCDC.RealTime = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckMaximumOfFileNumberRealTime = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckRealTimeOutput = eCheckState.E_UNCHECKED;
                        channelDataCDC.CheckAddDeviceDataToFileNameRealTime = eCheckState.E_UNCHECKED;
                        //FileName = LOGA + zz (OCDC)/FileName = LOGA + x + y (CCDC)
                        channelDataCDC.RealTimeFileName = "LOGA" + string.Format("{0:D2}", channelDataCDC.ChannelNo);
                        channelDataCDC.FileNameDevicerealTime = string.Empty;
                        channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = string.Empty;
                        channelDataCDC.RealTimeOutputDevice = string.Empty;
                        channelDataCDC.FileNameDevicerealTime = string.Empty;
                        channelDataCDC.MaximumOfFileNumberRealTime = 0;
                        // This is the same index-0 default used for the batch timestamp.
                        channelDataCDC.TimeStampRealTime = Helper.GetTimeStamp(0);
                        channelDataCDC.CheckGenerateLinechartData = eCheckState.E_UNCHECKED;
                        channelDataCDC.StoreFilePathOfCsvFileForRealTime = string.Empty;
                        channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState = eCheckState.E_UNCHECKED;
                    }
                    #endregion

                    #region Data to be logged

                    // The word count is produced by GetValueForTotalWords from this partial class,
                    // not read directly from a control.
                    channelDataCDC.Words = GetValueForTotalWords();

                    if (dataLogIndividualSettingDlg.chkWebpage.Checked)
                    {
                        // The webpage option also forces the header, label and sampling-time flags
                        // on below, whatever their own checkboxes show.
                        channelDataCDC.DisplayOutputDataInWebPageEditorCheckState = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        channelDataCDC.DisplayOutputDataInWebPageEditorCheckState = eCheckState.E_UNCHECKED;
                    }

                    //Title text
                    if (!dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
                    {
                        // Only one title source is written, chosen by the Text Manager checkbox.
                        // The other field keeps its saved value.
                        channelDataCDC.TitleString = dataLogIndividualSettingDlg.txtBoxTitle.Text;
                    }
                    else
                    {
                        // The text ID goes through Convert.ToUInt64, so a negative value from the
                        // input control throws OverflowException. That exception is caught below
                        // and leaves the dialog open.
                        channelDataCDC.TitleTextID = Convert.ToUInt64(dataLogIndividualSettingDlg.intInputTextID.Value);
                    }

                    //Use Text Manager
                    if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
                    {
                        channelDataCDC.UseTextManager = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        channelDataCDC.UseTextManager = eCheckState.E_UNCHECKED;
                    }

                    //Header
                    if (dataLogIndividualSettingDlg.chkHeader.Checked || dataLogIndividualSettingDlg.chkWebpage.Checked)
                    {
                        // The header is saved as checked when either its own box or the webpage
                        // box is ticked. For example, Header unticked with Webpage ticked still
                        // stores E_CHECKED.
                        channelDataCDC.Header = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        channelDataCDC.Header = eCheckState.E_UNCHECKED;
                    }

                    //Label
                    if (dataLogIndividualSettingDlg.chkLable.Checked || dataLogIndividualSettingDlg.chkWebpage.Checked)
                    {
                        // The label follows the same rule: it is forced on by the webpage option.
                        channelDataCDC.Label = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        channelDataCDC.Label = eCheckState.E_UNCHECKED;
                    }

                    //Sampling time
                    if (dataLogIndividualSettingDlg.chkSamplingTime.Checked || dataLogIndividualSettingDlg.chkWebpage.Checked)
                    {
                        // The sampling-time flag for logged data is also forced on by the webpage
                        // option. It is a different control from chkBoxSamplingTime in the copy
                        // section.
                        channelDataCDC.SamplingTime = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        channelDataCDC.SamplingTime = eCheckState.E_UNCHECKED;
                    }

                    #endregion
                    #region Copy Data Log Data to Device
                    //Copy Data Log Data to Device
                    channelDataCDC.CopyDataLogData = dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    // The destination device is registered and stored whether or not copying is
                    // ticked.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text);
                    channelDataCDC.DestinationDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text);

                    //Select from
                    if (dataLogIndividualSettingDlg.radioNewestData.Checked)
                    {
                        // The starting-point radio buttons are tested in turn. If none is checked,
                        // CopyStartingPointMode keeps its previous value.
                        channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.NewestData;
                    }
                    else if (dataLogIndividualSettingDlg.radioOldestData.Checked)
                    {
                        channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.OldestData;
                    }
                    else if (dataLogIndividualSettingDlg.radioSpecifyByValue.Checked)
                    {
                        // Only the specify-by-value mode registers and stores a device for the
                        // starting point. The other two modes leave SpecifyValueByDeviceName as it
                        // was.
                        channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.SpecifyByValueOfDevice;

                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text);
                        channelDataCDC.SpecifyValueByDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text);
                    }

                    //Range
                    if (dataLogIndividualSettingDlg.radioValue.Checked)
                    {
                        // A fixed range stores the numeric count. A device range stores a device
                        // name instead, and the field for the unselected kind is not changed.
                        channelDataCDC.NumberOfData = eCopyRangeValue.E_COPY_RANGE_VALUE;
                        channelDataCDC.NumberOfDataValue = dataLogIndividualSettingDlg.intInputValue.Value;
                    }
                    else if (dataLogIndividualSettingDlg.radioDevice.Checked)
                    {
                        channelDataCDC.NumberOfData = eCopyRangeValue.DeviceValue;
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text);
                        channelDataCDC.NumberOfDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text);
                    }

                    //Order of stored data
                    if (dataLogIndividualSettingDlg.radioNewestToOldest.Checked)
                    {
                        // If neither order radio button is checked, StoredOrderOfData is left
                        // unchanged.
                        channelDataCDC.StoredOrderOfData = eOrderData.NewestToOldest;
                    }
                    else if (dataLogIndividualSettingDlg.radioOldestToNewest.Checked)
                    {
                        channelDataCDC.StoredOrderOfData = eOrderData.OldestToNewest;
                    }

                    //Sampling time
                    channelDataCDC.SamplyingTime = dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    //Value of device
                    channelDataCDC.ValueOfDevice = dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    //Target
                    if (dataLogIndividualSettingDlg.radioValue_TargetData.Checked)
                    {
                        // When the copy includes sampling time (chkBoxSamplingTime), the start
                        // number is fixed at 1 and the user's start value is ignored. Otherwise
                        // the start is taken from intInputStartNo.
                        channelDataCDC.TargetDataDataNo = eCopyDataValue.E_COPY_DATA_VALUE;

                        if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked)
                        {
                            channelDataCDC.TargetDataStartNoValue = 1;
                        }
                        else
                        {
                            channelDataCDC.TargetDataStartNoValue = dataLogIndividualSettingDlg.intInputStartNo.Value;
                        }

                        // The end number is always taken from its control in value mode, whatever
                        // the sampling-time setting.
                        channelDataCDC.TargetDataEndNoValue = dataLogIndividualSettingDlg.intInputEndNo.Value;
                    }
                    else if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked)
                    {
                        // In device mode the start comes from a device only when sampling time is
                        // not copied. With sampling time copied, the start value is fixed at 1 and
                        // the start device name is cleared.
                        channelDataCDC.TargetDataDataNo = eCopyDataValue.E_COPY_DATA_DEVICE;

                        if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked)
                        {
                            channelDataCDC.TargetDataStartNoValue = 1;
                            channelDataCDC.TargetDataStartNoDeviceName = string.Empty;
                        }
                        else
                        {
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxStartNo.Text);
                            // The start device is registered and converted the same way as every
                            // other device field.
                            channelDataCDC.TargetDataStartNoDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxStartNo.Text);
                        }

                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxEndNo.Text);
                        // The end device is always registered and stored in device mode.
                        channelDataCDC.TargetDataEndNoDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxEndNo.Text);
                    }

                    //Trigger condition
                    if (dataLogIndividualSettingDlg.radioAlways.Checked)
                    {
                        // If neither trigger radio button is checked, the trigger condition keeps
                        // its previous value. Only the device-state trigger stores a device.
                        channelDataCDC.CopyTriggerConditionValue = eCopyTriggerCondition.E_TRIGER_ALWAYS;
                    }
                    else if (dataLogIndividualSettingDlg.radioDevice_TriggerCondition.Checked)
                    {
                        channelDataCDC.CopyTriggerConditionValue = eCopyTriggerCondition.DeviceStateChanged;
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text);
                        channelDataCDC.TriggerConditionDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text);
                    }
                    #endregion

                    // This flag is set last, so it is only true once every assignment above has
                    // succeeded. It is not set on the disabled path.
                    channelDataCDC.IsUpdateDataLogDisplay = true;
                }
                else
                {
                    // A disabled channel is replaced with a fresh ChannelDataCDC so no earlier
                    // settings survive; only the number, Id and name are carried over, and they
                    // must be read before the field is reassigned.
                    var channelNo = channelDataCDC.ChannelNo;
                    string channelName = channelDataCDC.ChannelName;
                    // Reassigning the field leaves the old ChannelDataCDC instance unchanged. Only
                    // the object now held in channelDataCDC carries the reset settings.
                    channelDataCDC = new ChannelDataCDC() { Id = channelDataCDC.Id };
                    channelDataCDC.ChannelNo = channelNo;
                    channelDataCDC.ChannelName = channelName;
                }
                // Both branches reach this point. A failed validation or an exception does not, so
                // DialogResult.OK is only set after the channel data has been fully written or
                // reset.
                dataLogIndividualSettingDlg.DialogResult = DialogResult.OK;
                dataLogIndividualSettingDlg.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The dialog stays open, and
                // DialogResult keeps whatever value it had before.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

    }
}
