/*
 * Wraps a shift register terminal block whose Execute does nothing, so evaluating it writes no PLC
 * operand.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimShiftRegisterFunctionBlock : InstructionImpl
    {

        public SimShiftRegisterFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
        }
    }
}
