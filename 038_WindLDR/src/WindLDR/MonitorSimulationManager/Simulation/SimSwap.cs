/*
 * Simulates a swap instruction that repeats N times while the calc register top is true. A Word
 * value has its two bytes exchanged, and a Double value has its two words exchanged, before being
 * written to D. N comes from a FUNCTION_DATA constant and defaults to 1. The repeat flags, set
 * through SetRepeatFlag, decide whether S and D step forward by the data width after each repeat.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimSwap : InstructionImpl
    {
        /// <summary>
        /// Two entries, index 0 for S and index 1 for D, both false at construction, so by default
        /// every repeat reads and writes the same addresses.
        /// </summary>
        private List<bool> repeatFlags;

        public SimSwap()
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }
        public SimSwap(Parameter parameter)
            :
            base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                // no destination when calc register is false
                return;
            }

            MonitorOperand operandS = m_Parameter.GetOperand(0);
            MonitorOperand operandD = m_Parameter.GetOperand(1);
            MonitorOperand operandN = m_Parameter.GetOperand(2);

            int repeatCount = 1;
            if ((operandN != null) && (operandN.OperandType == EnumOperandTypes.FUNCTION_DATA))
            {
                //'#' decimal constant
                repeatCount = System.Convert.ToInt32(operandN.OperandString);
            }

            for (int index = 0; index < repeatCount; index++)
            {
                int increment = 0;

                // Data types other than Word and Double write nothing and keep the step at zero.
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        {
                            increment = 1;

                            ushort temp1 = Get16BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            // 0x1234 becomes 0x3412; the masked result always fits in 16 bits, so
                            // Convert.ToUInt16 cannot overflow.
                            temp1 = Convert.ToUInt16((((temp1 << 8) & 0xFF00) | (temp1 >> 8) & 0x00ff) & 0xFFFF);
                            Set16BitValue(operandD, temp1, simulatorPLC);
                            break;
                        }

                    case EnumDataTypes.Double:
                        {
                            increment = 2;

                            uint ltemp = Get32BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            // 0x12345678 becomes 0x56781234.
                            ltemp = ((ltemp << 16) & 0xFFFF0000) | ((ltemp >> 16) & 0x0000FFFF);
                            Set32BitValue(operandD, ltemp, simulatorPLC);
                            break;
                        }
                }


                // The operands are this scan's copies (GetOperand builds a new one each call), so
                // the next scan starts again from the stored addresses.
                if (repeatFlags[0])
                {
                    operandS.IncrementOperand((uint)increment);
                }

                if (repeatFlags[1])
                {
                    operandD.IncrementOperand((uint)increment);
                }
            }
        }

        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            // Operand numbers 2 and above are ignored; a negative number reaches the List indexer,
            // which throws ArgumentOutOfRangeException.
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }

    }
}
