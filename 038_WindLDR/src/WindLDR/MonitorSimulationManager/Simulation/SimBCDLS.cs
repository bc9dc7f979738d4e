namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System;

    using global::WindLDR.DataClasses.Online;

    using global::WindLDR.Globals.Enums;

    using global::WindLDR.Globals.Functions;

    /// <summary>
    /// This is a simulation class for BCDLS.
    /// This is a ladder instruction which shifts the BCD digits in
    /// a double-word memory to the left. Vacant digits are filled with "0".
    /// </summary>
    internal class SimBCDLS : InstructionImpl
    {
        /// <summary>
        /// This constant is not used in the code shown; the digit count must be 1 to 7.
        /// </summary>
        private const ushort BCDLS_S1_MAX = 9999;
        private const ushort BCDLS_DIGITS_MIN = 1;
        private const ushort BCDLS_DIGITS_MAX = 7;
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SimBCDLS() {
        }

		public SimBCDLS(Parameter a_Parameter) : base(a_Parameter) { }

        /// <summary>
        /// It executes a simulation for BCDLS.
        /// </summary>
        /// <param name="a_SimPLC">It simulates a state of PLC.</param>
        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opnrd1 = new MonitorOperand(m_Parameter.GetOperand(0).OperandString);
            MonitorOperand opnrd2 = new MonitorOperand(m_Parameter.GetOperand(1).OperandString);
            MonitorOperand temMon;
            UInt32 UINT32BCDAccum = 0;
            int tmp;
            UInt16 UInt16BCDDigits;
            int i;
            ushort uitmp;
            // Two words are read from consecutive addresses, and a word that does not fit in 4 BCD
            // digits (over 9999) stops the instruction with error 4.
            for (i = 0; i < 2; i++)
            {
                if (-1 == (tmp = GlobalFunctions.HexToBCD((UInt32)Get16BitValue(opnrd1, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.UserLink), 4)))
                {
                    a_SimPLC.UserProgramExecutionEror(4);
                    return;
                }
                // On i=0 the shift is 0, and on i=1 it is 16, so the first word becomes the upper
                // half: 1234 and 5678 give 0x12345678.
                UINT32BCDAccum <<= (i * 16);
                UINT32BCDAccum |= (UInt32)tmp;
                opnrd1.IncrementWordAdress(1);
            }
            UInt16BCDDigits = Get16BitValue(opnrd2, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.UserLink);
            if (BCDLS_DIGITS_MIN > UInt16BCDDigits || BCDLS_DIGITS_MAX < UInt16BCDDigits)
            {
                a_SimPLC.UserProgramExecutionEror(25);
                return;
            }
            // Digits shifted past bit 31 are lost and zeros fill from the right: 0x12345678
            // shifted by 2 gives 0x34567800.
            UINT32BCDAccum <<= UInt16BCDDigits * 4;
            temMon = new MonitorOperand(m_Parameter.GetOperand(0).OperandString);
            // The upper half is written first to the first word, to keep the same word order as
            // the read.
            for (i = 1; i >= 0; i--)
            {
                // Each 16-bit half converts back to binary, so 0x3456 writes 3456.
                uitmp = (ushort)GlobalFunctions.BCDToHex((UInt32)(UInt16)(UINT32BCDAccum >> i * 16), 4);
                Set16BitValue(temMon, uitmp, a_SimPLC, EnumOperandTypes.UserLinkWrite);
                temMon.IncrementWordAdress(1);
            }
        }
	}
}
