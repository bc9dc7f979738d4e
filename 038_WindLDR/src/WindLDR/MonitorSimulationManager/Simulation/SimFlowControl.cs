/*
 * Simulates jump and master-control instructions and picks the next mnemonic index. Execute sets
 * the PLC's jump flag on a jump when the calc register top is true. It sets master control on a
 * set instruction when the top is false and resets it on a reset instruction. For other coil types
 * it ends master control if it is active. GetNextMnemonicAddress clears the jump flag for JumpEnd
 * and ConditionalZoneJump, returns the following index for four coil types and returns -1 for the
 * rest.
 */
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

        public override void Execute(SimPLC a_SimPLC)
        {
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.Jump:
                    if (a_SimPLC.GetCalcRegister().Top())
                    {
                        a_SimPLC.SetJumpOperation(true);
                    }

                    break;

                case WindLDR.Globals.Constants.CoilTypes.MasterControlSet:
                    // Master control is set on a false condition, that is, only when the rung
                    // result is off.
                    if (!a_SimPLC.GetCalcRegister().Top())
                    {
                        a_SimPLC.GetCalcRegister().SetMasterControl();
                    }

                    break;

                case WindLDR.Globals.Constants.CoilTypes.MasterControlReset:
                    a_SimPLC.GetCalcRegister().ResetMasterControl();
                    break;

                // Nothing happens here; the jump flag for JumpEnd is cleared in
                // GetNextMnemonicAddress.
                case WindLDR.Globals.Constants.CoilTypes.JumpEnd:
                    break;

                case WindLDR.Globals.Constants.CoilTypes.LabelCall: //Call Subprogram
                case WindLDR.Globals.Constants.CoilTypes.ConditionalZoneJump: //Conditional Zone Jump
                case WindLDR.Globals.Constants.CoilTypes.LcsSubProgramCall: //Call Subprogram
                // Subprogram calls, conditional zone jumps and any unlisted coil type end an
                // active master control.
                default:
                    if (a_SimPLC.GetCalcRegister().IsMCS())
                    {
                        a_SimPLC.GetCalcRegister().ResetMasterControl();
                    }

                    break;
            }

        }

        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.JumpEnd:
                case WindLDR.Globals.Constants.CoilTypes.ConditionalZoneJump:
                    a_SimPLC.SetJumpOperation(false);
                    break;
            }

            // Example: a jump at index 12 returns 13, while a LabelCall at index 12 returns -1.
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.MasterControlSet:
                case WindLDR.Globals.Constants.CoilTypes.Jump:
                case WindLDR.Globals.Constants.CoilTypes.MasterControlReset:
                case WindLDR.Globals.Constants.CoilTypes.JumpEnd:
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
