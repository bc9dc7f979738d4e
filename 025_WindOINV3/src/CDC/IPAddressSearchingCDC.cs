using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// One panel that answered the IP address search: its IP address, subnet mask, hardware
    /// address, model, port and the version of its answer.
    /// </summary>
    [Serializable]
    public class IPAddressSearchingCDC
    {
        public string IPAddress { get; set; }
        public string SubnetMask { get; set; }
        public string OBMELIOAddress { get; set; }
        public string TypeNumber { get; set; }
        public int TargetPortNumber { get; set; }
        public int Version { get; set; }

        public IPAddressSearchingCDC()
        {
            IPAddress = string.Empty;
            SubnetMask = string.Empty;
            OBMELIOAddress = string.Empty;
            TypeNumber = string.Empty;
        }

        public IPAddressSearchingCDC(IPAddressSearchingCDC a_IPAddressSearchingCDC)
        {
            IPAddress = a_IPAddressSearchingCDC.IPAddress;
            SubnetMask = a_IPAddressSearchingCDC.SubnetMask;
            OBMELIOAddress = a_IPAddressSearchingCDC.OBMELIOAddress;
            TypeNumber = a_IPAddressSearchingCDC.TypeNumber;
            TargetPortNumber = a_IPAddressSearchingCDC.TargetPortNumber;
            Version = a_IPAddressSearchingCDC.Version;
        }
    }
}
