/*
 * Simulates a week-time compare that sets or resets a coil from the clock registers. Execute
 * validates the day mask, the HHMM time and the date-table indicator, then looks at the next
 * instruction. If that is another SimWeekCompare forming an ON/OFF pair, IntervalCompare drives
 * the coil over the whole interval and flags the partner so its next Execute is skipped. Otherwise
 * the coil is written only in the matching minute, filtered by day bits and the date table.
 * WeekAndTimeOutput, TimeOutput and GetIntervalCompareState decide whether now lies inside a
 * pair's interval.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Summary description for SimWeekCompare.
    /// </summary>
    class SimWeekCompare : InstructionImpl
    {
        
        int compareOption;
        /// <summary>
        /// Set by the preceding paired instruction. It is cleared by the next call that gets past
        /// the stack check.
        /// </summary>
        bool executed;
       
        /// <summary>
        /// Option values. IntervalCompare pairs an ON instruction with a following OFF one.
        /// </summary>
        const int WKCMP_ON = 0;
        const int WKCMP_OFF = 1;

        const int INTERVAL_ON_START = 0;
        const int INTERVAL_ON_MID = 1;
        const int INTERVAL_ON_END = 2;
        const int INTERVAL_OFF = 3;

        const int DAY_OF_WEEK_MAX = 0x007F;
        const int HOUR_MAX = 23;
        const int MINUTE_MAX = 59;
        /// <summary>
        /// Indicator values: 0 ignores the date table, 1 also matches dates in it, 2 excludes dates
        /// in it.
        /// </summary>
        const int DISABLE_TABLE = 0;
        const int ADDITIONAL_DAYS = 1;
        const int SKIP_DAYS = 2;

        public SimWeekCompare()
        {
        }

        public SimWeekCompare(Parameter parameter) 
            : base(parameter)
        {
        }
       
        public override void Execute(SimPLC simulatorPLC)
        {
            // Nothing happens while the logic result is off. The stack is only read here, not
            // popped.
            if (!simulatorPLC.GetCalcRegister().Top())
                return;

            // An interval pair sets this flag on its second instruction. The flag makes the next
            // call skip once, so the second instruction of the pair does not write the coil again.
            if (executed)
            {
                executed = false;
                return;
            }

            MonitorOperand dayOfWeekOperand = m_Parameter.GetOperand(0);
            MonitorOperand timeOperand = m_Parameter.GetOperand(1);
            MonitorOperand indicatorOperand = m_Parameter.GetOperand(2);
            MonitorOperand coilOperand = m_Parameter.GetOperand(3);
            ushort dayOfWeek = Get16BitValue(dayOfWeekOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort time = Get16BitValue(timeOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort indicator = Get16BitValue(indicatorOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);

            // Time is HHMM: 1730 gives hour 17 and minute 30. Times such as 2360 or 2400, and any
            // mask above 0x7F, are rejected.
            if ((dayOfWeek > DAY_OF_WEEK_MAX) || (time / 100) > HOUR_MAX || (time % 100) > MINUTE_MAX)
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                return;
            }

            // Before a week table instruction has run, only indicator 0 is allowed. After one has
            // run, 0 to 2 are allowed.
            if ((!simulatorPLC.IsWeeKTableExecuted() && (indicator != DISABLE_TABLE)) ||
				(simulatorPLC.IsWeeKTableExecuted() && (indicator > 2)))
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                return;
            }

            InstructionImpl nextInstruction = simulatorPLC.GetNextInstruction();

            //Check interval compare
            if (nextInstruction is SimWeekCompare)
            {
                SimWeekCompare weekCompareSimulator = nextInstruction as SimWeekCompare;

                if (IntervalCompare(weekCompareSimulator, simulatorPLC))
                    return;
            }

            int year = simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 1);
            int month = simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 2);
            int dayOfWeekIndex = simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 3);
            ushort hour = (ushort)simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 4);
            int minute = simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 5);
            ushort currentDate = (ushort)(year * 100 + month);
            // Packed as HHMM like the operand, so hour 9 minute 5 gives 905 and a plain equality
            // test works.
            ushort currentTime = (ushort)(hour * 100 + minute);
            ushort day = (ushort)(1 << dayOfWeekIndex);
            // on is false only for Option 0, so an ON compare writes the coil true and any other
            // option writes it false.
            bool on = Option > WKCMP_ON;

            switch (indicator)
            {
                    // Disable date table.
                case 0:
                    // A match needs today's bit and the exact minute. The coil is written once in
                    // that minute and left alone otherwise.
                    if (((dayOfWeek & day) != 0) && time == currentTime)
                    {
                        simulatorPLC.WriteOneBitOperand(coilOperand.OperandType, coilOperand.AllocationNumber, !on);
                        return;
                    }
                    break;
                    // Additional days in date table.
                case ADDITIONAL_DAYS:
                    if ((((dayOfWeek & day) != 0) || simulatorPLC.IsInWeekTable(currentDate)) && time == currentTime)
                    {
                        simulatorPLC.WriteOneBitOperand(coilOperand.OperandType, coilOperand.AllocationNumber, !on);
                        return;
                    }
                    break;
                    // Skip days in date table.
                case SKIP_DAYS:
                    if (!simulatorPLC.IsInWeekTable(currentDate) && ((dayOfWeek & day) != 0) && time == currentTime)
                    {
                        simulatorPLC.WriteOneBitOperand(coilOperand.OperandType, coilOperand.AllocationNumber, !on);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns false, leaving Execute to do a single compare, unless this and the next
        /// instruction form a pair. That needs this one ON and the next OFF, equal constant day
        /// masks and indicators, the same coil, and a valid start time different from the end time.
        /// On success it writes the coil and flags the partner.
        /// </summary>
        private bool IntervalCompare(SimWeekCompare weekCompareSimulator, SimPLC simulatorPLC)
        {
            //check first condition:Date/Day
            MonitorOperand dayOfWeekOperand = m_Parameter.GetOperand(0);
            MonitorOperand timeOperand = m_Parameter.GetOperand(1);
            MonitorOperand indicatorOperand = m_Parameter.GetOperand(2);
            MonitorOperand coilOperand = m_Parameter.GetOperand(3);
            ushort dayOfWeek = Get16BitValue(dayOfWeekOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort time = Get16BitValue(timeOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort indicator = Get16BitValue(indicatorOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);

            MonitorOperand nextDayOfWeekOperand = weekCompareSimulator.m_Parameter.GetOperand(0);
            MonitorOperand nextTimeOperand = weekCompareSimulator.m_Parameter.GetOperand(1);
            MonitorOperand nextIndicatorOperand = weekCompareSimulator.m_Parameter.GetOperand(2);
            MonitorOperand nextCoilOperand = weekCompareSimulator.m_Parameter.GetOperand(3);
            ushort nextDayOfWeek = Get16BitValue(nextDayOfWeekOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort nextTime = Get16BitValue(nextTimeOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);
            ushort nextIndicator = Get16BitValue(nextIndicatorOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Timer);

            if (Option != WKCMP_ON || weekCompareSimulator.Option != WKCMP_OFF)
                return false;

            if (dayOfWeekOperand.OperandType != EnumOperandTypes.K || nextDayOfWeekOperand.OperandType != EnumOperandTypes.K)
                return false;

            if (dayOfWeek != nextDayOfWeek)
                return false;

            //second condition:get indicator
            if (indicatorOperand.OperandType != EnumOperandTypes.K || nextIndicatorOperand.OperandType != EnumOperandTypes.K)
                return false;

            if (indicator != nextIndicator)
                return false;

            //Third condition: both instructions use the same coil
            if (coilOperand.OperandType != nextCoilOperand.OperandType ||
                coilOperand.AllocationNumber != nextCoilOperand.AllocationNumber)
                return false;

            if ((time / 100) > HOUR_MAX || (time % 100) > MINUTE_MAX)
                return false;

            if (time == nextTime)
                return false;

            bool isOutput = false;

            //if dayOfWeek is 0,this interval is only one day  
            if (dayOfWeek == 0 || time < nextTime)
            {
                isOutput = WeekAndTimeOutput(indicator, dayOfWeek, time, nextTime, simulatorPLC);
            }
            else
            {
                // An interval that wraps across several days is handled only without the date
                // table.
                if (indicator != DISABLE_TABLE)
                    return false;

                //if whole week or only one day is set, return false.
                if (dayOfWeek == DAY_OF_WEEK_MAX || dayOfWeek == 0x01
                    || dayOfWeek == 0x02 || dayOfWeek == 0x04
                    || dayOfWeek == 0x08 || dayOfWeek == 0x10
                    || dayOfWeek == 0x20 || dayOfWeek == 0x40)
                    return false;

                // Counts bit changes over seven bits, starting from the opposite of bit 0 so bit 0
                // counts as one change. Example: 0x0E gives 3, 0x05 gives 4, and 0x41 gives 3.
                // Fewer than four means the days form one block, possibly wrapping from bit 6 to
                // bit 0.
                ushort space = dayOfWeek;
                int runCount = 0;
                int comparison;
                
                if((0x01 & dayOfWeek) == 0x01)
                    comparison = 0;
                else
                    comparison = 1;

                for (int i = 0; i < 7; i++)
                {
                    int currentBit = 0x01 & space;
					if (currentBit != comparison)
					{
						comparison = currentBit;
						runCount++;
					}
                    space = (ushort)(space >> 1);
                }

                if (runCount >= 4)
                    return false;

                // The first day runs from the start time to 2400 and the last day from 0 to the
                // end time. Middle days and days outside the block pass start and end unchanged.
                // Days outside fail the day-bit test in WeekAndTimeOutput.
                switch (GetIntervalCompareState(dayOfWeek, simulatorPLC))
                {
                    case INTERVAL_ON_START:
                        isOutput = WeekAndTimeOutput(indicator, dayOfWeek, time, 2400, simulatorPLC);
                        break;
                    case INTERVAL_ON_MID:
                    case INTERVAL_OFF:
                        isOutput = WeekAndTimeOutput(indicator, dayOfWeek, time, nextTime, simulatorPLC);
                        break;
                    case INTERVAL_ON_END:
                        isOutput= WeekAndTimeOutput(indicator, dayOfWeek, 0, nextTime, simulatorPLC);
                        break;
                }
            }

            // In a pair the coil follows the interval on every scan, not only at a matching
            // minute.
            simulatorPLC.WriteOneBitOperand(coilOperand.OperandType, (int)coilOperand.AllocationNumber, isOutput);
            weekCompareSimulator.executed = true;
            return true;
        }

        private bool WeekAndTimeOutput(int option, ushort dayOfWeek, ushort dataOn, ushort dataOff, SimPLC simulatorPLC)
        {
            // Variables
            bool boolDataOut = false;

            int year = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 1), "D1");
            int month = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 2), "D1");
            int dayOfWeekIndex = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 3), "D2");
            ushort hour = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 4), "D3");
            int minute = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 5), "D5");

            ushort currentDate = (ushort)(year * 100 + month);
            ushort currentTime = (ushort)(hour * 100 + minute);
            ushort day = (ushort)(1 << dayOfWeekIndex);

            switch (option)
            {
                // Disable date table.
                case 0:
                    //check FC3A sun..
                    if (simulatorPLC.IsFc3a() && dayOfWeek == 0 || (dayOfWeek & day) != 0)
                        boolDataOut = TimeOutput(currentTime, dataOn, dataOff);
                    else
                        boolDataOut = false;

                    break;
                    // Additional days in date table.
                case ADDITIONAL_DAYS:
                    if ((((dayOfWeek & day) != 0) || simulatorPLC.IsInWeekTable(currentDate)))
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

        /// <summary>
        /// The window is [dataOn, dataOff) in HHMM, and equal bounds are never on. When dataOn is
        /// later, the window wraps past midnight: 2200 to 0600 is on at 2330 and 0500 but off at
        /// 1200.
        /// </summary>
        private bool TimeOutput(ushort currentTime, ushort dataOn, ushort dataOff)
        {
            bool boolTimeOutput = false;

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
        /// Returns where today sits in the day mask: outside it, or the first, last or a middle day
        /// of the block.
        /// </summary>
        private int GetIntervalCompareState(ushort preset, SimPLC simulatorPLC)
        {
            int dayOfWeekIndex = simulatorPLC.ReadWordOperand(EnumOperandTypes.TC, 3);
            // Bit i+1 holds day i, bit 0 copies day 6 and bit 8 copies day 0, so each day's
            // neighbours sit either side and the week wraps. Example: mask 0x0E at index 1 gives
            // START, and at index 3 gives END.
            int day = (preset << 1) | ((preset >> 6) & 1) | (preset << 8);

            int dayMask = 1 << (dayOfWeekIndex + 1);

            if ((dayMask & day) == 0)
                return INTERVAL_OFF;
            if ((day & (dayMask >> 1)) == 0)
                return INTERVAL_ON_START;
            if ((day & (dayMask << 1)) == 0)
                return INTERVAL_ON_END;
            return INTERVAL_ON_MID;
        }

        /// <summary>
        /// Values outside 0 to 2 are ignored and the previous value is kept. The default is 0.
        /// </summary>
        public int Option
        {
            set
            {
                if (value >= 0 && value <= 2)
                    compareOption = value;
            }
            get
            {
                return compareOption;
            }
        }
    }

}
