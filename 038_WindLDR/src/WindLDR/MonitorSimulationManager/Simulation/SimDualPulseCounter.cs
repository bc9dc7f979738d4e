/*
 * Simulates a 16-bit reversible counter with separate down and up pulse inputs plus a reset.
 * Execute pops the three inputs, subtracts one on a rising down edge and adds one on a rising up
 * edge. If reset is on, it then loads the preset into the current value. The counter contact and
 * the pushed result are true only while the current value is 0. m_PrevUpInput and m_PrevDownInput
 * keep each input's last state for this instance.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimDualPulseCounter : BasicInstructionImpl
    {
        private bool m_PrevUpInput;
        private bool m_PrevDownInput;

        public SimDualPulseCounter()
        {
        }

        public SimDualPulseCounter(Parameter a_Parameter)
            : base(a_Parameter)
        {
            m_PrevUpInput = false;
            m_PrevDownInput = false;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            // Use inside an interrupt program reports error 18 and ANDs false without consuming
            // the three inputs.
            if (a_SimPLC.IsOperatingInterruptProg())
            {
                a_SimPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                a_SimPLC.GetCalcRegister().AND(false);

                return;
            }

            int operandAllocationNumber = m_Parameter.GetOperand(0).AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            // Inputs are popped in the order down, up, reset.
            bool downInputFlag = a_SimPLC.GetCalcRegister().Pop();
            bool upInputFlag = a_SimPLC.GetCalcRegister().Pop();
            bool resetInputFlag = a_SimPLC.GetCalcRegister().Pop();

            ushort counterValue = 0;

            // The cast keeps the value 16 bits wide: 0 - 1 becomes 65535 and 65535 + 1 becomes 0.
            // Rising edges on both inputs in one scan cancel out, because the up step re-reads the
            // value.
            if (downInputFlag && (m_PrevDownInput == false))
            {
                counterValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber), m_Parameter.GetOperand(0).OperandString);

                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber, (ushort)(counterValue - 1));
            }

            m_PrevDownInput = downInputFlag;

            if (upInputFlag && (m_PrevUpInput == false))
            {
                counterValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber), m_Parameter.GetOperand(0).OperandString);

                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber, (ushort)(counterValue + 1));
            }

            m_PrevUpInput = upInputFlag;

            // Reset is applied after counting, so it overrides any step in the same scan. The
            // preset comes from a data register, or otherwise from the counter preset table at the
            // counter's own number.
            if (resetInputFlag)
            {
                ushort presetValue;

                if (presetOperands[0].OperandType == EnumOperandTypes.DataRegister)
                {
                    presetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.DataRegister, presetAllocationNumber), presetOperands[0].OperandString);
                }
                else
                {
                    presetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterPreset, operandAllocationNumber), presetOperands[0].OperandString);
                }

                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber, presetValue);
            }

            // Re-read after any step or reset so the contact reflects this scan's final value.
            counterValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, operandAllocationNumber), m_Parameter.GetOperand(0).OperandString);

            // Example: preset 2, reset, then two down edges give 2, 1, 0, and the second edge
            // turns the contact on.
            if (counterValue == 0)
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
}
