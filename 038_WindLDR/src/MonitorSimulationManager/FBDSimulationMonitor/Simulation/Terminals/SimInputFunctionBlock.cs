/*
 * Wraps an input terminal block whose Execute does nothing, so evaluating it changes no PLC
 * operand.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimInputFunctionBlock : InstructionImpl
    {
        public SimInputFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
        }
    }
}
