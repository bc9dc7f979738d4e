using System;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// One row of the external device communication list: driver, its maker and its version.
    /// </summary>
    [Serializable]
    public class ExternalDeviceCommunicationCDC
    {
        public string CommunicationDriver { get; set; }
        public string Manufacturer { get; set; }
        public string DriverVersion { get; set; }

        public ExternalDeviceCommunicationCDC()
        {
            CommunicationDriver = string.Empty;
            Manufacturer = string.Empty;
            DriverVersion = string.Empty;
        }
    }
}
