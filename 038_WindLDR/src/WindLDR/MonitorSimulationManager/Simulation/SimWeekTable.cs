/*
 * Rebuilds the simulator's date table on each scan the logic result is on. It clears the table,
 * then reads operands in order until GetOperand returns null, treating each one as MMDD. A valid
 * value is added as it is. An invalid one raises an error and adds 0 in its place, so there is one
 * entry per operand.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimWeekTable : InstructionImpl
    {
        const int MONTH_MAX = 12;
        const int MONTH_MIN = 1;
        const int DATE_MAX = 31;
        const int DATE_MIN = 1;
        public SimWeekTable()
        {
        }
        
        public SimWeekTable(Parameter parameter) 
            : base(parameter)
        {
        }
        
        public override void Execute(SimPLC simulatorPLC)
        {

            // Because the stack check comes first, an interrupt program with the input off raises
            // no error.
            if (!simulatorPLC.GetCalcRegister().Top())
                return;

            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }
            
            simulatorPLC.InitializeWeekTable();
            int i = 0;
            while (m_Parameter.GetOperand(i) != null)
            {
                MonitorOperand monitorOperand = m_Parameter.GetOperand(i);
                ushort monitorOperandValue = Get16BitValue(monitorOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);

                // Example: 1225 gives month 12, day 25. Month and day are checked separately, with
                // 31 as the day limit for every month.
                int month = monitorOperandValue / 100;
                int day = monitorOperandValue % 100;
                            
                if (month >= 1 && month <= 12 && day >= 1 && day <= 31)
                {
                    simulatorPLC.AddNewDateToWeekTable(monitorOperandValue);
                }
                else
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterWeekTable);
                    simulatorPLC.AddNewDateToWeekTable(0);
                }

                i++;
            }
        }
    }
}
