/*
 * Holds four raw bytes behind plain get/set properties, with no validation or conversion. Every
 * field starts at zero and accepts any byte value, and nothing in the class gives the bytes a
 * meaning.
 */
using System;

namespace WINDLDR
{
    internal class PLCSlotInfo
    {
        private Byte firstByte;
        private Byte secondByte;
        private Byte thirdByte;
        private Byte forthByte;

        internal Byte FirstByte
        {
            get { return firstByte; }
            set { firstByte = value; }
        }

        internal Byte SecondByte
        {
            get { return secondByte; }
            set { secondByte = value; }
        }

        internal Byte ThirdByte
        {
            get { return thirdByte; }
            set { thirdByte = value; }
        }

        internal Byte ForthByte
        {
            get { return forthByte; }
            set { forthByte = value; }
        }
    }
}
