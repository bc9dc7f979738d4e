/*
 * Divides one value by another for 16-bit, 32-bit and float data when the calculation register's
 * top is true. The quotient goes to a destination, and for the integer types the remainder goes to
 * the word or double word placed after it. The dividend comes from the parameter. The divisor and
 * destination come from operands registered earlier through AddOperands, so at least two must be
 * added before Execute runs. MathResult overlays one 64-bit value with its 32-bit and 16-bit
 * parts, so the low part of a wider result can be stored directly. After each repetition, the
 * operands whose repeat flag is set advance by the element size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimDIV : InstructionImpl
    {
        /// <summary>
        /// Holds the divisor operand at index 0 and the destination at index 1, in the order
        /// AddOperands was called.
        /// </summary>
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimDIV()
        { }

        public SimDIV(Parameter a_Parameter) : base(a_Parameter)
        { }

        /// <summary>
        /// All three fields start at offset 0, so writing ll64BitValue and then reading uiLow32Bit
        /// or usLowLow16Bit gives its low bits on a little-endian machine. For example, -3 stored
        /// as a long reads back as 0xFFFD in the lowest 16-bit field.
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

        public struct Values32Bit
        {
            public uint uiLow32Bit;   // Lower 32-bit value.
            public uint uiHigh32Bit;  // Upper 32-bit value.
        }

        public struct Values16Bit
        {
            public ushort usLowLow16Bit;    // Lowest 16-bit value.
            public ushort usLowHigh16Bit;
            public ushort usHighLow16Bit;
            public ushort usHighHigh16Bit;  // Highest 16-bit value.
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opds1 = m_Parameter.GetOperand(0);

            // New operands are built from the stored operand strings, so the address increments
            // below move these objects and not the registered ones.
            MonitorOperand opds2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand opdd1 = new MonitorOperand(m_arrlstOperand[1].OperandString);

            // The remainder destination starts at the quotient destination and is moved past it
            // below.
            MonitorOperand opdd2 = new MonitorOperand(opdd1.OperandString);

            // With destination repeat, the remainders sit after the whole block of quotients. For
            // example, a repeat count of 3 puts the remainders three words after the destination
            // for Integer or Word data, and six words after for 32-bit data.
            if (m_Parameter.m_RepD1)
            {
                if (m_Parameter.DataType == EnumDataTypes.Integer || m_Parameter.DataType == EnumDataTypes.Word)
                {
                    opdd2.IncrementWordAdress(m_Parameter.m_RepCnt);
                }
                else
                {
                    opdd2.IncrementWordAdress(m_Parameter.m_RepCnt * 2);
                }
            }
            else
            {
                // Without destination repeat, the remainder sits right after the quotient: one
                // word later for 16-bit types, two words later for the others.
                if (m_Parameter.DataType == EnumDataTypes.Integer || m_Parameter.DataType == EnumDataTypes.Word)
                {
                    opdd2.IncrementWordAdress(1);
                }
                else
                {
                    opdd2.IncrementWordAdress(2);
                }
            }

            // Runs m_RepCnt times, so a count of 0 performs no division and writes nothing.
            for (int cnt = 0; cnt < m_Parameter.m_RepCnt; cnt++)
            {
                int ns1 = 0;
                int ns2 = 0;

                int nd = 0;

                // The results of mathematic are 64-bits integer or float.
                MathResult v;
                // Each overlapping part is assigned so the struct is definitely assigned before
                // use. The final 64-bit zero clears every field.
                v.value16Bit = new Values16Bit();
                v.value32Bit = new Values32Bit();
                v.ll64BitValue = 0;

                MathResult r;
                r.value16Bit = new Values16Bit();
                r.value32Bit = new Values32Bit();
                r.ll64BitValue = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Integer:
                    case EnumDataTypes.Word:
                        nd = ns1 = ns2 = 1;

                        ushort v1_16bit = Get16BitValue(opds1, m_Parameter.DataType, a_SimPLC);
                        ushort v2_16bit = Get16BitValue(opds2, m_Parameter.DataType, a_SimPLC);
                        // A zero divisor raises the zero-divide error but still stores the
                        // dividend as the quotient and 0 as the remainder.
                        if (v2_16bit == 0)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorZeroDivide);
                            v.ll64BitValue = v1_16bit;
                            r.ll64BitValue = 0;
                        }
                        else
                        {
                            // WORD is divided unsigned and INT as signed.
                            if (m_Parameter.DataType == EnumDataTypes.Word)
                            {
                                v.ll64BitValue = (ushort)(v1_16bit / v2_16bit);
                                r.ll64BitValue = (ushort)(v1_16bit % v2_16bit);
                            }
                            else
                            {
                                // Reinterpreting as short makes the division signed. For example,
                                // 0xFFF9 (-7) divided by 2 gives -3 with remainder -1, stored as
                                // 0xFFFD and 0xFFFF.
                                short TemporaryValue = (short)v1_16bit;
                                short TemporarySource2 = (short)v2_16bit;

                                v.ll64BitValue = TemporaryValue / TemporarySource2;
                                r.ll64BitValue = TemporaryValue % TemporarySource2;
                                // The only short division whose quotient falls outside the short
                                // range is -32768 / -1. That case reports the zero-divide error
                                // code, and the break skips both writes.
                                if (!GlobalFunctions.WithinValidRange<short>(v.ll64BitValue))
                                {
                                    a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorZeroDivide);
                                    break;
                                }
                            }
                        }

                        Set16BitValue(opdd1, v.value16Bit.usLowLow16Bit, a_SimPLC);
                        Set16BitValue(opdd2, r.value16Bit.usLowLow16Bit, a_SimPLC);
                        break;
                    case EnumDataTypes.Long:
                    case EnumDataTypes.Double:
                        nd = ns1 = ns2 = 2;

                        uint V1_32bit = Get32BitValue(opds1, m_Parameter.DataType, a_SimPLC);
                        uint V2_32bit = Get32BitValue(opds2, m_Parameter.DataType, a_SimPLC);
                        if (V2_32bit == 0)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorZeroDivide);
                            v.ll64BitValue = V1_32bit;
                            r.ll64BitValue = 0;
                        }
                        else
                        {
                            // Double data is divided as unsigned 32-bit values, while Long data
                            // goes through the signed branch below.
                            if (m_Parameter.DataType == EnumDataTypes.Double)
                            {
                                v.ll64BitValue = V1_32bit / V2_32bit;
                                r.ll64BitValue = (long)(ulong)V1_32bit % V2_32bit;
                            }
                            else
                            {
                                int TemporaryValue = (int)V1_32bit;
                                int TemporarySource2 = (int)V2_32bit;

                                v.ll64BitValue = (long)TemporaryValue / TemporarySource2;
                                r.ll64BitValue = (long)TemporaryValue % TemporarySource2;
                                // Likewise, only int.MinValue / -1 leaves the int range. It is
                                // reported with the same error code and neither destination is
                                // written.
                                if (!GlobalFunctions.WithinValidRange<int>(v.ll64BitValue))
                                {
                                    a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorZeroDivide);
                                    break;
                                }
                            }
                        }

                        Set32BitValue(opdd1, v.value32Bit.uiLow32Bit, a_SimPLC);
                        Set32BitValue(opdd2, r.value32Bit.uiLow32Bit, a_SimPLC);
                        break;
                    case EnumDataTypes.Float:
                        nd = ns1 = ns2 = 2;

                        uint v1_32bits = Get32BitValue(opds1, m_Parameter.DataType, a_SimPLC);
                        uint v2_32bits = Get32BitValue(opds2, m_Parameter.DataType, a_SimPLC);

                        // The raw 32-bit patterns are reinterpreted as IEEE single-precision
                        // values, not converted numerically.
                        float TemporaryValue2 = (float)BitConverter.ToSingle(BitConverter.GetBytes(v1_32bits), 0);
                        float TemporarySource2_2 = (float)BitConverter.ToSingle(BitConverter.GetBytes(v2_32bits), 0);

                        // If either operand fails IsValidFloatValue, the error is raised and the
                        // break skips the write for this pass. The repeat increments still run
                        // afterwards.
                        if (!GlobalFunctions.IsValidFloatValue(TemporaryValue2)
                            || !GlobalFunctions.IsValidFloatValue(TemporarySource2_2))
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.InvalidFloatValue);
                            break;
                        }

                        float result = 0;
                        // A zero divisor still produces a stored result: NaN for 0 / 0, and
                        // positive infinity for any other dividend, including a negative one.
                        if (TemporarySource2_2 == 0)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorFloatZeroDivide);
                            if (TemporaryValue2 == 0)
                            {
                                result = Single.NaN;
                            }
                            else
                            {
                                result = Single.PositiveInfinity;
                            }
                        }
                        else
                        {
                            result = TemporaryValue2 / TemporarySource2_2;
                            result = CheckFloatResult(a_SimPLC, result);
                        }

                        uint result2;
                        try
                        {
                            result2 = BitConverter.ToUInt32(BitConverter.GetBytes(result), 0);
                        }
                        catch
                        {
                            result2 = 0;
                        }

                        // Only the quotient is written for float data; opdd2 is left untouched in
                        // this branch.
                        Set32BitValue(opdd1, result2, a_SimPLC);
                        break;
                    default:
                        break;
                }

                // Sources advance by the element size chosen above: one word for 16-bit types, two
                // for 32-bit and float. For an unlisted data type the sizes stay 0, so nothing
                // moves.
                if (m_Parameter.m_RepS1)
                {
                    opds1.IncrementWordAdress(ns1);
                }

                if (m_Parameter.m_RepS2)
                {
                    opds2.IncrementWordAdress(ns2);
                }

                // Both destinations advance together, so each remainder keeps the same distance
                // from its quotient.
                if (m_Parameter.m_RepD1)
                {
                    opdd1.IncrementWordAdress(nd);
                    opdd2.IncrementWordAdress(nd);
                }
            }
        }

        /// <summary>
        /// Call order matters: the first operand added becomes the divisor and the second becomes
        /// the destination.
        /// </summary>
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            m_arrlstOperand.Add(a_MonitorOperand);
        }
    }
}
