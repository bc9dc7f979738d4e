/*
 * Copies logging-related settings held in this partial class's struct fields into a ProjectCDC in
 * a single call to GetData, which only reads those fields, so they must already be filled. It
 * fills, in order: the channel-wide and operation-log options, each of the first 20 data-logging
 * channels whose header is active, the operation-log details when that log is enabled, the alarm
 * log (through GetAlarmLogSettingsData), the capacity limits and the preventive maintenance list.
 * Most flags are unpacked from bit fields with BitOperations.GetBitAtPosition into checked or
 * unchecked states. Device references become name strings through
 * SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct. The two address limits are
 * also written onto SerializationManager.Default, so that shared instance keeps them after the
 * call.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// This class is used to create object of Project managed data that is required for logging settings.
    /// </summary>
    public partial class LoggingSettingsDataFileSO
    {

        #region Public Methods
        
        /// <summary>
        /// This method will get data of project file for logging settings.
        /// In application it is used,
        /// -For creating instance for CDS,CDC,CDDB,CFApplicationFNDetails of all channels.
        /// </summary>
        public void GetData(ProjectCDC projectCDC)
        {
            //get Data for Operation Log Settings
            OperationLogDataCDC operationLogDataCDC = projectCDC.OperationLogDataCDC;

            // The erase trigger struct is converted to a device name string. Every device
            // reference in this method goes through the same conversion call, always with the
            // "ALL" argument.
            operationLogDataCDC.EraseOperationLogDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(eraseOperationLogDataTrigger, "ALL");
            //limit data capacity
            projectCDC.ChannelDataSettingCDC.StoredLogDataForAlarm = capacityStruct.AlarmCapacity;
            // The clear-log device for the channel settings comes from eraseLoggingDataDevice. It
            // is converted unconditionally, whatever the clear-log check read just below turns out
            // to be.
            projectCDC.ChannelDataSettingCDC.ClearLogDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(eraseLoggingDataDevice, "ALL");
            // Only a stored CurrentMode of exactly 1 selects CURRENT_TIME. Zero and every other
            // value fall to TIME_OF_CLOCK; for example, a stored 2 also gives TIME_OF_CLOCK.
            projectCDC.ChannelDataSettingCDC.CurrentMode = (loggingDataRangeStruct.CurrentMode == 1) ? WindOINV3.CDC.eCurrentMode.CURRENT_TIME : WindOINV3.CDC.eCurrentMode.TIME_OF_CLOCK;

            // LoggingOption packs four channel-wide flags at positions 1 to 4, read in turn into
            // the same bool. Position 1 sets the clear-log check on ChannelDataSettingCDC. The
            // per-channel clear flags are read from a different field inside the channel loop.
            bool bClearLogData = BitOperations.GetBitAtPosition(loggingDataRangeStruct.LoggingOption, 1);
            if (bClearLogData)
            {
                projectCDC.ChannelDataSettingCDC.ClearLogDataCheck = WindOINV3.CDC.eCheckState.E_CHECKED;
            }
            else
            {
                projectCDC.ChannelDataSettingCDC.ClearLogDataCheck = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            }

            // Position 2 of the same field goes to the operation log's EraseOperationLogData, not
            // to the channel settings, even though it is read through the same variable.
            bClearLogData = BitOperations.GetBitAtPosition(loggingDataRangeStruct.LoggingOption, 2);
            if (bClearLogData)
            {
                operationLogDataCDC.EraseOperationLogData = WindOINV3.CDC.eCheckState.E_CHECKED;
            }
            else
            {
                operationLogDataCDC.EraseOperationLogData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            }

            // Position 3 sets UseTextBrowserForEventName. It must be set before the text ID block
            // further down, because that block reads it to decide which event text IDs to keep.
            bClearLogData = BitOperations.GetBitAtPosition(loggingDataRangeStruct.LoggingOption, 3);
            if (bClearLogData)
            {
                operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName = WindOINV3.CDC.eCheckState.E_CHECKED;
            }
            else
            {
                operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            }

            // The test is inverted: a clear bit at position 4 gives
            // SERIALIZATION_INDIVIDUAL_DEVICE and a set bit gives SERIALIZATION_DATA_ARRAY. This
            // channel-wide DataLogSamplingMethod is separate from each channel's own
            // eSamplingMethod read later.
            bClearLogData = BitOperations.GetBitAtPosition(loggingDataRangeStruct.LoggingOption, 4);
            if (!bClearLogData)
            {
                projectCDC.ChannelDataSettingCDC.SamplingMethod = WindOINV3.CDC.DataLogSamplingMethod.SERIALIZATION_INDIVIDUAL_DEVICE;
            }
            else
            {
                projectCDC.ChannelDataSettingCDC.SamplingMethod = WindOINV3.CDC.DataLogSamplingMethod.SERIALIZATION_DATA_ARRAY;
            }

            // The six event strings are copied here and kept as they are. The text IDs copied
            // alongside them are replaced in both branches of the following if, so the final IDs
            // come from that block, not from m_nTextID.
            operationLogDataCDC.TextSettingCDC.TextIDPowerON = powerOnStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.TextPowerOn = powerOnStruct.m_sString;
            operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode = changeModeStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.ChangeOperationMode = changeModeStruct.m_sString;
            operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen = changeScreenStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.SwitchBaseScreen = changeScreenStruct.m_sString;
            operationLogDataCDC.TextSettingCDC.TextIDPressButtons = pushSwitchesStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.PressButtons = pushSwitchesStruct.m_sString;
            operationLogDataCDC.TextSettingCDC.TextIDChangeUsers = changeUserStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.ChangeUsers = changeUserStruct.m_sString;
            operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice = writeDeviceStruct.m_nTextID;
            operationLogDataCDC.TextSettingCDC.WriteToAnyDevice = writeDeviceStruct.m_sString;
            // Only an exact E_UNCHECKED sets all six event text IDs to 1. Any other state takes
            // each ID from the struct's TextID, narrowed to Int16. If TextID is wider than Int16,
            // a value such as 40000 would wrap to -25536 under unchecked conversion.
            if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == WindOINV3.CDC.eCheckState.E_UNCHECKED)
            {
                operationLogDataCDC.TextSettingCDC.TextIDPowerON = 1;
                operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode = 1;
                operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen = 1;
                operationLogDataCDC.TextSettingCDC.TextIDPressButtons = 1;
                operationLogDataCDC.TextSettingCDC.TextIDChangeUsers = 1;
                operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice = 1;
            }
            else
            {
                // Each narrowed TextID lands on the same property that m_nTextID was copied into a
                // few lines above, so that earlier copy does not survive on this path either.
                operationLogDataCDC.TextSettingCDC.TextIDPowerON = (Int16)powerOnStruct.TextID;
                operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode = (Int16)changeModeStruct.TextID;
                operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen = (Int16)changeScreenStruct.TextID;
                operationLogDataCDC.TextSettingCDC.TextIDPressButtons = (Int16)pushSwitchesStruct.TextID;
                operationLogDataCDC.TextSettingCDC.TextIDChangeUsers = (Int16)changeUserStruct.TextID;
                operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice = (Int16)writeDeviceStruct.TextID;
            }

            //get Data of Logging Settings from WNv2 project file

            projectCDC.ChannelDataSettingCDC.MaxChannels = 20;
            // The channel count is fixed at 20. The loop below indexes every per-channel struct
            // array, and ChannelDataArray itself, from 0 to 19, so each of them must hold at least
            // 20 entries.
            projectCDC.ChannelDataSettingCDC.ChannelDataArray.Capacity = 20;
            ChannelDataCDC channelDataCDC = new ChannelDataCDC();
            channelDataCDC.AdvancedChannelSettingArray.Clear();

            // The loop runs over all 20 slots but converts only channels with an active header.
            // Each converted channel reads its own element, at the same index, from about two
            // dozen parallel struct arrays.
            for (int nLoop = 0; nLoop < projectCDC.ChannelDataSettingCDC.MaxChannels; nLoop++)
            {
                // A channel is converted when any one of DevLogging, Dummy or NoOfData in its
                // header is non-zero. An all-zero header leaves the ChannelDataArray entry at that
                // index as it was before GetData ran.
                if (channelHeaderStruct[nLoop].DevLogging != 0
                    || channelHeaderStruct[nLoop].Dummy != 0
                    || channelHeaderStruct[nLoop].NoOfData != 0)
                {
                    // The channel object is constructed from the entry already at this index and
                    // written back to the same index at the end of the block. Any property not
                    // assigned below therefore keeps what that construction gave it.
                    channelDataCDC = new ChannelDataCDC(projectCDC.ChannelDataSettingCDC.ChannelDataArray[nLoop]);
                    // The range list is emptied before the inner range loop adds to it, so the
                    // ranges built here are not appended after whatever the constructed object
                    // started with.
                    channelDataCDC.AdvancedChannelSettingArray.Clear();
                    // The per-channel clear-log flags share one bit field indexed by channel
                    // number: channel 0 reads position 0 and channel 7 reads position 7. The
                    // option fields below start at position 1 instead.
                    channelDataCDC.ClearLogDataCheckState = BitOperations.GetBitAtPosition(loggingDataRangeStruct.clearLogData, nLoop) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    // GetDeviceLogging maps the raw DevLogging header value to the channel's
                    // LogFunction. This is the same value that, when non-zero, made the channel
                    // active above.
                    channelDataCDC.LogFunction = GetDeviceLogging(channelHeaderStruct[nLoop].DevLogging);
                    // The channel's option field holds its check boxes at positions 1 up to 10,
                    // and each position is turned into E_CHECKED or E_UNCHECKED. Several of these
                    // checks decide further down which device names get read.
                    bool blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 1);
                    channelDataCDC.MonitorNoOfStoredData = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 2);
                    channelDataCDC.MonitorSpaceUsed = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 3);
                    channelDataCDC.ReportWhenNumberOfStoredData = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 3);
                    channelDataCDC.ReportWhenSpaceUsed = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 4);
                    channelDataCDC.ReportWhenSpaceUsed = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 5);
                    channelDataCDC.UseTextManager = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 6);
                    channelDataCDC.Header = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 7); ;
                    channelDataCDC.Label = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 8);
                    channelDataCDC.SamplingTime = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 9);
                    channelDataCDC.ReadingStatusCheckState = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].option, 10);
                    channelDataCDC.DisplayOutputDataInWebPageEditorCheckState = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    // Positions 0, 1 and 2 of samplingMethod are tested in order, and each set bit
                    // overwrites the previous choice. With positions 0 and 1 both set,
                    // SAMPLING_DATA_ARRAY wins. With none set, SamplingMethod keeps what the
                    // constructed object held.
                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].samplingMethod, 0);
                    if (blnOptions)
                    {
                        channelDataCDC.SamplingMethod = WindOINV3.CDC.eSamplingMethod.SAMPLING_INDIVIDUAL_DEVICE;
                    }

                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].samplingMethod, 1);
                    if (blnOptions)
                    {
                        channelDataCDC.SamplingMethod = WindOINV3.CDC.eSamplingMethod.SAMPLING_DATA_ARRAY;
                    }

                    blnOptions = BitOperations.GetBitAtPosition(channelDataStructArray[nLoop].samplingMethod, 2);
                    if (blnOptions)
                    {
                        channelDataCDC.SamplingMethod = WindOINV3.CDC.eSamplingMethod.SAMPLING_TIMING_DEVICE;
                    }
                    // The stored data size is cast to eDataSize through int. It is kept only as a
                    // number, so the stored value must match the enum's numbering.
                    channelDataCDC.DataSizeTwo = (WindOINV3.CDC.eDataSize)((int)dataSizeTriggerDevice[nLoop].deviceDataSize);

                    // samplingPeriodArray holds either a device or a constant period, depending on
                    // the sampling method just chosen. Every method other than individual device
                    // reads it as a device name. Individual device packs its PortNo and DeviceID
                    // into Time.
                    if (channelDataCDC.SamplingMethod != WindOINV3.CDC.eSamplingMethod.SAMPLING_INDIVIDUAL_DEVICE)
                    {
                        channelDataCDC.DeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(samplingPeriodArray[nLoop], "ALL");
                    }
                    else
                    {
                        channelDataCDC.Time = 0;
                        // Time holds PortNo in the high byte and DeviceID in the low byte. For
                        // example, PortNo 2 and DeviceID 10 give 2 × 256 + 10 = 522. A DeviceID of
                        // 256 or more would overlap the PortNo byte.
                        channelDataCDC.Time = (samplingPeriodArray[nLoop].PortNo << 8);
                        channelDataCDC.Time += samplingPeriodArray[nLoop].DeviceID;
                    }

                    // Each monitoring or report device name below is read only when its check from
                    // the option bits is set. When the check is clear, the name keeps the
                    // constructed object's value.
                    if (channelDataCDC.MonitorNoOfStoredData == WindOINV3.CDC.eCheckState.E_CHECKED)
                    {
                        channelDataCDC.MonitorNoOfStoredDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(destinationDeviceLoggingData[nLoop], "ALL");
                    }
                    if (channelDataCDC.ReportWhenSpaceUsed == WindOINV3.CDC.eCheckState.E_CHECKED)
                    {
                        // The space-used threshold comes from noticePercentage and is read
                        // together with its device, only while ReportWhenSpaceUsed is checked.
                        channelDataCDC.ReportSpaceUsedThreshold = (Int32)channelDataStructArray[nLoop].noticePercentage;
                        channelDataCDC.ReportWhenSpaceUsedDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(threshHoldLimitDeviceStruct[nLoop], "ALL");
                    }
                    // The used-space monitor device comes from usedCapacityDeviceStruct and, like
                    // the others, depends only on its own check.
                    if (channelDataCDC.MonitorSpaceUsed == WindOINV3.CDC.eCheckState.E_CHECKED)
                    {
                        channelDataCDC.MonitorSpaceUsedDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(usedCapacityDeviceStruct[nLoop], "ALL");
                    }
                    if (channelDataCDC.ReportWhenNumberOfStoredData == WindOINV3.CDC.eCheckState.E_CHECKED)
                    {
                        // The stored-data-count threshold uses the second notice field,
                        // noticePercentage2, and pairs with specificValueDeviceStruct under the
                        // ReportWhenNumberOfStoredData check.
                        channelDataCDC.ReportWhenNoOfStoredDataThreshold = (Int32)channelDataStructArray[nLoop].noticePercentage2;
                        channelDataCDC.ReportWhenNumberOfStoredDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(specificValueDeviceStruct[nLoop], "ALL");
                    }
                    // The clear-log device depends on the per-channel bit read at the top of the
                    // block, which is indexed by channel number, not on a bit of the option field.
                    if (WindOINV3.CDC.eCheckState.E_CHECKED == channelDataCDC.ClearLogDataCheckState)
                    {
                        channelDataCDC.ClearLogDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(clearLogDataDeviceStruct[nLoop], "ALL");
                    }
                    // The reading-status device is read only when option position 9 was set,
                    // through ReadingStatusCheckState.
                    if (WindOINV3.CDC.eCheckState.E_CHECKED == channelDataCDC.ReadingStatusCheckState)
                    {
                        channelDataCDC.ReadingStatusDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(monitorStateDeviceArray[nLoop], "ALL");
                    }
                    // outputform positions 0 to 2 select batch output, real-time output and line
                    // chart data. additiontrigger positions 3 to 7 hold the file naming and output
                    // checks. Positions 0 to 2 of additiontrigger are not read in this method.
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].outputform, 0);
                    channelDataCDC.Batch = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].outputform, 1);
                    channelDataCDC.RealTime = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].outputform, 2);
                    channelDataCDC.CheckGenerateLinechartData = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].additiontrigger, 3);
                    channelDataCDC.CheckAddDeviceDataToFileNameRealTime = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].additiontrigger, 4);
                    channelDataCDC.CheckAddDeviceDataToFileNameBatch = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].additiontrigger, 5);
                    channelDataCDC.CheckRealTimeOutput = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].additiontrigger, 6);
                    channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    blnOptions = BitOperations.GetBitAtPosition(channelCFDataStructArray[nLoop].additiontrigger, 7);
                    channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

                    // A file name is taken only when its stored size is non-zero. A zero size
                    // leaves BatchFileName or RealTimeFileName as the constructed object had it. A
                    // stored name is passed through GetCSVFileNameWithoutExtention before being
                    // kept.
                    if (channelCFFileNameData[nLoop].BatchFileSize != 0)
                    {
                        channelDataCDC.BatchFileName = GetCSVFileNameWithoutExtention(channelCFFileNameData[nLoop].BatchFileName);
                    }
                    if (channelCFFileNameData[nLoop].RealTimeFileSize != 0)
                    {
                        channelDataCDC.RealTimeFileName = GetCSVFileNameWithoutExtention(channelCFFileNameData[nLoop].RealTimeFileName);
                    }
                    // The file count limits are always copied. A non-zero limit turns its check
                    // on, but a zero limit leaves the check untouched rather than clearing it. For
                    // example, a batch limit of 0 keeps whatever CheckMaximumOfFileNumberBatch
                    // held before.
                    channelDataCDC.MaximumOfFileNumberBatch = (Int32)channelCFDataStructArray[nLoop].LimitationOfFileNumberBatch;
                    channelDataCDC.MaximumOfFileNumberRealTime = (Int32)channelCFDataStructArray[nLoop].LimitaionOfFileNumberRealTime;
                    if (channelDataCDC.MaximumOfFileNumberBatch != 0)
                    {
                        channelDataCDC.CheckMaximumOfFileNumberBatch = WindOINV3.CDC.eCheckState.E_CHECKED;
                    }
                    if (channelDataCDC.MaximumOfFileNumberRealTime != 0)
                    {
                        channelDataCDC.CheckMaximumOfFileNumberRealTime = WindOINV3.CDC.eCheckState.E_CHECKED;
                    }
                    // Unlike the monitoring devices, the trigger, output, file name and CSV path
                    // devices are converted for every active channel, whatever their check boxes
                    // say.
                    channelDataCDC.BatchTriggerDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFCardTriggerDeviceStruct[nLoop], "ALL");
                    channelDataCDC.RealTimeOutputDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(realTimeTriggerDeviceStructArray[nLoop], "ALL");
                    channelDataCDC.FileNameDevicerealTime = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(loggingFileNameDeviceRealTime[nLoop], "ALL");
                    channelDataCDC.FileNameDeviceBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(loggingFileNameDeviceBatch[nLoop], "ALL");
                    // The stored use-file-name flag is cast straight to eCheckState through int,
                    // so its numeric value must equal one of that enum's values. The real-time
                    // flag a few lines below is handled the same way.
                    channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = (WindOINV3.CDC.eCheckState)(int)cFCardChannelActionDataRangeStructArray[nLoop].UseFileNameDeviceBatchFlag;
                    channelDataCDC.StoreFilePathOfCsvFileForBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(storeFilePathOfCsvFileForBatch[nLoop], "ALL");
                    channelDataCDC.StoreFilePathOfCsvFileForRealTime = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(storeFilePathOfCsvFileForRealTime[nLoop], "ALL");
                    // GetTimeStampString turns the stored date-time setting into the timestamp
                    // string. The real-time side does the same with its own setting.
                    channelDataCDC.TimestampBatch = GetTimeStampString(cFCardChannelActionDataRangeStructArray[nLoop].AddDateTimeSettingBatch);
                    channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFCardChannelActionDataRangeStructArray[nLoop].FileNameDeviceBatch, "ALL");
                    channelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = (WindOINV3.CDC.eCheckState)(int)cFCardChannelActionDataRangeStructArray[nLoop].UseFileNameDeviceRealTimeFlag;
                    channelDataCDC.TimeStampRealTime = GetTimeStampString(cFCardChannelActionDataRangeStructArray[nLoop].AddDateTimeSettingRealTime);
                    channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFCardChannelActionDataRangeStructArray[nLoop].FileNameDeviceRealTime, "ALL");
                    // Any non-zero copySetting, such as 1 or 3, checks CopyDataLogData. Only 0
                    // leaves it unchecked.
                    channelDataCDC.CopyDataLogData = copyDetailsStruct[nLoop].copySetting == 0 ?
                                                    WindOINV3.CDC.eCheckState.E_UNCHECKED : WindOINV3.CDC.eCheckState.E_CHECKED;
                    // The starting point mode chosen here decides, further down, whether the start
                    // row is read as a device name. That happens only for the DEVICE mode.
                    channelDataCDC.CopyStartingPointMode = GetCopyStartingPointState(copyDetailsStruct[nLoop].copyStartingPoint);

                    // copyOptionsSetting positions 0 to 2 choose, in turn, the storage order,
                    // whether the row count is variable or constant, and whether copying triggers
                    // on a rising edge or always. Each position selects one of two enum values.
                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyOptionsSetting,
                                                                        0);
                    channelDataCDC.StoredOrderOfData = blnOptions ?
                                 WindOINV3.CDC.eOrderData.RANGE_TOP_STORE_LATEST :
                                                       WindOINV3.CDC.eOrderData.RANGE_TOP_OLD_LATEST;

                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyOptionsSetting,
                                                                            1);
                    channelDataCDC.NumberOfData = blnOptions ?
                                  WindOINV3.CDC.eCopyRangeValue.RANGE_SETTING_VARIABAL : WindOINV3.CDC.eCopyRangeValue.RANGE_SETTING_CONSTANT;

                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyOptionsSetting,
                                                                            2);
                    channelDataCDC.CopyTriggerConditionValue = blnOptions ?
                                                 WindOINV3.CDC.eCopyTriggerCondition.TRIGGER_ON__REISNG_EDGE : WindOINV3.CDC.eCopyTriggerCondition.E_TRIGER_ALWAYS;

                    // copyDataSetting positions 0 to 2 select the sampling time column, the device
                    // value column and whether the target data numbers are variable or constant.
                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyDataSetting,
                                                                                    0);
                    channelDataCDC.SamplyingTime = blnOptions ?
                                  WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyDataSetting,
                                                                            1);
                    channelDataCDC.ValueOfDevice = blnOptions ?
                                 WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

                    blnOptions = BitOperations.GetBitAtPosition(copyDetailsStruct[nLoop].copyDataSetting,
                                                                            2);
                    channelDataCDC.TargetDataDataNo = blnOptions ?
                          WindOINV3.CDC.eCopyDataValue.VARIABLE : WindOINV3.CDC.eCopyDataValue.CONSTANT;

                    // The copy destination device is read only when copying is checked. An
                    // unchecked copy leaves DestinationDeviceName as constructed.
                    if (WindOINV3.CDC.eCheckState.E_CHECKED == channelDataCDC.CopyDataLogData)
                    {
                        channelDataCDC.DestinationDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(copyDestnDeviceStruct[nLoop], "ALL");
                    }

                    // The row count follows the same pattern as Time. A variable setting reads
                    // numberofRowDeviceStruct as a device name, and a constant setting packs
                    // PortNo << 8 plus DeviceID. For example, PortNo 0 and DeviceID 100 give the
                    // constant 100.
                    if (channelDataCDC.NumberOfData == WindOINV3.CDC.eCopyRangeValue.RANGE_SETTING_VARIABAL)
                    {
                        channelDataCDC.NumberOfDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(numberofRowDeviceStruct[nLoop], "ALL");
                    }
                    else
                    {
                        channelDataCDC.NumberOfDataValue = 0;
                        channelDataCDC.NumberOfDataValue = (numberofRowDeviceStruct[nLoop].PortNo << 8);
                        channelDataCDC.NumberOfDataValue += numberofRowDeviceStruct[nLoop].DeviceID;
                    }

                    // Only the DEVICE starting point reads a start row device. Any other mode
                    // leaves SpecifyValueByDeviceName as constructed.
                    if (channelDataCDC.CopyStartingPointMode == WindOINV3.CDC.eCopyStartingPoint.DEVICE)
                    {
                        channelDataCDC.SpecifyValueByDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(startRowDeviceStruct[nLoop], "ALL");
                    }

                    // The start and end target numbers both follow TargetDataDataNo, so they are
                    // always both device names or both packed constants. Each uses its own struct:
                    // startColumnPointDeviceStruct here, endColumnPointDeviceStruct below.
                    if (channelDataCDC.TargetDataDataNo == WindOINV3.CDC.eCopyDataValue.VARIABLE)
                    {
                        channelDataCDC.TargetDataStartNoDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(startColumnPointDeviceStruct[nLoop], "ALL");
                    }
                    else
                    {
                        channelDataCDC.TargetDataStartNoValue = 0;
                        // The packed constant uses the same layout as Time: PortNo 1 and DeviceID
                        // 5 give 256 + 5 = 261.
                        channelDataCDC.TargetDataStartNoValue = (startColumnPointDeviceStruct[nLoop].PortNo << 8);
                        channelDataCDC.TargetDataStartNoValue += startColumnPointDeviceStruct[nLoop].DeviceID;
                    }

                    if (WindOINV3.CDC.eCopyDataValue.VARIABLE == channelDataCDC.TargetDataDataNo)
                    {
                        channelDataCDC.TargetDataEndNoDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(endColumnPointDeviceStruct[nLoop], "ALL");
                    }
                    else
                    {
                        channelDataCDC.TargetDataEndNoValue = 0;
                        channelDataCDC.TargetDataEndNoValue = (endColumnPointDeviceStruct[nLoop].PortNo << 8);
                        channelDataCDC.TargetDataEndNoValue += endColumnPointDeviceStruct[nLoop].DeviceID;
                    }

                    // The copy trigger device is read only for the rising-edge condition. The
                    // always-trigger condition needs no device, so the name is left as
                    // constructed.
                    if (channelDataCDC.CopyTriggerConditionValue == WindOINV3.CDC.eCopyTriggerCondition.TRIGGER_ON__REISNG_EDGE)
                    {
                        channelDataCDC.TriggerConditionDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(copyTriggerDeviceStruct[nLoop], "ALL");
                    }
                    // Entry 0 of the channel's string set supplies the title string and its text
                    // ID. The entries after it describe the data ranges built in the loop below.
                    channelDataCDC.ChannelName = channelNamesStructArray[nLoop].channelName;
                    channelDataCDC.TitleString = arrStringSetForLoggingSettings[nLoop].m_arrStringSet[0].String;
                    channelDataCDC.TitleTextID = (UInt64)arrStringSetForLoggingSettings[nLoop].m_arrStringSet[0].TextID;

                    //from 1 to the no. of channel Data present in dataSettingStruct
                    int sStrtIndx = 0;
                    int sStrtMemIndx = 0;
                    // The range loop runs Count - 2 times, starting at entry 1, so entry 0 (the
                    // title) and the last entry are not turned into ranges. With Count 5, entries
                    // 1, 2 and 3 become ranges. With Count 2 or less the loop does not run and the
                    // channel gets no ranges.
                    sStrtIndx = arrStringSetForLoggingSettings[nLoop].m_arrStringSet.Count - 2;
                    sStrtMemIndx = 1;
                    for (int nDataSetLoop = 0; nDataSetLoop < sStrtIndx; nDataSetLoop++)
                    {
                        // Each range pairs string set entry nDataSetLoop + 1 with detail entry
                        // nDataSetLoop, one position lower. channelDetailForDatalogArray must
                        // therefore hold at least Count - 2 entries.
                        Advanced_Channel_Range advancedChannelRange = new Advanced_Channel_Range();
                        advancedChannelRange.Datatype = GetDataType(arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].m_byDataType);
                        // Position 4 of the entry's DataType selects hex display; otherwise the
                        // display is decimal. The data type itself comes from m_byDataType through
                        // GetDataType.
                        advancedChannelRange.DisplayType = BitOperations.GetBitAtPosition(arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].DataType, 4) ? WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY : WindOINV3.CDC.eDisplayType.E_DECIMAL_DISPLAY;
                        // The version is read from NV4.INI once per range. If either comparison
                        // reports IsLess, a hex-display range whose data type has the int value -1
                        // is switched to DATATYPE_WH_BIN. Any other combination keeps the mapped
                        // type.
                        string compareString = ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty);
                        if (Helper.CompareVersion(compareString, "1.11.1") == WNVManagerConstants.VersionCompareResult.IsLess
                            || Helper.CompareVersion(compareString, "1.11.2") == WNVManagerConstants.VersionCompareResult.IsLess)
                        {
                            if (advancedChannelRange.DisplayType == WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY && (int)advancedChannelRange.Datatype == -1)
                            {
                                advancedChannelRange.Datatype = WindOINV3.CDC.eDataType.DATATYPE_WH_BIN;
                            }
                        }
                        // Digits, the floating flag (options position 0), the floating digit count
                        // and the floating symbol all come from the same string set entry as the
                        // data type.
                        advancedChannelRange.Digits = arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].Digits;
                        blnOptions = BitOperations.GetBitAtPosition(arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].options,
                                                                   0);
                        advancedChannelRange.FloatingPoints = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                        advancedChannelRange.FloatingDigits = arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].FloatingDigits;
                        advancedChannelRange.FloatingSymbol = GetSymbolFromFloatingCharacter(arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].FloatingSymbol);
                        advancedChannelRange.TextID = (UInt64)arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].TextID;
                        // The top device and word count come from the paired detail entry, not
                        // from the string set entry.
                        advancedChannelRange.TopDeviceAddressName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(channelDetailArray[nLoop].channelDetailForDatalogArray[nDataSetLoop].topDeviceAddress, "ALL");
                        advancedChannelRange.Words = (Int32)channelDetailArray[nLoop].channelDetailForDatalogArray[nDataSetLoop].numberOfWords;
                        // GetOutputSample is called after every format field of the range has been
                        // set, so whatever it reads from the range is already final. The label is
                        // set after it.
                        advancedChannelRange.OutputSample = Helper.GetOutputSample((Advanced_Channel_Range)advancedChannelRange);
                        advancedChannelRange.Label = arrStringSetForLoggingSettings[nLoop].m_arrStringSet[sStrtMemIndx + nDataSetLoop].String;
                        channelDataCDC.AdvancedChannelSettingArray.Add(advancedChannelRange);
                    }

                    // Words adds numberOfWords from every detail entry onto the Words value the
                    // constructed object already held. This includes entries beyond those paired
                    // with ranges. For example, details of 2, 4 and 1 words add 7.
                    for (int nIndx = 0; nIndx < channelDetailArray[nLoop].channelDetailForDatalogArray.Count; nIndx++)
                    {
                        channelDataCDC.Words += channelDetailArray[nLoop].channelDetailForDatalogArray[nIndx].numberOfWords;
                    }
                    // The finished channel replaces the entry it was built from, at the same
                    // index.
                    projectCDC.ChannelDataSettingCDC.ChannelDataArray[nLoop] = channelDataCDC;
                }
            }
            // A non-zero DevLogging enables the operation log. Value 1 means the trigger is always
            // and value 2 means a device; any other non-zero value leaves the trigger
            // unchanged.
            if (operationLogDataHeader.DevLogging != 0)
            {
                operationLogDataCDC.EnableOperationLogSettings = WindOINV3.CDC.eCheckState.E_CHECKED;

                if (operationLogDataHeader.DevLogging == 1)
                {
                    operationLogDataCDC.TriggerCondition = WindOINV3.CDC.eTriggerConditionForOperationLogData.DEVICE_IS_OFF;
                }
                else if (operationLogDataHeader.DevLogging == 2)
                {
                    operationLogDataCDC.TriggerCondition = WindOINV3.CDC.eTriggerConditionForOperationLogData.DEVICE_IS_ON;
                }

                // The operation log's option positions 1 to 5 give the monitoring and threshold
                // checks and the title text browser flag. The checks may be forced on again
                // further down when their destination device names turn out non-empty.
                bool blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.option, 1);
                operationLogDataCDC.MonitorLoggingData = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.option, 2);
                operationLogDataCDC.UsedCapacityCheck = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.option, 3);
                operationLogDataCDC.SpecifiedValueCheck = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.option, 4);
                operationLogDataCDC.ThresholdLimitCheck = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.option, 5);
                operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                // ThresholdLimitNo is copied from noticePercentage whatever ThresholdLimitCheck
                // holds.
                operationLogDataCDC.ThresholdLimitNo = (Int32)operationLogDataSettingChannel.noticePercentage;


                // Positions 3 to 8 of samplingMethod choose which operator events are logged:
                // power on, mode change, base screen switch, button press, user change and device
                // write. Positions 0 to 2 are not read for the operation log.
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 3);
                operationLogDataCDC.PowerOn = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 4);
                operationLogDataCDC.ChangeOperatingMode = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 5);
                operationLogDataCDC.SwitchBaseScreens = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 6);
                operationLogDataCDC.PressButtons = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 7);
                operationLogDataCDC.ChangeUsers = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataSettingChannel.samplingMethod, 8);
                operationLogDataCDC.WriteToAnyDevice = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

                // The trigger device name is converted whatever the trigger condition is.
                operationLogDataCDC.TriggerConditionDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogTriggerDevice, "ALL");

                if (operationLogDataCDC.TriggerConditionDeviceName != "" && operationLogDataCDC.TriggerCondition == WindOINV3.CDC.eTriggerConditionForOperationLogData.DEVICE_IS_ON)
                {
                    operationLogDataCDC.TriggerCondition = WindOINV3.CDC.eTriggerConditionForOperationLogData.DEVICE_IS_ON;
                    operationLogDataCDC.EnableOperationLogSettings = WindOINV3.CDC.eCheckState.E_CHECKED;
                }

                // Each destination device name that converts to a non-empty string forces its
                // check on, even if its option bit was clear. An empty name leaves the value read
                // from the bit in place.
                operationLogDataCDC.MonitorLoggingDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogDestinationNoOfLoggingDataDevice, "ALL");

                if (operationLogDataCDC.MonitorLoggingDeviceName != "")
                {
                    operationLogDataCDC.MonitorLoggingData = WindOINV3.CDC.eCheckState.E_CHECKED;
                }

                operationLogDataCDC.UsedCapacityDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogDestinationRateOfUseDevice, "ALL");

                if (operationLogDataCDC.UsedCapacityDeviceName != "")
                {
                    operationLogDataCDC.UsedCapacityCheck = WindOINV3.CDC.eCheckState.E_CHECKED;
                }

                operationLogDataCDC.SpecifiedValueDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogDestinationNoOfLoggingDataOverDevice, "ALL");

                if (operationLogDataCDC.SpecifiedValueDeviceName != "")
                {
                    operationLogDataCDC.SpecifiedValueCheck = WindOINV3.CDC.eCheckState.E_CHECKED;
                }

                operationLogDataCDC.ThreshHoldLimitDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogDestinationRateOfUseOverDevice, "ALL");

                if (operationLogDataCDC.ThreshHoldLimitDeviceName != "")
                {
                    operationLogDataCDC.ThresholdLimitCheck = WindOINV3.CDC.eCheckState.E_CHECKED;
                }

                // SpecifiedValueNo uses the second notice field, while ThresholdLimitNo above uses
                // the first.
                operationLogDataCDC.SpecifiedValueNo = (Int32)operationLogDataSettingChannel.noticePercentage2;
                // The seven column heading strings are copied together with their text IDs. The
                // strings are kept whatever happens next.
                operationLogDataCDC.TextSettingCDC.TextIDSamplingTime = samplingTime.m_nTextID;
                operationLogDataCDC.TextSettingCDC.SamplingTime = samplingTime.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDUser = user.m_nTextID;
                operationLogDataCDC.TextSettingCDC.User = user.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDScreenNo = screenNo.m_nTextID;
                operationLogDataCDC.TextSettingCDC.ScreenNo = screenNo.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDEventName = eventName.m_nTextID;
                operationLogDataCDC.TextSettingCDC.EventName = eventName.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDPartname = partName.m_nTextID;
                operationLogDataCDC.TextSettingCDC.PartName = partName.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDDevice = device.m_nTextID;
                operationLogDataCDC.TextSettingCDC.Device = device.m_sString;
                operationLogDataCDC.TextSettingCDC.TextIDChangedTo = changedTo.m_nTextID;
                operationLogDataCDC.TextSettingCDC.ChangedTo = changedTo.m_sString;

                // Any state other than E_CHECKED sets the seven heading text IDs to 1. The event
                // name block earlier uses the opposite test, where only an exact E_UNCHECKED
                // resets.
                if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle != WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.TextSettingCDC.TextIDSamplingTime = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDUser = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDScreenNo = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDEventName = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDPartname = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDDevice = 1;
                    operationLogDataCDC.TextSettingCDC.TextIDChangedTo = 1;
                }

                //for storage format settings
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataCFOutput.outputform, 0);
                // outputform position 0 gives batch output and position 1 gives real-time output,
                // the same layout as the per-channel output forms.
                operationLogDataCDC.Batch = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataCFOutput.outputform, 1);
                operationLogDataCDC.RealTime = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                // additiontrigger positions 3, 4 and 5 give the real-time and batch add-device
                // checks and the real-time output check. Positions 6 and 7, read for channels, are
                // not read here.
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataCFOutput.additiontrigger, 3);
                operationLogDataCDC.CheckAddFileToDeviceRT = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataCFOutput.additiontrigger, 4);
                operationLogDataCDC.CheckAddFileToDeviceBatch = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(operationLogDataCFOutput.additiontrigger, 5);
                operationLogDataCDC.CheckRealTimeOutput = blnOptions ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                // The same rule as for channels: a non-zero limit turns its check on, and zero
                // leaves the check unchanged.
                operationLogDataCDC.MaximumOfFileNumberBatch = (Int32)operationLogDataCFOutput.LimitationOfFileNumberBatch;
                operationLogDataCDC.MaximumOfFileNumberRealTime = (Int32)operationLogDataCFOutput.LimitaionOfFileNumberRealTime;
                if (operationLogDataCDC.MaximumOfFileNumberBatch != 0)
                {
                    operationLogDataCDC.CheckMaximumOfFileNumberBatch = WindOINV3.CDC.eCheckState.E_CHECKED;
                }
                if (operationLogDataCDC.MaximumOfFileNumberRealTime != 0)
                {
                    operationLogDataCDC.CheckMaximumOfFileNumberRealTime = WindOINV3.CDC.eCheckState.E_CHECKED;
                }
                // The batch trigger device and batch file name are read only when batch output is
                // on, and the real-time file name only when real-time output is on. Unlike the
                // channels, these names do not depend on a stored file size.
                if (operationLogDataCDC.Batch == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.CFBatchTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFCardTriggerDeviceStructForOperationLog, "ALL");
                    operationLogDataCDC.BatchFileName = GetCSVFileNameWithoutExtention(operationLogFileNameData.BatchFileName);
                }
                if (operationLogDataCDC.RealTime == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.RealTimeFileName = GetCSVFileNameWithoutExtention(operationLogFileNameData.RealTimeFileName);
                }
                // The real-time output device and the two add-to-file devices are each read only
                // when their own check, taken from the bits above, is set.
                if (operationLogDataCDC.CheckRealTimeOutput == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.RealTimeOutputDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(realTimeTriggerDeviceOperationLog, "ALL");
                }
                if (operationLogDataCDC.CheckAddFileToDeviceBatch == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.AddFileToDeviceBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(deviceBatchForOperationLog, "ALL");
                }
                if (operationLogDataCDC.CheckAddFileToDeviceRT == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    operationLogDataCDC.AddFileToDeviceRT = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(deviceRealTimeForOperationLog, "ALL");
                }
                // The file-name-by-device flags are cast through int to eCheckState, as for
                // channels. The timestamp settings and file name devices are converted
                // unconditionally.
                operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = (WindOINV3.CDC.eCheckState)(int)operationLogConfgRange.UseFileNameDeviceBatchFlag;
                operationLogDataCDC.TimestampBatch = GetTimeStampString(operationLogConfgRange.AddDateTimeSettingBatch);
                operationLogDataCDC.SpecifyFileNamebyValueOfDeviceBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogConfgRange.FileNameDeviceBatch, "ALL");
                operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = (WindOINV3.CDC.eCheckState)(int)operationLogConfgRange.UseFileNameDeviceRealTimeFlag;
                operationLogDataCDC.TimeStampRealTime = GetTimeStampString(operationLogConfgRange.AddDateTimeSettingRealTime);
                operationLogDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(operationLogConfgRange.FileNameDeviceRealTime, "ALL");
            }

            //for Alarm data
            bool OldVersion = true;

            // OldVersion starts true and is passed by reference into GetAlarmLogSettingsData,
            // which receives the project's AlarmLogSettingsCDC to fill.
            GetAlarmLogSettingsData(projectCDC.AlarmLogSettingsCDC, ref OldVersion);



            //set the NO of logging data per Device , Number of alarm logging data and Other data of Logging Data Settings from CapacityStruct.
            projectCDC.ProjectSettingCDC.OperationLog = capacityStruct.OperationCapacity;
            projectCDC.ProjectSettingCDC.LoggingSettingPerDevice = capacityStruct.LoggingCapacity;
            projectCDC.ProjectSettingCDC.MaxLKRAddress = capacityStruct.LKRCapacity;
            projectCDC.ProjectSettingCDC.MaxLKAddress = capacityStruct.LKCapacity;
            // The two address limits are also stored on SerializationManager.Default, so that
            // shared instance holds them after GetData returns. This happens only after every
            // device conversion above has already run.
            SerializationManager.Default.MaxLKRAddress = projectCDC.ProjectSettingCDC.MaxLKRAddress;
            SerializationManager.Default.MaxLKAddress = projectCDC.ProjectSettingCDC.MaxLKAddress;

            // Preventive maintenance

            int nNoMaintenanceConfigure = maintenanceConfigureStruct.NumberOfSettings;

            // The list is cleared first, so a repeated call replaces the entries rather than
            // appending to them. Number and the loop bound both come from NumberOfSettings, so
            // monitorDeviceStruct and both maintenance arrays need at least that many entries.
            // Zero gives an empty list.
            projectCDC.PreventiveMaintenanceCDC.PreventiveMaintananceArray.Clear();
            projectCDC.PreventiveMaintenanceCDC.Number = nNoMaintenanceConfigure;
            // CurrentMode is cast straight to eDisplay, so its stored number must match that enum.
            projectCDC.PreventiveMaintenanceCDC.eDisplayOption = (eDisplay)maintenanceConfigureStruct.CurrentMode;

            for (int i = 0; i < nNoMaintenanceConfigure; i++)
            {
                IndividualPMSCDC individualPMSCDC = new IndividualPMSCDC();

                // The monitoring device is converted for every setting, before either the
                // operating time or the operation count part is read.
                individualPMSCDC.StringMonitoringDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(monitorDeviceStruct[i], "ALL");

                //--------------------------------------------------------for Operation Maintenance-------------------------------------------------------------------------

                PREVENTIVE_MAINTENANCE_STRUCT PMSData = preventiveMaintenanceForOperatingTime[i];

                // Only a setting flag of exactly 1 turns operating time measurement on. A stored
                // 0, 2 or any other value leaves it unchecked.
                individualPMSCDC.eOTMeasureOperatingTimee = (PMSData.m_bySettingFlag == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                bool blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byOption, 0);
                individualPMSCDC.eOTReportOnThresholdValuee = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byOption, 1);
                // Option position 0 enables reporting on the threshold. Position 1 chooses whether
                // the thresholds are devices or constants, and that choice picks the branch taken
                // below.
                individualPMSCDC.eOTThresholde = blnOptions ? eThreshold.E_THRESHOLD_DEVICE : eThreshold.THRESHOLD_CONSTANT;
                individualPMSCDC.eOTDataTypee = GetDataType(PMSData.m_byDataType);

                // m_byUseLevel positions 1 and 2 enable threshold levels 2 and 3. Level 1 has no
                // flag read here.
                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byUseLevel, 1);
                individualPMSCDC.eOTThresholdLvl2e = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byUseLevel, 2);
                individualPMSCDC.eOTThresholdLvl3e = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                // The current value device and all three report devices are converted whatever the
                // threshold mode.
                individualPMSCDC.stringOTTimeDataStoringDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_CurrentValueDeviceStruct, "ALL");
                individualPMSCDC.stringOTReportDeviceLvl1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV1DeviceStruct, "ALL");
                individualPMSCDC.stringOTReportDeviceLvl2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV2DeviceStruct, "ALL");
                individualPMSCDC.stringOTReportDeviceLvl3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV3DeviceStruct, "ALL");

                // eOTThresholde was just set from a bool to one of two values, so exactly one
                // branch runs. Either the three threshold structs are read as device names, or the
                // same structs are reinterpreted as packed 32-bit constants.
                if (individualPMSCDC.eOTThresholde == eThreshold.E_THRESHOLD_DEVICE)
                {
                    individualPMSCDC.stringOTThresholdDeviceLvl1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct, "ALL");
                    individualPMSCDC.stringOTThresholdDeviceLvl2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct, "ALL");
                    individualPMSCDC.stringOTThresholdDeviceLvl3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct, "ALL");
                }
                else if (individualPMSCDC.eOTThresholde == eThreshold.THRESHOLD_CONSTANT)
                {


                    individualPMSCDC.OTThresholdValueLvl1 = 0;

                    // The constant is rebuilt with Dummy in bits 24–31, Bit in 16–23, PortNo in
                    // 8–15 and DeviceID in 0–7. A Dummy of 128–255 shifted in a 32-bit int is
                    // negative; adding 4294967295 and 1 in unchecked UInt32 arithmetic wraps
                    // modulo 2^32 to the same bit pattern read as unsigned. For example, 0x80 <<
                    // 24 = -2147483648 is stored as 2147483648.
                    if ((PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OTThresholdValueLvl1 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OTThresholdValueLvl1 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24);
                    }
                    // Example: Dummy 0, Bit 1, PortNo 2 and DeviceID 3 give 65536 + 512 + 3 =
                    // 66051. A field of 256 or more would spill into the next byte.
                    individualPMSCDC.OTThresholdValueLvl1 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OTThresholdValueLvl1 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OTThresholdValueLvl1 += PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.DeviceID;

                    // Level 2 repeats the same packing from its own struct, starting again from 0.
                    individualPMSCDC.OTThresholdValueLvl2 = 0;

                    if ((PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OTThresholdValueLvl2 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OTThresholdValueLvl2 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24);
                    }
                    individualPMSCDC.OTThresholdValueLvl2 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OTThresholdValueLvl2 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OTThresholdValueLvl2 += PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.DeviceID;

                    // Level 3 packs the same way as levels 1 and 2. All three levels are filled
                    // whether or not m_byUseLevel enabled levels 2 and 3.
                    individualPMSCDC.OTThresholdValueLvl3 = 0;
                    if ((PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OTThresholdValueLvl3 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OTThresholdValueLvl3 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24);
                    }
                    individualPMSCDC.OTThresholdValueLvl3 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OTThresholdValueLvl3 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OTThresholdValueLvl3 += PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.DeviceID;

                }

                //--------------------------------------------------------for Operation Count Maintenance-----------------------------------------------------------------

                PMSData = preventiveMaintenanceForOperationCount[i];

                // As for operating time, only a setting flag of exactly 1 turns operation counting
                // on.
                individualPMSCDC.eOCMeasureOperatingCounte = (PMSData.m_bySettingFlag == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byOption, 0);
                individualPMSCDC.eOCReportOnThresholdValuee = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byOption, 1);
                // Position 1 again chooses between device and constant thresholds, and that
                // decides which branch below fills the three OC threshold levels.
                individualPMSCDC.eOCThresholde = blnOptions ? eThreshold.E_THRESHOLD_DEVICE : eThreshold.THRESHOLD_CONSTANT;

                individualPMSCDC.eOCDataTypee = GetDataType(PMSData.m_byDataType);

                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byUseLevel, 1);
                individualPMSCDC.eOCThresholdLvl2e = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                blnOptions = BitOperations.GetBitAtPosition(PMSData.m_byUseLevel, 2);
                individualPMSCDC.eOCThresholdLvl3e = blnOptions ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                individualPMSCDC.stringOCCountDataStoringDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_CurrentValueDeviceStruct, "ALL");
                individualPMSCDC.stringOCReportDeviceLvl1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV1DeviceStruct, "ALL");
                individualPMSCDC.stringOCReportDeviceLvl2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV2DeviceStruct, "ALL");
                individualPMSCDC.stringOCReportDeviceLvl3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ReportDeviceLV3DeviceStruct, "ALL");

                // Exactly one of these branches runs, because eOCThresholde has just been set to
                // one of two values.
                if (individualPMSCDC.eOCThresholde == eThreshold.E_THRESHOLD_DEVICE)
                {
                    individualPMSCDC.stringOCThresholdDeviceLvl1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct, "ALL");
                    individualPMSCDC.stringOCThresholdDeviceLvl2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct, "ALL");
                    individualPMSCDC.stringOCThresholdDeviceLvl3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct, "ALL");
                }
                else if (individualPMSCDC.eOCThresholde == eThreshold.THRESHOLD_CONSTANT)
                {


                    individualPMSCDC.OCThresholdValueLvl1 = 0;

                    // The same sign-wrapping packing as for operating time: Dummy 0xFF with every
                    // other field 0 gives 4278190080.
                    if ((PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OCThresholdValueLvl1 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OCThresholdValueLvl1 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Dummy << (int)24);
                    }
                    individualPMSCDC.OCThresholdValueLvl1 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OCThresholdValueLvl1 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OCThresholdValueLvl1 += PMSData.m_ThresholdValueOrDeviceLV1DeviceStruct.DeviceID;

                    individualPMSCDC.OCThresholdValueLvl2 = 0;

                    if ((PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OCThresholdValueLvl2 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OCThresholdValueLvl2 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Dummy << (int)24);
                    }
                    individualPMSCDC.OCThresholdValueLvl2 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OCThresholdValueLvl2 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OCThresholdValueLvl2 += PMSData.m_ThresholdValueOrDeviceLV2DeviceStruct.DeviceID;

                    individualPMSCDC.OCThresholdValueLvl3 = 0;
                    if ((PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24) < 0)
                    {
                        individualPMSCDC.OCThresholdValueLvl3 += (UInt32)((UInt32)(4294967295) + (UInt32)((PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24)) + 1);
                    }
                    else
                    {
                        individualPMSCDC.OCThresholdValueLvl3 = (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Dummy << (int)24);
                    }
                    individualPMSCDC.OCThresholdValueLvl3 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.Bit << (int)16);
                    individualPMSCDC.OCThresholdValueLvl3 += (UInt32)(PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.PortNo << (int)8);
                    individualPMSCDC.OCThresholdValueLvl3 += PMSData.m_ThresholdValueOrDeviceLV3DeviceStruct.DeviceID;

                }
                // Entries are appended in index order, so list position i holds stored setting i,
                // and both the operating time and operation count parts sit in the same entry.
                projectCDC.PreventiveMaintenanceCDC.PreventiveMaintananceArray.Add(individualPMSCDC);
            }

        }

        #endregion Public Methods

    }
}
