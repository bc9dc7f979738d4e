/*
 * Converts an old project's logging, alarm and maintenance settings file into the new project's
 * binary format. VersionUp opens the old file, and ReadData pulls six consecutive ranges into the
 * protected fields: header, logging data settings, 20 channels, operation log, alarm configuration
 * and maintenance. ReCalculateLoggingAlarmDataPointers then recomputes, from the loaded data, the
 * offsets stored in the header and inside the ranges, and WriteData emits the same six ranges to
 * the new file. The fields are the only state passed between these phases, so read, recalculate
 * and write must run in that order on one instance. Each Read and Write method is virtual, so a
 * derived class can change a single range while keeping the sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;
using Enums = WindLDR.Globals.Enums;

namespace WindOINV4.VersionUpBase.Core
{
    public class LoggingSettingsDataFileSOBase:FileSerializationObjectBase
    {
        /// <summary>
        /// logging data settings
        /// </summary>
        protected uint loggingDataSettingsPointer;

        /// <summary>
        /// Start offset of the 20-channel range; ReCalculateLoggingDataPointers recomputes it
        /// before writing, so the value read from the old header is not reused.
        /// </summary>
        protected uint loggingChannelDataSettingsPointer;

        /// <summary>
        /// Start offset of the operation log range, built by adding each channel's block size to
        /// the channel range start during recalculation.
        /// </summary>
        protected uint loggingOperationLogDataSettingPointer;

        /// <summary>
        /// Start offset of the alarm configuration range, derived from the operation log pointer
        /// plus the size of the operation log block.
        /// </summary>
        protected uint alarmDataPointer;

        /// <summary>
        /// Start offset of the maintenance range, set last in ReCalculateLoggingAlarmDataPointers
        /// because it depends on both alarm pointers.
        /// </summary>
        protected uint maintenanceDataPointer;

        /// <summary>
        /// One entry per channel, 20 in all. After recalculation it holds the byte count from the
        /// end of the channel header to that channel's first string set, or 0 for a channel without
        /// a body.
        /// </summary>
        protected List<uint> titleStringSettingPointer;

        /// <summary>
        /// One entry per channel. After recalculation it holds the title offset plus the size of
        /// every string set except the last one, so it marks where the final string set of the
        /// channel begins.
        /// </summary>
        protected List<uint> headerStringSettingPointer;

        /// <summary>
        /// Six Int16 values copied from the old header and written back unchanged; its marshalled
        /// size is part of the first pointer calculation.
        /// </summary>
        protected CAPACITY_STRUCT capacityStruct;

        protected DEVICE_STRUCT eraseLoggingDataDevice;
        protected DEVICE_STRUCT eraseOperationLogDataTrigger;
        protected LOGGING_DATA_SETTING_RANGE_STRUCT loggingDataRangeStruct;
        protected STRING_SET powerOnStruct;
        protected STRING_SET changeModeStruct;
        protected STRING_SET changeScreenStruct;
        protected STRING_SET pushSwitchesStruct;
        protected STRING_SET changeUserStruct;
        protected STRING_SET writeDeviceStruct;
        /// <summary>
        /// Per-channel headers, 20 entries. A non-zero DevLogging or NoOfData decides whether a
        /// full channel body follows in both the read and the write path.
        /// </summary>
        protected List<CHANNELDATA_HEADER_STRUCT> channelHeaderStruct;
        protected CHANNELDATA_HEADER_STRUCT operationLogDataHeader;
        protected List<CHANNELDATA_STRUCT1> channelDataStructArray;
        protected List<CHANNELDATA_STRUCT2> channelCFDataStructArray;
        protected List<DEVICE_STRUCT> triggerDeviceArray;
        protected List<DEVICEDATASIZE_STRUCT> dataSizeSourceDevice;
        protected List<DEVICE_STRUCT> sourceDeviceArray;
        protected List<DEVICEDATASIZE_STRUCT> dataSizeTriggerDevice;
        protected List<DEVICE_STRUCT> samplingPeriodArray;
        protected List<DEVICE_STRUCT> destinationDeviceLoggingData;
        protected List<DEVICE_STRUCT> usedCapacityDeviceStruct;
        protected List<DEVICE_STRUCT> threshHoldLimitDeviceStruct;
        protected List<DEVICE_STRUCT> specificValueDeviceStruct;
        protected List<PRINTORCFDATA_STRUCT> channelCFFileNameData;
        protected List<DEVICE_STRUCT> cfCardTriggerDeviceStruct;
        protected List<DEVICE_STRUCT> loggingFileNameDeviceBatch;
        protected List<DEVICE_STRUCT> loggingFileNameDeviceRealTime;
        protected List<COPY_DETAILS_STRUCT> copyDetailsStruct;
        protected List<DEVICE_STRUCT> copyDestDeviceStruct;
        protected List<DEVICE_STRUCT> numberOfRowDeviceStruct;
        protected List<DEVICE_STRUCT> startRowDeviceStruct;
        protected List<DEVICE_STRUCT> startColumnPointDeviceStruct;
        protected List<DEVICE_STRUCT> endColumnPointDeviceStruct;
        protected List<DEVICE_STRUCT> copyTriggerDeviceStruct;
        protected List<DEVICE_STRUCT> clearLogDataDeviceStruct;

        /// <summary>
        /// Per-channel lists of string sets, whose entry count drives both the write loop and the
        /// header-string offset calculation.
        /// </summary>
        protected List<STRINGS_LOGGING_SETTINGS> arrStringSetForLoggingSettings;

        /// <summary>
        /// Alarm title offset, counted from the start of the alarm range rather than from the file
        /// start, since the calculation never adds alarmDataPointer.
        /// </summary>
        protected uint titleStringPointer;
        /// <summary>
        /// Alarm header offset, equal to titleStringPointer plus the sizes of the first ten alarm
        /// title string sets.
        /// </summary>
        protected uint headerStringPointer;
        protected ALARMCONFIGURERANGE1_STRUCT alarmConfigRange1Struct;
        protected DEVICE_STRUCT loggingStatusDeviceStruct;
        protected DEVICE_STRUCT eraseTriggerDeviceStruct;
        protected DEVICE_STRUCT monitorAccumulatedAlarmStruct;
        protected DEVICE_STRUCT alarmStatusDeviceStruct;
        protected ALARMCONFIGURERANGE2_STRUCT alarmConfigRange2Struct;
        protected ALARMCONFIGURERANGE3_STRUCT alarmConfigRangePrintOut;
        protected DEVICE_STRUCT printingTriggerDeviceStruct;
        protected DEVICE_STRUCT printingAddDataToFileBatchDeviceStruct;
        protected DEVICE_STRUCT printingAddDataToFileRealTimeDeviceStruct;
        protected PRINTORCFDATA_STRUCT alarmConfigRange4ForPrint;
        protected ALARMCONFIGURERANGE3_STRUCT alarmConfigRangeCFOut;
        protected DEVICE_STRUCT cfOutputTriggerDeviceStruct;
        protected DEVICE_STRUCT cfAddFileNameDeviceBatch;
        protected DEVICE_STRUCT cfAddFileNameDeviceRealTime;
        protected PRINTORCFDATA_STRUCT alarmConfigRange4ForCFOut;
        /// <summary>
        /// Alarm block records; ReadAlarmSettingDataRange pre-fills 128 entries so later code can
        /// assign and read by block index.
        /// </summary>
        protected List<ALARMDATA_STRUCT> alarmDataStruct;
        /// <summary>
        /// Source address devices in groups of 16 slots per alarm block, so block n uses slots n*16
        /// through n*16+15.
        /// </summary>
        protected List<DEVICE_STRUCT> sourceAddressArray;
        /// <summary>
        /// Message records, 16 per alarm block, indexed in the same flat way as sourceAddressArray.
        /// </summary>
        protected List<MESSAGEDATA_STRUCT> messageDataStructArray;
        protected STRING_SET chNoStruct;
        protected STRING_SET messageStruct;
        protected STRING_SET occurenceTimeStruct;
        protected STRING_SET recoveryTimeStruct;
        protected STRING_SET confirmTimeStruct;
        protected STRING_SET timeStruct;
        protected STRING_SET statusStruct;
        protected STRING_SET occurenceStruct;
        protected STRING_SET recoveryStruct;
        protected STRING_SET confirmStruct;
        protected STRING_SET batchStruct;
        protected STRING_SET realTimeStruct;

        /// <summary>
        /// Its NumberOfSettings controls how many monitor devices and preventive maintenance pairs
        /// are read and written.
        /// </summary>
        protected MAINTENANCE_CONFIGURE_STRUCT maintenanceConfigureStruct;

        protected CHANNELDATA_STRUCT1 operationLogDataSettingChannel;
        protected DEVICE_STRUCT operationLogTriggerDevice;
        protected DEVICEDATASIZE_STRUCT operationLogDataSizeTriggerDevice;
        protected DEVICEDATASIZE_STRUCT operationLogDataSizeSourceDevice;
        protected DEVICE_STRUCT operationLogSourceDevice;
        protected DEVICE_STRUCT operationLogSamplingPeriodDevice;
        protected DEVICE_STRUCT operationLogDestinationNoOfLoggingDataDevice;
        protected DEVICE_STRUCT operationLogDestinationRateOfUseDevice;
        protected DEVICE_STRUCT operationLogDestinationNoOfLoggingDataOverDevice;
        protected DEVICE_STRUCT operationLogDestinationRateOfUseOverDevice;
        protected STRING_SET samplingTime;
        protected STRING_SET user;
        protected STRING_SET screenNo;
        protected STRING_SET eventName;
        protected STRING_SET partName;
        protected STRING_SET device;
        protected STRING_SET changedTo;
        protected STRING_SET headerString;
        /// <summary>
        /// Operation log counterpart of titleStringSettingPointer: the size of the fixed operation
        /// log body before its string sets.
        /// </summary>
        protected uint titleStringSettingPointerForOperationLogData;
        protected PRINTORCFDATA_STRUCT operationLogFileNameData;
        protected uint headerStringSettingPointerForOperationLogData;
        protected CHANNELDATA_STRUCT2 operationLogDataCFOutput;
        protected DEVICE_STRUCT cfCardTriggerDeviceStructForOperationLog;
        protected DEVICE_STRUCT deviceBatchForOperationLog;
        protected DEVICE_STRUCT deviceRealTimeForOperationLog;
        protected COPY_DETAILS_STRUCT copyDetailsStructForOperationLogData;
        protected DEVICE_STRUCT copyDestDeviceStructForOperationLogData;
        protected DEVICE_STRUCT numberofRowDeviceStructForOperationLogData;
        protected DEVICE_STRUCT startRowDeviceStructForOperationLogData;
        protected DEVICE_STRUCT startColumnPointDeviceStructForOperationLogData;
        protected DEVICE_STRUCT endColumnPointDeviceStructForOperationLogData;
        protected DEVICE_STRUCT copyTriggerDeviceStructForOperationLogData;

        /// <summary>
        /// Parallel to the two preventive maintenance lists below: entry i of all three lists
        /// belongs to maintenance setting i, and the write loop indexes them together.
        /// </summary>
        protected List<DEVICE_STRUCT> monitorDeviceStruct;
        protected List<PREVENTIVE_MAINTENANCE_STRUCT> preventiveMaintenanceForOperatingTime;
        protected List<PREVENTIVE_MAINTENANCE_STRUCT> preventiveMaintenanceForOperationCount;
        protected PRINTORCFDATA_STRUCT1 printingAlarmConfgRange;

        protected List<DEVICE_STRUCT> realTimeTriggerDeviceStructArray;
        protected List<PRINTORCFDATA_STRUCT1> cFCardChannelActionDataRangeStructArray;
        protected DEVICE_STRUCT realTimeTriggerDeviceStruct;
        protected DEVICE_STRUCT printingRealTimeTriggerDeviceStruct;
        protected PRINTORCFDATA_STRUCT1 alarmConfgRange1;
        protected PRINTORCFDATA_STRUCT1 operationLogConfgRange;
        protected DEVICE_STRUCT realTimeTriggerDeviceOperationLog;

            /// <summary>
            /// Creates empty default values for every setting. It sizes the per-channel lists with
            /// exactly 20 placeholder entries so that ReadChannelDataRange, the pointer
            /// recalculation and WriteChannelDataRange can address channels by index without adding
            /// entries first.
            /// </summary>
            public LoggingSettingsDataFileSOBase()
        {
            alarmDataPointer = 0;
            loggingChannelDataSettingsPointer = 0;
            loggingOperationLogDataSettingPointer = 0;
            maintenanceDataPointer = 0;
            titleStringPointer = 0;
            headerStringPointer = 0;
            // The capacity alone does not create entries; the loop below adds the 20 zero pointers
            // that index-based assignment needs.
            this.titleStringSettingPointer = new List<uint>(20);
            this.headerStringSettingPointer = new List<uint>(20);

            this.eraseLoggingDataDevice = new DEVICE_STRUCT(false);
            this.eraseOperationLogDataTrigger = new DEVICE_STRUCT(false);
            this.powerOnStruct = new STRING_SET();
            this.changeModeStruct = new STRING_SET();
            this.changeScreenStruct = new STRING_SET();
            this.pushSwitchesStruct = new STRING_SET();
            this.changeUserStruct = new STRING_SET();
            this.writeDeviceStruct = new STRING_SET();
            this.channelHeaderStruct = new List<CHANNELDATA_HEADER_STRUCT>();
            this.operationLogDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
            this.loggingStatusDeviceStruct = new DEVICE_STRUCT(false);
            this.eraseTriggerDeviceStruct = new DEVICE_STRUCT(false);
            this.monitorAccumulatedAlarmStruct = new DEVICE_STRUCT(false);
            this.alarmStatusDeviceStruct = new DEVICE_STRUCT(false);
            this.alarmConfigRange2Struct = new ALARMCONFIGURERANGE2_STRUCT(false);
            this.alarmConfigRange4ForPrint = new PRINTORCFDATA_STRUCT(false);  
            this.alarmConfigRange4ForCFOut = new PRINTORCFDATA_STRUCT(false);
            this.alarmConfigRangeCFOut = new ALARMCONFIGURERANGE3_STRUCT(false);
            this.alarmConfigRangePrintOut = new ALARMCONFIGURERANGE3_STRUCT(false);
            this.cfOutputTriggerDeviceStruct = new DEVICE_STRUCT(false);
            this.cfAddFileNameDeviceBatch = new DEVICE_STRUCT(false);
            this.cfAddFileNameDeviceRealTime = new DEVICE_STRUCT(false);
            // Capacity 2048 matches 128 alarm blocks times 16 slots; the entries themselves are
            // added in ReadAlarmSettingDataRange.
            this.messageDataStructArray = new List<MESSAGEDATA_STRUCT>(2048);
            this.chNoStruct = new STRING_SET();
            this.messageStruct = new STRING_SET();
            this.occurenceTimeStruct = new STRING_SET();
            this.recoveryTimeStruct = new STRING_SET();
            this.confirmTimeStruct = new STRING_SET();
            this.timeStruct = new STRING_SET();
            this.statusStruct = new STRING_SET();
            this.occurenceStruct = new STRING_SET();
            this.recoveryStruct = new STRING_SET();
            this.confirmStruct = new STRING_SET();
            this.batchStruct = new STRING_SET();
            this.realTimeStruct = new STRING_SET();
            this.maintenanceConfigureStruct = new MAINTENANCE_CONFIGURE_STRUCT(false);
            this.capacityStruct = new CAPACITY_STRUCT(false);
            this.loggingDataRangeStruct = new LOGGING_DATA_SETTING_RANGE_STRUCT(false);
            this.alarmConfigRange1Struct = new ALARMCONFIGURERANGE1_STRUCT(false);
            // Starts empty apart from its capacity; ReadAlarmSettingDataRange adds the 128 entries
            // that Marshal.SizeOf(alarmDataStruct[0]) later relies on.
            this.alarmDataStruct = new List<ALARMDATA_STRUCT>(128);
            this.sourceAddressArray = new List<DEVICE_STRUCT>(2048);
            this.channelDataStructArray = new List<CHANNELDATA_STRUCT1>(20);
            this.channelCFDataStructArray = new List<CHANNELDATA_STRUCT2>(20);
            this.triggerDeviceArray = new List<DEVICE_STRUCT>(20);
            this.dataSizeSourceDevice = new List<DEVICEDATASIZE_STRUCT>(20);
            this.sourceDeviceArray = new List<DEVICE_STRUCT>(20);
            this.dataSizeTriggerDevice = new List<DEVICEDATASIZE_STRUCT>(20);
            this.samplingPeriodArray = new List<DEVICE_STRUCT>(20);
            this.destinationDeviceLoggingData = new List<DEVICE_STRUCT>(20);
            this.destinationDeviceLoggingData = new List<DEVICE_STRUCT>(20);
            this.usedCapacityDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.threshHoldLimitDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.specificValueDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.channelCFFileNameData = new List<PRINTORCFDATA_STRUCT>(20);
            this.cfCardTriggerDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.loggingFileNameDeviceBatch = new List<DEVICE_STRUCT>(20);
            this.loggingFileNameDeviceRealTime = new List<DEVICE_STRUCT>(20);
            this.copyDetailsStruct = new List<COPY_DETAILS_STRUCT>(20);
            this.copyDestDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.numberOfRowDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.startRowDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.startColumnPointDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.endColumnPointDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.copyTriggerDeviceStruct = new List<DEVICE_STRUCT>(20);
            this.arrStringSetForLoggingSettings = new List<STRINGS_LOGGING_SETTINGS>(20);
            this.realTimeTriggerDeviceStructArray = new List<DEVICE_STRUCT>(20);
            this.cFCardChannelActionDataRangeStructArray = new List<PRINTORCFDATA_STRUCT1>(20);
            this.clearLogDataDeviceStruct = new List<DEVICE_STRUCT>(20);

            // Adds one default entry per channel to every per-channel list. Channels that the old
            // file marks as unused keep these defaults, and those defaults are what later pointer
            // and write code sees for them.
            for (int index = 0; index < 20; index++)
            {
                CHANNELDATA_HEADER_STRUCT tempChannelHeaderStruct = new CHANNELDATA_HEADER_STRUCT(false);
                channelHeaderStruct.Add(tempChannelHeaderStruct);
                CHANNELDATA_STRUCT1 tempChannelData = new CHANNELDATA_STRUCT1(false);
                channelDataStructArray.Add(tempChannelData);
                CHANNELDATA_STRUCT2 tempChannelCFData = new CHANNELDATA_STRUCT2(false);
                channelCFDataStructArray.Add(tempChannelCFData);
                DEVICE_STRUCT tempTriggerDevice = new DEVICE_STRUCT(false);
                triggerDeviceArray.Add(tempTriggerDevice);
                DEVICEDATASIZE_STRUCT tempSourceDataSize = new DEVICEDATASIZE_STRUCT(false);
                dataSizeSourceDevice.Add(tempSourceDataSize);
                DEVICE_STRUCT tempSourceDevice = new DEVICE_STRUCT(false);
                sourceDeviceArray.Add(tempSourceDevice);
                DEVICEDATASIZE_STRUCT tempTriggerDataSize = new DEVICEDATASIZE_STRUCT(false);
                dataSizeTriggerDevice.Add(tempTriggerDataSize);
                DEVICE_STRUCT tempSamplingPeriod = new DEVICE_STRUCT(false);
                samplingPeriodArray.Add(tempSamplingPeriod);
                DEVICE_STRUCT tempDataDevice = new DEVICE_STRUCT(false);
                destinationDeviceLoggingData.Add(tempDataDevice);
                DEVICE_STRUCT tempDeviceStruct = new DEVICE_STRUCT(false);
                usedCapacityDeviceStruct.Add(tempDeviceStruct);
                DEVICE_STRUCT tempDevStruct = new DEVICE_STRUCT(false);
                threshHoldLimitDeviceStruct.Add(tempDevStruct);
                DEVICE_STRUCT tempDevStructforSpecificValueDevStruct = new DEVICE_STRUCT(false);
                specificValueDeviceStruct.Add(tempDevStructforSpecificValueDevStruct);
                PRINTORCFDATA_STRUCT tempFileDataStruct = new PRINTORCFDATA_STRUCT(false);
                channelCFFileNameData.Add(tempFileDataStruct);
                DEVICE_STRUCT tempCFCardTriggerDevStruct = new DEVICE_STRUCT(false);
                cfCardTriggerDeviceStruct.Add(tempCFCardTriggerDevStruct);
                DEVICE_STRUCT tempFileNameDataStruct = new DEVICE_STRUCT(false);
                loggingFileNameDeviceBatch.Add(tempFileNameDataStruct);
                DEVICE_STRUCT tempFileNameData = new DEVICE_STRUCT(false);
                loggingFileNameDeviceRealTime.Add(tempFileNameData);
                COPY_DETAILS_STRUCT tempCopyDetailsStruct = new COPY_DETAILS_STRUCT(false);
                copyDetailsStruct.Add(tempCopyDetailsStruct);
                DEVICE_STRUCT tempCopyStruct = new DEVICE_STRUCT(false);
                copyDestDeviceStruct.Add(tempCopyStruct);
                DEVICE_STRUCT tempTableViewerStruct = new DEVICE_STRUCT(false);
                numberOfRowDeviceStruct.Add(tempTableViewerStruct);
                DEVICE_STRUCT tempStartRowDevice = new DEVICE_STRUCT(false);
                startRowDeviceStruct.Add(tempStartRowDevice);
                DEVICE_STRUCT tempStartColumnDevice = new DEVICE_STRUCT(false);
                startColumnPointDeviceStruct.Add(tempStartColumnDevice);
                DEVICE_STRUCT tempEndColumnDevice = new DEVICE_STRUCT(false);
                endColumnPointDeviceStruct.Add(tempEndColumnDevice);
                DEVICE_STRUCT tempTriggerDevStruct = new DEVICE_STRUCT(false);
                copyTriggerDeviceStruct.Add(tempTriggerDevStruct);
                DEVICE_STRUCT tempDeviceStructForRealTimeSetting = new DEVICE_STRUCT(false);
                realTimeTriggerDeviceStructArray.Add(tempDeviceStructForRealTimeSetting);
                PRINTORCFDATA_STRUCT1 chCFCardChannelActionDataRangeStruct = new PRINTORCFDATA_STRUCT1(false);
                cFCardChannelActionDataRangeStructArray.Add(chCFCardChannelActionDataRangeStruct);
                uint t = 0;
                titleStringSettingPointer.Add(t);
                uint tx = 0;
                headerStringSettingPointer.Add(tx);
                STRINGS_LOGGING_SETTINGS strSetLoggingSettings = new STRINGS_LOGGING_SETTINGS(false);
                arrStringSetForLoggingSettings.Add(strSetLoggingSettings);
                DEVICE_STRUCT tempClearLogDataDevice = new DEVICE_STRUCT(false);
                clearLogDataDeviceStruct.Add(tempClearLogDataDevice);
            }
            this.samplingTime = new STRING_SET();
            this.user = new STRING_SET();
            this.screenNo = new STRING_SET();
            this.eventName = new STRING_SET();
            this.partName = new STRING_SET();
            this.device = new STRING_SET();
            this.changedTo = new STRING_SET();
            this.headerString = new STRING_SET();
            this.operationLogDataCFOutput = new CHANNELDATA_STRUCT2(false);
            this.cfCardTriggerDeviceStructForOperationLog = new DEVICE_STRUCT(false);
            this.deviceBatchForOperationLog = new DEVICE_STRUCT(false);
            this.deviceRealTimeForOperationLog = new DEVICE_STRUCT(false);
            this.copyDetailsStructForOperationLogData = new COPY_DETAILS_STRUCT(false);
            this.copyDestDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.numberofRowDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.startRowDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.startColumnPointDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.endColumnPointDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.copyTriggerDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            this.powerOnStruct = new STRING_SET();
            this.changeModeStruct = new STRING_SET();
            this.changeScreenStruct = new STRING_SET();
            this.pushSwitchesStruct = new STRING_SET();
            this.changeUserStruct = new STRING_SET();
            this.writeDeviceStruct = new STRING_SET();
            // The maintenance lists start empty because ReadMaintenanceConfigureRange appends
            // exactly NumberOfSettings entries to each.
            this.monitorDeviceStruct = new List<DEVICE_STRUCT>();
            this.preventiveMaintenanceForOperatingTime = new List<PREVENTIVE_MAINTENANCE_STRUCT>();
            this.preventiveMaintenanceForOperationCount = new List<PREVENTIVE_MAINTENANCE_STRUCT>();
            this.printingAlarmConfgRange = new PRINTORCFDATA_STRUCT1(false);
            this.alarmConfgRange1 = new PRINTORCFDATA_STRUCT1(false);
            this.realTimeTriggerDeviceStruct = new DEVICE_STRUCT(false);
            this.printingRealTimeTriggerDeviceStruct  = new DEVICE_STRUCT(false);
            this.realTimeTriggerDeviceOperationLog = new DEVICE_STRUCT(false);
            this.operationLogConfgRange = new PRINTORCFDATA_STRUCT1(false);
        }
        #region VersionUp

        /// <summary>
        /// Version up of logging and alarm setting
        /// </summary>
        /// <param name="projectName">which channel setting data version up is going to do</param>
        /// <returns>Result of version up of logging and alarm setting</returns>
        public override bool VersionUp(string projectName)
        {
            // Stays false unless every step through WriteData completes; any exception skips the
            // assignment below.
            bool result = false;

            // The new file takes the project name plus the extension the project data reports for
            // log settings files, while the old file is always looked up by the old project name
            // with the fixed extension used below.
            string extn = ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn();
            string fileName = projectName + "." + extn;
            FileStream fStream = null;
            try
            {
                // step 1
                fStream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + SerializationManagerBase.Default.OldProjectName + ".l2f", FileMode.Open, FileAccess.Read);

                // Read old project binary file
                ReadData(fStream);

                // The old file is released before the new one is created. Pointer recalculation
                // runs between the two, after all ranges are in memory, because every offset
                // depends on data read from the old file.
                fStream.Close();

                //Calculate new channel pointer
                ReCalculateLoggingAlarmDataPointers();

                // Write New project binary file
                fStream = File.Open(SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + fileName, FileMode.Create, FileAccess.Write);

                // FileMode.Create replaces any file of the same name in the temporary folder. The
                // pointers written into the header are the values just recalculated, not the ones
                // read from the old file.
                WriteData(fStream);

                result = true;
            }
            catch (Exception e)
            {
                // Failures are logged with message and stack trace and are not rethrown; callers
                // learn of them only through the false return value.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            finally
            {
                // Also runs on success and after an exception; fStream is null when opening the
                // old file failed, and closing an already closed FileStream has no further effect.
                fStream?.Close();
            }

            return result;
        }

        /// <summary>
        /// Read all binary data
        /// </summary>
        /// <param name="filestream"> object of file stream type</param>
        protected virtual void ReadData(FileStream filestream)
        {
            // The six ranges sit back to back in the file, so the calls must stay in this order;
            // each one leaves the reader just after its range for the next.
            using (BinaryReaderEx br = new BinaryReaderEx(filestream))
            {
                ReadHeaderRange(br);
                ReadLoggingDataSettingsRange(br);
                ReadChannelDataRange(br);
                ReadOperationLogDataRange(br);
                ReadAlarmConfigRange(br);
                ReadMaintenanceConfigureRange(br);
            }
        }

        /// <summary>
        /// Read Header range
        /// </summary>
        /// <param name="br"> binary reader</param>
        protected virtual void ReadHeaderRange(BinaryReaderEx br)
        {
            // The five pointers only advance the reader here, because recalculation replaces all
            // of them before writing. The capacity values are kept and written back as read.
            loggingDataSettingsPointer = br.ReadUInt32();
            loggingChannelDataSettingsPointer = br.ReadUInt32();
            alarmDataPointer = br.ReadUInt32();
            loggingOperationLogDataSettingPointer = br.ReadUInt32();
            maintenanceDataPointer = br.ReadUInt32();
            capacityStruct.LKCapacity = br.ReadInt16();
            capacityStruct.LKRCapacity = br.ReadInt16();
            capacityStruct.AlarmCapacity = br.ReadInt16();
            capacityStruct.LoggingCapacity = br.ReadInt16();
            capacityStruct.OperationCapacity = br.ReadInt16();
            capacityStruct.Dummy = br.ReadInt16();
        }

        /// <summary>
        /// Read Logging data setting ranges
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadLoggingDataSettingsRange(BinaryReaderEx br)
        {
            // Two device records are followed by four single bytes, a 32-bit ClearLogData value
            // and 12 padding bytes. The padding is kept so WriteLoggingDataSettingsRange can write
            // the same bytes back.
            this.eraseLoggingDataDevice = SerializationManagerBase.Default.ReadDeviceData(br);
            this.eraseOperationLogDataTrigger = SerializationManagerBase.Default.ReadDeviceData(br);  
            this.loggingDataRangeStruct.CurrentMode = br.ReadByte();
            this.loggingDataRangeStruct.LoggingOption = br.ReadByte();
            this.loggingDataRangeStruct.CurrentModeOperationLog = br.ReadByte();
            this.loggingDataRangeStruct.Dummy = br.ReadByte();
            loggingDataRangeStruct.ClearLogData = br.ReadUInt();
            this.loggingDataRangeStruct.DummyClearLogData = br.ReadBytes(sizeof(byte) * 12);
            // Six string sets close this range, and the recalculation adds their sizes to locate
            // the channel range.
            this.powerOnStruct = this.ReadStringSetStruct(br);
            this.changeModeStruct = this.ReadStringSetStruct(br);
            this.changeScreenStruct = this.ReadStringSetStruct(br);
            this.pushSwitchesStruct = this.ReadStringSetStruct(br);
            this.changeUserStruct = this.ReadStringSetStruct(br);
            this.writeDeviceStruct = this.ReadStringSetStruct(br);
        }

        /// <summary>
        /// Read channel data ranges
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadChannelDataRange(BinaryReaderEx br)
        {
            // Channel blocks follow one another with no table of offsets, so an unused channel is
            // just its 4-byte header and the next channel starts right after it.
            for (int i = 0; i < 20; i++)
            {
                channelHeaderStruct[i] = this.ReadChannelDataHeaderStruct(br);
                // The body is read when either field is non-zero, the same test the writer and the
                // pointer calculation use.
                if (this.channelHeaderStruct[i].DevLogging != 0 || this.channelHeaderStruct[i].NoOfData != 0)
                {
                    titleStringSettingPointer[i] = br.ReadUInt();
                    headerStringSettingPointer[i] = br.ReadUInt();

                    this.channelDataStructArray[i] = this.ReadChannelDataStruct1(br);
                    this.triggerDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.dataSizeTriggerDevice[i] = this.ReadDeviceDataSizeStruct(br);
                    this.sourceDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.dataSizeSourceDevice[i] = this.ReadDeviceDataSizeStruct(br);
                    // The flag passed to ReadDeviceData comes from the SamplingMethod of the
                    // struct read two lines above, so ReadChannelDataStruct1 must come first.
                    this.samplingPeriodArray[i] = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(this.channelDataStructArray[i].SamplingMethod, Enums.DeviceBit.Bit0));
                    this.destinationDeviceLoggingData[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.usedCapacityDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.specificValueDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.threshHoldLimitDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The print/CF output record is read with the shared ALARMCONFIGURERANGE3
                    // layout and converted to the channel structure; PrintItem is not copied
                    // across, and PrintOption is stored in the Dummy field.
                    ALARMCONFIGURERANGE3_STRUCT printCFTriggerDataStructure = this.ReadPrintCFOutputDataStructure(br);
                    this.channelCFDataStructArray[i] = this.ReadChannelDataStruct2(printCFTriggerDataStructure);               
                    this.cfCardTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.realTimeTriggerDeviceStructArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.loggingFileNameDeviceBatch[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.loggingFileNameDeviceRealTime[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.cFCardChannelActionDataRangeStructArray[i] = this.ReadPrintCFDataStruct(br);
                    this.channelCFFileNameData[i] = this.ReadPrinterCFFileNameDataStruct(br);
                    this.copyDetailsStruct[i] = this.ReadCopyDetailsStruct(br);
                    this.copyDestDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The row and column device reads take flags from the copy details read just
                    // before. For example, with Bit2 set and Bit0 clear in CopyDataSetting, both
                    // column flags are true; with Bit0 set as well, the start column flag becomes
                    // false while the end column flag stays true.
                    this.numberOfRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStruct[i].CopyOptionsSetting, Enums.DeviceBit.Bit1));
                    this.startRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.startColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStruct[i].CopyDataSetting, Enums.DeviceBit.Bit2) && !BitOperations.GetBitAtPosition(this.copyDetailsStruct[i].CopyDataSetting, Enums.DeviceBit.Bit0));
                    this.endColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStruct[i].CopyDataSetting, Enums.DeviceBit.Bit2));
                    this.copyTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    this.clearLogDataDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // These 24 bytes are discarded; WriteChannelDataRange writes 24 zero bytes in
                    // their place and GetSingleChannelDataSize counts them.
                    br.ReadBytes(24); //dummy to get 4n size for bit device
                    STRINGS_LOGGING_SETTINGS strSetLoggingSettings;
                    // A fresh string set list is made for each channel that has a body before its
                    // strings are read.
                    strSetLoggingSettings = new STRINGS_LOGGING_SETTINGS();
                    strSetLoggingSettings.StringSetList = new List<STRING_SET>();
                    arrStringSetForLoggingSettings.Add(strSetLoggingSettings);

                    // The bound is inclusive, so NoOfData + 1 string sets are read; for NoOfData =
                    // 3 the loop reads four, heads 0 through 3.
                    for (int head = 0; head <= this.channelHeaderStruct[i].NoOfData; head++)
                    {
                        arrStringSetForLoggingSettings[i].StringSetList.Add(ReadStringSetStruct(br));
                    }
                }
            }
        }

        /// <summary>
        /// Read channel data header structures
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>Channel data header structures</returns>
        protected virtual CHANNELDATA_HEADER_STRUCT ReadChannelDataHeaderStruct(BinaryReaderEx br)
        {
            // Reads the 4-byte channel header: DevLogging byte, a padding byte and a 16-bit
            // NoOfData. The operation log range reuses the same header.
            CHANNELDATA_HEADER_STRUCT headerStruct = new CHANNELDATA_HEADER_STRUCT(false);
            headerStruct.DevLogging = br.ReadByte();
            headerStruct.Dummy = br.ReadByte();
            headerStruct.NoOfData = br.ReadShort();
            return headerStruct;
        }

        /// <summary>
        /// Read channel data structures
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>Channel data structures</returns>
        protected virtual CHANNELDATA_STRUCT1 ReadChannelDataStruct1(BinaryReaderEx br)
        {
            // Reads four 16-bit values followed by two 32-bit values; the SamplingMethod bits
            // later select how the sampling period device is read.
            CHANNELDATA_STRUCT1 channelDataStruct = new CHANNELDATA_STRUCT1(false);
            channelDataStruct.Option = br.ReadShort();
            channelDataStruct.Dummy = br.ReadShort();
            channelDataStruct.NoticePercentage = br.ReadShort();
            channelDataStruct.NoticePercentage2 = br.ReadShort();
            channelDataStruct.InformationLogging = br.ReadUInt();
            channelDataStruct.SamplingMethod = br.ReadUInt();
            return channelDataStruct;
        }
        /// <summary>
        /// Read device data size structures
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>device data size structures</returns>
        protected virtual DEVICEDATASIZE_STRUCT ReadDeviceDataSizeStruct(BinaryReaderEx br)
        {
            // Reads one size byte followed by three padding bytes, kept so the writer can
            // reproduce the 4-byte record.
            DEVICEDATASIZE_STRUCT deviceDataSize = new DEVICEDATASIZE_STRUCT(false);
            deviceDataSize.DeviceDataSize = br.ReadByte();
            deviceDataSize.Dummy1 = br.ReadByte();
            deviceDataSize.Dummy2 = br.ReadByte();
            deviceDataSize.Dummy3 = br.ReadByte();
            return deviceDataSize;
        }

        /// <summary>
        /// Read channel data structures
        /// </summary>
        /// <param name="printCFOutputDataStructure">print or CF card output data</param>
        /// <returns>Channel data structures</returns>
        protected virtual CHANNELDATA_STRUCT2 ReadChannelDataStruct2(ALARMCONFIGURERANGE3_STRUCT printCFOutputDataStructure)
        {
            // Reads nothing from the file and only reshapes an already read ALARMCONFIGURERANGE3
            // record into the channel output structure.
            CHANNELDATA_STRUCT2 channelDataStruct2 = new CHANNELDATA_STRUCT2(false);
            channelDataStruct2.Size = printCFOutputDataStructure.Size;
            channelDataStruct2.Outputform = printCFOutputDataStructure.OutputForm;
            channelDataStruct2.Additiontrigger = printCFOutputDataStructure.AdditionTrigger;
            channelDataStruct2.Dummy = printCFOutputDataStructure.PrintOption;
            channelDataStruct2.LimitationOfFileNumberBatch = printCFOutputDataStructure.LimitationOfFileNumberBatch;
            channelDataStruct2.LimitaionOfFileNumberRealTime = printCFOutputDataStructure.LimitaionOfFileNumberRealTime;
            return channelDataStruct2;
        }

        /// <summary>
        /// Read cf card trigger data structure
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>cf card cDataStruct data structure </returns>
        protected virtual PRINTORCFDATA_STRUCT1 ReadPrintCFDataStruct(BinaryReaderEx br)
        {
            // Reads two 4-byte flag groups, each followed by a device record: batch first, then
            // real time.
            PRINTORCFDATA_STRUCT1 printerCFDataStruct = new PRINTORCFDATA_STRUCT1(false);
            printerCFDataStruct.UseFileNameDeviceBatchFlag = br.ReadByte();
            printerCFDataStruct.AddDateTimeSettingBatch = br.ReadByte(); 
            printerCFDataStruct.dummy[0] = br.ReadByte();  
            printerCFDataStruct.dummy[1] = br.ReadByte();      
            printerCFDataStruct.FileNameDeviceBatch = SerializationManagerBase.Default.ReadDeviceData(br);
            printerCFDataStruct.UseFileNameDeviceRealTimeFlag = br.ReadByte();
            printerCFDataStruct.AddDateTimeSettingRealTime = br.ReadByte(); 
            printerCFDataStruct.dummy1[0] = br.ReadByte();  
            printerCFDataStruct.dummy1[1] = br.ReadByte();     
            printerCFDataStruct.FileNameDeviceRealTime = SerializationManagerBase.Default.ReadDeviceData(br);
            return printerCFDataStruct;
        }

        /// <summary>
        /// Read cf card trigger data structure
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>cf card cDataStruct data structure </returns>
        protected virtual PRINTORCFDATA_STRUCT ReadPrinterCFFileNameDataStruct(BinaryReaderEx br)
        {
            // The two 16-bit sizes come first. A file-name string follows only when its size is
            // non-zero, so a zero size means no string bytes for that name, and the writer uses
            // the same test.
            PRINTORCFDATA_STRUCT printerCFFileNameDataStruct = new PRINTORCFDATA_STRUCT(false);
            printerCFFileNameDataStruct.BatchFileSize = br.ReadShort();
            printerCFFileNameDataStruct.RealTimeFileSize = br.ReadShort();
            if (printerCFFileNameDataStruct.BatchFileSize != 0)
            {
                printerCFFileNameDataStruct.BatchFileName = br.ReadString();
            }

            if (printerCFFileNameDataStruct.RealTimeFileSize != 0)
            {
                printerCFFileNameDataStruct.RealTimeFileName = br.ReadString();
            }

            return printerCFFileNameDataStruct;
        }

        /// <summary>
        /// Read copy details structures
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>copy details data structures </returns>
        protected virtual COPY_DETAILS_STRUCT ReadCopyDetailsStruct(BinaryReaderEx br)
        {
            // Reads four single bytes. CopyOptionsSetting and CopyDataSetting later decide the
            // flags for the row and column device reads.
            COPY_DETAILS_STRUCT copyDetailsStruct = new COPY_DETAILS_STRUCT(false);
            copyDetailsStruct.CopySetting = br.ReadByte();
            copyDetailsStruct.CopyOptionsSetting = br.ReadByte();
            copyDetailsStruct.CopyStartingPoint = br.ReadByte();
            copyDetailsStruct.CopyDataSetting = br.ReadByte();
            return copyDetailsStruct;
        }

        /// <summary>
        /// Read string set structures
        /// </summary>
        /// <param name="br">binary reader</param>
        /// <returns>string set data structures </returns>
        protected virtual STRING_SET ReadStringSetStruct(BinaryReaderEx br)
        {
            // Reads the 4-byte prefix of size, type and text id, then the text through
            // BinaryReaderEx.ReadString; GetStringSetSize computes the on-disk size used for the
            // offsets.
            STRING_SET stringSet = new STRING_SET();
            stringSet.SizeOfString = br.ReadByte();
            stringSet.DataType = br.ReadByte();
            stringSet.TextID = br.ReadShort();
            stringSet.String = br.ReadString();
            return stringSet;
        }

        /// <summary>
        /// Shared reader for the output record used by channels, the operation log and the alarm
        /// print and CF sections: a 32-bit size, four single bytes and two 16-bit file-number
        /// limits.
        /// </summary>
        protected virtual ALARMCONFIGURERANGE3_STRUCT ReadPrintCFOutputDataStructure(BinaryReaderEx binaryReader)
        {
            ALARMCONFIGURERANGE3_STRUCT confingData = new ALARMCONFIGURERANGE3_STRUCT();
            confingData.Size = binaryReader.ReadUInt32();
            confingData.OutputForm = binaryReader.ReadByte();
            confingData.AdditionTrigger = binaryReader.ReadByte();
            confingData.PrintItem = binaryReader.ReadByte();
            confingData.PrintOption = binaryReader.ReadByte();
            confingData.LimitationOfFileNumberBatch = binaryReader.ReadShort();
            confingData.LimitaionOfFileNumberRealTime = binaryReader.ReadShort();
            return confingData;
        }

        /// <summary>
        /// Read operation log data range
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadOperationLogDataRange(BinaryReaderEx br)
        {
            // Unlike the channel test, only DevLogging decides whether a body follows; with
            // DevLogging zero, just the header is read and the other operation log fields keep
            // their defaults.
            this.operationLogDataHeader = this.ReadChannelDataHeaderStruct(br);
            if (this.operationLogDataHeader.DevLogging != 0)
            {
                titleStringSettingPointerForOperationLogData = br.ReadUInt32();
                headerStringSettingPointerForOperationLogData = br.ReadUInt32();
                this.operationLogDataSettingChannel = this.ReadChannelDataStruct1(br);
                this.operationLogTriggerDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                this.operationLogDataSizeTriggerDevice = this.ReadDeviceDataSizeStruct(br);
                this.operationLogSourceDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                this.operationLogDataSizeSourceDevice = this.ReadDeviceDataSizeStruct(br);
                // As in the channel range, the sampling period flag comes from the SamplingMethod
                // read through ReadChannelDataStruct1 above.
                this.operationLogSamplingPeriodDevice = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(this.operationLogDataSettingChannel.SamplingMethod, Enums.DeviceBit.Bit0)); 
                this.operationLogDestinationNoOfLoggingDataDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                this.operationLogDestinationRateOfUseDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                this.operationLogDestinationNoOfLoggingDataOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                this.operationLogDestinationRateOfUseOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                ALARMCONFIGURERANGE3_STRUCT printCFTriggerDataStructure = this.ReadPrintCFOutputDataStructure(br);
                this.operationLogDataCFOutput = this.ReadChannelDataStruct2(printCFTriggerDataStructure);
                this.cfCardTriggerDeviceStructForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                this.realTimeTriggerDeviceOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                this.deviceBatchForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                this.deviceRealTimeForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);

                this.operationLogConfgRange = this.ReadPrintCFDataStruct(br);
                this.operationLogFileNameData = this.ReadPrinterCFFileNameDataStruct(br);
                this.copyDetailsStructForOperationLogData = this.ReadCopyDetailsStruct(br);
                this.copyDestDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                this.numberofRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStructForOperationLogData.CopyOptionsSetting, Enums.DeviceBit.Bit1));
                this.startRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                this.startColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStructForOperationLogData.CopyDataSetting, Enums.DeviceBit.Bit2) && !BitOperations.GetBitAtPosition(this.copyDetailsStructForOperationLogData.CopyDataSetting, Enums.DeviceBit.Bit0));
                this.endColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(this.copyDetailsStructForOperationLogData.CopyDataSetting, Enums.DeviceBit.Bit2));
                this.copyTriggerDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                // 32 padding bytes are skipped here, against 24 in each channel block;
                // WriteOperationLogDataRange writes back 32 zero bytes.
                br.ReadBytes(32); //dummy to get 4n size for bit device 
                // Eight string sets end the block; the offset calculation counts the first seven
                // into headerStringSettingPointerForOperationLogData and adds headerString
                // separately.
                this.samplingTime = this.ReadStringSetStruct(br);
                this.user = this.ReadStringSetStruct(br);
                this.screenNo = this.ReadStringSetStruct(br);
                this.eventName = this.ReadStringSetStruct(br);
                this.partName = this.ReadStringSetStruct(br);
                this.device = this.ReadStringSetStruct(br);
                this.changedTo = this.ReadStringSetStruct(br);
                this.headerString = this.ReadStringSetStruct(br);
            }
        }

        /// <summary>
        /// Read alarm config range
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadAlarmConfigRange(BinaryReaderEx br)
        {
            // The two alarm string offsets are read only to advance the reader;
            // ReCalculateAlarmDataPointers replaces both.
            this.titleStringPointer = br.ReadUInt32();
            this.headerStringPointer = br.ReadUInt32();
            // BlockNoOfAlarmLog read here sets the loop counts in ReadAlarmSettingDataRange, and
            // Bit6 of StorageMethodOrAlarmScreen sets the number of source devices per block
            // there, so this struct must be filled first.
            alarmConfigRange1Struct.BlockNoOfAlarmLog = br.ReadByte();
            alarmConfigRange1Struct.StorageMethodOrAlarmScreen = br.ReadByte();
            alarmConfigRange1Struct.PopupScreenNo = br.ReadInt16();
            alarmConfigRange1Struct.CordinateX = br.ReadInt16();
            alarmConfigRange1Struct.CordinateY = br.ReadInt16();
            alarmConfigRange1Struct.TextBrowserSetting = br.ReadByte();
            alarmConfigRange1Struct.BlinkBacklight = br.ReadByte();
            alarmConfigRange1Struct.MonitoringPeriod = br.ReadInt16();
            this.loggingStatusDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.eraseTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.monitorAccumulatedAlarmStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.alarmStatusDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            // Fills the four-byte config range 2 struct in place; the writer emits the same four
            // bytes and then calls the WriteBuzzerV0112 hook.
            this.ReadAlarmConfigRange2Struct(br);
            this.alarmConfigRangePrintOut = this.ReadPrintCFOutputDataStructure(br);
            this.printingTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.printingRealTimeTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.printingAddDataToFileBatchDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.printingAddDataToFileRealTimeDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.printingAlarmConfgRange = this.ReadPrintCFDataStruct(br);
            // The print section stores only the two file-name sizes, with no name strings, unlike
            // the CF section read below through ReadPrinterCFFileNameDataStruct.
            alarmConfigRange4ForPrint.BatchFileSize = br.ReadInt16();
            alarmConfigRange4ForPrint.RealTimeFileSize = br.ReadInt16();
            this.alarmConfigRangeCFOut = this.ReadPrintCFOutputDataStructure(br);
            this.cfOutputTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.realTimeTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            this.cfAddFileNameDeviceBatch = SerializationManagerBase.Default.ReadDeviceData(br);
            this.cfAddFileNameDeviceRealTime = SerializationManagerBase.Default.ReadDeviceData(br);
            this.alarmConfgRange1 = this.ReadPrintCFDataStruct(br);
            // The CF file-name sizes read here are later added to titleStringPointer as byte
            // counts of the names that follow.
            this.alarmConfigRange4ForCFOut = this.ReadPrinterCFFileNameDataStruct(br);
            this.ReadAlarmSettingDataRange(br);
            this.ReadAlarmTitleStrings(br);
        }

        /// <summary>
        /// Read alarm config range 2 data
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadAlarmConfigRange2Struct(BinaryReaderEx br)
        {
            alarmConfigRange2Struct.BuzzerOption = br.ReadByte();
            alarmConfigRange2Struct.HistMode2 = br.ReadByte();
            alarmConfigRange2Struct.RefScreenType = br.ReadByte();
            alarmConfigRange2Struct.CurrentMode = br.ReadByte();
        }

        /// <summary>
        /// Read alarm setting data range
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadAlarmSettingDataRange(BinaryReaderEx br)
        {
            // Pre-fills 128 alarm records and 2048 message and source slots so the loops below can
            // assign by index. The lists are appended, not replaced, so calling this twice on one
            // instance doubles them.
            for (int index = 0; index < 128; index++)
            {
                this.alarmDataStruct.Add(new ALARMDATA_STRUCT());
            }

            for (int index = 0; index < 128 * 16; index++)
            {
                this.messageDataStructArray.Add(new MESSAGEDATA_STRUCT());
                this.sourceAddressArray.Add(new DEVICE_STRUCT());
            }

            // The indexing below relies on BlockNoOfAlarmLog staying within the 128 pre-filled
            // blocks.
            for (int channelIndex = 0; channelIndex < alarmConfigRange1Struct.BlockNoOfAlarmLog; channelIndex++)
            {
                ALARMDATA_STRUCT alarmDataStructLocal = new ALARMDATA_STRUCT(false);
                alarmDataStructLocal.Enable = br.ReadInt16();
                alarmDataStructLocal.State = br.ReadInt16();
                alarmDataStructLocal.RegisterLogData = br.ReadByte();
                alarmDataStructLocal.Dummy = br.ReadByte();
                alarmDataStructLocal.Lock = br.ReadInt16();

                // With Bit6 set, all 16 source devices of the block are stored in the file.
                // Otherwise only one is stored and it goes into the block's first slot, for
                // example slot 48 for block 3, while the other 15 slots keep their defaults.
                if (BitOperations.GetBitAtPosition(alarmConfigRange1Struct.StorageMethodOrAlarmScreen, Enums.DeviceBit.Bit6))
                {
                    for (int noOfSourceAddresses = 0; noOfSourceAddresses < 16; noOfSourceAddresses++)
                    {
                        this.sourceAddressArray[(channelIndex * 16) + noOfSourceAddresses] = SerializationManagerBase.Default.ReadDeviceData(br);
                    }
                }
                else
                {
                    this.sourceAddressArray[channelIndex * 16] = SerializationManagerBase.Default.ReadDeviceData(br);
                }

                alarmDataStruct[channelIndex] = alarmDataStructLocal;
            }

            // Message records follow all alarm blocks as one run of 16 per block, so two blocks
            // mean 32 message records read into indices 0 through 31.
            for (int channelIndex = 0; channelIndex < (alarmConfigRange1Struct.BlockNoOfAlarmLog * 16); channelIndex++)
            {
                MESSAGEDATA_STRUCT messageStrct = new MESSAGEDATA_STRUCT(false);
                messageStrct.MessageNo = br.ReadInt16();
                messageStrct.DetailNo = br.ReadInt16();
                messageDataStructArray[channelIndex] = messageStrct;
            }
        }

        /// <summary>
        /// Read Alarm Title Strings
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadAlarmTitleStrings(BinaryReaderEx br)
        {
            // Twelve title string sets in fixed order. The header offset counts the first ten, and
            // the maintenance offset adds batchStruct and realTimeStruct.
            this.chNoStruct = this.ReadStringSetStruct(br);
            this.messageStruct = this.ReadStringSetStruct(br);
            this.occurenceTimeStruct = this.ReadStringSetStruct(br);
            this.recoveryTimeStruct = this.ReadStringSetStruct(br);
            this.confirmTimeStruct = this.ReadStringSetStruct(br);
            this.timeStruct = this.ReadStringSetStruct(br);
            this.statusStruct = this.ReadStringSetStruct(br);
            this.occurenceStruct = this.ReadStringSetStruct(br);
            this.recoveryStruct = this.ReadStringSetStruct(br);
            this.confirmStruct = this.ReadStringSetStruct(br);
            this.batchStruct = this.ReadStringSetStruct(br);
            this.realTimeStruct = this.ReadStringSetStruct(br);
        }

        /// <summary>
        /// Read maintenance config range data
        /// </summary>
        /// <param name="br">binary reader</param>
        protected virtual void ReadMaintenanceConfigureRange(BinaryReaderEx br)
        {
            // A count of zero or less skips the loop, leaving the maintenance lists empty; the
            // writer uses the same count.
            maintenanceConfigureStruct.NumberOfSettings = br.ReadInt16();
            maintenanceConfigureStruct.CurrentMode = br.ReadByte();
            maintenanceConfigureStruct.Dummy = br.ReadByte();
            int count = maintenanceConfigureStruct.NumberOfSettings;

            for (int index = 0; index < count; index++)
            {
                this.monitorDeviceStruct.Add(SerializationManagerBase.Default.ReadDeviceData(br));

                // Each setting holds two preventive maintenance records with identical layout,
                // operating time first and operation count second.
                PREVENTIVE_MAINTENANCE_STRUCT prev_t = new PREVENTIVE_MAINTENANCE_STRUCT(false);
                prev_t.SettingFlag = br.ReadByte();
                prev_t.Option = br.ReadByte();
                prev_t.DataType = br.ReadByte();
                prev_t.UseLevel = br.ReadByte();

                prev_t.CurrentValueDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_t.ReportDeviceLV1DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_t.ReportDeviceLV2DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_t.ReportDeviceLV3DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);

                // Bit1 of Option, read just above, sets the flag for all three threshold device
                // reads of this record, so those reads must follow Option.
                bool bitFlag = BitOperations.GetBitAtPosition(prev_t.Option, Enums.DeviceBit.Bit1);
                prev_t.ThresholdValueOrDeviceLV1DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);

                prev_t.ThresholdValueOrDeviceLV2DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);

                prev_t.ThresholdValueOrDeviceLV3DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);
                this.preventiveMaintenanceForOperatingTime.Add(prev_t);

                PREVENTIVE_MAINTENANCE_STRUCT prev_c = new PREVENTIVE_MAINTENANCE_STRUCT(false);
                prev_c.SettingFlag = br.ReadByte();
                prev_c.Option = br.ReadByte();
                prev_c.DataType = br.ReadByte();
                prev_c.UseLevel = br.ReadByte();

                prev_c.CurrentValueDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_c.ReportDeviceLV1DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_c.ReportDeviceLV2DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                prev_c.ReportDeviceLV3DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);

                bitFlag = BitOperations.GetBitAtPosition(prev_c.Option, Enums.DeviceBit.Bit1);
                prev_c.ThresholdValueOrDeviceLV1DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);
                prev_c.ThresholdValueOrDeviceLV2DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);
                prev_c.ThresholdValueOrDeviceLV3DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, bitFlag);
                this.preventiveMaintenanceForOperationCount.Add(prev_c);
            }
        }
        #endregion VersionUp

        #region WriteLogic
        /// <summary>
        /// Write all binary data
        /// </summary>
        /// <param name="filestream">object of file stream type</param>
        protected virtual void WriteData(FileStream filestream)
        {
            // Writes the ranges in the same order ReadData consumed them, using the values loaded
            // from the old file and the recalculated pointers.
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.Flush();
                this.WriteHeadRange(bw);
                this.WriteLoggingDataSettingsRange(bw);
                this.WriteChannelDataRange(bw);
                this.WriteOperationLogDataRange(bw);
                this.WriteAlarmConfigRange(bw);
                this.WriteMaintenanceConfigureRange(bw);
                bw.Close();
            }
        }

        /// <summary>
        /// Write header range
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteHeadRange(BinaryWriterEx bw)
        {
            // Writes the five recalculated pointers and then the six capacity values exactly as
            // read.
            bw.WriteUInt(loggingDataSettingsPointer);
            bw.WriteUInt(loggingChannelDataSettingsPointer);
            bw.WriteUInt(loggingOperationLogDataSettingPointer);
            bw.WriteUInt(alarmDataPointer);
            bw.WriteUInt(maintenanceDataPointer);
            bw.WriteShort(capacityStruct.LKCapacity);
            bw.WriteShort(capacityStruct.LKRCapacity);
            bw.WriteShort(capacityStruct.AlarmCapacity);
            bw.WriteShort(capacityStruct.LoggingCapacity);
            bw.WriteShort(capacityStruct.OperationCapacity);
            bw.WriteShort(capacityStruct.Dummy);
        }

        /// <summary>
        /// Write Logging data setting ranges
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteLoggingDataSettingsRange(BinaryWriterEx bw)
        {
            // Mirrors ReadLoggingDataSettingsRange field by field, including the preserved 12
            // padding bytes.
            SerializationManagerBase.Default.WriteDeviceData(bw, this.eraseLoggingDataDevice);  
            SerializationManagerBase.Default.WriteDeviceData(bw, this.eraseOperationLogDataTrigger);
            bw.Write(this.loggingDataRangeStruct.CurrentMode);
            bw.Write(this.loggingDataRangeStruct.LoggingOption);
            bw.Write(this.loggingDataRangeStruct.CurrentModeOperationLog);
            bw.Write(this.loggingDataRangeStruct.Dummy);
            bw.WriteUInt(loggingDataRangeStruct.ClearLogData);
            bw.Write(this.loggingDataRangeStruct.DummyClearLogData);
            this.WriteStringSetStruct(bw, this.powerOnStruct);
            this.WriteStringSetStruct(bw, this.changeModeStruct);
            this.WriteStringSetStruct(bw, this.changeScreenStruct);
            this.WriteStringSetStruct(bw, this.pushSwitchesStruct);
            this.WriteStringSetStruct(bw, this.changeUserStruct);
            this.WriteStringSetStruct(bw, this.writeDeviceStruct);
        }

        /// <summary>
        /// Write channel data ranges
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteChannelDataRange(BinaryWriterEx bw)
        {
            for (int index = 0; index < 20; index++)
            {
                // Channels with a non-zero DevLogging or NoOfData get a full body, the same rule
                // ReadChannelDataRange uses; otherwise just the 4-byte header is written.
                if (this.channelHeaderStruct[index].DevLogging != 0 || this.channelHeaderStruct[index].NoOfData != 0)
                {
                    // For a channel with a body the header comes first, then the two relative
                    // string offsets computed in ReCalculateLoggingDataPointers, then the fixed
                    // body in read order.
                    this.WriteChannelDataHeaderStruct(bw, this.channelHeaderStruct[index]);
                    bw.WriteUInt(titleStringSettingPointer[index]);
                    bw.WriteUInt(headerStringSettingPointer[index]);
                    this.WriteChannelDataStruct1(bw, this.channelDataStructArray[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.triggerDeviceArray[index]);
                    this.WriteDeviceDataSizeStruct(bw, this.dataSizeTriggerDevice[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.sourceDeviceArray[index]);
                    this.WriteDeviceDataSizeStruct(bw, this.dataSizeSourceDevice[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.samplingPeriodArray[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.destinationDeviceLoggingData[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.usedCapacityDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.specificValueDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.threshHoldLimitDeviceStruct[index]);
                    this.WriteChannelDataStruct2(bw, this.channelCFDataStructArray[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.cfCardTriggerDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.realTimeTriggerDeviceStructArray[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.loggingFileNameDeviceBatch[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.loggingFileNameDeviceRealTime[index]);
                    this.WritePrintCFDataStruct(bw, this.cFCardChannelActionDataRangeStructArray[index]);
                    this.WritePrinterCFFileNameDataStruct(bw, this.channelCFFileNameData[index]);
                    this.WriteCopyDetailsStruct(bw, this.copyDetailsStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.copyDestDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.numberOfRowDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.startRowDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.startColumnPointDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.endColumnPointDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.copyTriggerDeviceStruct[index]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.clearLogDataDeviceStruct[index]);
                    // These 24 zero bytes take the place of the padding skipped on read and are
                    // the 24 counted in GetSingleChannelDataSize.
                    for (int dummyCount = 0; dummyCount < 24; dummyCount++)
                    {
                        bw.WriteByte(0);
                    }

                    // Writes as many string sets as the channel's list holds, which is also the
                    // count the pointer calculation walks.
                    for (int head = 0; head < this.arrStringSetForLoggingSettings[index].StringSetList.Count; head++)
                    {
                        this.WriteStringSetStruct(bw, this.arrStringSetForLoggingSettings[index].StringSetList[head]);
                    }
                }
                else
                {
                    this.WriteChannelDataHeaderStruct(bw, this.channelHeaderStruct[index]);
                }

            }
        }

        /// <summary>
        /// Write channel data header structures
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteChannelDataHeaderStruct(BinaryWriterEx bw, CHANNELDATA_HEADER_STRUCT headerStruct)
        {
            // Writes the 4-byte header used for every channel and for the operation log.
            bw.Write(headerStruct.DevLogging);
            bw.Write(headerStruct.Dummy);
            bw.WriteShort(headerStruct.NoOfData);
        }

        /// <summary>
        /// Write channel data structures
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteChannelDataStruct1(BinaryWriterEx bw, CHANNELDATA_STRUCT1 channelDataStruct)
        {
            // Same field order and widths as ReadChannelDataStruct1.
            bw.WriteShort(channelDataStruct.Option);
            bw.WriteShort(channelDataStruct.Dummy);
            bw.WriteShort(channelDataStruct.NoticePercentage);
            bw.WriteShort(channelDataStruct.NoticePercentage2);
            bw.WriteUInt(channelDataStruct.InformationLogging);
            bw.WriteUInt(channelDataStruct.SamplingMethod);
        }

        protected virtual void WriteDeviceDataSizeStruct(BinaryWriterEx bw, DEVICEDATASIZE_STRUCT deviceDataSize)
        {
            // Writes the size byte and the three padding bytes in the order they were read.
            bw.Write(deviceDataSize.DeviceDataSize);
            bw.Write(deviceDataSize.Dummy1);
            bw.Write(deviceDataSize.Dummy2);
            bw.Write(deviceDataSize.Dummy3);
        }

        /// <summary>
        /// Write channel data structures
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteChannelDataStruct2(BinaryWriterEx bw, CHANNELDATA_STRUCT2 channelDataStruct2)
        {
            // Writes the converted output record; its PrintItem-free layout is what
            // ReadChannelDataStruct2 produced.
            bw.WriteUInt(channelDataStruct2.Size);
            bw.Write(channelDataStruct2.Outputform);
            bw.Write(channelDataStruct2.Additiontrigger);
            bw.Write(channelDataStruct2.Dummy);
            bw.Write(channelDataStruct2.LimitationOfFileNumberBatch);
            bw.Write(channelDataStruct2.LimitaionOfFileNumberRealTime);
        }

        protected virtual void WritePrintCFDataStruct(BinaryWriterEx bw, PRINTORCFDATA_STRUCT1 printerCFDataStruct)
        {
            // Writes the batch half, then the real-time half, each as flag bytes followed by a
            // device record.
            bw.Write(printerCFDataStruct.UseFileNameDeviceBatchFlag);
            bw.Write(printerCFDataStruct.AddDateTimeSettingBatch);
            bw.Write(printerCFDataStruct.dummy[0]);
            bw.Write(printerCFDataStruct.dummy[1]);
            SerializationManagerBase.Default.WriteDeviceData(bw, printerCFDataStruct.FileNameDeviceBatch);
            bw.Write(printerCFDataStruct.UseFileNameDeviceRealTimeFlag);
            bw.Write(printerCFDataStruct.AddDateTimeSettingRealTime);
            bw.Write(printerCFDataStruct.dummy1[0]);
            bw.Write(printerCFDataStruct.dummy1[0]);
            SerializationManagerBase.Default.WriteDeviceData(bw, printerCFDataStruct.FileNameDeviceRealTime);
        }

        protected virtual void WritePrinterCFFileNameDataStruct(BinaryWriterEx bw, PRINTORCFDATA_STRUCT printerCFFileNameDataStruct)
        {
            // Writes both sizes, then each name only when its size is non-zero, matching
            // ReadPrinterCFFileNameDataStruct.
            bw.WriteShort(printerCFFileNameDataStruct.BatchFileSize);
            bw.WriteShort(printerCFFileNameDataStruct.RealTimeFileSize);
            if (printerCFFileNameDataStruct.BatchFileSize != 0)
            {
                bw.WriteString(printerCFFileNameDataStruct.BatchFileName);
            }

            if (printerCFFileNameDataStruct.RealTimeFileSize != 0)
            {
                bw.WriteString(printerCFFileNameDataStruct.RealTimeFileName);
            }
        }

        /// <summary>
        /// Write copy details structures
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteCopyDetailsStruct(BinaryWriterEx bw, COPY_DETAILS_STRUCT copyDetailsStruct)
        {
            // Writes the four copy detail bytes in read order.
            bw.Write(copyDetailsStruct.CopySetting);
            bw.Write(copyDetailsStruct.CopyOptionsSetting);
            bw.Write(copyDetailsStruct.CopyStartingPoint);
            bw.Write(copyDetailsStruct.CopyDataSetting);
        }

        /// <summary>
        /// Write stirng set structures
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteStringSetStruct(BinaryWriterEx bw, STRING_SET stringSet)
        {
            // Writes the 4-byte prefix and then the text through BinaryWriterEx.WriteString;
            // GetStringSetSize is the size the offsets assume for it.
            bw.Write(stringSet.SizeOfString);
            bw.Write(stringSet.DataType);
            bw.Write(stringSet.TextID);
            bw.WriteString(stringSet.String);
        }

        /// <summary>
        /// Write operation log data range
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteOperationLogDataRange(BinaryWriterEx bw)
        {
            // Uses the same DevLogging-only test as the reader; when it is zero only the header is
            // written, and ReCalculateAlarmDataPointers then counts just the header size.
            if (this.operationLogDataHeader.DevLogging != 0 )
            {
                this.WriteChannelDataHeaderStruct(bw, this.operationLogDataHeader);
                bw.WriteUInt(titleStringSettingPointerForOperationLogData);
                bw.WriteUInt(headerStringSettingPointerForOperationLogData);
                this.WriteChannelDataStruct1(bw, this.operationLogDataSettingChannel);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogTriggerDevice);
                this.WriteDeviceDataSizeStruct(bw, this.operationLogDataSizeTriggerDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogSourceDevice);
                this.WriteDeviceDataSizeStruct(bw, this.operationLogDataSizeSourceDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogSamplingPeriodDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogDestinationNoOfLoggingDataDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogDestinationRateOfUseDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogDestinationNoOfLoggingDataOverDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.operationLogDestinationRateOfUseOverDevice);
                this.WriteChannelDataStruct2(bw, this.operationLogDataCFOutput);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.cfCardTriggerDeviceStructForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.realTimeTriggerDeviceOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.deviceBatchForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.deviceRealTimeForOperationLog);
                this.WritePrintCFDataStruct(bw, this.operationLogConfgRange);
                this.WritePrinterCFFileNameDataStruct(bw, this.operationLogFileNameData);
                this.WriteCopyDetailsStruct(bw, this.copyDetailsStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.copyDestDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.numberofRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.startRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.startColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.endColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.copyTriggerDeviceStructForOperationLogData);
                // 32 zero bytes stand in for the padding skipped on read.
                for (int dummyCount = 0; dummyCount < 32; dummyCount++)
                {
                    bw.WriteByte(0);
                }
                this.WriteStringSetStruct(bw, this.samplingTime);
                this.WriteStringSetStruct(bw, this.user);
                this.WriteStringSetStruct(bw, this.screenNo);
                this.WriteStringSetStruct(bw, this.eventName);
                this.WriteStringSetStruct(bw, this.partName);
                this.WriteStringSetStruct(bw, this.device);
                this.WriteStringSetStruct(bw, this.changedTo);
                this.WriteStringSetStruct(bw, this.headerString);
            }
            else
            {
                this.WriteChannelDataHeaderStruct(bw, this.operationLogDataHeader);
            }
        }

        /// <summary>
        /// Write alarm config range
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteAlarmConfigRange(BinaryWriterEx bw)
        {
            // The two alarm string offsets written here are relative to the start of the alarm
            // range, as computed in ReCalculateAlarmDataPointers.
            bw.WriteUInt(titleStringPointer);
            bw.WriteUInt(headerStringPointer);
            bw.Write(alarmConfigRange1Struct.BlockNoOfAlarmLog);
            bw.Write(alarmConfigRange1Struct.StorageMethodOrAlarmScreen);
            bw.WriteShort(alarmConfigRange1Struct.PopupScreenNo);
            bw.WriteShort(alarmConfigRange1Struct.CordinateX);
            bw.WriteShort(alarmConfigRange1Struct.CordinateY);
            bw.Write(alarmConfigRange1Struct.TextBrowserSetting);
            bw.Write(alarmConfigRange1Struct.BlinkBacklight);
            bw.WriteShort(alarmConfigRange1Struct.MonitoringPeriod);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.loggingStatusDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.eraseTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.monitorAccumulatedAlarmStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.alarmStatusDeviceStruct);
            // The config range 2 bytes are written inline here, unlike the reader, which calls
            // ReadAlarmConfigRange2Struct.
            bw.Write(this.alarmConfigRange2Struct.BuzzerOption);
            bw.Write(this.alarmConfigRange2Struct.HistMode2);
            bw.Write(this.alarmConfigRange2Struct.RefScreenType);
            bw.Write(this.alarmConfigRange2Struct.CurrentMode);
            // Empty in this class. An override that writes bytes here changes the alarm range
            // layout, so the virtual ReCalculateAlarmDataPointers would have to count them as
            // well.
            this.WriteBuzzerV0112(bw);
            this.WriteAlarmPrintOutHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.printingTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.printingRealTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.printingAddDataToFileBatchDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.printingAddDataToFileRealTimeDeviceStruct);
            this.WritePrintCFDataStruct(bw, this.printingAlarmConfgRange);
            // As on read, the print section stores only the two sizes and no name strings.
            bw.WriteShort(alarmConfigRange4ForPrint.BatchFileSize);
            bw.WriteShort(alarmConfigRange4ForPrint.RealTimeFileSize);
            this.WriteAlarmCFHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.cfOutputTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.realTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.cfAddFileNameDeviceBatch);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.cfAddFileNameDeviceRealTime);
            this.WritePrintCFDataStruct(bw, this.alarmConfgRange1);
            // Writes the CF names only when their sizes are non-zero; those sizes are also added
            // to titleStringPointer.
            this.WritePrinterCFFileNameDataStruct(bw, this.alarmConfigRange4ForCFOut);
            // Alarm blocks and messages come before the twelve title string sets, in the order
            // ReadAlarmConfigRange read them.
            this.WriteAlarmSettingsChannel(bw);
            this.WriteStringSetStruct(bw, this.chNoStruct);
            this.WriteStringSetStruct(bw, this.messageStruct);
            this.WriteStringSetStruct(bw, this.occurenceTimeStruct);
            this.WriteStringSetStruct(bw, this.recoveryTimeStruct);
            this.WriteStringSetStruct(bw, this.confirmTimeStruct);
            this.WriteStringSetStruct(bw, this.timeStruct);
            this.WriteStringSetStruct(bw, this.statusStruct);
            this.WriteStringSetStruct(bw, this.occurenceStruct);
            this.WriteStringSetStruct(bw, this.recoveryStruct);
            this.WriteStringSetStruct(bw, this.confirmStruct);
            this.WriteStringSetStruct(bw, this.batchStruct);
            this.WriteStringSetStruct(bw, this.realTimeStruct);
        }

        /// <summary>
        /// Writes the CF output record with the ALARMCONFIGURERANGE3 layout, letting the Write
        /// overload follow each field's type, while WriteAlarmPrintOutHeader below names the widths
        /// explicitly.
        /// </summary>
        protected virtual void WriteAlarmCFHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(alarmConfigRangeCFOut.Size);
            bw.Write(alarmConfigRangeCFOut.OutputForm);
            bw.Write(alarmConfigRangeCFOut.AdditionTrigger);
            bw.Write(alarmConfigRangeCFOut.PrintItem);
            bw.Write(this.alarmConfigRangeCFOut.PrintOption);
            bw.Write(this.alarmConfigRangeCFOut.LimitationOfFileNumberBatch);
            bw.Write(alarmConfigRangeCFOut.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Writes the print output record as a 32-bit size, four bytes and two 16-bit limits, the
        /// layout ReadPrintCFOutputDataStructure reads.
        /// </summary>
        protected virtual void WriteAlarmPrintOutHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(alarmConfigRangePrintOut.Size);
            bw.WriteByte(alarmConfigRangePrintOut.OutputForm);
            bw.WriteByte(alarmConfigRangePrintOut.AdditionTrigger);
            bw.WriteByte(alarmConfigRangePrintOut.PrintItem);
            bw.WriteByte(alarmConfigRangePrintOut.PrintOption);
            bw.WriteShort(alarmConfigRangePrintOut.LimitationOfFileNumberBatch);
            bw.WriteShort(alarmConfigRangePrintOut.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Hook for derived classes to add data after the config range 2 bytes; the base layout has
        /// nothing there.
        /// </summary>
        protected virtual void WriteBuzzerV0112(BinaryWriterEx bw)
        {
        }

        protected virtual void WriteAlarmSettingsChannel(BinaryWriterEx bw)
        {
            // Repeats the read logic: one alarm record per block, then 16 source devices or only
            // the block's first slot, depending on Bit6.
            for (int index = 0; index < this.alarmConfigRange1Struct.BlockNoOfAlarmLog; index++)
            {
                bw.WriteShort(this.alarmDataStruct[index].Enable);
                bw.WriteShort(this.alarmDataStruct[index].State);
                bw.Write(this.alarmDataStruct[index].RegisterLogData);
                bw.Write(this.alarmDataStruct[index].Dummy);
                bw.WriteShort(this.alarmDataStruct[index].Lock);

                if (BitOperations.GetBitAtPosition(this.alarmConfigRange1Struct.StorageMethodOrAlarmScreen, Enums.DeviceBit.Bit6))
                {
                    for (int sourceIndex = 0; sourceIndex < 16; sourceIndex++)
                    {
                        SerializationManagerBase.Default.WriteDeviceData(bw, this.sourceAddressArray[(index * 16) + sourceIndex]);
                    }
                }
                else
                {
                    SerializationManagerBase.Default.WriteDeviceData(bw, this.sourceAddressArray[index * 16]);
                }
            }

            // Writes BlockNoOfAlarmLog * 16 message records after all blocks, as they were read.
            for (int channelIndex = 0; channelIndex < this.alarmConfigRange1Struct.BlockNoOfAlarmLog * 16; channelIndex++ )
            {
                bw.WriteShort(this.messageDataStructArray[channelIndex].MessageNo);
                bw.WriteShort(this.messageDataStructArray[channelIndex].DetailNo);
            }
        }

        /// <summary>
        /// Write maintenece configure data range
        /// </summary>
        /// <param name="bw">binary writer</param>
        protected virtual void WriteMaintenanceConfigureRange(BinaryWriterEx bw)
        {
            // The loop below indexes the three maintenance lists up to NumberOfSettings, so they
            // must hold at least that many entries, which ReadMaintenanceConfigureRange ensures.
            bw.WriteShort(maintenanceConfigureStruct.NumberOfSettings);
            bw.Write(maintenanceConfigureStruct.CurrentMode);
            bw.Write(maintenanceConfigureStruct.Dummy);
            for (int index = 0; index < maintenanceConfigureStruct.NumberOfSettings; index++)
            {
                SerializationManagerBase.Default.WriteDeviceData(bw, this.monitorDeviceStruct[index]);

                bw.Write(this.preventiveMaintenanceForOperatingTime[index].SettingFlag);
                bw.Write(this.preventiveMaintenanceForOperatingTime[index].Option);
                bw.Write(this.preventiveMaintenanceForOperatingTime[index].DataType);
                bw.Write(this.preventiveMaintenanceForOperatingTime[index].UseLevel);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].CurrentValueDeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ReportDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ReportDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ReportDeviceLV3DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ThresholdValueOrDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ThresholdValueOrDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperatingTime[index].ThresholdValueOrDeviceLV3DeviceStruct);

                bw.Write(this.preventiveMaintenanceForOperationCount[index].SettingFlag);
                bw.Write(this.preventiveMaintenanceForOperationCount[index].Option);
                bw.Write(this.preventiveMaintenanceForOperationCount[index].DataType);
                bw.Write(this.preventiveMaintenanceForOperationCount[index].UseLevel);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].CurrentValueDeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ReportDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ReportDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ReportDeviceLV3DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ThresholdValueOrDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ThresholdValueOrDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, this.preventiveMaintenanceForOperationCount[index].ThresholdValueOrDeviceLV3DeviceStruct);

            }
        }
        
        /// <summary>
        /// Logging offsets must be computed first, because the alarm start is derived from
        /// loggingOperationLogDataSettingPointer and the maintenance start from the alarm values.
        /// </summary>
        protected virtual void ReCalculateLoggingAlarmDataPointers()
        {
            this.ReCalculateLoggingDataPointers();
            this.ReCalculateAlarmDataPointers();

            // Adds the relative header offset and the last two alarm title string sets to the
            // alarm start. For example, alarmDataPointer 1000, headerStringPointer 300 and string
            // set sizes 12 and 16 give 1328.
            this.maintenanceDataPointer = this.alarmDataPointer + this.headerStringPointer + this.GetStringSetSize(this.batchStruct.String) + this.GetStringSetSize(this.realTimeStruct.String);
        }

        /// <summary>
        /// Calculate specific data pointers 
        /// </summary>
        protected virtual void ReCalculateLoggingDataPointers()
        {
            // The header is five 32-bit pointers plus the capacity struct. If that struct marshals
            // to 12 bytes, the logging data settings range starts at offset 32.
            this.loggingDataSettingsPointer = (uint)(5 * sizeof(uint)) + (uint)Marshal.SizeOf(this.capacityStruct);
            // Adds, in write order, the marshalled sizes of every field of the logging data
            // settings range, including the 12 padding bytes and the six string sets, to find
            // where the channel range begins.
            this.loggingChannelDataSettingsPointer = this.loggingDataSettingsPointer +
                (uint)Marshal.SizeOf(this.eraseLoggingDataDevice) + 
                (uint)Marshal.SizeOf(this.eraseOperationLogDataTrigger) + 
                (uint)Marshal.SizeOf(this.loggingDataRangeStruct.CurrentMode) + 
                (uint)Marshal.SizeOf(this.loggingDataRangeStruct.LoggingOption) + 
                (uint)Marshal.SizeOf(this.loggingDataRangeStruct.CurrentModeOperationLog) +
                (uint)Marshal.SizeOf(this.loggingDataRangeStruct.Dummy) +
                (uint)Marshal.SizeOf(loggingDataRangeStruct.ClearLogData)+
                (uint)Marshal.SizeOf(this.loggingDataRangeStruct.DummyClearLogData[0]) * 12 +
                this.GetStringSetSize(this.powerOnStruct.String) + 
                this.GetStringSetSize(this.changeModeStruct.String) +
                this.GetStringSetSize(this.changeScreenStruct.String) +
                this.GetStringSetSize(this.pushSwitchesStruct.String) +
                this.GetStringSetSize(this.changeUserStruct.String) +
                this.GetStringSetSize(this.writeDeviceStruct.String);
            // The running total starts at the channel range and grows by each channel's block size
            // until it reaches the operation log range.
            this.loggingOperationLogDataSettingPointer = this.loggingChannelDataSettingsPointer;

            for (int channelIndex = 0; channelIndex < 20; channelIndex++)
            {
                if (this.channelHeaderStruct[channelIndex].DevLogging != 0 || this.channelHeaderStruct[channelIndex].NoOfData != 0)
                {
                    // The channel's fixed body size, counted from the end of its header, becomes
                    // the offset of its first string set.
                    this.titleStringSettingPointer[channelIndex] = GetSingleChannelDataSize(channelCFFileNameData[channelIndex]);

                    this.headerStringSettingPointer[channelIndex] = this.titleStringSettingPointer[channelIndex];
                    uint stringSize = 0;
                    // Sums every string set except the last; for an empty list Count - 1 is -1 and
                    // the loop does not run. With sizes 12, 12, 12 and 16 the sum is 36, so the
                    // header offset becomes body size + 36.
                    for (int attributeCount = 0; attributeCount < this.arrStringSetForLoggingSettings[channelIndex].StringSetList.Count - 1; attributeCount++)
                    {
                        stringSize += this.GetStringSetSize(this.arrStringSetForLoggingSettings[channelIndex].StringSetList[attributeCount].String);
                    }
                    this.headerStringSettingPointer[channelIndex] = this.headerStringSettingPointer[channelIndex] + stringSize;
                    // Advances the running total by the header, the fixed body and the strings
                    // summed above; the last string set is added just below, making the block 4 +
                    // body + 36 + 16 bytes in the example above.
                    this.loggingOperationLogDataSettingPointer = this.loggingOperationLogDataSettingPointer + (uint)Marshal.SizeOf(this.channelHeaderStruct[channelIndex]) + this.titleStringSettingPointer[channelIndex];
                   
                    this.loggingOperationLogDataSettingPointer = this.loggingOperationLogDataSettingPointer + stringSize;
                  

                    // Guards against an empty list, where the index Count - 1 would be invalid.
                    if (arrStringSetForLoggingSettings[channelIndex].StringSetList.Count > 0)
                    {
                        this.loggingOperationLogDataSettingPointer = this.loggingOperationLogDataSettingPointer + this.GetStringSetSize(this.arrStringSetForLoggingSettings[channelIndex].StringSetList[arrStringSetForLoggingSettings[channelIndex].StringSetList.Count - 1].String);
                    }
                }
                else
                {
                    // A channel without a body takes only its header, and its title offset is
                    // reset to 0.
                    this.loggingOperationLogDataSettingPointer = this.loggingOperationLogDataSettingPointer + (uint)Marshal.SizeOf(this.channelHeaderStruct[channelIndex]);
                    this.titleStringSettingPointer[channelIndex] = 0;
                }
            }
            // Uses the channel size formula for the operation log body, with its own file-name
            // sizes.
            this.titleStringSettingPointerForOperationLogData = this.GetSingleChannelDataSize(this.operationLogFileNameData);
            // Counts seven of the eight operation log string sets; the last one, headerString, is
            // added in ReCalculateAlarmDataPointers when the alarm start is computed.
            this.headerStringSettingPointerForOperationLogData = this.titleStringSettingPointerForOperationLogData +
                this.GetStringSetSize(this.samplingTime.String) + this.GetStringSetSize(this.user.String) +
                this.GetStringSetSize(this.screenNo.String) +
                this.GetStringSetSize(this.eventName.String) +
                this.GetStringSetSize(this.partName.String) +
                this.GetStringSetSize(this.device.String) +
                this.GetStringSetSize(this.changedTo.String);
        }

        protected virtual void ReCalculateAlarmDataPointers()
        {
            // Used only for its marshalled size, the header size when the operation log has a
            // body.
            CHANNELDATA_HEADER_STRUCT channelHeader = new CHANNELDATA_HEADER_STRUCT(false);
            this.alarmDataPointer = this.loggingOperationLogDataSettingPointer;
            // With a body, the operation log block is header + fixed body + seven string sets +
            // headerString; without one, it is the header alone, matching what
            // WriteOperationLogDataRange writes.
            if (this.operationLogDataHeader.DevLogging != 0)
            {
                this.alarmDataPointer = this.alarmDataPointer + (uint)Marshal.SizeOf(channelHeader) +
                this.headerStringSettingPointerForOperationLogData + this.GetStringSetSize(this.headerString.String);
            }
            else 
            {
                this.alarmDataPointer = this.alarmDataPointer +
                (uint)Marshal.SizeOf(this.operationLogDataHeader);
            }

            // Relative offset inside the alarm range: the two offsets, config range 1, four
            // devices and config range 2, then the print and CF output sections (each counted with
            // GetPrintCFOutputDataSize), plus the CF name bytes that only the CF section stores.
            this.titleStringPointer = (uint)(2 * sizeof(uint)) + 
                (uint)Marshal.SizeOf(this.alarmConfigRange1Struct) +
                (uint)Marshal.SizeOf(this.loggingStatusDeviceStruct) +
                (uint)Marshal.SizeOf(this.eraseTriggerDeviceStruct) +
                (uint)Marshal.SizeOf(this.monitorAccumulatedAlarmStruct) +
                (uint)Marshal.SizeOf(this.alarmStatusDeviceStruct) +
                (uint)Marshal.SizeOf(this.alarmConfigRange2Struct) +
                this.GetPrintCFOutputDataSize() +
                this.GetPrintCFOutputDataSize() +
                (uint)this.alarmConfigRange4ForCFOut.BatchFileSize +
                (uint)this.alarmConfigRange4ForCFOut.RealTimeFileSize;
            // Marshal.SizeOf on the first list entries relies on ReadAlarmSettingDataRange having
            // filled the lists, so this must run after ReadData.
            this.titleStringPointer = this.titleStringPointer + (uint)(this.alarmConfigRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf(this.alarmDataStruct[0]));

            // Mirrors the Bit6 choice used for reading and writing. For example, two blocks add
            // two source devices with Bit6 clear and 32 with it set.
            if (!BitOperations.GetBitAtPosition(this.alarmConfigRange1Struct.StorageMethodOrAlarmScreen, Enums.DeviceBit.Bit6))
            {
                this.titleStringPointer += (uint)(this.alarmConfigRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf(this.sourceAddressArray[0]));
            }
            else
            {
                this.titleStringPointer += (uint)(this.alarmConfigRange1Struct.BlockNoOfAlarmLog * 16 * Marshal.SizeOf(this.sourceAddressArray[0]));
            }

            // Adds 16 message records per block; two blocks add 32 message record sizes.
            this.titleStringPointer = this.titleStringPointer + (uint)(this.alarmConfigRange1Struct.BlockNoOfAlarmLog * 16 * Marshal.SizeOf(this.messageDataStructArray[0]));

            // The header offset lies after the first ten title string sets; batchStruct and
            // realTimeStruct come later and are counted into maintenanceDataPointer instead.
            this.headerStringPointer = this.titleStringPointer +
                this.GetStringSetSize(this.chNoStruct.String) +
                this.GetStringSetSize(this.messageStruct.String) +
                this.GetStringSetSize(this.occurenceTimeStruct.String) +
                this.GetStringSetSize(this.recoveryTimeStruct.String) +
                this.GetStringSetSize(this.confirmTimeStruct.String) +
                this.GetStringSetSize(this.timeStruct.String) +
                this.GetStringSetSize(this.statusStruct.String) +
                this.GetStringSetSize(this.occurenceStruct.String) +
                this.GetStringSetSize(this.recoveryStruct.String) +
                this.GetStringSetSize(this.confirmStruct.String);
        }

        /// <summary>
        /// Returns the size of a channel or operation log body from its two string offsets up to
        /// its first string set, excluding the 4-byte header. Field sizes come from marshalling
        /// sample values, so only the file-name sizes in fileSizeStruct change the result.
        /// </summary>
        protected uint GetSingleChannelDataSize(PRINTORCFDATA_STRUCT fileSizeStruct)
        {
            DEVICE_STRUCT devStruct;
            devStruct = new DEVICE_STRUCT();
            COPY_DETAILS_STRUCT copyDetailsStruct = new COPY_DETAILS_STRUCT(false);

            // The terms follow WriteChannelDataRange: two offsets, struct1, trigger device and
            // size, source device and size, five devices, the output section, the file-name bytes,
            // copy details, seven devices and 24 padding bytes.
            return (uint)((uint)(2 * sizeof(uint)) +
            (uint)Marshal.SizeOf(this.operationLogDataSettingChannel) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(this.operationLogDataSizeTriggerDevice) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(this.operationLogDataSizeSourceDevice) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            this.GetPrintCFOutputDataSize() +
            fileSizeStruct.BatchFileSize + fileSizeStruct.RealTimeFileSize +
            (uint)Marshal.SizeOf(copyDetailsStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            (uint)Marshal.SizeOf(devStruct) +
            24);
        }

        /// <summary>
        /// Sizes one print or CF output section. Every term is the marshalled size of a field's
        /// type, so the result does not depend on the values stored in the sample structs it names.
        /// </summary>
        protected virtual uint GetPrintCFOutputDataSize()
        {
            DEVICE_STRUCT devStruct;
            devStruct = new DEVICE_STRUCT();
            // Covers the output record, four devices, the two flag groups each with a device, and
            // the two 16-bit file-name sizes, in the order the channel writer emits them.
            return (uint)(Marshal.SizeOf(this.alarmConfigRangePrintOut.Size) + 
                Marshal.SizeOf(this.alarmConfigRangePrintOut.OutputForm) + 
                Marshal.SizeOf(this.alarmConfigRangePrintOut.AdditionTrigger) +
                Marshal.SizeOf(this.alarmConfigRangePrintOut.PrintItem) + 
                Marshal.SizeOf(this.alarmConfigRangePrintOut.PrintOption) + 
                Marshal.SizeOf(this.alarmConfigRangePrintOut.LimitationOfFileNumberBatch) +
                Marshal.SizeOf(this.alarmConfigRangePrintOut.LimitaionOfFileNumberRealTime) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(this.operationLogConfgRange.UseFileNameDeviceBatchFlag) +
                Marshal.SizeOf(this.operationLogConfgRange.AddDateTimeSettingBatch) +
                Marshal.SizeOf(this.operationLogConfgRange.dummy[0]) +
                Marshal.SizeOf(this.operationLogConfgRange.dummy[1]) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(this.operationLogConfgRange.UseFileNameDeviceRealTimeFlag) +
                Marshal.SizeOf(this.operationLogConfgRange.AddDateTimeSettingRealTime) +
                Marshal.SizeOf(this.operationLogConfgRange.dummy1[0]) +
                Marshal.SizeOf(this.operationLogConfgRange.dummy1[1]) +
                Marshal.SizeOf(devStruct) +
                Marshal.SizeOf(this.alarmConfigRange4ForPrint.BatchFileSize) +
                Marshal.SizeOf(this.alarmConfigRange4ForPrint.RealTimeFileSize));
        }

        /// <summary>
        /// Returns the on-disk size of one string set, computed from the text length reported by
        /// Helper.Get4nAlignedTextLength.
        /// </summary>
        protected virtual uint GetStringSetSize(string str)
        {
            int alignedTextLength = Helper.Get4nAlignedTextLength(str);
            // Subtracts 4 from STRING_SET.GetSize() and adds the aligned text length. For example,
            // if GetSize returns 8 and the helper returns 8 for the text, the set counts as 12
            // bytes.
            return STRING_SET.GetSize() - sizeof(uint) + (uint)alignedTextLength;
        }

        #endregion
    }
}
