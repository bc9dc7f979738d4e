/*
 * Column names for a network list of external devices; because they are plain strings, a misspelt
 * name at a call site is not caught by the compiler.
 */
namespace WindOINV3.Common
{
    public class ProjSettingsNetworkListCols
    {
        public const string ColExtDevID = "ExternalDeviceID";
        public const string ColExtDevName = "ExternalDeviceName";
        public const string ColExtDevCom = "ExternalDeviceCommunication";
        public const string ColComDriver = "CommunicationDriver";
        public const string ColSlaveNo = "SlaveNo";
        public const string ColIPAddr = "IPAddress";
        public const string ColPortNo = "PortNo";
    }
}
