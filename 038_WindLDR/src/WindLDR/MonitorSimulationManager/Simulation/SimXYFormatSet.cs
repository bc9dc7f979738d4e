/*
 * Builds an XY format table while the rung has power and it is not running in the interrupt
 * program. The first operand's word value picks the table, which is cleared and tagged with this
 * instruction's data type before each X,Y operand pair is added as a point.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimXYFormatSet : InstructionImpl
    {
        public SimXYFormatSet()
        { }

        public SimXYFormatSet(Parameter parameter)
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

            MonitorOperand tableNumberOperand = m_Parameter.GetOperand(0);
            UInt16 tableNumber = Get16BitValue(tableNumberOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
            simulatorPLC.InitializeXYFSTable(tableNumber);
            simulatorPLC.SetXYFSTableDataType(tableNumber, (int)m_Parameter.DataType);

            // Pairs start at operand 1 and continue while the next Y operand exists: with operands
            // 0 to 4 the pairs are (1,2) and (3,4), and an unpaired trailing X is ignored.
            for (int i = 1; m_Parameter.GetOperand(i + 1) != null; i += 2)
            {
                MonitorOperand XOperand = m_Parameter.GetOperand(i);
                MonitorOperand YOperand = m_Parameter.GetOperand(i + 1);

                int X = Get16BitValue(XOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                int Y;

                if (m_Parameter.DataType == EnumDataTypes.Word)
                {
                    Y = Get16BitValue(YOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                }
                else
                {
                    // For signed data Y is read as a signed 16-bit value, so 0xFFFF becomes -1; X
                    // is always unsigned.
                    Y = (short)Get16BitValue(YOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                }
                simulatorPLC.AddNewPointToXYFSTable(tableNumber, new System.Drawing.Point(X, Y));
            }
        }
    }
}
