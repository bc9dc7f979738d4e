/*
 * Evaluates an XNOR block by inverting the inherited XOR evaluation. For two inputs, the output is
 * true when both inputs match and false when they differ.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimXNORFunctionBlock : SimXORFunctionBlock
    {

        public SimXNORFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter, block)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool output = ExecuteXOrOperation(simPLC);
            SetOneBitValue(!output, simPLC);
        }

    }
}
