/*
 * Drives an internal relay from the diagram. For every input connector that is wired to a block,
 * Execute writes that source's state to the internal relay numbered by the block's BlockNumber.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimInternalRelayFunctionBlock : InstructionImpl
    {
        public SimInternalRelayFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool result = true;

            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                // Unwired connectors are skipped, so a block with no wired input leaves the relay
                // untouched. With several wired inputs, each writes the same relay and the last
                // one read wins.
                if (inputConnector.IsConnectedToBlock)
                {
                    result = GetStateOfSourceConnector(simPLC,inputConnector,false);
                    simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay,
                        functionBlock.BlockNumber, result);
                }
            }
        }
    }
}
