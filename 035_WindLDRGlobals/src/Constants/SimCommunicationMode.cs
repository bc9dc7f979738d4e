/*
 * Simulation communication modes: 0 for offline test, 1 for serial port.
 */
namespace WindLDR.Globals.Constants
{
    public class SimCommunicationMode
    {
       public const int SerialPort = 1;

        public const int OfflineTest = 0;
       
    }
}
