/*
 * Copies a block of words from the first operand to the third when the rung is on, with the word
 * count read from the second operand. Execute first checks that both the source range and the
 * destination range can hold that many words. It then picks the copy direction. When both operands
 * are the same device type and the source starts below the destination, it copies from the last
 * word backward, so overlapping source words are read before they are overwritten. Otherwise it
 * copies forward.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimBlockMove : InstructionImpl
    {
        public SimBlockMove()
        {
        }

        public SimBlockMove(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // The instruction does nothing unless the top of the calc register is true.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);

            ushort repCount = Get16BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            
            // repCount - 1 is the offset of the last word, so for a count of 5 the words at
            // offsets 0 through 4 from the start must exist.
            if (!operand1.IsValidOperandRange(EnumDataTypes.Word, (repCount - 1)))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            if (!operand3.IsValidOperandRange(EnumDataTypes.Word, (repCount - 1)))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            // Example: with source D10, destination D12 and count 4, a forward copy would
            // overwrite D12 and D13 before reading them. Going backward copies D13 to D15, D12 to
            // D14, D11 to D13 and then D10 to D12.
            if ((operand1.OperandType == operand3.OperandType) && (operand1.AllocationNumber < operand3.AllocationNumber))
            {
                operand1.IncrementWordAdress(repCount - 1);
                operand3.IncrementWordAdress(repCount - 1);

                for (int i = 0; i < repCount; i++)
                {
                    ushort src = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                    Set16BitValue(operand3, src, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                    operand1.DecrementWordAddress(1);
                    operand3.DecrementWordAddress(1);
                }
            }
            else
            {
                // For a different device type or a source at or above the destination, a forward
                // copy reads every word before it could be overwritten.
                for (int i = 0; i < repCount; i++)
                {
                    ushort src = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                    Set16BitValue(operand3, src, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                    operand1.IncrementWordAdress(1);
                    operand3.IncrementWordAdress(1);
                }
            }
        }
    }
}
