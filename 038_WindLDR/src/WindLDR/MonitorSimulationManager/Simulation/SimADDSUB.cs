/*
 * Simulates an add or subtract instruction on word, integer, double-word, long and float data. It
 * stores the low part of the result in the destination and signals out-of-range results through
 * internal relay 8003. The first source comes from the instruction's parameter, while the second
 * source and the destination come from the operand list filled by AddOperands, in that order,
 * before Execute runs. MathResult overlays a 64-bit result with 32- and 16-bit views, so the
 * arithmetic is done in 64 bits and only the low part is written. With a repeat count, the loop
 * runs once per repetition and moves each operand flagged for repetition forward by one or two
 * words.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimADDSUB : InstructionImpl
    {
        /// <summary>
        /// Provide provide the union members of the 64bit data.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct MathResult
        { 
            /// <summary>
            /// All three fields start at offset 0 and share the same eight bytes. On a
            /// little-endian machine, uiLow32Bit and usLowLow16Bit therefore read the low 32 and
            /// low 16 bits of ll64BitValue.
            /// </summary>
            [FieldOffset(0)]
            public long ll64BitValue;

            [FieldOffset(0)]
            public Values32Bit value32Bit;

            [FieldOffset(0)]
            public Values16Bit value16Bit;
        };

        /// <summary>
        /// Provide the 2 Words(DWORD) data.
        /// </summary>
        public struct Values32Bit
        {
            public uint uiLow32Bit;
            public uint uiHigh32Bit;
        }

        /// <summary>
        /// Provide the 4 Words(LWORD) data.
        /// </summary>
        public struct Values16Bit
        {
            /// <summary>
            /// Four 16-bit words from lowest to highest offset; Execute reads only usLowLow16Bit.
            /// </summary>
            public ushort usLowLow16Bit;
            public ushort usLowHigh16Bit;
            public ushort usHighLow16Bit;
            public ushort usHighHigh16Bit;
        }

        /// <summary>
        /// Holds the second source at index 0 and the destination at index 1. Execute indexes both,
        /// so fewer than two entries makes it throw ArgumentOutOfRangeException.
        /// </summary>
        List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        /// <summary>
        /// Construct the class instance.
        /// </summary>
        public SimADDSUB()
        {
        }

        /// <summary>
        /// Construct the class instance by input parameter.
        /// </summary>
        /// <param name="a_Parameter"></param>
        public SimADDSUB(Parameter a_Parameter)
           : base(a_Parameter)
        {
        }

        /// <summary>
        /// This defines how this object is executed in the instruction
        /// </summary>
        /// <param name="a_SimPLC"></param>
        public override void Execute(SimPLC a_SimPLC)
        {
            // When the top of the calculation register is false, nothing is done and relay 8003
            // keeps its previous state.
            if (false == a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand s1 = m_Parameter.GetOperand(0);
            // s2 and d1 are built from the stored operand strings on each call, so the address
            // increments in the loop start from those strings again next time.
            MonitorOperand s2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand d1 = new MonitorOperand(m_arrlstOperand[1].OperandString);

            // Relay 8003 is cleared once before the loop and set by any repetition whose result is
            // out of range. After several repetitions it shows whether any of them was out of
            // range.
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, false);

            for (int i = 0; i < m_Parameter.m_RepCnt; ++i)
            {
                int s1Increment = 0;
                int s2Increment = 0;
                int d1Increment = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        {
                            s1Increment = s2Increment = d1Increment = 1;

                            ushort usValue1 = Get16BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);
                            ushort usValue2 = Get16BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);

                            MathResult mathResult = new MathResult();

                            // CoilType 1062 selects addition; any other value subtracts.
                            if (m_Parameter.CoilType == 1062)
                            {
                                mathResult.ll64BitValue = (Int64)usValue1 + usValue2;
                            }
                            else
                            {
                                mathResult.ll64BitValue = (Int64)usValue1 - usValue2;
                            }

                            // Word results are not adjusted; only the low 16 bits are stored. So
                            // 65535 + 1 = 65536 stores 0, and 1 - 2 = -1 stores 65535, both
                            // setting relay 8003.
                            if (false == GlobalFunctions.WithinValidRange<ushort>(mathResult.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                            }

                            Set16BitValue(d1, mathResult.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.N);
                        }
                        break;
                    case EnumDataTypes.Integer:
                        {
                            s1Increment = s2Increment = d1Increment = 1;
                            
                            short sValue1 = (short)Get16BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);
                            short sValue2 = (short)Get16BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);

                            MathResult mathResult = new MathResult();

                            if (m_Parameter.CoilType == 1062)
                            {
                                mathResult.ll64BitValue = (Int64)sValue1 + sValue2;
                            }
                            else
                            {
                                mathResult.ll64BitValue = (Int64)sValue1 - sValue2;
                            }
                            // An out-of-range integer result is moved by 32768 toward zero before
                            // the low 16 bits are taken. So 32767 + 1 = 32768 becomes 0, and
                            // -32768 - 1 = -32769 becomes -1, stored as 0xFFFF.
                            if (false == GlobalFunctions.WithinValidRange<short>(mathResult.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                                if (mathResult.ll64BitValue < 0)
                                {
                                    mathResult.ll64BitValue += short.MaxValue + 1;
                                }
                                else
                                {
                                    mathResult.ll64BitValue -= short.MaxValue + 1;
                                }
                            }

                            Set16BitValue(d1, mathResult.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.N);
                        }
                        break;
                    case EnumDataTypes.Double:
                        {
                            // Double-word operands span two words, hence the step of 2 when
                            // repeating.
                            s1Increment = s2Increment = d1Increment = 2;

                            uint uiValue1 = Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);
                            uint uiValue2 = Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);

                            MathResult mathResult = new MathResult();

                            if (m_Parameter.CoilType == 1062)
                            {
                                mathResult.ll64BitValue = (Int64)uiValue1 + (Int64)uiValue2;
                            }
                            else
                            {
                                mathResult.ll64BitValue = (Int64)uiValue1 - (Int64)uiValue2;
                            }
                            // As with words, only the low 32 bits are stored: 4294967295 + 1
                            // stores 0, and 0 - 1 stores 4294967295.
                            if (false == GlobalFunctions.WithinValidRange<uint>(mathResult.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                            }

                            Set32BitValue(d1, mathResult.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.N);
                        }
                        break;
                    case EnumDataTypes.Long:
                        {
                            s1Increment = s2Increment = d1Increment = 2;

                            int iValue1 = (int)Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);
                            int iValue2 = (int)Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);

                            MathResult mathResult = new MathResult();
                            if (m_Parameter.CoilType == 1062)
                            {
                                mathResult.ll64BitValue = (Int64)iValue1 + (Int64)iValue2;
                            }
                            else
                            {
                                mathResult.ll64BitValue = (Int64)iValue1 - (Int64)iValue2;
                            }
                            // Out-of-range long results are moved by 2147483648 toward zero:
                            // 2147483647 + 1 becomes 0, and -2147483648 - 1 becomes -1.
                            if (false == GlobalFunctions.WithinValidRange<int>(mathResult.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                                if (mathResult.ll64BitValue < 0)
                                {
                                    mathResult.ll64BitValue += int.MaxValue + 1L;
                                }
                                else
                                {
                                    mathResult.ll64BitValue -= int.MaxValue + 1L;
                                }
                            }

                            Set32BitValue(d1, mathResult.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.N);
                        }
                        break;
                    case EnumDataTypes.Float:
                        {
                            s1Increment = s2Increment = d1Increment = 2;

                            uint uiValue1 = Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);
                            uint uiValue2 = Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.ST);

                            // The stored 32-bit patterns are reinterpreted as single-precision
                            // values, not converted numerically.
                            Single fValue1 = BitConverter.ToSingle(BitConverter.GetBytes(uiValue1), 0);
                            Single fValue2 = BitConverter.ToSingle(BitConverter.GetBytes(uiValue2), 0);

                            // If either source fails IsValidFloatValue, execution error 28 is
                            // reported and the destination is left unchanged for this repetition,
                            // though the addresses still advance.
                            if (false == GlobalFunctions.IsValidFloatValue(fValue1)
                                || false == GlobalFunctions.IsValidFloatValue(fValue2))
                            {
                                a_SimPLC.UserProgramExecutionEror(28);
                            }
                            else
                            {
                            Single fResult = 0;

                            if (m_Parameter.CoilType == 1062)
                            {
                                fResult = fValue1 + fValue2;
                            }
                            else
                            {
                                fResult = fValue1 - fValue2;
                            }
                            // The value returned by CheckFloatResult, not the raw sum or
                            // difference, is what gets stored.
                            fResult = CheckFloatResult(a_SimPLC, fResult);

                            UInt32 value;
                            try
                            {
                                // The float's bit pattern is written back as a 32-bit value, the
                                // reverse of the reinterpretation above.
                                value = BitConverter.ToUInt32(BitConverter.GetBytes(fResult), 0);
                            }
                            catch
                            {
                                value = 0;
                            }

                            Set32BitValue(d1, value, a_SimPLC, EnumOperandTypes.N);
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Each operand moves only when its repeat flag is set; an unflagged operand is
                // read or written at the same address in every repetition. An unhandled data type
                // leaves all increments at 0.
                if (m_Parameter.m_RepS1)
                {
                    s1.IncrementWordAdress(s1Increment);
                }

                if (m_Parameter.m_RepS2)
                {
                    s2.IncrementWordAdress(s2Increment);
                }

                if (m_Parameter.m_RepD1)
                {
                    d1.IncrementWordAdress(d1Increment);
                }
            }
        }

        /// <summary>
        /// Add operands to the empty operand list
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            // Call order matters: the first operand added becomes the second source, and the
            // second becomes the destination.
            m_arrlstOperand.Add(a_MonitorOperand);
        }
    }
}
