/*
 * Builds print-ready copies of four project settings sections: data logging, operation logging,
 * data copy and preventive maintenance. Each method maps the matching section of
 * WNVManager.Default.projectCDC into its Print type through AutoMapperManager. It then fills the
 * heading labels with localized strings from XMLResourceManager and walks the section's item list
 * to number rows and work out display text for each one. The data log and data copy methods swap
 * the mapped list for a new one holding only the entries that pass their filter, while preventive
 * maintenance keeps every entry. Each list count is stored only after its loop finishes, so it
 * matches the list that was actually built. The data log and data copy results also copy their
 * display mode from this class's printsettingCDC field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClasses;
using Config;
using TagManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using GartaVan.AutoMapperHelpCommon;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Get the print data log setting
        /// </summary>
        /// <returns></returns>
        private PrintChannelDataSettingCDC GetDataLogSettingCDC()
        {
            // Maps the project's channel data settings into the print type; the channel items
            // changed below are whichever objects this mapping put into ChannelDataArray.
            var dataLogSetting = AutoMapperManager.Mapping<ChannelDataSettingCDC, PrintChannelDataSettingCDC>(WNVManager.Default.projectCDC.ChannelDataSettingCDC);
            // These sampling-method and yes/no strings are fetched once here and reused for every
            // channel in the loop; waringPeroid holds the fixed-period text used by the default
            // branch.
            var waringPeroid = XMLResourceManager.Default.GetMLString("WNV_FIXED_PERIOD_50");
            var eventBit = XMLResourceManager.Default.GetMLString("WNV_EVENT_BIT_50");
            var eventWord = XMLResourceManager.Default.GetMLString("WNV_EVENT_WORD_50");
            var yesDataLog = XMLResourceManager.Default.GetMLString("WNV_YES_DATALOG_50");
            var noDataLog = XMLResourceManager.Default.GetMLString("WNV_NO_DATALOG_50");

            #region Set display label and value
            dataLogSetting.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");
            dataLogSetting.ChannelNoLabel = XMLResourceManager.Default.GetMLString("WNV_DL_CHANNEL_50");
            dataLogSetting.ChannelNameLabel = XMLResourceManager.Default.GetMLString("WNV_DL_CHANNAL_NAME_50");
            dataLogSetting.SamplingMethodLabel = XMLResourceManager.Default.GetMLString("WNV_DL_LISTVIEW_WRITE_ONLY_50");
            dataLogSetting.DataSizeTwoLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_SIZE_50");
            dataLogSetting.TimeLabel = XMLResourceManager.Default.GetMLString("WNV_DL_RANGE_50");
            dataLogSetting.MonitorLabel = XMLResourceManager.Default.GetMLString("WNV_MONITOR_50");
            dataLogSetting.BatchLabel = XMLResourceManager.Default.GetMLString("WNV_DLG_BATCH_50");
            dataLogSetting.RealTimeLabel = XMLResourceManager.Default.GetMLString("WNV_DLG_REAL_TIME_50");
            dataLogSetting.WordsLabel = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_WORDS_50");
            dataLogSetting.DetailChannelNoLabel = XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_CHANNEL_NO_50");
            // The Detail labels built with RemoveSuffix pass the resource key itself to that
            // helper instead of a string already fetched from XMLResourceManager, unlike the
            // labels around them.
            dataLogSetting.DetailChannelNameLabel = this.RemoveSuffix("WNV_DL_INDIVI_CHANNAL_NAME_50");
            dataLogSetting.DetailSamplingMethodLabel = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_WRITE_ONLY_METHOD_50");
            dataLogSetting.DetailTimeLabel = this.RemoveSuffix("WNV_DL_TIME_50");
            dataLogSetting.DetailSecondLabel = XMLResourceManager.Default.GetMLString("WNV_SEC_50");
            dataLogSetting.DetailDataSizeLabel = this.RemoveSuffix("WNV_DATA_SIZE_ACC_I");
            dataLogSetting.DetailDeviceAddressLabel = this.RemoveSuffix("WNV_DLG_V_DEVICE_50");

            dataLogSetting.DataNumberLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_NO_DLG_50");
            dataLogSetting.DataLabel = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_LABEL_50");
            dataLogSetting.DataTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50");
            dataLogSetting.DataTopDeviceAddressLabel = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_TOP_DEVICE_50");

            dataLogSetting.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            // The display mode comes from this class's print settings, not from the project's
            // channel data, so the print layout can choose its mode on its own.
            dataLogSetting.DataLogSettingMode = this.printsettingCDC.DataLogSettingMode;
            #endregion
            // Keeps the mapped list, then puts an empty list in its place so that only enabled
            // channels are added back below.
            var selectedItems = dataLogSetting.ChannelDataArray;
            dataLogSetting.ChannelDataArray = new List<PrintChannelDataCDC>();

            for (var i = 0; i < selectedItems.Count; i++)
            {
                var channelData = selectedItems[i];
                // Channel numbers come from the position among all channels, disabled ones
                // included, so the printed numbers can skip. If channel 2 of 3 is disabled, the
                // printed rows are numbered 1 and 3.
                channelData.ChannelNo = i + 1;

                // Only enabled channels get sampling, monitor and per-data display values and join
                // the output list. A disabled channel skips this block but still reaches the
                // common label block below.
                if (channelData.LogFunction == eEnableStatus.E_ENABLE)
                {
                    #region Set display label of sampling method and datalog state and value of datagrid

                    // Event bit and event word have their own cases. Any other value, including
                    // one outside the enum, falls to the default branch and prints as fixed
                    // period.
                    switch ((eSamplingMethod)channelData.SamplingMethod)
                    {
                        case eSamplingMethod.E_EVENT_BIT:
                            channelData.SamplingMethodDisplay = eventBit;
                            // For event sampling, the time column shows the trigger device address
                            // instead of a period value.
                            channelData.TimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.DeviceName, true);
                            // Exactly one of the three radio strings gets true in each branch,
                            // marking which sampling method is selected on the printout.
                            channelData.FixedPeriodLabel = this.GetOutputRadioString(false, "WNV_FIXED_PERIOD_50");
                            channelData.BitLabel = this.GetOutputRadioString(true, "WNV_EVENT_BIT_50");
                            channelData.WordLabel = this.GetOutputRadioString(false, "WNV_EVENT_WORD_50");
                            break;
                        case eSamplingMethod.E_EVENT_WORD:
                            channelData.SamplingMethodDisplay = eventWord;
                            channelData.TimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.DeviceName, true);
                            // The data size column is filled only for event-word sampling. It
                            // prints "16" when the size is DataSize16 or Size_2Byte and "32" for
                            // any other value, followed by the localized bit unit. For example,
                            // Size_2Byte prints as "16" plus that unit.
                            channelData.DataSizeDisplay = ((channelData.DataSizeTwo == eDataSize.DataSize16 || channelData.DataSizeTwo == eDataSize.Size_2Byte) ? "16" : "32") + XMLResourceManager.Default.GetMLString("WNV_BIT_FOR_DATA_SIZE_50");
                            channelData.FixedPeriodLabel = this.GetOutputRadioString(false, "WNV_FIXED_PERIOD_50");
                            channelData.BitLabel = this.GetOutputRadioString(false, "WNV_EVENT_BIT_50");
                            channelData.WordLabel = this.GetOutputRadioString(true, "WNV_EVENT_WORD_50");
                            break;
                        default:
                            channelData.SamplingMethodDisplay = waringPeroid;
                            // Fixed period prints the Time value as plain text instead of a device
                            // address.
                            channelData.TimeDisplay = channelData.Time.ToString();
                            channelData.FixedPeriodLabel = this.GetOutputRadioString(true, "WNV_FIXED_PERIOD_50");
                            channelData.BitLabel = this.GetOutputRadioString(false, "WNV_EVENT_BIT_50");
                            channelData.WordLabel = this.GetOutputRadioString(false, "WNV_EVENT_WORD_50");
                            break;
                    }

                    // When monitoring of stored data is checked, the column shows the monitor
                    // device address; otherwise it shows the no-data-log text.
                    if (channelData.MonitorNoOfStoredData == eCheckState.E_CHECKED)
                    {
                        channelData.MonitorDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.MonitorNoOfStoredDataDeviceName, true);
                    }
                    else
                    {
                        channelData.MonitorDisplay = noDataLog;
                    }

                    // Batch follows the same rule as monitoring: it shows the batch trigger device
                    // when checked and the no-data-log text otherwise.
                    if (channelData.CheckBatch == eCheckState.E_CHECKED)
                    {
                        channelData.BatchDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.BatchTriggerDeviceName, true);
                    }
                    else
                    {
                        channelData.BatchDisplay = noDataLog;
                    }

                    // Real time has no device to show, so it prints the yes or no data-log text
                    // depending on the checkbox.
                    if (channelData.CheckRealTime == eCheckState.E_CHECKED)
                    {
                        channelData.RealTimeDisplay = yesDataLog;
                    }
                    else
                    {
                        channelData.RealTimeDisplay = noDataLog;
                    }

                    channelData.DeviceNameDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.DeviceName, true);

                    #endregion

                    #region Set data display for individual channel

                    // Per-data rows are numbered from 1 inside each channel, and each row gets its
                    // data type name and top device address text. The Count() extension is called
                    // again on each pass of the loop.
                    for (var j = 0; j < channelData.AdvancedChannelSettingArray.Count(); j++)
                    {
                        var advancedSetting = channelData.AdvancedChannelSettingArray[j];
                        advancedSetting.DataNo = j + 1;
                        advancedSetting.DataTypeForDisplay = Helper.GetDataTypeString(advancedSetting.Datatype);
                        advancedSetting.TopDeviceAddressNameDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(advancedSetting.TopDeviceAddressName, true);
                    }

                    // The row count is stored after the loop so that it matches the list the print
                    // template walks.
                    channelData.AdvancedChannelSettingArrayCount = channelData.AdvancedChannelSettingArray.Count();
                    #endregion

                    // The channel joins the output list only after all of its enabled-only display
                    // fields are set.
                    dataLogSetting.ChannelDataArray.Add(channelData);
                }

                #region Add the common display properties for print
                // This block sits outside the enable check, so it runs for every channel, whether
                // or not the channel was added to the output list above.
                channelData.BatchFileNameLabel = this.RemoveSuffix("WNV_DATA_LOG_FILE_NAME_BATCH_50");
                channelData.TimeStampBatchLabel = this.RemoveSuffix("WNV_DATA_LOG_ADD_TIME_STAMP_50");
                channelData.RealTimeFileNameLabel = this.RemoveSuffix("WNV_DATA_LOG_FILE_NAME_REAL_TIME_50");
                channelData.TimeStampRealTimeLabel = this.RemoveSuffix("WNV_DATA_LOG_ADD_TIME_STAMP_REAL_TIME_50");

                channelData.DataLogDataForLineChartLabel = this.GetOutputCheckboxString(channelData.SaveDataLogForLinechart == eCheckState.E_CHECKED, "WNV_WNV_DATA_LOG_GENERATE_DATA_OF_LINECHART_50");
                // The line-chart file name is the real-time file name with ".BIN" added, so "LOG1"
                // becomes "LOG1.BIN". If RealTimeFileName is null, C# string concatenation gives
                // just ".BIN".
                channelData.DataLogDataForLineChartFileName = channelData.RealTimeFileName + ".BIN";

                channelData.CheckBatchLabel = this.GetOutputCheckboxString(channelData.CheckBatch == eCheckState.E_CHECKED, "WNV_BATCH_50");
                // Which CSV label is chosen depends on the add-device-address checkbox, not on the
                // batch checkbox: when that option is checked, the label comes from the key with
                // the ### placeholder.
                channelData.BatchCSVLabel = channelData.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");
                channelData.CheckSpecifyFileNameBatchLabel = this.GetOutputCheckboxString(channelData.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED, "WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_BATCH_50");
                // The device address text is worked out whether or not the matching checkbox is
                // checked; only the checkbox label itself shows the checked state.
                channelData.SpecifyFileNamebyValueOfDeviceBatchDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.SpecifyFileNamebyValueOfDeviceBatch, true);
                channelData.CheckAddDeviceAddresstoFileNameBatchLabel = this.GetOutputCheckboxString(channelData.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED, "WNV_ADD_DEVICE_DATA_50");
                channelData.AddDeviceAddresstoFileNameBatchDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.AddDeviceAddresstoFileNameBatch, true);

                channelData.CheckRealTimeLabel = this.GetOutputCheckboxString(channelData.CheckRealTime == eCheckState.E_CHECKED, "WNV_REAL_TIME_50");
                // The real-time CSV label uses the same rule as the batch one, keyed on the
                // real-time add-device-address checkbox.
                channelData.RealTimeCSVLabel = channelData.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");
                channelData.CheckSpecifyFileNameRealTimeLabel = this.GetOutputCheckboxString(channelData.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED, "WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50");
                channelData.SpecifyFileNamebyValueOfDeviceRealTimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.SpecifyFileNamebyValueOfDeviceRealTime, true);
                channelData.CheckAddDeviceAddresstoFileNameRealTimeLabel = this.GetOutputCheckboxString(channelData.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED, "WNV_ADD_DEVICE_DATA_REAL_TIME_50");
                channelData.AddDeviceAddresstoFileNameRealTimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.AddDeviceAddresstoFileNameRealTime, true);
                #endregion
            }

            // The count covers only the enabled channels added to the output list, not every
            // mapped channel.
            dataLogSetting.ChannelDataArrayCount = dataLogSetting.ChannelDataArray.Count();
            return dataLogSetting;
        }

        /// <summary>
        /// Get operation log data cdc
        /// </summary>
        /// <returns></returns>
        private PrintOperationLogDataCDC GetOperationLogDataCDC()
        {
            // Maps the project's operation log settings into the print type; unlike the data log,
            // there is no item list to filter.
            var operationLogData = AutoMapperManager.Mapping<OperationLogDataCDC, PrintOperationLogDataCDC>(WNVManager.Default.projectCDC.OperationLogDataCDC);
            #region Set display label and value
            operationLogData.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
            operationLogData.TargetEventsLabel = XMLResourceManager.Default.GetMLString("WNV_TARGETEVENTS_50");
            // Each target event becomes a checkbox string that shows whether the project logs that
            // event.
            operationLogData.PowerOnLabel = this.GetOutputCheckboxString(operationLogData.PowerOn == eCheckState.E_CHECKED, "WNV_POWERON_50");
            operationLogData.SwitchBaseScreensLabel = this.GetOutputCheckboxString(operationLogData.SwitchBaseScreens == eCheckState.E_CHECKED, "WNV_SWITCHTOBASE_50");
            operationLogData.ChangeUsersLabel = this.GetOutputCheckboxString(operationLogData.ChangeUsers == eCheckState.E_CHECKED, "WNV_CHANGEUSERS_50");
            operationLogData.ChangeOperatingModeLabel = this.GetOutputCheckboxString(operationLogData.ChangeOperatingMode == eCheckState.E_CHECKED, "WNV_CHANGE_OPMODES_50");
            operationLogData.PressButtonsLabel = this.GetOutputCheckboxString(operationLogData.PressButtons == eCheckState.E_CHECKED, "WNV_PRESS_BUTTONS_50");
            operationLogData.WriteToAnyDeviceLabel = this.GetOutputCheckboxString(operationLogData.WriteToAnyDevice == eCheckState.E_CHECKED, "WNV_WRITEDATA_TODEVICE_50");

            // These file-name and timestamp labels use the same resource keys as the data log's
            // common labels, so both sections print the same captions.
            operationLogData.BatchFileNameLabel = this.RemoveSuffix("WNV_DATA_LOG_FILE_NAME_BATCH_50");
            operationLogData.TimeStampBatchLabel = this.RemoveSuffix("WNV_DATA_LOG_ADD_TIME_STAMP_50");
            operationLogData.RealTimeFileNameLabel = this.RemoveSuffix("WNV_DATA_LOG_FILE_NAME_REAL_TIME_50");
            operationLogData.TimeStampRealTimeLabel = this.RemoveSuffix("WNV_DATA_LOG_ADD_TIME_STAMP_REAL_TIME_50");

            operationLogData.CheckBatchLabel = this.GetOutputCheckboxString(operationLogData.CheckBatch == eCheckState.E_CHECKED, "WNV_BATCH_50");
            // The CSV label follows the data log rule: the ### placeholder variant is chosen only
            // when the add-device-address option is checked.
            operationLogData.BatchCSVLabel = operationLogData.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");
            operationLogData.CheckSpecifyFileNameBatchLabel = this.GetOutputCheckboxString(operationLogData.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED, "WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_BATCH_50");
            operationLogData.SpecifyFileNamebyValueOfDeviceBatchDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operationLogData.SpecifyFileNamebyValueOfDeviceBatch, true);
            operationLogData.CheckAddDeviceAddresstoFileNameBatchLabel = this.GetOutputCheckboxString(operationLogData.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED, "WNV_ADD_DEVICE_DATA_50");
            operationLogData.AddDeviceAddresstoFileNameBatchDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operationLogData.AddDeviceAddresstoFileNameBatch, true);

            operationLogData.CheckRealTimeLabel = this.GetOutputCheckboxString(operationLogData.CheckRealTime == eCheckState.E_CHECKED, "WNV_REAL_TIME_50");
            operationLogData.RealTimeCSVLabel = operationLogData.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");
            operationLogData.CheckSpecifyFileNameRealTimeLabel = this.GetOutputCheckboxString(operationLogData.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED, "WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50");
            operationLogData.SpecifyFileNamebyValueOfDeviceRealTimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operationLogData.SpecifyFileNamebyValueOfDeviceRealTime, true);
            // The real-time add-device label uses an operation-log key here, while the batch label
            // above uses the same key as the data log.
            operationLogData.CheckAddDeviceAddresstoFileNameRealTimeLabel = this.GetOutputCheckboxString(operationLogData.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED, "WNV_OPERATION_LOG_ADD_DEVICE_DATA_REAL_TIME_50");
            operationLogData.AddDeviceAddresstoFileNameRealTimeDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operationLogData.AddDeviceAddresstoFileNameRealTime, true);
            #endregion

            return operationLogData;
        }

        /// <summary>
        /// Get data copy setting CDC
        /// </summary>
        /// <returns></returns>
        private PrintDataCopyCDC GetDataCopySettingCDC()
        {
            // Maps the project's data copy settings into the print type.
            var dataCopySetting = AutoMapperManager.Mapping<DataCopyCDC, PrintDataCopyCDC>(WNVManager.Default.projectCDC.DataCopyCDC);
            #region Set display label and value
            dataCopySetting.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE");
            dataCopySetting.DataCopyNoLabel = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_NO_50");
            dataCopySetting.DataCopyFunctionLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_FOUNCTION");
            dataCopySetting.DataCopyNameLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_NAME_COLUMN");
            dataCopySetting.TriggerTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_TYPE_COLUMN");
            dataCopySetting.TriggerConditionLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_CONDITION");
            dataCopySetting.TotalCopyCountLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_TOTAL_COPIES");
            dataCopySetting.NumberLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_NUMBER");
            dataCopySetting.SourceDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPY_FROM");
            dataCopySetting.DestinationDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPY_TO");
            dataCopySetting.DataCountLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPIES");
            // The display mode comes from this class's print settings, as it does for the data
            // log.
            dataCopySetting.DataCopySettingMode = this.printsettingCDC.DataCopySettingMode;
            dataCopySetting.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            #endregion

            // Keeps only entries that are enabled and not default. The query is run lazily in the
            // foreach below, but it holds the list that was in the property at this point. So
            // putting a new list in the property on the next line, and adding to that new list,
            // does not change what the loop enumerates.
            var datacopyDefine = dataCopySetting.DataCopySettingCDCList.Where(item => !item.IsDefault && item.IsEnable);
            dataCopySetting.DataCopySettingCDCList = new List<PrintDataCopySettingCDC>();

            foreach (var triggerCDC in datacopyDefine)
            {
                // Trigger type and trigger condition are turned into display text through the
                // TriggerConditionManager singleton; the condition is looked up by the entry's
                // trigger condition ID.
                triggerCDC.TriggerTypeDisplay = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(triggerCDC.TriggerType);
                triggerCDC.TriggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(triggerCDC.TriggerCondtnID, true);
                uint dataCount = 0;
                for (var i = 0; i < triggerCDC.DataCopyItemList.Count; i++)
                {
                    // Each copy item is numbered as the copy number, a dash, and its 1-based
                    // position. For example, items 0 and 1 of copy 3 become "3-1" and "3-2".
                    triggerCDC.DataCopyItemList[i].Number = triggerCDC.DataCopyNo.ToString() + "-" + (i + 1).ToString();
                    // Item counts are added up as uint; with counts 10 and 5, TotalCount becomes
                    // 15.
                    dataCount += (uint)triggerCDC.DataCopyItemList[i].DataCount;
                }

                triggerCDC.TotalCount = dataCount;
                dataCopySetting.DataCopySettingCDCList.Add(triggerCDC);
            }

            // The count covers only the enabled, non-default entries that were added to the new
            // list.
            dataCopySetting.DataCopySettingsListCount = dataCopySetting.DataCopySettingCDCList.Count();
            return dataCopySetting;
        }

        /// <summary>
        /// Get preventive maintenance CDC
        /// </summary>
        /// <returns></returns>
        private PrintPreventiveMaintenanceCDC GetPreventiveMaintenanceCDC()
        {
            // Maps the project's preventive maintenance settings into the print type; every entry
            // is kept, with no enable filter.
            var preventiveMaintenance = AutoMapperManager.Mapping<PreventiveMaintenanceCDC, PrintPreventiveMaintenanceCDC>(WNVManager.Default.projectCDC.PreventiveMaintenanceCDC);

            #region Set display label and value
            // Only the title string is trimmed, so any surrounding whitespace in that resource
            // does not show in the heading.
            preventiveMaintenance.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50").Trim();
            preventiveMaintenance.NumberLabel = XMLResourceManager.Default.GetMLString("WNV_PM_OPT_NO_50");
            preventiveMaintenance.MonitoringDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_PM_MONITOR_DEVICE_50");
            preventiveMaintenance.OTTimeDataStoringDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_DATA_STORE_50");
            preventiveMaintenance.OTDataTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50");
            preventiveMaintenance.OCCountDataStoringDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_PM_OPC_TIME_DATA_STORE_50");
            preventiveMaintenance.OCDataTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50");
            preventiveMaintenance.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            #endregion

            #region Set individual data for print
            // Entries are numbered from 1 by position, and the monitoring device address is always
            // shown.
            for (var i = 0; i < preventiveMaintenance.PreventiveMaintananceArray.Count(); i++)
            {
                var preventive = preventiveMaintenance.PreventiveMaintananceArray[i];
                preventive.Number = i + 1;
                #region Set individual monitor PM
                preventive.MonitoringDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(preventive.MonitoringDevice, true);

                // Operating-time columns are filled only when operating-time measuring is checked;
                // otherwise both are set to empty strings so the printed cells are blank.
                if (preventive.OTMeasureOperatingTime == eCheckState.E_CHECKED)
                {
                    preventive.OTTimeDataStoringDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(preventive.OTTimeDataStoringDevice, true);
                    preventive.OTDataTypeDisplay = Helper.GetDataTypeString(preventive.OTDataType);
                }
                else
                {
                    preventive.OTTimeDataStoringDeviceDisplay = string.Empty;
                    preventive.OTDataTypeDisplay = string.Empty;
                }

                // Operating-count columns follow the same rule, keyed on the count-measuring
                // checkbox.
                if (preventive.OCMeasureOperatingCount == eCheckState.E_CHECKED)
                {
                    preventive.OCCountDataStoringDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(preventive.OCCountDataStoringDevice, true);
                    preventive.OCDataTypeDisplay = Helper.GetDataTypeString(preventive.OCDataType);
                }
                else
                {
                    preventive.OCCountDataStoringDeviceDisplay = string.Empty;
                    preventive.OCDataTypeDisplay = string.Empty;
                }
                #endregion
            }

            // The count covers every preventive maintenance entry, because this section drops
            // none.
            preventiveMaintenance.PreventiveMaintananceArrayCount = preventiveMaintenance.PreventiveMaintananceArray.Count();
            #endregion
            return preventiveMaintenance;
        }
    }
}
