using System;
using System.Collections.Generic;
using WindOINV3.Common.CommonMemberClasses;
using WindLDR.Globals.ResourceManagement;
using ProgramColor = System.Drawing.Color;

namespace WindOINV3.CDC
{
    /// <summary>
    /// class holds the list of device and data type classover
    /// </summary>
    public class DeviceDataTypeCDCForDataSetting
    {
        /// <summary>
        /// Plain holder for a data type choice and its bounds. Nothing here keeps MinValue at or
        /// below MaxValue.
        /// </summary>
        public string DisplayText { set; get; }
        public int MaxValue { set; get; }
        public int MinValue { set; get; }
        public eDataType DataType { get; set; }
    }
    /// <summary>
    /// Data logging setting class
    /// </summary>
    public class ChannelDataSettingCDC : BaseCDC
    {
        /// <summary>
        /// The lists below run in parallel, one slot per channel, and are sized from maxChannels by
        /// the sizing constructor.
        /// </summary>
        private int maxChannels; //Hold maximum no of channels
        private List<ChannelDataCDC> channelDataArray; //Hold channel data array
        private short storedLogDataForAlarm = 0; //Hold alarm setting for stored log data
        private List<string> rangeSourceDeviceArray; //Hold range source device array
        private List<string> triggerDeviceArray;//Hold trigger for log device array
        private List<string> monitorLoggingDataDeviceArray; //Hold monitor logging device array
        private List<string> specifiedValueArray; //Hold specified value anabled setting
        private List<string> usedSpaceCapacityArray; //Hold used space capacity array
        private List<string> checkThreshHoldLimitArray; //hold check threshold limit array
        private int backupCheck = 0;//Backup method  
        private eCheckState clearLogDataCheck; //Clear log data check
        private string clearLogDataDeviceName; //Clear log data device name
        private eCurrentMode currentMode; //Mode where currently it is pointing

        /// <summary>
        /// Hold this sampling method is updated or not
        /// </summary>
        private int indexNo;
        /// <summary>
        /// The sizing constructor assigns this default again. The parameterless one relies on this
        /// initializer.
        /// </summary>
        private DataLogSamplingMethod samplingMethod = DataLogSamplingMethod.rbnAlwaysCheckDevice;

        /// <summary>
        /// For 5.2 enhancement, sampling method group type.
        /// default is continuous sampling method
        /// </summary>
        public DataLogSamplingMethod SamplingMethod
        {
            get { return samplingMethod; }
            set { samplingMethod = value; }
        }

        /// <summary>
        /// Maximum no of channel get/set
        /// </summary>
        public int MaxChannels
        {
            get { return maxChannels; }
            set { maxChannels = value; }
        }

        /// <summary>
        /// ChannelData array get/set 
        /// </summary>
        public List<ChannelDataCDC> ChannelDataArray
        {
            get { return channelDataArray; }
            set { channelDataArray = value; }
        }

        /// <summary>
        /// Range source device array
        /// </summary>
        public List<string> RangeSourceDeviceArray
        {
            get { return rangeSourceDeviceArray; }
            set { rangeSourceDeviceArray = value; }
        }

        /// <summary>
        /// Trigger for Log device array
        /// </summary>
        public List<string> TriggerDeviceArray
        {
            get { return triggerDeviceArray; }
            set { triggerDeviceArray = value; }
        }

        /// <summary>
        /// Monitor logging data device array
        /// </summary>
        public List<string> MonitorLoggingDataDeviceArray
        {
            get { return monitorLoggingDataDeviceArray; }
            set { monitorLoggingDataDeviceArray = value; }
        }

        /// <summary>
        /// Specified value array
        /// </summary>
        public List<string> SpecifiedValueArray
        {
            get { return specifiedValueArray; }
            set { specifiedValueArray = value; }
        }

        /// <summary>
        /// Used space capacity array
        /// </summary>
        public List<string> UsedSpaceCapacityArray
        {
            get { return usedSpaceCapacityArray; }
            set { usedSpaceCapacityArray = value; }
        }

        /// <summary>
        /// Check threshold limit array
        /// </summary>
        public List<string> CheckThreshHoldLimitArray
        {
            get { return checkThreshHoldLimitArray; }
            set { checkThreshHoldLimitArray = value; }
        }

