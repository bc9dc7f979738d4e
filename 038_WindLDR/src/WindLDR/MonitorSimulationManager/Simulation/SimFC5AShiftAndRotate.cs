/*
 * Shifts a run of bits left or right starting at the target operand, when the top of the
 * calculation register is true. Execute reads the input bit, the run length and the shift count,
 * and checks them before anything moves. Bits are then moved by reading and writing one at a time.
 * The last bit pushed out goes to special output 8003, and the vacated positions are filled with
 * the input bit. Bit devices are addressed by stepping a copy of the operand number; word devices
 * are addressed by a bit offset within the target.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimFC5AShiftAndRotate : InstructionImpl
    {
        /// <summary>
        /// Bounds for the run length and shift count. A run below 1, or a shift below 1 or above
        /// 15, is rejected.
        /// </summary>
        private const int NB_MIN   = 1;
        private const int NB_MAX   = 65535;
        private const int BITS_MIN = 1;
        private const int BITS_MAX = 15;

        public SimFC5AShiftAndRotate()
        { }

        public SimFC5AShiftAndRotate(Parameter parameter) : base(parameter)
        { }

        /// <summary>
        /// Execute SFTL and SFTR instruction.
        /// </summary>
        /// <param name="simulatorPLC">SimPLC.</param>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand target     = m_Parameter.GetOperand(0);
            MonitorOperand shiftInput = m_Parameter.GetOperand(1);
            MonitorOperand targetBits = m_Parameter.GetOperand(2);
            MonitorOperand shiftBits  = m_Parameter.GetOperand(3);

            // The input bit is the value written into every vacated position.
            bool   shiftValue      = GetOneBitValue(shiftInput, simulatorPLC);
            ushort targetBitsValue = Get16BitValue(targetBits, EnumDataTypes.Integer, simulatorPLC);
            ushort shiftBitsValue  = Get16BitValue(shiftBits, EnumDataTypes.Integer, simulatorPLC);

            bool isBitDevice = GlobalFunctions.IsBitDevice(target.OperandString);
            // Checks that the last bit of the run, at offset length minus one, lies inside the
            // device before any bit is touched.
            if (!target.IsValidOperandRange(EnumDataTypes.Bit, targetBitsValue - 1))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                return;
            }

            // Rejects a zero run length and shift counts outside 1 to 15. For example, a shift of
            // 16 fails here with the invalid-contents error.
            if (targetBitsValue < NB_MIN || shiftBitsValue < NB_MIN || BITS_MAX < shiftBitsValue)
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandContents);
                return;
            }

            ushort i;

            // When the shift is longer than the run, every bit is shifted out. The whole run and
            // output 8003 all take the input bit, for example for a run of 4 shifted by 6.
            if (targetBitsValue < shiftBitsValue)
            {
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialY, 8003, shiftValue);
                for (i = 0; i < targetBitsValue; i++)
                {
                    if (isBitDevice)
                    {
                        MonitorOperand target2 = new MonitorOperand(target.OperandString);
                        target2.IncrementOperand(i);
                        simulatorPLC.WriteOneBitOperand(target2.OperandType, target2.AllocationNumber, shiftValue);
                    }
                    else
                    {
                        simulatorPLC.WriteOneBitOperand(target.OperandType, target.AllocationNumber, shiftValue, i);
                    }
                }

                return;
            }

            // For a shift left, bit number length minus shift is the last to leave the run and is
            // copied to 8003 first. For example, a run of 8 shifted by 3 sends bit 5.
            if (m_Parameter.CoilType == (int)WindLDR.Globals.Constants.CoilTypes.FC5ASFTL)
            {
                bool result;
                if (isBitDevice)
                {
                    MonitorOperand target2 = new MonitorOperand(target.OperandString);
                    target2.IncrementOperand((uint)(targetBitsValue - shiftBitsValue));
                    result = simulatorPLC.ReadBitOperand(target2.OperandType, target2.AllocationNumber);
                }
                else
                {
                    result = simulatorPLC.ReadBitOperand(target.OperandType, target.AllocationNumber,
                                                         targetBitsValue - shiftBitsValue);
                }
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialY, 8003, result);

                // Copies from the top down so each bit is read before it is overwritten. With a
                // run of 8 and a shift of 3, bit 4 goes to 7, bit 3 to 6, and so on down to bit 0
                // going to 3.
                for (i = 0; i < targetBitsValue - shiftBitsValue; i++)
                {
                    bool result2;
                    if (isBitDevice)
                    {
                        MonitorOperand target2 = new MonitorOperand(target.OperandString);
                        target2.IncrementOperand((uint)(targetBitsValue - shiftBitsValue - i - 1));
                        result2 = simulatorPLC.ReadBitOperand(target2.OperandType, target2.AllocationNumber);

                        MonitorOperand target3 = new MonitorOperand(target.OperandString);
                        target3.IncrementOperand((uint)(targetBitsValue - i - 1));
                        simulatorPLC.WriteOneBitOperand(target3.OperandType, target3.AllocationNumber, result2);
                    }
                    else
                    {
                        result2 = simulatorPLC.ReadBitOperand(target.OperandType, target.AllocationNumber,
                                                              targetBitsValue - shiftBitsValue - i - 1);
                        simulatorPLC.WriteOneBitOperand(target.OperandType, target.AllocationNumber, result2,
                                                        targetBitsValue - i - 1);
                    }
                }

                // The low positions 0 to shift minus one take the input bit.
                for (i = 0; i < shiftBitsValue; i++)
                {
                    if (isBitDevice)
                    {
                        MonitorOperand target2 = new MonitorOperand(target.OperandString);
                        target2.IncrementOperand(i);
                        simulatorPLC.WriteOneBitOperand(target2.OperandType, target2.AllocationNumber, shiftValue);
                    }
                    else
                    {
                        simulatorPLC.WriteOneBitOperand(target.OperandType, target.AllocationNumber, shiftValue, i);
                    }
                }

                return;
            }

            // Any coil type other than the shift-left code is handled as a shift right. Bit shift
            // minus one is the last to leave and is sent to 8003, for example bit 2 for a shift of
            // 3.
            bool result3;
            if (isBitDevice)
            {
                MonitorOperand target2 = new MonitorOperand(target.OperandString);
                target2.IncrementOperand((uint)(shiftBitsValue - 1));
                result3 = simulatorPLC.ReadBitOperand(target2.OperandType, target2.AllocationNumber);
            }
            else
            {
                result3 = simulatorPLC.ReadBitOperand(target.OperandType, target.AllocationNumber, shiftBitsValue - 1);
            }
            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialY, 8003, result3);

            // Copies from the bottom up so each higher bit is read before it is overwritten. With
            // a run of 8 and a shift of 3, bit 3 goes to 0, and so on up to bit 7 going to 4.
            for (ushort i2 = 0; i2 < targetBitsValue - shiftBitsValue; i2++)
            {
                if (isBitDevice)
                {
                    MonitorOperand target2 = new MonitorOperand(target.OperandString);
                    target2.IncrementOperand((uint)(shiftBitsValue + i2));
                    bool result2 = simulatorPLC.ReadBitOperand(target2.OperandType, target2.AllocationNumber);

                    MonitorOperand target3 = new MonitorOperand(target.OperandString);
                    target3.IncrementOperand(i2);
                    simulatorPLC.WriteOneBitOperand(target3.OperandType, target3.AllocationNumber, result2);
                }
                else
                {
                    bool result2 = simulatorPLC.ReadBitOperand(target.OperandType, target.AllocationNumber,
                                                               shiftBitsValue + i2);
                    simulatorPLC.WriteOneBitOperand(target.OperandType, target.AllocationNumber, result2, i2);
                }
            }

            // The top positions, from length minus shift to length minus one, take the input bit.
            // For example, bits 5 to 7 for a run of 8 shifted by 3.
            for (ushort i3 = 0; i3 < shiftBitsValue; i3++)
            {
                if (isBitDevice)
                {
                    MonitorOperand target2 = new MonitorOperand(target.OperandString);
                    target2.IncrementOperand((uint)(targetBitsValue - shiftBitsValue + i3));
                    simulatorPLC.WriteOneBitOperand(target2.OperandType, target2.AllocationNumber, shiftValue);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(target.OperandType, target.AllocationNumber, shiftValue,
                                                    targetBitsValue - shiftBitsValue + i3);
                }
            }
        }
    }
}
