/*
 * Simulates a multiply instruction: S1 and S2 are read at the data type's width and multiplied in
 * 64-bit arithmetic through the MathResult overlay. The low 32 bits of the product are stored to
 * D1 as a double word, so even 16-bit inputs yield a 32-bit result. Execute repeats this m_RepCnt
 * times, stepping each operand whose repeat flag is set. S2 and D1 come from the operands added
 * with AddOperands, which must hold at least two entries. The 32-bit integer cases check the
 * product's range and the float case rejects invalid inputs, raising errors instead of writing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimMUL : InstructionImpl
    {

        #region Local Private Member(s)
        /// <summary>
        /// Index 0 is S2 and index 1 is D1, in AddOperands call order; with fewer than two entries
        /// Execute throws ArgumentOutOfRangeException.
        /// </summary>
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();
        #endregion Local Private Member(s)

        #region constructor(s)
        public SimMUL()
            : base()
        {
        }

        public SimMUL(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }
        #endregion constructor(s)

        #region Public method(s)
        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top()) 
            {
                // If Top of calc register returns false
                // return the control to simulator. 
                // No need to perform multiplication since calc register
                // is false
                return ; 
            }
            MonitorOperand s1 = m_Parameter.GetOperand(0);
            // S1 (GetOperand builds a new operand), S2 and D1 are rebuilt from their strings, so
            // address increments here never change the stored operands.
            MonitorOperand s2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand d1 = new MonitorOperand(m_arrlstOperand[1].OperandString);           

            for (int i = 0; i < m_Parameter.m_RepCnt; i++)
            {
                int s1inc=0, s2inc=0, d1inc=0;
                MathResult m_result = new MathResult();

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        s1inc = s2inc = 1;
                        // D1 steps two words because it always receives a 32-bit result, while the
                        // 16-bit sources step one.
                        d1inc = 2;
                        ushort inWord1 = Get16BitValue(s1, m_Parameter.DataType, a_SimPLC,EnumOperandTypes.Register);
                        ushort inWord2 = Get16BitValue(s2, m_Parameter.DataType, a_SimPLC,EnumOperandTypes.Register);
                        // No range check is needed here: the largest product, 65535 × 65535 =
                        // 4294836225, fits in 32 unsigned bits.
                        m_result.ll64BitValue = (long)((long)inWord1 * (long)inWord2);

                        Set32BitValue(d1, m_result.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.DRegister);
                        break;
                    case EnumDataTypes.Integer:
                        s1inc = s2inc = 1;
                        d1inc = 2;
                        short shortInt1 = (short)(Get16BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register));
                        short shortInt2 = (short)(Get16BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register));
                        // The signed product ranges from -32768 × 32767 = -1073709056 to -32768 ×
                        // -32768 = 1073741824, within int. Its low 32 bits are its
                        // two's-complement form; for example, -2 × 3 = -6 is stored as 0xFFFFFFFA.
                        m_result.ll64BitValue = (long)((long)shortInt1 * (long)shortInt2);

                        Set32BitValue(d1, m_result.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.DRegister);
                        break;
                    case EnumDataTypes.Double:
                        d1inc = s1inc = s2inc = 2;
                        uint inDWord1 = Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);
                        uint inDWord2 = Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);
                        m_result.ll64BitValue = (long)((long)inDWord1 * (long)inDWord2);
                        // When WithinValidRange<uint> rejects the 64-bit product, error 2 is
                        // raised and D1 keeps its old value; the operands still advance
                        // afterwards.
                        if(!GlobalFunctions.WithinValidRange<uint>(m_result.ll64BitValue))
                        {
                            a_SimPLC.UserProgramExecutionEror(2);
                        }
                        else
                        {
                            Set32BitValue(d1, m_result.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.DRegister);
                        }
                        break;
                    case EnumDataTypes.Long:
                        d1inc = s1inc = s2inc = 2;
                        // The raw 32-bit reads are reinterpreted as signed, so 0xFFFFFFFF takes
                        // part as -1.
                        int inDint1 = (int)(Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register));
                        int inDint2 = (int)(Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register));
                        m_result.ll64BitValue = (long)((long)inDint1 * (long)inDint2);

                        // Detect overflow / underflow
                        if(!GlobalFunctions.WithinValidRange<int>(m_result.ll64BitValue))
                        {
                            a_SimPLC.UserProgramExecutionEror(2);
                        }
                        else
                        {
                            Set32BitValue(d1, m_result.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.DRegister);
                        }
                        break;
 
                    case EnumDataTypes.Float:
                        d1inc = s1inc = s2inc = 2;

                        // Get IEEE float value
                        uint floatVal1 = Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);
                        uint floatVal2 = Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);

                        // The register bits are reinterpreted as IEEE singles, not converted
                        // numerically.
                        float f1 = BitConverter.ToSingle(BitConverter.GetBytes(floatVal1), 0);
                        float f2 = BitConverter.ToSingle(BitConverter.GetBytes(floatVal2), 0);

                        // On an invalid input, error 28 is raised and this pass writes nothing,
                        // but the loop goes on.
                        if (!GlobalFunctions.IsValidFloatValue(f1) || !GlobalFunctions.IsValidFloatValue(f2))
                        {
                            a_SimPLC.UserProgramExecutionEror(28);
                            break;
                        }

                        // Multiplication of  the IEEE floats
                        float resultValGE = 0.0f;
                        resultValGE = (float)(f1 * f2);
                        // The product passes through CheckFloatResult, and its returned value is
                        // what gets stored; if that value is infinite, the switch exits without
                        // writing D1.
                        resultValGE = CheckFloatResult(a_SimPLC,resultValGE);
                        uint resultUint;
                        try
                        {
                            if (Single.IsInfinity(resultValGE))
                            {
                                break;
                            }
                            // Any exception while turning the float into its raw bits likewise
                            // skips the write for this pass.
                            resultUint = BitConverter.ToUInt32(BitConverter.GetBytes(resultValGE), 0);
                        }
                        catch
                        {
                            break;
                        }
                        Set32BitValue(d1, resultUint, a_SimPLC, EnumOperandTypes.DRegister);

                        break;
                }

                //Increment Operand Allocation Number
                if (m_Parameter.m_RepS1)
                {
                    // Steps follow the data type: sources move by 1 or 2 words, and D1 by 2
                    // whenever it is repeated. With an unmatched data type all steps stay 0.
                    s1.IncrementWordAdress(s1inc);
                }
                if (m_Parameter.m_RepS2)
                {
                    s2.IncrementWordAdress(s2inc);
                }
                if (m_Parameter.m_RepD1)
                {
                    d1.IncrementWordAdress(d1inc);
                }
            }
        }

        /// <summary>
        /// Appends in call order: the first call supplies S2, the second D1.
        /// </summary>
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            m_arrlstOperand.Add(a_MonitorOperand);
        }
        #endregion Public method(s)

        #region Enums , structures and union definitions
        /// <summary>
        /// Explicit layout puts all three fields at offset 0, so writing ll64BitValue makes the
        /// same eight bytes readable as two 32-bit or four 16-bit parts. On a little-endian host
        /// uiLow32Bit is the low half of the product, which is the part every case stores.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct MathResult
        {
            [FieldOffset(0)]
            public long ll64BitValue;
            [FieldOffset(0)]
            public Values32Bit value32Bit;
            [FieldOffset(0)]
            public Values16Bit value16Bit;
        }
        public struct Values16Bit
        {
            public ushort usLowLow16Bit;
            public ushort usLowHigh16Bit;
            public ushort usHighLow16Bit;
            public ushort usHighHigh16Bit;
        }
        /// <summary>
        /// Member order defines the overlay, with the first member at the lowest address.
        /// </summary>
        public struct Values32Bit
        {
            public UInt32 uiLow32Bit;
            public UInt32 uiHigh32Bit;
        }

        #endregion Enums , structures and union definitions
    }
}
