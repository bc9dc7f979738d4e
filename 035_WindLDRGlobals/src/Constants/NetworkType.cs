/*
 * Network-type labels. Each equals the CableType constant of the same name, so a value from one
 * class compares equal to the other's.
 */
namespace WindLDR.Globals.Constants
{
    public class NetworkType
    {
        #region Constants
        public const string Serial = "Serial";
        public const string OILink = "O/I Link";
        public const string Ethernet = "Ethernet";
        public const string Parallel = "Parallel";
        public const string USB = "USB";
        public const string OneIsToNCommunication = "1:N Communication";
        public const string ModbusMasterSlave = "Modbus Master/Slave";
        public const string DataLink = "Data Link";
        #endregion

 
    }
}
