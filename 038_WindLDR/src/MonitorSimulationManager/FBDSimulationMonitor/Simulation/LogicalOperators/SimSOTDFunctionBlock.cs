/*
 * Produces a one-scan pulse when the first input falls from true to false. The prevInput field
 * carries the input state from one Execute call to the next, so the edge is seen only if the same
 * instance runs once per scan.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimSOTDFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Input state seen on the previous Execute call; it is reset on the first scan and updated
        /// at the end of every call.
        /// </summary>
        private bool prevInput;

        public SimSOTDFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {

            // Forcing the memory to false here means no pulse can be produced on the first scan,
            // whatever the input is.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.SpecialInternalRelay, (int)8120)) // 8120 is "First program execution" relay
            {
                prevInput = false;
            }
            bool i = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            // Example: true on the previous scan and false now gives true; on the next scan
            // prevInput is false, so the output returns to false.
            if (prevInput && (!i))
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
