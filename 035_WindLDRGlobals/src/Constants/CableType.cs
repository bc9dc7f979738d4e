/*
 * Connection-type labels as display text. NetworkType holds the same strings except the Ethernet
 * variant of 1:N communication.
 */
namespace WindLDR.Globals.Constants
{
    public class CableType
    {
        public const string Serial = "Serial";

        public const string OILink = "O/I Link";

        public const string Ethernet = "Ethernet";

        public const string Parallel = "Parallel";

        public const string USB = "USB";

        public const string OneIsToNCommunication = "1:N Communication";

        /// <summary>
        /// Differs from OneIsToNCommunication only by its suffix, so a StartsWith test against that
        /// value matches both.
        /// </summary>
        public const string OneIsToNCommunicationEthernet = "1:N Communication (Ethernet)";

        public const string ModbusMasterSlave = "Modbus Master/Slave";

        public const string DataLink = "Data Link";


    }
}
