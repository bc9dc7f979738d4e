namespace Globals.FBD
{
    /// <summary>
    /// FB Constants
    /// </summary>
    public class FBConstants
    {
        /// <summary>
        /// AND Instruction
        /// </summary>
		public const byte AND	 = 1;
        /// <summary>
        /// NAND
        /// </summary>
		public const byte NAND   = 3;
        /// <summary>
        /// OR
        /// </summary>
		public const byte OR	 = 2;
        /// <summary>
        /// NOR
        /// </summary>
		public const byte NOR	 = 4;
        /// <summary>
        /// XOR
        /// </summary>
		public const byte XOR	 = 5;
        /// <summary>
        /// XNOR
        /// </summary>
		public const byte XNOR	 = 6;
        /// <summary>
        /// NOT
        /// </summary>
		public const byte NOT	 = 7;
        /// <summary>
        /// TRUTHTABLE
        /// </summary>
		public const byte TRUTHTABLE = 10;
        /// <summary>
        /// HSC
        /// </summary>
		public const byte HSC	 = 36;
        /// <summary>
        /// ALT
        /// </summary>
		public const byte ALT	 = 15;
        /// <summary>
        /// SPULS
        /// </summary>
		public const byte SPULS	 = 22;
        /// <summary>
        /// RPULS
        /// </summary>
		public const byte RPULS	 = 24;
        /// <summary>
        /// RSFF
        /// </summary>
		public const byte RSFF	 = 25;
        /// <summary>
        /// SOTD
        /// </summary>
		public const byte SOTD	 = 9;
        /// <summary>
        /// SOTU
        /// </summary>
		public const byte SOTU	 = 8;
        /// <summary>
        /// CNT
        /// </summary>
		public const byte CNT	 = 16;
        /// <summary>
        /// CUD
        /// </summary>
		public const byte CUD	 = 18;
        /// <summary>
        /// DLOG
        /// </summary>
		public const byte DLOG	 = 38;
        /// <summary>
        /// TRACE
        /// </summary>
		public const byte TRACE	 = 39;
        /// <summary>
        /// YEAR
        /// </summary>
		public const byte YEAR	 = 13;
        /// <summary>
        /// WEEK
        /// </summary>
		public const byte WEEK	 = 12;
        /// <summary>
        /// MSG
        /// </summary>
		public const byte MSG	 = 28;
        /// <summary>
        /// STTG
        /// </summary>
		public const byte STTG	 = 14;
        /// <summary>
        /// CMP
        /// </summary>
		public const byte CMP	 = 27;
        /// <summary>
        /// RCMP
        /// </summary>
		public const byte RCMP	 = 26;
        /// <summary>
        /// SFR
        /// </summary>
		public const byte SFR	 = 30;
        /// <summary>
        /// SCRPT
        /// </summary>
		public const byte SCRPT	 = 29;
        /// <summary>
        /// HOUR
        /// </summary>
		public const byte HOUR	 = 11;
        /// <summary>
        /// ZRN
        /// </summary>
		public const byte ZRN	 = 33;
        /// <summary>
        /// RAMP
        /// </summary>
		public const byte RAMP	 = 34;
        /// <summary>
        /// PWM
        /// </summary>
		public const byte PWM	 = 32;
        /// <summary>
        /// PULS
        /// </summary>
		public const byte PULS	 = 31;
        /// <summary>
        /// DTIM
        /// </summary>
		public const byte DTIM	 = 23;
        /// <summary>
        /// TIMOD
        /// </summary>
		public const byte TIMOD	 = 20;
        /// <summary>
        /// TIMOU
        /// </summary>
		public const byte TIMOU	 = 41;
        /// <summary>
        /// TIMU
        /// </summary>
		public const byte TIMU	 = 40;
        /// <summary>
        /// TIMD
        /// </summary>
		public const byte TIMD	 = 19;
        /// <summary>
        /// TIMCU
        /// </summary>
		public const byte TIMCU	 = 21;
        /// <summary>
        /// ARAMP
        /// </summary>
		public const byte ARAMP	 = 35;
	}
}
