using System;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class which emulates LJMP instruction
    /// </summary>
    class SimLJMP : InstructionImpl
    {
        /// <summary>
        /// Default contructor
        /// </summary>
        public SimLJMP():base()
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="a_Parameter">Mnemonic</param>
        public SimLJMP(Parameter a_Parameter):base(a_Parameter)
        {
        }

        /// <summary>
        /// Emulates LJMP instruction
        /// </summary>
        /// <param name="a_SimPLC"><see cref="SimPLC"/></param>
        public override void Execute(SimPLC a_SimPLC)
        {
            //Does nothing since control execution flow is overridden
        }

        /// <summary>
        /// Function which will Return new Execution address after jump.
        /// </summary>
        /// <param name="a_SimPLC">SimPLC</param>
        /// <param name="a_iMnemonicIndex">Current Mnemonic Index</param>
        /// <returns></returns>
        public override int GetNextMnemonicAddress(SimPLC a_SimPLC,int a_iMnemonicIndex)
        {
            // While a jump operation is in progress, the label jump is ignored and execution
            // simply continues with the next mnemonic.
            if(a_SimPLC.GetJumpOperation())
            {
                //In some cases (FC5A Jump instruction ) Jump operation will be set to true
                //so need to just increment the mnemonic index and resume program execution
                return a_iMnemonicIndex = a_iMnemonicIndex + 1;
            }
            int iNew_MnemonicIndex=a_iMnemonicIndex;
            if(a_SimPLC.GetCalcRegister().Top())
            {
                //Get Label Allocation number
                WindLDR.DataClasses.Online.MonitorOperand opLabel = m_Parameter.GetOperand(0);
                
                int iLabelAllocNum = Get16BitValue(opLabel, EnumDataTypes.Word, a_SimPLC,EnumOperandTypes.Register);
                int iLJMPLabelAddr=a_SimPLC.GetLabelAddress(iLabelAllocNum);
                // A missing label raises error 14 and falls through to the next mnemonic rather
                // than halting.
                if(iLJMPLabelAddr==-1)
                {
                    //Reached end of Mnemonic - Label not found
                    a_SimPLC.UserProgramExecutionEror(14);
                    iNew_MnemonicIndex++;
                }
                else 
                {
                    //Set set new Mnemonic index
                    iNew_MnemonicIndex=iLJMPLabelAddr;
                }
            }
            else
            {
                // A false rung condition skips the jump.
                iNew_MnemonicIndex++; 
            }
                
            return iNew_MnemonicIndex;
        }
    }
}
