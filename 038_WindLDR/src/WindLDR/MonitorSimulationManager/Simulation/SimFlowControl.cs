using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimFlowControl : BasicInstructionImpl
    {
        public SimFlowControl()
        {
        }

        public SimFlowControl(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// JUMP only sets the jump flag. The master-control coil types gate later output by calling
        /// the calc register.
        /// </summary>
        public override void Execute(SimPLC a_SimPLC)
        {
            switch (m_Parameter.CoilType)
            {
                case EnumFCNumberINOUT.JUMP:
                    if (a_SimPLC.GetCalcRegister().Top())
                    {
                        a_SimPLC.SetJumpOperation(true);
                    }

                    break;

                case EnumFCNumberINOUT.REL_JUMP:
                    // The master control is set only when the condition is false.
                    if (!a_SimPLC.GetCalcRegister().Top())
                    {
                        a_SimPLC.GetCalcRegister().SetMasterControl();
                    }

                    break;

                case EnumFCNumberINOUT.REL_JUMP_END:
                    a_SimPLC.GetCalcRegister().ResetMasterControl();
                    break;

                case EnumFCNumberINOUT.JUMP_END:
                    break;

                case EnumFCNumberINOUT.JUMP_SUB_PROGRAM: //Call Subprogram
                case EnumFCNumberINOUT.CPZJP: //Conditional Zone Jump
                case EnumFCNumberINOUT.LCS_JUMP_SUB_PROGRAM: //Call Subprogram
                default:
                    // Other flow types, such as subprogram calls, clear any active master control.
                    if (a_SimPLC.GetCalcRegister().IsMCS())
                    {
                        a_SimPLC.GetCalcRegister().ResetMasterControl();
                    }

                    break;
            }

        }

        /// <summary>
        /// Sequential flow types move to the next mnemonic. All other types return -1, and the jump
        /// flag is cleared at the end of a jump or a zone jump.
        /// </summary>
        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            switch (m_Parameter.CoilType)
            {
                case EnumFCNumberINOUT.JUMP_END:
                case EnumFCNumberINOUT.CPZJP:
                    a_SimPLC.SetJumpOperation(false);
                    break;
            }

            switch (m_Parameter.CoilType)
            {
                case EnumFCNumberINOUT.REL_JUMP:
                case EnumFCNumberINOUT.JUMP:
                case EnumFCNumberINOUT.REL_JUMP_END:
                case EnumFCNumberINOUT.JUMP_END:
                    a_iMnemonicIndex++;
                    break;
                default:
                    a_iMnemonicIndex = -1; // You should be off without it
                    break;
            }
            

            return a_iMnemonicIndex;
        }

    }
}
