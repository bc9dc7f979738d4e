/*
 * Wraps a special internal relay terminal block whose Execute does nothing, so evaluating it
 * writes no PLC operand.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimSpecialInternalRelayFunctionBlock : InstructionImpl
    {
        public SimSpecialInternalRelayFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
        }
    }
}
