/*
 * Holds the settings of one alarm-log channel as get/set properties over private fields. A
 * parameterless constructor fills in defaults, and a copy constructor, which Clone uses,
 * duplicates every field. The source device name is the only value this class offers for
 * cross-referencing. It is also the only value passed, by reference, to the shared device address
 * check, which gets a bit or word category chosen from the caller's device type.
 */
using System.Collections.Generic;


namespace WindOINV3.CDC
{
    public class AlarmLogChannelCDC : BaseCDC
    {
        #region Public members
        #region Property Members
        public short BlockNo
        {
            set { m_nBlockNo = value; }
            get { return m_nBlockNo; }
        }

        public short ChannelNo
        {
            set { m_nChannelNo = value; }
            get { return m_nChannelNo; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string SourceDeviceName
        {
            set { sourceDeviceName = value; }
            get { return sourceDeviceName; }
        }

        public ulong SourceDevice
        {
            set { m_dwSourceDevice = value; }
            get { return m_dwSourceDevice; }
        }

        public eStoreStatus StoreStatus
        {
            set { m_eStoreStatus = value; }
            get { return m_eStoreStatus; }
        }

        public eEnableStatus EnableStatus
        {
            set { m_eEnableStatus = value; }
            get { return m_eEnableStatus; }
        }

        public int AlarmLevel
        {
            set { alarmLevel = value; }
            get { return alarmLevel; }
        }

        public eNoNcStatus NoNcStatus
        {
            set { m_eNoNcStatus = value; }
            get { return m_eNoNcStatus; }
        }

        public eLockState LockState
        {
            set { m_eLockState = value; }
            get { return m_eLockState; }
        }

        public short TextID
        {
            set { m_nTextID = value; }
            get { return m_nTextID; }
        }

        public short ReferenceScreenNo
        {
            set { m_nReferenceScreenNo = value; }
            get { return m_nReferenceScreenNo; }
        }

        public eRefScreenType RefScreenType
        {
            set { m_eRefScreenType = value; }
            get { return m_eRefScreenType; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string Device
        {
            set { m_sDevice = value; }
            get { return m_sDevice; }
        }

        public eDeviceType DeviceType
        {
            set { m_eDeviceType = value; }
            get { return m_eDeviceType; }
        }

        public ScreenMode ScreenMode
        {
            set { screenMode = value; }
            get { return screenMode; }
        }
        #endregion
        #endregion

        #region Private members
        private short m_nBlockNo;
        private short m_nChannelNo;
        private ulong m_dwSourceDevice;
        private eStoreStatus m_eStoreStatus;
        private eEnableStatus m_eEnableStatus;
        private int alarmLevel;
        private eNoNcStatus m_eNoNcStatus;
        private eLockState m_eLockState;
        private short m_nTextID;
        private short m_nReferenceScreenNo;
        private eRefScreenType m_eRefScreenType;
        private string m_sDevice;
        private eDeviceType m_eDeviceType;
        /// <summary>
        /// This is a field rather than an auto-property because ValidateDeviceAddress passes it
        /// with ref, and C# does not allow a property to be passed by reference.
        /// </summary>
        private string sourceDeviceName = string.Empty;
        private ScreenMode screenMode;
        #endregion

        #region Public methods
        #region Constructor
        /// <summary>
        /// A new channel starts stored, enabled, unlocked, at alarm level 1, with a word device
        /// type, automatic screen setup and no reference screen. All numbers are zero and both
        /// device strings are empty, so its cross-reference list holds one empty name until a
        /// source device is set.
        /// </summary>
        public AlarmLogChannelCDC()
        {
            m_nBlockNo = 0;
            m_nChannelNo = 0;
            m_dwSourceDevice = 0;
            m_eStoreStatus = eStoreStatus.E_STORE;
            m_eEnableStatus = eEnableStatus.E_ENABLE;
            alarmLevel = 1;
            m_eNoNcStatus = eNoNcStatus.E_NO_STATE;
            m_eLockState = eLockState.E_UNLOCK;
            m_nTextID = 0;
            m_nReferenceScreenNo = 0;
            m_eRefScreenType = eRefScreenType.E_REF_NOT_USE;
            m_sDevice = string.Empty;
            m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
            screenMode = ScreenMode.AUTO_SETUP;
            sourceDeviceName = string.Empty;

        }

        /// <summary>
        /// The base copy constructor runs first for inherited state, then each field here is
        /// assigned from the source. Every field is a number, an enum or an immutable string, so
        /// the copy shares no mutable state with the original.
        /// </summary>
        public AlarmLogChannelCDC(AlarmLogChannelCDC a_AlarmLogChannelCDC) : base(a_AlarmLogChannelCDC)
        {
            m_nBlockNo = a_AlarmLogChannelCDC.m_nBlockNo;
            m_nChannelNo = a_AlarmLogChannelCDC.m_nChannelNo;
            m_dwSourceDevice = a_AlarmLogChannelCDC.m_dwSourceDevice;
            m_eStoreStatus = a_AlarmLogChannelCDC.m_eStoreStatus;
            m_eEnableStatus = a_AlarmLogChannelCDC.m_eEnableStatus;
            alarmLevel = a_AlarmLogChannelCDC.alarmLevel;
            m_eNoNcStatus = a_AlarmLogChannelCDC.m_eNoNcStatus;
            m_eLockState = a_AlarmLogChannelCDC.m_eLockState;
            m_nTextID = a_AlarmLogChannelCDC.m_nTextID;
            m_nReferenceScreenNo = a_AlarmLogChannelCDC.m_nReferenceScreenNo;
            m_eRefScreenType = a_AlarmLogChannelCDC.m_eRefScreenType;
            m_sDevice = a_AlarmLogChannelCDC.m_sDevice;
            m_eDeviceType = a_AlarmLogChannelCDC.m_eDeviceType;
            screenMode = a_AlarmLogChannelCDC.screenMode;
            sourceDeviceName = a_AlarmLogChannelCDC.sourceDeviceName;
        }

        #endregion

        /// <summary>
        /// Builds the copy through the copy constructor, so changing the clone's properties leaves
        /// this instance unchanged.
        /// </summary>
        public override object Clone()
        {
            return new AlarmLogChannelCDC(this);
        }

        /// <summary>
        /// Returns a one-entry list holding only SourceDeviceName; the Device property is not
        /// included. For a channel built with the default constructor, that entry is an empty
        /// string.
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            return new List<string>() { SourceDeviceName };
        }

        /// <summary>
        /// The category comes from the deviceType argument, not from the stored DeviceType.
        /// E_DEVICETYPE_BIT selects the bit category, and any other value, including word, selects
        /// the word category. The field is passed by ref so the helper can rewrite the stored
        /// source name; Device is not checked here.
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, eDeviceType deviceType)
        {
            Helper.CheckAndRemoveDeviceAddress(ref sourceDeviceName, deviceType == eDeviceType.E_DEVICETYPE_BIT ? "BIT_R_RW" : "WORD_R_RW", validateInfo);
        }

        #endregion
    }

    
}
