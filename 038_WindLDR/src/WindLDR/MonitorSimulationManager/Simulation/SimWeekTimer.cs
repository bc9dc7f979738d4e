/*
 * Simulates a week timer that writes a coil on every scan while the logic result is on. The coil
 * is true when today passes the day-mask and date-table test and the clock time lies in the on/off
 * window. Execute validates the mask, the HHMM times and the option, and maps the value 10000 to
 * an open bound. It then writes the result of WeekAndTimeOutput to the coil. TimeOutput handles
 * windows that wrap past midnight.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Summary description for SimWeekTimer.
    /// </summary>
    class SimWeekTimer : InstructionImpl
    {
        int timerOption;

        const int DAY_OF_WEEK_MAX = 0x007F;
        const int HOUR_MAX = 23;
        const int MINUTE_MAX = 59;
        /// <summary>
        /// Time operand value that removes the bound on that side.
        /// </summary>
        const int DISABLE_COMPARISON = 10000;
        const int DISABLE_TABLE = 0;
        const int ADDITIONAL_DAYS = 1;
        const int SKIP_DAYS = 2;

        public SimWeekTimer()
        {
        }

        public SimWeekTimer(Parameter parameter) 
            : base(parameter)
        {
        }
        
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
                return;

            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }
            
            MonitorOperand dayOfWeekOperand = m_Parameter.GetOperand(0);
            MonitorOperand timeOnOperand = m_Parameter.GetOperand(1);
            MonitorOperand timeOffOperand = m_Parameter.GetOperand(2);
            MonitorOperand coilOperand = m_Parameter.GetOperand(3);

            ushort dayOfWeek = Get16BitValue(dayOfWeekOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort timeOn = Get16BitValue(timeOnOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort timeOff = Get16BitValue(timeOffOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);

            // Invalid input raises an error and leaves the coil unchanged. A date-table option
            // other than 0 also needs a week table instruction to have run.
            if (dayOfWeek > DAY_OF_WEEK_MAX || (timeOn != DISABLE_COMPARISON && ((timeOn / 100) > HOUR_MAX || (timeOn % 100) > MINUTE_MAX))
                || (timeOff != DISABLE_COMPARISON && ((timeOff / 100) > HOUR_MAX || (timeOff % 100) > MINUTE_MAX))
                || (!simulatorPLC.IsWeeKTableExecuted() && Option != DISABLE_TABLE))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                return;
            }

            // Example: both times 10000 become 0 and 2400, so the coil is on all day on selected
            // days. On 0800 with off 10000 gives 0800 up to midnight.
            if (timeOn == DISABLE_COMPARISON)
                timeOn = 0;

            if (timeOff == DISABLE_COMPARISON)
                timeOff = 2400;

            bool boolCoilOut = WeekAndTimeOutput(Option, dayOfWeek, timeOn, timeOff, simulatorPLC);
            simulatorPLC.WriteOneBitOperand(coilOperand.OperandType, coilOperand.AllocationNumber, boolCoilOut);
        }
        
        /// <summary>
        /// Option 0 uses only the day bit, and an empty mask also passes when IsFc3a is true.
        /// Option 1 also accepts dates in the week table, and option 2 rejects them.
        /// </summary>
        private bool WeekAndTimeOutput(int option, ushort dayOfWeek, ushort dataOn, ushort dataOff, SimPLC simulatorPLC)
        {
            // Variables
            bool boolDataOut = false;

            int year = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 1), "D1");
            int month = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 2), "D2");
            int dayOfWeekIndex = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 3), "D3");
            ushort hour = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 4), "D4");
            int minute = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 5), "D5");

            // currentDate packs clock registers 1 and 2 as first * 100 + second for the table
            // lookup. currentTime is HHMM, so 9:05 gives 905.
            ushort currentDate = (ushort)(year * 100 + month);
            ushort currentTime = (ushort)(hour * 100 + minute);
            ushort day = (ushort)(1 << dayOfWeekIndex);

            switch (option)
            {
                    // Disable date table.
                case 0:
                    if ((simulatorPLC.IsFc3a() && dayOfWeek == 0 )|| (dayOfWeek & day) != 0)
                        boolDataOut = TimeOutput(currentTime, dataOn, dataOff);
                    else
                        boolDataOut = false;
                    
                    break;
                    // Additional days in date table.
                case ADDITIONAL_DAYS:
                    if ((dayOfWeek & day) != 0 || simulatorPLC.IsInWeekTable(currentDate))
                        boolDataOut = TimeOutput(currentTime, dataOn, dataOff);
                    else
                        boolDataOut = false;
                    break;
                    // Skip days in date table.
                case SKIP_DAYS:
                    if (!simulatorPLC.IsInWeekTable(currentDate))
                    {
                        if ((dayOfWeek & day) != 0)
                            boolDataOut = TimeOutput(currentTime, dataOn, dataOff);
                        else
                            boolDataOut = false;
                    }
                    else
                        boolDataOut = false;
                    break;
            }

            return boolDataOut;
        }

        private bool TimeOutput(ushort currentTime, ushort dataOn, ushort dataOff)
        {
            bool boolTimeOutput = false;

            // Equal bounds are never on. When on is before off, the window is [on, off). Otherwise
            // it wraps: 2200 to 0600 is on at 2330 and 0500 but off at 1200.
            if (dataOn == dataOff)
                return false;

            if (dataOn < dataOff)
            {
                if (dataOn <= currentTime && currentTime < dataOff)
                    boolTimeOutput = true;
                else
                    boolTimeOutput = false;
            }
            else
            {
                if (dataOn <= currentTime || currentTime < dataOff)
                    boolTimeOutput = true;
                else
                    boolTimeOutput = false;
            }

            return boolTimeOutput;
        }

        /// <summary>
        /// Out-of-range values are ignored and the previous option is kept. The default 0 means the
        /// date table is not used.
        /// </summary>
        public int Option
        {
            set
            {
                if (value >= 0 && value <= 2)
                    timerOption = value;
            }
            get
            {
                return timerOption;
            }
        }
    }
}
