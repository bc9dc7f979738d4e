namespace WindOINV3.CDC
{
    using System;

    /// <summary>
    /// Network Setting For Device CDC class is used to Network Setting For Device configurations.
    /// </summary>
    public class NetworkSettingForDeviceCDC : ICloneable
    {
        #region Member(s)

        /// <summary>
        /// Instance of external device id.
        /// </summary>
        private int externalDeviceID;

        /// <summary>
        /// Instance of external device name.
        /// </summary>
        private string externalDeviceName;

        /// <summary>
        /// Instance of external Network communication type.
        /// </summary>
        private eExternalDeviceCommunication externalDeviceCommunication;

        /// <summary>
        /// Instance of slave into number.
        /// </summary>
        private int slaveNo;

        /// <summary>
        /// Instance of ip address.
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// Instance of port no.
        /// </summary>
        private int portNo;

        #endregion Member(s)

        #region Protperty(ies)

        /// <summary>
        /// Property for external device id.
        /// </summary>
        public int ExternalDeviceID
        {
            get { return externalDeviceID; }
            set { externalDeviceID = value; }
        }

        /// <summary>
        /// property for eternal device name.
        /// </summary>
        public string ExternalDeviceName
        {
            get { return externalDeviceName; }
            set { externalDeviceName = value; }
        }

        /// <summary>
        /// Property for external device communication.
        /// </summary>
        public eExternalDeviceCommunication ExternalDeviceCommunication
        {
            get { return externalDeviceCommunication; }
            set { externalDeviceCommunication = value; }
        }

        /// <summary>
        /// Property for slave no.
        /// </summary>
        public int SlaveNo
        {
            get { return slaveNo; }
            set { slaveNo = value; }
        }

        /// <summary>
        /// Property for ip address.
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        /// <summary>
        /// property for port no.
        /// </summary>
        public int PortNo
        {
            get { return portNo; }
            set { portNo = value; }
        }

        #endregion Protperty(ies)

        #region Constructor(s)

        public NetworkSettingForDeviceCDC()
        {
            externalDeviceID = 0;
            externalDeviceName = string.Empty;
            externalDeviceCommunication = eExternalDeviceCommunication.DISABLED;
            slaveNo = 0;
            ipAddress = "0.0.0.0";
            portNo = 0;
        }

        /// <summary>
        /// Constructor from network setting for device cdc class.
        /// </summary>
        /// <param name="tempNetworkSettingForDeviceCDC">Instance of network setting for device cdc class.</param>
        public NetworkSettingForDeviceCDC(NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC)
        {
            // The source must not be null: there is no null check, so a null source throws
            // NullReferenceException. All fields are value types or strings, so the copy shares no
            // mutable state with the source.
            this.externalDeviceID = tempNetworkSettingForDeviceCDC.externalDeviceID;
            this.externalDeviceName = tempNetworkSettingForDeviceCDC.externalDeviceName;
            this.externalDeviceCommunication = tempNetworkSettingForDeviceCDC.externalDeviceCommunication;
            this.slaveNo = tempNetworkSettingForDeviceCDC.slaveNo;
            this.ipAddress = tempNetworkSettingForDeviceCDC.ipAddress;
            this.portNo = tempNetworkSettingForDeviceCDC.portNo;
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// Returns an independent copy. Changing it never affects this instance.
        /// </summary>
        public object Clone()
        {
            NetworkSettingForDeviceCDC tempNetworkSettingForDeviceCDC = new NetworkSettingForDeviceCDC(this);
            return tempNetworkSettingForDeviceCDC;
        }

        #endregion Function(s)
    }
}
