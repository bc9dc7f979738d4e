/*
 * Communication baud rates as unsigned numbers, in rising order. The list holds all eight rates of
 * BaudRates plus 14400, 56000, 128000 and 256000.
 */
namespace WindLDR.Globals.Constants
{
    public class CommunicationBaudRate
    {
        #region Constants
        public const uint CBR1200 = 1200;
        public const uint CBR2400 = 2400;
        public const uint CBR4800 = 4800;
        public const uint CBR9600 = 9600;
        public const uint CBR14400 = 14400;
        public const uint CBR19200 = 19200;
        public const uint CBR38400 = 38400;
        public const uint CBR56000 = 56000;
        public const uint CBR57600 = 57600;
        public const uint CBR115200 = 115200;
        public const uint CBR128000 = 128000;
        public const uint CBR256000 = 256000;
        #endregion
    }
}
