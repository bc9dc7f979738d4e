/*
 * Simulates a one-scan edge contact. Execute pops the current logic result and pushes true only on
 * a rising edge (SotUp and any unlisted coil type) or a falling edge (SotDown), compared with the
 * input kept from the previous scan. It then stores the new input. While the bit at shift register
 * 8120 is on, Execute and GetNextMnemonicAddress preset the kept input so no edge is reported.
 * Inside an interrupt program it records an error and forces the result false instead.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimSOT : BasicInstructionImpl
    {
        /// <summary>
        /// Input from the last executed scan. It starts false, so a true input on the very first
        /// scan counts as a rising edge for SotUp.
        /// </summary>
        bool m_bPrevInput;

        public SimSOT()
        {

        }

        /// <summary>
        /// This constructor will call constructor of Instruction.
        /// </summary>
        /// <param name="a_Parameter">passed to constructor of Instruction.</param>
        public SimSOT(Parameter a_Parameter) : base(a_Parameter)
        {
            m_bPrevInput = false;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (a_SimPLC.IsOperatingInterruptProg())
            {
                a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                a_SimPLC.GetCalcRegister().AND(false);
                return;
            }
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ShiftRegister, 8120))
            {
                switch (m_Parameter.CoilType)
                {
                    case (int)WindLDR.Globals.Constants.CoilTypes.SotUp:
                    default:
                        m_bPrevInput = true;
                        break;
                    case (int)WindLDR.Globals.Constants.CoilTypes.SotDown:
                        m_bPrevInput = false;
                        break;
                }

            }

            //Execute instruction
            bool bInput = a_SimPLC.GetCalcRegister().Pop();
            bool bCurrentResult = false;
            switch (m_Parameter.CoilType)
            {
                case (int)WindLDR.Globals.Constants.CoilTypes.SotUp:
                default:
                    bCurrentResult = (!m_bPrevInput) && bInput;
                    break;
                case (int)WindLDR.Globals.Constants.CoilTypes.SotDown:
                    bCurrentResult = m_bPrevInput && (!bInput);
                    break;
            }
            a_SimPLC.GetCalcRegister().Push(bCurrentResult);

            m_bPrevInput = bInput;
        }

        public override int GetNextMnemonicAddress(SimPLC simulatorPLC, int mnemonicIndex)
        {
            // Runs while a jump skips this instruction, so the kept input is still preset when
            // Execute is not called.
            if (simulatorPLC.GetJumpOperation() && simulatorPLC.ReadBitOperand(EnumOperandTypes.ShiftRegister, 8120))
            {
                switch (m_Parameter.CoilType)
                {
                    case (int)WindLDR.Globals.Constants.CoilTypes.SotUp:
                    default:
                        m_bPrevInput = true;
                        break;
                    case (int)WindLDR.Globals.Constants.CoilTypes.SotDown:
                        m_bPrevInput = false;
                        break;
                }
            }

            return mnemonicIndex + 1;

        }
    }
}
