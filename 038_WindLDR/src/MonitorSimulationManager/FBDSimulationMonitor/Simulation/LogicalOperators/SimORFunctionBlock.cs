/*
 * Evaluates an OR block on each Execute call. ExecuteOrOperation combines the input connector
 * states and Execute writes the result. The helper is protected so the NOR block can reuse it and
 * invert the result.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimORFunctionBlock : InstructionImpl
    {
        public SimORFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {

            bool output = ExecuteOrOperation(simPLC);
            SetOneBitValue(output, simPLC);

        }


        /// <summary>
        /// Reads the connectors in order and stops at the first true one, so later sources are not
        /// read. No connectors, or all inputs false, yields false. For inputs false, true, false,
        /// the loop stops at the second input and returns true.
        /// </summary>
        protected bool ExecuteOrOperation(SimPLC simPLC)
        {
            bool result = false;
            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {

                result = GetStateOfSourceConnector(simPLC, inputConnector, false);

                if (result)
                {
                    break;
                }
            }
            return result;
        }
    }
}
