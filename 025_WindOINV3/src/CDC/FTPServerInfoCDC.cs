using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// One FTP server the panel connects to as a client: its name, host (by name or by IP
    /// address), account, port, transfer mode and timeouts, and the devices that report the
    /// transfer.
    /// </summary>
    [Serializable]
    public class FTPServerInfoCDC : BaseCDC
    {
        /// <summary>
        /// Left at 0 by the default constructor. FTPServerManagerCDC sets it to the entry's 1-based
        /// position in its list.
        /// </summary>
        private int number;
        private string serverName;
        /// <summary>
        /// Both hostName and ipAddress are always stored whatever this state is, so changing it
        /// does not lose the other value.
        /// </summary>
        private eCheckState isHostNameChecked;
        private string hostName;
        private string ipAddress;
        private string userName;
        private string password;
        private int portNumber;
        private TransferMode transferMode;
        private int connectTimeout;
        private int transferTimeout;
        /// <summary>
        /// When true, GetCrossReferenceInformation reports topDeviceAddress.
        /// </summary>
        private bool isSettingFor;
        private string topDeviceAddress;
        /// <summary>
        /// The display strings are copied by the copy constructor, but ValidateDeviceAddress never
        /// passes them to the helper.
        /// </summary>
        private string topDeviceAddressDisplay;
        private bool isCopyTo;
        private string copyToDeviceAddress;
        private string copyToDeviceAddressDisplay;

        public int Number { get { return number; } set { number = value; } }
        public string ServerName { get { return serverName; } set { serverName = value; } }
        public eCheckState IsHostNameChecked { get { return isHostNameChecked; } set { isHostNameChecked = value; } }
        public string HostName { get { return hostName; } set { hostName = value; } }
        public string IPAddress { get { return ipAddress; } set { ipAddress = value; } }
        public string UserName { get { return userName; } set { userName = value; } }
        public string Password { get { return password; } set { password = value; } }
        public int PortNumber { get { return portNumber; } set { portNumber = value; } }
        public TransferMode TransferMode { get { return transferMode; } set { transferMode = value; } }
        public int ConnectTimeout { get { return connectTimeout; } set { connectTimeout = value; } }
        public int TransferTimeout { get { return transferTimeout; } set { transferTimeout = value; } }
        public bool IsSettingFor { get { return isSettingFor; } set { isSettingFor = value; } }
        public string TopDeviceAddress { get { return topDeviceAddress; } set { topDeviceAddress = value; } }
        public string TopDeviceAddressDisplay { get { return topDeviceAddressDisplay; } set { topDeviceAddressDisplay = value; } }
        public bool IsCopyTo { get { return isCopyTo; } set { isCopyTo = value; } }
        public string CopyToDeviceAddress { get { return copyToDeviceAddress; } set { copyToDeviceAddress = value; } }
        public string CopyToDeviceAddressDisplay { get { return copyToDeviceAddressDisplay; } set { copyToDeviceAddressDisplay = value; } }

        public FTPServerInfoCDC()
        {
            serverName = string.Empty;
            isHostNameChecked = eCheckState.E_UNCHECKED;
            hostName = string.Empty;
            ipAddress = "0.0.0.0";
            userName = string.Empty;
            password = string.Empty;
            portNumber = FTPServerManagerCDC.DEFAULT_PORT_NUMBER;
            transferMode = TransferMode.Pasv;
            // Both timeouts start at 60. A transfer timeout of 0 read from an older project is
            // raised to this default by FTPServerManagerCDC.SetDefaultValueForTransferTimeout.
            connectTimeout = FTPServerManagerCDC.DEFAULT_TIMEOUT;
            transferTimeout = FTPServerManagerCDC.DEFAULT_TIMEOUT;
            topDeviceAddress = string.Empty;
            topDeviceAddressDisplay = string.Empty;
            copyToDeviceAddress = string.Empty;
            copyToDeviceAddressDisplay = string.Empty;
        }

        public FTPServerInfoCDC(FTPServerInfoCDC a_FTPServerInfoCDC)
            : base(a_FTPServerInfoCDC)
        {
            number = a_FTPServerInfoCDC.number;
            serverName = a_FTPServerInfoCDC.serverName;
            isHostNameChecked = a_FTPServerInfoCDC.isHostNameChecked;
            hostName = a_FTPServerInfoCDC.hostName;
            ipAddress = a_FTPServerInfoCDC.ipAddress;
            userName = a_FTPServerInfoCDC.userName;
            password = a_FTPServerInfoCDC.password;
            portNumber = a_FTPServerInfoCDC.portNumber;
            transferMode = a_FTPServerInfoCDC.transferMode;
            connectTimeout = a_FTPServerInfoCDC.connectTimeout;
            transferTimeout = a_FTPServerInfoCDC.transferTimeout;
            isSettingFor = a_FTPServerInfoCDC.isSettingFor;
            topDeviceAddress = a_FTPServerInfoCDC.topDeviceAddress;
            topDeviceAddressDisplay = a_FTPServerInfoCDC.topDeviceAddressDisplay;
            isCopyTo = a_FTPServerInfoCDC.isCopyTo;
            copyToDeviceAddress = a_FTPServerInfoCDC.copyToDeviceAddress;
            copyToDeviceAddressDisplay = a_FTPServerInfoCDC.copyToDeviceAddressDisplay;
        }

        public override object Clone()
        {
            return new FTPServerInfoCDC(this);
        }

        /// <summary>
        /// A server is set once it has a name.
        /// </summary>
        public bool IsFTPServerSet()
        {
            // Only the name is checked: a null or empty name means unset, while a name of spaces
            // counts as set even if host and IP are empty.
            return !string.IsNullOrEmpty(serverName);
        }

        /// <summary>
        /// The top device when the settings come from devices, then the copy-to device when used.
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            // The list holds zero, one or two entries, always the top device before the copy-to
            // device. An enabled option adds its address even when that address is empty.
            List<string> addresses = new List<string>();
            if (isSettingFor) { addresses.Add(topDeviceAddress); }
            if (isCopyTo) { addresses.Add(copyToDeviceAddress); }
            return addresses;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The top device is checked as a word device and the copy-to device as a bit device.
            // Each is passed by ref, so the helper may replace the stored value.
            Helper.CheckAndRemoveDeviceAddress(ref topDeviceAddress, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref copyToDeviceAddress, "BIT_R_RW", validateInfo, false);
        }
    }
}
