/*
 * Simulates a 16-bit adding counter with a reset input and a pulse input. Execute pops both inputs
 * from the calc register. On each rising pulse edge it adds one while the current value is below
 * the preset. Once the preset is reached it sets the counter contact and pushes true. The contact
 * then stays on and counting stops until reset clears both the contact and the current value.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimCounter : BasicInstructionImpl
    {
        /// <summary>
        /// Pulse state from this instance's previous scan, used for edge detection. It starts
        /// false, so a pulse that is already on at the first scan counts once.
        /// </summary>
        private bool m_PulseInBefore;

        public SimCounter()
        {
        }

        public SimCounter(Parameter a_Parameter)
            : base(a_Parameter)
        {
            m_PulseInBefore = false;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            // Inside an interrupt program the counter reports error 18 and ANDs false into the
            // calc register. It does this without popping its inputs or updating the edge state.
            if (a_SimPLC.IsOperatingInterruptProg())
            {
                a_SimPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                a_SimPLC.GetCalcRegister().AND(false);

                return;
            }

            int operandAllocationNumber = m_Parameter.GetOperand(0).AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            // The pulse input is popped first and the reset input second.
            bool pulseInputFlag = a_SimPLC.GetCalcRegister().Pop();
            bool resetInputFlag = a_SimPLC.GetCalcRegister().Pop();

            ushort presetValue = 0;

            if (presetOperands[0].OperandType == EnumOperandTypes.DataRegister)
            {
                presetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.DataRegister, presetAllocationNumber), presetOperands[0].OperandString);
            }
            else
            {
                // When the preset is not a register, it is read from the counter presets at the
                // counter's own number.
                presetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterPreset, operandAllocationNumber), m_Parameter.GetOperand(0).OperandString);
            }

            ushort countValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber), m_Parameter.GetOperand(0).OperandString);
            bool outputContactValue = a_SimPLC.ReadBitOperand(EnumOperandTypes.Counter, operandAllocationNumber);

            // Reset has priority: while it is on, pulses are ignored and false is pushed.
            if (resetInputFlag)
            {
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, false); // Clear contact output
                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber, 0); // Clear value
                a_SimPLC.GetCalcRegister().Push(false);
            }
            else
            {
                if (outputContactValue) // OneOutputFF
                {
                    a_SimPLC.GetCalcRegister().Push(true);
                }
                else
                {
                    // Example: preset 3, current 2, and the pulse goes from off to on. The value
                    // becomes 3, the check below finds 3 <= 3, and the contact is set. A preset of
                    // 0 turns the contact on at once without counting.
                    if (countValue < presetValue) // CntCondOK
                    {
                        if (pulseInputFlag && (m_PulseInBefore == false)) // CntPulseCheck
                        {
                            countValue++;
                            a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber, countValue);
                        }
                    }

                    if (presetValue <= countValue)
                    {
                        a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, true);
                        a_SimPLC.GetCalcRegister().Push(true);
                    }
                    else
                    {
                        a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, operandAllocationNumber, false);
                        a_SimPLC.GetCalcRegister().Push(false);
                    }
                }
            }

            // Stored on reset scans too, so if the pulse is held on while reset is released, it
            // does not count.
            m_PulseInBefore = pulseInputFlag;
        }
    }
}
