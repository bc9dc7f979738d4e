/*
 * Counts the set bits in a run starting at the first operand and writes the total as a word to the
 * third operand. The second operand gives the run length, which must be 1 to 256 and must fit in
 * the source device's range; either failure raises a user program execution error and writes
 * nothing. A bit device source steps forward one device per bit, while any other source stays at
 * its address and is read by bit index.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimBitCount : InstructionImpl
    {
        /// <summary>
        /// Inclusive limits for the run length: 1 and 256 pass, while 0 and 257 raise the
        /// out-of-range error.
        /// </summary>
        private const UInt16 BCNT_S2_MIN = 1;
        private const UInt16 BCNT_S2_MAX = 256;

        public SimBitCount()
        { }

        public SimBitCount(Parameter parameter)
            : base(parameter)
        { }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Do not execute if no power is on rail
            if (!simulatorPLC.GetCalcRegister().Top())
            { return; }

            MonitorOperand searchingSOp = m_Parameter.GetOperand(0);
            MonitorOperand searchingCountOp = m_Parameter.GetOperand(1);
            MonitorOperand searchingDOp = m_Parameter.GetOperand(2);

            UInt16 count = Get16BitValue(searchingCountOp, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);

            // Check bit device count is valid
            if (count < BCNT_S2_MIN || BCNT_S2_MAX < count)
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorBCNTValueOutofRange);
                return;
            }

            // Check inputted bit device count is within device value range
            if (!searchingSOp.IsValidOperandRange(EnumDataTypes.Bit, count - 1))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                return;
            }

            UInt16 countResult = 0;
            for (int i = 0; i < count; ++i)
            {
                bool status = false;

                if (GlobalFunctions.IsBitDevice(searchingSOp.OperandString))
                {
                    status = simulatorPLC.ReadBitOperand(searchingSOp.OperandType, searchingSOp.AllocationNumber);
                    // This moves searchingSOp itself, so the next pass reads the following device.
                    searchingSOp.IncrementOperand(1);
                }
                else
                {
                    status = simulatorPLC.ReadBitOperand(searchingSOp.OperandType, searchingSOp.AllocationNumber, i);
                }

                if (status)
                {
                    ++countResult;
                }
            }

            Set16BitValue(searchingDOp, countResult, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
        }
    }
}
