/*
 * Produces a one-scan pulse when the first input rises from false to true. The prevInput field
 * keeps the previous scan's input between Execute calls, so the same instance must run once per
 * scan for the edge to be detected.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimSOTUFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Input state seen on the previous Execute call; it is cleared on the first scan and
        /// overwritten at the end of every call.
        /// </summary>
        private bool prevInput;

        public SimSOTUFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            // Clearing the memory on the first scan makes an input that is already true at start
            // count as a rising edge, so that first scan pulses.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.SpecialInternalRelay, (int)8120)) // 8120 is "First program execution" relay
            {
                prevInput = false;
            }

            bool i = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            // Example: false on the previous scan and true now gives true; on the next scan
            // prevInput is true, so the output drops to false even if the input stays true.
            if ((prevInput == false) && i)
            {
                SetOneBitValue(true, simPLC);
            }
            else
            {
                SetOneBitValue(false, simPLC);
            }

            prevInput = i;

        }

    
    }
}
