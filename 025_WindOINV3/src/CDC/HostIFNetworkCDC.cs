using System.Collections.Generic;
using GartaVan.NV4Device;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Network Setting For Host IF CDC class is used to Network Setting For Host IF configurations.
    /// </summary>
    public class HostIFNetworkCDC : BaseCDC
    {
        #region Properties
        /// <summary>
        /// Gets or sets network list.
        /// </summary>
        public List<NetworkSettingForDeviceCDC> NetworkList
        {
            get { return networkList; }
            set { networkList = value; }
        }

        /// <summary>
        /// Gets or sets specify slave by device check.
        /// </summary>
        public eCheckState SpecifySlaveNobyDeviceCheck
        {
            get { return specifySlaveNobyDeviceCheck; }
            set { specifySlaveNobyDeviceCheck = value; }
        }

        /// <summary>
        /// Gets or sets specify slave by device address.
        /// </summary>
        [WNVDevice("Support Device")]
        public string SpecifySlaveNobyDeviceAddress
        {
            get { return specifySlaveNobyDeviceAddress; }
            set { specifySlaveNobyDeviceAddress = value; }
        }

        #endregion Properties

        #region Member(s)

        /// <summary>
        /// Instance of network list.
        /// </summary>
        private List<NetworkSettingForDeviceCDC> networkList;

        /// <summary>
        /// Instance of current station no.
        /// </summary>
        private int m_iCurrentStationNo;

        /// <summary>
        /// Instance of param1 is visible.
        /// </summary>
        private bool m_bIsVisibleParam1;

        /// <summary>
        /// Instance of param2 is visible.
        /// </summary>
        private bool m_bIsVisibleParam2;

        /// <summary>
        /// Instance for param3 is visible.
        /// </summary>
        private bool m_bIsVisibleParam3;

        /// <summary>
        /// Instance of param4 is visible.
        /// </summary>
        private bool m_bIsVisibleParam4;

        /// <summary>
        /// Instance of radix type for param1.
        /// </summary>
        private ePortNoGradual m_eRadixTypeParam1;

        /// <summary>
        /// Instance of radix type for param2.
        /// </summary>
        private ePortNoGradual m_eRadixTypeParam2;

        /// <summary>
        /// Instance of radix type for param3.
        /// </summary>
        private ePortNoGradual m_eRadixTypeParam3;

        /// <summary>
        /// Instance of radix type for param4.
        /// </summary>
        private ePortNoGradual m_eRadixTypeParam4;

        /// <summary>
        /// Instance of contol type for param1.
        /// </summary>
        private eControlType m_eContolTypeParam1;

        /// <summary>
        /// Instance of contol type for param2.
        /// </summary>
        private eControlType m_eContolTypeParam2;

        /// <summary>
        /// Instance of contol type for param3.
        /// </summary>
        private eControlType m_eContolTypeParam3;

        /// <summary>
        /// Instance of contol type for param4.
        /// </summary>
        private eControlType m_eContolTypeParam4;

        /// <summary>
        /// Instace of member variable for specify slave no by device check.
        /// </summary>
        private eCheckState specifySlaveNobyDeviceCheck;

        /// <summary>
        /// Instance of specify slave no by device address.
        /// </summary>
        private string specifySlaveNobyDeviceAddress;

        /// <summary>
        /// Instance of Ethernet parameter info list.
        /// </summary>
        private List<ParameterInfo> m_arrEthernetParamInfo;

        /// <summary>
        /// Instance of list of station nos.
        /// </summary>
        private List<int> m_arrStationNos;

        /// <summary>
        /// Instance of List of ArrL5KFileName.
        /// </summary>
        private List<string> m_arrL5KFileName;

        #endregion Member(s)

        #region Property(ies)

        /// <summary>
        /// Property for current station no.
        /// </summary>
        public int CurrentStationNo
        {
            get { return m_iCurrentStationNo; }
            set { m_iCurrentStationNo = value; }
        }

        /// <summary>
        /// Property for is visible param1.
        /// </summary>
        public bool IsVisibleParam1
        {
            get { return m_bIsVisibleParam1; }
            set { m_bIsVisibleParam1 = value; }
        }

        /// <summary>
        /// Property for is visible param2.
        /// </summary>
        public bool IsVisibleParam2
        {
            get { return m_bIsVisibleParam2; }
            set { m_bIsVisibleParam2 = value; }
        }

        /// <summary>
        /// Property for is visible param3.
        /// </summary>
        public bool IsVisibleParam3
        {
            get { return m_bIsVisibleParam3; }
            set { m_bIsVisibleParam3 = value; }
        }

        /// <summary>
        /// Property for is visible param4.
        /// </summary>
        public bool IsVisibleParam4
        {
            get { return m_bIsVisibleParam4; }
            set { m_bIsVisibleParam4 = value; }
        }

        /// <summary>
        /// Property for radix type param1.
        /// </summary>
        public ePortNoGradual RadixTypeParam1
        {
            get { return m_eRadixTypeParam1; }
            set { m_eRadixTypeParam1 = value; }
        }

        /// <summary>
        /// Property for radix type param2.
        /// </summary>
        public ePortNoGradual RadixTypeParam2
        {
            get { return m_eRadixTypeParam2; }
            set { m_eRadixTypeParam2 = value; }
        }

        /// <summary>
        /// Property for radix type param3.
        /// </summary>
        public ePortNoGradual RadixTypeParam3
        {
            get { return m_eRadixTypeParam3; }
            set { m_eRadixTypeParam3 = value; }
        }

        /// <summary>
        /// Property for radix type param4.
        /// </summary>
        public ePortNoGradual RadixTypeParam4
        {
            get { return m_eRadixTypeParam4; }
            set { m_eRadixTypeParam4 = value; }
        }

        /// <summary>
        /// Property for contol type param1.
        /// </summary>
        public eControlType ContolTypeParam1
        {
            get { return m_eContolTypeParam1; }
            set { m_eContolTypeParam1 = value; }
        }

        /// <summary>
        /// Property for contol type param2.
        /// </summary>
        public eControlType ContolTypeParam2
        {
            get { return m_eContolTypeParam2; }
            set { m_eContolTypeParam2 = value; }
        }

        /// <summary>
        /// Property for contol type param3.
        /// </summary>
        public eControlType ContolTypeParam3
        {
            get { return m_eContolTypeParam3; }
            set { m_eContolTypeParam3 = value; }
        }

        /// <summary>
        /// Property for contol type param4.
        /// </summary>
        public eControlType ContolTypeParam4
        {
            get { return m_eContolTypeParam4; }
            set { m_eContolTypeParam4 = value; }
        }

        /// <summary>
        /// Property for Ethernet parameter info.
        /// </summary>
        public List<ParameterInfo> ArrEthernetParamInfo
        {
            get { return m_arrEthernetParamInfo; }
            set { m_arrEthernetParamInfo = value; }
        }

        /// <summary>
        /// Property for list of station nos.
        /// </summary>
        public List<int> ArrStationNos
        {
            get { return m_arrStationNos; }
            set { m_arrStationNos = value; }
        }

        /// <summary>
        /// Property for List of ArrL5KFileName.
        /// </summary>
        public List<string> ArrL5KFileName
        {
            get { return m_arrL5KFileName; }
            set { m_arrL5KFileName = value; }
        }

        #endregion Property(ies)

        #region Constructor(s)

        /// <summary>
        /// Builds 32 device entries with IDs 0 to 31 and names "0" to "31", all left DISABLED.
        /// HostIFNetworkCDCBase must run first because it creates networkList.
        /// </summary>
        public HostIFNetworkCDC()
        {
            HostIFNetworkCDCBase();
            for (int index = 0; index < 32; index++)
            {
                NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC = new NetworkSettingForDeviceCDC
                {
                    ExternalDeviceID = index,
                    ExternalDeviceName = index.ToString(),
                };
                networkList.Add(tempNetworkSettingForDeviceCDC);
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, but it also sets the communication type of the
        /// first one or two slots from the current OI type and project settings.
        /// </summary>
        public HostIFNetworkCDC(ProjectSettingCDC projectSettingCdc)
        {
            HostIFNetworkCDCBase();
            for (int index = 0; index < 32; index++)
            {
                NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC = new NetworkSettingForDeviceCDC
                {
                    ExternalDeviceID = index,
                    ExternalDeviceName = index.ToString(),
                };
                // With a control device, slot 0 gets COMMUNICATION_4 and slot 1 is the slot that
                // can get COMMUNICATION_1. Without one, slot 0 is that slot.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && index == 0)
                {
                    tempNetworkSettingForDeviceCDC.ExternalDeviceCommunication = eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_4;
                }
                else if ((CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && index == 1) ||
                         (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && index == 0))
                {
                    // COMMUNICATION_1 is skipped only when Manufacture is 29 and Protocol2 is 1
                    // together, and the slot then stays DISABLED. This check runs on every call,
                    // so projectSettingCdc must not be null.
                    if (projectSettingCdc.Manufacture != 29 || projectSettingCdc.Protocol2 != 1)
                    {
                        tempNetworkSettingForDeviceCDC.ExternalDeviceCommunication = eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_1;
                    }
                }
                networkList.Add(tempNetworkSettingForDeviceCDC);
            }
        }

        /// <summary>
        /// Sets the shared defaults: an empty networkList, 32 ParameterInfo entries, all four
        /// parameters visible in hexadecimal with no control type, and slave-by-device unchecked
        /// with an empty address.
        /// </summary>
        public void HostIFNetworkCDCBase()
        {
            this.networkList = new List<NetworkSettingForDeviceCDC>();
            // ArrEthernetParamInfo is only created when null. Existing entries are kept and 32
            // more are appended, so a second call leaves 64.
            if (this.ArrEthernetParamInfo == null)
            {
                this.ArrEthernetParamInfo = new List<ParameterInfo>();
            }
            for (int iIndex = 0; iIndex < 32; iIndex++)
            {
                ParameterInfo objParamInfo = new ParameterInfo();
                this.ArrEthernetParamInfo.Add(objParamInfo);
            }
            this.m_bIsVisibleParam1 = true;
            this.m_bIsVisibleParam2 = true;
            this.m_bIsVisibleParam3 = true;
            this.m_bIsVisibleParam4 = true;
            this.m_eRadixTypeParam1 = ePortNoGradual.E_GRADUAL_HEXADECIMAL;
            this.m_eRadixTypeParam2 = ePortNoGradual.E_GRADUAL_HEXADECIMAL;
            this.m_eRadixTypeParam3 = ePortNoGradual.E_GRADUAL_HEXADECIMAL;
            this.m_eRadixTypeParam4 = ePortNoGradual.E_GRADUAL_HEXADECIMAL;
            this.m_eContolTypeParam1 = eControlType.E_INVALID_CONTROL;
            this.m_eContolTypeParam2 = eControlType.E_INVALID_CONTROL;
            this.m_eContolTypeParam3 = eControlType.E_INVALID_CONTROL;
            this.m_eContolTypeParam4 = eControlType.E_INVALID_CONTROL;
            this.specifySlaveNobyDeviceCheck = eCheckState.E_UNCHECKED;
            this.specifySlaveNobyDeviceAddress = string.Empty;
            this.m_arrStationNos = new List<int>();
            this.m_arrL5KFileName = new List<string>();
            // Capacity only preallocates room for 16 names; the list still grows past it.
            this.m_arrL5KFileName.Capacity = 16;
        }

        /// <summary>
        /// this constructor use for copy of instance of HostIF Network CDC.
        /// </summary>
        /// <param name="a_HostIFNetworkCDC">instance of HostIF Network CDC class.</param>
        public HostIFNetworkCDC(HostIFNetworkCDC a_HostIFNetworkCDC)
        {
            // A null source leaves every list null and every other field at its type default.
            if (a_HostIFNetworkCDC != null)
            {
                this.m_iCurrentStationNo = a_HostIFNetworkCDC.m_iCurrentStationNo;
                this.m_bIsVisibleParam1 = a_HostIFNetworkCDC.m_bIsVisibleParam1;
                this.m_bIsVisibleParam2 = a_HostIFNetworkCDC.m_bIsVisibleParam2;
                this.m_bIsVisibleParam3 = a_HostIFNetworkCDC.m_bIsVisibleParam3;
                this.m_bIsVisibleParam4 = a_HostIFNetworkCDC.m_bIsVisibleParam4;
                this.m_eRadixTypeParam1 = a_HostIFNetworkCDC.m_eRadixTypeParam1;
                this.m_eRadixTypeParam2 = a_HostIFNetworkCDC.m_eRadixTypeParam2;
                this.m_eRadixTypeParam3 = a_HostIFNetworkCDC.m_eRadixTypeParam3;
                this.m_eRadixTypeParam4 = a_HostIFNetworkCDC.m_eRadixTypeParam4;
                this.m_eContolTypeParam1 = a_HostIFNetworkCDC.m_eContolTypeParam1;
                this.m_eContolTypeParam2 = a_HostIFNetworkCDC.m_eContolTypeParam2;
                this.m_eContolTypeParam3 = a_HostIFNetworkCDC.m_eContolTypeParam3;
                this.m_eContolTypeParam4 = a_HostIFNetworkCDC.m_eContolTypeParam4;
                this.specifySlaveNobyDeviceCheck = a_HostIFNetworkCDC.specifySlaveNobyDeviceCheck;
                this.specifySlaveNobyDeviceAddress = a_HostIFNetworkCDC.specifySlaveNobyDeviceAddress;
                if (m_arrEthernetParamInfo == null)
                {
                    m_arrEthernetParamInfo = new List<ParameterInfo>();
                }
                else
                {
                    m_arrEthernetParamInfo.Clear();
                }

                // The source's ArrEthernetParamInfo, ArrStationNos and ArrL5KFileName must not be
                // null, because enumerating a null list throws NullReferenceException. Each
                // ParameterInfo is copied, not shared.
                foreach (ParameterInfo parameterInfoInstance in a_HostIFNetworkCDC.m_arrEthernetParamInfo)
                {
                    m_arrEthernetParamInfo.Add(new ParameterInfo(parameterInfoInstance));
                }

                if (m_arrStationNos == null)
                {
                    m_arrStationNos = new List<int>();
                }
                else
                {
                    m_arrStationNos.Clear();
                }

                foreach (int iStationNo in a_HostIFNetworkCDC.m_arrStationNos)
                {
                    m_arrStationNos.Add(iStationNo);
                }

                // ArrL5KFileName
                if (m_arrL5KFileName == null)
                {
                    m_arrL5KFileName = new List<string>();
                }
                else
                {
                    m_arrL5KFileName.Clear();
                }

                // The copied list gets the default capacity, not the 16 set by
                // HostIFNetworkCDCBase.
                foreach (string strL5KFileName in a_HostIFNetworkCDC.m_arrL5KFileName)
                {
                    m_arrL5KFileName.Add(strL5KFileName);
                }

                // A null source network list is replaced by 32 fresh DISABLED entries with IDs 0
                // to 31, as in the parameterless constructor.
                if (a_HostIFNetworkCDC.NetworkList == null)
                {
                    this.networkList = new List<NetworkSettingForDeviceCDC>();
                    for (int index = 0; index < 32; index++)
                    {
                        NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC = new NetworkSettingForDeviceCDC
                        {
                            ExternalDeviceID = index,
                            ExternalDeviceName = index.ToString(),
                        };
                        networkList.Add(tempNetworkSettingForDeviceCDC);
                    }
                }
                else
                {
                    this.networkList = new List<NetworkSettingForDeviceCDC>();
                    // Each entry is copied, so edits to the clone never reach the source's
                    // devices.
                    foreach (NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC in a_HostIFNetworkCDC.networkList)
                    {
                        networkList.Add(new NetworkSettingForDeviceCDC(tempNetworkSettingForDeviceCDC));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a deep copy through the copy constructor.
        /// </summary>
        public virtual object Clone()
        {
            return new HostIFNetworkCDC(this);
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// Returns at most one address, the slave-by-device address. If that address is null or
        /// empty, the list is empty.
        /// </summary>
        public System.Collections.Generic.List<string> GetCrossReferenceInformationForNetworkTab()
        {
            System.Collections.Generic.List<string> lstAddress = new System.Collections.Generic.List<string>();
            if (!string.IsNullOrEmpty(specifySlaveNobyDeviceAddress))
            {
                lstAddress.Add(specifySlaveNobyDeviceAddress);
            }

            return lstAddress;
        }

        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The address is passed by ref so the helper can replace or clear the stored value.
            Helper.CheckAndRemoveDeviceAddress(ref specifySlaveNobyDeviceAddress, "WORD_R_RW", validateInfo, false);
        }

        #endregion Function(s)
    }
}
