/*
 * Simulates an encode instruction. With the calc register top true, it scans N bits upward from S
 * and writes the index of the first ON bit to D, or 65535 when none is ON. N is taken only from a
 * FUNCTION_DATA constant; with any other N operand the length stays 0, nothing is scanned and D
 * receives 65535.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimEncode :  InstructionImpl
    {
        private const ushort ENCO_DETECT_FAIL = 65535;

        public SimEncode()
        {
        }
        public SimEncode(Parameter parameter)
            :
            base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {

            if (!simulatorPLC.GetCalcRegister().Top())
            {
                // no destination when calc register is false
                return;
            }

            MonitorOperand operandN = m_Parameter.GetOperand(0);
            MonitorOperand operandS = m_Parameter.GetOperand(1);
            MonitorOperand operandD = m_Parameter.GetOperand(2);

            int targetLength = 0;
            if ((operandN != null) && (operandN.OperandType == EnumOperandTypes.FUNCTION_DATA))
            {
                //'#' decimal constant
                targetLength = System.Convert.ToInt32(operandN.OperandString);
            }

            bool foundFirstOneBit = false;
            
            // The loop stops at the first ON bit. With N = 8, bits 0 to 2 OFF and bit 3 ON, D
            // receives 3 and bits 4 to 7 are never read.
            for (int bitIndex = 0; bitIndex < targetLength && !foundFirstOneBit; bitIndex++)
            {
                bool isFirstOneBit;
                // A bit device is walked by advancing S itself, while a word device keeps its
                // address and receives bitIndex as the bit offset.
                if (GlobalFunctions.IsBitDevice(operandS.OperandString))
                {
                    isFirstOneBit = simulatorPLC.ReadBitOperand(operandS.OperandType, operandS.AllocationNumber);
                    operandS.IncrementOperand(1);
                }
                else
                {
                    isFirstOneBit = simulatorPLC.ReadBitOperand(operandS.OperandType, operandS.AllocationNumber,bitIndex);
                }
                if (isFirstOneBit)
                {
                    Set16BitValue(operandD, (ushort)bitIndex, simulatorPLC);
                    foundFirstOneBit = true;
                }
            }


            if (!foundFirstOneBit)
            {
                // can't detect
                Set16BitValue(operandD, ENCO_DETECT_FAIL, simulatorPLC);
            }

            
            
        }
    }
}
