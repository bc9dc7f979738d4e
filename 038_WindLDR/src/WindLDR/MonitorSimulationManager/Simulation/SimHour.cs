/*
 * Accumulates running time while the logic input is on: it adds elapsed ring-counter time to an
 * hours/minutes/seconds value and sets a bit once that value reaches a comparison time. A two-word
 * backup area carries the last counter snapshot and the leftover milliseconds between calls, with
 * 0x8000 marking it valid. The SR 8120 bit or an off input clears that area, so the next on call
 * restarts timing from zero elapsed instead of jumping.
 */
using Misc = WindLDR.DataClasses.Online;
using Globals = WindLDR.Globals;
using MON = WindLDR.MonitorSimulationManager;
using Remote = WindLDR.MonitorSimulationManager;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimHour : InstructionImpl
    {
        public SimHour()
        {
        }

        public SimHour(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            // Operand 0 holds the comparison hour, minute and second at words +0, +1 and +2.
            // Operand 1 holds the running time at the same offsets and is written back. Operand 2
            // is the result bit. Operand 3 holds the counter snapshot at +0 and the leftover count
            // with its 0x8000 marker at +1.
            Misc.MonitorOperand outputHourOpBase = this.m_Parameter.GetOperand(0);
            Misc.MonitorOperand outputMinutesOpBase = this.m_Parameter.GetOperand(0);
            outputMinutesOpBase.IncrementWordAdress(1);
            Misc.MonitorOperand outputSecOpBase = this.m_Parameter.GetOperand(0);
            outputSecOpBase.IncrementWordAdress(2);

            Misc.MonitorOperand startHourOpBase = this.m_Parameter.GetOperand(1);
            Misc.MonitorOperand startMinutesOpBase = this.m_Parameter.GetOperand(1);
            startMinutesOpBase.IncrementWordAdress(1);
            Misc.MonitorOperand startSecOpBase = this.m_Parameter.GetOperand(1);
            startSecOpBase.IncrementWordAdress(2);

            Misc.MonitorOperand isOnNextDayOp = this.m_Parameter.GetOperand(2);

            Misc.MonitorOperand backupHourOpBase = this.m_Parameter.GetOperand(3);
            Misc.MonitorOperand backupSecBase = this.m_Parameter.GetOperand(3);
            backupSecBase.IncrementWordAdress(1);

            // Clearing both backup words removes the 0x8000 marker, which makes the next on call
            // re-seed the snapshot.
            if (simulatorPLC.ReadBitOperand(Globals.Enums.EnumOperandTypes.SR /* special coil */, 8120 /* RESET */) ||
                (simulatorPLC.GetCalcRegister().Top() == false))
            {
                this.Set16BitValue(backupHourOpBase, 0, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                this.Set16BitValue(backupSecBase, 0, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            }

            if (simulatorPLC.GetCalcRegister().Top())
            {
                ushort backupHour = Get16BitValue(backupHourOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                ushort backupSec = Get16BitValue(backupSecBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                // 前回の計算からRING COUNTERが一巡したかを判定
                if (0x8000 != (backupSec & 0x8000))
                {
                    // Without the marker, the snapshot is replaced by the current counter, so the
                    // elapsed time on this call is 0.
                    backupHour = simulatorPLC.GetRingCounterValue(); // 初期化禁止処理
                }

                ushort nowTime = simulatorPLC.GetRingCounterValue();

                // The ushort subtraction wraps, so a counter rollover still gives the true gap.
                // For example, snapshot 65000 and now 500 give 1036.
                ushort deltaTimeMSec =
                    (ushort)(nowTime - backupHour);

                deltaTimeMSec += (ushort)(backupSec & 0x7fff);

                // Updates only on the first call or once at least 1000 counts have built up.
                // Otherwise nothing is written, and later calls keep measuring from the same
                // snapshot.
                if (((backupSec & 0x8000) == 0) || (deltaTimeMSec >= 1000))
                {
                    ushort startHour = Get16BitValue(startHourOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                    ushort startMinutes = Get16BitValue(startMinutesOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                    ushort startSec = Get16BitValue(startSecOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                    startSec += (ushort)(deltaTimeMSec / 1000);

                    // Spills excess seconds and minutes into hours. For example, 59 min 61 s gives
                    // hms = 3601, which becomes +1 hour, 0 min, 1 s.
                    if (59 < startMinutes || 59 < startSec)
                    {
                        // 仕様にはないが加算訂正
                        uint hms = (((uint)(startMinutes)) * 60 + startSec);
                        startHour += (ushort)(hms / 3600);
                        hms %= 3600;
                        startMinutes = (ushort)(hms / 60);
                        startSec = (ushort)(hms % 60);
                    }

                    ushort outputHour;
                    ushort outputMinutes;
                    ushort outputSec;

                    // For an H operand only the hour word is compared, and minutes and seconds
                    // count as 0.
                    if (outputHourOpBase.OperandType == Globals.Enums.EnumOperandTypes.H)
                    {
                        outputHour = Get16BitValue(outputHourOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                        outputMinutes = 0;
                        outputSec = 0;
                    }
                    else
                    {
                        outputHour = Get16BitValue(outputHourOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                        outputMinutes = Get16BitValue(outputMinutesOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                        outputSec = Get16BitValue(outputSecOpBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                        // An invalid comparison time reports error 32 and returns before anything
                        // is written, so the backup is not advanced either.
                        if (59 < outputMinutes || 59 < outputSec)
                        {
                            simulatorPLC.UserProgramExecutionEror(32);
                            return;
                        }
                    }

                    bool isOnNextDayFlag;
                    // The bit turns on when the running time is at or past the comparison time,
                    // compared as hour, then minute, then second. Equal values count as reached.
                    if (startHour > outputHour)
                    {
                        isOnNextDayFlag = true;
                    }
                    else if ((startHour == outputHour) && (startMinutes > outputMinutes))
                    {
                        isOnNextDayFlag = true;
                    }
                    else if ((startHour == outputHour) && (startMinutes == outputMinutes) && (startSec >= outputSec))
                    {
                        isOnNextDayFlag = true;
                    }
                    else
                    {
                        isOnNextDayFlag = false;
                    }

                    simulatorPLC.WriteOneBitOperand(isOnNextDayOp.OperandType, isOnNextDayOp.AllocationNumber, isOnNextDayFlag);

                    Set16BitValue(startHourOpBase, startHour, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                    Set16BitValue(startMinutesOpBase, startMinutes, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                    Set16BitValue(startSecOpBase, startSec, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);

                    Set16BitValue(backupHourOpBase, nowTime, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                    // Saves the sub-second remainder with the marker. For example, a gap of 2350
                    // adds 2 s to the running time and stores 350 | 0x8000 = 0x815E.
                    Set16BitValue(backupSecBase, (ushort)((ushort)(deltaTimeMSec % 1000) | 0x8000), simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                }
            }
            return;
        }
    }
}
