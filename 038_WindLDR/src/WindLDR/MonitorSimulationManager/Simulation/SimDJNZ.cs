/*
 * Decrements a counter and jumps back to a label while the counter stays non-zero. Execute does
 * nothing. All the work is done in GetNextMnemonicAddress, which returns the index of the next
 * mnemonic to run. When a jump is already in progress or the rung is off, it simply advances by
 * one.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimDJNZ : InstructionImpl
    {
        public SimDJNZ()
        {
        }

        public SimDJNZ(Parameter parameter) : base(parameter)        
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
        }

        public override int GetNextMnemonicAddress(SimPLC simulatorPLC, int mnemonicIndex)
        {
            if (simulatorPLC.GetJumpOperation())
            {
                return ++mnemonicIndex;
            }

            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return ++mnemonicIndex;
            }

            DataClasses.Online.MonitorOperand srcoperand = m_Parameter.GetOperand(0);

            DataClasses.Online.MonitorOperand destoperand = m_Parameter.GetOperand(1);

            ushort count = Get16BitValue(srcoperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);

            ushort labelnumber = Get16BitValue(destoperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            // -1 means no label has that number. In that case the counter is left untouched, error
            // 14 is reported and execution falls through.
            int destAddress = simulatorPLC.GetLabelAddress(labelnumber);

            if (destAddress != -1)
            {
                // A counter already at 0 stays at 0, so a count of 0 or 1 ends at 0 and falls
                // through. A count of 3 becomes 2 and jumps.
                if (count > 0)
                {
                    count--;
                }

                Set16BitValue(srcoperand, count, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);

                if (count == 0)
                {
                    mnemonicIndex++;
                }
                else
                {
                    mnemonicIndex = destAddress;
                }
            }
            else
            {
                simulatorPLC.UserProgramExecutionEror(14);
                mnemonicIndex++;
            }

            return mnemonicIndex;

        }
    }
}
