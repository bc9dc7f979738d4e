/*
 * Simulates a 32-bit reversible counter driven by one clock input and a direction input, plus a
 * reset. Each rising clock edge adds one when direction is on and subtracts one when it is off.
 * Reset then loads the preset into the current value. The contact and the pushed result are true
 * only while the current value is exactly 0. prevClockInput keeps the last clock state for this
 * instance.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimDoubleWordUpDownCounter : BasicInstructionImpl
    {
        private bool prevClockInput;

        public SimDoubleWordUpDownCounter()
        {
        }

        public SimDoubleWordUpDownCounter(Parameter parameter)
            : base(parameter)
        {
            prevClockInput = false;
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                // Use inside an interrupt program reports error 18 and ANDs false without
                // consuming the three inputs.
                simulatorPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                simulatorPLC.GetCalcRegister().AND(false);

                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            int operandAllocationNumber = operand.AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            // Inputs are popped in the order direction, clock, reset.
            bool upDownInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool clockInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool resetInputFlag = simulatorPLC.GetCalcRegister().Pop();

            uint counterValue = 0;



            // Only a rising clock edge counts, and the direction is sampled on that scan.
            // Subtracting from 0 wraps to 0xFFFFFFFF, which leaves the contact off.
            if (clockInputFlag && prevClockInput == false)
            {
                counterValue = ReadCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber);

                if (upDownInputFlag)
                {
                    WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, counterValue + 1);
                }
                else
                {
                    WriteCounterDoubleWord(simulatorPLC, EnumOperandTypes.CounterCurrent, operandAllocationNumber, counterValue - 1);
                }
            }

            prevClockInput = clockInputFlag;

            // Reset is applied after the clock step, so in the same scan it overrides the step and
            // loads the preset rather than 0.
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

            // Example: preset 2 after reset, with direction off, gives 2, 1, 0 over two clock
            // edges. The contact comes on at 0 and goes off again on the next step either way.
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
