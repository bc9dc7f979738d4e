/*
 * Checks the data log individual settings dialog before it is accepted, copies the Option page
 * choices into channelDataCDC, and handles the dialog's device browse buttons and check box
 * events. ValidateControls runs its checks in a fixed order: the trigger and monitor devices, then
 * the Batch and Real Time devices and file names, the total word capacity, the web page row count,
 * the sampling time and value of device rule, the start and end numbers, and finally the Option
 * tab devices. A failed check usually selects the tab that holds the bad input, focuses the
 * control and shows a message box before false is returned.
 * ValidateAndAssignDataToCDCForOptionPage writes only while radioEnable is checked. Every method
 * reads and writes the shared dataLogIndividualSettingDlg and channelDataCDC fields.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using Data.Core;
using DevComponents.Editors;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Dialog event handler for data log individual settings dialog
    /// </summary>
    public partial class DataLogIndividualSettingsDialogHandler
    {
        #region Private Methods
        /// <summary>
        /// To validate and assign data to channel data cdc for option page
        /// </summary>
        private void ValidateAndAssignDataToCDCForOptionPage()
        {
            // When radioEnable is unchecked nothing is written, so channelDataCDC keeps whatever
            // Option values it already held.
            if (dataLogIndividualSettingDlg.radioEnable.Checked == true)
            {
                // Copy Logged Data at Batch Trigger radio button check and assign value
                if (dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked == true)
                {
                    // Each check box is stored as an eCheckState value rather than a bool. The
                    // same mapping is used for sampling time and value of device further down.
                    channelDataCDC.CopyDataLogData = eCheckState.E_CHECKED;
                }
                else
                {
                    channelDataCDC.CopyDataLogData = eCheckState.E_UNCHECKED;
                }

                // Destination text box
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text);
                // Each device text box goes through the same two steps: the raw text is first
                // passed to CheckAndAddNewSymbolForDisplayDevice, and then
                // GetDeviceAddressForCDCValues converts it into the value stored on
                // channelDataCDC.
                channelDataCDC.DestinationDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text);

                // Copy Starting position radio button checked/unchecked
                if (dataLogIndividualSettingDlg.radioNewestData.Checked == true)
                {
                    // Newest radio button checked
                    channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.NewestData;
                }
                else if (dataLogIndividualSettingDlg.radioOldestData.Checked == true)
                {
                    // Oldest radio button checked
                    channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.OldestData;
                }
                else if (dataLogIndividualSettingDlg.radioSpecifyByValue.Checked == true)
                {
                    // Specify by value radio button checked
                    channelDataCDC.CopyStartingPointMode = eCopyStartingPoint.SpecifyByValue;

                    // The specify-by-value device is read only in this branch. If none of the
                    // three starting point radios is checked, CopyStartingPointMode and
                    // SpecifyValueByDeviceName keep their earlier values.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text);
                    channelDataCDC.SpecifyValueByDeviceName =
                       NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text);
                }

                // Number of data radio button check/unchecked
                if (dataLogIndividualSettingDlg.radioValue.Checked == true)
                {
                    // Number of data Value radio button checked
                    channelDataCDC.NumberOfData = eCopyRangeValue.E_COPY_RANGE_VALUE;
                    // Only the field that belongs to the chosen mode is written. Choosing Value
                    // leaves NumberOfDataDeviceName as it was, and choosing Device leaves
                    // NumberOfDataValue as it was.
                    channelDataCDC.NumberOfDataValue = dataLogIndividualSettingDlg.intInputValue.Value;
                }
                else if (dataLogIndividualSettingDlg.radioDevice.Checked == true)
                {
                    // Number of data Device radio button checked
                    channelDataCDC.NumberOfData = eCopyRangeValue.Device;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text);
                    channelDataCDC.NumberOfDataDeviceName =
                       NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text);
                }


                // Stored radio button checked/unchecked
                if (dataLogIndividualSettingDlg.radioNewestToOldest.Checked == true)
                {
                    // NewestToOldest Check radio button checked
                    channelDataCDC.StoredOrderOfData = eOrderData.NewestToOldest;
                }
                else if (dataLogIndividualSettingDlg.radioOldestToNewest.Checked == true)
                {
                    // OldestToNewest radio button checked
                    channelDataCDC.StoredOrderOfData = eOrderData.OldestToNewest;
                }

                // Sampling time checkbox check/uncheck
                if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == true)
                {
                    // The property name is spelled SamplyingTime on channelDataCDC, and it must be
                    // used exactly as written.
                    channelDataCDC.SamplyingTime = eCheckState.E_CHECKED;
                }
                else
                {
                    channelDataCDC.SamplyingTime = eCheckState.E_UNCHECKED;
                }

                // Value of device checkbox check/uncheck
                if (dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked == true)
                {
                    // Either this check box or sampling time must be checked for ValidateControls
                    // to pass. That check does not run here, so this method can store both as
                    // unchecked.
                    channelDataCDC.ValueOfDevice = eCheckState.E_CHECKED;
                }
                else
                {
                    channelDataCDC.ValueOfDevice = eCheckState.E_UNCHECKED;
                }


                // Target data, value device radio button check/unchecked
                if (dataLogIndividualSettingDlg.radioValue_TargetData.Checked == true)
                {
                    // Value radio button checked
                    channelDataCDC.TargetDataDataNo = eCopyDataValue.E_COPY_DATA_VALUE;

                    // if sampling time alone checked then reset values to particular
                    // property fields
                    if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == true)
                    {
                        // reset property values for starting no. on sampling time
                        channelDataCDC.TargetDataStartNoValue = 1;
                    }
                    else
                    {
                        // normal settings just sampling time and value of device
                        // unchecked
                        channelDataCDC.TargetDataStartNoValue = dataLogIndividualSettingDlg.intInputStartNo.Value;
                    }

                    // When sampling time is checked, the start number is forced to 1 above and
                    // intInputStartNo is ignored. The end number is always read from
                    // intInputEndNo. For example, with sampling time checked, a start of 4 and an
                    // end of 9, the stored values are 1 and 9.
                    channelDataCDC.TargetDataEndNoValue = dataLogIndividualSettingDlg.intInputEndNo.Value;
                }
                else if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked == true)
                {
                    // Device radio button checked
                    channelDataCDC.TargetDataDataNo = eCopyDataValue.E_COPY_DATA_DEVICE;

                    // if sampling time alone checked then reset values to particular
                    // property fields
                    if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == true)
                    {
                        // reset property values for starting no. on sampling time
                        channelDataCDC.TargetDataStartNoValue = 1;
                        // With sampling time checked in Device mode, the start value is reset to 1
                        // and the start device name is cleared. txtBoxStartNo is then neither
                        // registered nor converted.
                        channelDataCDC.TargetDataStartNoDeviceName = string.Empty;
                    }
                    else
                    {
                        // normal settings just sampling time and value of device
                        // unchecked
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxStartNo.Text);
                        // This is reached only when sampling time is unchecked, so the start
                        // number comes from a device rather than from the fixed value 1.
                        channelDataCDC.TargetDataStartNoDeviceName =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxStartNo.Text);
                    }

                    // The end device is registered and converted in Device mode whatever the
                    // sampling time setting is, just as the end value is always read in Value
                    // mode.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxEndNo.Text);
                    channelDataCDC.TargetDataEndNoDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxEndNo.Text);
                }

                // Copy Condion group box check/unchecked
                if (dataLogIndividualSettingDlg.radioAlways.Checked == true)
                {
                    // Always radio button checked
                    channelDataCDC.CopyTriggerConditionValue = eCopyTriggerCondition.E_TRIGER_ALWAYS;
                }
                else if (dataLogIndividualSettingDlg.radioDevice_TriggerCondition.Checked == true)
                {
                    // Device radio button condition checked
                    channelDataCDC.CopyTriggerConditionValue = eCopyTriggerCondition.E_TRIGER_DEVICE;
                    // The trigger device is stored only for the Device condition. Choosing Always
                    // leaves TriggerConditionDeviceName unchanged.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text);
                    channelDataCDC.TriggerConditionDeviceName =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text);
                }
            }
        }

        /// <summary>
        /// To validate given inputs to the dialog
        /// </summary>
        /// <returns> true, if validation successful</returns>
        private bool ValidateControls()
        {
            // The first group is an else-if chain. A check that passes makes its whole condition
            // false, so the next one is tried, and the chain stops at the first failure, so that
            // group shows at most one message.
            bool validateStatus = true;

            // Event bit Device text box validation
            // BIT_R_RW - Device Type for the device otherwise it is invalid
            if (dataLogIndividualSettingDlg.radioEventBit.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxDevice, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "BIT_R_RW", false) == false)
            {
                // The bit and word event radios validate the same txtBoxDevice, with filter
                // BIT_R_RW or WORD_R_RW depending on which radio is checked.
                validateStatus = false;
            }
            // Event word Device text box validation
            // WORD_R_RW - Device Type for the device otherwise it is invalid
            else if (dataLogIndividualSettingDlg.radioEventWord.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxDevice, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "WORD_R_RW", false) == false)
            {
                validateStatus = false;
            }
            // Monitor number of stored data Device text box validation
            else if (dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "WORD_RW", false) == false)
            {
                // The monitor devices use the WORD_RW filter and the report devices use BIT_RW.
                // The final false is passed as isInternalOnly.
                validateStatus = false;
            }
            // When the number of stored data reaches -- / Report device text box validation
            else if (dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxReportDevice1, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "BIT_RW", false) == false)
            {
                validateStatus = false;
            }
            // Monitor Space used by data log memory card/ internal device text box validation
            else if (dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "WORD_RW", false) == false)
            {
                validateStatus = false;
            }
            // When memory space used reaches -- / Report device text box validation
            else if (dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtBoxReportDevice2, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "BIT_RW", false) == false)
            {
                validateStatus = false;
            }
            // Clear stored data log device validation
            // BIT_R_RW - Device Type for the device otherwise it is invalid
            else if (dataLogIndividualSettingDlg.chkBoxClearLogData.Checked == true &&
                ValidateDevice(dataLogIndividualSettingDlg.txtClearLogData, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex, "BIT_R_RW", false) == false)
            {
                validateStatus = false;
            }
            // For Reading Status Device Text Box validation
            else if (dataLogIndividualSettingDlg.chkBoxReadingStatus.Checked == true &&
                ValidateDeviceForReadingStatus(dataLogIndividualSettingDlg.txtReadingStatus, (int)LogSettingMonitorTabItemsIndex.trigerOptionTabIndex) == false)
            {
                // The reading status device has its own check, which reports an empty box and an
                // invalid address with separate messages.
                validateStatus = false;
            }


            #region DATA TAB
            // The Batch and Real Time device checks run only if the first group passed. Each
            // returns false at once, because the called validator has already shown its own
            // message and selected the tab.
            if (validateStatus == true)
            {
                // For Batch Option - Trigger device validation
                if (dataLogIndividualSettingDlg.chkBoxBatch.Checked == true &&
                    ValidateMemoryCardControls(dataLogIndividualSettingDlg.txtBoxTriggerDevice, "BIT_R_RW", true) == false)
                {
                    return false;
                }

                // Batch option - specify file number by value
                if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex, "WORD_R_RW", true) == false)
                {
                    return false;
                }

                // For Batch Option - Add Device Checkbox
                if (dataLogIndividualSettingDlg.chkBoxAddDeviceData.Checked == true &&
                    ValidateMemoryCardControls(dataLogIndividualSettingDlg.txtBoxFileNameDevice, "WORD_R_RW", true) == false)
                {
                    return false;
                }

                // For Realtime option tab - File name device validation
                if (dataLogIndividualSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex, "WORD_R_RW", true) == false)
                {
                    return false;
                }

                // For Realtime Option - Add Device Checkbox
                if (dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData.Checked == true &&
                    ValidateMemoryCardControls(dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice, "WORD_R_RW", true) == false)
                {
                    return false;
                }

                // For Realtime - Output device validation
                if (dataLogIndividualSettingDlg.chkRealTimeOutput.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtRealTimeOutput, (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex, "BIT_R_RW", true) == false)
                {
                    return false;
                }

                // Store file path of CSV file device validation for BatchTab
                if (IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch() == false)
                {
                    return false;
                }
                // Store file path of CSV file device validation for RealTimeTab
                if (IsVaildDeviceAddressForStoreFilePathOfCsvFileForRealTime() == false)
                {
                    return false;
                }
            }

            // The file name checks below run even when validateStatus is already false. A failure
            // in the first group can therefore be followed by a file name message as well.
            bool chkBatchFileName = false;
            bool chkRealTimeFileName = false;
            string batchFileName = string.Empty;
            string realTimeFileName = string.Empty;
            string specialCharMsg = string.Empty;
            string specialCharEx = string.Empty;
            string closeDialogString = string.Empty;
            // On the Linux series the pattern finds two periods in a row, and ".CSV" is added to
            // the name before testing. For example, the name "LOG." becomes "LOG..CSV", which
            // matches, so a name that ends with a period is rejected.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                specialCharEx = @"([.]){2}";
                batchFileName = dataLogIndividualSettingDlg.txtBatchFileName.Text + ".CSV";
                realTimeFileName = dataLogIndividualSettingDlg.txtRealTimeFileName.Text + ".CSV";
                specialCharMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
                closeDialogString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
            }
            else
            {
                // In this verbatim string, \\ is a regex-escaped backslash and "" is a literal
                // quote. The character class therefore matches any one of / : ; * ? \ " < > |, the
                // same characters listed in the message text built below.
                specialCharEx = @"[/:;*?\\\""<>|]+";
                batchFileName = dataLogIndividualSettingDlg.txtBatchFileName.Text;
				realTimeFileName = dataLogIndividualSettingDlg.txtRealTimeFileName.Text;
                specialCharMsg = XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR_50") + Environment.NewLine +
                                @"\ / : ; * ? "" < > |" + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR1_50");
                closeDialogString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");
            }

            // A file name is tested only when its output mode is checked. An invalid name on a
            // disabled mode is ignored.
            if (dataLogIndividualSettingDlg.chkBoxBatch.Checked == true &&
                System.Text.RegularExpressions.Regex.IsMatch(batchFileName, specialCharEx) == true)
            {
                chkBatchFileName = true;
            }
            if (dataLogIndividualSettingDlg.chkBoxRealTime.Checked == true &&
               System.Text.RegularExpressions.Regex.IsMatch(realTimeFileName, specialCharEx) == true)
            {
                chkRealTimeFileName = true;
            }

            // Only one message appears even when both names are invalid, and the Batch and Real
            // Time tab is brought forward first.
            if (chkBatchFileName || chkRealTimeFileName)
            {
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex;
                MessageBox.Show(specialCharMsg, closeDialogString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This condition reduces to chkBatchFileName alone. When both names are invalid, the
            // batch box gets focus.
            if (chkBatchFileName == true && chkRealTimeFileName == true || chkBatchFileName == true)
            {
                dataLogIndividualSettingDlg.txtBatchFileName.Focus();
                return false;

            }
            else if (chkRealTimeFileName)
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.Focus();
                return false;
            }

            #endregion

            // Validation for checking bit memory data capacity exceeding maximum limit
            if (validateStatus == true && GetValueForTotalWords() > 128)
            {
                string mLString = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG3_50");
                dataLogIndividualSettingDlg.dataSettingsDataGridView.ClearSelection();
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[0].Selected = true;
                MessageBox.Show(mLString, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                validateStatus = false;
            }

            // Validation for checking adding data count in the dataSettingsDataGridView exceeding maximum limit for WebPage
            if (validateStatus == true && dataLogIndividualSettingDlg.chkWebpage.Checked == true && dataLogIndividualSettingDlg.dataSettingsDataGridView.RowCount > MAX_COUNT_OF_DATA_SETTINGS_FOR_WEB_PAGE)
            {
                string CustomWebpageMaxValueErrorMSG50 = XMLResourceManager.Default.GetMLString("EXCEED_THE_MAXIMUM_NUMBER_OF_THE_TREND_BAR_ON_THE_CUSTOM_WEB_PAGE_ERROR_MSG_50");
                // This is a Yes/No question rather than a hard error. Yes keeps validateStatus
                // true and accepts more rows than MAX_COUNT_OF_DATA_SETTINGS_FOR_WEB_PAGE, while
                // No switches to the Data tab and fails validation.
                if (MessageBox.Show(CustomWebpageMaxValueErrorMSG50, "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTab = dataLogIndividualSettingDlg.tbItemData;
                    validateStatus = false;
                }
            }

            string title1 = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_INDIVIDUAL_SETTINGS_50");
            // At least one of sampling time and value of device must be checked, otherwise the
            // Option tab is shown with an error.
            if (validateStatus == true && dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == false && dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked == false)
            {
                string totalModificationErrorMSG = XMLResourceManager.Default.GetMLString("WNV_SAMPLING_TINE_AND_DEVICE_ERROR_50");
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.targetOptionIndex;
                MessageBox.Show(totalModificationErrorMSG, title1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                validateStatus = false;
            }

            // Checking if start no. is greater than end no.
            if (validateStatus == true && dataLogIndividualSettingDlg.radioEnable.Checked == true &&
               (dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked == true && dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == false &&
               dataLogIndividualSettingDlg.radioValue_TargetData.Checked == true))
            {
                int startValue = dataLogIndividualSettingDlg.intInputStartNo.Value;
                int endValue = dataLogIndividualSettingDlg.intInputEndNo.Value;
                //Get row count.
                int selectedrowCount = dataLogIndividualSettingDlg.dataSettingsDataGridView.RowCount;

                string startEndNoValueMsg = XMLResourceManager.Default.GetMLString("WNV_START_END_VALUE_MSG_50");
                string startEndCountValueMsg = XMLResourceManager.Default.GetMLString("WNV_START_END_NUMBER_OF_DATA_VALUE_MSG_50");
                // For example, start 5 and end 3 fails here. Start 1 and end 10 with 8 grid rows
                // passes this test but fails the next one, because the end number cannot exceed
                // RowCount.
                if (startValue > endValue)
                {
                    MessageBox.Show(startEndNoValueMsg, title1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.targetOptionIndex;
                    dataLogIndividualSettingDlg.intInputEndNo.Focus();
                    validateStatus = false;
                }
                else if (endValue > selectedrowCount)
                {
                    MessageBox.Show(startEndCountValueMsg, title1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.targetOptionIndex;
                    dataLogIndividualSettingDlg.intInputEndNo.Focus();
                    validateStatus = false;
                }
            }

            #region OPTION TAB

            // The Option tab devices are checked last. These ValidateDevice calls use the default
            // isInternalOnly of true, except the trigger condition check, which passes false.
            if (validateStatus == true)
            {
                // Destination Tab device validation
                if (dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtBoxDestinationDevice, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "WORD_RW") == false)
                {
                    return false;
                }

                // Specify by value device name validation
                if (dataLogIndividualSettingDlg.radioSpecifyByValue.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtBoxSpecifyByValue, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "WORD_R_RW") == false)
                {
                    return false;
                }

                // Number of Data Device validation
                if (dataLogIndividualSettingDlg.radioDevice.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "WORD_R_RW") == false)
                {
                    return false;
                }

                // For ValueOfDevice we need to validate device details
                if (dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked == false && dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked == true)
                {
                    if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked == true &&
                        ValidateDevice(dataLogIndividualSettingDlg.txtBoxStartNo, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "WORD_R_RW") == false)
                    {
                        return false;
                    }
                }

                // The end number device is checked in Device target mode whenever value of device
                // is checked, whatever the sampling time setting.
                if (dataLogIndividualSettingDlg.radioDevice_TargetData.Checked == true &&
                    dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked == true && ValidateDevice(dataLogIndividualSettingDlg.txtBoxEndNo, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "WORD_R_RW") == false)
                {
                    return false;
                }

                // Trigger Condition Device validation
                // BIT_R_RW - Device Type for the device otherwise it is invalid
                if (dataLogIndividualSettingDlg.radioDevice_TriggerCondition.Checked == true &&
                    ValidateDevice(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition, (int)LogSettingMonitorTabItemsIndex.targetOptionIndex, "BIT_R_RW", false) == false)
                {
                    return false;
                }
            }

            #endregion
            // Reached only when no early return fired, so any false here comes from a check that
            // set validateStatus.
            return validateStatus;
        }


        /// <summary>
        /// To validate memory card controls
        /// </summary>
        /// <param name="textBoxX">device name text box</param>
        /// <param name="deviceTypefilter">device type filter for validating the device</param>
        /// <param name="isBaseDlg">check whether it is for datalogsettings</param>
        /// <returns> true, if device is valid as per device type filter</returns>
        protected bool ValidateMemoryCardControls(DevComponents.DotNetBar.Controls.TextBoxX textBoxX, string deviceTypefilter, bool isBaseDlg)
        {
            // Validates one device text box against a type filter. On success it writes back the
            // address form produced by the check, for example normalising what the user typed. The
            // title comes from isBaseDlg: true uses the data log settings text and false uses the
            // operation log settings text.
            bool ret = true;
            string addr;

            string title = string.Empty;
            if (isBaseDlg == true)
            {
                title = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");
            }
            else
            {
                title = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
            }


            // An empty box is reported before any address parsing, so ValidateDeviceAddressInTCE
            // never sees an empty string.
            if (textBoxX.Text == string.Empty)
            {
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex;
                textBoxX.Focus();
                string mLCurrentValueFromOIErrorMsg = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
                MessageBox.Show(mLCurrentValueFromOIErrorMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                ret = false;
            }
            else
            {
                // The out parameter addr receives the address form from the check, and it replaces
                // the box text on success.
                ret = NV3HelperFunctions.ValidateDeviceAddressInTCE(textBoxX.Text, deviceTypefilter, out addr, false, false);

                if (ret == true)
                {
                    textBoxX.Text = addr;
                }
                else
                {
                    // On failure the Batch and Real Time tab is always selected, whichever control
                    // called this method. Any non-empty addr is still written back before focus
                    // moves to the box.
                    dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = (int)LogSettingMonitorTabItemsIndex.batchRealTimeTabIndex;

                    if (string.IsNullOrEmpty(addr) == false )
                    {
                        textBoxX.Text = addr; 
                    }
                    textBoxX.Focus();

                    string mLCurrentValueFromOIErrorMsg = XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
                    MessageBox.Show(mLCurrentValueFromOIErrorMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return ret;
        }

        /// <summary>
        /// To validate the device name entered in the text box
        /// </summary>
        /// <param name="txtBox">device name text box</param>
        /// <param name="selectedTabIndex">tab to be selected when the device is invalid</param>
        /// <param name="filter">device type filter for validating the device</param>
        /// <param name="isInternalOnly">whether only internal devices are allowed</param>
        /// <returns> true, if device is valid</returns>
        private bool ValidateDevice(TextBox txtBox, int selectedTabIndex, string filter, bool isInternalOnly = true)
        {
            // NV3HelperFunctions builds the error text through the ref parameter. It is shown here
            // with the dialog's own caption as the title. When no isInternalOnly is given, it
            // defaults to true.
            bool isValid = false;
            string errorMessage = string.Empty;

            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtBox, filter, ref errorMessage, isInternalOnly) == true)
            {
                isValid = true;
            }
            else
            {
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                MessageBox.Show(errorMessage, dataLogIndividualSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        /// <summary>
        /// To validate the reading status device
        /// </summary>
        /// <param name="txtBox">reading status device text box</param>
        /// <param name="selectedTabIndex">tab to be selected when the device is invalid</param>
        /// <returns> true, if device is valid</returns>
        private bool ValidateDeviceForReadingStatus(TextBox txtBox, int selectedTabIndex)
        {
            // The reading status device must be non-empty and must pass the WORD_RW filter. The
            // Document returned through the out parameter is not used.
            bool isValid = false;
            Document document = null;

            // IsNullOrEmpty does not treat whitespace as empty, so a blank-looking value goes on
            // to the address check and gets the invalid device message.
            if (string.IsNullOrEmpty(txtBox.Text) == true)
            {
                string emptyDeviceMsg = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG1_50");
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                MessageBox.Show(emptyDeviceMsg, dataLogIndividualSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (NV3HelperFunctions.ValidateDeviceAddress(txtBox.Text, "WORD_RW", out document, false, false) == false)
            {
                string invalidDeviceMsg = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG2_50");
                dataLogIndividualSettingDlg.m_tabControlDataLogSetting.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                MessageBox.Show(invalidDeviceMsg, dataLogIndividualSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Check box checked changed event
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // If the sender is not a CheckBoxX, checkBox is null, none of the comparisons match,
            // and only the first two updates run.
            CheckBoxX checkBox = sender as CheckBoxX;
            try
            {
                // Controls are enabled or disabled and the file name is updated before the device
                // address is recalculated. The order matters when the calculation reads the
                // current control state.
                EnableDisableControls();
                ChangeFileNameValue();

                if (checkBox == dataLogIndividualSettingDlg.chkBoxBatch || checkBox == dataLogIndividualSettingDlg.chkBoxAddDeviceData)
                {
                    // Toggling Batch or its add-device option recalculates only the batch device
                    // address. The Real Time pair does the same for the real time address, and any
                    // other box triggers neither.
                    CalculateDeviceAddressForBatch();
                }
                else if (checkBox == dataLogIndividualSettingDlg.chkBoxRealTime || checkBox == dataLogIndividualSettingDlg.chkBoxRealTimeAddDeviceData)
                {
                    CalculateDeviceAddressForRealTime();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure in these updates leaves the
                // dialog open and running.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Real time file name device button click event
        /// </summary>
        public void btnRealTimeFileNameDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowTCEDialogForAll is used for the file name devices, and
                // ShowTCEDialogForInternal for the output and specify-by-value devices. Each call
                // passes the text box it should fill and a type filter.
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Batch file name device button click event
        /// </summary>
        public void btnFileNameDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)dataLogIndividualSettingDlg.txtBoxFileNameDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Trigger device button click event
        /// </summary>
        public void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The trigger device browser uses BIT_R_RW, the same filter ValidateControls
                // applies to txtBoxTriggerDevice.
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)dataLogIndividualSettingDlg.txtBoxTriggerDevice, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets the maximum file number to 1 when it is left empty
        /// </summary>
        protected void intInputCheckMaximumOfFileNumber_Leave(object sender, EventArgs e)
        {
            // When focus leaves an empty input, its Value is set to 1, so the file number is never
            // left blank.
            IntegerInput integerInput = sender as IntegerInput;
            if (integerInput.Text == string.Empty)
            {
                integerInput.Value = 1;
            }
        }

        /// <summary>
        /// Real time output device button click event
        /// </summary>
        protected void btnRealTimeOutput_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal((TextBox)dataLogIndividualSettingDlg.txtRealTimeOutput, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Store file path of CSV file device button click event for batch
        /// </summary>
        protected void btnStoreFilePathOfCsvFileForBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Both CSV file path browsers use WORD_RW, while the file name device browsers
                // above use WORD_R_RW.
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForBatch, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Store file path of CSV file device button click event for real time
        /// </summary>
        protected void btnStoreFilePathOfCsvFileForRealTime_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)dataLogIndividualSettingDlg.txtStoreFilePathOfCsvFileForRealTime, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Specify file name by value of device button click event
        /// </summary>
        protected void btnSpecifyFileNameByValueOfDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Batch and Real Time are told apart by comparing control Name strings. Any sender
                // other than the batch button opens the Real Time text box.
                if ((sender as ButtonX).Name == dataLogIndividualSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForInternal((TextBox)dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, "WORD_R_RW");
                }
                else
                {
                    NV3HelperFunctions.ShowTCEDialogForInternal((TextBox)dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, "WORD_R_RW");
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Real time output check box checked changed event
        /// </summary>
        protected void chkRealTimeOutput_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and its browse button follow the check box, and unchecking also clears
            // the device text.
            dataLogIndividualSettingDlg.txtRealTimeOutput.Enabled = dataLogIndividualSettingDlg.chkRealTimeOutput.Checked;
            dataLogIndividualSettingDlg.btnRealTimeOutput.Enabled = dataLogIndividualSettingDlg.chkRealTimeOutput.Checked;

            if (dataLogIndividualSettingDlg.chkRealTimeOutput.Checked == false)
            {
                dataLogIndividualSettingDlg.txtRealTimeOutput.Text = string.Empty;
            }
        }

        /// <summary>
        /// Maximum file number check box checked changed event for batch
        /// </summary>
        protected void chkMaximumOfFileNumberBatch_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle overwrites the user's value. Checking sets the range to 1 to 100 with
            // value 30, and unchecking sets the range to 0 to 100 with value 0.
            dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Enabled = dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked;

            if (dataLogIndividualSettingDlg.chkMaximumOfFileNumberBatch.Checked == true)
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 1;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 30;
            }
            else
            {
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
                dataLogIndividualSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
            }
        }
		#endregion
	}
}
