using System;

namespace WindOINV3.CDC
{
    using System.ComponentModel;

    /// <summary>
    ///  This class is used to handle IPAddress Browser configurations.
    /// </summary>
    public class IPAddressBrowser : ICloneable, INotifyPropertyChanged
    {
        #region Property(ies)
        /// <summary>
        /// Property for Mainternance Port Number
        /// </summary>
        public int MaintenancePortNumber
        {
            get { return this.maintenancePortNumber; }
            set
            {
                // Only a real change raises PropertyChanged; assigning the current value is
                // silent.
                if (value != this.maintenancePortNumber)
                {
                    this.maintenancePortNumber = value;
                    NotifyPropertyChanged("MaintenancePortNumber");
                }
            }
        }

        /// <summary>
        ///  Property for IPAddress.
        /// </summary>
        public string IPAddress
        {
            get { return m_strIPAddress; }
            set
            {
                // Strings compare by value, so assigning an equal string raises no event.
                if (value != m_strIPAddress)
                {
                    m_strIPAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }
        }

        /// <summary>
        /// Property for Set_IPAddress.
        /// </summary>
        public string Set_IPAddress
        {
            get
            {
                return m_strSetIPAddress;
            }

            // Unlike IPAddress, this setter raises no PropertyChanged. Of the setters below, only
            // IsSelected, StrTypeNumber and StrOBMELIOAddress raise it.
            set
            {
                m_strSetIPAddress = value;
            }
        }

        /// <summary>
        /// Property for Port.
        /// </summary>
        public int PortNo
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }

        /// <summary>
        /// Property for SubnetMask.
        /// </summary>
        public string strSubnetMask
        {
            get { return m_strSubnetMask; }
            set { m_strSubnetMask = value; }
        }

        /// <summary>
        /// Property for strDefaultGateWay.
        /// </summary>
        public string strDefaultGateWay
        {
            get { return m_strDefaultGateWay; }
            set { m_strDefaultGateWay = value; }
        }
        public string strComment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        /// <summary>
        /// Property for IP address.
        /// </summary>
        public ulong SetIPAddress
        {
            // The ulong values are separate fields from the string forms, and neither setter
            // updates the other. This holds for SetIPAddress, SubnetMask, DefaultGateway and
            // IP_Address.
            get { return this.m_ulSetIPAddress; }
            set { this.m_ulSetIPAddress = value; }
        }

        /// <summary>
        /// Property for SubnetMask.
        /// </summary>
        public ulong SubnetMask
        {
            get { return this.m_ulSubnetMask; }
            set { this.m_ulSubnetMask = value; }
        }

        /// <summary>
        /// Property for DefaultGateway.
        /// </summary>
        public ulong DefaultGateway
        {
            get { return this.m_ulDefaultGateway; }
            set { this.m_ulDefaultGateway = value; }
        }

        /// <summary>
        /// Property for IP Address.
        /// </summary>
        public ulong IP_Address
        {
            get { return this.m_ulIPAddress; }
            set
            {
                this.m_ulIPAddress = value;
            }
        }

        /// <summary>
        /// Property for IpSetting.
        /// </summary>
        public IPSettingMethod IpSetting
        {
            get { return ipSetting; }
            set { ipSetting = value; }
        }

        /// <summary>
        /// Property for  IsChangeIPAddress.
        /// </summary>
        public bool IsChangeIPAddress
        {
            get
            {
                return isChangeIPAddress;
            }
            set
            {
                isChangeIPAddress = value;
            }
        }

        /// <summary>
        /// Property for IsChangeSubnetMask.
        /// </summary>
        public bool IsChangeSubnetMask
        {
            get
            {
                return isChangeSubnetMask;
            }
            set
            {
                isChangeSubnetMask = value;
            }
        }

        /// <summary>
        /// Property for IsChangeDefaultGateway.
        /// </summary>
        public bool IsChangeDefaultGateway
        {
            get
            {
                return isChangeDefaultGateway;
            }
            set
            {
                isChangeDefaultGateway = value;
            }
        }

        /// <summary>
        /// Property for IsChangePortNumber.
        /// </summary>
        public bool IsChangePortNumber
        {
            get
            {
                return isChangePortNumber;
            }
            set
            {
                isChangePortNumber = value;
            }
        }

        /// <summary>
        /// Pro[erty for Issected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (value != isSelected)
                {
                    isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }
        public string StrTypeNumber
        {
            get { return strTypeNumber; }
            set
            {
                if (value != strTypeNumber)
                {
                    strTypeNumber = value;
                    NotifyPropertyChanged("StrTypeNumber");
                }
            }
        }
        public string StrOBMELIOAddress
        {
            get { return strOBMELIOAddress; }
            set
            {
                if (value != strOBMELIOAddress)
                {
                    strOBMELIOAddress = value;
                    NotifyPropertyChanged("StrOBMELIOAddress");
                }
            }
        }

        #endregion Property(ies)

        #region Member(s)

        /// <summary>
        /// Instance of IP Address.
        /// </summary>
        private string m_strIPAddress;

        /// <summary>
        /// Instance of SetIPAddress.
        /// </summary>
        private string m_strSetIPAddress;

        /// <summary>
        /// Instance of Subnet Mask.
        /// </summary>
        private string m_strSubnetMask;

        /// <summary>
        /// Instance of DefaultGateWay.
        /// </summary>
        private string m_strDefaultGateWay;
        
