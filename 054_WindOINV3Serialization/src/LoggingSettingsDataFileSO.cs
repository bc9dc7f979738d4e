using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using GartaVan;
using WindOINV4.TagManager;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// LoggingSettingsDataFileSO Class
    /// </summary>
    public partial class LoggingSettingsDataFileSO
    {
        /// <summary>
        /// Private Variable for hashcode computation
        /// </summary>

        private byte[] hashCode = new byte[32];

        /// <summary>
        /// Dictionary contains string code pages
        /// </summary>
        private Dictionary<int, short> codePages = new Dictionary<int, short>();

        /// <summary>
        /// LoggingSettingsDataFileSO Constructor
        /// </summary>
        public LoggingSettingsDataFileSO()
        {
            //initialize the parameters
            alarmDataPointer = 0;
            // The offsets all start at zero here and keep that value until code outside the
            // constructor sets them.
            loggingChannelDataSettingsPointer = 0;
            loggingOperationLogDataSettingPointer = 0;
            maintenanceDataPointer = 0;
            titleStringPointer = 0;
            headerStringPointer = 0;
            // A capacity of 20 only reserves room and the lists start empty. The loop below adds
            // the 20 per-channel entries.
            titleStringSettingPointer = new List<UInt32>(20);
            headerStringSettingPointer = new List<UInt32>(20);
            stringSettingsPointer = new List<UInt32>(20);
            eraseLoggingDataDevice = new DEVICE_STRUCT(false);
            eraseOperationLogDataTrigger = new DEVICE_STRUCT(false);
            powerOnStruct = new STRING_SET();
            changeModeStruct = new STRING_SET();
            changeScreenStruct = new STRING_SET();
            pushSwitchesStruct = new STRING_SET();
            changeUserStruct = new STRING_SET();
            writeDeviceStruct = new STRING_SET();
            // No capacity is given here, but the loop still adds one header per channel, giving 20
            // entries.
            channelHeaderStruct = new List<CHANNELDATA_HEADER_STRUCT>();
            operationLogDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
            loggingStatusDeviceStruct = new DEVICE_STRUCT(false);
            eraceTriggerDeviceStruct = new DEVICE_STRUCT(false);
            monitorAccumulatedAlarmStruct = new DEVICE_STRUCT(false);
            alarmStatusDeviceStruct = new DEVICE_STRUCT(false);
            alarmConfgRange2Struct = new ALARMCONFIGURERANGE2_STRUCT(false);
            alarmConfgRange4ForPrint = new PRINTORCFDATA_STRUCT(false);
            alarmConfgRange4ForCFOut = new PRINTORCFDATA_STRUCT(false);
            alarmConfgRangeCFOut = new ALARMCONFIGURERANGE3_STRUCT(false);
            alarmConfgRangePrintOut = new ALARMCONFIGURERANGE3_STRUCT(false);
            printingTriggerDeviceStruct = new DEVICE_STRUCT(false);
            cFOutputTriggerDeviceStruct = new DEVICE_STRUCT(false);
            cFAddFileNameDeviceBatch = new DEVICE_STRUCT(false);
            cFAddFileNameDeviceRealTime = new DEVICE_STRUCT(false);
            // The list starts empty and 2048 is only the initial capacity. Adding more entries
            // grows the list rather than failing.
            messageDataStructArray = new List<MESSAGEDATA_STRUCT>(2048);
            chNoStruct = new STRING_SET();
            messageStruct = new STRING_SET();
            occurenceTimeStruct = new STRING_SET();
            recoveryTimeStruct = new STRING_SET();
            confirmTimeStruct = new STRING_SET();
            timeStruct = new STRING_SET();
            statusStruct = new STRING_SET();
            occurenceStruct = new STRING_SET();
            recoveryStruct = new STRING_SET();
            confirmStruct = new STRING_SET();
            batchStruct = new STRING_SET();
            realTimeStruct = new STRING_SET();
            maintenanceConfigureStruct = new MAINTENANCE_CONFIGURE_STRUCT(false);
            capacityStruct = new CAPACITY_STRUCT(false);
            loggingDataRangeStruct = new LOGGING_DATA_SETTING_RANGE_STRUCT(false);
            alarmConfgRange1Struct = new ALARMCONFIGURERANGE1_STRUCT(false);
            // The capacity is 1280 / 10 = 128 entries. The list starts empty, and this is not a
            // limit.
            alarmDataStruct = new List<ALARMDATA_STRUCT>(1280 / 10);
            // The list starts empty with room for 2048 entries, and nothing is added here.
            sourceAddressArray = new List<DEVICE_STRUCT>(2048);
            channelDataStructArray = new List<CHANNELDATA_STRUCT1>(20);
            channelCFDataStructArray = new List<CHANNELDATA_STRUCT2>(20);
            triggerDeviceArray = new List<DEVICE_STRUCT>(20);
            monitorStateDeviceArray = new List<DEVICE_STRUCT>(20);
            dataSizeTriggerDevice = new List<DEVICEDATASIZE_STRUCT>(20);
            samplingPeriodArray = new List<DEVICE_STRUCT>(20);
            destinationDeviceLoggingData = new List<DEVICE_STRUCT>(20);
            destinationDeviceLoggingData= new List<DEVICE_STRUCT>(20);
            usedCapacityDeviceStruct = new List<DEVICE_STRUCT>(20);
            threshHoldLimitDeviceStruct = new List<DEVICE_STRUCT>(20);
            specificValueDeviceStruct = new List<DEVICE_STRUCT>(20);
            channelCFFileNameData = new List<PRINTORCFDATA_STRUCT>(20);
            cFCardTriggerDeviceStruct = new List<DEVICE_STRUCT>(20);
            loggingFileNameDeviceBatch = new List<DEVICE_STRUCT>(20);
            loggingFileNameDeviceRealTime = new List<DEVICE_STRUCT>(20);
            storeFilePathOfCsvFileForBatch = new List<DEVICE_STRUCT>(20);
            storeFilePathOfCsvFileForRealTime = new List<DEVICE_STRUCT>(20);
            copyDetailsStruct = new List<COPY_DETAILS_STRUCT>(20);
            copyDestnDeviceStruct = new List<DEVICE_STRUCT>(20);
            numberofRowDeviceStruct = new List<DEVICE_STRUCT>(20);
            startRowDeviceStruct = new List<DEVICE_STRUCT>(20);
            startColumnPointDeviceStruct = new List<DEVICE_STRUCT>(20);
            endColumnPointDeviceStruct = new List<DEVICE_STRUCT>(20);
            copyTriggerDeviceStruct = new List<DEVICE_STRUCT>(20);
            // The list starts empty with room for 20. The loop gives each channel one default
            // string set.
            arrStringSetForLoggingSettings = new List<STRINGS_LOGGING_SETTINGS>(20);
            realTimeTriggerDeviceStructArray = new List<DEVICE_STRUCT>(20);
            cFCardChannelActionDataRangeStructArray = new List<PRINTORCFDATA_STRUCT1>(20);
            clearLogDataDeviceStruct = new List<DEVICE_STRUCT>(20);
            // The list starts empty with room for 20. The loop gives each channel one default
            // detail entry.
            channelDetailArray= new List<CHANNEL_DETAILS_SETTINGS>(20);
            channelNamesStructArray = new List<CHANNEL_NAME_STRUCT>(20);

            //Insert Code Pages
            codePages.Add(932, 0x0001);     //For Japanese
            // Keys are Windows ANSI code pages and values are the panel's language numbers.
            // Dictionary.Add throws on a duplicate key, so each code page may appear only once. A
            // code page missing from the table has no entry, and a lookup with the indexer would
            // throw KeyNotFoundException.
            codePages.Add(1252, 0x0002);    //For English
            codePages.Add(936, 0x0003);     //For Simplified Chinese
            codePages.Add(950, 0x0004);     //For Traditional Chinese
            codePages.Add(949, 0x0005);     //For Korean
            codePages.Add(1250, 0x0006);    //Central European
            codePages.Add(1257, 0x0007);    //Baltic
            codePages.Add(1251, 0x0008);    //For Cyrillic

            // Each pass adds exactly one default entry to every per-channel list, so after the
            // loop index i refers to the same channel in all of them, for i from 0 to 19. Code
            // that adds or removes an entry in one list must do the same in all the others, or the
            // indexes stop lining up.
            for (int i = 0; i < 20; i++)
            {
                CHANNELDATA_HEADER_STRUCT channelheader = new CHANNELDATA_HEADER_STRUCT(false);
                channelHeaderStruct.Add(channelheader);
                CHANNELDATA_STRUCT1 channeldata = new CHANNELDATA_STRUCT1(false);
                channelDataStructArray.Add(channeldata);
                CHANNELDATA_STRUCT2 channelcfdata = new CHANNELDATA_STRUCT2(false);
                channelCFDataStructArray.Add(channelcfdata);
                DEVICE_STRUCT triggerdevice = new DEVICE_STRUCT(false);
                triggerDeviceArray.Add(triggerdevice);
                DEVICE_STRUCT monitorstatedevice = new DEVICE_STRUCT(false);
                monitorStateDeviceArray.Add(monitorstatedevice);
                DEVICEDATASIZE_STRUCT datasizetriggerdevice = new DEVICEDATASIZE_STRUCT(false);
                dataSizeTriggerDevice.Add(datasizetriggerdevice);
                DEVICE_STRUCT samplingperioddevicestruct = new DEVICE_STRUCT(false);
                samplingPeriodArray.Add(samplingperioddevicestruct);
                DEVICE_STRUCT destinationdevicestruct = new DEVICE_STRUCT(false);
                destinationDeviceLoggingData.Add(destinationdevicestruct);
                DEVICE_STRUCT usedcapacitydevicestruct = new DEVICE_STRUCT(false);
                usedCapacityDeviceStruct.Add(usedcapacitydevicestruct);
                DEVICE_STRUCT threshholdlimitdevicestruct = new DEVICE_STRUCT(false);
                threshHoldLimitDeviceStruct.Add(threshholdlimitdevicestruct);
                DEVICE_STRUCT specifivvaluedevicestruct = new DEVICE_STRUCT(false);
                specificValueDeviceStruct.Add(specifivvaluedevicestruct);
                PRINTORCFDATA_STRUCT chcfdevicestruct = new PRINTORCFDATA_STRUCT(false);
                channelCFFileNameData.Add(chcfdevicestruct);
                DEVICE_STRUCT cfcarttriggerdevicestruct = new DEVICE_STRUCT(false);
                cFCardTriggerDeviceStruct.Add(cfcarttriggerdevicestruct);
                DEVICE_STRUCT loggingfilenamedevice = new DEVICE_STRUCT(false);
                loggingFileNameDeviceBatch.Add(loggingfilenamedevice);
                DEVICE_STRUCT loggingfilenamedevice1 = new DEVICE_STRUCT(false);
                loggingFileNameDeviceRealTime.Add(loggingfilenamedevice1);
                DEVICE_STRUCT savefilepathcsv = new DEVICE_STRUCT(false);
                storeFilePathOfCsvFileForBatch.Add(savefilepathcsv);
                DEVICE_STRUCT savefilepathcsv1 = new DEVICE_STRUCT(false);
                storeFilePathOfCsvFileForRealTime.Add(savefilepathcsv1);
                COPY_DETAILS_STRUCT copydetails = new COPY_DETAILS_STRUCT(false);
                copyDetailsStruct.Add(copydetails);
                DEVICE_STRUCT copydestndevice = new DEVICE_STRUCT(false);
                copyDestnDeviceStruct.Add(copydestndevice);
                DEVICE_STRUCT numberofrowsdevice = new DEVICE_STRUCT(false);
                numberofRowDeviceStruct.Add(numberofrowsdevice);
                DEVICE_STRUCT startrowdevice = new DEVICE_STRUCT(false);
                startRowDeviceStruct.Add(startrowdevice);
                DEVICE_STRUCT startcolumndevice = new DEVICE_STRUCT(false);
                startColumnPointDeviceStruct.Add(startcolumndevice);
                DEVICE_STRUCT endcolumndevicestruct = new DEVICE_STRUCT(false);
                endColumnPointDeviceStruct.Add(endcolumndevicestruct);
                DEVICE_STRUCT copytrigerdevicestruct = new DEVICE_STRUCT(false);
                copyTriggerDeviceStruct.Add(copytrigerdevicestruct);
                DEVICE_STRUCT realtimetriggerdevicestruct = new DEVICE_STRUCT(false);
                realTimeTriggerDeviceStructArray.Add(realtimetriggerdevicestruct);
                PRINTORCFDATA_STRUCT1 cfcarddatarange = new PRINTORCFDATA_STRUCT1(false);
                cFCardChannelActionDataRangeStructArray.Add(cfcarddatarange);
                // Every channel's title, header and column-name string offsets start at zero.
                UInt32 titleStringSetDevice = 0;
                titleStringSettingPointer.Add(titleStringSetDevice);
                // new UInt32() is zero, the same as the literal used for the title offset.
                UInt32 headerstringsetdevic = new UInt32();
                headerStringSettingPointer.Add(headerstringsetdevic);
                UInt32 stringsettingpointer = 0; ;
                stringSettingsPointer.Add(stringsettingpointer);
                STRINGS_LOGGING_SETTINGS strings = new STRINGS_LOGGING_SETTINGS(false);
                arrStringSetForLoggingSettings.Add(strings);
                DEVICE_STRUCT clearlogdevice = new DEVICE_STRUCT(false);
                clearLogDataDeviceStruct.Add(clearlogdevice);
                CHANNEL_DETAILS_SETTINGS channeldetails = new CHANNEL_DETAILS_SETTINGS(false);
                channelDetailArray.Add(channeldetails);
                // The field is replaced on every pass and the new value is added to the list.
                // After the loop the field holds the value created for the last channel.
                channelNamesStruct = new CHANNEL_NAME_STRUCT(false);
                channelNamesStructArray.Add(channelNamesStruct);
            }
            // From here on, operation-log settings are single values and not per-channel lists, so
            // they are not indexed by channel.
            samplingTime = new STRING_SET();
            user = new STRING_SET();
            screenNo = new STRING_SET();
            eventName = new STRING_SET();
            partName = new STRING_SET();
            device = new STRING_SET();
            changedTo = new STRING_SET();
            headerString = new STRING_SET();
            operationLogDataCFOutput = new CHANNELDATA_STRUCT2(false);
            cFCardTriggerDeviceStructForOperationLog = new DEVICE_STRUCT(false);
            deviceBatchForOperationLog = new DEVICE_STRUCT(false);
            deviceRealTimeForOperationLog = new DEVICE_STRUCT(false);
            copyDetailsStructForOperationLogData = new COPY_DETAILS_STRUCT(false);
            copyDestnDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            numberofRowDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            startRowDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            startColumnPointDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            endColumnPointDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            copyTriggerDeviceStructForOperationLogData = new DEVICE_STRUCT(false);
            channelNameStructForOperationLog = new CHANNEL_NAME_STRUCT(false);
            powerOnStruct = new STRING_SET();
            changeModeStruct = new STRING_SET();
            changeScreenStruct = new STRING_SET();
            pushSwitchesStruct = new STRING_SET();
            changeUserStruct = new STRING_SET();
            writeDeviceStruct = new STRING_SET();
            // These lists are left empty with no capacity. Their entry count is not tied to the 20
            // channels.
            monitorDeviceStruct = new List<DEVICE_STRUCT>();
            preventiveMaintenanceForOperatingTime = new List<PREVENTIVE_MAINTENANCE_STRUCT>();
            preventiveMaintenanceForOperationCount = new List<PREVENTIVE_MAINTENANCE_STRUCT>();
            printingAlarmConfgRange = new PRINTORCFDATA_STRUCT1(false);
            alarmConfgRange1 = new PRINTORCFDATA_STRUCT1(false);
            realTimeTriggerDeviceStruct = new DEVICE_STRUCT(false);
            printingRealTimeTriggerDeviceStruct = new DEVICE_STRUCT(false);
            realTimeTriggerDeviceOperationLog = new DEVICE_STRUCT(false);
            operationLogConfgRange = new PRINTORCFDATA_STRUCT1(false);
        }

        /// <summary>
        /// Inbuilt Method which used to retrieve code page used by the system
        /// </summary>
        /// <returns>Integer Value Related to Code Page</returns>
        [DllImport("kernel32.dll")]


        public static extern int GetACP();

        /// <summary>
        /// Logging Setting Pointer for Logging Data
        /// </summary>
        private uint loggingDataSettingsPointer = 0;

        /// <summary>
        /// Logging Setting Pointer for Channel Data
        /// </summary>
        private uint loggingChannelDataSettingsPointer = 0;

        /// <summary>
        /// Logging Setting Pointer for Operation Log Data
        /// </summary>
        private uint loggingOperationLogDataSettingPointer = 0;

        /// <summary>
        /// Logging Setting Pointer for Alarm Data
        /// </summary>
        private uint alarmDataPointer = 0;

        /// <summary>
        /// Logging Setting Pointer for Maintenance Data
        /// </summary>
        private UInt32 maintenanceDataPointer = 0;

        /// <summary>
        /// Pointer for CHANNELDATA_STRING_SETTING of "Title string"
        /// </summary>

        List<UInt32> titleStringSettingPointer = null;

        /// <summary>
        /// Pointer for CHANNELDATA_STRING_SETTING of "Header Character string"
        /// </summary>
        List<UInt32> headerStringSettingPointer = null;

        /// <summary>
        /// Pointer for CHANNELDATA_STRING_SETTING of " Column Name String "
        /// </summary>
        List<UInt32> stringSettingsPointer = null;

        /// <summary>
        /// Structure for Number of files Capacity (Log Files + Folders)
        /// </summary>
        private CAPACITY_STRUCT capacityStruct;

        /// <summary>
        ///  Structure for containing Trigger To delete Logging Data of Channel
        /// </summary>
        private DEVICE_STRUCT eraseLoggingDataDevice;

        /// <summary>
        /// Structure for containing Trigger To delete Operation log Data of Channel
        /// </summary>
        private DEVICE_STRUCT eraseOperationLogDataTrigger;

        /// <summary>
        /// Structure to hold  LOGGING_DATA_SETTING_RANGE
        /// </summary>
        private LOGGING_DATA_SETTING_RANGE_STRUCT loggingDataRangeStruct;

        /// <summary>
        /// Structure for STRING_SET for Power On
        /// </summary>
        private STRING_SET powerOnStruct;

        /// <summary>
        /// Structure for STRING_SET for Change Mode
        /// </summary>
        private STRING_SET changeModeStruct;

        /// <summary>
        /// Structure for STRING_SET for Change Screen
        /// </summary>
        private STRING_SET changeScreenStruct;

        /// <summary>
        /// Structure for STRING_SET for Push Switches
        /// </summary>
        private STRING_SET pushSwitchesStruct;

        /// <summary>
        /// Structure for STRING_SET for Change User
        /// </summary>
        private STRING_SET changeUserStruct;

        /// <summary>
        /// Structure for STRING_SET for Write Device
        /// </summary>
        private STRING_SET writeDeviceStruct;

        /// <summary>
        /// List Container for Storing CHANNELDATA_HEADER_STRUCT
        /// </summary>
        protected List<CHANNELDATA_HEADER_STRUCT> channelHeaderStruct = null;

        /// <summary>
        /// Structure to hold CHANNELDATA_HEADER
        /// </summary>
        private CHANNELDATA_HEADER_STRUCT operationLogDataHeader;

        /// <summary>
        /// List Container for Storing CHANNELDATA_STRUCT
        /// </summary>
        private List<CHANNELDATA_STRUCT1> channelDataStructArray = null;

        /// <summary>
        /// List Container for Storing CHANNELDATA_STRUCT
        /// </summary>
        private List<CHANNELDATA_STRUCT2> channelCFDataStructArray = null;

        /// <summary>
        /// List Container for Storing Trigger Device  Associated To channels
        /// </summary>
        private List<DEVICE_STRUCT> triggerDeviceArray = null;

        /// <summary>
        /// List Container for Storing Monitor State Device  Associated To channels
        /// </summary>
        private List<DEVICE_STRUCT> monitorStateDeviceArray = null;

        /// <summary>
        /// List Container for Storing DEVICEDATASIZE_STRUCT
        /// </summary>
        private List<DEVICEDATASIZE_STRUCT> dataSizeTriggerDevice = null;

        /// <summary>
        /// List Container for Storing Sampling Period SamplingPeriod Device Address
        /// </summary>
        private List<DEVICE_STRUCT> samplingPeriodArray = null;

        /// <summary>
        /// List Container for Storing destinationDeviceLoggingData
        /// </summary>
        private List<DEVICE_STRUCT> destinationDeviceLoggingData = null;

        /// <summary>
        /// List Container for Storing usedCapacityDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> usedCapacityDeviceStruct = null;

        /// <summary>
        /// List Container for Storing threshHoldLimitDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> threshHoldLimitDeviceStruct = null;

        /// <summary>
        /// List Container for Storing specificValueDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> specificValueDeviceStruct = null;

        /// <summary>
        /// List Container for Storing PRINTORCFDATA_STRUCT
        /// </summary>
        private List<PRINTORCFDATA_STRUCT> channelCFFileNameData = null;

        /// <summary>
        /// List Container for Storing cFCardTriggerDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> cFCardTriggerDeviceStruct = null;

        /// <summary>
        /// List Container for Storing loggingFileNameDeviceBatch
        /// </summary>
        private List<DEVICE_STRUCT> loggingFileNameDeviceBatch = null;

        /// <summary>
        /// List Container for Storing loggingFileNameDeviceRealTime
        /// </summary>
        private List<DEVICE_STRUCT> loggingFileNameDeviceRealTime = null;

        /// <summary>
        /// List Container for Storing storeFilePathOfCsvFileForBatch
        /// </summary>
        private List<DEVICE_STRUCT> storeFilePathOfCsvFileForBatch = null;

        /// <summary>
        /// List Container for Storing storeFilePathOfCsvFileForRealTime
        /// </summary>
        private List<DEVICE_STRUCT> storeFilePathOfCsvFileForRealTime = null;

        /// <summary>
        /// List Container for Storing copyDetailsStruct
        /// </summary>
        private List<COPY_DETAILS_STRUCT> copyDetailsStruct = null;

        /// <summary>
        /// List Container for Storing copyDestnDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> copyDestnDeviceStruct = null;

        /// <summary>
        /// List Container for Storing numberofRowDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> numberofRowDeviceStruct = null;

        /// <summary>
        /// List Container for Storing startRowDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> startRowDeviceStruct = null;

        /// <summary>
        /// List Container for Storing startColumnPointDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> startColumnPointDeviceStruct = null;

        /// <summary>
        /// List Container for Storing endColumnPointDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> endColumnPointDeviceStruct = null;

        /// <summary>
        /// List Container for Storing offsetRowDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> offsetRowDeviceStruct = null;

        /// <summary>
        /// List Container for Storing copyTriggerDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> copyTriggerDeviceStruct = null;

        /// <summary>
        /// List Container for Storing clearLogDataDeviceStruct
        /// </summary>
        private List<DEVICE_STRUCT> clearLogDataDeviceStruct = null;

        /// <summary>
        /// List Container for Storing STRINGS_LOGGING_SETTINGS
        /// </summary>
        private List<STRINGS_LOGGING_SETTINGS> arrStringSetForLoggingSettings = null;

        /// <summary>
        /// Hold Pointer of CHANNELDATA_STRING_SETTING of "Title string"
        /// </summary>
        private UInt32 titleStringPointer = 0;

        /// <summary>
        ///  Hold Pointer of CHANNELDATA_STRING_SETTING of "Header Character string"
        /// </summary>
        private UInt32 headerStringPointer = 0;

        /// <summary>
        /// Strucuture for ALARMCONFIGURERANGE1_STRUCT
        /// </summary>
        private ALARMCONFIGURERANGE1_STRUCT alarmConfgRange1Struct;

        /// <summary>
        /// Strucuture for  LOGGING_STATUS_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT loggingStatusDeviceStruct;

        /// <summary>
        /// Structure for  ERASE_TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT eraceTriggerDeviceStruct;

        /// <summary>
        ///  Structure for MONITOR_ACCUMULATED_ALARM_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT monitorAccumulatedAlarmStruct;

        /// <summary>
        /// Structure for ALARM_STATUS_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT alarmStatusDeviceStruct;

        /// <summary>
        /// Structure for ALARMCONFIGURERANGE2_STRUCT 
        /// </summary>
        private ALARMCONFIGURERANGE2_STRUCT alarmConfgRange2Struct;

        /// <summary>
        /// Structure for ALARMCONFIGURERANGE3_STRUCT
        /// </summary>
        private ALARMCONFIGURERANGE3_STRUCT alarmConfgRangePrintOut;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT printingTriggerDeviceStruct;

        /// <summary>
        /// Structure for FILE_NAME_DEVICE_BATCH
        /// </summary>
        private DEVICE_STRUCT printingAddDataToFileBatchDeviceStruct;

        /// <summary>
        /// Structure for FILE_NAME_DEVICE_REALTIME
        /// </summary>
        private DEVICE_STRUCT printingAddDataToFileRealTimeDeviceStruct;

        /// <summary>
        /// Structure for PRINTORCFDATA_STRUCT
        /// </summary>
        private PRINTORCFDATA_STRUCT alarmConfgRange4ForPrint;

        /// <summary>
        /// Structure for ALARMCONFIGURERANGE3_STRUCT
        /// </summary>
        private ALARMCONFIGURERANGE3_STRUCT alarmConfgRangeCFOut;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT cFOutputTriggerDeviceStruct;

        /// <summary>
        /// Structure for FILE_NAME_DEVICE_BATCH
        /// </summary>
        private DEVICE_STRUCT cFAddFileNameDeviceBatch;

        /// <summary>
        /// Structure for FILE_NAME_DEVICE_REALTIME
        /// </summary>
        private DEVICE_STRUCT cFAddFileNameDeviceRealTime;

        /// <summary>
        ///  Structure for PRINTORCFDATA_STRUCT
        /// </summary>
        private PRINTORCFDATA_STRUCT alarmConfgRange4ForCFOut;

        /// <summary>
        /// List Container for ALARMDATA_STRUCT
        /// </summary>
        private List<ALARMDATA_STRUCT> alarmDataStruct = null;

        /// <summary>
        /// List Container for sourceAddressArray
        /// </summary>
        private List<DEVICE_STRUCT> sourceAddressArray = null;

        /// <summary>
        /// List Container for MESSAGEDATA_STRUCT
        /// </summary>
        private List<MESSAGEDATA_STRUCT> messageDataStructArray = null;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET chNoStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET messageStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET occurenceTimeStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET recoveryTimeStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET confirmTimeStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET timeStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET statusStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET occurenceStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET recoveryStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET confirmStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET batchStruct;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET realTimeStruct;

        /// <summary>
        /// Structure fro MAINTENANCE_CONFIGURE
        /// </summary>
        private MAINTENANCE_CONFIGURE_STRUCT maintenanceConfigureStruct;

        /// <summary>
        /// Instance for ChannelDataSettingCDC
        /// </summary>
        private ChannelDataSettingCDC channelDataSettingCDC;

        /// <summary>
        /// Strucuture for CHANNELDATA_STRUCT
        /// </summary>
        private CHANNELDATA_STRUCT1 operationLogDataSettingChannel;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT operationLogTriggerDevice;

        /// <summary>
        /// Strucuture for DEVICEDATASIZE_STRUCT
        /// </summary>
        private DEVICEDATASIZE_STRUCT operationLogDataSizeTriggerDevice;

        /// <summary>
        /// Structure for MONITOR_STATE_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogMonitorDevice;

        /// <summary>
        /// Structure for SAMPLING_PERIOD_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogSamplingPeriodDevice;

        /// <summary>
        /// Structure for DESTINATION_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogDestinationNoOfLoggingDataDevice;

        /// <summary>
        /// Structure for USED_CAPACITY_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogDestinationRateOfUseDevice;

        /// <summary>
        /// Structure for DESTINATION_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogDestinationNoOfLoggingDataOverDevice;

        /// <summary>
        /// Structure for USED_CAPACITY_DEVICE
        /// </summary>
        private DEVICE_STRUCT operationLogDestinationRateOfUseOverDevice;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET samplingTime;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET user;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET screenNo;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET eventName;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET partName;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET device;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET changedTo;

        /// <summary>
        /// Structure for STRING_SET
        /// </summary>
        private STRING_SET headerString;

        /// <summary>
        /// Variable Pointer which holds Title String Setting Pointer For Operation Log Data
        /// </summary>
        private uint titleStringSettingPointerForOperationLogData;

        /// <summary>
        /// Strucuture for PRINTORCFDATA_STRUCT
        /// </summary>
        private PRINTORCFDATA_STRUCT operationLogFileNameData;

        /// <summary>
        /// Variable Pointer which holds Header String Setting Pointer For Operation Log Data
        /// </summary>
        private uint headerStringSettingPointerForOperationLogData;

        /// <summary>
        /// Strucuture for CHANNELDATA_STRUCT
        /// </summary>
        private CHANNELDATA_STRUCT2 operationLogDataCFOutput;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT cFCardTriggerDeviceStructForOperationLog;

        /// <summary>
        /// Structure for FILE_NAME_DEVICE_BATCH
        /// </summary>
        private DEVICE_STRUCT deviceBatchForOperationLog;

        /// <summary>
        ///  Structure for FILE_NAME_DEVICE_REALTIME
        /// </summary>
        private DEVICE_STRUCT deviceRealTimeForOperationLog;

        /// <summary>
        /// Structure for COPY_DETAILS_STRUCT       
        /// </summary>
        private COPY_DETAILS_STRUCT copyDetailsStructForOperationLogData;

        /// <summary>
        /// Structure for CHANNEL_NAME_STRUCT
        /// </summary>
        private CHANNEL_NAME_STRUCT channelNameStructForOperationLog;

        /// <summary>
        /// Structure for DESTINATION_DEVICE
        /// </summary>
        private DEVICE_STRUCT copyDestnDeviceStructForOperationLogData;

        /// <summary>
        /// Structure for NUMBER_OF_ROWS_DEVICE
        /// </summary>
        private DEVICE_STRUCT numberofRowDeviceStructForOperationLogData;

        /// <summary>
        /// Structure for START_ROW_DEVICE
        /// </summary>
        private DEVICE_STRUCT startRowDeviceStructForOperationLogData;

        /// <summary>
        /// Structure for START_COLUMN_POINT_DEVICE
        /// </summary>
        private DEVICE_STRUCT startColumnPointDeviceStructForOperationLogData;

        /// <summary>
        /// Structure for END_COLUMN_POINT_DEVICE
        /// </summary>
        private DEVICE_STRUCT endColumnPointDeviceStructForOperationLogData;

        /// <summary>
        /// Structure for TRIGGER_DEVICE
        /// </summary>
        private DEVICE_STRUCT copyTriggerDeviceStructForOperationLogData;

        /// <summary>
        /// List Container for MONITOR_DEVICE
        /// </summary>
        private List<DEVICE_STRUCT> monitorDeviceStruct = null;

        /// <summary>
        ///  List Container for PREVENTIVE_MAINTENANCE for Operating Time
        /// </summary>
        List<PREVENTIVE_MAINTENANCE_STRUCT> preventiveMaintenanceForOperatingTime = null;

        /// <summary>
        /// List Container for  PREVENTIVE_MAINTENANCE for Operation Count
        /// </summary>
        List<PREVENTIVE_MAINTENANCE_STRUCT> preventiveMaintenanceForOperationCount = null;

        /// <summary>
        /// Structure for PRINTORCFDATA_STRUCT for Printing Alarm Configuration Range
        /// </summary>
        PRINTORCFDATA_STRUCT1 printingAlarmConfgRange;

        /// <summary>
        /// Container List for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private List<DEVICE_STRUCT> realTimeTriggerDeviceStructArray = null;

        /// <summary>
        /// Container List for PRINTORCFDATA_STRUCT1
        /// </summary>
        private List<PRINTORCFDATA_STRUCT1> cFCardChannelActionDataRangeStructArray = null;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT realTimeTriggerDeviceStruct;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS
        /// </summary>
        private DEVICE_STRUCT printingRealTimeTriggerDeviceStruct;

        /// <summary>
        /// Structure For PRINTORCFDATA_STRUCT1
        /// </summary>
        PRINTORCFDATA_STRUCT1 alarmConfgRange1;

        /// <summary>
        /// Structure For PRINTORCFDATA_STRUCT1 for Operation Log
        /// </summary>
        PRINTORCFDATA_STRUCT1 operationLogConfgRange;

        /// <summary>
        /// Structure for TRIGGER_DEVICE_ADDRESS Operation log
        /// </summary>
        private DEVICE_STRUCT realTimeTriggerDeviceOperationLog;

        /// <summary>
        ///List Container for  CHANNEL_DETAILS_SETTINGS
        /// </summary>
        protected List<CHANNEL_DETAILS_SETTINGS> channelDetailArray = null;

        /// <summary>
        /// Structure for CHANNEL_NAME_STRUCT
        /// </summary>
        private CHANNEL_NAME_STRUCT channelNamesStruct;

        /// <summary>
        /// List Container for CHANNEL_NAME_STRUCT
        /// </summary>
        private List<CHANNEL_NAME_STRUCT> channelNamesStructArray = null;

    }//End of LoggingSettingsDataFileSO Class
}//End of WindOINV3.Serialization Namespace
