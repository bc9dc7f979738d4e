/*
 * Simulates a 32-bit reversible counter with separate down and up pulse inputs plus a reset.
 * Execute pops the three inputs, subtracts one on a rising down edge and adds one on a rising up
 * edge. If reset is on, it then loads the preset into the current value. The contact and the
 * pushed result are true only while the current value is 0, so the counter counts down from its
 * preset.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimDoubleWordDualPulseCounter : BasicInstructionImpl
    {
        private bool prevUpInput;
        private bool prevDownInput;
        public SimDoubleWordDualPulseCounter()
        {
        }

        public SimDoubleWordDualPulseCounter(Parameter parameter)
            : base(parameter)
        {
            prevUpInput = false;
            prevDownInput = false;
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Use inside an interrupt program reports error 18 and ANDs false without consuming
            // the three inputs.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                simulatorPLC.GetCalcRegister().AND(false);

                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            int operandAllocationNumber = operand.AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            // Inputs are popped in the order down, up, reset.
            bool downInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool upInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool resetInputFlag = simulatorPLC.GetCalcRegister().Pop();

            uint counterValue = 0;

            // Rising edges on both inputs in one scan cancel out, because the up step re-reads the
            // value the down step wrote. A down edge at 0 wraps to 0xFFFFFFFF.
            if (downInputFlag && prevDownInput == false)
            {
                counterValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber);
                WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, counterValue - 1);
            }

            prevDownInput = downInputFlag;

            if (upInputFlag && prevUpInput == false)
            {
                counterValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber);
                WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, counterValue + 1);
            }

            prevUpInput = upInputFlag;

            // Reset is applied after counting, so it overrides any step in the same scan. The
            // current value becomes the preset, not 0.
            if (resetInputFlag)
            {
                uint presetValue = 0;

                if (presetOperands[0].OperandType == EnumOperandTypes.LogicalBlock)
                {
                    presetValue = Get32BitValue(presetOperands[0], EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilDR);
                }
                else
                {
                    presetValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterPreset, operandAllocationNumber);
                }
                WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, presetValue);
            }

            counterValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber);

            // Example: preset 3, reset, then three down edges give 3, 2, 1, 0. The third edge
            // turns the contact on.
            if (counterValue == 0)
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
}