        /// <summary>
        /// Instance of Comment.
        /// </summary>
        private string m_strComment;

        /// <summary>
        /// Instance of maintenance port number
        /// </summary>
        private int maintenancePortNumber;

        /// <summary>
        /// Instance of Port.
        /// </summary>
        private int m_iPort;

        /// <summary>
        /// Instance of IP Address.
        /// </summary>
        private ulong m_ulIPAddress;

        /// <summary>
        /// Instance of SetIPAddress.
        /// </summary>
        private ulong m_ulSetIPAddress;

        /// <summary>
        /// Instance of Subnet Mask.
        /// </summary>
        private ulong m_ulSubnetMask;

        /// <summary>
        /// Instance of Default Gateway.
        /// </summary>
        private ulong m_ulDefaultGateway;

        /// <summary>
        /// Instance of user with password CDC.
        /// </summary>
        private UserPasswordCDC m_UserPasswordCDC;

        /// <summary>
        /// Instance of IP Setting for IP Setting.
        /// </summary>
        private IPSettingMethod ipSetting;

        /// <summary>
        /// Instance of IP change for IP Setting.
        /// </summary>
        private bool isChangeIPAddress = false;

        /// <summary>
        /// Instance of SubnetMask change for IP Setting.
        /// </summary>
        private bool isChangeSubnetMask = false;

        /// <summary>
        /// Instance of Default Gateway change for IP Setting.
        /// </summary>
        private bool isChangeDefaultGateway = false;

        /// <summary>
        /// Instance of PortNumber change for IP Setting.
        /// </summary>
        private bool isChangePortNumber = false;

        /// <summary>
        /// Instance of Isselected for IP Setting.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Instance of Device Type.
        /// </summary>
        private string strTypeNumber;

        /// <summary>
        /// Instance of OBMELIO Address;
        /// </summary>
        private string strOBMELIOAddress;
        #endregion Member(s)

        #region Constructor(s)

        public IPAddressBrowser()
        {
            m_iPort = 0x9e9;
            m_strSubnetMask = "255.255.255.255";
            m_strDefaultGateWay = "255.255.255.255";
            maintenancePortNumber = 0x9e9;
            ipSetting = IPSettingMethod.IPFromProjectSetting;
            isSelected = false;
            strTypeNumber = String.Empty;
            strOBMELIOAddress = String.Empty;
        }

        /// <summary>
        /// Copy Constructor for IPAddressBrowser
        /// </summary>
        /// <param name="a_IPAddressBrowserInfo">Instance of IPAddressBrowser.</param>
        public IPAddressBrowser(IPAddressBrowser a_IPAddressBrowserInfo)
        {
            // A null source leaves every field at its type default, not at the parameterless
            // constructor's values.
            if (a_IPAddressBrowserInfo != null)
            {
                // Fields are written directly, so no PropertyChanged event is raised while
                // copying.
                this.m_strIPAddress = a_IPAddressBrowserInfo.m_strIPAddress;
                this.m_strSetIPAddress = a_IPAddressBrowserInfo.m_strSetIPAddress;
                this.maintenancePortNumber = a_IPAddressBrowserInfo.maintenancePortNumber;
                this.m_strSubnetMask = a_IPAddressBrowserInfo.m_strSubnetMask;
                this.m_strDefaultGateWay = a_IPAddressBrowserInfo.m_strDefaultGateWay;
                this.m_strComment = a_IPAddressBrowserInfo.m_strComment;
                this.m_ulIPAddress = a_IPAddressBrowserInfo.m_ulIPAddress;
                this.m_ulSetIPAddress = a_IPAddressBrowserInfo.m_ulSetIPAddress;
                this.m_ulSubnetMask = a_IPAddressBrowserInfo.m_ulSubnetMask;
                this.m_ulDefaultGateway = a_IPAddressBrowserInfo.m_ulDefaultGateway;
                this.m_iPort = a_IPAddressBrowserInfo.m_iPort;
                this.ipSetting = a_IPAddressBrowserInfo.ipSetting;
                this.isChangeIPAddress = a_IPAddressBrowserInfo.IsChangeIPAddress;
                this.isChangeSubnetMask = a_IPAddressBrowserInfo.IsChangeSubnetMask;
                this.IsChangeDefaultGateway = a_IPAddressBrowserInfo.IsChangeDefaultGateway;
                this.isChangePortNumber = a_IPAddressBrowserInfo.IsChangePortNumber;
                this.isSelected = a_IPAddressBrowserInfo.isSelected;
                // The user/password data gets its own UserPasswordCDC instance instead of sharing
                // the source's.
                this.m_UserPasswordCDC = new UserPasswordCDC(a_IPAddressBrowserInfo.m_UserPasswordCDC);
                this.strTypeNumber = a_IPAddressBrowserInfo.StrTypeNumber;
                this.strOBMELIOAddress = a_IPAddressBrowserInfo.StrOBMELIOAddress;
            }
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// The copy starts with no PropertyChanged subscribers; event handlers are never carried
        /// over.
        /// </summary>
        public virtual object Clone()
        {
            IPAddressBrowser objIPAddressBrowser = new IPAddressBrowser(this);
            return objIPAddressBrowser;
        }
        /// <summary>
        /// The null check skips raising when nothing is subscribed, because invoking a null event
        /// throws NullReferenceException.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            // Raise the PropertyChanged event, passing the name of the property whose value has changed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Function(s)
    }
}
