using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulates a labelled subroutine call. All control flow is handled in GetNextMnemonicAddress,
    /// not in Execute.
    /// </summary>
    class SimLCAL : InstructionImpl
    {
        private const int MAX_NEST_FC3A = 10;
        private const int MAX_NEST_FC4A = 4;
        public SimLCAL()
        {
        }

        public SimLCAL(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            //Does nothing since Exectation is overridden
        }

        /// <summary>
        /// Returns the next mnemonic index, or -1 when the callee has already moved execution
        /// elsewhere.
        /// </summary>
        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            if (a_SimPLC.GetJumpOperation())
            {
                //In some cases (FC5A Jump instruction ) Jump operation will be set to true
                //so need to just increment the mnemonic index and resume program execution
                return a_iMnemonicIndex = a_iMnemonicIndex + 1;
            }
            if (a_SimPLC.GetCalcRegister().Top())
            {
                //Get Label Allocation number
                WindLDR.DataClasses.Online.MonitorOperand opLabel = m_Parameter.GetOperand(0);                
                // The label operand is read as an unsigned word and resolved to a mnemonic
                // address. A result of -1 means the label was not found.
                int iLabelAllocNum = Get16BitValue(opLabel, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.Register);
                int iLCALabelAddr = a_SimPLC.GetLabelAddress(iLabelAllocNum);
                if (iLCALabelAddr == -1)
                {
                    //Reached end of Mnemonic - Label not found
                    a_SimPLC.UserProgramExecutionEror(14);
                    a_iMnemonicIndex++;
                }
                else
                {
                    int iNestedCountLimit;
                    if (a_SimPLC.IsFc3a())
                    {
                        iNestedCountLimit = MAX_NEST_FC3A;
                    }
                    else
                    {
                        iNestedCountLimit = MAX_NEST_FC4A;
                    }
                    // FC3A allows 10 nested calls and every other family allows 4. A call at the
                    // limit raises error 14 and is skipped.
                    if (iNestedCountLimit <= a_SimPLC.GetSubRoutineNestedCount())
                    {
                        //Max Nested routine count reached
                        a_SimPLC.UserProgramExecutionEror(14);
                        a_iMnemonicIndex++;
                    }
                    else
                    {
                        int iBeforeCallNestCount = a_SimPLC.GetSubRoutineNestedCount();
                        a_SimPLC.IncSubRoutineNestedCount();
                        //Store CalcRegister Value before executing LCAL routine
                        CalcRegister CalcRegSaved = new CalcRegister(a_SimPLC.CalcRegister);
                        // This call runs the subroutine body synchronously. Control comes back
                        // here once the callee's LRET decrements the nest count.
                        a_SimPLC.RunUserProgram(iLCALabelAddr);
                        //Reset the CalcRegister to the value before LCAL execution
                        a_SimPLC.CalcRegister = CalcRegSaved;
                        // If the count is back to its value before the call, the subroutine
                        // returned normally. Otherwise a jump left it, and -1 tells the caller not
                        // to advance.
                        if (iBeforeCallNestCount == a_SimPLC.GetSubRoutineNestedCount())
                        {
                            //Normal Execution of LCAL instruction 
                            a_iMnemonicIndex++;
                        }
                        else
                        {
                            //LJMP called with in LCAL - Jump has been performed already, 
                            //So dont do anything now
                            a_iMnemonicIndex = -1;
                        }
                    }
                }
            }
            else
            {
                a_iMnemonicIndex++; 
            }

            return a_iMnemonicIndex;
        }
    }
}
