/*
 * Evaluates an XOR block. ExecuteXOrOperation is protected so the XNOR block can reuse it and
 * negate the result.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimXORFunctionBlock : InstructionImpl
    {
        public SimXORFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool output = ExecuteXOrOperation(simPLC);
            SetOneBitValue(output, simPLC);
        }

        /// <summary>
        /// xor records whether the first input was true; it is checked just before the second input
        /// is read. result ends as the state of the last input read. For two inputs A and B, both
        /// true gives false, both false gives false, and otherwise the result is true. No inputs
        /// give false, and a single input is returned unchanged.
        /// </summary>
        protected bool ExecuteXOrOperation(SimPLC simPLC)
        {
            bool result = false;
            int count = 0;
            bool xor = false;
            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                // The non-short-circuit & is harmless here because both operands are plain local
                // values.
                if (count == 1 & result)
                { xor = true; }
                result = GetStateOfSourceConnector(simPLC, inputConnector, false);

                count++;

            }
            if (xor & result)
            {
                result = false;
            }
            else if (!xor && !result)
            { result = false; }
            else if (xor | result)
            { result = true; }


            return result;
        }
    }
}
