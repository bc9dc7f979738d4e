/*
 * Simulates a 32-bit adding counter that behaves like the 16-bit one. Pulse and reset inputs are
 * popped from the calc register, and a rising pulse edge adds one while the current double word is
 * below the preset. Reaching the preset sets the counter contact and latches it until reset.
 * Values go through ReadCounterDoubleWord and WriteCounterDoubleWord, and isPulseInBefore holds
 * the previous pulse state for this instance.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimDoubleWordCounter : BasicInstructionImpl
    {
        /// <summary>
        /// Previous scan's pulse input, used for edge detection; false after construction.
        /// </summary>
        private bool isPulseInBefore;

        public SimDoubleWordCounter()
        {
        }

        public SimDoubleWordCounter(Parameter parameter)
            : base(parameter)
        {
            isPulseInBefore = false;
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Use inside an interrupt program reports error 18 and ANDs false without consuming
            // the two inputs.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                simulatorPLC.GetCalcRegister().AND(false);

                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            int operandAllocationNumber = operand.AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            bool pulseInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool resetInputFlag = simulatorPLC.GetCalcRegister().Pop();

            uint presetValue = 0;

            // A LogicalBlock preset is read as a 32-bit value on every scan. This test differs
            // from the 16-bit counter, which checks for DataRegister.
            if (presetOperands[0].OperandType == EnumOperandTypes.LogicalBlock)
            {
                presetValue = Get32BitValue(presetOperands[0], EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilDR);
            }
            else
            {
                // When the preset is not a register, it is read from the counter preset table at the
                // counter's own number.
                presetValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterPreset, operandAllocationNumber);
            }

            uint countValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber);
            bool outputContactValue = simulatorPLC.ReadBitOperand(EnumOperandTypes.Counter, operandAllocationNumber);

            // Reset wins over the pulse: the contact and the current value are cleared and false
            // is pushed.
            if (resetInputFlag)
            {
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, false); // Clear contact output
                WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, 0); // Clear value
                simulatorPLC.GetCalcRegister().Push(false);
            }
            else
            {
                // Once the contact is on, the count is frozen and true is pushed on every scan
                // until reset.
                if (outputContactValue) // OneOutputFF
                {
                    simulatorPLC.GetCalcRegister().Push(true);
                }
                else
                {
                    if (countValue < presetValue) // CntCondOK
                    {
                        if (pulseInputFlag && (isPulseInBefore == false)) // CntPulseCheck
                        {
                            countValue++;
                            WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, countValue);
                        }
                    }

                    // Example: preset 100000, current 99999, and a rising pulse. The value becomes
                    // 100000 and the contact comes on. A preset of 0 turns it on without counting.
                    if (presetValue <= countValue)
                    {
                        simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, true);
                        simulatorPLC.GetCalcRegister().Push(true);
                    }
                    else
                    {
                        simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, false);
                        simulatorPLC.GetCalcRegister().Push(false);
                    }
                }
            }

            // Also stored on reset scans, so a pulse held on through the release of reset does not
            // count.
            isPulseInBefore = pulseInputFlag;
        }
    }
}
