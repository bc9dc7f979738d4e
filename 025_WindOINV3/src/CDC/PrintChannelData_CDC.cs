/*
 * Two plain data holders for channel data. PrintChannelDataCDC carries one channel's settings,
 * most of them twice: once as a raw value (an enum or int) and once as a ready-made string.
 * PrintChannelDataSettingCDC carries heading labels, a mode, a list of those channel objects and a
 * message string. Neither class computes anything, since every property only reads or writes its
 * backing field, so whoever fills them decides whether raw values and strings agree. Each list has
 * a separate count field that is never derived from it, and the constructors leave strings empty,
 * lists null and enums at invalid or not-set markers.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.Global;
namespace WindOINV3.CDC
{
    /// <summary>
    /// Print Channel Data Settings
    /// </summary>
    public class PrintChannelDataCDC : PrintCommonLogCDC
    {
        /// <summary>
        /// Channel number, 0 after construction; the class gives 0 no special meaning.
        /// </summary>
        private int channelNo;

        public int ChannelNo
        {
            get { return channelNo; }
            set { channelNo = value; }
        }

        /// <summary>
        /// Starts at the invalid marker, so an object that was never filled can be told apart from
        /// one whose status was set.
        /// </summary>
        private eEnableStatus logFunction;

        public eEnableStatus LogFunction
        {
            get { return logFunction; }
            set { logFunction = value; }
        }

        private string channelName;

        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }

        /// <summary>
        /// Raw sampling method. SamplingMethodDisplay holds its text form, and nothing here
        /// converts one into the other, so a filler must set both.
        /// </summary>
        private eSamplingMethod samplingMethod;

        public eSamplingMethod SamplingMethod
        {
            get { return samplingMethod; }
            set { samplingMethod = value; }
        }

        private string samplingMethodDisplay;

        public string SamplingMethodDisplay
        {
            get { return samplingMethodDisplay; }
            set { samplingMethodDisplay = value; }
        }

        /// <summary>
        /// Unlike the other enum fields, this one starts at a real member, DataSize16, not an
        /// invalid marker. An unfilled object therefore cannot be told from one set to DataSize16
        /// by this field alone.
        /// </summary>
        private eDataSize dataSizeTwo;

        public eDataSize DataSizeTwo
        {
            get { return dataSizeTwo; }
            set { dataSizeTwo = value; }
        }

        private string dataSizeDisplay;

        public string DataSizeDisplay
        {
            get { return dataSizeDisplay; }
            set { dataSizeDisplay = value; }
        }

        /// <summary>
        /// TimeDisplay and Time are independent fields, so setting Time leaves TimeDisplay as it
        /// was.
        /// </summary>
        private string timeDisplay;

        public string TimeDisplay
        {
            get { return timeDisplay; }
            set { timeDisplay = value; }
        }

        private int time;

        public int Time
        {
            get { return time; }
            set { time = value; }
        }

        private string deviceName;

        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        private string deviceNameDisplay;

        public string DeviceNameDisplay
        {
            get { return deviceNameDisplay; }
            set { deviceNameDisplay = value; }
        }

        /// <summary>
        /// Starts at E_INVALID_CHECK rather than at a checked or unchecked value. The device name
        /// and display string that follow are separate fields and are not updated from it.
        /// </summary>
        private eCheckState monitorNoOfStoredData;

        public eCheckState MonitorNoOfStoredData
        {
            get { return monitorNoOfStoredData; }
            set { monitorNoOfStoredData = value; }
        }

        private string monitorNoOfStoredDataDeviceName;

        public string MonitorNoOfStoredDataDeviceName
        {
            get { return monitorNoOfStoredDataDeviceName; }
            set { monitorNoOfStoredDataDeviceName = value; }
        }

        private string monitorDisplay;

        public string MonitorDisplay
        {
            get { return monitorDisplay; }
            set { monitorDisplay = value; }
        }

        private string batchTriggerDeviceName;

        public string BatchTriggerDeviceName
        {
            get { return batchTriggerDeviceName; }
            set { batchTriggerDeviceName = value; }
        }

        private string batchDisplay;

        public string BatchDisplay
        {
            get { return batchDisplay; }
            set { batchDisplay = value; }
        }

        private string realTimeDisplay;

        public string RealTimeDisplay
        {
            get { return realTimeDisplay; }
            set { realTimeDisplay = value; }
        }

        /// <summary>
        /// Plain int, 0 by default; no range is enforced here.
        /// </summary>
        private int words;

        public int Words
        {
            get { return words; }
            set { words = value; }
        }

        /// <summary>
        /// Null until a caller assigns a list, so any reader must check for null before iterating.
        /// The getter returns the list object itself, so changes made through it change this
        /// object's contents.
        /// </summary>
        private List<PrintAdvancedChannelRangeCDC> advancedChannelSettingArray;

        public List<PrintAdvancedChannelRangeCDC> AdvancedChannelSettingArray
        {
            get { return advancedChannelSettingArray; }
            set { advancedChannelSettingArray = value; }
        }

        /// <summary>
        /// Kept apart from the list. A list of 3 items assigned to AdvancedChannelSettingArray
        /// still leaves this at 0 until it is set to 3 as well.
        /// </summary>
        private int advancedChannelSettingArrayCount;

        public int AdvancedChannelSettingArrayCount
        {
            get { return advancedChannelSettingArrayCount; }
            set { advancedChannelSettingArrayCount = value; }
        }

        /// <summary>
        /// Three label strings that live on each channel object, while PrintChannelDataSettingCDC
        /// holds most other label text.
        /// </summary>
        private string fixedPeriodLabel;

        public string FixedPeriodLabel
        {
            get { return fixedPeriodLabel; }
            set { fixedPeriodLabel = value; }
        }

        private string bitLabel;

        public string BitLabel
        {
            get { return bitLabel; }
            set { bitLabel = value; }
        }

        private string wordLabel;

        public string WordLabel
        {
            get { return wordLabel; }
            set { wordLabel = value; }
        }

        #region Constructor

        /// <summary>
        /// Gives every field a defined value, so every string starts empty rather than null.
        /// Numbers start at 0, enums at their invalid markers except DataSizeTwo, and the
        /// advanced-settings list starts null.
        /// </summary>
        public PrintChannelDataCDC()
        {
            this.channelNo = 0;
            this.logFunction = eEnableStatus.E_INVALID_ENABLESTATUS;
            this.channelName = string.Empty;
            this.samplingMethod = eSamplingMethod.E_INVALID_SAMPLING_METHOD;
            this.samplingMethodDisplay = string.Empty;
            this.dataSizeTwo = eDataSize.DataSize16;
            this.dataSizeDisplay = string.Empty;
            this.timeDisplay = string.Empty;
            this.time = 0;
            this.deviceName = string.Empty;
            this.deviceNameDisplay = string.Empty;
            this.monitorNoOfStoredData = eCheckState.E_INVALID_CHECK;
            this.monitorNoOfStoredDataDeviceName = string.Empty;
            this.monitorDisplay = string.Empty;
            this.batchTriggerDeviceName = string.Empty;
            this.batchDisplay = string.Empty;
            this.realTimeDisplay = string.Empty;
            this.words = 0;
            this.advancedChannelSettingArray = null;
            this.advancedChannelSettingArrayCount = 0;
            // Goes through the FixedPeriodLabel property instead of the field; the setter only
            // assigns, so the effect matches the other lines.
            this.FixedPeriodLabel = string.Empty;
            this.bitLabel = string.Empty;
            this.wordLabel = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Holds heading label strings, a mode and the channel rows. Unlike PrintChannelDataCDC, it
    /// does not inherit PrintCommonLogCDC.
    /// </summary>
    public class PrintChannelDataSettingCDC
    {
        /// <summary>
        /// Starts at E_MODE_NOT_SET; nothing in this class reads it.
        /// </summary>
        private eCurrentMode dataLogSettingMode;

        public eCurrentMode DataLogSettingMode
        {
            get { return dataLogSettingMode; }
            set { dataLogSettingMode = value; }
        }

        private string titleLabel;

        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        private string channelNoLabel;

        public string ChannelNoLabel
        {
            get { return channelNoLabel; }
            set { channelNoLabel = value; }
        }

        private string channelNameLabel;

        public string ChannelNameLabel
        {
            get { return channelNameLabel; }
            set { channelNameLabel = value; }
        }

        private string samplingMethodLabel;

        public string SamplingMethodLabel
        {
            get { return samplingMethodLabel; }
            set { samplingMethodLabel = value; }
        }

        private string dataSizeTwoLabel;

        public string DataSizeTwoLabel
        {
            get { return dataSizeTwoLabel; }
            set { dataSizeTwoLabel = value; }
        }

        private string timeLabel;

        public string TimeLabel
        {
            get { return timeLabel; }
            set { timeLabel = value; }
        }

        private string monitorLabel;

        public string MonitorLabel
        {
            get { return monitorLabel; }
            set { monitorLabel = value; }
        }

        private string batchLabel;

        public string BatchLabel
        {
            get { return batchLabel; }
            set { batchLabel = value; }
        }

        private string realTimeLabel;

        public string RealTimeLabel
        {
            get { return realTimeLabel; }
            set { realTimeLabel = value; }
        }

        private string wordsLabel;

        public string WordsLabel
        {
            get { return wordsLabel; }
            set { wordsLabel = value; }
        }

        /// <summary>
        /// The Detail-prefixed labels are kept apart from ChannelNoLabel and the others above, so
        /// each must be filled on its own even where two hold the same text.
        /// </summary>
        private string detailChannelNoLabel;

        public string DetailChannelNoLabel
        {
            get { return detailChannelNoLabel; }
            set { detailChannelNoLabel = value; }
        }

        private string detailChannelNameLabel;

        public string DetailChannelNameLabel
        {
            get { return detailChannelNameLabel; }
            set { detailChannelNameLabel = value; }
        }

        private string detailSamplingMethodLabel;

        public string DetailSamplingMethodLabel
        {
            get { return detailSamplingMethodLabel; }
            set { detailSamplingMethodLabel = value; }
        }

        private string detailTimeLabel;

        public string DetailTimeLabel
        {
            get { return detailTimeLabel; }
            set { detailTimeLabel = value; }
        }

        private string detailSecondLabel;

        public string DetailSecondLabel
        {
            get { return detailSecondLabel; }
            set { detailSecondLabel = value; }
        }

        private string detailDataSizeLabel;

        public string DetailDataSizeLabel
        {
            get { return detailDataSizeLabel; }
            set { detailDataSizeLabel = value; }
        }

        private string detailDeviceAddressLabel;

        public string DetailDeviceAddressLabel
        {
            get { return detailDeviceAddressLabel; }
            set { detailDeviceAddressLabel = value; }
        }

        private string dataNumberLabel;

        public string DataNumberLabel
        {
            get { return dataNumberLabel; }
            set { dataNumberLabel = value; }
        }

        private string dataLabel;

        public string DataLabel
        {
            get { return dataLabel; }
            set { dataLabel = value; }
        }

        private string dataTopDeviceAddressLabel;

        public string DataTopDeviceAddressLabel
        {
            get { return dataTopDeviceAddressLabel; }
            set { dataTopDeviceAddressLabel = value; }
        }

        private string dataTypeLabel;

        public string DataTypeLabel
        {
            get { return dataTypeLabel; }
            set { dataTypeLabel = value; }
        }

        /// <summary>
        /// Null after construction, so an unfilled object reads as null, not as an empty list, and
        /// readers must test for null first.
        /// </summary>
        private List<PrintChannelDataCDC> channelDataArray;

        public List<PrintChannelDataCDC> ChannelDataArray
        {
            get { return channelDataArray; }
            set { channelDataArray = value; }
        }

        /// <summary>
        /// Not derived from ChannelDataArray. For a list of 5 rows, this reads 0 until it is set to
        /// 5 too.
        /// </summary>
        private int channelDataArrayCount;

        public int ChannelDataArrayCount
        {
            get { return channelDataArrayCount; }
            set { channelDataArrayCount = value; }
        }

        /// <summary>
        /// Message string named for the no-data case; this class has no logic that chooses between
        /// it and the rows.
        /// </summary>
        private string noDataMsg;

        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        #region Constructor

        /// <summary>
        /// Sets every label and NoDataMsg to empty, the mode to not set, and the row list to null
        /// with a count of 0.
        /// </summary>
        public PrintChannelDataSettingCDC()
        {
            this.dataLogSettingMode = eCurrentMode.E_MODE_NOT_SET;
            this.titleLabel = string.Empty;
            this.channelNoLabel = string.Empty;
            this.channelNameLabel = string.Empty;
            this.samplingMethodLabel = string.Empty;
            this.dataSizeTwoLabel = string.Empty;
            this.timeLabel = string.Empty;
            this.monitorLabel = string.Empty;
            this.batchLabel = string.Empty;
            this.realTimeLabel = string.Empty;
            this.wordsLabel = string.Empty;
            this.detailChannelNoLabel = string.Empty;
            this.detailChannelNameLabel = string.Empty;
            this.detailSamplingMethodLabel = string.Empty;
            this.detailTimeLabel = string.Empty;
            this.detailSecondLabel = string.Empty;
            this.detailDataSizeLabel = string.Empty;
            this.detailDeviceAddressLabel = string.Empty;
            this.dataNumberLabel = string.Empty;
            this.dataLabel = string.Empty;
            this.dataTopDeviceAddressLabel = string.Empty;
            this.dataTypeLabel = string.Empty;
            this.channelDataArray = null;
            this.channelDataArrayCount = 0;
            this.noDataMsg = string.Empty;
        }

        #endregion
    }
}
