/*
 * Toggles one bit operand while the rung has power: when the top of the calculation register is
 * true, the first operand's bit is read and written back inverted, so a bit at 0 becomes 1 and the
 * next powered scan returns it to 0.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimAlternateOutput : InstructionImpl
    {
        public SimAlternateOutput()
        { }

        public SimAlternateOutput(Parameter parameter)
            : base(parameter)
        { }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Do not execute if no power is on rail
            if (!simulatorPLC.GetCalcRegister().Top())
            { return; }

            MonitorOperand searchingOp = m_Parameter.GetOperand(0);

            bool status = simulatorPLC.ReadBitOperand(searchingOp.OperandType, searchingOp.AllocationNumber);

            simulatorPLC.WriteOneBitOperand(searchingOp.OperandType, searchingOp.AllocationNumber, !status);
        }
    }
}
