/*
 * Eight serial baud rates, 1200 to 115200, kept as decimal text so each parses straight to its
 * number. FASBaudRateCode numbers the same rates 0 to 7 in this order.
 */
namespace WindLDR.Globals.Constants
{
    public class BaudRates
    {
        public const string BaudRate_1200 = "1200";
        public const string BaudRate_2400 = "2400";
        public const string BaudRate_4800 = "4800";
        public const string BaudRate_9600 = "9600";
        public const string BaudRate_19200 = "19200";
        public const string BaudRate_38400 = "38400";
        public const string BaudRate_57600 = "57600";
        public const string BaudRate_115200 = "115200";
    }
}
