/*
 * Simulates a weekly timer. Each batch's ON days, ON time, OFF days and OFF time are read either
 * from operand text or from the per-batch lists BatchOnOffDay, BatchOnTime and BatchOffTime,
 * collected as WeeklyParameter items, and turned into time-stamped ON and OFF events across the
 * seven DayOfWeek days. ON_OFF_Settings must fill the list before SortSettingList reads it;
 * SortSettingList picks the state in force at the current moment, carrying over the state left at
 * the end of the previous day, or in pulse mode hands off to PulseOutputEnable for a single-call
 * pulse at exact event moments. The result reaches D1 only while the value on top of the
 * calculation register is true. Invalid days or times raise the
 * IllegalInstructionParameterDateFunction execution error and clear D1, and all private methods
 * except MonitorOperands swallow exceptions in an empty catch.
 */
using CommonClasses.DataClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer
{
     internal class SimWeeklyTimer : InstructionImpl
    {
         #region private Memebers

        #region Defining Min and Max Numeric Values

       private const int DAY_OF_WEEK_MAX = 0x80;
       private const int DAY_OF_WEEK_MAX_0 = 0x8000;

        private const int ON_HOUR_MAX = 23;

        private const int ON_MINUTE_MAX = 59;

        /// <summary>
        /// OFF times may use hour 24, unlike ON times (limit 23); together with maxOffTime this
        /// accepts 2400 as an OFF time but rejects 2430, which passes the hour and minute checks
        /// separately.
        /// </summary>
        private const int OFF_HOUR_MAX = 24;

        private const int OFF_MINUTE_MAX = 59;

        private const int ONTime = 2400;


        #endregion

        /// <summary>
        /// Per-batch ON times, indexed by batch number; each value is an hour-and-minute number
        /// that the '00:00' format splits, so 830 reads as 08:30 and 1745 as 17:45. BatchOffTime
        /// holds OFF times in the same form.
        /// </summary>
        private List<ushort> BatchOnTime = new List<ushort>();
        private List<ushort> BatchOffTime = new List<ushort>();
        /// <summary>
        /// Per-batch day masks: the high byte selects ON days and the low byte OFF days, with bit 8
        /// or bit 0 for Sunday through bit 14 or bit 6 for Saturday, following the DayOfWeek
        /// numbering.
        /// </summary>
        private List<ushort> BatchOnOffDay = new List<ushort>();

        #region initilizing Member Variable to 0

        /// <summary>
        /// ON_TIME and OFF_TIME hold times as hours times 100 plus minutes, so the range checks
        /// take value / 100 as the hour and value % 100 as the minute; 2360 fails on its minute
        /// part.
        /// </summary>
        private ushort ON_TIME;
        private ushort OFF_TIME;
        private ushort lODValue;
        /// <summary>
        /// A day mask equal to this zero value means no day is selected, which
        /// ValidationForOnOffDay reports as an error.
        /// </summary>
        private const ushort onOFFDay = 0;
        private ushort ON_OFF_Days;

        private string timeSetting_ON;
        private string timeSetting_OFF;
        /// <summary>
        /// Hour and minute parts are fields rather than locals, so when a batch's list entry is
        /// absent the TimeSpan is built from the values left by the previous batch or the previous
        /// call.
        /// </summary>
        private int ONhr;
        private int ONmin;
        private int oFFhr;
        private int OFFmin;

        /// <summary>
        /// Output of the previous PulseOutputEnable call; it keeps a pulse from being true on two
        /// calls in a row unless input key 8120 resets it.
        /// </summary>
        private bool previousVal;
        private bool m_bValue;
        /// <summary>
        /// The currentDayIndex seen by the previous PulseOutputEnable call; it starts at 0, so a
        /// first call with index 0 counts as a repeat and cannot pulse.
        /// </summary>
        private double prevDayIndex;
        private bool IsInputSame;
        /// <summary>
        /// Set by SortSettingList only when more than one of today's events lies at or before the
        /// current moment; PulseOutputEnable uses a local of the same name and does not touch it.
        /// </summary>
        private bool lastValue;

        #endregion

        private const int maxOffTime = 2400;

        #endregion

        #region constructors

        public SimWeeklyTimer()
        {
        }

        public SimWeeklyTimer(Parameter parameter)
            : base(parameter)
        {
        }

        #endregion

        #region private Methods

        private bool ValidationForOnOffDay(SimPLC simulatorPLC, WindLDR.DataClasses.Online.MonitorOperand opeD1,ushort oNOffDays)
        {
            try
            {
                // Any non-zero mask passes, whichever bits are set. On zero the date-function
                // error is raised and D1 is cleared before returning false.
                if (oNOffDays.Equals(onOFFDay))
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                    SetOneBitValue(opeD1, false, simulatorPLC);
                    return false;
                }
            }
            catch (Exception ex)
            {
            }
            // Reached when the mask is non-zero or when the check threw, so the caller proceeds in
            // both cases.
            return true;
        }

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void PulseOutputChecked(SimPLC simulatorPLC, bool isInitilizeInputSet, MonitorOperand opeD1, string[] arrONTime, string tempOnTime, string[] arrOFFTime, string tempOffTime, ushort oNOffDays, MonitorOperand opeS2)
        {
            // Validates only the ON time, for pulse output; the OFF time is not checked because
            // SortSettingList replaces pulse OFF settings with the ON settings. On failure the
            // error is raised and D1 cleared; with isInitilizeInputSet, the numbers after the ':'
            // in arrONTime[1] and arrOFFTime[1] are written to the special data registers named by
            // tempOnTime and tempOffTime.
            try
            {
                if ((ON_TIME / 100 > ON_HOUR_MAX || ON_TIME % 100 > ON_MINUTE_MAX))
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                    SetOneBitValue(opeD1, false, simulatorPLC);
                    if (isInitilizeInputSet)
                    {
                        // Convert.ToUInt16 throws on text that is not a number from 0 to 65535;
                        // the empty catch then ends the method, so a failed ON write also leaves
                        // the OFF register unwritten.
                        Set16BitValue(new MonitorOperand(tempOnTime), Convert.ToUInt16(arrONTime[1].Trim()), simulatorPLC, EnumOperandTypes.SpecialDataRegister);
                        Set16BitValue(new MonitorOperand(tempOffTime), Convert.ToUInt16(arrOFFTime[1].Trim()), simulatorPLC, EnumOperandTypes.SpecialDataRegister);
                        SetOneBitValue(opeD1, false, simulatorPLC);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void PulseOutputUnchecked(SimPLC simulatorPLC,bool isInitilizeInputSet, MonitorOperand opeD1, string[] arrONTime, string tempOnTime, string[] arrOFFTime ,string tempOffTime, ushort oNOffDays, MonitorOperand opeS2)
        {
            // Validates both times for normal output: ON must be at most 23:59 and OFF at most
            // 24:00, so ON 2400 fails because 24 > 23 while OFF 2400 passes. Failure handling
            // matches PulseOutputChecked.
            try
            {
                /*The below condition is checking for ON ond OFF Time validation*/
                if ((ON_TIME / 100 > ON_HOUR_MAX || ON_TIME % 100 > ON_MINUTE_MAX) ||
                   (OFF_TIME / 100 > OFF_HOUR_MAX || OFF_TIME % 100 > OFF_MINUTE_MAX || OFF_TIME > maxOffTime))
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                    SetOneBitValue(opeD1, false, simulatorPLC);
                    if (isInitilizeInputSet)
                    {
                        Set16BitValue(new MonitorOperand(tempOnTime), Convert.ToUInt16(arrONTime[1].Trim()), simulatorPLC, EnumOperandTypes.SpecialDataRegister);
                        Set16BitValue(new MonitorOperand(tempOffTime), Convert.ToUInt16(arrOFFTime[1].Trim()), simulatorPLC, EnumOperandTypes.SpecialDataRegister);
                        SetOneBitValue(opeD1, false,simulatorPLC);
                    }
                }

             }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Operands come from fixed positions: S1 at 0, S2 at 1, D1 at 2 and S3 at 3, so D1
        /// precedes S3 in the parameter list.
        /// </summary>
        private void MonitorOperands(out MonitorOperand operandS1,out MonitorOperand operandS2,out MonitorOperand operandS3,out MonitorOperand operandD1)
        {
            operandS1 = m_Parameter.GetOperand(0);
            operandS2 = m_Parameter.GetOperand(1);
            operandS3= m_Parameter.GetOperand(3);
            operandD1 = m_Parameter.GetOperand(2);
        }

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void ON_OFF_Settings(List<WeeklyParameter> weekData,int parameterIndex, MonitorOperand operandS2, MonitorOperand operandS3, MonitorOperand operandD1, bool IsDataRegisterEnable, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            // Picks where each batch's schedule comes from. InitilizeInputOFF is used only in
            // data-register mode, with the S2 bit off while the top of the calculation register is
            // true; every other case goes to InitilizeInputON, which reads operand text unless
            // IsDataRegisterEnable is set. Both append to weekData, which SortSettingList then
            // reads.
            try
            {
                if (IsDataRegisterEnable)
                {
                    if ((!GetOneBitValue(new MonitorOperand(operandS2.OperandString), simulatorPLC) && simulatorPLC.GetCalcRegister().Top()))
                    {
                        InitilizeInputOFF(weekData,operandS3,operandD1,IsPulseOutptEnable,simulatorPLC);
                    }
                    else
                    {
                        InitilizeInputON(weekData,operandS3,operandD1,IsDataRegisterEnable,IsPulseOutptEnable,simulatorPLC);
                    }
                }
                else
                {
                    InitilizeInputON(weekData, operandS3,operandD1,IsDataRegisterEnable ,IsPulseOutptEnable,simulatorPLC);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void InitilizeInputON(List<WeeklyParameter> weekData, MonitorOperand operandS3, MonitorOperand operandD1,bool IsDataRegisterEnable, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            // Builds one WeeklyParameter per batch. The S3 operand text gives the batch count, and
            // each batch takes five operands from index 6 on: name, ON days, ON time, OFF days,
            // OFF time, so batch 0 uses 6 to 10 and batch 1 uses 11 to 15. A day error returns at
            // once, keeping the batches already added; any exception, such as a list shorter than
            // the batch count, ends the loop the same way.
            try
            {
                int BatchValue = Convert.ToInt32(operandS3.OperandString);
                int OperandOffset = 6;
                for (int batchCount = 0; batchCount < BatchValue; batchCount++)
                {
                    WeeklyParameter data = new WeeklyParameter();

                    data.ParameterName = m_Parameter.GetOperand(OperandOffset).OperandString;
                    OperandOffset += 1;

                    if (!IsDataRegisterEnable)
                    {
                        // Text mode: the part after ':' is read character by character, position j
                        // standing for DayOfWeek j from Sunday (0) to Saturday (6). Any character
                        // other than '-' selects that day, so '--X----' selects Tuesday only;
                        // fewer than seven characters throws and ends the method.
                        string[] arr = m_Parameter.GetOperand(OperandOffset).OperandString.Split(':');
                        char[] charArr = arr[1].Trim().ToCharArray();
                        for(int i = 0,j=0; i< System.Enum.GetValues(typeof(DayOfWeek)).Length; i++)
                        {
                            if (charArr[j].Equals('-') == false)
                            {
                                string dayname = ((DayOfWeek)j).ToString();
                                data.OnSettingDay.Add(dayname);                            
                            }
                            j = j + 1;
                        }
                        // A batch with no ON day is an error here even in pulse mode.
                        if (data.OnSettingDay.Count == 0)
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    else
                    {
                        int i = 0;
                        {
                            // Data-register mode: when BatchOnOffDay is empty the day list stays
                            // empty and no error is raised.
                            if (BatchOnOffDay.Count > 0 && BatchOnOffDay[batchCount] >= 0)
                            {
                                // The mask is written as 16 binary digits, most significant first;
                                // the first eight are the high byte, and reversing them puts bit 8
                                // at index 0 for Sunday. Example: 0x0300 gives '00000011', then
                                // '11000000', selecting Sunday and Monday; bit 15 lands at index 7
                                // and is never read.
                                string BinaryValue = Convert.ToString(BatchOnOffDay[batchCount], 2);
                                while (BinaryValue.Length < 16)
                                {
                                    BinaryValue = "0" + BinaryValue;
                                }
                                char[] charArr = BinaryValue.ToCharArray(0, BinaryValue.Length - 8);
                                Array.Reverse(charArr);
                                for (int k = 0; k < System.Enum.GetValues(typeof(DayOfWeek)).Length; k++)
                                {
                                    if (charArr[i].Equals('0') == false)
                                    {
                                        string dayname = ((DayOfWeek)i).ToString();
                                        data.OnSettingDay.Add(dayname);
                                    }
                                    i = i + 1;
                                }
                                if (data.OnSettingDay.Count == 0)
                                {
                                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                                    SetOneBitValue(operandD1, false, simulatorPLC);
                                    return;
                                }
                            }
                        }
                    }
                    OperandOffset += 1;
                    if (!IsDataRegisterEnable)
                    {
                        string[] arr = m_Parameter.GetOperand(OperandOffset).OperandString.Split(':');
                        // Text mode time: the first two characters are the hour and the rest the
                        // minutes, so '0830' gives 8 and 30.
                        timeSetting_ON = arr[1].Trim();
                        ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                        ONmin = Convert.ToInt32(timeSetting_ON.Substring(2));
                    }
                    else
                    {
                        if (BatchOnTime.Count > 0 && BatchOnTime[batchCount] >= 0)
                        {
                            // The custom numeric format inserts a literal ':', so 1745 becomes
                            // '17:45' and the minutes start at index 3; 2400 yields hour 24, which
                            // TimeSpan accepts as one day.
                            timeSetting_ON = BatchOnTime[batchCount].ToString("00:00");
                            ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                            ONmin = Convert.ToInt32(timeSetting_ON.Substring(3));
                        }
                    }
                    // Minutes above 59 are not rejected here; TimeSpan folds them into hours, so 8
                    // and 75 give 09:15.
                    TimeSpan onTime = new TimeSpan(ONhr, ONmin, 0);
                    onTime = new TimeSpan(ONhr, ONmin, 0);
                    data.OnSettingTime = onTime;
                    OperandOffset += 1;

                    if (!IsDataRegisterEnable)
                    {
                        string[] arr = m_Parameter.GetOperand(OperandOffset).OperandString.Split(':');
                        string input = arr[1].Trim();
                        char[] charArr = input.ToCharArray();
                        for (int j = 0, i = 0; i < System.Enum.GetValues(typeof(DayOfWeek)).Length; i++)
                        {
                            if (charArr[j].Equals('-') == false)
                            {
                                string dayname = ((DayOfWeek)j).ToString();
                                data.OFFSettingDay.Add(dayname);
                            }
                            j = j + 1;
                        }
                        // Missing OFF days are allowed in pulse mode, since SortSettingList
                        // replaces the OFF days with the ON days there.
                        if (data.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    else
                    {
                        int i = 0;
                        {
                            if (BatchOnOffDay.Count > 0 && BatchOnOffDay[batchCount] >= 0)
                            {
                                string BinaryValue = Convert.ToString(BatchOnOffDay[batchCount], 2);
                                while (BinaryValue.Length < 16)
                                {
                                    BinaryValue = "0" + BinaryValue;
                                }
                                // OFF days come from the low byte: digits 8 to 15, reversed, put
                                // bit 0 at index 0 for Sunday. Example: 0x0041 gives '01000001',
                                // then '10000010', selecting Sunday and Saturday.
                                char[] charArr = BinaryValue.ToCharArray(8, BinaryValue.Length - 8);
                                Array.Reverse(charArr);

                                for (int k = 0; k < System.Enum.GetValues(typeof(DayOfWeek)).Length; k++)
                                {
                                    if ((i < charArr.Length) && (charArr[i].Equals('0') == false))
                                    {
                                        string dayname = ((DayOfWeek)i).ToString();
                                        data.OFFSettingDay.Add(dayname);
                                    }
                                    i = i + 1;
                                }
                                if (data.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)
                                {
                                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                                    SetOneBitValue(operandD1, false, simulatorPLC);
                                    return;
                                }
                            }
                        }
                    }
                    OperandOffset += 1;

                    if (!IsDataRegisterEnable)
                    {
                        string[] arr = m_Parameter.GetOperand(OperandOffset).OperandString.Split(':');
                        timeSetting_OFF = arr[1].Trim();
                        oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                        OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(2));
                    }
                    else
                    {
                        if (BatchOffTime.Count > 0 && BatchOffTime[batchCount] >= 0)
                        {
                            timeSetting_OFF = BatchOffTime[batchCount].ToString("00:00");
                            oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                            OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(3));
                        }
                    }
                    TimeSpan offTime = new TimeSpan(oFFhr, OFFmin, 0);
                    offTime = new TimeSpan(oFFhr, OFFmin, 0);
                    data.OFFSettingTime = offTime;
                    OperandOffset += 1;
                    // The batch is added only after all four settings are read, so an early return
                    // leaves it out.
                    weekData.Add(data);
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Data-register-only counterpart of InitilizeInputON: it reads days and times just from
        /// the batch lists, leaves ParameterName unset and checks indexes against BatchOnOffDay's
        /// count. A zero or missing mask skips both day lists with no error. The time lists are
        /// guarded by BatchOnOffDay's count too, so BatchOnTime and BatchOffTime must be at least
        /// as long.
        /// </summary>
        private void InitilizeInputOFF(List<WeeklyParameter> weekData, MonitorOperand operandS3, MonitorOperand operandD1, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            try
            {
                int BatchValue = Convert.ToInt32(operandS3.OperandString);
                int OperandOffset = 6;
                for (int batchCount = 0; batchCount < BatchValue; batchCount++)
                {
                    WeeklyParameter data = new WeeklyParameter();
                    OperandOffset += 1;
                    int i = 0;
                    {
                        if (BatchOnOffDay.Count > 0 && BatchOnOffDay.Count > batchCount && BatchOnOffDay[batchCount] > 0)
                        {
                            string BinaryValue = Convert.ToString(BatchOnOffDay[batchCount], 2);
                            while (BinaryValue.Length < 16)
                            {
                                BinaryValue = "0" + BinaryValue;
                            }
                            // This takes the high byte for the ON days, as InitilizeInputON does.
                            // The loop below reads only indexes 0 to 6, so index 7, which comes
                            // from bit 15, is ignored.
                            char[] charArr = BinaryValue.ToCharArray(0, 8);
                            Array.Reverse(charArr);
                            for (int j = 0; j < 7; j++)
                            {
                                if (charArr[i].Equals('0') == false)
                                {
                                    string dayname = ((DayOfWeek)i).ToString();
                                    data.OnSettingDay.Add(dayname);
                                }
                                i = i + 1;
                            }
                            // A non-zero mask with an empty high byte, such as 0x00FF, selects no
                            // ON day, raises the error and stops all remaining batches.
                            if (data.OnSettingDay.Count == 0)
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                                SetOneBitValue(operandD1, false, simulatorPLC);
                                return;
                            }
                        }
                    }
                    OperandOffset += 1;
                    if (BatchOnTime.Count > 0 && BatchOnOffDay.Count > batchCount && BatchOnTime[batchCount] >= 0)
                    {
                        timeSetting_ON = BatchOnTime[batchCount].ToString("00:00");
                        ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                        ONmin = Convert.ToInt32(timeSetting_ON.Substring(3));
                    }
                    TimeSpan onTime = new TimeSpan(ONhr, ONmin, 0);
                    onTime = new TimeSpan(ONhr, ONmin, 0);
                    data.OnSettingTime = onTime;
                    OperandOffset += 1;

                    {
                        int j = 0;
                        if (BatchOnOffDay.Count > 0 && BatchOnOffDay.Count > batchCount && BatchOnOffDay[batchCount] > 0)
                        {
                            string BinaryValue = Convert.ToString(BatchOnOffDay[batchCount], 2);
                            while (BinaryValue.Length < 16)
                            {
                                BinaryValue = "0" + BinaryValue;
                            }
                            // The low byte gives the OFF days, decoded as in InitilizeInputON.
                            char[] charArr = BinaryValue.ToCharArray(8, BinaryValue.Length - 8);
                            Array.Reverse(charArr);
                            for (i = 0; i < 7; i++)
                            {
                                if (charArr[j].Equals('0') == false)
                                {
                                    string dayname = ((DayOfWeek)j).ToString();
                                    data.OFFSettingDay.Add(dayname);
                                }
                                j = j + 1;
                            }
                            if (data.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.IllegalInstructionParameterDateFunction);
                                SetOneBitValue(operandD1, false, simulatorPLC);
                                return;
                            }
                        }
                    }
                    OperandOffset += 1;

                    if (BatchOffTime.Count > 0 && BatchOnOffDay.Count > batchCount && BatchOffTime[batchCount] >= 0)
                    {
                        timeSetting_OFF = BatchOffTime[batchCount].ToString("00:00");
                        oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                        OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(3));
                    }
                    TimeSpan offTime = new TimeSpan(oFFhr, OFFmin, 0);
                    offTime = new TimeSpan(oFFhr, OFFmin, 0);
                    data.OFFSettingTime = offTime;
                    OperandOffset += 1;
                    weekData.Add(data);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void SortSettingList(List<WeeklyParameter> weekData,int totalMinutesPerDay,double currentDayIndex,MonitorOperand operandD1,SimPLC simulatorPLC,bool IsPulseOutputEnable, double BatchMonitoringDayIndex)
        {
            // Turns the batches into ON and OFF events for the week, then decides the output at
            // currentDayIndex, which must be on the same scale as each event's DayIndex. Normal
            // mode keeps only today's events and falls back to the state left at the end of the
            // previous day; pulse mode hands all events to PulseOutputEnable.
            try
            {
                List<DaysOfWeek> last_ON_OFFSettings = new List<DaysOfWeek>();
                List<DaysOfWeek> lastONOFFSettings = new List<DaysOfWeek>();
                bool isGreater = false;

                for (int i = 0; i < Enum.GetValues(typeof(DayOfWeek)).Length; i++)
                {
                    DayOfWeek day = (DayOfWeek)i;
                    string dayName = day.ToString();

                    foreach (var data in weekData)
                    {
                        if (IsPulseOutputEnable == true)
                        {
                            // In pulse mode each batch's OFF day list becomes the same list object
                            // as its ON day list and its OFF time a copy of its ON time, so every
                            // ON event gets an OFF event at the same moment.
                            data.OFFSettingDay = data.OnSettingDay;
                            data.OFFSettingTime = new TimeSpan(data.OnSettingTime.Hours,data.OnSettingTime.Minutes,data.OnSettingTime.Seconds);                           
                        }
                        // isGreater is true when the OFF time is earlier than the ON time, as with
                        // ON 22:00 and OFF 06:00, and is copied onto both events of the batch.
                        isGreater = data.OFFSettingTime.Ticks < data.OnSettingTime.Ticks ? true : false;

                        if (data.OnSettingDay.Contains(dayName))
                        {
                            // DayIndex is i * totalMinutesPerDay plus the setting's TotalSeconds;
                            // a Tuesday (i = 2) ON time of 08:30 gives 2 * totalMinutesPerDay +
                            // 30600. One event is added for each matching entry in the day list.
                            last_ON_OFFSettings.AddRange(data.OnSettingDay.Where((onDay) => onDay.Equals(dayName)).Select((onDay) => new DaysOfWeek
                            {
                                TabIndex = data.PropertyIndex,
                                IsStartON = true,
                                DayIndex = (i * totalMinutesPerDay) + data.OnSettingTime.TotalSeconds,
                                TotalMins = data.OnSettingTime.TotalMinutes,
                                TotalSec = data.OnSettingTime.TotalSeconds,
                                CurrentDayIndex = i,
                                ON_OFF_SettingTime = data.OnSettingTime,
                                IsONTimeGreater = isGreater
                            }));
                        }
                        if (data.OFFSettingDay.Contains(dayName))
                        {
                            last_ON_OFFSettings.AddRange(data.OFFSettingDay.Where((offDay) => offDay.Equals(dayName)).Select((offDay) => new DaysOfWeek
                            {
                                TabIndex = data.PropertyIndex,
                                IsStartON = false,
                                DayIndex = (i * totalMinutesPerDay) + data.OFFSettingTime.TotalSeconds,
                                TotalMins = data.OFFSettingTime.TotalMinutes,
                                CurrentDayIndex = i,
                                ON_OFF_SettingTime = data.OFFSettingTime,
                                IsONTimeGreater = isGreater
                            }));
                        }
                    }
                }
                // OrderBy is stable, so events keep their day-then-batch insertion order, with ON
                // before OFF within a batch, which the later Last picks rely on.
                if (last_ON_OFFSettings.Count>0)
                {
                    last_ON_OFFSettings = last_ON_OFFSettings.Distinct().ToList();
                    last_ON_OFFSettings = last_ON_OFFSettings.ToList().OrderBy(x => x.CurrentDayIndex).ToList().Distinct().ToList();
                }
                int lastDayIndex = 0;
                bool lastStatus = false;

                /*As Pulse Output do not needs the previous status on and off String, the below code will checks the required conditions*/
                if (!IsPulseOutputEnable)
                {
                    {
                        // Within each day, events sharing an exact DayIndex are reduced to the one
                        // added last, so a clash resolves to the later batch, or to OFF when one
                        // batch's ON and OFF times are equal.
                        foreach (var li in last_ON_OFFSettings.GroupBy(a => a.CurrentDayIndex).ToList())
                        {
                            /*Two for statements are initialized to check all the Weekly timer properties and filters the common dates and last ON and OFF timer*/
                            List<IGrouping<double, DaysOfWeek>> li_wInner = li.GroupBy(d => d.DayIndex).ToList();

                            lastONOFFSettings.AddRange(li_wInner.Select(t => t.Distinct().ToList().Last()));

                        }

                        last_ON_OFFSettings.Clear();
                        last_ON_OFFSettings.AddRange(lastONOFFSettings);

                        // The word read from data register 3 and converted by GetWordValue is used
                        // as today's number on the 0 to 6 DayOfWeek scale; the state carried into
                        // today comes from the previous day.
                        int dayIndex = (int)GlobalFunctions.GetWordValue((uint)simulatorPLC.ReadWordOperand(EnumOperandTypes.DataRegister, 3), "D2");
                        if (last_ON_OFFSettings.Count > 0)
                        {
                            // For day d > 0 the previous day is d - 1, and lastStatus is the
                            // latest event on or before it by DayIndex; today 3 with Monday ON and
                            // Tuesday OFF gives OFF. When no event lies that early, the last event
                            // of the week is used, as if carried over from the previous week.
                            if (dayIndex > 0)
                            {
                                lastDayIndex = dayIndex - 1;
                                if ((lastDayIndex > 0)  && (last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count>0))
                                {
                                    var pl_list = last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex);
                                    if (pl_list.Where(a => a.CurrentDayIndex == lastDayIndex).ToList().Count > 0)
                                    {
                                        lastStatus = pl_list.Where(a => a.CurrentDayIndex == lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                                    }
                                    else
                                    {
                                        lastStatus = pl_list.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                                    }

                                }
                                else if (lastDayIndex == 0 && last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count > 0)
                                {
                                    lastStatus = last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                                }
                                else
                                {
                                    lastDayIndex = last_ON_OFFSettings.Last().CurrentDayIndex;
                                    lastStatus = last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;

                                }
                            }
                            else if (dayIndex == 0)
                            {
                                // Today 0 (Sunday) looks back to Saturday (6), so every event
                                // qualifies and the latest one of the week sets lastStatus.
                                lastDayIndex = 6;
                                if (last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count>0)
                                {
                                    lastStatus = last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                                }
                                else
                                {
                                    lastStatus = last_ON_OFFSettings.Last().IsStartON;
                                }

                            }
                            else
                            {
                                // Any other value, such as a negative one, takes lastStatus from
                                // the last event in the list.
                                lastDayIndex = last_ON_OFFSettings.Last().CurrentDayIndex;
                                lastStatus = last_ON_OFFSettings.Where(a => a.CurrentDayIndex <= lastDayIndex).Last().IsStartON;
                            }

                            // The Where is lazy, so ToList must run before last_ON_OFFSettings is
                            // cleared; after this step only today's events remain.
                            var lastONOFF = last_ON_OFFSettings.Where(a => a.CurrentDayIndex.Equals(dayIndex));
                            lastONOFFSettings.Clear();
                            lastONOFFSettings.AddRange(lastONOFF.ToList());
                            last_ON_OFFSettings.Clear();
                            last_ON_OFFSettings.AddRange(lastONOFFSettings);
                        }
                    }

                }
                DaysOfWeek currentOnOffStatus = new DaysOfWeek();

                if (!IsPulseOutputEnable)
                {
                    if (last_ON_OFFSettings.Count > 0)
                    {
                        last_ON_OFFSettings = last_ON_OFFSettings.Distinct().ToList();
                        last_ON_OFFSettings = last_ON_OFFSettings.ToList().OrderBy(x => x.DayIndex).ToList().Distinct().ToList();

                        // The body does not use item, so each pass computes the same value: the
                        // latest event at or before currentDayIndex decides the state, and
                        // lastStatus applies when none has happened yet today. Example: with ON
                        // 08:00 and OFF 17:00, the output is ON between them and, before 08:00,
                        // whatever state ended the previous day.
                        foreach (var item in last_ON_OFFSettings)
                        {

                            var before_currentDay = last_ON_OFFSettings.Where(x => x.DayIndex <= currentDayIndex);

                            // Only this multi-event case also stores the result in the lastValue
                            // field.
                            if (before_currentDay.ToList().Count > 1)
                            {
                                currentOnOffStatus.IsStartON = before_currentDay.Last().IsStartON;
                                lastValue = before_currentDay.Last().IsStartON;
                            }
                            else if (before_currentDay.ToList().Count > 0)
                            {
                                currentOnOffStatus.IsStartON = before_currentDay.ToList()[0].IsStartON;
                            }
                            else
                            {
                                currentOnOffStatus.IsStartON = lastStatus;
                            }
                        }

                    }
                    else
                    {
                        // With no events today the carried-over lastStatus holds; with no events
                        // at all it is still false.
                        currentOnOffStatus.IsStartON = lastStatus;
                    }
                }
                else
                {
                    PulseOutputEnable(last_ON_OFFSettings, currentOnOffStatus, currentDayIndex,simulatorPLC);
                }

                // The rung condition on top of the calculation register gates D1; when it is false
                // D1 is forced off whatever the schedule says.
                if (simulatorPLC.GetCalcRegister().Top())
                {
                    SetOneBitValue(operandD1, currentOnOffStatus.IsStartON, simulatorPLC);
                }
                else
                {
                    SetOneBitValue(operandD1, false, simulatorPLC);
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Pulse Output trigger Settings

        /// <param name="simulatorPLC">Inbuild SimPLC Class is used to get PLC specific parameters</param>
        private void PulseOutputEnable(List<DaysOfWeek> dow, DaysOfWeek currentOnOffStatus, double currentDayIndex, SimPLC simulatorPLC)
        {
            // Produces a one-call pulse. The status is true only when currentDayIndex exactly
            // equals an event's DayIndex and differs from the value seen on the previous call, and
            // the edge logic below then blocks a second true on the next call. A moment that falls
            // between two calls with no exact match produces no pulse.
            try
            {
                // Repeated calls at the same index start from false, so a matching moment pulses
                // once only.
                if (prevDayIndex == currentDayIndex)
                {
                    currentOnOffStatus.IsStartON = false;
                }
                foreach(var item in dow)
                {
                    if(item.DayIndex == currentDayIndex && prevDayIndex != currentDayIndex)
                    {
                        currentOnOffStatus.IsStartON = true;
                        break;
                    }
                    if(item.DayIndex== currentDayIndex)
                    {
                        Console.WriteLine(currentDayIndex.ToString());
                    }
                }
                // When the bit read from INPUTKEY operand 8120 is on, the previous output is
                // forgotten, so a match can pulse even right after another pulse.
                m_bValue = simulatorPLC.ReadOneBitOperand(EnumOperandTypes.INPUTKEY, 8120);
                if (m_bValue)
                {
                    previousVal = false;
                }
                // This local hides the lastValue field. The output is the match AND NOT the
                // previous output: a match right after a true call gives false, and the next match
                // after that can give true again.
                bool lastValue = currentOnOffStatus.IsStartON;
                lastValue = !previousVal & lastValue;
                previousVal = lastValue;
                currentOnOffStatus.IsStartON = lastValue;
                prevDayIndex = currentDayIndex;

                if (currentOnOffStatus.IsStartON)
                {
                    Console.WriteLine("Switched ON" + currentDayIndex.ToString());
                }
                else
                {
                    Console.WriteLine("Switched OFF" + currentDayIndex.ToString());
                }
            }
            catch(Exception ex)
            {
            }
        }

        #endregion
    }
}
