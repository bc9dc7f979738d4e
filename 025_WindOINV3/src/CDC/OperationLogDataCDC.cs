using System;
using System.Collections.Generic;

using GartaVan.NV4Device;

using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Operation Log CDC for Logging Features
    /// </summary>
    public class OperationLogDataCDC: CommonLogCDC
    {
        /// <summary>
        /// Holds the operation log settings in addition to the common log settings of the base
        /// class. Device IDs and device name strings are kept side by side, and only the name
        /// strings take part in cross reference listing and address validation.
        /// </summary>
        private eCurrentMode                        m_eCurrentMode;
        private eCheckState                         m_eEnableOperationLogSettings;
        private eTriggerConditionForOperationLogData m_eTriggerCondition;
        private UInt64                              m_ulTriggerConditionDeviceID;
        private string strTriggerConditionDeviceName;

        private eCheckState                         m_ePowerOn;
        private eCheckState                         m_eChangeOperatingMode;
        private eCheckState                         m_eSwitchBaseScreens;
        private eCheckState                         m_ePressButtons;
        private eCheckState                         m_eChangeUsers;
        private eCheckState                         m_eWriteToAnyDevice;

        private UInt64                              m_ulMonitorLoggingDevID;
        private string strMonitorLoggingDeviceName;
        private eCheckState                         m_eMonitorLoggingData;

        private eCheckState                         m_eSpecifiedValueCheck;
        private UInt64                              m_ulSpecifiedValueDevID;
        private string strSpecifiedValueDeviceName;

        private eCheckState                         m_eUsedCapacityCheck;
        private UInt64                              m_ulUsedCapacityDevID;
        private string strUsedCapacityDeviceName;

        private eCheckState                         m_eThresholdLimitCheck;
        private UInt64                              m_ulThreshHoldLimitDevID;
        private string strThreshHoldLimitDeviceName;

        private Int32                               m_nSpecifiedValueNo;
        private Int32                               m_nThresholdLimitNo;

        private eCheckState                         m_eEraseOperationLogData;
        private string strEraseOperationLogDataDeviceName;
        private UInt64                               m_ulNumberOfStoredDataForOperationLog;

        /// <summary>
        /// Kept apart from TriggerConditionDeviceID. The copy constructor copies both, so any new
        /// field has to be added there as well or clones will lose it.
        /// </summary>
        private UInt64                              m_ulTriggerDeviceID;
        private string                              strCFBatchTriggerDevice;
        //In Rear View Two Operation Log BIT device is not clearing  ::Issue Fix
        private eCheckState                         m_eBatch;
        private eCheckState                         m_eRealTime;
        //Add file to device scenario not working :: Issue Fix
        private eCheckState m_eCheckAddFileToDeviceBatch;
        private UInt64 m_ulAddFileToDeviceBatch;
        private string strAddFileToDeviceBatch;

        private eCheckState m_eCheckAddFileToDeviceRT;
        private UInt64 m_ulAddFileToDeviceRT;
        private string strAddFileToDeviceRT;

        private string m_strBatchFileName;
        private string m_strRealTimeFileName;
        //Operation Log File not updated in CF card :: Issue Fix
        TextSettingCDC m_TextSettingCDC;
        /// <summary>
        /// Gets or sets the value of Basic mode/Detailed mode for Operation Log. 
        /// </summary>
        public eCurrentMode CurrentMode
        {
            get { return m_eCurrentMode; }
            set { m_eCurrentMode = value; }
        }

        /// <summary>
        /// Gets or sets the value of Enable Operation Log Settings checkbox. if checked only operation log will work
        /// </summary>
        public eCheckState EnableOperationLogSettings
        {
            get { return m_eEnableOperationLogSettings; }
            set { m_eEnableOperationLogSettings = value; }
        }
        
        /// <summary>
        /// Gets or sets the type of Trigger condition for pushbutton NV4.
        /// </summary>
        public eTriggerConditionForOperationLogData TriggerCondition
        {
            get { return m_eTriggerCondition; }
            set { m_eTriggerCondition = value; }
        }

        /// <summary>
        /// Gets or sets the trigger condition device ID for pushbutton NV4.
        /// </summary>
        public UInt64 TriggerConditionDeviceID
        {
            get { return m_ulTriggerConditionDeviceID; }
            set { m_ulTriggerConditionDeviceID = value; }
        }

        /// <summary>
        /// Gets or sets the value for Powered on checkbox
        /// </summary>
        public eCheckState PowerOn
        {
            get { return m_ePowerOn; }
            set { m_ePowerOn = value; }
        }

        /// <summary>
        /// Gets or sets the value for Change Operating Mode checkbox
        /// </summary>
        public eCheckState ChangeOperatingMode
        {
            get { return m_eChangeOperatingMode; }
            set { m_eChangeOperatingMode = value; }
        }

        /// <summary>
        /// Gets or sets the value for Switch Base screens checkbox.
        /// </summary>
        public eCheckState SwitchBaseScreens
        {
            get { return m_eSwitchBaseScreens; }
            set { m_eSwitchBaseScreens = value; }
        }

        /// <summary>
        /// Gets or sets the value for Press Buttons checkbox
        /// </summary>
        public eCheckState PressButtons
        {
            get { return m_ePressButtons; }
            set { m_ePressButtons = value; }
        }

        /// <summary>
        /// Gets or sets the value for Change Users checkbox
        /// </summary>
        public eCheckState ChangeUsers
        {
            get { return m_eChangeUsers; }
            set { m_eChangeUsers = value; }
        }

        /// <summary>
        /// Gets or sets the value for Write To Any Device checkbox
        /// </summary>
        public eCheckState WriteToAnyDevice
        {
            get { return m_eWriteToAnyDevice; }
            set { m_eWriteToAnyDevice = value; }
        }

        /// <summary>
        /// Gets or sets Monitor Logging Device ID.
        /// </summary>
        public UInt64 MonitorLoggingDevID
        {
            get { return m_ulMonitorLoggingDevID; }
            set { m_ulMonitorLoggingDevID = value; }
        }

        /// <summary>
        /// Gets or sets the value for Monitor Logging Data checkbox
        /// </summary>
        public eCheckState MonitorLoggingData
        {
            get { return m_eMonitorLoggingData; }
            set { m_eMonitorLoggingData = value; }
        }

        /// <summary>
        /// Gets or sets the value for Specified Value checkbox
        /// </summary>
        public eCheckState SpecifiedValueCheck
        {
            get { return m_eSpecifiedValueCheck; }
            set { m_eSpecifiedValueCheck = value; }
        }

        /// <summary>
        /// Gets or sets the value for Specified Value Device ID
        /// </summary>
        public UInt64 SpecifiedValueDevID
        {
            get { return m_ulSpecifiedValueDevID; }
            set { m_ulSpecifiedValueDevID = value; }
        }

        /// <summary>
        /// Gets or sets the value for Used Capacity cchecked 
        /// </summary>
        public eCheckState UsedCapacityCheck
        {
            get { return m_eUsedCapacityCheck; }
            set { m_eUsedCapacityCheck = value; }
        }

        /// <summary>
        /// Gets or sets the value for Used Capacity Device ID
        /// </summary>
        public UInt64 UsedCapacityDevID
        {
            get { return m_ulUsedCapacityDevID; }
            set { m_ulUsedCapacityDevID = value; }
        }

        /// <summary>
        /// Gets or sets the value for Threshold Limit checkbox
        /// </summary>
        public eCheckState ThresholdLimitCheck
        {
            get { return m_eThresholdLimitCheck; }
            set { m_eThresholdLimitCheck = value; }
        }

        /// <summary>
        /// Gets or sets the value for Threshold Limit Device ID
        /// </summary>
        public UInt64 ThreshHoldLimitDevID
        {
            get { return m_ulThreshHoldLimitDevID; }
            set { m_ulThreshHoldLimitDevID = value; }
        }

        /// <summary>
        /// Gets or sets the value for Specified Value No
        /// </summary>
        public Int32 SpecifiedValueNo
        {
            get { return m_nSpecifiedValueNo; }
            set { m_nSpecifiedValueNo = value; }
        }

        /// <summary>
        /// Gets or sets the value for Threshold Limit No
        /// </summary>
        public Int32 ThresholdLimitNo
        {
            get { return m_nThresholdLimitNo; }
            set { m_nThresholdLimitNo = value; }
        }

        /// <summary>
        /// Gets or sets the value for Erase Operation Log Data checkbox
        /// </summary>
        public eCheckState EraseOperationLogData
        {
            get { return m_eEraseOperationLogData; }
            set { m_eEraseOperationLogData = value; }
        }

        /// <summary>
        /// Gets or sets the value for Number of Stored Data Used For Operation Log
        /// </summary>
        public UInt64 NumberOfStoredDataForOperationLog
        {
            get { return m_ulNumberOfStoredDataForOperationLog; }
            set { m_ulNumberOfStoredDataForOperationLog = value; }
        }

        /// <summary>
        /// Gets or sets the trigger device ID
        /// </summary>
        public UInt64 TriggerDeviceID
        {
            get { return m_ulTriggerDeviceID; }
            set { m_ulTriggerDeviceID = value; }
        }

        /// <summary>
        /// Gets or sets the value for CF/Batch trigger device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string CFBatchTriggerDevice
        {
            get { return strCFBatchTriggerDevice; }
            set { strCFBatchTriggerDevice = value; }
        }

        /// <summary>
        /// Gets or sets the value of trigger when batch or CF card successfully saved
        /// </summary>
        public eCheckState Batch
        {
            get { return m_eBatch; }
            set { m_eBatch = value; }
        }

        /// <summary>
        /// Gets or sets the value of trigger when Realtime successfully saved
        /// </summary>
        public eCheckState RealTime
        {
            get { return m_eRealTime; }
            set { m_eRealTime = value; }
        }

        /// <summary>
        /// Get or Set value for Check/uncheck Add File to device for Batch
        /// </summary>
        public eCheckState CheckAddFileToDeviceBatch
        {
            get { return m_eCheckAddFileToDeviceBatch; }
            set { m_eCheckAddFileToDeviceBatch = value; }
        }

        /// <summary>
        /// Get or Set value for Check Box/UnCheck
        /// </summary>
        public UInt64 AddFileToDevice_Batch
        {
            get { return m_ulAddFileToDeviceBatch; }
            set { m_ulAddFileToDeviceBatch = value; }
        }
        
        /// <summary>
        /// Get or Set value for device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string AddFileToDeviceBatch
        {
            get { return strAddFileToDeviceBatch; }
            set { strAddFileToDeviceBatch = value; }
        }
        
        /// <summary>
        /// Get or Set value for Realtime Data:  Check Box / UnCheck
        /// </summary>
        public eCheckState CheckAddFileToDeviceRT
        {
            get { return m_eCheckAddFileToDeviceRT; }
            set { m_eCheckAddFileToDeviceRT = value; }
        }

        /// <summary>
        /// Get or Set value for Realtime Data checkbox
        /// </summary>
        public UInt64 AddFileToDevice_RT
        {
            get { return m_ulAddFileToDeviceRT; }
            set { m_ulAddFileToDeviceRT = value; }
        }

        /// <summary>
        /// Get or Set value for device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string AddFileToDeviceRT
        {
            get { return strAddFileToDeviceRT; }
            set { strAddFileToDeviceRT = value; }
        }
        
        /// <summary>
        /// Get or Set value for filename of history data of batch
        /// </summary>
        public string BatchFileName
        {
            get { return m_strBatchFileName; }
            set { m_strBatchFileName = value; }
        }

        /// <summary>
        /// Get or Set value for filename of history data of Realtime
        /// </summary>
        public string RealTimeFileName
        {
            get { return m_strRealTimeFileName; }
            set { m_strRealTimeFileName = value; }
        }

        /// <summary>
        /// Gets or sets the text settings.
        /// </summary>

        public TextSettingCDC TextSettingCDC
        {
            get { return m_TextSettingCDC; }
            set { m_TextSettingCDC = value; }
        }
         
        /// <summary>
        /// Trigger  Condition Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string TriggerConditionDeviceName
        {
            get { return strTriggerConditionDeviceName; }
            set { strTriggerConditionDeviceName = value; }
        }

        /// <summary>
        /// Monitor Logging Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string MonitorLoggingDeviceName
        {
            get { return strMonitorLoggingDeviceName; }
            set { strMonitorLoggingDeviceName = value; }
        }

        /// <summary>
        /// Specified Value Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string SpecifiedValueDeviceName
        {
            get { return strSpecifiedValueDeviceName; }
            set { strSpecifiedValueDeviceName = value; }
        }

        /// <summary>
        /// Used Capacity Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string UsedCapacityDeviceName
        {
            get { return strUsedCapacityDeviceName; }
            set { strUsedCapacityDeviceName = value; }
        }

        /// <summary>
        /// Threshold Limit Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string ThreshHoldLimitDeviceName
        {
            get { return strThreshHoldLimitDeviceName; }
            set { strThreshHoldLimitDeviceName = value; }
        }

        /// <summary>
        /// Erase Operation Log Data Device Name
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string EraseOperationLogDataDeviceName
        {
            get { return strEraseOperationLogDataDeviceName; }
            set { strEraseOperationLogDataDeviceName = value; }
        }

        #region Constructor
        /// <summary>
        /// Defaults for a new operation log. Logging is off, the mode is basic and the trigger is
        /// always. Every event checkbox is unchecked and every device ID is 0.
        /// </summary>
        public OperationLogDataCDC()
        {
            m_eCurrentMode = eCurrentMode.E_BASIC_MODE;
            m_eEnableOperationLogSettings = eCheckState.E_UNCHECKED;
            m_eTriggerCondition = eTriggerConditionForOperationLogData.E_ALWAYS_FOR_OP_LOG;
            m_ulTriggerConditionDeviceID = 0;

            m_ePowerOn = eCheckState.E_UNCHECKED;
            m_eChangeOperatingMode = eCheckState.E_UNCHECKED;
            m_eSwitchBaseScreens = eCheckState.E_UNCHECKED;
            m_ePressButtons = eCheckState.E_UNCHECKED;
            m_eChangeUsers = eCheckState.E_UNCHECKED;
            m_eWriteToAnyDevice = eCheckState.E_UNCHECKED;

            m_ulMonitorLoggingDevID = 0;
            m_eMonitorLoggingData = eCheckState.E_UNCHECKED;

            m_eSpecifiedValueCheck = eCheckState.E_UNCHECKED;
            m_ulSpecifiedValueDevID = 0;

            m_eUsedCapacityCheck = eCheckState.E_UNCHECKED;
            m_ulUsedCapacityDevID = 0;

            m_eThresholdLimitCheck = eCheckState.E_UNCHECKED;
            m_ulThreshHoldLimitDevID = 0;

            // The specified value and threshold numbers start at 1, not 0. Code that reads them
            // should not assume that 0 means unset.
            m_nSpecifiedValueNo = 1;
            m_nThresholdLimitNo = 1;

            m_eEraseOperationLogData = eCheckState.E_UNCHECKED;
            // A fresh object stores 1024 entries of operation log data by default.
            m_ulNumberOfStoredDataForOperationLog = 1024;

            m_ulTriggerDeviceID = 0;
            // Every device name string starts empty rather than null, so the cross reference list
            // and address validation never receive null from a freshly built object.
            strCFBatchTriggerDevice = "";
            //In Rear View Two Operation Log BIT device is not clearing :: Grid fix
            m_eBatch = eCheckState.E_UNCHECKED;
            m_eRealTime = eCheckState.E_UNCHECKED;

            m_eCheckAddFileToDeviceBatch = eCheckState.E_UNCHECKED;
            m_ulAddFileToDeviceBatch = 0;
            m_eCheckAddFileToDeviceRT = eCheckState.E_UNCHECKED;
            m_ulAddFileToDeviceRT = 0;
            m_strBatchFileName = String.Empty;
            m_strRealTimeFileName = String.Empty;

            // A new object always owns a TextSettingCDC of its own, so callers can read
            // TextSettingCDC without a null check.
            m_TextSettingCDC = new TextSettingCDC();

            strTriggerConditionDeviceName = String.Empty;
            strMonitorLoggingDeviceName = String.Empty;
            strSpecifiedValueDeviceName = String.Empty;
            strUsedCapacityDeviceName = String.Empty;
            strThreshHoldLimitDeviceName = String.Empty;
            strEraseOperationLogDataDeviceName = String.Empty;
            strAddFileToDeviceBatch = String.Empty;
            strAddFileToDeviceRT = String.Empty;
        }

        /// <summary>
        /// Copy constructor used by Clone. The base part is copied first through the base
        /// constructor.
        /// </summary>
        public OperationLogDataCDC(OperationLogDataCDC a_OperationLogDataCDC) : base(a_OperationLogDataCDC)
        {
            // When the source is null, only the base copy runs. The fields then keep their type
            // defaults, which differ from the parameterless constructor: the strings are null, the
            // counts are 0 and TextSettingCDC is null.
            if (a_OperationLogDataCDC != null)
            {
                m_eCurrentMode                   = a_OperationLogDataCDC.m_eCurrentMode;
                m_eEnableOperationLogSettings    = a_OperationLogDataCDC.m_eEnableOperationLogSettings;
                m_eTriggerCondition              = a_OperationLogDataCDC.m_eTriggerCondition;
                m_ulTriggerConditionDeviceID     = a_OperationLogDataCDC.m_ulTriggerConditionDeviceID;
                strTriggerConditionDeviceName = a_OperationLogDataCDC.strTriggerConditionDeviceName;

                m_ePowerOn                       = a_OperationLogDataCDC.m_ePowerOn;
                m_eChangeOperatingMode           = a_OperationLogDataCDC.m_eChangeOperatingMode;
                m_eSwitchBaseScreens             = a_OperationLogDataCDC.m_eSwitchBaseScreens;
                m_ePressButtons                  = a_OperationLogDataCDC.m_ePressButtons;
                m_eChangeUsers                   = a_OperationLogDataCDC.m_eChangeUsers;
                m_eWriteToAnyDevice              = a_OperationLogDataCDC.m_eWriteToAnyDevice;

                m_ulMonitorLoggingDevID          = a_OperationLogDataCDC.m_ulMonitorLoggingDevID;
                strMonitorLoggingDeviceName = a_OperationLogDataCDC.strMonitorLoggingDeviceName;
                m_eMonitorLoggingData            = a_OperationLogDataCDC.m_eMonitorLoggingData;

                m_eSpecifiedValueCheck           = a_OperationLogDataCDC.m_eSpecifiedValueCheck;
                m_ulSpecifiedValueDevID          = a_OperationLogDataCDC.m_ulSpecifiedValueDevID;
                strSpecifiedValueDeviceName = a_OperationLogDataCDC.strSpecifiedValueDeviceName;

                m_eUsedCapacityCheck             = a_OperationLogDataCDC.m_eUsedCapacityCheck;
                m_ulUsedCapacityDevID            = a_OperationLogDataCDC.m_ulUsedCapacityDevID;
                strUsedCapacityDeviceName = a_OperationLogDataCDC.strUsedCapacityDeviceName;

                m_eThresholdLimitCheck           = a_OperationLogDataCDC.m_eThresholdLimitCheck;
                m_ulThreshHoldLimitDevID         = a_OperationLogDataCDC.m_ulThreshHoldLimitDevID;
                strThreshHoldLimitDeviceName = a_OperationLogDataCDC.strThreshHoldLimitDeviceName;

                m_nSpecifiedValueNo              = a_OperationLogDataCDC.m_nSpecifiedValueNo;
                m_nThresholdLimitNo              = a_OperationLogDataCDC.m_nThresholdLimitNo;

                m_eEraseOperationLogData         = a_OperationLogDataCDC.m_eEraseOperationLogData;
                strEraseOperationLogDataDeviceName = a_OperationLogDataCDC.strEraseOperationLogDataDeviceName;
                m_ulNumberOfStoredDataForOperationLog = a_OperationLogDataCDC.m_ulNumberOfStoredDataForOperationLog;

                m_ulTriggerDeviceID              = a_OperationLogDataCDC.m_ulTriggerDeviceID;
                strCFBatchTriggerDevice = a_OperationLogDataCDC.strCFBatchTriggerDevice;
                //In Rear View Two Operation Log BIT device is not clearing :: Grid fix
                m_eBatch = a_OperationLogDataCDC.m_eBatch;
                m_eRealTime = a_OperationLogDataCDC.m_eRealTime;

                m_eCheckAddFileToDeviceBatch = a_OperationLogDataCDC.m_eCheckAddFileToDeviceBatch;
                m_ulAddFileToDeviceBatch = a_OperationLogDataCDC.m_ulAddFileToDeviceBatch;
                strAddFileToDeviceBatch = a_OperationLogDataCDC.strAddFileToDeviceBatch;

                m_eCheckAddFileToDeviceRT = a_OperationLogDataCDC.m_eCheckAddFileToDeviceRT;
                m_ulAddFileToDeviceRT = a_OperationLogDataCDC.m_ulAddFileToDeviceRT;
                strAddFileToDeviceRT = a_OperationLogDataCDC.strAddFileToDeviceRT;

                m_strBatchFileName = a_OperationLogDataCDC.m_strBatchFileName;
                m_strRealTimeFileName = a_OperationLogDataCDC.m_strRealTimeFileName;
                
                // The text settings are cloned so that the copy does not share them with the
                // source. If the source has none, this field stays null in the copy.
                if (a_OperationLogDataCDC.m_TextSettingCDC != null)
                {
                    m_TextSettingCDC = (TextSettingCDC)a_OperationLogDataCDC.m_TextSettingCDC.Clone();
                }
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a separate copy built by the copy constructor. Of the fields declared here, only
        /// TextSettingCDC is a reference that gets duplicated; the rest are values or strings.
        /// </summary>
        public virtual object Clone()
        {
            OperationLogDataCDC clone = new OperationLogDataCDC(this);
            return (object)clone;
        }


        #endregion

        /// <summary>
        /// Lists the device names this object refers to, starting with the names from the base
        /// class. Empty names are added as they are, so the list always has nine more entries than
        /// the base list.
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            List<string> deviceCrossInfo = new List<string>();

            // Replaces the list created above with the list returned by the base class. The names
            // are then appended to that returned list.
            deviceCrossInfo = base.GetCrossReferenceInformation();
            deviceCrossInfo.Add(CFBatchTriggerDevice);
            deviceCrossInfo.Add(TriggerConditionDeviceName);
            deviceCrossInfo.Add(MonitorLoggingDeviceName);
            deviceCrossInfo.Add(SpecifiedValueDeviceName);
            deviceCrossInfo.Add(UsedCapacityDeviceName);
            deviceCrossInfo.Add(ThreshHoldLimitDeviceName);
            deviceCrossInfo.Add(EraseOperationLogDataDeviceName);
            deviceCrossInfo.Add(AddFileToDeviceBatch);
            deviceCrossInfo.Add(AddFileToDeviceRT);


            return deviceCrossInfo;
        }

        /// <summary>
        /// Validate the Device Addresses, which are text or memory type
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base class addresses are validated first, then the addresses that belong to this
            // class.
            base.ValidateDeviceAddress(validateInfo);

            Helper.CheckAndRemoveDeviceAddress(ref strTriggerConditionDeviceName, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref strMonitorLoggingDeviceName, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strSpecifiedValueDeviceName, "BIT_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strUsedCapacityDeviceName, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strThreshHoldLimitDeviceName, "BIT_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strEraseOperationLogDataDeviceName, "BIT_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strCFBatchTriggerDevice, "BIT_R_RW", validateInfo, false);

            // The two add-file-to-device names are word devices. The other names checked here are
            // bit devices, apart from the monitor logging and used capacity devices, which are
            // word devices.
            Helper.CheckAndRemoveDeviceAddress(ref strAddFileToDeviceBatch, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref strAddFileToDeviceRT, "WORD_R_RW", validateInfo, false);
        }
    }
}
