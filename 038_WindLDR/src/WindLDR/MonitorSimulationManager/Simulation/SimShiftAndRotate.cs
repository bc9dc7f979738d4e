/*
 * Simulates the shift and rotate instructions on a 16-bit word or a 32-bit double word. When the
 * rung is on, it reads the value from operand 0 and the bit count from operand 1, and loads the
 * carry from ShiftRegister bit 8003. It applies the CoilType's one-bit step that many times, then
 * writes the carry back to that bit and the result back to operand 0. The carry thus persists
 * between executions and feeds the rotate-with-carry forms.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimShiftAndRotate : InstructionImpl
    {
        public SimShiftAndRotate()
        {
        }

        public SimShiftAndRotate(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// Get 32bit and 16bit on the MSB and LBS.
        /// </summary>

        uint msb32Bit = 0x80000000;

        /// <summary>
        /// Single-bit masks for the top and bottom bit of each width; they select the bit that goes
        /// to carry.
        /// </summary>
        uint lsb32Bit = 0x00000001;

        ushort msb16Bit = 0x8000;

        ushort lsb16Bit = 0x0001;

        # region Overrides of Executor

        /// <summary>
        /// Excute in SimulatorPLC.
        /// </summary>
        /// <param name="a_SimPLC">SimulatorPLC is simulating now</param>

        public override void Execute(SimPLC a_SimPLC)
        {
            // While the rung input is off nothing happens, not even a carry update.
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            // Get Operand(Word device, Number of bits).
            MonitorOperand a_ShiftAndRotateWord = m_Parameter.GetOperand(0);
            MonitorOperand a_NumberOfBits = m_Parameter.GetOperand(1);
            EnumDataTypes a_DataType = m_Parameter.DataType;

            switch (a_DataType)
            {
                case EnumDataTypes.Word:

                    ushort a_16Work = Get16BitValue(a_ShiftAndRotateWord, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.CALNT);
                    // The count is read as a word. A count of zero leaves the value and carry as
                    // they were, but both are still written back.
                    ushort a_16NumberOfBits = Get16BitValue(a_NumberOfBits, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.CALNT);
                    bool a_Carry = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ShiftRegister, 8003);

                    for (int count = 0; count < a_16NumberOfBits; count++)   // Number of Bits Loop
                    {
                        // Unknown coil types fall into the shift left branch.
                        switch (m_Parameter.CoilType)
                        {
                            case WindLDR.Globals.Constants.CoilTypes.ShiftLeft:
                            default:

                                // Shift: the bit pushed out becomes carry and a 0 enters. Example:
                                // 0x8001 shifted left once gives 0x0002, carry 1.
                                a_Carry = (uint)(a_16Work & msb16Bit) == msb16Bit;
                                a_16Work <<= 1;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.ShiftRight:

                                a_Carry = (uint)(a_16Work & lsb16Bit) == lsb16Bit;
                                a_16Work >>= 1;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateLeft:

                                // Rotate: the bit pushed out goes both to carry and into the
                                // vacated end, so 0x8001 rotated left gives 0x0003.
                                a_Carry = (uint)(a_16Work & msb16Bit) == msb16Bit;
                                a_16Work <<= 1;
                                if (a_Carry)
                                {
                                    a_16Work |= lsb16Bit;
                                }
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateRight:

                                a_Carry = (uint)(a_16Work & lsb16Bit) == lsb16Bit;
                                a_16Work >>= 1;
                                if (a_Carry)
                                {
                                    a_16Work |= msb16Bit;
                                }
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateLeftWithCarry:

                                // Rotate with carry: the old carry enters the vacated end and the
                                // bit pushed out becomes the new carry, a 17-bit rotation. 0x8001
                                // with carry 0 gives 0x0002 and carry 1; with carry 1 it gives
                                // 0x0003.
                                bool a_BcdCarry = (uint)(a_16Work & msb16Bit) == msb16Bit;
                                a_16Work <<= 1;
                                if (a_Carry)
                                {
                                    a_16Work |= lsb16Bit;
                                }
                                a_Carry = a_BcdCarry;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateRightWithCarry:

                                bool a_ReverseBcdCarry = (uint)(a_16Work & lsb16Bit) == lsb16Bit;
                                a_16Work >>= 1;
                                if (a_Carry)
                                {
                                    a_16Work |= msb16Bit;
                                }
                                a_Carry = a_ReverseBcdCarry;
                                break;
                        }

                    }
                    // Only the carry from the last step is kept, and it is written before the
                    // word.
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, 8003, a_Carry);
                    Set16BitValue(a_ShiftAndRotateWord, a_16Work, a_SimPLC, EnumOperandTypes.CALNT);
                    break;

                case EnumDataTypes.Double:

                    // Same steps on 32 bits, a 33-bit rotation for the carry forms; the count
                    // still comes from one word.
                    uint a_32Work = Get32BitValue(a_ShiftAndRotateWord, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.CALNT);
                    uint a_32NumberOfBits = Get16BitValue(a_NumberOfBits, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.CALNT);
                    bool a_32Carry = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ShiftRegister, 8003);

                    for (int count = 0; count < a_32NumberOfBits; count++)   // Number of Bits Loop
                    {
                        switch (m_Parameter.CoilType)
                        {
                            case WindLDR.Globals.Constants.CoilTypes.ShiftLeft:
                            default:

                                a_32Carry = (uint)(a_32Work & msb32Bit) == msb32Bit;
                                a_32Work <<= 1;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.ShiftRight:

                                a_32Carry = (uint)(a_32Work & lsb32Bit) == lsb32Bit;
                                a_32Work >>= 1;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateLeft:

                                a_32Carry = (uint)(a_32Work & msb32Bit) == msb32Bit;
                                a_32Work <<= 1;
                                if (a_32Carry)
                                {
                                    a_32Work |= lsb32Bit;
                                }
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateRight:

                                a_32Carry = (uint)(a_32Work & lsb32Bit) == lsb32Bit;
                                a_32Work >>= 1;
                                if (a_32Carry)
                                {
                                    a_32Work |= msb32Bit;
                                }
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateLeftWithCarry:

                                bool a_32BcdCarry = (uint)(a_32Work & msb32Bit) == msb32Bit;
                                a_32Work <<= 1;
                                if (a_32Carry)
                                {
                                    a_32Work |= lsb32Bit;
                                }
                                a_32Carry = a_32BcdCarry;
                                break;

                            case WindLDR.Globals.Constants.CoilTypes.RotateRightWithCarry:

                                bool a_ReverseBcdCarry = (uint)(a_32Work & lsb32Bit) == lsb32Bit;
                                a_32Work >>= 1;
                                if (a_32Carry)
                                {
                                    a_32Work |= msb32Bit;
                                }
                                a_32Carry = a_ReverseBcdCarry;
                                break;
                        }

                    }
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, 8003, a_32Carry);
                    Set32BitValue(a_ShiftAndRotateWord, a_32Work, a_SimPLC, EnumOperandTypes.CALNT);

                    break;
                // Other data types leave the operands and the carry untouched.
                default:
                    return;
            }

            return;
        }
        # endregion
    }
}
