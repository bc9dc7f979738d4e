/*
 * Fills an AlarmLogSettingsCDC from alarm-log configuration structures that are members of this
 * partial class, and provides two string helpers that it uses. The main method decodes packed bit
 * flags into check states and enums, turns each enabled device struct into a device-name string
 * through SerializationManager.Default, and expands per-block data into 16 channels per block. It
 * then copies the message, print and CF output options. A ref flag from the caller is raised when
 * a device name resolves to an empty string, and it is never lowered here. GetTimeStampString
 * turns a six-bit mask into a localized, "+"-joined label.
 */
using System;
using System.Resources;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        /// <summary>
        /// Copies the alarm-log settings in a fixed order: general options, monitoring devices,
        /// buzzer conditions, per-channel data, messages, print options, then CF output. A device
        /// name is resolved only when its option's flag is checked. An unchecked option leaves that
        /// CDC property as it was, except PrintBatchDeviceName, which is cleared.
        /// isNotJudgeDeviceOrBlankDeviceExisted is only ever raised: any checked option whose
        /// device resolves to an empty string sets it, and a true value passed in by the caller is
        /// kept.
        /// </summary>
        private void GetAlarmLogSettingsData(AlarmLogSettingsCDC alarmLogSettingsCDC, ref bool isNotJudgeDeviceOrBlankDeviceExisted)
                {
                    // NoOfBlocks also bounds both channel loops below. Each block holds 16
                    // channels, so 3 blocks give channels 0 to 47.
                    alarmLogSettingsCDC.NoOfBlocks = alarmConfgRange1Struct.BlockNoOfAlarmLog;
                    bool isBitSet;
                    // StorageMethodOrAlarmScreen packs options as single bits: 0 is the storage
                    // method, 1 the monitor device, 2 the erase device, 3 the popup screen, 5 the
                    // buzzer, 6 the device type and 7 the accumulated-alarm monitor.
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 0);
                    alarmLogSettingsCDC.StorageMethod = isBitSet ? eStorageMethod.System : eStorageMethod.Continue;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 1);
                    alarmLogSettingsCDC.CheckMonitorNoDevice = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 2);
                    alarmLogSettingsCDC.CheckEraseLogDataDevice = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 3);
                    alarmLogSettingsCDC.CheckCallPopupScreen = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 5);
                    alarmLogSettingsCDC.TriggerBuzzer = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6);
                    // A set bit 6 means bit devices and a clear bit means word devices. The
                    // channel loop below tests the same bit again and also branches on this
                    // DeviceType value, so the two agree.
                    alarmLogSettingsCDC.DeviceType = isBitSet ? eDeviceType.E_DEVICETYPE_BIT : eDeviceType.E_DEVICETYPE_WORD;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 7);
                    alarmLogSettingsCDC.CheckMonitorAccumulatedAlarms = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    alarmLogSettingsCDC.PopupScreenNo = alarmConfgRange1Struct.PopupScreenNo;

                    alarmLogSettingsCDC.CoordinateX = alarmConfgRange1Struct.CordinateX;

                    alarmLogSettingsCDC.CoordinateY = alarmConfgRange1Struct.CordinateY;

                    // Only bit 0 of BlinkBacklight is read, and it gives the screen flashing
                    // option.
                    alarmLogSettingsCDC.ScreenFlashing = BitOperations.GetBitAtPosition(alarmConfgRange1Struct.BlinkBacklight, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    alarmLogSettingsCDC.MonitorPeriod = alarmConfgRange1Struct.MonitoringPeriod;

                    // The monitor device is resolved only when its flag was just decoded as
                    // checked. Each guarded block below follows the same pattern and raises the
                    // ref flag when the resolved name is empty.
                    if (alarmLogSettingsCDC.CheckMonitorNoDevice == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.MonitorDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(loggingStatusDeviceStruct);                        
                        // The !flag test makes the flag sticky: once it is true it is not
                        // rewritten, and a false flag turns true at the first empty name.
                        if(!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.MonitorDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    if (alarmLogSettingsCDC.CheckEraseLogDataDevice == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.EraseLogDataDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(eraceTriggerDeviceStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.EraseLogDataDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    if (alarmLogSettingsCDC.CheckMonitorAccumulatedAlarms == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.MonitorNoOfAccumulatedAlarmsDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(monitorAccumulatedAlarmStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.MonitorNoOfAccumulatedAlarmsDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    // HistMode2 comes from the second configuration range, and only its bit 0 is
                    // used, for the alarm status device option.
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange2Struct.HistMode2, 0);
                    alarmLogSettingsCDC.CheckAlarmStatusDevice = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    if (alarmLogSettingsCDC.CheckAlarmStatusDevice == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.AlarmStatusDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(alarmStatusDeviceStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.AlarmStatusDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }
                    
                    // BuzzerOption bits 0 to 2 map to three independent check boxes.
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange2Struct.BuzzerOption, 0);
                    alarmLogSettingsCDC.CheckEveryWhereInScreen = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange2Struct.BuzzerOption, 1);
                    alarmLogSettingsCDC.PressCheckOrAll = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRange2Struct.BuzzerOption, 2);
                    alarmLogSettingsCDC.AllAlarmRecovered = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    alarmLogSettingsCDC.RefScreenType = GetRefScreenType(alarmConfgRange2Struct.RefScreenType);

                    // Only the value 1 gives basic mode; 0, 2 or any other value gives advanced
                    // mode.
                    alarmLogSettingsCDC.CurrentMode = (1 == alarmConfgRange2Struct.CurrentMode) ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;                   

                    // Alarm Buzzer State Conditions                    
                    alarmLogSettingsCDC.CheckAllAlarm = (0 == alarmConfgRange2Struct.BuzzerFlashing ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                    // BuzzerFlashing is a single code, not a bit mask. The values 0, 1 and 2 each
                    // check exactly one of CheckAllAlarm, AlarmSpecifiedLevel and OnlyFirstAlarm,
                    // and any other value leaves all three unchecked.
                    alarmLogSettingsCDC.AlarmSpecifiedLevel = (1 == alarmConfgRange2Struct.BuzzerFlashing ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                    alarmLogSettingsCDC.OnlyFirstAlarm = (2 == alarmConfgRange2Struct.BuzzerFlashing ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                    // The level is copied unconditionally, even when AlarmSpecifiedLevel is
                    // unchecked.
                    alarmLogSettingsCDC.SpecifiedLevel = alarmConfgRange2Struct.BuzzerFlashingLevel;

                    // Declared outside the block loop so that a word-mode name lasts through the
                    // block's 16 channel iterations. In bit mode it stays empty and is not used.
                    string deviceName = "";
                    for (int logBlockIndex = 0; logBlockIndex < alarmConfgRange1Struct.BlockNoOfAlarmLog; logBlockIndex++)
                    {
                        // This is the first channel of the block: block 2 starts at channel 32 and
                        // covers channels 32 to 47.
                        int alarmControlChannel = logBlockIndex * 16;

                        // Bit 6 clear means word mode, where the whole block shares one
                        // source device read from the block's first channel slot. It is read once
                        // per block and reused for all 16 channels below.
                        if (BitOperations.GetBitAtPosition(alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6) == false)
                        {
                            deviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(sourceAddressArray[alarmControlChannel]);
                        }

                        // loop is the absolute channel index into the CDC array and
                        // sourceAddressArray. logBitPos is the bit position, 0 to 15, inside this
                        // block's 16-bit masks. In block 2, channel 35 pairs with bit 3.
                        for (int loop = alarmControlChannel, logBitPos = 0; loop < (alarmControlChannel + 16); loop++, logBitPos++)
                        {
                            // Store status comes from the block, not the channel, so all 16
                            // channels of a block share it.
                            alarmLogSettingsCDC.AlarmLogChannelArray[loop].StoreStatus = GetStoreStatus(alarmDataStruct[logBlockIndex].RegisterLogData);

                            isBitSet = BitOperations.GetBitAtPosition(alarmDataStruct[logBlockIndex].Enable, logBitPos);
                            alarmLogSettingsCDC.AlarmLogChannelArray[loop].EnableStatus = isBitSet ? eEnableStatus.E_ENABLE : eEnableStatus.E_DISABLE;

                            isBitSet = BitOperations.GetBitAtPosition(alarmDataStruct[logBlockIndex].State, logBitPos);
                            // A set State bit means normally closed, and a clear bit means
                            // normally open.
                            alarmLogSettingsCDC.AlarmLogChannelArray[loop].NoNcStatus = isBitSet ? eNoNcStatus.E_NC_STATE : eNoNcStatus.E_NO_STATE;

                            isBitSet = BitOperations.GetBitAtPosition(alarmDataStruct[logBlockIndex].Lock, logBitPos);
                            alarmLogSettingsCDC.AlarmLogChannelArray[loop].LockState = isBitSet ? eLockState.E_LOCK : eLockState.E_UNLOCK;

                            // loop % 16 equals logBitPos, so Level holds one entry for each
                            // channel of the block.
                            alarmLogSettingsCDC.AlarmLogChannelArray[loop].AlarmLevel = alarmDataStruct[logBlockIndex].Level[loop % 16];

                            // In word mode deviceName was filled by this block's step
                            // above. In bit mode each channel reads its own slot in
                            // sourceAddressArray.
                            if (eDeviceType.E_DEVICETYPE_WORD == alarmLogSettingsCDC.DeviceType)
                            {
                                alarmLogSettingsCDC.AlarmLogChannelArray[loop].SourceDeviceName = deviceName;
                            }
                            else
                            {
                                alarmLogSettingsCDC.AlarmLogChannelArray[loop].SourceDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(sourceAddressArray[loop]);
                            }

                            // Every channel's source device is checked, whatever its enable bit,
                            // so a disabled channel with a blank device still raises the ref flag.
                            if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.AlarmLogChannelArray[loop].SourceDeviceName == string.Empty)
                            {
                                isNotJudgeDeviceOrBlankDeviceExisted = true;
                            }
                        }                        
                    }

                    // Messages are indexed by absolute channel across all blocks, so
                    // messageDataStructArray must hold at least NoOfBlocks times 16 entries. With
                    // 2 blocks, that is indices 0 to 31.
                    for (int msgLoop = 0; msgLoop < (alarmConfgRange1Struct.BlockNoOfAlarmLog * 16); msgLoop++)
                    {
                        // TextID and ReferenceScreenNo are copied for every channel in range,
                        // whatever its enable status.
                        alarmLogSettingsCDC.AlarmLogChannelArray[msgLoop].TextID = messageDataStructArray[msgLoop].MessageNo;
                        alarmLogSettingsCDC.AlarmLogChannelArray[msgLoop].ReferenceScreenNo = messageDataStructArray[msgLoop].DetailNo;
                    }

                    // The printing options come from their own range: Outputform bit 0 sets batch
                    // print, PrintItem bit 2 sets seconds, and PrintOption bit 0 sets the paper
                    // direction, where a set bit means Side.
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangePrintOut.Outputform, 0);
                    alarmLogSettingsCDC.PrintCheckBatch = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangePrintOut.PrintItem, 2);
                    alarmLogSettingsCDC.PrintSecond = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangePrintOut.PrintOption, 0);
                    alarmLogSettingsCDC.PaperDirection = isBitSet ? ePaperDirection.Side : ePaperDirection.Top;

                    if (alarmLogSettingsCDC.PrintCheckBatch == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.PrintBatchDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(printingTriggerDeviceStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.PrintBatchDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }
                    else
                    {
                        // Unlike the other device options, an unchecked batch print clears its
                        // device name rather than keeping the previous value.
                        alarmLogSettingsCDC.PrintBatchDeviceName = string.Empty;
                    }
                                        
                    // CF output flags: Outputform bits 0 and 1 select batch and real-time output.
                    // Additiontrigger bits 0 to 5 and Addtionaltrigger2 bits 0 and 1 hold further
                    // options.
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Outputform, 0);
                    alarmLogSettingsCDC.CheckBatch = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Outputform, 1);
                    alarmLogSettingsCDC.CheckRealTime = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    
                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 0);
                    alarmLogSettingsCDC.CheckOccurrence = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 1);
                    alarmLogSettingsCDC.CheckRcovery = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 2);
                    alarmLogSettingsCDC.CheckConfirmation = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 3);
                    alarmLogSettingsCDC.AddDevicetoFileNameRealTime = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 4);
                    alarmLogSettingsCDC.AddDevicetoFileNameBatch = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Additiontrigger, 5);
                    alarmLogSettingsCDC.CheckRealTimeOutput = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Addtionaltrigger2, 0);
                    alarmLogSettingsCDC.OutputAlarmLevelForBatch = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    isBitSet = BitOperations.GetBitAtPosition(alarmConfgRangeCFOut.Addtionaltrigger2, 1);
                    alarmLogSettingsCDC.OutputAlarmLevelForReal = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    alarmLogSettingsCDC.MaximumOfFileNumberBatch = Convert.ToInt32(alarmConfgRangeCFOut.LimitationOfFileNumberBatch);

                    alarmLogSettingsCDC.MaximumOfFileNumberRealTime = Convert.ToInt32(alarmConfgRangeCFOut.LimitaionOfFileNumberRealTime);

                    // A nonzero limit turns the matching check box on. A zero limit leaves the
                    // check box as it already was, so this code never unchecks it. For example, a
                    // batch limit of 10 checks CheckMaximumOfFileNumberBatch.
                    if (alarmLogSettingsCDC.MaximumOfFileNumberBatch != 0)
                    {
                        alarmLogSettingsCDC.CheckMaximumOfFileNumberBatch = eCheckState.E_CHECKED;
                    }

                    if (alarmLogSettingsCDC.MaximumOfFileNumberRealTime != 0)
                    {
                        alarmLogSettingsCDC.CheckMaximumOfFileNumberRealTime = eCheckState.E_CHECKED;
                    }

                    // The batch trigger device is tied to CheckBatch. The real-time trigger device
                    // below is tied to CheckRealTimeOutput, which is Additiontrigger bit 5, and
                    // not to CheckRealTime.
                    if (alarmLogSettingsCDC.CheckBatch == eCheckState.E_CHECKED)
                    {                        
                        alarmLogSettingsCDC.CFOutputDeviceAddresDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFOutputTriggerDeviceStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.CFOutputDeviceAddresDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    if (alarmLogSettingsCDC.CheckRealTimeOutput == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.RealTimeOutputDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(realTimeTriggerDeviceStruct);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.RealTimeOutputDevice == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    // The file-name devices follow Additiontrigger bit 4 for batch and bit 3 for
                    // real time, both decoded above.
                    if (alarmLogSettingsCDC.AddDevicetoFileNameBatch == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.CFFileNameDeviceBatchDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFAddFileNameDeviceBatch);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.CFFileNameDeviceBatchDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    if (alarmLogSettingsCDC.AddDevicetoFileNameRealTime == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.CFFileNameDeviceRealTimeDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cFAddFileNameDeviceRealTime);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.CFFileNameDeviceRealTimeDeviceName == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    // A nonzero stored file size gates the copy of each file name. With a size of
                    // 0, the CDC name is left untouched.
                    if (alarmConfgRange4ForCFOut.BatchFileSize != 0)
                    {
                        alarmLogSettingsCDC.BatchFileName = GetCSVFileNameWithoutExtention(alarmConfgRange4ForCFOut.BatchFileName);
                    }

                    if (alarmConfgRange4ForCFOut.RealTimeFileSize != 0)
                    {
                        alarmLogSettingsCDC.RealTimeFileName = GetCSVFileNameWithoutExtention(alarmConfgRange4ForCFOut.RealTimeFileName);
                    }

                    // The stored flag is cast straight to eCheckState, so its number is taken as
                    // that enum's value without any range check.
                    alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = (eCheckState)alarmConfgRange1.UseFileNameDeviceBatchFlag;

                    // The timestamp setting goes through GetTimeStampString, which returns a
                    // localized default label when none of its bits is set.
                    alarmLogSettingsCDC.TimestampBatch = GetTimeStampString((byte)alarmConfgRange1.AddDateTimeSettingBatch);

                    if (alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceBatch = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(alarmConfgRange1.FileNameDeviceBatch);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceBatch == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    // The real-time file-name settings repeat the batch pattern: cast the flag,
                    // build the timestamp label, then resolve the device only when the flag is
                    // checked.
                    alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = (eCheckState)alarmConfgRange1.UseFileNameDeviceRealTimeFlag;

                    alarmLogSettingsCDC.TimeStampRealTime = GetTimeStampString((byte)alarmConfgRange1.AddDateTimeSettingRealTime);

                    if (alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED)
                    {
                        alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceRealTime = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(alarmConfgRange1.FileNameDeviceRealTime);
                        if (!isNotJudgeDeviceOrBlankDeviceExisted && alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceRealTime == string.Empty)
                        {
                            isNotJudgeDeviceOrBlankDeviceExisted = true;
                        }
                    }

                    // Capacity is copied last and does not depend on any flag.
                    alarmLogSettingsCDC.StoredLogDataCapacity = capacityStruct.AlarmCapacity;
                }

        /// <summary>
        /// Strips a trailing ".CSV" only when it matches exactly in upper case. "ALARM.CSV" becomes
        /// "ALARM", while "alarm.csv" and "ALARM" come back unchanged.
        /// </summary>
        private string GetCSVFileNameWithoutExtention(string csvFileName)
        {
            string csvFileNameWithoutExtention = csvFileName;
            if (csvFileName.EndsWith(".CSV"))
            {
                // Cutting the length by four, the length of ".CSV", keeps everything before the
                // extension.
                csvFileNameWithoutExtention = csvFileName.Substring(0, csvFileName.Length - ".CSV".Length);
            }
            return csvFileNameWithoutExtention;
        }

        /// <summary>
        /// Builds a label from bits 0 to 5 of timeStamp by joining the localized year, month, day,
        /// hour, minute and seconds names with "+", in that order; bits 6 and 7 are ignored. Each
        /// part after the year is appended with a leading "+". A mask of 0x18 (bits 3 and 4) first
        /// gives "+" hour "+" minute, and the leading "+" is then dropped. A mask with none of bits
        /// 0 to 5 set returns the localized default string.
        /// </summary>
        public string GetTimeStampString(byte timeStamp)
        {
            bool isTimeStampSet;
            string timeStampStr = string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 0);
            // Year carries no "+" prefix. If bit 0 is clear, the leading "+" left by the next
            // part is removed below, for example "Hour+Minute".
            timeStampStr += isTimeStampSet ? XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") : string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 1);
            timeStampStr += isTimeStampSet ? "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50") : string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 2);
            timeStampStr += isTimeStampSet ? "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DAY_50") : string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 3);
            timeStampStr += isTimeStampSet ? "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_HOUR_50") : string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 4);
            timeStampStr += isTimeStampSet ? "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MINUTE_50") : string.Empty;

            isTimeStampSet = BitOperations.GetBitAtPosition(timeStamp, 5);
            timeStampStr += isTimeStampSet ? "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_SECONDS_50") : string.Empty;

            // A leading "+" appears when bit 0 is clear and a later bit is set. Removing one
            // character is enough, because each part adds a single "+".
            if (timeStampStr.StartsWith("+"))
            {
                timeStampStr = timeStampStr.Substring(1);
            }

            // The string is empty here when no part was added, for example when timeStamp is 0 or
            // 0xC0.
            if (timeStampStr == string.Empty)
            {
                timeStampStr = XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DEFAULT_50");
            }
            return timeStampStr;
        }
    }
}
