/*
 * Byte codes that number the eight BaudRates rates 0 to 7 in rising order, so 9600, the fourth,
 * has code 3.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public  class FASBaudRateCode
    {
        #region Constants
        public const Byte CBR1200 = 0;
        public const Byte CBR2400 = 1;
        public const Byte CBR4800 = 2;
        public const Byte CBR9600 = 3;
        public const Byte CBR19200 = 4;
        public const Byte CBR38400 = 5;
        public const Byte CBR57600 = 6;
        public const Byte CBR115200 = 7;
        #endregion
    }
}
