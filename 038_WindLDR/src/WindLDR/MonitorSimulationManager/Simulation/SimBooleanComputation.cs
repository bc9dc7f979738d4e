/*
 * Performs word-wise AND, OR and XOR when the top of the calculation register is true. Execute
 * reads two source operands and combines them with the operation picked by the parameter's coil
 * type, then writes the result to the destination operand. A fourth operand, when it is an
 * immediate, sets how many times this repeats. The three repeat flags set through SetRepeatFlag
 * decide which of the two sources and the destination advance after each pass. Integer data is
 * handled as 16-bit words that step by one, Long data as 32-bit values that step by two.
 */
using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimBooleanComputation : InstructionImpl
    {
        /// <summary>
        /// One flag per operand, in the order source 1, source 2, destination. Both constructors
        /// create exactly three entries, so Execute can index 0 to 2 directly.
        /// </summary>
        private List<bool> repeatFlags;

        public SimBooleanComputation()
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public SimBooleanComputation(Parameter parameter) : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Nothing runs while the top of the calculation register is false, so no operand is
            // read, written or advanced.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opds1 = m_Parameter.GetOperand(0);
            MonitorOperand opds2 = m_Parameter.GetOperand(1);

            MonitorOperand opdd1 = m_Parameter.GetOperand(2);
            MonitorOperand opdd2 = m_Parameter.GetOperand(3);

            // Repetition defaults to one pass, and only an immediate fourth operand overrides it.
            // For example, an immediate of 3 runs the loop three times.
            int repetition = 1;
            if (opdd2 != null && opdd2.OperandType == EnumOperandTypes.Imidiate)
            {
                repetition = Convert.ToInt32(opdd2.OperandString);
            }

            for (int i = 0; i < repetition; i++)
            {
                // increment stays 0 for any data type other than Integer and Long, so nothing is
                // computed and repeated operands do not move.
                int increment = 0;
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Integer:
                        increment = 1;
                        ushort sourceValue = Get16BitValue(opds1, m_Parameter.DataType, simulatorPLC);
                        ushort testValue   = Get16BitValue(opds2, m_Parameter.DataType, simulatorPLC);
                        ushort result      = WordLogicalOperations(sourceValue, testValue, m_Parameter.CoilType);
                        Set16BitValue(opdd1, result, simulatorPLC);
                        break;
                    case EnumDataTypes.Long:
                        increment = 2;
                        uint sourceValue32 = Get32BitValue(opds1, m_Parameter.DataType, simulatorPLC);
                        uint testValue32   = Get32BitValue(opds2, m_Parameter.DataType, simulatorPLC);
                        uint result32      = DoubleWordLogicalOperations(sourceValue32, testValue32, m_Parameter.CoilType);
                        Set32BitValue(opdd1, result32, simulatorPLC);
                        break;
                    default:
                        break;
                }

                // Bit-type operands advance by whole words, other operands by operand number.
                // Either way a Long pass moves each repeated operand by two and an Integer pass by
                // one.
                if (repeatFlags[0])
                {
                    if (opds1.IsBitTypeOperand())
                    {
                        opds1.IncrementWordAdress(increment);
                    }
                    else
                    {
                        opds1.IncrementOperand((uint)increment);
                    }
                }

                if (repeatFlags[1])
                {
                    if (opds2.IsBitTypeOperand())
                    {
                        opds2.IncrementWordAdress(increment);
                    }
                    else
                    {
                        opds2.IncrementOperand((uint)increment);
                    }
                }

                if (repeatFlags[2])
                {
                    if (opdd1.IsBitTypeOperand())
                    {
                        opdd1.IncrementWordAdress(increment);
                    }
                    else
                    {
                        opdd1.IncrementOperand((uint)increment);
                    }
                }
            }
        }

        /// <summary>
        /// Any coil type other than the three listed codes yields 0. For example, 0x00F0 with
        /// 0x0FF0 gives 0x00F0 for 0x042A, 0x0FF0 for 0x042B and 0x0F00 for 0x042C.
        /// </summary>
        private ushort WordLogicalOperations(ushort lhs, ushort rhs, int coilTypeCode)
        {
            ushort result = 0;
            switch (coilTypeCode)
            {
                case 0x042A:
                    result = (ushort)(lhs & rhs);
                    break;
                case 0x042B:
                    result = (ushort)(lhs | rhs);
                    break;
                case 0x042C:
                    result = (ushort)(lhs ^ rhs);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Uses the same coil-type mapping as WordLogicalOperations on 32-bit values, and also
        /// returns 0 for an unlisted code.
        /// </summary>
        private uint DoubleWordLogicalOperations(uint lhs, uint rhs, int coilTypeCode)
        {
            uint result = 0;
            switch (coilTypeCode)
            {
                case 0x042A:
                    result = (uint)(lhs & rhs);
                    break;
                case 0x042B:
                    result = (uint)(lhs | rhs);
                    break;
                case 0x042C:
                    result = (uint)(lhs ^ rhs);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Numbers 0, 1 and 2 select source 1, source 2 and the destination. Numbers of 3 or more
        /// are ignored.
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
