/*
 * Searches a table for a value. It counts how many of N consecutive entries, starting at operand
 * 2, equal the value in operand 1, where N is read from operand 3. The word offset of the first
 * match goes to operand 4 and the match count to the word after it. Entries take one word for Word
 * and 16-bit timer types and two words for Double, 32-bit counter and Float, so offsets are in
 * words. The watchdog timer is reset every 100 entries during long searches.
 */
using System;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.MonitorSimulationManager;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulator for the N-Data Search command
    /// </summary>
    class SimNDataSearch : InstructionImpl
    {
        /// <summary>
        /// This is the smallest allowed entry count, so searching 0 entries is an error.
        /// </summary>
        private const int MINSOURCE3 = 1;

        public SimNDataSearch(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand sourceOperand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);
            // Both names come from operand 4. The count is written one word past the first-match
            // position.
            MonitorOperand firstDataMatch = m_Parameter.GetOperand(3), dataMatchCountDest = m_Parameter.GetOperand(3);
            dataMatchCountDest.IncrementWordAdress(1);

            ushort nNoOfDataSearch = Get16BitValue(operand3, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            if (nNoOfDataSearch < MINSOURCE3)
            {
                simulatorPLC.UserProgramExecutionEror(34);
                return;
            }

            // The range check covers the last entry, N - 1 elements past the start, sized by the
            // instruction's data type.
            if (!sourceOperand2.IsValidOperandRange(m_Parameter.DataType, (nNoOfDataSearch - 1)))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            int nDataMatchCount = 0;
            int offsetOfFirstDataMatch = 0;
            // Operand 1 never moves; only the table operand steps forward.
            for (int i = 0; i < nNoOfDataSearch; i++)
            {
                uint nValue1 = 0, nValue2 = 0;
                bool bContinue = true;
                int nOperandCount = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                    case EnumDataTypes.TIMER16BIT:
                        nValue1 = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        nValue2 = Get16BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);

                        nOperandCount = 1;
                        break;

                    case EnumDataTypes.Double:
                    case EnumDataTypes.COUNTER32BIT:
                        nValue1 = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        nValue2 = Get32BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);

                        nOperandCount = 2;
                        break;

                    case EnumDataTypes.Float:
                        nValue1 = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                        nValue2 = Get32BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);

                        float f1 = BitConverter.ToSingle(BitConverter.GetBytes(nValue1), 0);
                        float f2 = BitConverter.ToSingle(BitConverter.GetBytes(nValue2), 0);

                        // An invalid float in either value reports error 28 and counts as a
                        // mismatch, but the search continues.
                        if (!GlobalFunctions.IsValidFloatValue(f1) || !GlobalFunctions.IsValidFloatValue(f2))
                        {
                            simulatorPLC.UserProgramExecutionEror(28);
                            bContinue = false;
                        }

                        nOperandCount = 2;
                        break;
                }

                // The offset grows only until the first match. Searching for 7 in words 3, 5, 7, 7
                // gives offset 2 and count 2; the same table with a Double type would give offset
                // 4.
                if (bContinue && nValue1 == nValue2)
                {
                    nDataMatchCount++;
                }
                else if (nDataMatchCount == 0)
                {
                    offsetOfFirstDataMatch += nOperandCount;
                }

                // For any other data type nOperandCount is 0, so the same entry is compared on
                // every pass.
                sourceOperand2.IncrementWordAdress(nOperandCount);

                // This fires at i = 0, 100, 200 and so on.
                if (i % 100 == 0)
                {
                    simulatorPLC.ResetWatchDogTimer();
                }
            }

            // When nothing matched, 0xffff is written as the offset instead of the table's full
            // size.
            if (nDataMatchCount == 0)
            {
                offsetOfFirstDataMatch = 0xffff;
            }

            Set16BitValue(firstDataMatch, (ushort)offsetOfFirstDataMatch, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
            Set16BitValue(dataMatchCountDest, (ushort)nDataMatchCount, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
        }
    }
}
