/*
 * Fills the fixed-layout fields of LoggingSettingsDataFileSO from a ProjectCDC project model in
 * one pass through SetData. The steps run in this order: zero the pointer fields; write capacities
 * and logging option flags; write the operation-log event strings; fill each channel's structures,
 * stored at the channel's Id; then the operation-log channel, alarm settings and preventive
 * maintenance lists; and finally call CalculateLoggingDataAndAlarmDataPointer. Device names become
 * DEVICE_STRUCT values through SerializationManager.Default.GetDeviceInfo, and check boxes are
 * packed into flag words with BitOperations.SetBitAtPosition. Many fields are written only when
 * their check box is set, so fields for unchecked options keep whatever they held before the call.
 */
using System;
using System.Text;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        /// <summary>
        /// Converts projectCDC into the serialized settings held by this object; projectName is
        /// passed only to SetAlarmLogTitleAndHeadStrings. The method writes fields in place and has
        /// no return value. Per-channel arrays are indexed by ChannelDataCDC.Id, so every Id in
        /// ChannelDataArray must be a valid index into each of those arrays; an out-of-range Id
        /// throws partway through, leaving some fields already written. The call has to happen
        /// before the serialized data is used, because only the final
        /// CalculateLoggingDataAndAlarmDataPointer call sees the fully filled fields.
        /// </summary>
        public void SetData(ProjectCDC projectCDC, string projectName = "")
        {
            // Held in a local because the operation-log settings are read in three places: the
            // erase trigger, the event strings and the operation-log channel block.
            OperationLogDataCDC operationLogDataCDC = projectCDC.OperationLogDataCDC;

            // The five pointer fields are zeroed before anything else, so no value from an earlier
            // SetData call is still present when the final pointer calculation runs.
            loggingDataSettingsPointer = 0;
            loggingChannelDataSettingsPointer = 0;
            loggingOperationLogDataSettingPointer = 0;
            alarmDataPointer = 0;
            maintenanceDataPointer = 0;

            //Capacity
            capacityStruct.LKCapacity = projectCDC.ProjectSettingCDC.MaxLKAddress;
            // Each capacity field is a direct copy of a project setting. Dummy is forced to 0 so
            // the padding field has a fixed value.
            capacityStruct.LKRCapacity = projectCDC.ProjectSettingCDC.MaxLKRAddress;
            capacityStruct.AlarmCapacity = projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity;
            capacityStruct.LoggingCapacity = projectCDC.ProjectSettingCDC.LoggingSettingPerDevice;
            capacityStruct.OperationCapacity = projectCDC.ProjectSettingCDC.OperationLog;
            capacityStruct.Dummy = 0;

            // GetDeviceInfo takes a device name and writes the result into the ref argument. Here
            // it resolves the clear-log-data device and the erase-operation-log trigger device
            // into their fields.
            SerializationManager.Default.GetDeviceInfo(projectCDC.ChannelDataSettingCDC.ClearLogDataDeviceName, ref eraseLoggingDataDevice);
            SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.EraseOperationLogDataDeviceName, ref eraseOperationLogDataTrigger);

            // LoggingOption is zeroed first, so only the five bits set below can be on. For
            // example, clear-log-data checked, erase and text browser unchecked, and a sampling
            // method other than Sixteenbitswordtime gives bits 0, 1 and 4, which is 1 + 2 + 16 =
            // 19.
            loggingDataRangeStruct.CurrentMode = 0;
            loggingDataRangeStruct.LoggingOption = 0;
            // Bit 0 is always set, whatever the project holds.
            BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 0, true);
            BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 1, (projectCDC.ChannelDataSettingCDC.ClearLogDataCheck == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 2, (operationLogDataCDC.EraseOperationLogData == eCheckState.E_CHECKED));
            // Bit 3 records the same UseTextBrowserForEventName flag that chooses, below, between
            // a text ID and an inline string for each event.
            BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 3, (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED));
            // Bit 4 is clear only for the Sixteenbitswordtime sampling method. Every other method
            // sets it.
            if (projectCDC.ChannelDataSettingCDC.SamplingMethod == DataLogSamplingMethod.Sixteenbitswordtime)
            {
                BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 4, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.LoggingOption, 4, true);
            }
            loggingDataRangeStruct.CurrentModeOperationLog = 0;
            loggingDataRangeStruct.Dummy = 0;

            // The channel Id is used as the bit position in clearLogData. Each channel either sets
            // or clears its own bit, and bits with no matching channel are left as they were.
            foreach (ChannelDataCDC channelData in channelDataSettingCDC.ChannelDataArray)
            {
                BitOperations.SetBitAtPosition(ref loggingDataRangeStruct.clearLogData, channelData.Id, (channelData.ClearLogDataCheckState == eCheckState.E_CHECKED));
            }

            // The six operation-log events follow one pattern. When the event is checked, its
            // struct gets either a text ID (text browser mode) or an inline string with a size
            // from Helper.Get4nAlignedTextLength. An unchecked event leaves its struct untouched.
            // In text-ID mode, the string fields are also left untouched, and the reverse holds in
            // inline mode.
            if (operationLogDataCDC.PowerOn == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    powerOnStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDPowerON;
                }
                else
                {
                    // The (byte) cast keeps only the low 8 bits of the helper's result, so a
                    // length above 255 would wrap around. The same holds for every
                    // m_bySizeOfString in this method.
                    powerOnStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.TextPowerOn);
                    powerOnStruct.m_sString = operationLogDataCDC.TextSettingCDC.TextPowerOn;
                }
            }
            // Change-operating-mode event, filled the same way as the power-on event above.
            if (operationLogDataCDC.ChangeOperatingMode == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    changeModeStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode;
                }
                else
                {
                    changeModeStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.ChangeOperationMode);
                    changeModeStruct.m_sString = operationLogDataCDC.TextSettingCDC.ChangeOperationMode;
                }
            }
            // Switch-base-screens event, filled the same way.
            if (operationLogDataCDC.SwitchBaseScreens == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    changeScreenStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen;
                }
                else
                {
                    changeScreenStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.SwitchBaseScreen);
                    changeScreenStruct.m_sString = operationLogDataCDC.TextSettingCDC.SwitchBaseScreen;
                }
            }
            // Press-buttons event, filled the same way.
            if (operationLogDataCDC.PressButtons == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    pushSwitchesStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDPressButtons;
                }
                else
                {
                    pushSwitchesStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.PressButtons);
                    pushSwitchesStruct.m_sString = operationLogDataCDC.TextSettingCDC.PressButtons;
                }
            }
            // Change-users event, filled the same way.
            if (operationLogDataCDC.ChangeUsers == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    changeUserStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDChangeUsers;
                }
                else
                {
                    changeUserStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.ChangeUsers);
                    changeUserStruct.m_sString = operationLogDataCDC.TextSettingCDC.ChangeUsers;
                }
            }
            // Write-to-any-device event, filled the same way. Its check state also drives
            // samplingMethod bit 8 of the operation-log channel further down.
            if (operationLogDataCDC.WriteToAnyDevice == eCheckState.E_CHECKED)
            {
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
                {
                    writeDeviceStruct.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice;
                }
                else
                {
                    writeDeviceStruct.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.WriteToAnyDevice);
                    writeDeviceStruct.m_sString = operationLogDataCDC.TextSettingCDC.WriteToAnyDevice;
                }
            }

            // These working locals are declared once and reassigned inside the loop. Each array
            // slot receives its own assigned value, and nothing is shared between channels except
            // the channelNamesStruct field.
            CHANNELDATA_HEADER_STRUCT channelDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
            CHANNELDATA_STRUCT1 channelData1 = new CHANNELDATA_STRUCT1(false);
            CHANNELDATA_STRUCT2 channelData2 = new CHANNELDATA_STRUCT2(false);
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(false);
            DEVICEDATASIZE_STRUCT deviceDataSize = new DEVICEDATASIZE_STRUCT(false);
            DEVICE_STRUCT monitorDevice = new DEVICE_STRUCT(false);
            PRINTORCFDATA_STRUCT1 printData = new PRINTORCFDATA_STRUCT1(false);
            // This loop reads projectCDC's channel list. Enabled channels get a full set of
            // per-channel entries; disabled channels get only a zeroed header. Array slots that a
            // disabled channel skips keep their earlier contents.
            foreach (ChannelDataCDC channelData in projectCDC.ChannelDataSettingCDC.ChannelDataArray)
            {
                // Work is done on a new ChannelDataCDC built from the array entry, not on the
                // entry itself.
                ChannelDataCDC channelDataCDC = new ChannelDataCDC(channelData);
                if (channelDataCDC.LogFunction == eEnableStatus.E_ENABLE)
                {
                    channelDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
                    // This branch runs only for E_ENABLE, so GetDeviceLogging is only ever called
                    // with the enabled state here.
                    channelDataHeader.DevLogging = GetDeviceLogging(channelDataCDC.LogFunction);
                    channelDataHeader.Dummy = 0;
                    // NoOfData counts one data item per advanced range, plus one more for the
                    // sampling time when it is logged. For example, three ranges with sampling
                    // time checked give 4, and without it give 3.
                    if (channelDataCDC.SamplingTime == eCheckState.E_CHECKED)
                    {
                        channelDataHeader.NoOfData = (short)(channelDataCDC.AdvancedChannelSettingArray.Count + 1);
                    }
                    else
                    {
                        channelDataHeader.NoOfData = (short)channelDataCDC.AdvancedChannelSettingArray.Count;
                    }
                    channelHeaderStruct[channelDataCDC.Id] = channelDataHeader;

                    // The existing entry is read back instead of being built fresh. Option bits 0
                    // to 10 and the fields assigned below are overwritten, and every other bit and
                    // field keeps its stored value.
                    channelData1 = channelDataStructArray[channelDataCDC.Id];

                    // Bit 0 is always cleared for logging channels. The operation-log channel
                    // below sets the same bit.
                    BitOperations.SetBitAtPosition(ref channelData1.option, 0, false);
                    BitOperations.SetBitAtPosition(ref channelData1.option, 1, (channelDataCDC.MonitorNoOfStoredData == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 2, (channelDataCDC.MonitorSpaceUsed == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 3, (channelDataCDC.ReportWhenNumberOfStoredData == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 4, (channelDataCDC.ReportWhenSpaceUsed == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 5, (channelDataCDC.UseTextManager == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 6, (channelDataCDC.Header == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 7, (channelDataCDC.Label == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 8, (channelDataCDC.SamplingTime == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 9, (channelDataCDC.ReadingStatusCheckState == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData1.option, 10, (channelDataCDC.DisplayOutputDataInWebPageEditorCheckState == eCheckState.E_CHECKED));
                    channelData1.dummy = 0;
                    // Both casts truncate without a check: noticePercentage takes the space-used
                    // threshold as a short, and noticePercentage2 takes the stored-data count
                    // threshold as a ushort.
                    channelData1.noticePercentage = (short)channelDataCDC.ReportSpaceUsedThreshold;
                    channelData1.noticePercentage2 = (ushort)channelDataCDC.ReportWhenNoOfStoredDataThreshold;
                    // Every enabled channel gets the fixed value 127, and the operation-log
                    // channel gets the same value below.
                    channelData1.informationLogging = 127;
                    // Only one sampling method bit is set. Methods not listed here leave
                    // bits 0 to 2 clear, and other bits keep what was read from the array.
                    BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 0, false);
                    BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 1, false);
                    BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 2, false);
                    switch (channelDataCDC.SamplingMethod)
                    {
                        case eSamplingMethod.Least:
                            BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 0, true);
                            break;
                        case eSamplingMethod.Most:
                            BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 1, true);
                            break;
                        case eSamplingMethod.Peakholding:
                            BitOperations.SetBitAtPosition(ref channelData1.samplingMethod, 2, true);
                            break;
                    }
                    // The updated copy is stored back into channelDataStructArray. Without this
                    // store, the edits to the local channelData1 would be lost if the element is a
                    // value type.
                    channelDataStructArray[channelDataCDC.Id] = channelData1;

                    // The trigger device entry is read, passed to GetDeviceInfo with an empty
                    // name, and written back to its slot. The result depends entirely on how
                    // GetDeviceInfo handles that name.
                    deviceStruct = triggerDeviceArray[channelDataCDC.Id];
                    SerializationManager.Default.GetDeviceInfo("", ref deviceStruct);
                    triggerDeviceArray[channelDataCDC.Id] = deviceStruct;

                    deviceDataSize = new DEVICEDATASIZE_STRUCT(false);
                    // DataSizeTwo is converted through int to byte, so only its low 8 bits are
                    // stored.
                    deviceDataSize.deviceDataSize = (byte)(int)channelDataCDC.DataSizeTwo;
                    dataSizeTriggerDevice[channelDataCDC.Id] = deviceDataSize;

                    // The monitor-state slot is reset to a blank device for each enabled channel.
                    // Reading-status devices further down overwrite it, so this reset must come
                    // first or a stale device could remain when reading status is off.
                    monitorDevice = new DEVICE_STRUCT(false);
                    monitorStateDeviceArray[channelDataCDC.Id] = monitorDevice;

                    deviceStruct = new DEVICE_STRUCT(false);
                    // For ValueOfDevice, the slot holds a constant instead of a device. Time is
                    // formatted as eight uppercase hex digits and passed as the name, so for
                    // example Time 100 becomes "00000064". For every other sampling method,
                    // DeviceName is resolved.
                    if (channelDataCDC.SamplingMethod != eSamplingMethod.ValueOfDevice)
                    {
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.DeviceName, ref deviceStruct);
                    }
                    else
                    {
                        SerializationManager.Default.GetDeviceInfo(((channelDataCDC.Time)).ToString("X8"), ref deviceStruct);
                    }
                    samplingPeriodArray[channelDataCDC.Id] = deviceStruct;

                    // Each of these six optional devices is resolved into its own array only when
                    // its check box is set. An unchecked box leaves that channel's slot with its
                    // previous value.
                    if (eCheckState.E_CHECKED == channelDataCDC.MonitorNoOfStoredData)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.MonitorNoOfStoredDataDeviceName, ref m_DeviceStruct);
                        destinationDeviceLoggingData[channelDataCDC.Id] = m_DeviceStruct;
                    }
                    if (eCheckState.E_CHECKED == channelDataCDC.MonitorSpaceUsed)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.MonitorSpaceUsedDeviceName, ref m_DeviceStruct);
                        usedCapacityDeviceStruct[channelDataCDC.Id] = m_DeviceStruct;
                    }
                    if (eCheckState.E_CHECKED == channelDataCDC.ReportWhenSpaceUsed)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.ReportWhenSpaceUsedDeviceName, ref m_DeviceStruct);
                        threshHoldLimitDeviceStruct[channelDataCDC.Id] = m_DeviceStruct;
                    }
                    if (eCheckState.E_CHECKED == channelDataCDC.ReportWhenNumberOfStoredData)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.ReportWhenNumberOfStoredDataDeviceName, ref m_DeviceStruct);
                        specificValueDeviceStruct[channelDataCDC.Id] = m_DeviceStruct;
                    }
                    if (eCheckState.E_CHECKED == channelDataCDC.ClearLogDataCheckState)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.ClearLogDataDevice, ref m_DeviceStruct);
                        clearLogDataDeviceStruct[channelDataCDC.Id] = m_DeviceStruct;
                    }
                    // Reading status is written to monitorStateDeviceArray, replacing the blank
                    // entry stored earlier for this channel.
                    if (eCheckState.E_CHECKED == channelDataCDC.ReadingStatusCheckState)
                    {
                        DEVICE_STRUCT m_DeviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.ReadingStatusDeviceName, ref m_DeviceStruct);
                        monitorStateDeviceArray[channelDataCDC.Id] = m_DeviceStruct;
                    }

                    // Both sizes start at 0, and they stay 0 for any output that is not enabled.
                    // The size tests below rely on that.
                    PRINTORCFDATA_STRUCT printDataFileNameData = new PRINTORCFDATA_STRUCT(false);
                    printDataFileNameData.BatchFileSize = 0;
                    printDataFileNameData.RealTimeFileSize = 0;

                    // ".CSV" is appended before the length is measured, so the stored size
                    // includes the extension. For example, "LOG01" becomes "LOG01.CSV", and the
                    // helper sees nine characters.
                    if (channelDataCDC.Batch == eCheckState.E_CHECKED)
                    {
                        printDataFileNameData.BatchFileName = channelDataCDC.BatchFileName + ".CSV";
                        printDataFileNameData.BatchFileSize = (short)(Helper.Get4nAlignedTextLength(printDataFileNameData.BatchFileName));
                    }

                    // Real-time file name, built in the same way as the batch name: extension
                    // first, then length.
                    if (channelDataCDC.RealTime == eCheckState.E_CHECKED)
                    {
                        printDataFileNameData.RealTimeFileName = channelDataCDC.RealTimeFileName;
                        printDataFileNameData.RealTimeFileName = printDataFileNameData.RealTimeFileName + ".CSV";
                        printDataFileNameData.RealTimeFileSize = (short)(Helper.Get4nAlignedTextLength(printDataFileNameData.RealTimeFileName));
                    }
                    // This store must happen before the size calculation below, because that code
                    // reads the file names back from channelCFFileNameData[Id] and not from the
                    // local.
                    channelCFFileNameData[channelDataCDC.Id] = printDataFileNameData;

                    channelData2 = new CHANNELDATA_STRUCT2(false);
                    printData = new PRINTORCFDATA_STRUCT1(false);
                    deviceStruct = new DEVICE_STRUCT(false);

                    // The record size is the base size from GetPrintCFOutputDataSize, plus the
                    // aligned length of each file name whose stored size is nonzero. A disabled
                    // output therefore adds nothing.
                    channelData2.size = GetPrintCFOutputDataSize();
                    if (channelCFFileNameData[channelDataCDC.Id].BatchFileSize != 0)
                    {
                        channelData2.size = channelData2.size + (uint)(Helper.Get4nAlignedTextLength(channelCFFileNameData[channelDataCDC.Id].BatchFileName));
                    }
                    if (channelCFFileNameData[channelDataCDC.Id].RealTimeFileSize != 0)
                    {
                        channelData2.size = channelData2.size + (uint)(Helper.Get4nAlignedTextLength(channelCFFileNameData[channelDataCDC.Id].RealTimeFileName));
                    }
                    // outputform bit 0 is batch output, bit 1 is real-time output and bit 2 is
                    // line-chart data. channelData2 was just rebuilt, so no earlier bits carry
                    // over.
                    BitOperations.SetBitAtPosition(ref channelData2.outputform, 0, (channelDataCDC.Batch == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.outputform, 1, (channelDataCDC.RealTime == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.outputform, 2, (channelDataCDC.CheckGenerateLinechartData == eCheckState.E_CHECKED));

                    // additiontrigger uses bits 3 to 7 only. Bit 3 is the real-time file-name
                    // option and bit 4 is the batch one, which is the reverse of the outputform
                    // order.
                    BitOperations.SetBitAtPosition(ref channelData2.additiontrigger, 3, (channelDataCDC.CheckAddDeviceDataToFileNameRealTime == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.additiontrigger, 4, (channelDataCDC.CheckAddDeviceDataToFileNameBatch == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.additiontrigger, 5, (channelDataCDC.CheckRealTimeOutput == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.additiontrigger, 6, (channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref channelData2.additiontrigger, 7, (channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState == eCheckState.E_CHECKED));

                    // The maximum file counts are narrowed to short without a range check.
                    channelData2.LimitationOfFileNumberBatch = (short)channelDataCDC.MaximumOfFileNumberBatch;
                    channelData2.LimitaionOfFileNumberRealTime = (short)channelDataCDC.MaximumOfFileNumberRealTime;

                    // Unlike the monitor devices above, these six devices are resolved on every
                    // call whatever their check boxes say. Each gets a new DEVICE_STRUCT before
                    // GetDeviceInfo, so a name that resolves to nothing cannot pick up the
                    // previous channel's device.
                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.RealTimeOutputDevice, ref deviceStruct);
                    realTimeTriggerDeviceStructArray[channelDataCDC.Id] = deviceStruct;

                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.BatchTriggerDeviceName, ref deviceStruct);
                    cFCardTriggerDeviceStruct[channelDataCDC.Id] = deviceStruct;

                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.FileNameDeviceBatch, ref deviceStruct);
                    loggingFileNameDeviceBatch[channelDataCDC.Id] = deviceStruct;

                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.FileNameDevicerealTime, ref deviceStruct);
                    loggingFileNameDeviceRealTime[channelDataCDC.Id] = deviceStruct;

                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.StoreFilePathOfCsvFileForBatch, ref deviceStruct);
                    storeFilePathOfCsvFileForBatch[channelDataCDC.Id] = deviceStruct;

                    deviceStruct = new DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(channelDataCDC.StoreFilePathOfCsvFileForRealTime, ref deviceStruct);
                    storeFilePathOfCsvFileForRealTime[channelDataCDC.Id] = deviceStruct;

                    channelCFDataStructArray[channelDataCDC.Id] = channelData2;

                    // The `as CommonLogCDC` casts give null if the object is not a CommonLogCDC,
                    // and the member access would then throw NullReferenceException. GetDeviceInfo
                    // writes straight into printData's fields by ref, which C# allows only for
                    // fields, not properties.
                    printData.UseFileNameDeviceBatchFlag = ((byte)((channelDataCDC as CommonLogCDC).CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED ? 1 : 0));
                    printData.AddDateTimeSettingBatch = SetTimeStamp((channelDataCDC as CommonLogCDC).TimestampBatch);
                    SerializationManager.Default.GetDeviceInfo((channelDataCDC as CommonLogCDC).SpecifyFileNamebyValueOfDeviceBatch, ref printData.FileNameDeviceBatch);

                    // The real-time file-name-by-device settings mirror the batch settings just
                    // above.
                    printData.UseFileNameDeviceRealTimeFlag = ((byte)((channelDataCDC as CommonLogCDC).CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED ? 1 : 0));
                    printData.AddDateTimeSettingRealTime = SetTimeStamp((channelDataCDC as CommonLogCDC).TimeStampRealTime);
                    SerializationManager.Default.GetDeviceInfo((channelDataCDC as CommonLogCDC).SpecifyFileNamebyValueOfDeviceRealTime, ref printData.FileNameDeviceRealTime);

                    cFCardChannelActionDataRangeStructArray[channelDataCDC.Id] = printData;

                    // copySetting is 1 when copying is on, else 0. copyOptionsSetting bit 0 means
                    // newest data first, bit 1 means the row count comes from a device, and bit 2
                    // is set only for the Copy trigger condition.
                    COPY_DETAILS_STRUCT copyData = new COPY_DETAILS_STRUCT(false);
                    copyData.copySetting = ((byte)(channelDataCDC.CopyDataLogData == eCheckState.E_CHECKED ? 1 : 0));
                    BitOperations.SetBitAtPosition(ref copyData.copyOptionsSetting, 0, (channelDataCDC.StoredOrderOfData == eOrderData.E_ORDER_NEW_DATA));
                    BitOperations.SetBitAtPosition(ref copyData.copyOptionsSetting, 1, (channelDataCDC.NumberOfData == eCopyRangeValue.UseDevice));
                    BitOperations.SetBitAtPosition(ref copyData.copyOptionsSetting, 2, ((channelDataCDC.CopyTriggerConditionValue == eCopyTriggerCondition.Copy)));
                    // The starting point is mapped by GetCopyStartingPointState. When the mode is
                    // UseDevice, the device name is resolved separately further down.
                    copyData.copyStartingPoint = GetCopyStartingPointState(channelDataCDC.CopyStartingPointMode);
                    // copyDataSetting bit 0 includes sampling time, bit 1 includes the device
                    // value, and bit 2 means the column range comes from devices. The start-column
                    // choice below reads the same sampling-time flag.
                    BitOperations.SetBitAtPosition(ref copyData.copyDataSetting, 0, (channelDataCDC.SamplyingTime == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref copyData.copyDataSetting, 1, (channelDataCDC.ValueOfDevice == eCheckState.E_CHECKED));
                    BitOperations.SetBitAtPosition(ref copyData.copyDataSetting, 2, (channelDataCDC.TargetDataDataNo == eCopyDataValue.UseDevice));

                    copyDetailsStruct[channelDataCDC.Id] = copyData;

                    // channelNamesStruct is a class field reused for every channel and copied into
                    // the array at this Id. The size is taken from the UTF-8 byte count, not the
                    // character count, so "Température" counts as 12 bytes because é uses two.
                    channelNamesStruct.channelName = channelDataCDC.ChannelName;
                    channelNamesStruct.sizeOfChannelName = (byte)Helper.Get4nAlignedTextLength((System.Text.Encoding.UTF8.GetByteCount(channelDataCDC.ChannelName)));
                    channelNamesStructArray[channelDataCDC.Id] = channelNamesStruct;
                    // The destination device is resolved only when copying is on. Otherwise the
                    // slot keeps its earlier value.
                    if (channelDataCDC.CopyDataLogData == eCheckState.E_CHECKED)
                    {
                        deviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.DestinationDeviceName, ref deviceStruct);
                        copyDestnDeviceStruct[channelDataCDC.Id] = deviceStruct;
                    }

                    // The row count is either a device or a constant. A constant is passed as
                    // eight hex digits, so 16 becomes "00000010".
                    deviceStruct = new DEVICE_STRUCT(false);
                    if (channelDataCDC.NumberOfData == eCopyRangeValue.UseDevice)
                    {
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.NumberOfDataDeviceName, ref deviceStruct);
                    }
                    else
                    {
                        SerializationManager.Default.GetDeviceInfo(((channelDataCDC.NumberOfDataValue)).ToString("X8"), ref deviceStruct);
                    }
                    numberofRowDeviceStruct[channelDataCDC.Id] = deviceStruct;

                    // The start-row device is written only in UseDevice mode. In other modes the
                    // slot is left as it was.
                    if (channelDataCDC.CopyStartingPointMode == eCopyStartingPoint.UseDevice)
                    {
                        deviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.SpecifyValueByDeviceName, ref deviceStruct);
                        startRowDeviceStruct[channelDataCDC.Id] = deviceStruct;
                    }

                    // The start column uses the device name only when the range comes from devices
                    // and sampling time is unchecked. Every other combination, including UseDevice
                    // with sampling time checked, passes TargetDataStartNoValue as eight hex
                    // digits.
                    deviceStruct = new DEVICE_STRUCT(false);
                    if (channelDataCDC.TargetDataDataNo == eCopyDataValue.UseDevice)
                    {
                        if (channelDataCDC.SamplyingTime == eCheckState.E_UNCHECKED)
                        {
                            SerializationManager.Default.GetDeviceInfo(channelDataCDC.TargetDataStartNoDeviceName, ref deviceStruct);
                        }
                        else
                        {
                            SerializationManager.Default.GetDeviceInfo(((channelDataCDC.TargetDataStartNoValue)).ToString("X8"), ref deviceStruct);
                        }
                    }
                    else
                    {
                        SerializationManager.Default.GetDeviceInfo(((channelDataCDC.TargetDataStartNoValue)).ToString("X8"), ref deviceStruct);
                    }
                    startColumnPointDeviceStruct[channelDataCDC.Id] = deviceStruct;

                    // The end column depends only on TargetDataDataNo: UseDevice resolves the
                    // device name, and anything else passes TargetDataEndNoValue as hex.
                    deviceStruct = new DEVICE_STRUCT(false);
                    if (eCopyDataValue.UseDevice == channelDataCDC.TargetDataDataNo)
                    {
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.TargetDataEndNoDeviceName, ref deviceStruct);
                    }
                    else
                    {
                        SerializationManager.Default.GetDeviceInfo(((channelDataCDC.TargetDataEndNoValue)).ToString("X8"), ref deviceStruct);
                    }
                    endColumnPointDeviceStruct[channelDataCDC.Id] = deviceStruct;

                    // The copy trigger device is resolved only in UseDevice mode. In other modes
                    // the slot is left as it was.
                    if (channelDataCDC.CopyTriggerConditionValue == eCopyTriggerCondition.UseDevice)
                    {
                        deviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(channelDataCDC.TriggerConditionDeviceName, ref deviceStruct);
                        copyTriggerDeviceStruct[channelDataCDC.Id] = deviceStruct;
                    }

                    int advancedChannelSettingCount = channelDataCDC.AdvancedChannelSettingArray.Count;

                    // This method adds STRING_SET entries to the channel's list in a fixed order:
                    // the title, one header label per advanced range, and a final default entry. A
                    // call with N ranges adds N + 2 entries. Add appends to the list, and nothing
                    // in this method empties it first.
                    STRING_SET channelTitle = new STRING_SET();

                    // In text-manager mode only the text ID is set. Otherwise the inline title and
                    // its aligned size are set. UseTextManager also sets option bit 5 above and
                    // decides how the header labels below are written.
                    if (eCheckState.E_CHECKED == channelDataCDC.UseTextManager)
                    {
                        channelTitle.m_nTextID = (short)channelDataCDC.TitleTextID;
                        arrStringSetForLoggingSettings[channelDataCDC.Id].m_arrStringSet.Add(channelTitle);
                    }
                    else
                    {
                        channelTitle.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(channelDataCDC.TitleString);
                        channelTitle.m_sString = channelDataCDC.TitleString;
                        arrStringSetForLoggingSettings[channelDataCDC.Id].m_arrStringSet.Add(channelTitle);
                    }

                    // Each advanced range adds one CHANNEL_DETAILS_DATALOG to channelDetailArray
                    // and one header label to the string list. Both lists therefore grow by the
                    // same count, in range order.
                    for (int index = 0; index < advancedChannelSettingCount; index++)
                    {
                        CHANNEL_DETAILS_DATALOG channelDetails = new CHANNEL_DETAILS_DATALOG(false);
                        Advanced_Channel_Range advanceSetting = channelDataCDC.AdvancedChannelSettingArray[index];
                        deviceStruct = new DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(advanceSetting.TopDeviceAddressName, ref deviceStruct);
                        channelDetails.topDeviceAddress = deviceStruct;
                        channelDetails.numberOfWords = (short)advanceSetting.Words;
                        channelDetailArray[channelDataCDC.Id].channelDetailForDatalogArray.Add(channelDetails);


                        STRING_SET headerLabel = new STRING_SET();
                        // GetDataType combines the range's data type and display type into a
                        // single code, and the branches below choose which formatting fields are
                        // written from that code.
                        headerLabel.m_byDataType = GetDataType(advanceSetting.Datatype, advanceSetting.DisplayType);
                        // Numeric types get the digit count, a floating-point flag in options bit
                        // 0, the floating digits (0 when the flag is off) and the floating symbol.
                        // String gets Digits = 1. Bit gets none of these fields.
                        if (headerLabel.m_byDataType != (byte)eDispDataType.Bit && headerLabel.m_byDataType != (byte)eDispDataType.String)
                        {
                            headerLabel.Digits = advanceSetting.Digits;
                            BitOperations.SetBitAtPosition(ref headerLabel.options, 0, advanceSetting.FloatingPoints == eCheckState.E_CHECKED);
                            if (advanceSetting.FloatingPoints == eCheckState.E_CHECKED)
                            {
                                headerLabel.FloatingDigits = advanceSetting.FloatingDigits;
                            }
                            else
                            {
                                headerLabel.FloatingDigits = 0;
                            }
                            headerLabel.FloatingSymbol = GetFloatingCharacterFromSymbol(advanceSetting.FloatingSymbol);
                        }
                        else if (headerLabel.m_byDataType == (byte)eDispDataType.String)
                        {
                            headerLabel.Digits = 1;
                        }
                        // Labels follow the channel's UseTextManager setting and not a per-range
                        // setting, so all header labels of one channel use the same mode.
                        if (eCheckState.E_CHECKED == channelDataCDC.UseTextManager)
                        {
                            headerLabel.m_nTextID = (short)advanceSetting.TextID;
                        }
                        else
                        {
                            headerLabel.m_sString = advanceSetting.Label;
                            headerLabel.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(headerLabel.m_sString);
                        }

                        arrStringSetForLoggingSettings[channelDataCDC.Id].m_arrStringSet.Add(headerLabel);
                    }

                    // This entry closes the channel's string list and is added with no fields
                    // assigned.
                    STRING_SET channelPrintLabel = new STRING_SET();
                    arrStringSetForLoggingSettings[channelDataCDC.Id].m_arrStringSet.Add(channelPrintLabel);

                    // Runs last for this channel, after the title and header labels have been
                    // added to its list.
                    SetDataLogHeadString(projectCDC.ProjectSettingCDC, channelDataCDC.Id);
                }
                else
                {
                    // A disabled channel only has its header zeroed, including NoOfData. All other
                    // arrays keep their slot for this Id unchanged.
                    channelDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
                    channelDataHeader.DevLogging = 0;
                    channelDataHeader.Dummy = 0;
                    channelDataHeader.NoOfData = 0;
                    channelHeaderStruct[channelDataCDC.Id] = channelDataHeader;
                }
            }

            // The operation log uses its own fields, which mirror one channel's structures: a
            // header, a CHANNELDATA_STRUCT1, devices, CF output and file names.
            if (operationLogDataCDC.EnableOperationLogSettings == eCheckState.E_CHECKED)
            {
                // Raise gives DevLogging 1 and Input gives 2. There is no default case, so any
                // other trigger condition leaves DevLogging unchanged.
                switch (operationLogDataCDC.TriggerCondition)
                {
                    case eTriggerConditionForOperationLogData.Raise:
                        operationLogDataHeader.DevLogging = 1;
                        break;
                    case eTriggerConditionForOperationLogData.Input:
                        operationLogDataHeader.DevLogging = 2;
                        break;
                }

                // This channel struct is rebuilt from scratch, unlike the channel entries, which
                // are read back from their array. No bits from an earlier call carry over.
                operationLogDataSettingChannel = new CHANNELDATA_STRUCT1(false);
                operationLogDataHeader.Dummy = 0;
                // NoOfData is fixed at 7, which is the number of title strings filled at the end
                // of this branch.
                operationLogDataHeader.NoOfData = 7;

                // Bit 0 is set here and cleared for logging channels. Bits 1 to 4 follow the
                // channel layout: monitor count, monitor used capacity, report at a specified
                // count, and report at a threshold. Bit 5 is the text-browser title flag.
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 0, true);
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 1, (operationLogDataCDC.MonitorLoggingData == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 2, (operationLogDataCDC.UsedCapacityCheck == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 3, (operationLogDataCDC.SpecifiedValueCheck == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 4, (operationLogDataCDC.ThresholdLimitCheck == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.option, 5, (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED));
                // The threshold and specified count are written only when their checks are on.
                // Otherwise the zero-initialised struct's values remain.
                if (operationLogDataCDC.ThresholdLimitCheck == eCheckState.E_CHECKED)
                {
                    operationLogDataSettingChannel.noticePercentage = (short)operationLogDataCDC.ThresholdLimitNo;
                }
                if (operationLogDataCDC.SpecifiedValueCheck == eCheckState.E_CHECKED)
                {
                    operationLogDataSettingChannel.noticePercentage2 = (ushort)operationLogDataCDC.SpecifiedValueNo;
                }
                operationLogDataSettingChannel.informationLogging = 127;
                // Bits 0 to 2 stay clear, and bits 3 to 8 are the six event flags in the order of
                // the event strings above. For example, PowerOn and PressButtons alone give bits 3
                // and 6, which is 8 + 64 = 72.
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 0, false);
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 1, false);
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 2, false);
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 3, (operationLogDataCDC.PowerOn == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 4, (operationLogDataCDC.ChangeOperatingMode == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 5, (operationLogDataCDC.SwitchBaseScreens == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 6, (operationLogDataCDC.PressButtons == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 7, (operationLogDataCDC.ChangeUsers == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataSettingChannel.samplingMethod, 8, (operationLogDataCDC.WriteToAnyDevice == eCheckState.E_CHECKED));

                SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.TriggerConditionDeviceName, ref operationLogTriggerDevice);

                // The data-size struct is rebuilt, and only bit 1 is set.
                operationLogDataSizeTriggerDevice = new DEVICEDATASIZE_STRUCT(false);
                BitOperations.SetBitAtPosition(ref operationLogDataSizeTriggerDevice.deviceDataSize, 1, true);

                // The monitor and sampling-period devices are passed to GetDeviceInfo with empty
                // names. The result depends on how GetDeviceInfo treats an empty name.
                SerializationManager.Default.GetDeviceInfo("", ref operationLogMonitorDevice);
                SerializationManager.Default.GetDeviceInfo("", ref operationLogSamplingPeriodDevice);

                // Each of these four destination devices is resolved only when its check is on.
                // Otherwise the field keeps its value from before this call.
                if (operationLogDataCDC.MonitorLoggingData == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.MonitorLoggingDeviceName, ref operationLogDestinationNoOfLoggingDataDevice);
                }
                if (operationLogDataCDC.UsedCapacityCheck == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.UsedCapacityDeviceName, ref operationLogDestinationRateOfUseDevice);
                }
                if (operationLogDataCDC.SpecifiedValueCheck == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.SpecifiedValueDeviceName, ref operationLogDestinationNoOfLoggingDataOverDevice);
                }
                if (operationLogDataCDC.ThresholdLimitCheck == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.ThreshHoldLimitDeviceName, ref operationLogDestinationRateOfUseOverDevice);
                }
                // operationLogFileNameData is not reset here. An unchecked Batch or RealTime box
                // leaves the previous name and size in place, and the size tests below read those
                // stored sizes.
                if (operationLogDataCDC.Batch == eCheckState.E_CHECKED)
                {
                    operationLogFileNameData.BatchFileName = operationLogDataCDC.BatchFileName;
                    operationLogFileNameData.BatchFileName = operationLogFileNameData.BatchFileName + ".CSV";
                    operationLogFileNameData.BatchFileSize = (short)(Helper.Get4nAlignedTextLength(operationLogFileNameData.BatchFileName));
                }
                if (operationLogDataCDC.RealTime == eCheckState.E_CHECKED)
                {
                    operationLogFileNameData.RealTimeFileName = operationLogDataCDC.RealTimeFileName;
                    operationLogFileNameData.RealTimeFileName = operationLogFileNameData.RealTimeFileName + ".CSV";
                    operationLogFileNameData.RealTimeFileSize = (short)(Helper.Get4nAlignedTextLength(operationLogFileNameData.RealTimeFileName));
                }

                deviceStruct = new DEVICE_STRUCT(false);
                // The size is calculated the same way as for channels: the base size plus the
                // aligned length of each file name whose stored size is nonzero.
                operationLogDataCFOutput.size = GetPrintCFOutputDataSize();
                if (operationLogFileNameData.BatchFileSize != 0)
                {
                    operationLogDataCFOutput.size = operationLogDataCFOutput.size + (uint)(Helper.Get4nAlignedTextLength(operationLogFileNameData.BatchFileName));
                }
                if (operationLogFileNameData.RealTimeFileSize != 0)
                {
                    operationLogDataCFOutput.size = operationLogDataCFOutput.size + (uint)(Helper.Get4nAlignedTextLength(operationLogFileNameData.RealTimeFileName));
                }
                // outputform has only bits 0 (batch) and 1 (real-time) here. There is no
                // line-chart bit for the operation log.
                BitOperations.SetBitAtPosition(ref operationLogDataCFOutput.outputform, 0, (operationLogDataCDC.Batch == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataCFOutput.outputform, 1, (operationLogDataCDC.RealTime == eCheckState.E_CHECKED));

                // additiontrigger bit 4 is the batch add-to-file-name option, bit 3 the real-time
                // one and bit 5 real-time output, matching the channel layout without bits 6 and
                // 7.
                BitOperations.SetBitAtPosition(ref operationLogDataCFOutput.additiontrigger, 4, (operationLogDataCDC.CheckAddFileToDeviceBatch == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataCFOutput.additiontrigger, 3, (operationLogDataCDC.CheckAddFileToDeviceRT == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref operationLogDataCFOutput.additiontrigger, 5, (operationLogDataCDC.CheckRealTimeOutput == eCheckState.E_CHECKED));

                operationLogDataCFOutput.LimitationOfFileNumberBatch = (short)operationLogDataCDC.MaximumOfFileNumberBatch;
                operationLogDataCFOutput.LimitaionOfFileNumberRealTime = (short)operationLogDataCDC.MaximumOfFileNumberRealTime;

                // dummy is cleared here for the operation log. The CF structure filled for each
                // channel above is not given this assignment.
                operationLogDataCFOutput.dummy = 0;

                // These four devices are resolved only when their matching check is on. Otherwise
                // the fields keep their earlier values.
                if (operationLogDataCDC.Batch == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.CFBatchTriggerDevice, ref cFCardTriggerDeviceStructForOperationLog);
                }
                if (operationLogDataCDC.CheckRealTimeOutput == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.RealTimeOutputDevice, ref realTimeTriggerDeviceOperationLog);
                }
                if (operationLogDataCDC.CheckAddFileToDeviceBatch == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.AddFileToDeviceBatch, ref deviceBatchForOperationLog);
                }
                if (operationLogDataCDC.CheckAddFileToDeviceRT == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(operationLogDataCDC.AddFileToDeviceRT, ref deviceRealTimeForOperationLog);
                }

                // The same CommonLogCDC file-name-by-device settings as the channels use, written
                // into operationLogConfgRange by ref. A failed `as` cast would throw here in the
                // same way.
                operationLogConfgRange.UseFileNameDeviceBatchFlag = ((byte)((operationLogDataCDC as CommonLogCDC).CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED ? 1 : 0));
                operationLogConfgRange.AddDateTimeSettingBatch = SetTimeStamp((operationLogDataCDC as CommonLogCDC).TimestampBatch);
                SerializationManager.Default.GetDeviceInfo((operationLogDataCDC as CommonLogCDC).SpecifyFileNamebyValueOfDeviceBatch, ref operationLogConfgRange.FileNameDeviceBatch);

                operationLogConfgRange.UseFileNameDeviceRealTimeFlag = ((byte)((operationLogDataCDC as CommonLogCDC).CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED ? 1 : 0));
                operationLogConfgRange.AddDateTimeSettingRealTime = SetTimeStamp((operationLogDataCDC as CommonLogCDC).TimeStampRealTime);
                SerializationManager.Default.GetDeviceInfo((operationLogDataCDC as CommonLogCDC).SpecifyFileNamebyValueOfDeviceRealTime, ref operationLogConfgRange.FileNameDeviceRealTime);

                // The operation log has no copy feature, so all four copy fields are zeroed on
                // every enabled call.
                copyDetailsStructForOperationLogData.copySetting = 0;
                copyDetailsStructForOperationLogData.copyOptionsSetting = 0;
                copyDetailsStructForOperationLogData.copyStartingPoint = 0;
                copyDetailsStructForOperationLogData.copyDataSetting = 0;

                // The seven column titles are each either a text ID or an inline string with its
                // aligned size, chosen by UseTextBrowserForTitle, the same flag stored in option
                // bit 5. Fields not chosen keep their earlier values.
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    samplingTime.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDSamplingTime;
                }
                else
                {
                    samplingTime.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.SamplingTime);
                    samplingTime.m_sString = operationLogDataCDC.TextSettingCDC.SamplingTime;
                }
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    user.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDUser;
                }
                else
                {
                    user.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.User);
                    user.m_sString = operationLogDataCDC.TextSettingCDC.User;
                }
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    screenNo.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDScreenNo;
                }
                else
                {
                    screenNo.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.ScreenNo);
                    screenNo.m_sString = operationLogDataCDC.TextSettingCDC.ScreenNo;
                }
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    eventName.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDEventName;
                }
                else
                {
                    eventName.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.EventName);
                    eventName.m_sString = operationLogDataCDC.TextSettingCDC.EventName;
                }
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    partName.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDPartname;
                }
                else
                {

                    partName.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.PartName);
                    partName.m_sString = operationLogDataCDC.TextSettingCDC.PartName;
                }
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    device.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDDevice;
                }
                else
                {
                    device.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.Device);
                    device.m_sString = operationLogDataCDC.TextSettingCDC.Device;
                }

                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
                {
                    changedTo.m_nTextID = (short)operationLogDataCDC.TextSettingCDC.TextIDChangedTo;
                }
                else
                {

                    changedTo.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(operationLogDataCDC.TextSettingCDC.ChangedTo);
                    changedTo.m_sString = operationLogDataCDC.TextSettingCDC.ChangedTo;
                }
                // Runs after all seven title strings are set.
                SetOperationLogHeadString(projectCDC.ProjectSettingCDC);
            }
            else
            {
                // A disabled operation log only zeroes its header. The other operation-log fields
                // keep their earlier contents.
                operationLogDataHeader.DevLogging = 0;
                operationLogDataHeader.Dummy = 0;
                operationLogDataHeader.NoOfData = 0;
            }

            // Alarm settings come next and are filled by their own methods. The title and head
            // strings receive the projectName given to SetData.
            SetAlarmLogSettingsData(projectCDC.AlarmLogSettingsCDC);
            SetAlarmLogTitleAndHeadStrings(projectCDC.ProjectSettingCDC, projectName);

            // Convert.ToInt16 throws OverflowException if there are more than 32767 maintenance
            // settings. The display option is narrowed to byte.
            maintenanceConfigureStruct.NumberOfSettings = Convert.ToInt16(projectCDC.PreventiveMaintenanceCDC.PreventiveMaintananceArray.Count);
            maintenanceConfigureStruct.CurrentMode = (byte)projectCDC.PreventiveMaintenanceCDC.eDisplayOption;
            maintenanceConfigureStruct.Dummy = 0;
            // The three lists are cleared so each call rebuilds them. Every loop pass adds exactly
            // one entry to each list, so index i in all three refers to the same maintenance item.
            preventiveMaintenanceForOperatingTime.Clear();
            preventiveMaintenanceForOperationCount.Clear();
            monitorDeviceStruct.Clear();

            foreach (IndividualPMSCDC individualPMS in projectCDC.PreventiveMaintenanceCDC.PreventiveMaintananceArray)
            {
                // Each maintenance item produces two records: one for operating time (OT fields)
                // and one for operation count (OC fields), built the same way.
                PREVENTIVE_MAINTENANCE_STRUCT preventiveMaintenance;
                preventiveMaintenance = new PREVENTIVE_MAINTENANCE_STRUCT();

                DEVICE_STRUCT monitoringDevice = new DEVICE_STRUCT(false);
                SerializationManager.Default.GetDeviceInfo(individualPMS.StringMonitoringDevice, ref monitoringDevice);
                monitorDeviceStruct.Add(monitoringDevice);

                // m_bySettingFlag is 1 when measuring is on. Option bit 0 means report at the
                // threshold, and bit 1 means the thresholds are devices. Use-level bit 0 is always
                // set, and bits 1 and 2 follow levels 2 and 3; for example, level 2 on and level 3
                // off gives 3.
                preventiveMaintenance.m_bySettingFlag = Convert.ToByte(individualPMS.eOTMeasureOperatingTimee == eCheckState.E_CHECKED ? 1 : 0);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byOption, 0, (individualPMS.eOTReportOnThresholdValuee == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byOption, 1, (individualPMS.eOTThresholde == eThreshold.DeviceValue));
                preventiveMaintenance.m_byDataType = GetDataType(individualPMS.eOTDataTypee, eDisplayType.NORMAL);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 0, true);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 1, (individualPMS.eOTThresholdLvl2e == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 2, (individualPMS.eOTThresholdLvl3e == eCheckState.E_CHECKED));

                // The current-value device and the three report devices are resolved whether or
                // not their levels are in use.
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTTimeDataStoringDevice, ref preventiveMaintenance.m_CurrentValueDeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTReportDeviceLvl1, ref preventiveMaintenance.m_ReportDeviceLV1DeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTReportDeviceLvl2, ref preventiveMaintenance.m_ReportDeviceLV2DeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTReportDeviceLvl3, ref preventiveMaintenance.m_ReportDeviceLV3DeviceStruct);

                // Thresholds are either three resolved devices or three fixed values. For any
                // other threshold mode, the threshold structs stay as they were constructed.
                if (individualPMS.eOTThresholde == eThreshold.DeviceValue)
                {
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTThresholdDeviceLvl1, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTThresholdDeviceLvl2, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOTThresholdDeviceLvl3, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct);
                }
                else if (individualPMS.eOTThresholde == eThreshold.Fixedvalue)
                {
                    // A fixed threshold is split into four bytes and stored in the DeviceID,
                    // PortNo, Bit and Dummy fields of a DEVICE_STRUCT. If these helpers take low
                    // and high halves, 0x12345678 gives DeviceID 0x78, PortNo 0x56, Bit 0x34 and
                    // Dummy 0x12.
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OTThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OTThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.Bit = LoByte(HiWord(individualPMS.OTThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OTThresholdValueLvl1));

                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OTThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OTThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.Bit = LoByte(HiWord(individualPMS.OTThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OTThresholdValueLvl2));

                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OTThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OTThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.Bit = LoByte(HiWord(individualPMS.OTThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OTThresholdValueLvl3));
                }
                // The finished operating-time record is added before the same variable is reused
                // for the operation-count record.
                preventiveMaintenanceForOperatingTime.Add(preventiveMaintenance);

                // A fresh struct is built for the operation-count record, so none of the
                // operating-time values carry into it.
                preventiveMaintenance = new PREVENTIVE_MAINTENANCE_STRUCT(false);
                preventiveMaintenance.m_bySettingFlag = Convert.ToByte(individualPMS.eOCMeasureOperatingCounte == eCheckState.E_CHECKED ? 1 : 0);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byOption, 0, (individualPMS.eOCReportOnThresholdValuee == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byOption, 1, (individualPMS.eOCThresholde == eThreshold.DeviceValue));
                preventiveMaintenance.m_byDataType = GetDataType(individualPMS.eOCDataTypee, eDisplayType.NORMAL);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 0, true);
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 1, (individualPMS.eOCThresholdLvl2e == eCheckState.E_CHECKED));
                BitOperations.SetBitAtPosition(ref preventiveMaintenance.m_byUseLevel, 2, (individualPMS.eOCThresholdLvl3e == eCheckState.E_CHECKED));

                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCCountDataStoringDevice, ref preventiveMaintenance.m_CurrentValueDeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCReportDeviceLvl1, ref preventiveMaintenance.m_ReportDeviceLV1DeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCReportDeviceLvl2, ref preventiveMaintenance.m_ReportDeviceLV2DeviceStruct);
                SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCReportDeviceLvl3, ref preventiveMaintenance.m_ReportDeviceLV3DeviceStruct);

                // Operation-count thresholds follow the same device-or-fixed-value rule as the
                // operating-time thresholds, using the OC fields.
                if (individualPMS.eOCThresholde == eThreshold.DeviceValue)
                {
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCThresholdDeviceLvl1, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCThresholdDeviceLvl2, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(individualPMS.stringOCThresholdDeviceLvl3, ref preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct);
                }
                else if (individualPMS.eOCThresholde == eThreshold.Fixedvalue)
                {
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OCThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OCThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.Bit = LoByte(HiWord(individualPMS.OCThresholdValueLvl1));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OCThresholdValueLvl1));

                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OCThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OCThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.Bit = LoByte(HiWord(individualPMS.OCThresholdValueLvl2));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OCThresholdValueLvl2));

                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.DeviceID = LoByte(LoWord(individualPMS.OCThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.PortNo = HiByte(LoWord(individualPMS.OCThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.Bit = LoByte(HiWord(individualPMS.OCThresholdValueLvl3));
                    preventiveMaintenance.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy = HiByte(HiWord(individualPMS.OCThresholdValueLvl3));
                }
                // Added last, so the operation-count list stays in the same item order as the
                // operating-time and monitor-device lists.
                preventiveMaintenanceForOperationCount.Add(preventiveMaintenance);
            }

            // Called only after every field above has been filled, including the pointer fields
            // zeroed at the start.
            CalculateLoggingDataAndAlarmDataPointer();
        }
    }
}
