/*
 * Shifts a block of N 16-bit words starting at the target one word toward higher addresses, then
 * stores the source value S in the first word. This runs only when the top of the calculation
 * register is true. The target's range is checked with offset N before anything moves.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimWSFT : InstructionImpl
    {
        public SimWSFT()
        { }

        public SimWSFT(Parameter parameter) : base(parameter)
        { }

        /// <summary>
        /// Execute WSFL and WSFR instruction.
        /// </summary>
        /// <param name="simulatorPLC">SimPLC.</param>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand S      = m_Parameter.GetOperand(0);
            MonitorOperand n      = m_Parameter.GetOperand(1);
            MonitorOperand target = m_Parameter.GetOperand(2);

            ushort s = Get16BitValue(S, EnumDataTypes.Integer, simulatorPLC);
            ushort N = Get16BitValue(n, EnumDataTypes.Integer, simulatorPLC);

            if (!target.IsValidOperandRange(EnumDataTypes.Integer, N))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                return;
            }

            // Starts one past the block and copies from the top down, so each word is read before
            // it is overwritten. For example, N = 3 moves word 2 to 3, word 1 to 2 and word 0 to
            // 1, and the target ends back at its starting address.
            target.IncrementWordAdress(N);
            for (ushort i = 0; i < N; i++)
            {
                target.DecrementWordAddress(1);
                ushort result = Get16BitValue(target, EnumDataTypes.Integer, simulatorPLC);

                target.IncrementWordAdress(1);
                Set16BitValue(target, result, simulatorPLC);
                target.DecrementWordAddress(1);
            }

            // After the loop the target points at its first word again, so S lands there. When N
            // is 0, only this write happens.
            Set16BitValue(target, s, simulatorPLC);
        }
    }
}