        /// <summary>
        /// Stored log data for alarm
        /// </summary>
        public short StoredLogDataForAlarm
        {
            get { return storedLogDataForAlarm; }
            set { storedLogDataForAlarm = value; }
        }

        /// <summary>
        /// Backup method
        /// </summary>
        public int BackupCheck
        {
            get { return backupCheck; }
            set { backupCheck = value; }
        }

        /// <summary>
        /// Clear log data check
        /// </summary>
        public eCheckState ClearLogDataCheck
        {
            get { return clearLogDataCheck; }
            set { clearLogDataCheck = value; }
        }

        /// <summary>
        /// Clear log data device name
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ClearLogDataDeviceName
        {
            get { return clearLogDataDeviceName; }
            set { clearLogDataDeviceName = value; }
        }

        /// <summary>
        /// Set/Get current mode type 
        /// </summary>
        public eCurrentMode CurrentMode
        {
            get { return currentMode; }
            set { currentMode = value; }
        }

        /// <summary>
        /// index no 
        /// </summary>
        public int IndexNo
        {
            get { return indexNo; }
            set { indexNo = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ChannelDataSettingCDC()
        {

        }

        /// <summary>
        /// Constructor for list initialization
        /// </summary>
        /// <param name="_maxChannels"></param>
        public ChannelDataSettingCDC(int _maxChannels)
        {
            MaxChannels = _maxChannels;
            // maxChannels is only a capacity hint; Count stays 0 until Add. A negative value makes
            // the List constructor throw ArgumentOutOfRangeException.
            ChannelDataArray = new List<ChannelDataCDC>(maxChannels);
            RangeSourceDeviceArray = new List<string>(maxChannels);
            TriggerDeviceArray = new List<string>(maxChannels);
            MonitorLoggingDataDeviceArray = new List<string>(maxChannels);
            SpecifiedValueArray = new List<string>(maxChannels);
            UsedSpaceCapacityArray = new List<string>(maxChannels);
            CheckThreshHoldLimitArray = new List<string>(maxChannels);
            for (int i = 0; i < maxChannels; i++)
            {
                ChannelDataCDC channelData = new ChannelDataCDC();
                channelData.Id = i;
                channelData.ChannelNo = i + 1;
                // Prefix plus at least two digits: i = 0 gives "01", i = 8 gives "09", and i = 99
                // gives "100", because D2 only pads and never truncates.
                channelData.ChannelName = XMLResourceManager.Default.GetMLString("WNV_CHANNEL_50") + String.Format("{0:D2}", i + 1);
                ChannelDataArray.Add(channelData);
                // Only these three device lists and the channel list get an entry per channel.
                // SpecifiedValueArray, UsedSpaceCapacityArray and CheckThreshHoldLimitArray start
                // with Count 0.
                RangeSourceDeviceArray.Add(string.Empty);
                TriggerDeviceArray.Add(string.Empty);
                MonitorLoggingDataDeviceArray.Add(string.Empty);
            }
            ClearLogDataCheck = eCheckState.E_UNCHECKED;
            ClearLogDataDeviceName = string.Empty;
            CurrentMode = eCurrentMode.E_BASIC_MODE;
            IndexNo = 0;
            //For 5.2 enhancement,default value is continuous_sampling method
            samplingMethod = DataLogSamplingMethod.rbnAlwaysCheckDevice;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="_channelDataSettingCDC"></param>
        public ChannelDataSettingCDC(ChannelDataSettingCDC _channelDataSettingCDC)
            : base(_channelDataSettingCDC)
        {
            MaxChannels = _channelDataSettingCDC.MaxChannels;
            // Capacity comes from the field that the MaxChannels setter just wrote, so that line
            // must stay first. The lists then take exactly the source's entries, which need not
            // number MaxChannels.
            ChannelDataArray = new List<ChannelDataCDC>(maxChannels);
            RangeSourceDeviceArray = new List<string>(maxChannels);
            TriggerDeviceArray = new List<string>(maxChannels);
            MonitorLoggingDataDeviceArray = new List<string>(maxChannels);
            SpecifiedValueArray = new List<string>(maxChannels);
            UsedSpaceCapacityArray = new List<string>(maxChannels);
            CheckThreshHoldLimitArray = new List<string>(maxChannels);
            // A null list in the source becomes an empty list in the copy, so copies of a
            // default-constructed instance have non-null lists.
            if (_channelDataSettingCDC.RangeSourceDeviceArray != null)
            {
                // Strings are immutable, so copying the references gives lists that change
                // independently of the source.
                foreach (string rangeSourceDevice in _channelDataSettingCDC.RangeSourceDeviceArray)
                {
                    RangeSourceDeviceArray.Add(rangeSourceDevice);
                }
            }
            if (_channelDataSettingCDC.TriggerDeviceArray != null)
            {
                foreach (string triggerDevice in _channelDataSettingCDC.TriggerDeviceArray)
                {
                    TriggerDeviceArray.Add(triggerDevice);
                }
            }
            if (_channelDataSettingCDC.MonitorLoggingDataDeviceArray != null)
            {
                foreach (string monitorLoggingDataDevice in _channelDataSettingCDC.MonitorLoggingDataDeviceArray)
                {
                    MonitorLoggingDataDeviceArray.Add(monitorLoggingDataDevice);
                }
            }
            if (_channelDataSettingCDC.SpecifiedValueArray != null)
            {
                foreach (string specifiedValue in _channelDataSettingCDC.SpecifiedValueArray)
                {
                    SpecifiedValueArray.Add(specifiedValue);
                }
            }
            if (_channelDataSettingCDC.UsedSpaceCapacityArray != null)
            {
                foreach (string usedSpaceCapacity in _channelDataSettingCDC.UsedSpaceCapacityArray)
                {
                    UsedSpaceCapacityArray.Add(usedSpaceCapacity);
                }
            }
            if (_channelDataSettingCDC.CheckThreshHoldLimitArray != null)
            {
                foreach (string checkThreshHoldLimit in _channelDataSettingCDC.CheckThreshHoldLimitArray)
                {
                    CheckThreshHoldLimitArray.Add(checkThreshHoldLimit);
                }
            }
            if (_channelDataSettingCDC.ChannelDataArray != null)
            {
                for (int i = 0; i < _channelDataSettingCDC.ChannelDataArray.Count; i++)
                {
                    // Each channel is copied through its own copy constructor, so edits to the
                    // copy do not reach the source channels.
                    ChannelDataCDC channelData = new ChannelDataCDC(_channelDataSettingCDC.ChannelDataArray[i]);
                    ChannelDataArray.Add(channelData);
                }
            }
            BackupCheck = _channelDataSettingCDC.BackupCheck;
            StoredLogDataForAlarm = _channelDataSettingCDC.StoredLogDataForAlarm;
            ClearLogDataCheck = _channelDataSettingCDC.ClearLogDataCheck;
            ClearLogDataDeviceName = _channelDataSettingCDC.ClearLogDataDeviceName;
            CurrentMode = _channelDataSettingCDC.CurrentMode;
            IndexNo = _channelDataSettingCDC.IndexNo;
            //For 5.2 enhancement
            SamplingMethod = _channelDataSettingCDC.SamplingMethod;
        }

        /// <summary>
        /// Using this method Object this class can be cloned
        /// </summary>
        /// <returns>ILDR_Base</returns>
        public override object Clone()
        {
            return new ChannelDataSettingCDC(this);
        }

        /// <summary>
        /// To get the cross ref. information for Data logging/collection setting, this method is added as apart of N-Device enhancement project
        /// </summary>
        /// <returns></returns>
        public List<string> GetCrossReferenceInformation()
        {
            List<string> lstCrossReferenceInfo = new List<string>();
            foreach (ChannelDataCDC channelData in channelDataArray)
            {
                foreach (string devAddr in channelData.GetCrossReferenceInformation())
                {
                    lstCrossReferenceInfo.Add(devAddr);
                }
            }
            return lstCrossReferenceInfo;
        }

        /// <summary>
        /// The clear-log device is checked as a bit device and passed by ref so the helper can
        /// overwrite the field in place. Each channel then validates its own devices.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref clearLogDataDeviceName, "BIT_R_RW", validateInfo, false);
            foreach (ChannelDataCDC user_info in ChannelDataArray)
            {
                user_info.ValidateDeviceAddress(validateInfo);
            }

        }
    }

    /// <summary>
    /// Character class
    /// </summary>
    public class CharCDC : ExtensionBaseCDC, ICloneable
    {
        private string m_strDefaultValue;
        private int m_iMaxTextLength;

        /// <summary>
        /// Default value
        /// </summary>
        public string DefaultValue
        {
            get
            { return m_strDefaultValue; }
            set
            { m_strDefaultValue = value; }
        }

        /// <summary>
        /// Max Text Length
        /// </summary>
        public int MaxTextLength
        {
            get
            { return m_iMaxTextLength; }
            set
            { m_iMaxTextLength = value; }
        }

        /// <summary>
        /// A default instance validates as F_SUCCESS: the empty default has length 0, which does
        /// not exceed a MaxTextLength of 0.
        /// </summary>
        public CharCDC()
        {
            MaxTextLength = 0;
            DefaultValue = "";
            ExtensionDataType = eExtensionDataType.E_CHAR;
        }

        public CharCDC(CharCDC a_CharCDC)
            : base(a_CharCDC)
        {
            // With a null source, the members here keep their CLR defaults: DefaultValue null and
            // MaxTextLength 0.
            if (a_CharCDC != null)
            {
                MaxTextLength = a_CharCDC.MaxTextLength;
                DefaultValue = a_CharCDC.DefaultValue;
                ExtensionDataType = a_CharCDC.ExtensionDataType;
                ParameterName = a_CharCDC.ParameterName;
            }
        }

        /// <summary>
        ///  Data Validation
        /// </summary>
        /// <returns> eReturnValue </returns>
        public override eReturnValue ValidateData()
        {
            // Length is checked first, so with MaxTextLength 3, "a,bc" gives F_FAILURE while "a,b"
            // gives F_ERROR_IN_STRING. DefaultValue must not be null, or Length throws.
            if (DefaultValue.Length > MaxTextLength)
                return eReturnValue.F_FAILURE;
            else if ((DefaultValue.Contains(",")) || (DefaultValue.Contains(@"\") || DefaultValue.Contains(" ")))
                return eReturnValue.F_ERROR_IN_STRING;
            return eReturnValue.F_SUCCESS;
        }

        /// <summary>
        /// It will make a copy of the called object
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            return new CharCDC(this);
        }
    }

    #region W-HVGA32 Release
    /// <summary>
    /// This class is used to store the component information of Bar Chart
    /// </summary>
    [Serializable]
    public class BarChartCDC : PartCommonDataCDC
    {
        #region Private Members

        private eGraphType graphType;

        #region Base tab - Axis settings

        private double origin;
        private double min;
        private double max;
        private eMinMaxMode minMaxMode_Maximum;
        private eMinMaxMode minMaxMode_Minimum;
        private eMinMaxMode minMaxMode_Origin;

        /// <summary>
        /// Contain minimum maximum mode enable or disable
        /// </summary>
        private eMinMaxMode minMaxMode;

        /// <summary>
        /// Contain origin device name
        /// </summary>
        private string originDevice;

        /// <summary>
        /// Contain min device name
        /// </summary>
        private string minDevice;

        /// <summary>
        /// Contain max device name
        /// </summary>
        private string maxDevice;
        #endregion

        #region Base tab - graph settings

        private short spaceBetweenBars;
        private List<BARGRAPHDATA> barGraphDataList;

        /// <summary>
        /// Contain whether the bar graph going to show on the reverse direction or not
        /// </summary>
        private eCheckState isReverseAxis;

        #endregion

        private AxisDataCDC axisData;

        #endregion

        #region Public Mehtods

        /// <summary>
        /// Sets or gets the graph type
        /// </summary>
        public eGraphType GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                graphType = value;
            }
        }

        /// <summary>
        /// Sets or gets the origin
        /// </summary>
        public double Origin
        {
            get
            {
                return origin;
            }
            set
            {
                origin = value;
            }
        }

        /// <summary>
        /// Sets or gets the min
        /// </summary>
        public double Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }

        /// <summary>
        /// Sets or gets the max
        /// </summary>
        public double Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        /// <summary>
        /// Sets or gets the Minimum maximum mode for maximum
        /// </summary>
        public eMinMaxMode MinMaxMode_Maximum
        {
            get
            {
                return minMaxMode_Maximum;
            }
            set
            {
                minMaxMode_Maximum = value;
            }
        }

        /// <summary>
        /// Sets or gets the Minimum maximum mode for minimum
        /// </summary>
        public eMinMaxMode MinMaxMode_Minimum
        {
            get
            {
                return minMaxMode_Minimum;
            }
            set
            {
                minMaxMode_Minimum = value;
            }
        }

        /// <summary>
        /// Sets or gets the Minimum maximum mode for origin
        /// </summary>
        public eMinMaxMode MinMaxMode_Origin
        {
            get
            {
                return minMaxMode_Origin;
            }
            set
            {
                minMaxMode_Origin = value;
            }
        }

        /// <summary>
        /// Sets or gets the minmax mode status
        /// </summary>
        public eMinMaxMode MinMaxMode
        {
            get
            {
                return minMaxMode;
            }
            set
            {
                minMaxMode = value;
            }
        }

        /// <summary>
        /// Sets or gets the origin device value
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string OriginDevice
        {
            get
            {
                return originDevice;
            }
            set
            {
                originDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets the Minimum device value
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string MinDevice
        {
            get
            {
                return minDevice;
            }
            set
            {
                minDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets the Maximum value device 
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string MaxDevice
        {
            get
            {
                return maxDevice;
            }
            set
            {
                maxDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets the space between two bars
        /// </summary>
        public short SpaceBetweenBars
        {
            get
            {
                return spaceBetweenBars;
            }
            set
            {
                spaceBetweenBars = value;
            }
        }

        /// <summary>
        /// Sets or gets the bar graph data list
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("List Struct")]
        public List<BARGRAPHDATA> BarGraphDataList
        {
            get
            {
                return barGraphDataList;
            }
            set
            {
                barGraphDataList = value;
            }
        }

        /// <summary>
        /// Sets or gets the whether the bar graph going to show on the reverse direction or not
        /// </summary>
        public eCheckState IsReverseAxis
        {
            get
            {
                return isReverseAxis;
            }
            set
            {
                isReverseAxis = value;
            }
        }

        /// <summary>
        /// Sets or gets the axis data
        /// </summary>
        public AxisDataCDC AxisData
        {
            get
            {
                return axisData;
            }
            set
            {
                axisData = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// This is a default constructor. All the members are initialized here
        /// </summary>
        public BarChartCDC()
            : base()
        {
            // Defaults are vertical bars on an axis from 0 to 100 with origin 0. Origin, min and
            // max are all in E_VALUE_MINMAX mode, and the bar list is empty.
            PartName = XMLResourceManager.Default.GetMLString("BarChart");
            ImageType = eImageType.E_NO_IMAGE;
            EntityType = eEntityType.E_BARCHART;
            IsONDelay = eCheckState.E_UNCHECKED;

            //Base tab - Graph settings
            graphType = eGraphType.E_VERTICAL_BAR;

            //Base tab - Axis settings
            DataType = eDataType.E_DT_BIN16_PLUS;
            origin = 0;
            originDevice = string.Empty;
            minMaxMode_Origin = eMinMaxMode.E_VALUE_MINMAX;
            min = 0;
            minDevice = string.Empty;
            minMaxMode = eMinMaxMode.E_VALUE_MINMAX;
            minMaxMode_Minimum = eMinMaxMode.E_VALUE_MINMAX;
            max = 100;
            maxDevice = string.Empty;
            minMaxMode_Maximum = eMinMaxMode.E_VALUE_MINMAX;
            spaceBetweenBars = 0;

            barGraphDataList = new List<BARGRAPHDATA>();

            //WUXGA15 Enhancement Features
            isReverseAxis = eCheckState.E_UNCHECKED;

            //WUXGA enhancement Features
            axisData = new AxisDataCDC();

            FontType = 2;
        }

        /// <summary>
        /// This is the copy constructor. All the members are initialized with the members of the passed object here.
        /// </summary>
        /// <param name="a_BarChartCDC"></param>
        public BarChartCDC(BarChartCDC a_BarChartCDC)
            : base(a_BarChartCDC)
        {
            PartName = a_BarChartCDC.PartName;
            // isInitialized is copied explicitly here alongside the base copy.
            isInitialized = a_BarChartCDC.isInitialized;

            //Base tab - Graph settings
            graphType = a_BarChartCDC.graphType;

            //Base tab - Axis settings
            DataType = a_BarChartCDC.DataType;
            origin = a_BarChartCDC.origin;
            originDevice = a_BarChartCDC.originDevice;
            minMaxMode_Origin = a_BarChartCDC.minMaxMode_Origin;
            min = a_BarChartCDC.min;
            minDevice = a_BarChartCDC.minDevice;
            minMaxMode = a_BarChartCDC.minMaxMode;
            minMaxMode_Minimum = a_BarChartCDC.minMaxMode_Minimum;
            max = a_BarChartCDC.max;
            maxDevice = a_BarChartCDC.maxDevice;
            minMaxMode_Maximum = a_BarChartCDC.minMaxMode_Maximum;
            spaceBetweenBars = a_BarChartCDC.spaceBetweenBars;
            FontType = a_BarChartCDC.FontType;

            // Bars are copied one by one, so the copy owns its bar list. A null source list
            // becomes an empty list.
            barGraphDataList = new List<BARGRAPHDATA>();
            if (a_BarChartCDC.barGraphDataList != null)
            {
                for (int iCount = 0; iCount < a_BarChartCDC.barGraphDataList.Count; iCount++)
                {
                    barGraphDataList.Add(new BARGRAPHDATA(a_BarChartCDC.barGraphDataList[iCount]));
                }
            }

            //WUXGA15 Enhancement Features
            isReverseAxis = a_BarChartCDC.isReverseAxis;

            // The AxisDataCDC copy constructor reads the source's members, so the source must have
            // non-null AxisData.
            axisData = new AxisDataCDC(a_BarChartCDC.axisData);
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new BarChartCDC(this);
        }

        #endregion

        /// <summary>
        /// Order is: base entries, then max, min and origin devices (added even when empty), then
        /// the data-over max, min and report devices. Last come bar reference devices, but only
        /// non-empty ones.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstCrossReferenceInfo = new List<string>();
            // The new list above is replaced here, so entries are added to the list the base
            // returned.
            lstCrossReferenceInfo = base.GetCrossReferenceInformation();
            lstCrossReferenceInfo.Add(MaxDevice);
            lstCrossReferenceInfo.Add(MinDevice);
            lstCrossReferenceInfo.Add(OriginDevice);
            lstCrossReferenceInfo.Add(commonDataOverStruct.MaxDevice);
            lstCrossReferenceInfo.Add(commonDataOverStruct.MinDevice);
            lstCrossReferenceInfo.Add(commonDataOverStruct.ReportDevice);
            for (int iCount = 0; iCount < barGraphDataList.Count; iCount++)
            {
                if (!string.IsNullOrEmpty(barGraphDataList[iCount].ReferenceDevice))
                {
                    lstCrossReferenceInfo.Add(barGraphDataList[iCount].ReferenceDevice);
                }
            }
            return lstCrossReferenceInfo;
        }

        /// <summary>
        /// Base devices are checked first, then this part's three axis devices as word devices,
        /// then data-over devices, then bars. Bars with an empty reference device are skipped.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            Helper.CheckAndRemoveDeviceAddress(ref maxDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref minDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref originDevice, "WORD_R_RW", validateInfo, false);
            commonDataOverStruct.ValidateDeviceAddress(validateInfo);
            for (int iCount = 0; iCount < barGraphDataList.Count; iCount++)
            {
                if (!string.IsNullOrEmpty(barGraphDataList[iCount].ReferenceDevice))
                {
                    barGraphDataList[iCount].ValidateDeviceAddress(validateInfo);
                }
            }
        }
    }

    /// <summary>
    /// This class is used to return the properties for bar graph.
    /// </summary>
    [Serializable]
    public class BARGRAPHDATA : ICloneable
    {
        #region Private Fields

        private string referenceDevice;

        private ProgramColor normalFgColor;

        private ProgramColor dataOverFgColor;

        private ProgramColor normalBgColor;

        private ProgramColor dataOverBgColor;

        //WUXGA enhancement Features
        private ePattern ePattern;

        #endregion

        #region Public Mehtods

        /// <summary>
        /// Sets or gets the reference device 
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ReferenceDevice
        {
            get
            {
                return referenceDevice;
            }
            set
            {
                referenceDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets the normal fg color
        /// </summary>
        public ProgramColor NormalFgColor
        {
            get
            {
                return normalFgColor;
            }
            set
            {
                normalFgColor = value;
            }
        }

        /// <summary>
        /// Sets or gets the data over fg color
        /// </summary>
        public ProgramColor DataOverFgColor
        {
            get
            {
                return dataOverFgColor;
            }
            set
            {
                dataOverFgColor = value;
            }
        }

        /// <summary>
        /// Sets or gets the normal background color
        /// </summary>
        public ProgramColor NormalBgColor
        {
            get
            {
                return normalBgColor;
            }
            set
            {
                normalBgColor = value;
            }
        }

        /// <summary>
        /// Sets or gets the data over background color
        /// </summary>
        public ProgramColor DataOverBgColor
        {
            get
            {
                return dataOverBgColor;
            }
            set
            {
                dataOverBgColor = value;
            }
        }

        //WUXGA enhancement Features
        public ePattern EPattern
        {
            get
            {
                return ePattern;
            }
            set
            {
                ePattern = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// Initializes default values to the members
        /// </summary>
        public BARGRAPHDATA()
        {
            referenceDevice = string.Empty;
            // Normal and data-over colours mirror each other: a #888888 bar on white normally, and
            // white on #888888 when data is over.
            normalFgColor = System.Drawing.ColorTranslator.FromHtml("#888888");
            dataOverFgColor = ProgramColor.White;
            normalBgColor = ProgramColor.White;
            dataOverBgColor = System.Drawing.ColorTranslator.FromHtml("#888888");

            //WUXGA enhancement Features
            this.ePattern = ePattern.E_FORE100;
        }

        /// <summary>
        /// Copy constructor
        /// Initializes the members with properties of the provided BARGRAPHDATA object.
        /// </summary>
        /// <param name="a_BarGraphData">Copy object</param>
        public BARGRAPHDATA(BARGRAPHDATA a_BarGraphData)
        {
            // Color is a struct, so these assignments copy values and the new bar shares nothing
            // with the source.
            referenceDevice = a_BarGraphData.referenceDevice;
            normalFgColor = a_BarGraphData.normalFgColor;
            dataOverFgColor = a_BarGraphData.dataOverFgColor;
            normalBgColor = a_BarGraphData.normalBgColor;
            dataOverBgColor = a_BarGraphData.dataOverBgColor;

            //WUXGA enhancement Features
            this.ePattern = a_BarGraphData.ePattern;
        }

        /// <summary>
        /// This method is used to clone this instance to new instance
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return new BARGRAPHDATA(this);
        }
        #endregion

        /// <summary>
        /// Only the reference device is checked, and it must be a word device.
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref referenceDevice, "WORD_R_RW", validateInfo, false);
        }
    }

    /// <summary>
    /// This class is used to return the properties for axis data.
    /// </summary>
    [Serializable]
    public class AxisDataCDC : PartDataCDC
    {
        private XScalePageStruct xScalePageStr;
        private YScalePageStruct yScalePageStr;
        #region Public Mehtods

        /// <summary>
        /// Sets or gets the AXIS XSCALE data
        /// </summary>
        public XScalePageStruct XScalePageStr
        {
            get
            {
                return xScalePageStr;
            }
            set
            {
                xScalePageStr = value;
            }
        }

        /// <summary>
        /// Sets or gets the AXIS YSCALE data
        /// </summary>
        public YScalePageStruct YScalePageStr
        {
            get
            {
                return yScalePageStr;
            }
            set
            {
                yScalePageStr = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// Initializes default values to the members
        /// </summary>
        public AxisDataCDC()
        {
            xScalePageStr = new XScalePageStruct();
            yScalePageStr = new YScalePageStruct();
        }

        /// <summary>
        /// Copy constructor
        /// Initializes the members with properties of the provided AxisData object.
        /// </summary>
        /// <param name="axisData">Copy object</param>
        public AxisDataCDC(AxisDataCDC axisData)
        {

            // A null axisData throws here. Base-class members come from the base default
            // constructor, not from the source.
            xScalePageStr = new XScalePageStruct(axisData.xScalePageStr);
            yScalePageStr = new YScalePageStruct(axisData.yScalePageStr);
        }

        #endregion
    }
    #endregion
}
