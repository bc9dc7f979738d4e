/*
 * Adds or subtracts one in place on a word, double word, signed integer or signed long operand
 * while the rung has power, with the coil type choosing the direction. Each case reads the operand
 * and sets bit 8003 of the operation status area when the value sits at the type's limit, clearing
 * it otherwise. It then computes the new value into a 64-bit overlay and writes back only the low
 * 16 or 32 bits. Data types other than these four do nothing.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimIncDec : InstructionImpl
    {
        /// <summary>
        /// Overlays one 64-bit value with its 32-bit and 16-bit pieces at the same offset, so
        /// assigning ll64BitValue and reading a low field truncates without a cast; on
        /// little-endian hardware such as x86 the first field of each piece holds the least
        /// significant bits.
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

        /// <summary>
        /// Four 16-bit views of the 64-bit value, lowest-addressed first; only usLowLow16Bit is
        /// read here.
        /// </summary>
        public struct Values16Bit
        {
            public UInt16 usLowLow16Bit;
            public UInt16 usLowHigh16Bit;
            public UInt16 usHighLow16Bit;
            public UInt16 usHighHigh16Bit;
        }

        /// <summary>
        /// Two 32-bit views of the 64-bit value; only uiLow32Bit is read here.
        /// </summary>
        public struct Values32Bit
        {
            public UInt32 uiLow32Bit;
            public UInt32 uiHigh32Bit;
        }
        public SimIncDec()
        { }

        public SimIncDec(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            // Do not execute if no power is on rail
            if (!a_SimPLC.GetCalcRegister().Top())
            { return; }

            // The same operand is both source and destination, so the result replaces the value
            // read.
            MonitorOperand searchingOp = m_Parameter.GetOperand(0);

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                    {
                        UInt16 value = Get16BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();
                        if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.Increment)
                        {
                            // At 0xFFFF an increment would not fit in 16 bits, so the result is 0
                            // and the status bit is set.
                            if (value == 0xFFFF)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0;
                            }
                            else
                            {
                                // Every non-limit path clears bit 8003, so the bit reflects only
                                // the latest execution.
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                // At most 0xFFFE + 1 = 0xFFFF here, so the low 16 bits hold the
                                // full result.
                                mathResult.ll64BitValue = value + 1;
                            }
                        }
                        else
                        {
                            // Decrementing 0 wraps to 0xFFFF with the status bit set.
                            if (value == 0)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0xFFFF;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value - 1;
                            }
                        }
                        // Only the low 16 bits are written; for Word every result here already
                        // fits, so nothing is lost.
                        Set16BitValue(searchingOp, mathResult.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Double:
                    {
                        UInt32 value = Get32BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();
                        if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.Increment)
                        {
                            // 0xFFFFFFFF wraps to 0 with the status bit set; below it, value + 1
                            // is done in uint arithmetic and cannot pass 0xFFFFFFFF.
                            if (value == 0xFFFFFFFF)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value + 1;
                            }
                        }
                        else
                        {
                            // 0 wraps to 0xFFFFFFFF; otherwise value - 1 in uint cannot go below
                            // 0.
                            if (value == 0)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0xFFFFFFFF;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value - 1;
                            }
                        }
                        Set32BitValue(searchingOp, mathResult.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Integer:
                    {
                        // The raw 16 bits are reinterpreted as signed, so 0xFFFF reads as -1.
                        Int16 value = (Int16)Get16BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();
                        if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.Increment)
                        {
                            // 32767 on increment and -32768 on decrement are the limits that set
                            // bit 8003 and store a fixed result instead of computing one.
                            if (value == 0x7FFF)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value + 1;
                            }
                        }
                        else
                        {
                            if (value == -32768)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0xFFFF;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                // A negative result is stored through the overlay in two's
                                // complement: -5 - 1 = -6 gives ll64BitValue 0xFFFFFFFFFFFFFFFA,
                                // whose low 16 bits 0xFFFA read back as -6.
                                mathResult.ll64BitValue = value - 1;
                            }
                        }
                        Set16BitValue(searchingOp, mathResult.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Long:
                    {
                        // Signed 32-bit reading of the raw double word, so 0x80000000 reads as
                        // -2147483648.
                        Int32 value = (Int32)Get32BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();
                        if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.Increment)
                        {
                            // 2147483647 on increment and -2147483648 on decrement are the limits
                            // that set bit 8003; elsewhere int arithmetic stays in range because
                            // those values are excluded.
                            if (value == 0x7FFFFFFF)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value + 1;
                            }
                        }
                        else
                        {
                            if (value == -2147483648)
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                                mathResult.ll64BitValue = 0xFFFFFFFF;
                            }
                            else
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                                mathResult.ll64BitValue = value - 1;
                            }
                        }
                        // Only the low 32 bits are written, which keeps the two's complement
                        // pattern of a negative result, for example -1 becomes 0xFFFFFFFF.
                        Set32BitValue(searchingOp, mathResult.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
            }
        }
    }
}
