/*
 * Holds the settings of one data-logging channel as properties over private fields: logging and
 * sampling setup, stored-data and space monitoring, batch and real-time file naming, copy-data
 * options, CSV output and FTP file paths. The parameterless constructor sets defaults, and the
 * copy constructor, which Clone uses, copies each setting from another instance into a fresh list
 * of advanced ranges. GetCrossReferenceInformation appends the channel's device-name strings to
 * the base class's list. ValidateDeviceAddress hands each of them by reference to
 * Helper.CheckAndRemoveDeviceAddress with an access-type string, so any new device field must be
 * added to the copy constructor and to both methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Derives from CommonLogCDC; the base copy constructor, the base cross-reference list and the
    /// base device validation each run before this class handles its own channel fields.
    /// </summary>
    [Serializable()]
    public class ChannelDataCDC : CommonLogCDC
    {
        // Bit 1
        private int channelNo;
        /// <summary>
        /// Device that goes with the clear-log check state; it is validated as BIT_R_RW and listed
        /// for cross-reference like the other device names.
        /// </summary>
        private string clearLogDataDevice = string.Empty;
        private eEnableStatus logFunction;
        private string channelName;
        private eSamplingMethod samplingMethod;
        private string deviceName;
        /// <summary>
        /// Each monitor or report option here is an eCheckState flag with its own device-name
        /// string; the two monitor devices are validated as WORD_RW and the two report devices as
        /// BIT_RW.
        /// </summary>
        private string monitorNoOfStoredDataDeviceName;
        private eCheckState monitorNoOfStoredData;
        private eCheckState reportWhenNumberOfStoredData;
        private string reportWhenNumberOfStoredDataDeviceName;
        private eCheckState monitorSpaceUsed;
        private string monitorSpaceUsedDeviceName;
        private eCheckState reportWhenSpaceUsed;
        private string reportWhenSpaceUsedDeviceName;
        /// <summary>
        /// The stored-data threshold defaults to 1 and the space-used threshold below defaults to
        /// 0; this class does no range check on either.
        /// </summary>
        private int reportWhenNoOfStoredDataThreshold;
        private int reportSpaceUsedThreshold;
        private string batchTriggerDeviceName;
        private eCheckState batch;
        private eCheckState realTime;

        //Bit 2
        private eCheckState checkAddDeviceDataToFileNameBatch;
        private string fileNameDeviceBatch;
        private eCheckState checkAddDeviceDataToFileNameRealTime;
        private string fileNameDevicerealTime;
        private string batchFileName;
        private string realTimeFileName;

        //Bit 3
        private int data_channelNo;
        private eCheckState useTextManager;
        private string titleString;
        /// <summary>
        /// Text identifier kept beside titleString; the default constructor sets it to 0.
        /// </summary>
        private ulong titleTextID;
        /// <summary>
        /// Each entry supplies a TopDeviceAddressName and a Datatype. Both constructors leave this
        /// list non-null, and GetCrossReferenceInformation and ValidateDeviceAddress index into it
        /// without a null test, so assigning null through the setter makes them throw
        /// NullReferenceException.
        /// </summary>
        private List<Advanced_Channel_Range> advancedChannelSettingArray;
        /// <summary>
        /// Starts as true in the default constructor and is copied as-is.
        /// </summary>
        private bool textIsDefault;

        //Copy Data bit 4
        private eCheckState copyDataLogData;
        private string destinationDeviceName;
        /// <summary>
        /// Copy-data settings pair an enum mode with a fixed value and a device name, such as
        /// numberOfData with numberOfDataValue and numberOfDataDeviceName. Every device name in
        /// this group except triggerConditionDeviceName is validated with the last argument set to
        /// true.
        /// </summary>
        private eCopyStartingPoint copyStartingPointMode;
        private string specifyValueByDeviceName;
        private eCopyRangeValue numberOfData;
        private int numberOfDataValue;
        private string numberOfDataDeviceName;
        private eOrderData storedOrderOfData;
        /// <summary>
        /// Belongs to the copy-data group and is a separate field from samplingTime in the Bit 6
        /// group; both default to E_CHECKED.
        /// </summary>
        private eCheckState samplyingTime;//E_ON, E_OFF
        private eCheckState valueOfDevice;
        /// <summary>
        /// The start and end numbers below each default to 1, and each has its own device name that
        /// is validated as WORD_R_RW.
        /// </summary>
        private eCopyDataValue targetDataDataNo;
        private int targetDataStartNoValue;
        private string targetDataStartNoDeviceName;
        private int targetDataEndNoValue;
        private string targetDataEndNoDeviceName;
        private eCopyTriggerCondition copyTriggerConditionValue;
        private string triggerConditionDeviceName;

        //Bit 5
        private int time;
        /// <summary>
        /// Paired with clearLogDataDevice; that device is validated whatever this state holds.
        /// </summary>
        private eCheckState clearLogDataCheckState; //unchecked
        // Bit 6
        private eDataSize dataSizeTwo;
        private eCheckState header;
        private eCheckState label;
        private eCheckState samplingTime;
        private int words;

        //from new trans
        private eCheckState readingStatusCheckState; //unchecked
        private string readingStatusDeviceName;

        /// <summary>
        /// Not carried over by copying: the copy constructor sets it to false instead of reading
        /// the source, so every clone starts with it false.
        /// </summary>
        private bool isUpdateDataLogDisplay;
        //Bit 7
        private eCheckState displayOutputDataInWebPageEditorCheckState;

        //FTP
        //Bit 1

        private string storeFilePathOfCsvFileForBatch;
        private eCheckState storeFilePathOfCsvFileForBatchCheckState;

        // Bit 2
        private string storeFilePathOfCsvFileForRealTime;
        private eCheckState storeFilePathOfCsvFileForRealTimeCheckState;
        // End FTP

        public eCheckState DisplayOutputDataInWebPageEditorCheckState
        {
            get { return displayOutputDataInWebPageEditorCheckState; }
            set { displayOutputDataInWebPageEditorCheckState = value; }
        }

        /// <summary>
        /// Tags a device-name property; every string property carrying this tag appears in both
        /// GetCrossReferenceInformation and ValidateDeviceAddress.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string StoreFilePathOfCsvFileForBatch
        {
            get { return storeFilePathOfCsvFileForBatch; }
            set { storeFilePathOfCsvFileForBatch = value; }
        }
        public eCheckState StoreFilePathOfCsvFileForBatchCheckState
        {
            get { return storeFilePathOfCsvFileForBatchCheckState; }
            set { storeFilePathOfCsvFileForBatchCheckState = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string StoreFilePathOfCsvFileForRealTime
        {
            get { return storeFilePathOfCsvFileForRealTime; }
            set { storeFilePathOfCsvFileForRealTime = value; }
        }
        public eCheckState StoreFilePathOfCsvFileForRealTimeCheckState
        {
            get { return storeFilePathOfCsvFileForRealTimeCheckState; }
            set { storeFilePathOfCsvFileForRealTimeCheckState = value; }
        }

        public eCheckState ReadingStatusCheckState
        {
            get { return readingStatusCheckState; }
            set { readingStatusCheckState = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string ReadingStatusDeviceName
        {
            get { return readingStatusDeviceName; }
            set { readingStatusDeviceName = value; }
        }

        public int ChannelNo
        {
            get { return channelNo; }
            set { channelNo = value; }
        }
        /// <summary>
        /// Position of the channel in ChannelDataSettingCDC.ChannelDataArray (0 = first channel): the
        /// index of its records and its clear-log bit in the logging settings file.
        /// </summary>
        public int Id { get; set; }
        public eEnableStatus LogFunction
        {
            get { return logFunction; }
            set { logFunction = value; }
        }
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }
        /// <summary>
        /// Carries the same tag although it is an enum. In ValidateDeviceAddress its value decides
        /// whether DeviceName is checked as a bit device, as a word device, or not at all.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public eSamplingMethod SamplingMethod
        {
            get { return samplingMethod; }
            set { samplingMethod = value; }
        }

        public bool TextIsDefault
        {
            get { return textIsDefault; }
            set { textIsDefault = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }
        [WNVDeviceAttribute("Support Device")]
        public string MonitorNoOfStoredDataDeviceName
        {
            get { return monitorNoOfStoredDataDeviceName; }
            set { monitorNoOfStoredDataDeviceName = value; }
        }
        public eCheckState MonitorNoOfStoredData
        {
            get { return monitorNoOfStoredData; }
            set { monitorNoOfStoredData = value; }
        }
        public eCheckState ReportWhenNumberOfStoredData
        {
            get { return reportWhenNumberOfStoredData; }
            set { reportWhenNumberOfStoredData = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string ReportWhenNumberOfStoredDataDeviceName
        {
            get { return reportWhenNumberOfStoredDataDeviceName; }
            set { reportWhenNumberOfStoredDataDeviceName = value; }
        }
        public eCheckState MonitorSpaceUsed
        {
            get { return monitorSpaceUsed; }
            set { monitorSpaceUsed = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string MonitorSpaceUsedDeviceName
        {
            get { return monitorSpaceUsedDeviceName; }
            set { monitorSpaceUsedDeviceName = value; }
        }
        public eCheckState ReportWhenSpaceUsed
        {
            get { return reportWhenSpaceUsed; }
            set { reportWhenSpaceUsed = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string ReportWhenSpaceUsedDeviceName
        {
            get { return reportWhenSpaceUsedDeviceName; }
            set { reportWhenSpaceUsedDeviceName = value; }
        }
        public int ReportWhenNoOfStoredDataThreshold
        {
            get { return reportWhenNoOfStoredDataThreshold; }
            set { reportWhenNoOfStoredDataThreshold = value; }
        }
        public int ReportSpaceUsedThreshold
        {
            get { return reportSpaceUsedThreshold; }
            set { reportSpaceUsedThreshold = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string BatchTriggerDeviceName
        {
            get { return batchTriggerDeviceName; }
            set { batchTriggerDeviceName = value; }
        }
        /// <summary>
        /// Batch and RealTime are independent check states; both start unchecked.
        /// </summary>
        public eCheckState Batch
        {
            get { return batch; }
            set { batch = value; }
        }
        public eCheckState RealTime
        {
            get { return realTime; }
            set { realTime = value; }
        }
        public eCheckState CheckAddDeviceDataToFileNameBatch
        {
            get { return checkAddDeviceDataToFileNameBatch; }
            set { checkAddDeviceDataToFileNameBatch = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string FileNameDeviceBatch
        {
            get { return fileNameDeviceBatch; }
            set { fileNameDeviceBatch = value; }
        }
        public eCheckState CheckAddDeviceDataToFileNameRealTime
        {
            get { return checkAddDeviceDataToFileNameRealTime; }
            set { checkAddDeviceDataToFileNameRealTime = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string FileNameDevicerealTime
        {
            get { return fileNameDevicerealTime; }
            set { fileNameDevicerealTime = value; }
        }
        /// <summary>
        /// Plain file-name strings rather than devices: neither is listed for cross-reference or
        /// validated.
        /// </summary>
        public string BatchFileName
        {
            get { return batchFileName; }
            set { batchFileName = value; }
        }
        public string RealTimeFileName
        {
            get { return realTimeFileName; }
            set { realTimeFileName = value; }
        }
        /// <summary>
        /// Starts at 0 and is copied; nothing in this class derives it from the advanced ranges.
        /// </summary>
        public int Words
        {
            get { return words; }
            set { words = value; }
        }
        public int Data_channelNo
        {
            get { return data_channelNo; }
            set { data_channelNo = value; }
        }
        public eCheckState UseTextManager
        {
            get { return useTextManager; }
            set { useTextManager = value; }
        }
        public string TitleString
        {
            get { return titleString; }
            set { titleString = value; }
        }
        public ulong TitleTextID
        {
            get { return titleTextID; }
            set { titleTextID = value; }
        }

        /// <summary>
        /// Tagged with List Struct and WORD_R_RW, yet ValidateDeviceAddress still picks BIT_R_RW or
        /// WORD_R_RW for each entry from its Datatype.
        /// </summary>
        [WNVDeviceAttribute("List Struct", "WORD_R_RW")]
        public List<Advanced_Channel_Range> AdvancedChannelSettingArray
        {
            get { return advancedChannelSettingArray; }
            set { advancedChannelSettingArray = value; }
        }

        #region Copy Data
        public eCheckState CopyDataLogData
        {
            get { return copyDataLogData; }
            set { copyDataLogData = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string DestinationDeviceName
        {
            get { return destinationDeviceName; }
            set { destinationDeviceName = value; }
        }
        public eCopyStartingPoint CopyStartingPointMode
        {
            get { return copyStartingPointMode; }
            set { copyStartingPointMode = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string SpecifyValueByDeviceName
        {
            get { return specifyValueByDeviceName; }
            set { specifyValueByDeviceName = value; }
        }
        public eCopyRangeValue NumberOfData
        {
            get { return numberOfData; }
            set { numberOfData = value; }
        }

        public eOrderData StoredOrderOfData
        {
            get { return storedOrderOfData; }
            set { storedOrderOfData = value; }
        }

        public eCheckState SamplyingTime
        {
            get { return samplyingTime; }
            set { samplyingTime = value; }
        }
        public eCheckState ValueOfDevice
        {
            get { return valueOfDevice; }
            set { valueOfDevice = value; }
        }
        public eCopyDataValue TargetDataDataNo
        {
            get { return targetDataDataNo; }
            set { targetDataDataNo = value; }
        }

        public eCopyTriggerCondition CopyTriggerConditionValue
        {
            get { return copyTriggerConditionValue; }
            set { copyTriggerConditionValue = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string TriggerConditionDeviceName
        {
            get { return triggerConditionDeviceName; }
            set { triggerConditionDeviceName = value; }
        }

        public int NumberOfDataValue
        {
            get { return numberOfDataValue; }
            set { numberOfDataValue = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string NumberOfDataDeviceName
        {
            get { return numberOfDataDeviceName; }
            set { numberOfDataDeviceName = value; }
        }
        public int TargetDataStartNoValue
        {
            get { return targetDataStartNoValue; }
            set { targetDataStartNoValue = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string TargetDataStartNoDeviceName
        {
            get { return targetDataStartNoDeviceName; }
            set { targetDataStartNoDeviceName = value; }
        }
        public int TargetDataEndNoValue
        {
            get { return targetDataEndNoValue; }
            set { targetDataEndNoValue = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string TargetDataEndNoDeviceName
        {
            get { return targetDataEndNoDeviceName; }
            set { targetDataEndNoDeviceName = value; }
        }
        #endregion
        /// <summary>
        /// Starts at 0; this class enforces no unit or range on it.
        /// </summary>
        public int Time
        {
            get { return time; }
            set { time = value; }
        }
        public eCheckState ClearLogDataCheckState
        {
            get { return clearLogDataCheckState; }
            set { clearLogDataCheckState = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string ClearLogDataDevice
        {
            get { return clearLogDataDevice; }
            set { clearLogDataDevice = value; }
        }


        //Bit 6
        public eDataSize DataSizeTwo
        {
            get { return dataSizeTwo; }
            set { dataSizeTwo = value; }
        }
        public eCheckState Header
        {
            get { return header; }
            set { header = value; }
        }
        public eCheckState Label
        {
            get { return label; }
            set { label = value; }
        }
        public eCheckState SamplingTime
        {
            get { return samplingTime; }
            set { samplingTime = value; }
        }


        public bool IsUpdateDataLogDisplay
        {
            get { return isUpdateDataLogDisplay; }
            set { isUpdateDataLogDisplay = value; }
        }
        /// <summary>
        ///defalut constructor 
        /// </summary>
        public ChannelDataCDC()
        {
            //BIT0
            ChannelNo = 0;
            // Logging starts disabled and sampling starts at E_FIXED_PERIOD, which is neither
            // event case in ValidateDeviceAddress, so DeviceName goes unchecked until the method
            // changes.
            LogFunction = eEnableStatus.E_DISABLE;
            channelName = string.Empty;
            SamplingMethod = eSamplingMethod.E_FIXED_PERIOD;
            DeviceName = string.Empty;
            MonitorNoOfStoredDataDeviceName = string.Empty;
            BatchTriggerDeviceName = string.Empty;
            Batch = eCheckState.E_UNCHECKED;
            RealTime = eCheckState.E_UNCHECKED;
            //BIT1
            time = 0;
            batchFileName = string.Empty;
            realTimeFileName = string.Empty;
            textIsDefault = true;
            monitorNoOfStoredData = eCheckState.E_UNCHECKED;
            //BIT2
            words = 0;
            useTextManager = eCheckState.E_UNCHECKED;
            CheckAddDeviceDataToFileNameBatch = eCheckState.E_UNCHECKED;
            fileNameDeviceBatch = string.Empty;
            CheckAddDeviceDataToFileNameRealTime = eCheckState.E_UNCHECKED;
            FileNameDevicerealTime = string.Empty;


            // A fresh empty list, so the loops in GetCrossReferenceInformation and
            // ValidateDeviceAddress run zero times on a new channel.
            advancedChannelSettingArray = new List<Advanced_Channel_Range>();

            ReportWhenNumberOfStoredData = eCheckState.E_UNCHECKED;
            MonitorSpaceUsed = eCheckState.E_UNCHECKED;
            ReportWhenSpaceUsed = eCheckState.E_UNCHECKED;
            ReportWhenNoOfStoredDataThreshold = 1;
            ReportSpaceUsedThreshold = 0;

            ReportWhenNumberOfStoredDataDeviceName = string.Empty;
            monitorSpaceUsedDeviceName = string.Empty;
            reportWhenSpaceUsedDeviceName = string.Empty;
            //Copy Data
            CopyDataLogData = eCheckState.E_UNCHECKED;
            DestinationDeviceName = string.Empty;
            // Copy-data defaults: start from E_LATEST_POINT, order E_ORDER_NEW_DATA, count taken
            // by E_COPY_RANGE_VALUE, trigger E_TRIGER_ALWAYS, with sampling time and device value
            // both checked.
            CopyStartingPointMode = eCopyStartingPoint.E_LATEST_POINT;
            SpecifyValueByDeviceName = string.Empty;
            NumberOfData = eCopyRangeValue.E_COPY_RANGE_VALUE;
            StoredOrderOfData = eOrderData.E_ORDER_NEW_DATA;
            SamplyingTime = eCheckState.E_CHECKED;//E_ON, E_OFF
            ValueOfDevice = eCheckState.E_CHECKED;
            TargetDataDataNo = eCopyDataValue.E_COPY_DATA_VALUE;
            CopyTriggerConditionValue = eCopyTriggerCondition.E_TRIGER_ALWAYS;
            TriggerConditionDeviceName = string.Empty;
            TitleTextID = 0;
            // The fixed count defaults to 5, and the start and end numbers both default to 1, so
            // they are equal on a new channel.
            NumberOfDataValue = 5;
            NumberOfDataDeviceName = string.Empty;
            TargetDataStartNoValue = 1;
            TargetDataStartNoDeviceName = string.Empty;
            TargetDataEndNoValue = 1;
            TargetDataEndNoDeviceName = string.Empty;
            // Fetched by key from the global XMLResourceManager, so the default title is that
            // resource's text at construction time, and the resource manager must be usable
            // whenever a channel is created this way.
            TitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SAMPLING_DATA_AND_TIME");
            //BIT3
            ClearLogDataCheckState = eCheckState.E_UNCHECKED;

            ClearLogDataDevice = string.Empty;

            // Header, label and sampling time start checked, unlike most other check states here,
            // which start unchecked.
            header = eCheckState.E_CHECKED;
            label = eCheckState.E_CHECKED;
            samplingTime = eCheckState.E_CHECKED;
            readingStatusCheckState = eCheckState.E_UNCHECKED;
            readingStatusDeviceName = string.Empty;
            IsUpdateDataLogDisplay = false;

            //Bit 7
            displayOutputDataInWebPageEditorCheckState = eCheckState.E_UNCHECKED;

            //FTP
            //Bit 1
            storeFilePathOfCsvFileForBatch = string.Empty;
            storeFilePathOfCsvFileForBatchCheckState = eCheckState.E_UNCHECKED;

            // Bit 2
            storeFilePathOfCsvFileForRealTime = string.Empty;
            storeFilePathOfCsvFileForRealTimeCheckState = eCheckState.E_UNCHECKED;
            // End FTP
        }

        /// <summary>
        /// Runs the base copy constructor first, then copies every field of this class from the
        /// source except isUpdateDataLogDisplay. The source must not be null, because its members
        /// are read directly.
        /// </summary>
        public ChannelDataCDC(ChannelDataCDC _channelDataCDC)
            : base(_channelDataCDC)
        {
            //Bit 0
            this.ChannelNo = _channelDataCDC.ChannelNo;
            // Id is copied too, so a clone reports the same array position as its source.
            this.Id = _channelDataCDC.Id;
            this.LogFunction = _channelDataCDC.LogFunction;
            this.channelName = _channelDataCDC.ChannelName;
            this.SamplingMethod = _channelDataCDC.SamplingMethod;
            this.DataSizeTwo = _channelDataCDC.DataSizeTwo;
            this.DeviceName = _channelDataCDC.DeviceName;
            this.MonitorNoOfStoredDataDeviceName = _channelDataCDC.MonitorNoOfStoredDataDeviceName;
            this.BatchTriggerDeviceName = _channelDataCDC.BatchTriggerDeviceName;
            this.TextIsDefault = _channelDataCDC.TextIsDefault;
            this.Batch = _channelDataCDC.Batch;
            this.RealTime = _channelDataCDC.RealTime;
            this.MonitorNoOfStoredData = _channelDataCDC.MonitorNoOfStoredData;
            //BIT 1
            this.Words = _channelDataCDC.Words;
            this.Data_channelNo = _channelDataCDC.Data_channelNo;
            this.UseTextManager = _channelDataCDC.UseTextManager;
            this.CheckAddDeviceDataToFileNameBatch = _channelDataCDC.CheckAddDeviceDataToFileNameBatch;
            this.FileNameDeviceBatch = _channelDataCDC.FileNameDeviceBatch;
            this.CheckAddDeviceDataToFileNameRealTime = _channelDataCDC.CheckAddDeviceDataToFileNameRealTime;
            this.FileNameDevicerealTime = _channelDataCDC.FileNameDevicerealTime;


            // Builds a new list instead of sharing the source's, so adding or removing ranges on
            // the copy leaves the source's list untouched; a null source list yields an empty
            // list.
            this.AdvancedChannelSettingArray = new List<Advanced_Channel_Range>();
            if (_channelDataCDC.AdvancedChannelSettingArray != null)
            {
                // Presizing to the source's capacity means the Add calls below never need to grow
                // the list, since Count never exceeds Capacity.
                this.AdvancedChannelSettingArray.Capacity = _channelDataCDC.AdvancedChannelSettingArray.Capacity;
                for (int i = 0; i < _channelDataCDC.AdvancedChannelSettingArray.Count; ++i)
                {
                    // Each entry is built by the Advanced_Channel_Range constructor that takes the
                    // source entry, so the copy holds new range objects in the same order.
                    Advanced_Channel_Range _advanced_Channel_Range = new Advanced_Channel_Range(_channelDataCDC.AdvancedChannelSettingArray[i]);
                    this.AdvancedChannelSettingArray.Add(_advanced_Channel_Range);
                }
            }


            //BIT2
            this.ReportWhenNumberOfStoredData = _channelDataCDC.ReportWhenNumberOfStoredData;
            this.MonitorSpaceUsed = _channelDataCDC.MonitorSpaceUsed;
            this.ReportWhenSpaceUsed = _channelDataCDC.ReportWhenSpaceUsed;
            this.ReportWhenNoOfStoredDataThreshold = _channelDataCDC.ReportWhenNoOfStoredDataThreshold;
            this.ReportSpaceUsedThreshold = _channelDataCDC.ReportSpaceUsedThreshold;

            this.ReportWhenNumberOfStoredDataDeviceName = _channelDataCDC.ReportWhenNumberOfStoredDataDeviceName;
            this.MonitorSpaceUsedDeviceName = _channelDataCDC.MonitorSpaceUsedDeviceName;
            this.ReportWhenSpaceUsedDeviceName = _channelDataCDC.ReportWhenSpaceUsedDeviceName;
            //Copy Data
            this.CopyDataLogData = _channelDataCDC.CopyDataLogData;
            this.DestinationDeviceName = _channelDataCDC.DestinationDeviceName;
            this.CopyStartingPointMode = _channelDataCDC.CopyStartingPointMode;
            this.SpecifyValueByDeviceName = _channelDataCDC.SpecifyValueByDeviceName;
            this.NumberOfData = _channelDataCDC.NumberOfData;
            this.StoredOrderOfData = _channelDataCDC.StoredOrderOfData;
            this.SamplyingTime = _channelDataCDC.SamplyingTime;//E_ON, E_OFF
            this.ValueOfDevice = _channelDataCDC.ValueOfDevice;
            this.TargetDataDataNo = _channelDataCDC.TargetDataDataNo;
            this.CopyTriggerConditionValue = _channelDataCDC.CopyTriggerConditionValue;
            this.TriggerConditionDeviceName = _channelDataCDC.TriggerConditionDeviceName;
            this.titleTextID = _channelDataCDC.titleTextID;
            this.NumberOfDataValue = _channelDataCDC.NumberOfDataValue;
            this.NumberOfDataDeviceName = _channelDataCDC.NumberOfDataDeviceName;
            this.TargetDataStartNoValue = _channelDataCDC.TargetDataStartNoValue;
            this.TargetDataStartNoDeviceName = _channelDataCDC.TargetDataStartNoDeviceName;
            this.TargetDataEndNoValue = _channelDataCDC.TargetDataEndNoValue;
            this.TargetDataEndNoDeviceName = _channelDataCDC.TargetDataEndNoDeviceName;
            this.TitleString = _channelDataCDC.TitleString;
            this.TitleTextID = _channelDataCDC.TitleTextID;
            //BIT 3 
            this.BatchFileName = _channelDataCDC.BatchFileName;
            this.RealTimeFileName = _channelDataCDC.RealTimeFileName;
            this.Time = _channelDataCDC.Time;
            this.ClearLogDataCheckState = _channelDataCDC.ClearLogDataCheckState;
            this.ClearLogDataDevice = _channelDataCDC.ClearLogDataDevice;


            //BIT 4
            this.header = _channelDataCDC.header;
            this.label = _channelDataCDC.label;
            this.samplingTime = _channelDataCDC.samplingTime;
            this.ReadingStatusCheckState = _channelDataCDC.readingStatusCheckState;
            this.ReadingStatusDeviceName = _channelDataCDC.readingStatusDeviceName;
            IsUpdateDataLogDisplay = false;
            //Bit 7
            this.displayOutputDataInWebPageEditorCheckState = _channelDataCDC.DisplayOutputDataInWebPageEditorCheckState;

            //FTP
            //Bit 1
            this.storeFilePathOfCsvFileForBatch = _channelDataCDC.storeFilePathOfCsvFileForBatch;
            this.storeFilePathOfCsvFileForBatchCheckState = _channelDataCDC.StoreFilePathOfCsvFileForBatchCheckState;

            // Bit 2
            this.storeFilePathOfCsvFileForRealTime = _channelDataCDC.storeFilePathOfCsvFileForRealTime;
            this.storeFilePathOfCsvFileForRealTimeCheckState = _channelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState;
            // End FTP
        }

        /// <summary>
        /// Delegates to the copy constructor, so a clone gets its own range list and has
        /// IsUpdateDataLogDisplay set to false.
        /// </summary>
        public override object Clone()
        {
            return new ChannelDataCDC(this);
        }

        /// <summary>
        /// Builds the cross-reference list from the base entries, then each advanced range's
        /// TopDeviceAddressName in list order, then 18 fixed device names ending with the two FTP
        /// store paths. Nothing is filtered, so empty names and duplicates go in as they are; for
        /// example, a default channel with no ranges adds 18 entries after the base ones.
        /// </summary>
        public List<String> GetCrossReferenceInformation()
        {
            List<String> _deviceList = new List<String>();
            _deviceList = base.GetCrossReferenceInformation();
            for (int i = 0; i < this.advancedChannelSettingArray.Count; i++)
            {
                _deviceList.Add(this.advancedChannelSettingArray[i].TopDeviceAddressName);
            }

            _deviceList.Add(this.DeviceName);
            _deviceList.Add(this.MonitorNoOfStoredDataDeviceName);
            _deviceList.Add(this.ReportWhenNumberOfStoredDataDeviceName);
            _deviceList.Add(this.MonitorSpaceUsedDeviceName);
            _deviceList.Add(this.ReportWhenSpaceUsedDeviceName);
            _deviceList.Add(this.BatchTriggerDeviceName);
            _deviceList.Add(this.DestinationDeviceName);
            _deviceList.Add(this.TriggerConditionDeviceName);
            _deviceList.Add(this.NumberOfDataDeviceName);
            _deviceList.Add(this.TargetDataStartNoDeviceName);
            _deviceList.Add(this.TargetDataEndNoDeviceName);
            _deviceList.Add(this.FileNameDevicerealTime);
            _deviceList.Add(this.FileNameDeviceBatch);
            _deviceList.Add(this.SpecifyValueByDeviceName);
            _deviceList.Add(this.ClearLogDataDevice);
            _deviceList.Add(this.ReadingStatusDeviceName);

            //FTP
            _deviceList.Add(this.StoreFilePathOfCsvFileForBatch);
            _deviceList.Add(this.StoreFilePathOfCsvFileForRealTime);
            //End FTP
            return _deviceList;
        }

        /// <summary>
        /// Checks the base fields first, then each advanced range, then the channel's own device
        /// fields. Fields are passed by ref, so Helper.CheckAndRemoveDeviceAddress can replace
        /// their values in place; the string argument names the access type expected, such as
        /// BIT_R_RW or WORD_RW.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            for (int i = 0; i < advancedChannelSettingArray.Count; i++)
            {
                // A property cannot be passed by ref, so the name is copied to a local, checked,
                // and written back at the end of the loop body; without the write-back, any change
                // the helper made would be lost.
                string tempDeviceName = advancedChannelSettingArray[i].TopDeviceAddressName;
                // Bit-typed ranges are checked as BIT_R_RW and every other data type as WORD_R_RW;
                // for example, a list with one bit range and then one word range makes two calls,
                // first with BIT_R_RW and then with WORD_R_RW.
                if (advancedChannelSettingArray[i].Datatype == eDataType.E_DT_BIT)
                {
                    Helper.CheckAndRemoveDeviceAddress(ref tempDeviceName, "BIT_R_RW", validateInfo, false);
                }
                else
                {
                    Helper.CheckAndRemoveDeviceAddress(ref tempDeviceName, "WORD_R_RW", validateInfo, false);
                }
                advancedChannelSettingArray[i].TopDeviceAddressName = tempDeviceName;
            }

            // DeviceName is checked only for event sampling, as a bit device for E_EVENT_BIT and
            // as a word device for E_EVENT_WORD; any other method, such as the default
            // E_FIXED_PERIOD, leaves it as it is.
            if (this.samplingMethod == eSamplingMethod.E_EVENT_BIT)
            {
                Helper.CheckAndRemoveDeviceAddress(ref this.deviceName, "BIT_R_RW", validateInfo, false);
            }
            else if (this.samplingMethod == eSamplingMethod.E_EVENT_WORD)
            {
                Helper.CheckAndRemoveDeviceAddress(ref this.deviceName, "WORD_R_RW", validateInfo, false);
            }

            // From here on, each device name is checked unconditionally, whatever its companion
            // check state, so a name left in a disabled option is still validated.
            Helper.CheckAndRemoveDeviceAddress(ref this.monitorNoOfStoredDataDeviceName, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.reportWhenNumberOfStoredDataDeviceName, "BIT_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.monitorSpaceUsedDeviceName, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.reportWhenSpaceUsedDeviceName, "BIT_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.clearLogDataDevice, "BIT_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.batchTriggerDeviceName, "BIT_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.fileNameDeviceBatch, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.fileNameDevicerealTime, "WORD_R_RW", validateInfo, false);

            // Only these calls for the destination, count, start, end and specify-value devices of
            // the copy-data group pass true as the last argument; every other call passes false.
            Helper.CheckAndRemoveDeviceAddress(ref this.destinationDeviceName, "WORD_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.numberOfDataDeviceName, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.triggerConditionDeviceName, "BIT_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.targetDataStartNoDeviceName, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.targetDataEndNoDeviceName, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.specifyValueByDeviceName, "WORD_R_RW", validateInfo, true);

            // The reading-status and CSV store-path devices are checked as WORD_RW rather than the
            // WORD_R_RW used for the file-name devices above.
            Helper.CheckAndRemoveDeviceAddress(ref this.readingStatusDeviceName, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.storeFilePathOfCsvFileForBatch, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.storeFilePathOfCsvFileForRealTime, "WORD_RW", validateInfo, false);
        }
    }

}
