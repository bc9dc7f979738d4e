/*
 * Simulates a block that, after a rising input edge, alternates its output between an on phase and
 * an off phase, each timed from BCD presets, until a count of on/off cycles (ON/OFF mode) or a
 * total elapsed time (Interval mode) reaches a third preset. State carried between scans in the
 * fields drives it: PrevState gives edge detection, InputEdge and CanExecute decide whether the
 * timing branch runs, and TimerNumber/PresetTime select the phase being timed. Timer current words
 * at blockNumber, blockNumber+1 and blockNumber+2 hold the on time, the off time and the cycle
 * count or elapsed time.
 */
using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;
using SpecialFunctionBlocks = FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using Enum = FBD.CommonEnumerations;
using WindLDR.Globals.Enums;
namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    /// <summary>
    /// To execute the delay timer timer.
    /// </summary>
    public class SimDTIMFunctionBlock : TimerCounterFBImpl
    {
        /// <summary>
        /// To store the previous state.
        /// </summary>
        bool PrevState;

        /// <summary>
        /// To store the edge type.
        /// </summary>
        TimerCounterFBImpl.Edge InputEdge;

        /// <summary>
        /// To get/set the TimerValue
        /// </summary>
        ushort TimerValue;
        
        /// <summary>
        /// To store the ontimer.
        /// </summary>
        TimerCounterFBImpl onOffTimer;

        /// <summary>
        /// To store the offtimer.
        /// </summary>
        TimerCounterFBImpl intervalTimer;

        /// <summary>
        /// To get the timer number.
        /// </summary>
        int TimerNumber;

        /// <summary>
        /// To get/set the pulscount
        /// </summary>
        int PulsCount;

        /// <summary>
        /// To get/set the PresetTime
        /// </summary>
        int PresetTime;

        /// <summary>
        /// To get/set the CanExecute
        /// </summary>
        bool CanExecute = true;

        /// <summary>
        /// To initialize the class object.
        /// </summary>
        /// <param name="parameter">simulation parameter</param>
        /// <param name="block">function block</param>
        public SimDTIMFunctionBlock(SimulationParameter parameter, FunctionBlock block) : base(parameter, block)
        {
            // onOffTimer times each phase and intervalTimer measures the whole run since the
            // rising edge; each has its own performance-counter baseline, so restarting one leaves
            // the other's measurement intact.
            functionBlock = block;
            onOffTimer = new TimerCounterFBImpl(parameter, block);
            intervalTimer = new TimerCounterFBImpl(parameter, block);
        }

        /// <summary>
        /// To execute the logic.
        /// </summary>
        /// <param name="simPLC">SimPLC</param>
        public override void Execute(SimulationPLC simPLC)
        {
            int blockNumber = functionBlock.BlockNumber;
            int offTimerNumber = blockNumber + 1;
            int pulseCounterNumber = blockNumber + 2;
            // The three presets sit at consecutive indexes, matching the three current words this
            // method writes.
            ushort onTimerValue = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.BCD, blockNumber);
            ushort offtimervalue = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.BCD, offTimerNumber);
            ushort pulsetimernum = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, EnumDataTypes.BCD, pulseCounterNumber);
            Enum.OperationMode1 operationMode = (Enum.OperationMode1)((SpecialFunctionBlocks.FBDTIM)functionBlock).OperationMode;
            int unittime = ConvertTimeUnitEnumToInt((Enum.TimeUnitEnum)((SpecialFunctionBlocks.FBDTIM)functionBlock).TimeUnit);

            bool input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);

            // When internal relay 8120 is on, the edge state and all three current words are
            // cleared, so the block waits for a fresh rising edge.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                PrevState = false;
                InputEdge = TimerCounterFBImpl.Edge.Edge_Non;
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, blockNumber, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offTimerNumber, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, pulseCounterNumber, 0);
                PresetTime = onTimerValue == 0 ? offtimervalue : onTimerValue;
            }

            // A falling input edge ends the run at once, whatever phase is active.
            if (input == false && PrevState == true)
            {
                /* Edge is detected as Falling */
                StopTimer(simPLC, blockNumber, offTimerNumber, ref TimerValue);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, pulseCounterNumber, 0);
            }
            else if (input == true && PrevState == false)
            {
                /* Edge is detected as Rising */
                CanExecute = true;
                InputEdge = TimerCounterFBImpl.Edge.Edge_Rising;
                intervalTimer.SetPerformanceCounter();
                onOffTimer.SetPerformanceCounter();
                TimerNumber = blockNumber;
                PulsCount = 0;

                // With a zero on time the output stays off and the first phase timed is the off
                // phase.
                if (onTimerValue > 0)
                {
                    SetOneBitValue(true, simPLC);
                }
                PresetTime = onTimerValue == 0 ? offtimervalue : onTimerValue;
            }

            if (InputEdge == TimerCounterFBImpl.Edge.Edge_Rising)
            {
                // CanExecute is cleared by StopTimer, so once the count or interval is reached
                // nothing more is timed until the next rising edge.
                if (CanExecute)
                {
                    // With both times zero there is no pulse to produce; PrevState is set here
                    // because the early return skips the update at the end.
                    if (onTimerValue == 0 && offtimervalue == 0)
                    {
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, blockNumber, 0);
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offTimerNumber, 0);
                        SetOneBitValue(false, simPLC);
                        PrevState = input;
                        intervalTimer.SetPerformanceCounter();
                        return;
                    }
                    else if (onOffTimer.ExecuteUpTimer(simPLC, TimerNumber, PresetTime, unittime, input, PrevState, functionBlock.FunctionBlockType, ref TimerValue))
                    {
                        // The Timer bit tells which phase just ended; the output is toggled only
                        // if the next phase has a nonzero time.
                        bool state = simPLC.ReadBitOperand(EnumOperandTypes.Timer, functionBlock.BlockNumber);
                        if ((state ? offtimervalue : onTimerValue) > 0)
                        {
                            SetOneBitValue(!state, simPLC);
                        }
                        else
                        {
                            // A zero-length next phase is counted immediately, so PulsCount still
                            // grows by two per full on/off cycle.
                            PulsCount++;
                        }
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerNumber, 0);
                        onOffTimer.SetPerformanceCounter();
                        // Each finished phase adds one, so PulsCount/2 is the number of complete
                        // cycles; with on 5, off 3 and a count preset of 2, PulsCount reaches 4
                        // after the second off phase and the run stops.
                        PulsCount++;
                    }

                    // The bit is read again after the toggle, so the phase selected here is the
                    // one that starts now.
                    if (simPLC.ReadBitOperand(EnumOperandTypes.Timer, functionBlock.BlockNumber))
                    {
                        TimerNumber = blockNumber;
                        PresetTime = onTimerValue;
                    }
                    else
                    {
                        TimerNumber = offTimerNumber;
                        PresetTime = offtimervalue;
                    }

                    switch (operationMode)
                    {
                        case Enum.OperationMode1.ONOFFMode:
                            // The cycle count is written even on the scan that stops the timer, so
                            // the pulse-count word shows the final count.
                            if ((ushort)(PulsCount / 2) >= pulsetimernum)
                            {
                                StopTimer(simPLC, blockNumber, offTimerNumber, ref TimerValue);
                            }
                            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, pulseCounterNumber, (ushort)(PulsCount / 2));
                            break;
                        case Enum.OperationMode1.IntervalMode:
                            // The elapsed time is measured in the block's time unit from the
                            // rising edge and is truncated to 16 bits when stored.
                            ulong totalTime = intervalTimer.GetElapsedTime(unittime);
                            if (totalTime >= pulsetimernum)
                            {
                                StopTimer(simPLC, blockNumber, offTimerNumber, ref TimerValue);
                            }
                            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, pulseCounterNumber, (ushort)totalTime);
                            break;
                    }

                    // After StopTimer, TimerValue is zero, so this write leaves the selected
                    // current word cleared.
                    simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerNumber, TimerValue);
                }
            }
            else SetOneBitValue(false, simPLC);

            PrevState = input;
        }

        /// <summary>
        /// This methid stop the timer.
        /// </summary>
        /// <param name="simPLC">SimPLC</param>
        /// <param name="onTimerNumber">on timer number</param>
        /// <param name="offTimerNumber">off timer number</param>
        /// <param name="timerValue">Timervalue</param>
        private void StopTimer(SimulationPLC simPLC, int onTimerNumber, int offTimerNumber, ref ushort timerValue)
        {
            // Setting InputEdge to falling also sends later scans to the branch that forces the
            // output off while the input stays high.
            SetOneBitValue(false, simPLC);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onTimerNumber, 0);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offTimerNumber, 0);

            CanExecute = false;
            timerValue = 0;
            InputEdge = TimerCounterFBImpl.Edge.Edge_Falling;
        }
    }
}
