/*
 * Evaluates a NAND block by reusing the inherited AND evaluation and writing its negation. With no
 * input connectors the AND gives false, so the output is true; with every input true the output is
 * false.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    public class SimNANDFunctionBlock : SimANDFunctionBlock
    {


        public SimNANDFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter, block)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {

          bool output = ExecuteAndOperation(simPLC);
            SetOneBitValue(!output, simPLC);

        }
    }
}
