/*
 * Turns the alarm-log settings in an AlarmLogSettingsCDC into packed configuration structs, device
 * descriptors and per-channel lists kept as fields of this class. It also builds the quoted CSV
 * header and title strings for data logs, the operation log and the alarm log. Options are packed
 * as single bits through BitOperations.SetBitAtPosition or copied as plain values, and device
 * names become device structs through SerializationManager.Default.GetDeviceInfo. Each header
 * string is stored with a byte length from Helper.Get4nAlignedTextLength, set directly or through
 * SetTitleStringStruct. The header builders read the project name and software version from
 * ConfigurationDataBase, and data-log headers also read label text from the project's strings INI
 * profile.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data;
using WindLDR.Globals;
using Data.Core;

using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        #region Methods

        /// <summary>
        /// Fills the alarm structs in a fixed order: general alarm-screen flags, trigger devices,
        /// buzzer options, printer output, memory-card output, file-name devices, and then the
        /// per-block channel data. The block loop at the end reads BlockNoOfAlarmLog, so the block
        /// count must be stored first, as it is on the first line.
        /// </summary>
        private void SetAlarmLogSettingsData(AlarmLogSettingsCDC alarmLogSettingsCDC)
        {

            // The block count is cast to a byte, so only its low 8 bits are kept. Later loops use
            // it both as the number of 16-channel blocks and, times 16, as the number of channels.
            alarmConfgRange1Struct.BlockNoOfAlarmLog = (byte)alarmLogSettingsCDC.NoOfBlocks;

            // Each call sets or clears one bit of the same flag byte. Bit 0 is set only when
            // storage is ON_PLC. Bits 1–3 and 5–7 copy checkbox states, and bit 4 is not touched
            // here.
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 0,
                alarmLogSettingsCDC.StorageMethod == eStorageMethod.ON_PLC ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 1,
                alarmLogSettingsCDC.CheckMonitorNoDevice == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 2,
                alarmLogSettingsCDC.CheckEraseLogDataDevice == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 3,
                alarmLogSettingsCDC.CheckCallPopupScreen == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 5,
                alarmLogSettingsCDC.TriggerBuzzer == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6,
                alarmLogSettingsCDC.DeviceType == eDeviceType.E_DEVICETYPE_BIT ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 7,
                alarmLogSettingsCDC.CheckMonitorAccumulatedAlarms == eCheckState.E_CHECKED ? true : false);

            alarmConfgRange1Struct.PopupScreenNo = alarmLogSettingsCDC.PopupScreenNo;
            alarmConfgRange1Struct.CordinateX = alarmLogSettingsCDC.CoordinateX;
            alarmConfgRange1Struct.CordinateY = alarmLogSettingsCDC.CoordinateY;
            // Both fields are cleared before bit 0 of BlinkBacklight is set, so ScreenFlashing is
            // the only bit that can be on.
            alarmConfgRange1Struct.TextBrowserSetting = 0;
            alarmConfgRange1Struct.BlinkBacklight = 0;
            BitOperations.SetBitAtPosition(ref alarmConfgRange1Struct.BlinkBacklight, 0,
                alarmLogSettingsCDC.ScreenFlashing == eCheckState.E_CHECKED ? true : false);

            alarmConfgRange1Struct.MonitoringPeriod = alarmLogSettingsCDC.MonitorPeriod;

            // Each trigger device is resolved only when its checkbox is checked. When it is
            // unchecked, the target struct keeps whatever it held before this call.
            if (alarmLogSettingsCDC.CheckMonitorNoDevice == eCheckState.E_CHECKED)
            {

                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.MonitorDeviceName,
                    ref this.loggingStatusDeviceStruct);
            }
            if (alarmLogSettingsCDC.CheckEraseLogDataDevice == eCheckState.E_CHECKED)
            {

                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.EraseLogDataDeviceName,
                    ref this.eraceTriggerDeviceStruct);
            }
            if (alarmLogSettingsCDC.CheckMonitorAccumulatedAlarms == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.MonitorNoOfAccumulatedAlarmsDeviceName,
                    ref this.monitorAccumulatedAlarmStruct);
            }
            // The alarm-status device is checked twice. It is resolved here and also recorded as
            // bit 0 of HistMode2 below.
            if (alarmLogSettingsCDC.CheckAlarmStatusDevice == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.AlarmStatusDeviceName,
                    ref this.alarmStatusDeviceStruct);
            }

            BitOperations.SetBitAtPosition(ref alarmConfgRange2Struct.BuzzerOption, 0,
                alarmLogSettingsCDC.CheckEveryWhereInScreen == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange2Struct.BuzzerOption, 1,
                alarmLogSettingsCDC.PressCheckOrAll == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRange2Struct.BuzzerOption, 2,
                alarmLogSettingsCDC.AllAlarmRecovered == eCheckState.E_CHECKED ? true : false);

            BitOperations.SetBitAtPosition(ref alarmConfgRange2Struct.HistMode2, 0,
                alarmLogSettingsCDC.CheckAlarmStatusDevice == eCheckState.E_CHECKED ? true : false);

            alarmConfgRange2Struct.RefScreenType = GetRefScreenType(alarmLogSettingsCDC.RefScreenType);

            alarmConfgRange2Struct.CurrentMode = 0;
            // The three modes are tested in order, and the first checked one wins, giving 0, 1 or
            // 2. When none is checked, BuzzerFlashing keeps its previous value.
            if (alarmLogSettingsCDC.CheckAllAlarm == eCheckState.E_CHECKED)
            {
                alarmConfgRange2Struct.BuzzerFlashing = 0;
            }
            else if (alarmLogSettingsCDC.AlarmSpecifiedLevel == eCheckState.E_CHECKED)
            {
                alarmConfgRange2Struct.BuzzerFlashing = 1;
            }
            else if (alarmLogSettingsCDC.OnlyFirstAlarm == eCheckState.E_CHECKED)
            {
                alarmConfgRange2Struct.BuzzerFlashing = 2;
            }

            alarmConfgRange2Struct.BuzzerFlashingLevel = (byte)alarmLogSettingsCDC.SpecifiedLevel;

            // The printer output carries no file names, so both name sizes are zero and its Size
            // below is only the base value from GetPrintCFOutputDataSize.
            alarmConfgRange4ForPrint.BatchFileSize = 0;
            alarmConfgRange4ForPrint.RealTimeFileSize = 0;

            //Printing related settings
            alarmConfgRangePrintOut.Size = GetPrintCFOutputDataSize();
            alarmConfgRangePrintOut.Additiontrigger = 0;

            // PrintItem is assigned as a whole byte further down, so the bit cleared here is
            // replaced there. 0x3F has bits 0–5 set, and 0x3B is the same pattern without bit 2
            // (0x04).
            BitOperations.SetBitAtPosition(ref alarmConfgRangePrintOut.PrintItem, 2, false);
            alarmConfgRangePrintOut.PrintOption = 0;
            // PrintOption becomes 0x1 for horizontal paper and 0x0 for any other direction.
            if (alarmLogSettingsCDC.PaperDirection == ePaperDirection.HORIZONTAL)
            {
                alarmConfgRangePrintOut.PrintOption = 0x1;
            }
            else
            {
                alarmConfgRangePrintOut.PrintOption = 0x0;
            }
            // Outputform is a whole value for the printer (1 = batch), while the memory-card block
            // below uses bits 0 and 1 of its own Outputform.
            if (alarmLogSettingsCDC.PrintCheckBatch == eCheckState.E_CHECKED)
            {
                alarmConfgRangePrintOut.Outputform = 1;
            }
            else
            {
                alarmConfgRangePrintOut.Outputform = 0;
            }
            if (alarmLogSettingsCDC.PrintSecond == eCheckState.E_CHECKED)
            {
                alarmConfgRangePrintOut.PrintItem = 0x3F;
            }
            else
            {
                alarmConfgRangePrintOut.PrintItem = 0x3B;
            }
            // The print trigger device is resolved only for batch printing, so
            // printingTriggerDeviceStruct keeps its old contents otherwise.
            if (alarmLogSettingsCDC.PrintCheckBatch == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.PrintBatchDeviceName,
                    ref this.printingTriggerDeviceStruct);
            }

            //CF card Output settings
            alarmConfgRange4ForCFOut.BatchFileSize = 0;
            alarmConfgRange4ForCFOut.RealTimeFileSize = 0;
            alarmConfgRangePrintOut.LimitationOfFileNumberBatch = 0;
            alarmConfgRangePrintOut.LimitaionOfFileNumberRealTime = 0;
            // These fields of printingAlarmConfgRange are always zeroed. The batch and real-time
            // file-name settings that are actually used go into alarmConfgRange1 further down.
            this.printingAlarmConfgRange.UseFileNameDeviceBatchFlag = 0;
            this.printingAlarmConfgRange.AddDateTimeSettingBatch = 0;
            this.printingAlarmConfgRange.UseFileNameDeviceRealTimeFlag = 0;
            this.printingAlarmConfgRange.AddDateTimeSettingRealTime = 0;

            if (alarmLogSettingsCDC.CheckBatch == eCheckState.E_CHECKED)
            {
                // ".CSV" is appended before the length is measured, so the stored size includes
                // the extension. For example, "ALARM" becomes "ALARM.CSV" and its 9 characters are
                // passed to the aligned-length helper.
                alarmConfgRange4ForCFOut.BatchFileName = alarmLogSettingsCDC.BatchFileName + ".CSV";
                alarmConfgRange4ForCFOut.BatchFileSize = (short)Helper.Get4nAlignedTextLength(
                    alarmConfgRange4ForCFOut.BatchFileName);
            }
            if (alarmLogSettingsCDC.CheckRealTime == eCheckState.E_CHECKED)
            {
                alarmConfgRange4ForCFOut.RealTimeFileName = alarmLogSettingsCDC.RealTimeFileName + ".CSV";
                alarmConfgRange4ForCFOut.RealTimeFileSize = (short)Helper.Get4nAlignedTextLength(
                    alarmConfgRange4ForCFOut.RealTimeFileName);
            }
            // The memory-card block size is the base print/CF size plus the aligned length of each
            // enabled file name. With only batch output checked, only the batch name's aligned
            // length is added.
            alarmConfgRangeCFOut.Size = GetPrintCFOutputDataSize();
            if (alarmConfgRange4ForCFOut.BatchFileSize != 0)
            {
                alarmConfgRangeCFOut.Size += (uint)Helper.Get4nAlignedTextLength(
                        alarmConfgRange4ForCFOut.BatchFileName);
            }
            if (alarmConfgRange4ForCFOut.RealTimeFileSize != 0)
            {
                alarmConfgRangeCFOut.Size += (uint)Helper.Get4nAlignedTextLength(
                        alarmConfgRange4ForCFOut.RealTimeFileName);
            }

            // Outputform bit 0 marks batch output and bit 1 marks real-time output.
            // Additiontrigger and Addtionaltrigger2 then hold the trigger and file-name options
            // bit by bit, in the order shown.
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Outputform, 0,
                alarmLogSettingsCDC.CheckBatch == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Outputform, 1,
                alarmLogSettingsCDC.CheckRealTime == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 0,
                alarmLogSettingsCDC.CheckOccurrence == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 1,
                alarmLogSettingsCDC.CheckRcovery == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 2,
                alarmLogSettingsCDC.CheckConfirmation == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 3,
                alarmLogSettingsCDC.AddDevicetoFileNameRealTime == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 4,
                alarmLogSettingsCDC.AddDevicetoFileNameBatch == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Additiontrigger, 5,
                alarmLogSettingsCDC.CheckRealTimeOutput == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Addtionaltrigger2, 0,
                alarmLogSettingsCDC.OutputAlarmLevelForBatch == eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.Addtionaltrigger2, 1,
                alarmLogSettingsCDC.OutputAlarmLevelForReal == eCheckState.E_CHECKED ? true : false);
            // PrintItem bit 2 is set for memory-card output, while for printer output it follows
            // 0x3F or 0x3B above.
            BitOperations.SetBitAtPosition(ref alarmConfgRangeCFOut.PrintItem, 2, true);
            alarmConfgRangeCFOut.PrintOption = 0;
            // The file-count limits are cast to short, so values outside the short range wrap.
            alarmConfgRangeCFOut.LimitationOfFileNumberBatch =
                (short)alarmLogSettingsCDC.MaximumOfFileNumberBatch;
            alarmConfgRangeCFOut.LimitaionOfFileNumberRealTime =
                (short)alarmLogSettingsCDC.MaximumOfFileNumberRealTime;
            // The memory-card trigger device is resolved only for batch output, and the real-time
            // trigger device only when real-time output is checked.
            if (alarmLogSettingsCDC.CheckBatch == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.CFOutputDeviceAddresDeviceName,
                    ref this.cFOutputTriggerDeviceStruct);
            }
            if (alarmLogSettingsCDC.CheckRealTimeOutput == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.RealTimeOutputDevice,
                    ref this.realTimeTriggerDeviceStruct);
            }

            if (alarmLogSettingsCDC.AddDevicetoFileNameBatch == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.CFFileNameDeviceBatchDeviceName,
                    ref this.cFAddFileNameDeviceBatch);
            }

            if (alarmLogSettingsCDC.AddDevicetoFileNameRealTime == eCheckState.E_CHECKED)
            {
                SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.CFFileNameDeviceRealTimeDeviceName,
                    ref this.cFAddFileNameDeviceRealTime);
            }


            // The flag is stored as 1 or 0. Unlike the trigger devices above, the file-name device
            // on the next line but one is resolved whether or not this flag is set.
            this.alarmConfgRange1.UseFileNameDeviceBatchFlag = (byte)(alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED ? 1 : 0);
            this.alarmConfgRange1.AddDateTimeSettingBatch = SetTimeStamp(alarmLogSettingsCDC.TimestampBatch);

            SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceBatch, ref this.alarmConfgRange1.FileNameDeviceBatch);

            this.alarmConfgRange1.UseFileNameDeviceRealTimeFlag = (byte)(alarmLogSettingsCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED ? 1 : 0);
            // Real-time output mirrors the batch settings: flag, time-stamp setting from
            // SetTimeStamp, and file-name device.
            this.alarmConfgRange1.AddDateTimeSettingRealTime = SetTimeStamp(alarmLogSettingsCDC.TimeStampRealTime);

            SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.SpecifyFileNamebyValueOfDeviceRealTime, ref this.alarmConfgRange1.FileNameDeviceRealTime);

            //Memory allocations for arrays
            for (int index = 0; index < 128; index++)
            {
                ALARMDATA_STRUCT alarmDataStruct = new ALARMDATA_STRUCT(false);
                this.alarmDataStruct.Add(alarmDataStruct);
            }
            for (int index = 0; index < 2048; index++)
            {
                WindLDR.Globals.DEVICE_STRUCT deviceStruct = new WindLDR.Globals.DEVICE_STRUCT(false);
                this.sourceAddressArray.Add(deviceStruct);
            }
            for (int index = 0; index < 2048; index++)
            {
                MESSAGEDATA_STRUCT messageStruct = new MESSAGEDATA_STRUCT(false);
                this.messageDataStructArray.Add(messageStruct);
            }

            //Get Alarm settings block wise
            for (int blockIndex = 0; blockIndex < alarmConfgRange1Struct.BlockNoOfAlarmLog; blockIndex++)
            {
                // Block b covers channels b×16 to b×16+15. For example, block 2 covers channels
                // 32–47, with valueIndex 0–15 as the bit position and index % 16 as the Level
                // slot.
                int settingStartIndex = blockIndex * 16;
                //each block having 16 alarms
                ALARMDATA_STRUCT alarmDataStruct = new ALARMDATA_STRUCT(false);
                // The block's store status is taken from its first channel only.
                alarmDataStruct.RegisterLogData = GetStoreStatus(alarmLogSettingsCDC.AlarmLogChannelArray[settingStartIndex].StoreStatus);

                // For word devices, one source device per block is resolved from the block's first
                // channel and stored at that channel's slot (0, 16, 32, …). The other slots keep
                // their blank entries.
                if (eDeviceType.E_DEVICETYPE_WORD == alarmLogSettingsCDC.DeviceType)
                {
                    WindLDR.Globals.DEVICE_STRUCT deviceStruct = new WindLDR.Globals.DEVICE_STRUCT(false);
                    SerializationManager.Default.GetDeviceInfo(alarmLogSettingsCDC.AlarmLogChannelArray[settingStartIndex].SourceDeviceName,
                        ref deviceStruct);
                    this.sourceAddressArray[settingStartIndex] = deviceStruct;
                }

                // Each channel sets bit valueIndex of the block's Enable, State (set for NC) and
                // Lock masks, and writes its level into the matching Level slot. The finished
                // block struct is then written back into the list.
                for (int index = settingStartIndex, valueIndex = 0;
                    index < settingStartIndex + 16;
                    index++, valueIndex++)
                {
                    //each block having 16 alarms
                    BitOperations.SetBitAtPosition(ref alarmDataStruct.Enable, valueIndex,
                        alarmLogSettingsCDC.AlarmLogChannelArray[index].EnableStatus == eEnableStatus.E_ENABLE ? true : false);
                    BitOperations.SetBitAtPosition(ref alarmDataStruct.State, valueIndex,
                        alarmLogSettingsCDC.AlarmLogChannelArray[index].NoNcStatus == eNoNcStatus.E_NC_STATE ? true : false);
                    BitOperations.SetBitAtPosition(ref alarmDataStruct.Lock, valueIndex,
                        alarmLogSettingsCDC.AlarmLogChannelArray[index].LockState == eLockState.E_LOCK ? true : false);
                    alarmDataStruct.Level[index % 16] =
                        (byte)alarmLogSettingsCDC.AlarmLogChannelArray[index].AlarmLevel;
                    this.alarmDataStruct[blockIndex] = alarmDataStruct;
                }

                // This loop runs over every configured channel, not just the current block. On
                // each pass of the block loop it rebuilds all message entries, and for bit devices
                // each channel's own source device. It copies the text ID as MessageNo and the
                // reference screen number as DetailNo.
                for (int index = 0;
                    index < alarmConfgRange1Struct.BlockNoOfAlarmLog * 16;
                    index++)
                {
                    MESSAGEDATA_STRUCT messageStruct = new MESSAGEDATA_STRUCT(false);

                    if (alarmLogSettingsCDC.DeviceType == eDeviceType.E_DEVICETYPE_BIT)
                    {
                        WindLDR.Globals.DEVICE_STRUCT deviceStruct = new WindLDR.Globals.DEVICE_STRUCT(false);
                        SerializationManager.Default.GetDeviceInfo(
                            alarmLogSettingsCDC.AlarmLogChannelArray[index].SourceDeviceName, ref deviceStruct);

                        this.sourceAddressArray[index] = deviceStruct;
                    }

                    messageStruct.MessageNo = alarmLogSettingsCDC.AlarmLogChannelArray[index].TextID;
                    messageStruct.DetailNo = alarmLogSettingsCDC.AlarmLogChannelArray[index].ReferenceScreenNo;
                    this.messageDataStructArray[index] = messageStruct;
                }
            }
            //end for(int blockIndex = 0; ...
        }

        /// <summary>
        /// Builds the CSV header for data-log channel index and stores it in the last entry of that
        /// channel's string-set list. That list must already hold at least one entry. The labels
        /// come from the LOGGING_SETTINGS_HEADER section of the project's strings INI file, and the
        /// values come from the project and channel settings.
        /// </summary>
        protected void SetDataLogHeadString(ProjectSettingCDC projectSettingCDC, int index)
        {
            string fileName = ConfigurationDataBase.Default.ProjectData.QueryStringsIniFilePath();

            // The INI profile is registered only long enough to read the eleven labels, and it is
            // removed before the header is built. A missing key gives an empty label.
            Configuration.AddProfile(fileName);

            string profileName;
            string projectNo, fileType, dataName, dataNo, source, samplingMethod, timeSec, fixedPeriod, eventBit,
                    eventWord, device;

            profileName = Configuration.GetProfileNameFromPath(fileName);
            IProfile profile = Configuration.Default.Profiles[profileName];

            projectNo = profile.GetValue("LOGGING_SETTINGS_HEADER", "ProjectName", 
                string.Empty);
            fileType = profile.GetValue("LOGGING_SETTINGS_HEADER", "FileType", 
                string.Empty);
            dataName = profile.GetValue("LOGGING_SETTINGS_HEADER", "LoggingData", 
                string.Empty);
            dataNo = profile.GetValue("LOGGING_SETTINGS_HEADER", "LoggingNo", 
                string.Empty);
            source = profile.GetValue("LOGGING_SETTINGS_HEADER", "Source", 
                string.Empty);
            samplingMethod = profile.GetValue("LOGGING_SETTINGS_HEADER", "SamplingMethod", 
                string.Empty);
            timeSec = profile.GetValue("LOGGING_SETTINGS_HEADER", "TimeSec", 
                string.Empty);
            fixedPeriod = profile.GetValue("LOGGING_SETTINGS_HEADER", "FixedPeriod", 
                string.Empty);
            eventBit = profile.GetValue("LOGGING_SETTINGS_HEADER", "EventBit", 
                string.Empty);
            eventWord = profile.GetValue("LOGGING_SETTINGS_HEADER", "EventWord", 
                string.Empty);
            device = profile.GetValue("LOGGING_SETTINGS_HEADER", "Device", 
                string.Empty);

            string insertBlanks;
            // When the option is checked, an extra CRLF is inserted after the second header line,
            // which leaves a blank line in the CSV.
            insertBlanks = projectSettingCDC.InsertBlankForCSV == eCheckState.E_CHECKED ? "\r\n" : "";

            Configuration.RemoveProfileFromPath(fileName);


            string headString, strTemp1, strTemp2, strTemp3, strProjectName, strLogNo, strSource;

            headString = string.Empty;
            strTemp1 = string.Empty;
            strTemp2 = string.Empty;
            strTemp3 = string.Empty;
            strProjectName = string.Empty;
            strLogNo = string.Empty;
            strSource = string.Empty;

            // The logging number shown is one-based: index 0 is written as "1".
            strLogNo = (index + 1).ToString();
            int stemp = 0;

            // For fixed-period sampling (bit 0), the source value packs PortNo into the high byte
            // and DeviceID into the low byte. For example, PortNo 2 and DeviceID 5 give 2×256+5 =
            // 517. Otherwise the value stays 0.
            if (BitOperations.GetBitAtPosition(channelDataStructArray[index].samplingMethod, 0))
            {
                stemp = this.samplingPeriodArray[index].PortNo << 8;
                stemp += samplingPeriodArray[index].DeviceID;
            }

            strSource = stemp.ToString();

            // The top device address comes from the channel's first advanced setting. It is left
            // empty when there is no channel-data setting or when the channel has no advanced
            // settings.
            if ((null != this.channelDataSettingCDC) && (this.channelDataSettingCDC.ChannelDataArray.Count > 0)
                && (this.channelDataSettingCDC.ChannelDataArray[index].AdvancedChannelSettingArray.Count > 0))
            {
                strTemp3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.channelDataSettingCDC.ChannelDataArray[index].
                    AdvancedChannelSettingArray[0].TopDeviceAddressName, null);
            }
            else
            {
                strTemp3 = string.Empty;
            }


            string productVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();


            strProjectName = projectSettingCDC.ProjectName;


            // The bits 0, 1 and 2 of samplingMethod are tested in that order, and the first one
            // set decides the last two header lines. Fixed period writes the TimeSec label with
            // the packed source value. Bit and word events write the Device label with the
            // sampling device address. If none is set, headString stays empty and an empty string
            // is still stored.
            if (BitOperations.GetBitAtPosition(channelDataStructArray[index].samplingMethod, 0))
            {//Fixed period of time
                // Each line is a quoted label/value pair joined by commas and ended with CRLF. The
                // last line has no trailing CRLF.
                headString = "\"" + projectNo + "\",\"" + strProjectName + "\",\"" + productVersion + "\"\r\n\""
                    + fileType + "\",\"" + dataName + "\"\r\n" + insertBlanks + "\""
                    + dataNo + "\",\"" + strLogNo + "\"\r\n\"" + source + "\",\""
                    + strTemp3 + "\"\r\n\"" + samplingMethod + "\",\"" + fixedPeriod + "\"\r\n\""
                    + timeSec + "\",\"" + strSource + "\"";
            }
            else if (BitOperations.GetBitAtPosition(channelDataStructArray[index].samplingMethod, 1))
            {
                // Sequential event
                //This should be like this, because the method expects a struct
                strTemp1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.samplingPeriodArray[index], "ALL");
                headString = "\"" + projectNo + "\",\"" + strProjectName + "\",\"" + productVersion + "\"\r\n\""
                + fileType + "\",\"" + dataName + "\"\r\n" + insertBlanks + "\""
                + dataNo + "\",\"" + strLogNo + "\"\r\n\"" + source + "\",\""
                + strTemp3 + "\"\r\n\"" + samplingMethod + "\",\"" + eventBit + "\"\r\n\""
                + device + "\",\"" + strTemp1 + "\"";
            }
            else if (BitOperations.GetBitAtPosition(channelDataStructArray[index].samplingMethod, 2))
            {
                // Sequential event (word)
                //This should be like this, because the method expects a struct
                strTemp2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.samplingPeriodArray[index], "ALL");
                headString = "\"" + projectNo + "\",\"" + strProjectName + "\",\"" + productVersion + "\"\r\n\""
                + fileType + "\",\"" + dataName + "\"\r\n" + insertBlanks + "\""
                + dataNo + "\",\"" + strLogNo + "\"\r\n\"" + source + "\",\""
                + strTemp3 + "\"\r\n\"" + samplingMethod + "\",\"" + eventWord + "\"\r\n\""
                + device + "\",\"" + strTemp2 + "\"";
            }

            STRING_SET stringSet = new STRING_SET();
            // The length is kept in a byte, so for headers longer than 255 only the low 8 bits of
            // the aligned length survive.
            stringSet.SizeOfString = (byte)Helper.Get4nAlignedTextLength(headString);
            stringSet.String = headString;
            int stringIndex = this.arrStringSetForLoggingSettings[index].m_arrStringSet.Count - 1;
            this.arrStringSetForLoggingSettings[index].m_arrStringSet[stringIndex] = stringSet;
        }

        /// <summary>
        /// Builds the fixed two-line operation-log header (project name with software version, then
        /// file type) and stores its aligned length and text in headerString.
        /// </summary>
        protected void SetOperationLogHeadString(ProjectSettingCDC projectSettingCDC)
        {

            string productVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();

            string projectName = projectSettingCDC.ProjectName;
            string headString = "\"Project Name\",\"" + projectName + "\",\"" + productVersion + "\"\r\n\"File Type\",\"Operation Log Data\"";

            this.headerString.m_bySizeOfString = (byte)Helper.Get4nAlignedTextLength(headString);
            this.headerString.m_sString = headString;
        }

        /// <summary>
        /// Loads ten localized column titles, each with an English fallback, into their title
        /// structs. It then builds the shared two-line alarm-log header for batch and real-time
        /// files. When recoveryProjectName is non-empty, it replaces the project's own name in that
        /// header.
        /// </summary>
        protected void SetAlarmLogTitleAndHeadStrings(ProjectSettingCDC projectSettingCDC, string recoveryProjectName = "")
        {
            string chNoTitleString = XMLResourceManager.Default.GetMLString("WNV_CH_NO_50", "Ch.No.");
            SetTitleStringStruct(ref this.chNoStruct, chNoTitleString);

            string messageTitleString = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_50", "Message");
            SetTitleStringStruct(ref this.messageStruct, messageTitleString);

            string occurrenceTimeString = XMLResourceManager.Default.GetMLString("WNV_OCCURRENCE_TIME_50", "Occurrence Time");
            SetTitleStringStruct(ref this.occurenceTimeStruct, occurrenceTimeString);

            string recoveryTimeString = XMLResourceManager.Default.GetMLString("WNV_RECOVERY_TIME_50", "Recovery Time");
            SetTitleStringStruct(ref this.recoveryTimeStruct, recoveryTimeString);

            string confirmationTimeString = XMLResourceManager.Default.GetMLString("WNV_CONFIRMATION_TIME_50", "Confirmation Time");
            SetTitleStringStruct(ref this.confirmTimeStruct, confirmationTimeString);

            string timeTitleString = XMLResourceManager.Default.GetMLString("WNV_TIME_L2F_50", "Time");
            SetTitleStringStruct(ref this.timeStruct, timeTitleString);

            string statusTitleString = XMLResourceManager.Default.GetMLString("WNV_STATUS_50", "Status");
            SetTitleStringStruct(ref this.statusStruct, statusTitleString);

            string occurrenceTitleString = XMLResourceManager.Default.GetMLString("WNV_OCCERRENCE_50", "Occurrence");
            SetTitleStringStruct(ref this.occurenceStruct, occurrenceTitleString);

            string recoveryTitleString = XMLResourceManager.Default.GetMLString("WNV_RECOVERY_TIME_ALARM_LOG_50", "Recovery");
            SetTitleStringStruct(ref this.recoveryStruct, recoveryTitleString);

            string confirmationTitleString = XMLResourceManager.Default.GetMLString("WNV_CONFIRMATION_MEMORY_CARD_50", "Confirmation");
            SetTitleStringStruct(ref this.confirmStruct, confirmationTitleString);

            string projectName, projectNameTitle, fileType, fileTypeValue;

            projectName = projectSettingCDC.ProjectName;

            if (string.IsNullOrEmpty(recoveryProjectName))
            {
                projectName = projectSettingCDC.ProjectName;
            }
            else
            {
                projectName = recoveryProjectName;
            }

           
            projectNameTitle = "Project Name";
            fileType = "File Type";
            fileTypeValue = "Alarm Log Data";

            string productVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();


            // chNoTitleString is reused as a buffer here. The Ch.No. title struct already holds
            // its own text, so this reassignment does not change it.
            chNoTitleString = "\"" + projectNameTitle + "\",\"" + projectName + "\",\"" + productVersion + "\"\r\n\""
             + fileType + "\",\"" + fileTypeValue + "\"";
            // batchStruct is replaced with a new STRING_SET before being filled, while
            // realTimeStruct is filled in place. Both end up with the same header text and length.
            this.batchStruct = new STRING_SET();
            SetTitleStringStruct(ref this.batchStruct, chNoTitleString);

            chNoTitleString = "\"" + projectNameTitle + "\",\"" + projectName + "\",\"" + productVersion + "\"\r\n\""
             + fileType + "\",\"" + fileTypeValue + "\"";
            SetTitleStringStruct(ref this.realTimeStruct, chNoTitleString);
        }


        /// <summary>
        /// Stores the text and its 4-aligned length in the given struct, writing through the ref
        /// into the caller's field. As elsewhere, the length is cast to a byte.
        /// </summary>
        private void SetTitleStringStruct(ref STRING_SET stringStruct, string str)
        {

            stringStruct.SizeOfString = (byte)Helper.Get4nAlignedTextLength(str);
            stringStruct.String = str;
        }
        #endregion
    }
}
