/*
 * Evaluates a NOR block by reusing the inherited OR evaluation and writing its negation. With no
 * input connectors the OR gives false, so the output is true; any true input makes the output
 * false.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimNORFunctionBlock : SimORFunctionBlock
    {

        public SimNORFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter, block)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
           bool output = ExecuteOrOperation(simPLC);
            SetOneBitValue(!output, simPLC);
        }
    }
}
