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

        /// <summary>
        /// A 32-bit up/down counter with separate up and down pulse inputs. Reset loads the preset,
        /// and the output is on when the count is zero.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                simulatorPLC.GetCalcRegister().AND(false);

                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            int operandAllocationNumber = operand.AllocationNumber;
            int presetAllocationNumber = presetOperands[0].AllocationNumber;

            // The stack order from the top is down, then up, then reset.
            bool downInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool upInputFlag = simulatorPLC.GetCalcRegister().Pop();
            bool resetInputFlag = simulatorPLC.GetCalcRegister().Pop();

            uint counterValue = 0;

            if (downInputFlag && prevDownInput == false)
            {
                counterValue = Get32BitValue(operand, EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilSR);
                // Decrementing from 0 wraps to 0xFFFFFFFF.
                Set32BitValue(operand, counterValue - 1, simulatorPLC, EnumOperandTypes.CoilSR);
            }

            prevDownInput = downInputFlag;

            if (upInputFlag && prevUpInput == false)
            {
                counterValue = Get32BitValue(operand, EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilSR);
                Set32BitValue(operand, counterValue + 1, simulatorPLC, EnumOperandTypes.CoilSR);
            }

            prevUpInput = upInputFlag;

            // Reset is applied after both edges, so a reset on the same scan overrides them.
            if (resetInputFlag)
            {
                uint presetValue = 0;

                if (presetOperands[0].OperandType == EnumOperandTypes.LogicalBlock)
                {
                    presetValue = Get32BitValue(presetOperands[0], EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilDR);
                }
                else
                {
                    presetValue = Get32BitValue(operand, EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilDR);
                }
                Set32BitValue(operand, presetValue, simulatorPLC, EnumOperandTypes.CoilSR);
            }

            counterValue = Get32BitValue(operand, EnumDataTypes.Double, simulatorPLC, EnumOperandTypes.CoilSR);

            if (counterValue == 0)
            {
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.ContactOutput, operandAllocationNumber, true);
                simulatorPLC.GetCalcRegister().Push(true);
            }
            else
            {
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.ContactOutput, operandAllocationNumber, false);
                simulatorPLC.GetCalcRegister().Push(false);
            }
        }
    }
}
