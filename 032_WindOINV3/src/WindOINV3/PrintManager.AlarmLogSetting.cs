/*
 * Builds the alarm log settings object used for printing. It maps the project's
 * AlarmLogSettingsCDC into a PrintAlarmLogSettingCDC, fills each caption from the resource manager
 * and turns enum and check-state values into display strings. The channel list is rebuilt so that
 * it holds only enabled channels, each with its number, device address, status texts and message
 * text, and its count is stored for the printout. The print mode comes from this class's
 * printsettingCDC field, and the printing switch comes from the current OI type.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.TagManager;
using TCE.Core;
using GartaVan.AutoMapperHelpCommon;
using System;
using System.Windows.Forms;
using WindOINV3.ProjectDB;
using WindLDR.Globals;

namespace WindOINV3
{
    public partial class PrintManager
    {

        /// <summary>
        /// Reads WNVManager.Default.projectCDC and MessageBrowserCDC directly, so both must be set
        /// up before this is called. Each call maps and formats the settings again; nothing is
        /// cached between calls.
        /// </summary>
        private PrintAlarmLogSettingCDC GetAlarmLogSettingCDC()
        {
            //----------------
            #region GET_ALARM_LOG_SETTING
           PrintAlarmLogSettingCDC alarmLogSetting =
               AutoMapperManager.Mapping<AlarmLogSettingsCDC, PrintAlarmLogSettingCDC>(WNVManager.Default.projectCDC.AlarmLogSettingsCDC);

            // The six status texts are looked up once here and reused for every channel in the
            // loop below, instead of once per channel.
            string locStore = XMLResourceManager.Default.GetMLString("WNV_STORE_ALARM_50"); 
            string locNotStore = XMLResourceManager.Default.GetMLString("WNV_NO_STORE_ALARM_50"); 
            string locNo = XMLResourceManager.Default.GetMLString("WNV_NO_COLUMN_VALUE_50");
            string locNC = XMLResourceManager.Default.GetMLString("WNV_NC_COLUMN_VALUE_50");
            string locLocked = XMLResourceManager.Default.GetMLString("WNV_LOCK_ALARM_50");
            string locUnLocked = XMLResourceManager.Default.GetMLString("WNV_UNLOCK_ALARM_50");

            // Captions come straight from the resource manager, while some (the monitoring period
            // and several file name and device captions further down) go through RemoveSuffix with
            // only the key.
            alarmLogSetting.TitleLabel 
                = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");

            alarmLogSetting.NumberLabel 
                = XMLResourceManager.Default.GetMLString("WNV_NO_ALARM_50");

            alarmLogSetting.SourceDeviceLabel 
                = XMLResourceManager.Default.GetMLString("WNV_SOURCE_ALARM_50");

            alarmLogSetting.StoreStatusLabel 
                = XMLResourceManager.Default.GetMLString("WNV_DATA_50");

            alarmLogSetting.LevelLabel 
                = XMLResourceManager.Default.GetMLString("WNV_ALARMLOG_LEVEL_50");

            alarmLogSetting.NoNcStatusLabel 
                = XMLResourceManager.Default.GetMLString("WNV_NONC_50");

            alarmLogSetting.LockStateLabel 
                = XMLResourceManager.Default.GetMLString("WNV_LOCK_UNLOCK_50");

            alarmLogSetting.TextIDLabel 
                = XMLResourceManager.Default.GetMLString("WNV_TEXT_ID_ALARM_50");

            alarmLogSetting.TextLabel 
                = XMLResourceManager.Default.GetMLString("WNV_TEXT_MESSAGE_ALARM_50");

            alarmLogSetting.ReferenceScreenNoLabel 
                = XMLResourceManager.Default.GetMLString("WNV_REFERENCE_SCREEN_NO_ALARM_50");

            alarmLogSetting.StorageMethodLabel 
                = XMLResourceManager.Default.GetMLString("WNV_STORAGE_METHOD_50");

            alarmLogSetting.MonitorPeriodLabel 
                = RemoveSuffix("WNV_MONITORING_PERIOD_50");

            alarmLogSetting.NoDataMsg 
                = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");

            // The mode is taken from this class's printsettingCDC field, not from the mapped
            // project settings.
            alarmLogSetting.AlarmLogSettingMode 
                = printsettingCDC.AlarmLogSettingMode;
            // Both radio strings are built. Each gets whether its value matches StorageMethod, so
            // at most one of Fixed and Rotate is passed as selected.
            alarmLogSetting.StorageMethodFixed 
                = GetOutputRadioString(alarmLogSetting.StorageMethod == eStorageMethod.E_STORAGE_FIXED, "WNV_FIXED_50");
            alarmLogSetting.StorageMethodRotate 
                = GetOutputRadioString(alarmLogSetting.StorageMethod == eStorageMethod.E_STORAGE_ROTATE, "WNV_ROTATE_50");
            // The mapped channel array is kept in a local and the property is replaced with an
            // empty list. This way the printed list ends up holding only the channels the loop
            // adds back.
            var alarmLogChannelArray = alarmLogSetting.AlarmLogChannelArray;
            alarmLogSetting.AlarmLogChannelArray = new List<PrintAlarmLogChannelCDC>();
            // Channels are stored as NoOfBlocks blocks of 16. The source array must hold at least
            // NoOfBlocks * 16 entries, or the indexing below throws; a NoOfBlocks of 0 leaves the
            // list empty.
            for (int i = 0; i < alarmLogSetting.NoOfBlocks; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // The flat index is i * 16 + j, so block i = 1, channel j = 3 reads entry 19.
                    // The Number set next uses a block count starting at 1 and a channel count
                    // starting at 0 with no padding, so the same entry is shown as "2-3".
                    PrintAlarmLogChannelCDC cDC = alarmLogChannelArray[i * 16 + j];
                    //Number
                    cDC.Number = i + 1 + "-" + j;
                    //問題番号1040011：アラームログ設定、進捗率の各文言を設定 change start
                    if (cDC.EnableStatus == eEnableStatus.E_ENABLE)
                    {
                    //問題番号1040011：アラームログ設定、進捗率の各文言を設定 change end
                        //Source DeviceName
                        cDC.SourceDeviceNameDispaly = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(cDC.SourceDeviceName, true);
                        // The channel suffix is added only for word-type logging. For bit devices,
                        // or when the display address is empty, the text stays as
                        // GetDisplayDeviceAddressByCDCValues returned it. For a plain address the
                        // channel becomes a two-digit suffix, e.g. channel 5 appends "-05" and
                        // channel 12 appends "-12".
                        if (alarmLogSetting.DeviceType == eDeviceType.E_DEVICETYPE_WORD && !string.IsNullOrEmpty(cDC.SourceDeviceNameDispaly))
                        {

                            // Addresses that IsDRAVEVIOString accepts are split into an external ID and
                            // a device part, and the bit is set through the DRAVEVIO format instead of
                            // the "-NN" suffix.
                            if (NV3HelperFunctions.IsDRAVEVIOString(cDC.SourceDeviceNameDispaly))
                            {
                                // Index 0 is the external ID and index 1 the device part. If the
                                // split yields fewer than two parts, the address is left as it
                                // was, without any channel suffix.
                                string[] deviceStringArrays = DRAVEVIOTotalFlowHelper.GetExternalIDAndDeviceName(cDC.SourceDeviceNameDispaly);
                                if (deviceStringArrays.Length > 1)
                                {
                                    DRAVEVIOFormatValues dravevioString = DRAVEVIOTotalFlowHelper.SplitDevcie(deviceStringArrays[1]);
                                    // The channel number j is handed to the formatter as the bit
                                    // of the split device, in place of the padded suffix used for
                                    // plain addresses.
                                    dravevioString.IsBit = true;
                                    dravevioString.Bit = j.ToString();
                                    // The external ID is put back in front of the formatted device
                                    // with a colon, so the channel bit j appears inside the
                                    // DRAVEVIO-formatted part.
                                    cDC.SourceDeviceNameDispaly = deviceStringArrays[0] + ":" + DRAVEVIOTotalFlowHelper.FormatDeviceByDRAVEVIOFormat(dravevioString);
                                }
                            }
                            else
                                cDC.SourceDeviceNameDispaly += "-" + j.ToString().PadLeft(2, '0');
                        }
                        //Store Status
                        if (cDC.StoreStatus == eStoreStatus.E_STORE)
                            cDC.StoreStatusDisplay = locStore;
                        else
                            cDC.StoreStatusDisplay = locNotStore;

                        //Nonc Status
                        if (cDC.NoNcStatus == eNoNcStatus.E_NC_STATE)
                            cDC.NoNcStatusDisplay = locNC;
                        else
                            cDC.NoNcStatusDisplay = locNo;

                        //Lock State
                        if (cDC.LockState == eLockState.E_LOCK)
                            cDC.LockStateDisplay = locLocked;
                        else
                            cDC.LockStateDisplay = locUnLocked;

                        //Text
                        //Text contents inclusion print Start
                        cDC.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, cDC.TextID - 1);
                        // Only enabled channels reach this Add. Disabled ones are skipped after
                        // their Number is set, so numbering can have gaps: if 1-2 is disabled, the
                        // list goes 1-1, then 1-3. The message text above uses TextID - 1 as the
                        // index into the current display text group, so TextID 1 reads entry 0.
                        alarmLogSetting.AlarmLogChannelArray.Add(cDC);
                        //Text contents inclusion print End
                    }
                   //問題番号1040011：アラームログ設定、進捗率の各文言を設定 add start
                }
               //問題番号1040011：アラームログ設定、進捗率の各文言を設定 add end
            }

            // The count is taken after the loop. It counts only enabled channels and is 0 when
            // there are no blocks or every channel is disabled.
            alarmLogSetting.AlarmLogChannelArrayCount =
                alarmLogSetting.AlarmLogChannelArray.Count();

            // Captions for the external memory output tab follow. Each checkbox caption is built
            // by passing its check state together with its resource key to
            // GetOutputCheckboxString.
            alarmLogSetting.ExternalMemoryDeviceLabel
                = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_MEMORY_CARD_OUTPUT_TAB_50");

            alarmLogSetting.BatchFileNameLabel
                = RemoveSuffix("WNV_ALARM_LOG_FILE_NAME_BATCH_50");

            alarmLogSetting.TimeStampBatchLabel
                = RemoveSuffix("WNV_ADD_TIME_STAMP_50");

            alarmLogSetting.RealTimeFileNameLabel
                = RemoveSuffix("WNV_ALARM_LOG_FILE_NAME_REAL_TIME_50");

            alarmLogSetting.TimeStampRealTimeLabel
                = RemoveSuffix("WNV_ADD_TIME_STAMP_REAL_TIME_50");

            alarmLogSetting.CheckBatchLabel
               = GetOutputCheckboxString(alarmLogSetting.CheckBatch == eCheckState.E_CHECKED, "WNV_BATCH_50");
            // The batch CSV caption depends on whether the device address is added to the batch
            // file name, not on whether batch output itself is checked.
            alarmLogSetting.BatchCSVLabel
                = alarmLogSetting.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED
                ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");

            // The device display strings for file naming are filled even when their checkbox is
            // unchecked, so the printout can show a stored address next to an unchecked option.
            alarmLogSetting.CheckSpecifyFileNameBatchLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED, "WNV_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50");

            alarmLogSetting.SpecifyFileNamebyValueOfDeviceBatchDisplay
                = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogSetting.SpecifyFileNamebyValueOfDeviceBatch, true);

            alarmLogSetting.CheckAddDeviceAddresstoFileNameBatchLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckAddDeviceAddresstoFileNameBatch == eCheckState.E_CHECKED, "WNV_ADD_DEVICE_DATA_50");

            alarmLogSetting.AddDeviceAddresstoFileNameBatchDisplay
            = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogSetting.AddDeviceAddresstoFileNameBatch, true);

            // The batch and real-time outputs each have their own alarm level check state, though
            // both use the same caption key.
            alarmLogSetting.CheckOutputLevelForBatchLabel
                = GetOutputCheckboxString(alarmLogSetting.OutputAlarmLevelForBatch == eCheckState.E_CHECKED, "WNV_ALARMLOG_OUTPUT_LEVEL_50");

            alarmLogSetting.CheckRealTimeLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckRealTime == eCheckState.E_CHECKED, "WNV_REAL_TIME_50");
            // As with the batch caption, the real-time CSV caption follows the add-device-address
            // check for real-time output, not CheckRealTime.
            alarmLogSetting.RealTimeCSVLabel
                = alarmLogSetting.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED
                ? XMLResourceManager.Default.GetMLString("WNV_OPLOG_###_CSV_50") : XMLResourceManager.Default.GetMLString("WNV_CSV_50");

            alarmLogSetting.CheckSpecifyFileNameRealTimeLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED, "WNV_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50");

            alarmLogSetting.SpecifyFileNamebyValueOfDeviceRealTimeDisplay
                = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogSetting.SpecifyFileNamebyValueOfDeviceRealTime, true);

            alarmLogSetting.CheckAddDeviceAddresstoFileNameRealTimeLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckAddDeviceAddresstoFileNameRealTime == eCheckState.E_CHECKED, "WNV_ADD_DEVICE_DATA_REAL_TIME_50");

            alarmLogSetting.AddDeviceAddresstoFileNameRealTimeDisplay
            = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogSetting.AddDeviceAddresstoFileNameRealTime, true);

            alarmLogSetting.CheckOutputLevelForRealLabel
                = GetOutputCheckboxString(alarmLogSetting.OutputAlarmLevelForReal == eCheckState.E_CHECKED, "WNV_ALARMLOG_OUTPUT_LEVEL_50");

            // Whether the printing section applies is decided by the current OI type, not by the
            // stored alarm log settings.
            alarmLogSetting.IsOutputPrint =  WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable();

            alarmLogSetting.PrintLabel
               = XMLResourceManager.Default.GetMLString("WNV_PRINTING_TAB_50");

            // Captions for the printing tab follow, built the same way as the memory output
            // captions above.
            alarmLogSetting.PrintBatchDeviceNameLabel
                = RemoveSuffix("WNV_TRIGGER_DEVICE_50");

            alarmLogSetting.PaperDirectionLabel
                = RemoveSuffix("WNV_ALARM_LOG_DIRECTION_PAPER_50");

            alarmLogSetting.PrintCheckBatchLabel
                = GetOutputCheckboxString(alarmLogSetting.PrintCheckBatch == eCheckState.E_CHECKED, "WNV_ALARM_LOG_BATCH_50");

            // The trigger device address is converted to its display form regardless of whether
            // PrintCheckBatch is checked.
            alarmLogSetting.PrintBatchDeviceNameDisplay
                = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogSetting.PrintBatchDeviceName, true);

            alarmLogSetting.PrintSecondLabel
                = GetOutputCheckboxString(alarmLogSetting.PrintSecond == eCheckState.E_CHECKED, "WNV_ALARM_LOG_PRINT_SECOND_50");

            // One of the two paper direction strings is passed as selected when PaperDirection is
            // E_VERTICAL or Horizon. Any other value leaves both unselected.
            alarmLogSetting.DirectionVertical
                = GetOutputRadioString(alarmLogSetting.PaperDirection == ePaperDirection.E_VERTICAL, "WNV_ALARM_LOG_DIRECTION_VERTICAL_50");
            alarmLogSetting.DirectionHorizantal
                = GetOutputRadioString(alarmLogSetting.PaperDirection == ePaperDirection.Horizon, "WNV_ALARM_LOG_DIRECTION_HORIZON_50");

            // Captions for the option tab follow. The buzzer and flashing headings are plain
            // lookups, and the options under them are checkbox or radio strings.
            alarmLogSetting.OptionLabel
               = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_Option_TAB_50");
            alarmLogSetting.BuzzerFlashingLabel
                = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_BuzzerAndScreenFlashing");
            alarmLogSetting.StopBuzzerFlashingLabel
                = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_StopSoundOfBuzzerAndScreen");
            alarmLogSetting.TriggerBuzzerLabel
                = GetOutputCheckboxString(alarmLogSetting.TriggerBuzzer == eCheckState.E_CHECKED, "WNV_ALARM_LOG_TriggerBuzzerWhenAlram");
            alarmLogSetting.ScreenFlashingLabel
               = GetOutputCheckboxString(alarmLogSetting.ScreenFlashing == eCheckState.E_CHECKED, "WNV_ALARM_LOG_ScreenFlashWhenAlarm");
            // Each of the three alarm scope radios is built from its own check state. Depending on
            // the stored values, more than one of them, or none, can be passed as selected.
            alarmLogSetting.CheckAllAlarmLabel
                = GetOutputRadioString(alarmLogSetting.CheckAllAlarm == eCheckState.E_CHECKED, "WNV_ALARM_LOG_AllAlarm");
            alarmLogSetting.AlarmSpecifiedLevelLabel
                = GetOutputRadioString(alarmLogSetting.AlarmSpecifiedLevel == eCheckState.E_CHECKED, "WNV_ALARMLOG_SPECIFIED_LEVEL_50");
            alarmLogSetting.OnlyFirstAlarmLabel
                = GetOutputRadioString(alarmLogSetting.OnlyFirstAlarm == eCheckState.E_CHECKED, "WNV_ALARM_LOG_OnlyFirstAlarm");
            // The three ways to stop the buzzer and flashing are separate checkboxes, so any
            // combination of them can be shown as checked.
            alarmLogSetting.CheckEveryWhereInScreenLabel
                = GetOutputCheckboxString(alarmLogSetting.CheckEveryWhereInScreen == eCheckState.E_CHECKED, "WNV_ALARM_LOG_TouchEverywherInScreen");
            alarmLogSetting.PressCheckOrAllLabel
                = GetOutputCheckboxString(alarmLogSetting.PressCheckOrAll == eCheckState.E_CHECKED, "WNV_ALARM_LOG_PressCheckAllButton");
            alarmLogSetting.AllAlarmRecoveredLabel
                = GetOutputCheckboxString(alarmLogSetting.AllAlarmRecovered == eCheckState.E_CHECKED, "WNV_ALARM_LOG_AllAlarmRecovered");

            // The returned object carries the rebuilt channel list, its count and every caption
            // and display string set above.
            return alarmLogSetting;
            #endregion
            //----------------
        }
    }
}
