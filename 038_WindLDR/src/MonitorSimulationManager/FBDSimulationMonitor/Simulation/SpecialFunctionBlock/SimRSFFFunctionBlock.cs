/*
 * Simulates a set/reset flip-flop. Connector zero is set and connector one is reset. The held
 * state lives in PrevState between Execute calls, and each result is written through
 * SetOneBitValue before it is stored back as the new held state.
 */
using System;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock
{
    public class SimRSFFFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Output of the previous scan, returned unchanged while neither set nor reset is true.
        /// </summary>
        bool PrevState;

        public SimRSFFFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }
        public override void Execute(SimPLC simPLC)
        {
            #region Execute RSFF

            Boolean set = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            Boolean reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);

            if (simPLC.ReadOneBitOperand(EnumOperandTypes.SpecialInternalRelay, (int)8120)) // 8120 is "First program execution" relay
            {
                // On the first scan the held state is seeded from the block's own function block
                // bit, not from false, so a state already present in that bit is kept.
                PrevState = simPLC.ReadOneBitOperand(EnumOperandTypes.SPECIAL_FUNCTION_BLOCK_BIT, functionBlock.BlockNumber);
            }

            Boolean result = false;

            // Outcomes: neither input true holds the previous state, reset alone gives false, set
            // alone gives true, and both true gives false.
            if ((false == set) && (false == reset))
            {
                result = PrevState;
            }
            else if ((false == set) && (true == reset))
            {
                result = false;
            }
            else if ((true == set) && (false == reset))
            {
                result = true;
            }
            else
            {
                result = false; //Set Reset both true is not allowed for FF
            }

            SetOneBitValue(result, simPLC, functionBlock);

            PrevState = result;

            #endregion
        }
    }
}
