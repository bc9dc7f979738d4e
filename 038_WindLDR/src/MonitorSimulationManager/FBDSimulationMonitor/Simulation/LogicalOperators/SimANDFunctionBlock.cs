/*
 * Evaluates an AND block on each Execute call. ExecuteAndOperation combines the input connector
 * states and Execute passes the result to SetOneBitValue. The helper is protected so the NAND
 * block can reuse it and invert the result.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimANDFunctionBlock : InstructionImpl
    {

        public SimANDFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {

            bool output = ExecuteAndOperation(simPLC);
            SetOneBitValue(output, simPLC);

        }
        /// <summary>
        /// Reads the connectors in order and stops at the first false one, so later sources are not
        /// read. A block with no input connectors yields false. For inputs true, false, true, the
        /// loop stops at the second input and returns false.
        /// </summary>
        protected bool ExecuteAndOperation(SimPLC simPLC)
        {
            bool result = false;
            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {

                result = GetStateOfSourceConnector(simPLC, inputConnector, true);

                if (!result)
                {
                    break;
                }
            }
            return result;
        }
    }
}
