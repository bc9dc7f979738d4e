/*
 * Writes a list of source values into consecutive destination addresses. m_RepCnt gives the number
 * of sources, held in operands 0 to m_RepCnt - 1, and the destination is the operand right after
 * them. The destination range is checked once for the whole list. Then each source is read and
 * stored in order. The destination advances one word per value for Word and 16-bit timer types,
 * and two words for Double, 32-bit counter and Float. Other data types write nothing.
 */
using System;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation 
{
    /// <summary>
    /// Simulator for the N-SET command
    /// </summary>
    class SimNSet : InstructionImpl
    {
        public SimNSet()
        {
        }

        public SimNSet(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulaterPLC)
        {
            if (!simulaterPLC.GetCalcRegister().Top())
            {
                return;
            }

            int nSourceCount = m_Parameter.m_RepCnt;
            // With three sources, operands 0, 1 and 2 are sources and operand 3 is the
            // destination.
            MonitorOperand operand = m_Parameter.GetOperand(nSourceCount);

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.TIMER16BIT:
                    // The last value lands nSourceCount - 1 elements past the start, so for 3
                    // sources the check covers 3 words.
                    if (!operand.IsValidOperandRange(EnumDataTypes.Word, (nSourceCount - 1)))
                    {
                        simulaterPLC.UserProgramExecutionEror(1);
                        return;
                    }
                    
                    for (int i = 0; i < nSourceCount; i++)
                    {
                        MonitorOperand source = m_Parameter.GetOperand(i);

                        ushort usSource = Get16BitValue(source, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.EVALUESOURCE);
                        Set16BitValue(operand, usSource, simulaterPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                        operand.IncrementWordAdress(1);
                    }
                    break;

                case EnumDataTypes.Double:
                case EnumDataTypes.COUNTER32BIT:
                    // Two-word types are checked with the Double size, so 3 sources need 6 words.
                    if (!operand.IsValidOperandRange(EnumDataTypes.Double, (nSourceCount - 1)))
                    {
                        simulaterPLC.UserProgramExecutionEror(1);
                        return;
                    }

                    for (int i = 0; i < nSourceCount; i++)
                    {
                        MonitorOperand source = m_Parameter.GetOperand(i);

                        UInt32 uSource = Get32BitValue(source, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.EVALUESOURCE);
                        Set32BitValue(operand, uSource, simulaterPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                        operand.IncrementWordAdress(2);
                    }                    
                    break;

                case EnumDataTypes.Float:
                    // Float is range-checked as Double because both take two words.
                    if (!operand.IsValidOperandRange(EnumDataTypes.Double, (nSourceCount - 1)))
                    {
                        simulaterPLC.UserProgramExecutionEror(1);
                        return;
                    }
                   
                    for (int i = 0; i < nSourceCount; i++)
                    {
                        MonitorOperand source = m_Parameter.GetOperand(i);

                        UInt32 uSource = Get32BitValue(source, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.EVALUESOURCE);
                        
                        // Each value is checked on its own. An invalid float reports error 28 and
                        // stops, so values before it are already written and the rest are not.
                        if (!Globals.Functions.GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(uSource), 0)))
                        {
                            simulaterPLC.UserProgramExecutionEror(28);
                            return;
                        }
                        
                        Set32BitValue(operand, uSource, simulaterPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                        operand.IncrementWordAdress(2);
                    }                   
                    break;
            }
       }
    }
}
