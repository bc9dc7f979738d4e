using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Converts S2 through XY format table S1 into destination d. The table must first have been
    /// defined by the XY format set instruction with the same data type.
    /// </summary>
    internal class SimXYConversion : InstructionImpl
    {
        public SimXYConversion()
        { }

        public SimXYConversion(Parameter parameter)
        : base(parameter)
        { }
        
        public override void Execute(SimPLC simulatorPLC)
        {
            // Do not execute if no power is on rail
            if (!simulatorPLC.GetCalcRegister().Top())
            { return; }

            // Immediate abort if executing within the interrupt program
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            MonitorOperand S1Operand = m_Parameter.GetOperand(0);
            MonitorOperand S2Operand = m_Parameter.GetOperand(1);
            MonitorOperand dOperand = m_Parameter.GetOperand(2);

            // The table number is always read as an unsigned word, whatever the instruction's data
            // type.
            UInt16 tableNumber = Get16BitValue(S1Operand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);

            // Verify if the table was set up beforehand to simulate error
            if (!simulatorPLC.IsXYFSExecuted(tableNumber))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.UndefinedXYFormatTable);
                return;
            }

            // Verify if data in table is the same as used in this instruction to simulate error
            if (simulatorPLC.GetXYFSTableDataType(tableNumber) != (int)m_Parameter.DataType)
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.UndefinedXYFormatTable);
                return;
            }

            int foundValue;
            int convertedResult = 0;
            switch (m_Parameter.CoilType)
            {
                // CVXTY takes an X input and looks up its Y value; CVYTX the other way.
                case WindLDR.Globals.Constants.CoilTypes.CVXTY:
                    {
                        foundValue = (int)Get16BitValue(S2Operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                        convertedResult = simulatorPLC.GetYValue(tableNumber, foundValue);
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CVYTX:
                    {
                        if (m_Parameter.DataType == EnumDataTypes.Word)
                        {
                            foundValue = (int)Get16BitValue(S2Operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                        }
                        else
                        {
                            // For non-word types the value is sign-extended through short, so
                            // 0xFFFF becomes -1 when searching for a Y.
                            foundValue = (short)Get16BitValue(S2Operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                        }
                        convertedResult = simulatorPLC.GetXValue(tableNumber, foundValue);
                    }
                    break;
            }

            // Verify if last conversion was successful i.e. result was within an defined Y range
            if (!simulatorPLC.IsLastConversionSuccessful(tableNumber))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OutOfRangeXYFormatTableConversion);
                return;
            }

            Set16BitValue(dOperand, (UInt16)convertedResult, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
        }
    }
}
