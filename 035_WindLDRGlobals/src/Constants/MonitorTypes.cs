/*
 * Integer codes for how a monitored value is sized and shown: bit, byte and word views through the
 * 2- and 4-byte decimal, hex, float, binary and ASCII variants. All values are distinct. 0 to 33
 * are consecutive, 34 is unused and the rest continue from 35.
 */
namespace WindLDR.Globals.Constants
{
	public class MonitorTypes
	{
		/// <summary>
		/// 0 is also the value of an unset int field, so an uninitialised monitor type reads as
		/// unknown.
		/// </summary>
		public const int UnknownUnit = 0;
		public const int Bit = 1;
		public const int OneByte = 2;
		public const int Word = 3;		
		public const int CurrentValue = 4;
		public const int PresetValue = 5;
		public const int TimCnt = 6;
		/// <summary>
		/// HSC0 to HSC3 are 7 to 10, so HSCn is 7 + n, e.g. HSC2 is 9.
		/// </summary>
		public const int HSC0 = 7;
		public const int HSC1 = 8;
		public const int HSC2 = 9;
		public const int HSC3 = 10;
		public const int Long = 11 ;
        public const int ThreeWord = 12;
        public const int EightWords = 13;
        public const int USDec2Byte = 14;
        public const int SNDec2Byte = 15;
        public const int USDec4Byte = 16;
        public const int SNDec4Byte = 17;
        public const int USHex2Byte = 18;
        public const int USHex4Byte = 19;
        public const int Float4Byte = 20;
        public const int CurrentValue32Bit = 21;
        public const int PresetValue32Bit = 22;
        /// <summary>
        /// Current-value variants are 23 to 26 and preset variants 27 to 30, each in the order US
        /// 2-byte, SN 2-byte, US 4-byte, SN 4-byte. Adding 4 to a current code gives the matching
        /// preset code, e.g. 25 + 4 = 29.
        /// </summary>
        public const int TimCntCurrentUSDEC2Byte = 23;
        public const int TimCntCurrentSNDEC2Byte = 24;
        public const int TimCntCurrentUSDEC4Byte = 25;
        public const int TimCntCurrentSNDEC4Byte = 26;
        public const int TimCntPresetUSDEC2Byte = 27;
        public const int TimCntPresetSNDEC2Byte = 28;
        public const int TimCntPresetUSDEC4Byte = 29;
        public const int TimCntPresetSNDEC4Byte = 30;
        public const int USBin2Byte = 31;
        public const int ASCIIWord2Byte = 32;
        public const int ASCIIDoubleWord4Byte = 33;

        /// <summary>
        /// 34 is left out, so this follows 33 directly.
        /// </summary>
        public const int TimCntOutput = 35;

        /// <summary>
        /// A preset value being written (shown as the preset once written) and a bit pattern view;
        /// no number is written for them anywhere, so they take the next free codes.
        /// </summary>
        public const int TimerCounterCoilWriteValue = 36;
        public const int BitPattern = 37;
    }
}
