/*
 * Simulates the block by reading its first input connector's state and passing it to the
 * SetOneBitValue overload without the block argument; Execute evaluates nothing else.
 */
using System;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.WeekProgrammer
{
    public class SimYEARFunctionBlock : InstructionImpl
    {


        public SimYEARFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }
        public override void Execute(SimPLC a_SimPLC)
        {
            #region Execute YEAR
            // Indexing connector zero assumes at least one input connector; an empty list makes
            // this line throw.
            Boolean result = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            SetOneBitValue(result, a_SimPLC);
            #endregion
        }
    }
}
