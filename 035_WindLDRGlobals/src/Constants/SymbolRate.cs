/*
 * Symbol rates as decimal text. These are the same strings as BaudRates from 2400 upward, without
 * 1200.
 */
namespace WindLDR.Globals.Constants
{
    public class SymbolRate
    {
        public const string Baud2400 = "2400";
        public const string Baud4800 = "4800";
        public const string Baud9600 = "9600";
        public const string Baud19200 = "19200";
        public const string Baud38400 = "38400";
        public const string Baud57600 = "57600";
        public const string Baud115200 = "115200";
    }
}
