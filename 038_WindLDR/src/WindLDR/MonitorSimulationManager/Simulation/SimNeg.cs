/*
 * Negates a signed integer or signed long operand in place while the rung has power, writing the
 * low 16 or 32 bits of the product with -1 back to the same operand; other data types do nothing.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimNeg : InstructionImpl
    {
        /// <summary>
        /// Explicit overlay so the low field of the 64-bit product can be read directly as the
        /// stored result.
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
            public UInt16 usLowLow16Bit;
            public UInt16 usLowHigh16Bit;
            public UInt16 usHighLow16Bit;
            public UInt16 usHighHigh16Bit;
        }

        public struct Values32Bit
        {
            public UInt32 uiLow32Bit;
            public UInt32 uiHigh32Bit;
        }
        public SimNeg()
        { }

        public SimNeg(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            // Do not execute if no power is on rail
            if (!a_SimPLC.GetCalcRegister().Top())
            { return; }

            MonitorOperand searchingOp = m_Parameter.GetOperand(0);

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Integer:
                    {
                        UInt16 value = Get16BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();

                        // value is unsigned, so the product is an int of its unsigned reading: 5
                        // gives -5, low 16 bits 0xFFFB; 0xFFFB (-5 signed) gives -65531, low 16
                        // bits 0x0005.
                        mathResult.ll64BitValue = value * -1;

                        Set16BitValue(searchingOp, mathResult.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Long:
                    {
                        UInt32 value = Get32BitValue(searchingOp, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.MonitorValuesOperand);
                        MathResult mathResult = new MathResult();

                        // uint times int is computed as long, so 5 gives -5 and the low 32 bits
                        // 0xFFFFFFFB are stored.
                        mathResult.ll64BitValue = value * -1;

                        Set32BitValue(searchingOp, mathResult.value32Bit.uiLow32Bit, a_SimPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
            }
        }
    }
}
