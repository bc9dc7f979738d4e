using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulates a subroutine return. Unlike the call and jump, it ignores the calc register and
    /// returns unconditionally.
    /// </summary>
    class SimLRET : InstructionImpl
    {
        private const int MAX_NEST_FC3A = 10;
        private const int MAX_NEST_FC4A = 4;
        public SimLRET()
        {
        }

        public SimLRET(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            //Does nothing since Exectation is overridden
        }

        public override int GetNextMnemonicAddress( SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            if (a_SimPLC.GetJumpOperation())
            {
                //In some cases (FC5A Jump instruction ) Jump operation will be set to true
                //so need to just increment the mnemonic index and resume program execution
                return a_iMnemonicIndex = a_iMnemonicIndex + 1;
            }
            // A return with no active call raises error 14 and continues with the next mnemonic.
            if (a_SimPLC.GetSubRoutineNestedCount() == 0)
            {
                // Ladder RET or LRET execution without LCAL 
                a_SimPLC.UserProgramExecutionEror(14);
                a_iMnemonicIndex++;
            }
            else
            {
                // Decrementing the count is what lets the pending call detect the return and
                // resume after its call site.
                a_SimPLC.DecSubRoutineNestedCount();
                //All Operations on Program execution control
                //will be done by SimPLC
                a_iMnemonicIndex = -1;
            }
            return a_iMnemonicIndex;
        }
    }
}
