/*
 * Copies a word or double word from operand 1 to operand 2, either once or as many times as an
 * optional repeat-count third operand states. Each side advances only when its repeat flag, set
 * through SetRepeatFlag, is true. Bit-type operands advance by word address and others through
 * IncrementOperand, by 1 for Word and 2 for Double. With both flags false, the same value is
 * copied repCnt times to the same place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimTCCST : InstructionImpl
    {
        // Flags for source 1 and destination repeats
        private List<bool> repeatFlags;

        public SimTCCST()
        {
            // Index 0 is the source flag and index 1 the destination flag, and both start false.
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public SimTCCST(Parameter parameter)
            : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            DataClasses.Online.MonitorOperand operand1 = m_Parameter.GetOperand(0);

            DataClasses.Online.MonitorOperand operand2 = m_Parameter.GetOperand(1);

            DataClasses.Online.MonitorOperand operand3 = m_Parameter.GetOperand(2);

            int repCnt = 1;
            // When the third operand is absent or is not a repeat count, one copy is made.
            // Convert.ToInt32 throws if the operand string is not a number.
            if (operand3 != null && operand3.OperandType == EnumOperandTypes.EREPEATCOUNT)
            {
                repCnt = Convert.ToInt32(operand3.OperandString);
            }

            for (int i = 0; i < repCnt; i++)
            {
                // For other data types nothing is copied and incrementValue stays 0, so flagged
                // operands stay where they are.
                int incrementValue = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        incrementValue = 1;
                        ushort src = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        Set16BitValue(operand2, src, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        break;

                    case EnumDataTypes.Double:
                        incrementValue = 2;
                        UInt32 dest = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        Set32BitValue(operand2, dest, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        break;
                }

                // For repeat operands, increment the address after every source is set
                if (repeatFlags[0])
                {
                    // Example: with both flags set, Double type and 3 repeats, pairs are copied at
                    // word offsets 0, 2 and 4.
                    if (operand1.IsBitTypeOperand())
                    {
                        operand1.IncrementWordAdress(incrementValue);
                    }
                    else
                    {
                        operand1.IncrementOperand((uint)incrementValue);
                    }
                }

                if (repeatFlags[1])
                {
                    if (operand2.IsBitTypeOperand())
                    {
                        operand2.IncrementWordAdress(incrementValue);
                    }
                    else
                    {
                        operand2.IncrementOperand((uint)incrementValue);
                    }
                }
            }
        }


        /// <summary>
        /// Only indexes 0 and 1 exist; 2 and higher are ignored.
        /// </summary>
        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }

    }
}
