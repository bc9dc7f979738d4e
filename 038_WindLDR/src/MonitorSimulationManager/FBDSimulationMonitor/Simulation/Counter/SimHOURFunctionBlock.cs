using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;
using WindLDR.Globals.Enums;
namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    /// <summary>
    /// To execute the hour meter.
    /// </summary>
    public class SimHOURFunctionBlock : TimerCounterFBImpl
    {
        /// <summary>
        /// To get/set the basetime
        /// </summary>
        ulong BaseTime;

        /// <summary>
        /// To get/set the prevetime
        /// </summary>
        ulong PreveTime;

        /// <summary>
        /// To initialize the class object.
        /// </summary>
        /// <param name="parameter">simulation parameter</param>
        public SimHOURFunctionBlock(SimulationParameter parameter, FunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
        }

        /// <summary>
        /// To execute the logic.
        /// </summary>
        /// <param name="simPLC">SimPLC</param>
        public override void Execute(SimulationPLC simPLC)
        {
            /* To get/set the preset value */
            ushort hour = 0;
            ushort minute = 0;
            ushort second = 0;
            int blockNumber = functionBlock.BlockNumber;

            var input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            // KeepSettings keeps the output at its last compared state while the input is off.
            bool RetentiveOn = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter)functionBlock).KeepSettings;

            // With this setting the hour, minute and second presets come from three consecutive
            // data registers starting at the first one.
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter)functionBlock).DataRegisterSetting)
            {
                string startDeviceName = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter)functionBlock).FirstDataRegister;
                string startDeviceName1 = WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(startDeviceName, 1);
                string startDeviceName2 = WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(startDeviceName, 2);

                hour = Get16BitValue(new OploadOnline.MonitorOperand(startDeviceName), EnumDataTypes.BCD, simPLC, EnumOperandTypes.DT);
                minute = Get16BitValue(new OploadOnline.MonitorOperand(startDeviceName1), EnumDataTypes.BCD, simPLC, EnumOperandTypes.DT);
                second = Get16BitValue(new OploadOnline.MonitorOperand(startDeviceName2), EnumDataTypes.BCD, simPLC, EnumOperandTypes.DT);
            }
            else
            {
                /* To get the preset values, such as hour, minute, second */
                hour = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1),
                                            functionBlock, EnumDataTypes.BCD, blockNumber);
                minute = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2),
                                               functionBlock, EnumDataTypes.BCD, blockNumber + 1);
                second = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 3),
                                               functionBlock, EnumDataTypes.BCD, blockNumber + 2);
            }

            bool ispresetvalid = true;

            /* To check the range of the preset values. */
            if (minute >= 60 || minute < 0)
                ispresetvalid = false;
            else if (second >= 60 || second < 0)
                ispresetvalid = false;
            else if (hour == 0 && minute == 0 && second == 0)
            {
                ispresetvalid = false;
            }

            string deviceName1 = "CC" + blockNumber.ToString();
            string deviceName2 = "CC" + (blockNumber + 1).ToString();
            string deviceName3 = "CC" + (blockNumber + 2).ToString();

            // When M8120 is set or the count was changed from outside since the last scan, the
            // timing base is taken again from the stored count so counting goes on from there.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) ||
                PreveTime != GetCurrentTime(simPLC, blockNumber, deviceName1, deviceName2, deviceName3))
            {
                /* To set the performance counter and bytime to null */
                SetPerformanceCounter();
                BaseTime = GetCurrentTime(simPLC, blockNumber, deviceName1, deviceName2, deviceName3);
            }

            bool output = GetOneBitValue(simPLC);

            if (reset)
            {
                /* To set the performance counter and bytime to null */
                SetPerformanceCounter();
                BaseTime = 0;

                output = false;
                SetOperandValue(simPLC, 0, EnumDataTypes.BCD, deviceName1);
                SetOperandValue(simPLC, 0, EnumDataTypes.BCD, deviceName2);
                SetOperandValue(simPLC, 0, EnumDataTypes.BCD, deviceName3);
            }
            else
            {
                if (input)
                {
                    if (!ispresetvalid)
                    {
                        // With the input on and an invalid preset, an execution error is raised
                        // and the output forced off before any counting.
                        simPLC.UserProgramExecutionEror(32);
                        /* To set the onebit value as default */
                        SetOneBitValue(false, simPLC);
                        return;
                    }

                    /* Seconds from total time */
                    var totalTime = GetElapsedTime(1000) + BaseTime;

                    var realHour = (ushort)(totalTime / 3600);
                    var realMinute = (ushort)((totalTime % 3600) / 60);
                    var realSecond = (ushort)(((totalTime % 3600) % 60));

                    SetOperandValue(simPLC, realHour, EnumDataTypes.BCD, deviceName1);
                    SetOperandValue(simPLC, realMinute, EnumDataTypes.BCD, deviceName2);
                    SetOperandValue(simPLC, realSecond, EnumDataTypes.BCD, deviceName3);

                    // PreveTime lets the next scan spot changes written to the count slots from
                    // outside.
                    PreveTime = totalTime;
                }
                else
                {
                    /* To set the performance counter and bytime to null */
                    SetPerformanceCounter();
                    BaseTime = GetCurrentTime(simPLC, blockNumber, deviceName1, deviceName2, deviceName3);
                }

                /* To get the current hour, minute and second from the counter address */
                ushort currentHour = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber), deviceName1);
                ushort currentMinute = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber + 1), deviceName2);
                ushort currentSecond = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber + 2), deviceName3);

                /* To Calculate the SetTime from hr,min,sec */
                long settime = (hour * 60 * 60) + (minute * 60) + (second);

                /* To Calculate the CurrentTime from hr,min,sec */
                long currentTime = (currentHour * 60 * 60) + (currentMinute * 60) + (currentSecond);

                if (input || RetentiveOn)
                {
                    output = currentTime >= settime;
                }
                else
                {
                    output = false;
                }
            }

            // With an invalid preset the output bit is left as it was.
            if (ispresetvalid)
            {
                SetOneBitValue(output, simPLC);
            }
        }

        /// <summary>
        /// This method gets the current time from the address .
        /// </summary>
        /// <param name="simPLC">SimPLC</param>
        /// <param name="counterNumber">counter number</param>
        /// <param name="hourDevice">hr device</param>
        /// <param name="minuteDevice">minute device</param>
        /// <param name="secondDevice">second device</param>
        /// <returns>returns the current time></returns>
        ulong GetCurrentTime(SimulationPLC simPLC, int counterNumber, string hourDevice, string minuteDevice, string secondDevice)
        {
            /* To get the CurrentHour,Minute,second from the other user data */
            ushort shours = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand
                                        (EnumOperandTypes.CounterCurrent, counterNumber), hourDevice);
            ushort sminutes = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, counterNumber + 1),
                                      minuteDevice);
            ushort sseconds = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, counterNumber + 2),
                                    secondDevice);

            /* To Calculate the CurrentTime from hr,min,sec */
            return (ulong)((shours * 60 * 60) + (sminutes * 60) + (sseconds));
        }
    }
}
