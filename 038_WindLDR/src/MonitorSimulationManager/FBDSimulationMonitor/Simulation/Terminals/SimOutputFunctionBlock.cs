/*
 * Drives a physical output relay from the diagram. For every input connector wired to a block,
 * Execute writes the source's state to the output relay numbered by the block's BlockNumber.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimOutputFunctionBlock : InstructionImpl
    {
        public SimOutputFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            :base(a_Parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool result = true;
           foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                 // Unconnected inputs write nothing, so the initial true is never written. With
                 // several wired inputs, the last one read decides the relay state.
                 if (inputConnector.IsConnectedToBlock)
                {
                     result = GetStateOfSourceConnector(simPLC,inputConnector,false);
                     simPLC.WriteOneBitOperand(EnumOperandTypes.OutputRelay, functionBlock.BlockNumber, result);
                }

           }
        }
    }
}
