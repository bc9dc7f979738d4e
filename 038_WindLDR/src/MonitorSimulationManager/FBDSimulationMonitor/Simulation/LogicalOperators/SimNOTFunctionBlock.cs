/*
 * Evaluates a NOT block: Execute reads the first input connector's state and passes its inverse to
 * SetOneBitValue.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimNOTFunctionBlock : InstructionImpl
    {
        public SimNOTFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool result =  false;
            // Only connector zero is read, so any further inputs are ignored; an empty connector
            // list makes the index throw.
            result = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            SetOneBitValue(!result, simPLC);
        }
    }
}
