using System;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation
{
    /// <summary>
    /// Timer and Counter FB simulation
    /// </summary>
    public class TimerCounterFBImpl : InstructionImpl
    {
        /// <summary>
        /// Edge State
        /// </summary>
        protected enum Edge { Edge_Non, Edge_Rising, Edge_Falling }
        /// <summary>
        /// Performance countes
        /// </summary>
        private long InitialCounter;
        /// <summary>
        /// The performance frequency in ticks per second. While it is 0, GetElapsedTime returns 0.
        /// </summary>
        private long InitalFrequency;
        private UInt16 Preset;
        /// <summary>
        /// The timer value at the moment counting restarted. The up timer adds the elapsed time on
        /// top of it.
        /// </summary>
        private UInt16 BaseTime;
        /// <summary>
        /// Check Execution method for function block execution
        /// </summary>
        /// <param name="a_Parameter"></param>
        /// <param name="block"></param>
        public TimerCounterFBImpl(Parameter a_Parameter, FBCommonInterfaces.IFunctionBlock block) : base(a_Parameter) { }
        /// <summary>
        /// Executes function block
        /// </summary>
        /// <param name="a_SimPLC"></param>
        public override void Execute(SimPLC a_SimPLC)
        {
        }
        /// <summary>
        /// Sets Performance counter for counter varibale
        /// </summary>
        public void SetPerformanceCounter()
        {
            API.QueryPerformanceCounter(out InitialCounter);
            API.QueryPerformanceFrequency(out InitalFrequency);
        }
        /// <summary>
        /// Gets Elapsed time value for counter
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ulong GetElapsedTime(int unit)
        {
            long currentCounter;
            API.QueryPerformanceCounter(out currentCounter);
            if (InitalFrequency == 0 || unit == 0)
                return 0;
            // Elapsed ticks are scaled to milliseconds, then divided by the unit. For example,
            // 20000 ticks at 10000 Hz with a 100 ms unit gives 2000 ms, which is 20 units.
            return (ulong)(((currentCounter - InitialCounter) * 1000) / InitalFrequency / unit);
        }

        /// <summary>
        /// Preset value.
        /// </summary>
        public UInt16 PresetValue
        {
            set
            {
                Preset = value;
            }
        }

        /// <summary>
        /// Gets Time unit for counter from fb properties
        /// </summary>
        /// <param name="timerUnit"></param>
        /// <returns></returns>
        protected int ConvertTimeUnitEnumToInt(FBD.CommonEnumerations.TimeUnitEnum timerUnit)
        {
            int unit = 0;
            switch (timerUnit)
            {
                // Units are milliseconds per timer count. For example, a preset of 5 with sec is
                // 5000 ms.
                case FBD.CommonEnumerations.TimeUnitEnum._1sec: unit = 1000;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._10ms: unit = 10;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._100ms: unit = 100;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._1ms: unit = 1;
                    break;
                // Unknown units fall back to 100 ms.
                default: unit = 100;
                    break;
            }
            return unit;
        }

        /// <summary>
        /// Executes Up Timer
        /// </summary>
        /// <param name="a_SimPLC">real time system simulation</param>
        /// <param name="timerNumber">timer Number</param>
        /// <param name="preset">preset value</param>
        /// <param name="unit">Units</param>
        /// <param name="trgInput">input</param>
        /// <param name="prevState">Previous value</param>
        /// <param name="type">function block type</param>
        /// <param name="timerValue">Timer value</param>
        /// <returns></returns>
        public bool ExecuteUpTimer(SimPLC a_SimPLC, int timerNumber, int preset, int unit, bool trgInput, bool prevState, FBD.CommonEnumerations.FBType type, ref UInt16 timerValue)
        {
            UInt16 TimerCurrntValue = GetTimerCurrentValue(a_SimPLC, timerNumber);
            // If the stored value no longer matches device memory, it was written externally.
            // Counting restarts from that value.
            if (timerValue != TimerCurrntValue)
            {
                SetPerformanceCounter();    // reset counter
                BaseTime = TimerCurrntValue;
            }

            // A previous state of false is taken as a new start, so counting restarts from zero.
            if (!prevState)                 // Rising
            {
                SetPerformanceCounter();    // reset counter
                BaseTime = 0;
            }
            // reset
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                SetPerformanceCounter();    // reset counter
                timerValue = 0;
                BaseTime = 0;
            }
            //-------------------
            bool coilValue = false;
            if (trgInput)
            {
                // A OneShot_Timer whose output bit is already on stays at the preset, without
                // reading the clock.
                if (a_SimPLC.ReadBitOperand(EnumOperandTypes.OutputRelay, timerNumber) && type == FBD.CommonEnumerations.FBType.OneShot_Timer) // in case of oneshot it should not go beyond the time if Timer Bit is ON 
                {
                    coilValue = true;
                    timerValue = (UInt16)preset;
                }
                else
                {
                    int iCurr = (int)GetElapsedTime(unit);
                    // The timer reaches the preset once the elapsed units cover the rest of the
                    // preset. For example, with a preset of 50, a base of 20 and 30 elapsed units,
                    // it is done.
                    if (preset - BaseTime <= iCurr)
                    {
                        coilValue = true;
                        timerValue = (UInt16)preset;
                    }
                    else
                    {
                        timerValue = (UInt16)(iCurr + BaseTime);
                    }
                }
            }
            else
            {
                timerValue = 0;
            }
            return coilValue;
        }

        /// <summary>
        /// Executes Down Timer
        /// </summary>
        /// <param name="a_SimPLC">real time system simulation</param>
        /// <param name="timerNumber">timer Number</param>
        /// <param name="preset">preset value</param>
        /// <param name="unit">Units</param>
        /// <param name="trgInput">input</param>
        /// <param name="prevState">Previous value</param>
        /// <param name="type">function block type</param>
        /// <param name="timerValue">Timer value</param>
        /// <returns></returns>
        public bool ExecuteDownTimer(SimPLC a_SimPLC, int timerNumber, int preset, int unit, bool trgInput, bool prevState, FBD.CommonEnumerations.FBType type, ref UInt16 timerValue)
        {
            UInt16 TimerCurrntValue = GetTimerCurrentValue(a_SimPLC, timerNumber);
            // An externally changed current value becomes the new start value for counting down.
            if (timerValue != TimerCurrntValue)
            {
                SetPerformanceCounter();    // reset counter
                this.Preset = TimerCurrntValue;
            }

            if (!prevState)                 // Rising
            {
                SetPerformanceCounter();    // reset counter
                this.Preset = (UInt16)preset;
            }
            // reset
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                SetPerformanceCounter();    // reset counter
                this.Preset = (UInt16)preset;
                timerValue = this.Preset;
            }
            //-------------------
            bool coilValue = false;
            if (trgInput)
            {
                if (a_SimPLC.ReadBitOperand(EnumOperandTypes.OutputRelay, timerNumber) && type == FBD.CommonEnumerations.FBType.OneShot_Down_Timer) // in case of oneshot it should goes beyond OFF Delay Time if Timer Outpur OFF
                {
                    coilValue = true;
                }
                else
                {
                    // The elapsed time is kept at full width so long runs do not wrap.
                    ulong iCurr = GetElapsedTime(unit);
                    // A preset of 0 completes at once. Otherwise the coil turns on when the
                    // elapsed time reaches the stored start value.
                    if (this.Preset <= iCurr || preset == 0)
                    {
                        coilValue = true;
                        timerValue = 0;
                    }
                    else
                    {
                        timerValue = (UInt16)(this.Preset - iCurr);
                    }
                }
            }
            else
            {
                // While the input is off, the current value is held at the preset.
                timerValue = (UInt16)preset;
            }
            return coilValue;
        }

        /// <summary>
        /// Gets Current Timer Value of timer/Counter from device memory
        /// </summary>
        /// <param name="simPLC"></param>
        /// <param name="timerNumber"></param>
        /// <returns></returns>
        protected UInt16 GetTimerCurrentValue(SimPLC simPLC, int timerNumber)
        {
            // Reads the timer's current value at timerNumber, using the TC name as the operand string.
            return GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, timerNumber), "TC" + timerNumber);
        }
    }
}
