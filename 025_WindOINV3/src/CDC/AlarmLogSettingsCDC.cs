/*
 * Holds alarm log settings: storage method, monitor, erase and status devices, popup screen, print
 * and CF card output options, alarm display flags and a flat list of per-channel entries. The
 * first constructor fills in defaults and creates one channel entry for each channel and
 * sub-channel slot. The copy constructor, reached through Clone, copies the fields one by one and
 * clones the channel entries. The string device names marked with WNVDeviceAttribute are reported
 * by the GetCrossReferenceInformation overloads. ValidateDeviceAddress passes each of those names
 * through Helper.CheckAndRemoveDeviceAddress and then validates the channel entries block by block
 * while TCEManager's hide flag is raised.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Global;
using GartaVan.NV4Device;
using TCE;
using Common;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Extends CommonLogCDC: the copy constructor chains to its copy constructor, and both
    /// ValidateDeviceAddress and the string overload of GetCrossReferenceInformation call into its
    /// versions, so base-class fields are handled there.
    /// </summary>
    public class AlarmLogSettingsCDC : CommonLogCDC
    {
        #region private variable

        private eStorageMethod m_eStorageMethod;

        private short m_nMonitorPeriod;

        /// <summary>
        /// Numeric device addresses such as this one are copied but never checked by
        /// ValidateDeviceAddress, which works only on the string device names declared further
        /// down.
        /// </summary>
        private ulong m_dwMonitorNoDevice;
        private ulong m_dwEraseLogDataDevice;
        private ulong m_dwAlarmStatusDevice;
        private ulong m_dwMonitorNoOfAccumulatedAlarms;
        /// <summary>
        /// Defaults to 1 in the constructor, while the coordinates below default to 0.
        /// </summary>
        private short m_nPopupScreenNo;

        private short m_nCoordinateX;
        private short m_nCoordinateY;

        private eCheckState m_eCheckMonitorNoDevice;
        private eCheckState m_eCheckMonitorAccumulatedAlarms;
        private eCheckState m_eCheckEraseLogDataDevice;
        private eCheckState m_eCheckAlarmStatusDevice;
        private eCheckState m_eCheckCallPopupScreen;

        /// <summary>
        /// Defaults to 1024 in the constructor; nothing in this class ties it to the size of the
        /// channel list.
        /// </summary>
        private short m_nStoredLogDataCapacity;

        private eRefScreenType m_eRefScreenType;

        /// <summary>
        /// Number of 16-entry blocks of the channel list that ValidateDeviceAddress walks. It is
        /// zero by default, so no channel entry is validated until it is set.
        /// </summary>
        private int m_iNoOfBlocks;

        /// <summary>
        /// Chooses how ValidateDeviceAddress walks the channel blocks: E_DEVICETYPE_BIT validates
        /// every entry in each block, and any other value validates only the first entry of each
        /// block.
        /// </summary>
        private eDeviceType m_eDeviceType;

        // --- print Control device

        private eCheckState m_eCheckBatch;
        /// <summary>
        /// Flags for print control, all unchecked in the constructor.
        /// </summary>
        private eCheckState m_eCheckRealTime;
        private eCheckState m_eCheckOccurrence;
        private eCheckState m_eCheckRecovery;
        private eCheckState m_eCheckConfirmation;

        private eCheckState m_ePrintCheckBatch;

        private eCheckState m_ePrintSecond;
        /// <summary>
        /// Defaults to E_VERTICAL; this class does not keep it in step with the separate Portrait
        /// and Landscape flags.
        /// </summary>
        private ePaperDirection m_ePaperDirection;

        // -- CF card setting
        private string m_sCFOutputDevice;
        /// <summary>
        /// CF output device held as a number; the name that ValidateDeviceAddress checks is
        /// CFOutputDeviceAddresDeviceName, and this class does not keep the two in step.
        /// </summary>
        private ulong m_dwCFOutputDeviceAddress;

        private eCheckState m_eCheckAddDevicetoFileNameBatch;
        private ulong m_dwCFFileNameDeviceBatch;
        private eCheckState m_eCheckAddDevicetoFileNameRealTime;
        private ulong m_dwCFFileNameDeviceRealTime;

        /// <summary>
        /// Flat list of channel entries, one per channel and sub-channel slot, so its length is
        /// m_iMaxAlarmChannels × m_iMaxAlarmSubChannels. For example, 8 channels with 16
        /// sub-channels give 128 entries. Runs of 16 consecutive entries form the blocks that
        /// ValidateDeviceAddress indexes.
        /// </summary>
        private List<AlarmLogChannelCDC> m_AlarmLogChannelArray;

        /// <summary>
        /// Both limits are fixed at construction and set the size of the channel list. The copy
        /// constructor uses their product to decide how many entries to clone.
        /// </summary>
        private int m_iMaxAlarmChannels;
        private int m_iMaxAlarmSubChannels;

        private eCurrentMode m_eCurrentMode;

        private String m_strBatchFileName;
        
        private String m_strRealTimeFileName;

        /// <summary>
        /// Portrait and landscape are separate flags. The constructor checks portrait and unchecks
        /// landscape, and nothing in this class keeps them exclusive when they are set later.
        /// </summary>
        private eCheckState m_ePortrait;
        private eCheckState m_eLandscape;

        // --- alarm display

        private eCheckState m_eCheckTriggerBuzzer;

        private eCheckState m_eCheckScreenFlashing;

        /// <summary>
        /// The constructor checks this flag together with CheckEveryWhereInScreen, PressCheckOrAll
        /// and AllAlarmRecovered, and leaves buzzer, flashing and first-alarm-only unchecked.
        /// </summary>
        private eCheckState m_eCheckAllAlarm;

        private eCheckState m_eCheckOnlyFirstAlarm;

        private eCheckState m_eCheckCheckEveryWhereInScreen;

        private eCheckState m_eCheckPressCheckOrAll;

        private eCheckState m_eCheckAllAlarmRecovered;

        private eCheckState outputAlarmLevelForBatch;

        private eCheckState outputAlarmLevelForReal;

        private eCheckState alarmSpecifiedLevel;

        /// <summary>
        /// Plain int that defaults to 2, while alarmSpecifiedLevel starts unchecked.
        /// </summary>
        private int specifiedLevel;
        #endregion

        #region public property
        public eStorageMethod StorageMethod
        {
            get { return m_eStorageMethod; }
            set { m_eStorageMethod = value; }
        }

        public short MonitorPeriod
        {
            get { return m_nMonitorPeriod; }
            set { m_nMonitorPeriod = value; }
        }

        public ulong MonitorNoDevice
        {
            get { return m_dwMonitorNoDevice; }
            set { m_dwMonitorNoDevice = value; }
        }

        /// <summary>
        /// Each string property carrying WNVDeviceAttribute is found by BaseCDC.GetDeviceProperties
        /// through reflection. All eight default to an empty string rather than null, so the
        /// cross-reference lists can contain empty entries.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string MonitorDeviceName { get; set; } = string.Empty;

        /// <summary>
        /// Reported only by the bool overload of GetCrossReferenceInformation, and it is the last
        /// name checked in ValidateDeviceAddress.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string PrintBatchDeviceName { get; set; } = string.Empty;

        [WNVDeviceAttribute("Support Device")]
        public string EraseLogDataDeviceName { get; set; } = string.Empty;

        [WNVDeviceAttribute("Support Device")]
        public string MonitorNoOfAccumulatedAlarmsDeviceName { get; set; } = string.Empty;

        [WNVDeviceAttribute("Support Device")]
        public string AlarmStatusDeviceName { get; set; } = string.Empty;

        /// <summary>
        /// Reported, together with the two CF file-name device names below, only by the string
        /// overload of GetCrossReferenceInformation.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string CFOutputDeviceAddresDeviceName { get; set; } = string.Empty;

        [WNVDeviceAttribute("Support Device")]
        public string CFFileNameDeviceBatchDeviceName { get; set; } = string.Empty;

        [WNVDeviceAttribute("Support Device")]
        public string CFFileNameDeviceRealTimeDeviceName { get; set; } = string.Empty;

        public ulong EraseLogDataDevice
        {
            get { return m_dwEraseLogDataDevice; }
            set { m_dwEraseLogDataDevice = value; }
        }

        public ulong AlarmStatusDevice
        {
            get { return m_dwAlarmStatusDevice; }
            set { m_dwAlarmStatusDevice = value; }
        }

        public ulong MonitorNoOfAccumulatedAlarms
        {
            get { return m_dwMonitorNoOfAccumulatedAlarms; }
            set { m_dwMonitorNoOfAccumulatedAlarms = value; }
        }

        public short PopupScreenNo
        {
            get { return m_nPopupScreenNo; }
            set { m_nPopupScreenNo = value; }
        }

        public short CoordinateX
        {
            get { return m_nCoordinateX; }
            set { m_nCoordinateX = value; }
        }

        public short CoordinateY
        {
            get { return m_nCoordinateY; }
            set { m_nCoordinateY = value; }
        }

        public eCheckState CheckMonitorNoDevice
        {
            get { return m_eCheckMonitorNoDevice; }
            set { m_eCheckMonitorNoDevice = value; }
        }

        public eCheckState CheckMonitorAccumulatedAlarms
        {
            get { return m_eCheckMonitorAccumulatedAlarms; }
            set { m_eCheckMonitorAccumulatedAlarms = value; }
        }

        public eCheckState CheckEraseLogDataDevice
        {
            get { return m_eCheckEraseLogDataDevice; }
            set { m_eCheckEraseLogDataDevice = value; }
        }

        public eCheckState CheckCallPopupScreen
        {
            get { return m_eCheckCallPopupScreen; }
            set { m_eCheckCallPopupScreen = value; }
        }

        public eCheckState CheckAlarmStatusDevice
        {
            get { return m_eCheckAlarmStatusDevice; }
            set { m_eCheckAlarmStatusDevice = value; }
        }

        public short StoredLogDataCapacity
        {
            get { return m_nStoredLogDataCapacity; }
            set { m_nStoredLogDataCapacity = value; }
        }

        public eRefScreenType RefScreenType
        {
            get { return m_eRefScreenType; }
            set { m_eRefScreenType = value; }
        }

        /// <summary>
        /// Not range-checked here. ValidateDeviceAddress needs this value to be no more than the
        /// channel list length divided by 16, for example at most 8 for 128 entries.
        /// </summary>
        public int NoOfBlocks
        {
            get { return (m_iNoOfBlocks); }
            set { m_iNoOfBlocks = value; }
        }

        public eDeviceType DeviceType
        {
            get { return m_eDeviceType; }
            set { m_eDeviceType = value; }
        }

        public eCheckState CheckBatch
        {
            get { return m_eCheckBatch; }
            set { m_eCheckBatch = value; }
        }

        public ePaperDirection PaperDirection
        {
            get { return m_ePaperDirection; }
            set { m_ePaperDirection = value; }
        }

        public eCheckState CheckRealTime
        {
            get { return m_eCheckRealTime; }
            set { m_eCheckRealTime = value; }
        }

        public eCheckState CheckOccurrence
        {
            get { return m_eCheckOccurrence; }
            set { m_eCheckOccurrence = value; }
        }

        /// <summary>
        /// Backs m_eCheckRecovery.
        /// </summary>
        public eCheckState CheckRcovery
        {
            get { return m_eCheckRecovery; }
            set { m_eCheckRecovery = value; }
        }

        public eCheckState CheckConfirmation
        {
            get { return m_eCheckConfirmation; }
            set { m_eCheckConfirmation = value; }
        }

        public string CFOutputDevice
        {
            get { return m_sCFOutputDevice; }
            set { m_sCFOutputDevice = value; }
        }

        public ulong CFOutputDeviceAddress
        {
            get { return m_dwCFOutputDeviceAddress; }
            set { m_dwCFOutputDeviceAddress = value; }
        }

        public eCheckState AddDevicetoFileNameBatch
        {
            get { return m_eCheckAddDevicetoFileNameBatch; }
            set { m_eCheckAddDevicetoFileNameBatch = value; }
        }

        public ulong CFFileNameDeviceBatch
        {
            get { return m_dwCFFileNameDeviceBatch; }
            set { m_dwCFFileNameDeviceBatch = value; }
        }

        public eCheckState AddDevicetoFileNameRealTime
        {
            get { return m_eCheckAddDevicetoFileNameRealTime; }
            set { m_eCheckAddDevicetoFileNameRealTime = value; }
        }

        public ulong CFFileNameDeviceRealTime
        {
            get { return m_dwCFFileNameDeviceRealTime; }
            set { m_dwCFFileNameDeviceRealTime = value; }
        }

        /// <summary>
        /// The setter replaces the list without a size check, so a replacement must still hold
        /// every entry that the copy constructor and ValidateDeviceAddress index.
        /// </summary>
        public List<AlarmLogChannelCDC> AlarmLogChannelArray
        {
            get { return m_AlarmLogChannelArray; }
            set { m_AlarmLogChannelArray = value; }
        }

        /// <summary>
        /// Changing this value or MaxAlarmSubChannels does not resize the channel list. A later
        /// Clone copies exactly MaxAlarmChannels × MaxAlarmSubChannels entries, so that product
        /// must not exceed the list length.
        /// </summary>
        public int MaxAlarmChannels
        {
            get { return m_iMaxAlarmChannels; }
            set { m_iMaxAlarmChannels = value; }
        }

        public int MaxAlarmSubChannels
        {
            get { return m_iMaxAlarmSubChannels; }
            set { m_iMaxAlarmSubChannels = value; }
        }

        public eCurrentMode CurrentMode
        {
            get { return m_eCurrentMode; }
            set { m_eCurrentMode = value; }
        }

        public String BatchFileName
        {
            get { return m_strBatchFileName; }
            set { m_strBatchFileName = value; }
        }

        public String RealTimeFileName
        {
            get { return m_strRealTimeFileName; }
            set { m_strRealTimeFileName = value; }
        }

        public eCheckState Portrait
        {
            get { return m_ePortrait; }
            set { m_ePortrait = value; }
        }

        public eCheckState Landscape
        {
            get { return m_eLandscape; }
            set { m_eLandscape = value; }
        }

        public eCheckState TriggerBuzzer
        {
            get { return (m_eCheckTriggerBuzzer); }
            set { m_eCheckTriggerBuzzer = value; }
        }

        public eCheckState ScreenFlashing
        {
            get { return (m_eCheckScreenFlashing); }
            set { m_eCheckScreenFlashing = value; }
        }

        public eCheckState CheckAllAlarm
        {
            get { return (m_eCheckAllAlarm); }
            set { m_eCheckAllAlarm = value; }
        }

        public eCheckState OnlyFirstAlarm
        {
            get { return (m_eCheckOnlyFirstAlarm); }
            set { m_eCheckOnlyFirstAlarm = value; }
        }
        public eCheckState CheckEveryWhereInScreen
        {
            get { return (m_eCheckCheckEveryWhereInScreen); }
            set { m_eCheckCheckEveryWhereInScreen = value; }
        }

        public eCheckState PressCheckOrAll
        {
            get { return (m_eCheckPressCheckOrAll); }
            set { m_eCheckPressCheckOrAll = value; }
        }

        public eCheckState AllAlarmRecovered
        {
            get { return (m_eCheckAllAlarmRecovered); }
            set { m_eCheckAllAlarmRecovered = value; }
        }
        public eCheckState PrintCheckBatch
        {
            get { return m_ePrintCheckBatch; }
            set { m_ePrintCheckBatch = value; }
        }

        public eCheckState PrintSecond
        {
            get { return m_ePrintSecond; }
            set { m_ePrintSecond = value; }
        }

        public eCheckState OutputAlarmLevelForBatch
        {
            get { return outputAlarmLevelForBatch; }
            set { outputAlarmLevelForBatch = value; }
        }
        public eCheckState OutputAlarmLevelForReal
        {
            get { return outputAlarmLevelForReal; }
            set { outputAlarmLevelForReal = value; }
        }

        public eCheckState AlarmSpecifiedLevel
        {
            get { return alarmSpecifiedLevel; }
            set { alarmSpecifiedLevel = value; }
        }

        public int SpecifiedLevel
        {
            get { return specifiedLevel; }
            set { specifiedLevel = value; }
        } 
        #endregion
        #region constructor / destructor

        /// <summary>
        /// Builds default settings for the given channel limits. The product of the two arguments
        /// is the number of channel entries created: (4, 16) gives 64 entries, and a zero argument
        /// gives an empty list. A negative product makes the List constructor throw.
        /// </summary>
        public AlarmLogSettingsCDC(int a_iMaxAlarmChannels, int a_iMaxAlarmSubChannels)
        {
            // No base call is written, so the base class runs its parameterless constructor before
            // these defaults are set.
            m_eStorageMethod = eStorageMethod.E_STORAGE_ROTATE;
            /* Display period */
            m_nMonitorPeriod = 20;
            /* Monitor at No. device */
            m_dwMonitorNoDevice = 0;
            /* Document data erase device */
            m_dwEraseLogDataDevice = 0;
            /* Save history status monitoring device */
            m_dwAlarmStatusDevice = 0;
            /* Number of accumulated */
            m_dwMonitorNoOfAccumulatedAlarms = 0; // WORD
            /* Calling screen number*/
            m_nPopupScreenNo = 1;
            /* Coordinate-X */
            m_nCoordinateX = 0;
            /* Coordinate-Y */
            m_nCoordinateY = 0;
            /* Monitor at No. device */
            m_eCheckMonitorNoDevice = eCheckState.E_UNCHECKED;
            /* Number of accumulated */
            m_eCheckMonitorAccumulatedAlarms = eCheckState.E_UNCHECKED;
            /* Document data erase device */
            m_eCheckEraseLogDataDevice = eCheckState.E_UNCHECKED;
            /* Calling screen number*/
            m_eCheckCallPopupScreen = eCheckState.E_UNCHECKED;
            /* Save history status monitoring device */
            m_eCheckAlarmStatusDevice = eCheckState.E_UNCHECKED;
            /* Do not refer*/
            m_eRefScreenType = eRefScreenType.E_REF_NOT_USE;

            /* Accumulate Alarm logging capacity */
            m_nStoredLogDataCapacity = 1024;
            m_iNoOfBlocks = 0;     // no. of blocks is zero when no alarm channel configured

            /* Device Type is Word*/
            m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
            m_eCheckOccurrence = eCheckState.E_UNCHECKED;
            m_eCheckRecovery = eCheckState.E_UNCHECKED;
            m_eCheckConfirmation = eCheckState.E_UNCHECKED;
            m_eCheckBatch = eCheckState.E_UNCHECKED;
            m_eCheckRealTime = eCheckState.E_UNCHECKED;
            // Default file names for batch and real-time output.
            m_strBatchFileName = "ALMHTO";
            m_strRealTimeFileName = "ALMHTA";
            m_eCheckOccurrence = eCheckState.E_UNCHECKED;
            m_eCheckRecovery = eCheckState.E_UNCHECKED;
            m_eCheckConfirmation = eCheckState.E_UNCHECKED;
            m_ePrintCheckBatch = eCheckState.E_UNCHECKED;

            m_ePrintSecond = eCheckState.E_UNCHECKED;
            m_ePaperDirection = ePaperDirection.E_VERTICAL;

            m_sCFOutputDevice = string.Empty;
            m_dwCFOutputDeviceAddress = 0;

            m_eCheckAddDevicetoFileNameBatch = eCheckState.E_UNCHECKED;
            m_dwCFFileNameDeviceBatch = 0;
            m_eCheckAddDevicetoFileNameRealTime = eCheckState.E_UNCHECKED;
            m_dwCFFileNameDeviceRealTime = 0;

            m_iMaxAlarmChannels = a_iMaxAlarmChannels;
            m_iMaxAlarmSubChannels = a_iMaxAlarmSubChannels;

            // Reserving the full size up front lets the loop below add every entry without the
            // list growing.
            m_AlarmLogChannelArray = new List<AlarmLogChannelCDC>(m_iMaxAlarmChannels * m_iMaxAlarmSubChannels);
            m_AlarmLogChannelArray.Capacity = m_iMaxAlarmChannels * m_iMaxAlarmSubChannels;

            m_eCheckTriggerBuzzer = eCheckState.E_UNCHECKED;
            m_eCheckScreenFlashing = eCheckState.E_UNCHECKED;
            m_eCheckAllAlarm = eCheckState.E_CHECKED;
            m_eCheckOnlyFirstAlarm = eCheckState.E_UNCHECKED;
            m_eCheckCheckEveryWhereInScreen = eCheckState.E_CHECKED;
            m_eCheckPressCheckOrAll = eCheckState.E_CHECKED;
            m_eCheckAllAlarmRecovered = eCheckState.E_CHECKED;

            // Adds a new AlarmLogChannelCDC for each slot, so Count equals the product of the
            // limits and each index below it refers to a real entry.
            for (int iIndex = 0; iIndex < m_iMaxAlarmChannels * m_iMaxAlarmSubChannels; iIndex++)
            {
                AlarmLogChannelCDC l_AlarmLogChannelCDC = new AlarmLogChannelCDC();
                m_AlarmLogChannelArray.Add(l_AlarmLogChannelCDC);
            }
            m_eCurrentMode = eCurrentMode.E_BASIC_MODE;
            m_ePortrait = eCheckState.E_CHECKED;
            m_eLandscape = eCheckState.E_UNCHECKED;

            outputAlarmLevelForBatch = eCheckState.E_UNCHECKED;
            outputAlarmLevelForReal = eCheckState.E_UNCHECKED;
            alarmSpecifiedLevel = eCheckState.E_UNCHECKED;
            // The specified level starts at 2, with all three alarm-level flags above unchecked.
            specifiedLevel = 2;
        }
        /// <summary>
        /// Copy constructor used by Clone. CommonLogCDC's copy constructor copies the base part,
        /// value fields are assigned directly, and the list is new. Each channel entry is the
        /// result of that entry's own Clone call rather than a shared reference.
        /// </summary>
        public AlarmLogSettingsCDC(AlarmLogSettingsCDC a_AlarmLogSettingCDC)
            : base(a_AlarmLogSettingCDC)
        {
            m_eStorageMethod = a_AlarmLogSettingCDC.m_eStorageMethod;
            m_nMonitorPeriod = a_AlarmLogSettingCDC.m_nMonitorPeriod;

            /* Monitor at No. device */
            m_dwMonitorNoDevice = a_AlarmLogSettingCDC.m_dwMonitorNoDevice;
            /* Document data erase device */
            m_dwEraseLogDataDevice = a_AlarmLogSettingCDC.m_dwEraseLogDataDevice;
            /* Save history status monitoring device */
            m_dwAlarmStatusDevice = a_AlarmLogSettingCDC.m_dwAlarmStatusDevice;
            /* Number of accumulated */
            m_dwMonitorNoOfAccumulatedAlarms = a_AlarmLogSettingCDC.m_dwMonitorNoOfAccumulatedAlarms;
            /* Calling screen number*/
            m_nPopupScreenNo = a_AlarmLogSettingCDC.m_nPopupScreenNo;

            m_nCoordinateX = a_AlarmLogSettingCDC.m_nCoordinateX;
            m_nCoordinateY = a_AlarmLogSettingCDC.m_nCoordinateY;

            /* Monitor at No. device */
            m_eCheckMonitorNoDevice = a_AlarmLogSettingCDC.m_eCheckMonitorNoDevice;
            /* Number of accumulated */
            m_eCheckMonitorAccumulatedAlarms = a_AlarmLogSettingCDC.m_eCheckMonitorAccumulatedAlarms;
            /* Document data erase device */
            m_eCheckEraseLogDataDevice = a_AlarmLogSettingCDC.m_eCheckEraseLogDataDevice;
            /* Calling screen number*/
            m_eCheckCallPopupScreen = a_AlarmLogSettingCDC.m_eCheckCallPopupScreen;
            /* Save history status monitoring device */
            m_eCheckAlarmStatusDevice = a_AlarmLogSettingCDC.m_eCheckAlarmStatusDevice;

            m_eRefScreenType = a_AlarmLogSettingCDC.m_eRefScreenType;

            /* Document data */
            m_nStoredLogDataCapacity = a_AlarmLogSettingCDC.m_nStoredLogDataCapacity;

            // The limits are copied before the channel loop below, because the loop uses their
            // product as its bound.
            m_iMaxAlarmChannels = a_AlarmLogSettingCDC.m_iMaxAlarmChannels;
            m_iMaxAlarmSubChannels = a_AlarmLogSettingCDC.m_iMaxAlarmSubChannels;
            m_iNoOfBlocks = a_AlarmLogSettingCDC.m_iNoOfBlocks;
            m_eDeviceType = a_AlarmLogSettingCDC.m_eDeviceType;

            m_ePrintCheckBatch = a_AlarmLogSettingCDC.m_ePrintCheckBatch;

            m_ePrintSecond = a_AlarmLogSettingCDC.m_ePrintSecond;
            m_ePaperDirection = a_AlarmLogSettingCDC.m_ePaperDirection;

            m_eCheckOccurrence = a_AlarmLogSettingCDC.m_eCheckOccurrence;
            m_eCheckRecovery = a_AlarmLogSettingCDC.m_eCheckRecovery;
            m_eCheckConfirmation = a_AlarmLogSettingCDC.m_eCheckConfirmation;
            m_eCheckBatch = a_AlarmLogSettingCDC.m_eCheckBatch;
            m_eCheckRealTime = a_AlarmLogSettingCDC.m_eCheckRealTime;
            m_eCheckOccurrence = a_AlarmLogSettingCDC.m_eCheckOccurrence;
            m_eCheckRecovery = a_AlarmLogSettingCDC.m_eCheckRecovery;
            m_eCheckConfirmation = a_AlarmLogSettingCDC.m_eCheckConfirmation;

            m_sCFOutputDevice = a_AlarmLogSettingCDC.m_sCFOutputDevice;
            m_dwCFOutputDeviceAddress = a_AlarmLogSettingCDC.m_dwCFOutputDeviceAddress;

            m_eCheckAddDevicetoFileNameBatch = a_AlarmLogSettingCDC.m_eCheckAddDevicetoFileNameBatch;
            m_dwCFFileNameDeviceBatch = a_AlarmLogSettingCDC.m_dwCFFileNameDeviceBatch;
            m_eCheckAddDevicetoFileNameRealTime = a_AlarmLogSettingCDC.m_eCheckAddDevicetoFileNameRealTime;
            m_dwCFFileNameDeviceRealTime = a_AlarmLogSettingCDC.m_dwCFFileNameDeviceRealTime;

            m_ePortrait = a_AlarmLogSettingCDC.m_ePortrait;
            m_eLandscape = a_AlarmLogSettingCDC.m_eLandscape;

            m_eCheckTriggerBuzzer = a_AlarmLogSettingCDC.m_eCheckTriggerBuzzer;
            m_eCheckScreenFlashing = a_AlarmLogSettingCDC.m_eCheckScreenFlashing;
            m_eCheckAllAlarm = a_AlarmLogSettingCDC.m_eCheckAllAlarm;
            m_eCheckOnlyFirstAlarm = a_AlarmLogSettingCDC.m_eCheckOnlyFirstAlarm;
            m_eCheckCheckEveryWhereInScreen = a_AlarmLogSettingCDC.m_eCheckCheckEveryWhereInScreen;
            m_eCheckPressCheckOrAll = a_AlarmLogSettingCDC.m_eCheckPressCheckOrAll;
            m_eCheckAllAlarmRecovered = a_AlarmLogSettingCDC.m_eCheckAllAlarmRecovered;

            if (m_AlarmLogChannelArray != null)
                m_AlarmLogChannelArray.Clear();
            else
            {
                m_AlarmLogChannelArray = new List<AlarmLogChannelCDC>();
                m_AlarmLogChannelArray.Capacity = m_iMaxAlarmChannels * m_iMaxAlarmSubChannels;
            }

            // Clones the first MaxAlarmChannels × MaxAlarmSubChannels entries of the source list.
            // The source list must hold at least that many entries, or indexing throws
            // ArgumentOutOfRangeException. A null source list leaves the copy with an empty list,
            // not null.
            if (a_AlarmLogSettingCDC.m_AlarmLogChannelArray != null)
            {
                for (int iIndex = 0; iIndex < m_iMaxAlarmChannels * m_iMaxAlarmSubChannels; iIndex++)
                    m_AlarmLogChannelArray.Add((AlarmLogChannelCDC)a_AlarmLogSettingCDC.m_AlarmLogChannelArray[iIndex].Clone());
            }

            m_eCurrentMode = a_AlarmLogSettingCDC.m_eCurrentMode;

            m_strBatchFileName = a_AlarmLogSettingCDC.m_strBatchFileName;
            m_strRealTimeFileName = a_AlarmLogSettingCDC.m_strRealTimeFileName;

            // Device names are immutable strings, so assigning them shares nothing that either
            // object can change.
            MonitorDeviceName = a_AlarmLogSettingCDC.MonitorDeviceName;
            PrintBatchDeviceName = a_AlarmLogSettingCDC.PrintBatchDeviceName;
            EraseLogDataDeviceName = a_AlarmLogSettingCDC.EraseLogDataDeviceName;
            MonitorNoOfAccumulatedAlarmsDeviceName = a_AlarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName;
            AlarmStatusDeviceName = a_AlarmLogSettingCDC.AlarmStatusDeviceName;

            CFOutputDeviceAddresDeviceName = a_AlarmLogSettingCDC.CFOutputDeviceAddresDeviceName;
            CFFileNameDeviceBatchDeviceName = a_AlarmLogSettingCDC.CFFileNameDeviceBatchDeviceName;
            CFFileNameDeviceRealTimeDeviceName = a_AlarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName;

            outputAlarmLevelForBatch = a_AlarmLogSettingCDC.outputAlarmLevelForBatch;
            outputAlarmLevelForReal = a_AlarmLogSettingCDC.outputAlarmLevelForReal;
            alarmSpecifiedLevel = a_AlarmLogSettingCDC.alarmSpecifiedLevel;
            specifiedLevel = a_AlarmLogSettingCDC.specifiedLevel;
        }
        #endregion
        /*  Name... : Clone
		 *  Purpose : To create a clone object
		 */
        public override object Clone()
        {
            // Returns a new object built by the copy constructor, so a caller cloning through a
            // BaseCDC reference gets a full AlarmLogSettingsCDC, channel entries included.
            return new AlarmLogSettingsCDC(this);
        }

        /// <summary>
        /// Lists the monitor, erase, accumulated-alarm and status device names in that order; empty
        /// names are kept.
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            List<string> strList = new List<string>()
            {
                MonitorDeviceName,
                EraseLogDataDeviceName,
                MonitorNoOfAccumulatedAlarmsDeviceName,
                AlarmStatusDeviceName
            };

            return strList;
        }

        /// <summary>
        /// Display Name Of Devices under cross  reference tab in list view
        /// </summary>
        /// <param name="TempName"></param>
        /// <returns> list of device names </returns>
        public List<string> GetCrossReferenceInformation(string TempName)
        {
            List<string> strList = new List<string>();
            // TempName is never read. The result starts from the base class's parameterless
            // GetCrossReferenceInformation, not from the four-name list of this class, and the
            // three CF device names are added at the end.
            strList = base.GetCrossReferenceInformation();
            strList.Add(CFOutputDeviceAddresDeviceName);
            strList.Add(CFFileNameDeviceBatchDeviceName);
            strList.Add(CFFileNameDeviceRealTimeDeviceName);

            return strList;
        }

        /// <summary>
        /// isPrint is never read; only the choice of overload matters. The result holds just the
        /// print batch device name.
        /// </summary>
        public List<string> GetCrossReferenceInformation(bool isPrint)
        {
            List<string> strList = new List<string>();

            strList.Add(PrintBatchDeviceName);


            return strList;
        }

        /// <summary>
        /// Passes each device name through Helper.CheckAndRemoveDeviceAddress together with the
        /// device group it must belong to, then writes the result back; a local is needed because
        /// properties cannot be passed by ref. The base call in the middle handles the base-class
        /// names, and the channel entries are validated last.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            string strTemp = MonitorDeviceName;
            // Checked against WORD_RW with a final argument of false; the accumulated-alarm and
            // status names below use WORD_RW with true.
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.WORD_RW, validateInfo, false);
            MonitorDeviceName = strTemp;

            strTemp = EraseLogDataDeviceName;
            // The erase, CF output and print batch names use BIT_R_RW, while the two CF file-name
            // devices use WORD_R_RW.
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.BIT_R_RW, validateInfo, false);
            EraseLogDataDeviceName = strTemp;

            strTemp = MonitorNoOfAccumulatedAlarmsDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.WORD_RW, validateInfo, true);
            MonitorNoOfAccumulatedAlarmsDeviceName = strTemp;

            strTemp = AlarmStatusDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.WORD_RW, validateInfo, true);
            AlarmStatusDeviceName = strTemp;

            // Base-class names are validated here, after the four log device names and before the
            // CF and print names.
            base.ValidateDeviceAddress(validateInfo);

            strTemp = CFOutputDeviceAddresDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.BIT_R_RW, validateInfo, false);
            CFOutputDeviceAddresDeviceName = strTemp;

            strTemp = CFFileNameDeviceBatchDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.WORD_R_RW, validateInfo, false);
            CFFileNameDeviceBatchDeviceName = strTemp;

            strTemp = CFFileNameDeviceRealTimeDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.WORD_R_RW, validateInfo, false);
            CFFileNameDeviceRealTimeDeviceName = strTemp;

            strTemp = PrintBatchDeviceName;
            Helper.CheckAndRemoveDeviceAddress(ref strTemp, eDeviceGroup.BIT_R_RW, validateInfo, false);
            PrintBatchDeviceName = strTemp;

            // The hide flag on the shared TCEManager instance is raised only around the channel
            // validation and lowered afterwards. An exception thrown by a channel entry would
            // leave it raised.
            TCEManager.Instance.IsHideSpecialDevcie = true;
            // For example, NoOfBlocks = 2 validates entries 0 to 31 in bit mode, but only entries
            // 0 and 16 for any other device type.
            if (this.DeviceType == eDeviceType.E_DEVICETYPE_BIT)
            {
                int startI = 0;
                int endI = 0;
                // Block iIndex covers entries (iIndex − 1) × 16 through iIndex × 16 − 1. endI
                // carries on from where the previous block stopped, so with three blocks the inner
                // loop ends at 16, 32 and 48.
                for (int iIndex = 1; iIndex <= NoOfBlocks; iIndex++)
                {
                    endI = startI;
                    for (; endI < iIndex * 16; endI++)
                    {
                        AlarmLogChannelArray[endI].ValidateDeviceAddress(validateInfo, this.DeviceType);
                    }
                    startI = endI;
                }
            }
            else
            {
                int startI = 0;
                for (int iIndex = 0; iIndex < NoOfBlocks; iIndex++)
                {
                    // Only the first entry of each block is validated. startI then steps by 16, so
                    // three blocks use entries 0, 16 and 32.
                    AlarmLogChannelArray[startI].ValidateDeviceAddress(validateInfo, this.DeviceType);
                    startI = startI + 16;
                }
            }
            TCEManager.Instance.IsHideSpecialDevcie = false;
        }
    }
}
