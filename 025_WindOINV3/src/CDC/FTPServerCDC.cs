using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// The panel's own FTP server function (project settings): whether it runs, whether a device
    /// turns it on, its port, the idle minutes and the folder it serves.
    /// </summary>
    [Serializable]
    public class FTPServerCDC : BaseCDC
    {
        private eCheckState enableFunction;
        private bool value;
        private string deviceAddressName;
        private int portNo;
        private int minutes;
        private bool chkSpecifyTarget;
        private bool isSDSelected;
        private string location;

        public eCheckState EnableFunction { get { return enableFunction; } set { enableFunction = value; } }
        /// <summary>
        /// True runs the server always; false lets the device DeviceAddressName turn it on.
        /// </summary>
        public bool Value { get { return this.value; } set { this.value = value; } }
        public string DeviceAddressName { get { return deviceAddressName; } set { deviceAddressName = value; } }
        public int PortNo { get { return portNo; } set { portNo = value; } }
        public int Minutes { get { return minutes; } set { minutes = value; } }
        public bool ChkSpecifyTarget { get { return chkSpecifyTarget; } set { chkSpecifyTarget = value; } }
        public bool IsSDSelected { get { return isSDSelected; } set { isSDSelected = value; } }
        public string Location { get { return location; } set { location = value; } }

        public FTPServerCDC()
        {
            enableFunction = eCheckState.E_UNCHECKED;
            value = true;
            deviceAddressName = string.Empty;
            portNo = FTPServerManagerCDC.DEFAULT_PORT_NUMBER;
            location = string.Empty;
        }

        public FTPServerCDC(FTPServerCDC a_FTPServerCDC)
            : base(a_FTPServerCDC)
        {
            enableFunction = a_FTPServerCDC.enableFunction;
            value = a_FTPServerCDC.value;
            deviceAddressName = a_FTPServerCDC.deviceAddressName;
            portNo = a_FTPServerCDC.portNo;
            minutes = a_FTPServerCDC.minutes;
            chkSpecifyTarget = a_FTPServerCDC.chkSpecifyTarget;
            isSDSelected = a_FTPServerCDC.isSDSelected;
            location = a_FTPServerCDC.location;
        }

        public override object Clone()
        {
            return new FTPServerCDC(this);
        }

        /// <summary>
        /// The device that turns the server on, when one is used.
        /// </summary>
        public List<string> GetCrossReferenceInformationForFTPServer()
        {
            List<string> addresses = new List<string>();
            if (enableFunction == eCheckState.E_CHECKED && !value)
            {
                addresses.Add(deviceAddressName);
            }
            return addresses;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddressName, "WORD_R_RW", validateInfo, false);
        }
    }
}
