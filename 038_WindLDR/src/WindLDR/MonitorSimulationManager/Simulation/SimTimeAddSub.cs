/*
 * Adds or subtracts times while the logic input is on, choosing the operation from CoilType and
 * the format from the word in operand 0. Format 0 works on hour/minute/second triples within one
 * day, wrapping the hour and setting SR 8003 when the result leaves 0–23. Any other format adds or
 * subtracts an hour/minute/second span to a two-digit-year date and time, carrying through month
 * lengths and leap years. It then writes the date, a computed weekday value and the time. Invalid
 * input reports error 32 and writes nothing.
 */
using System;

using Misc = WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimTimeAddSub : InstructionImpl
    {
        private const int HOUR_MAX = 23;
        private const int MIN_SEC_MAX = 59;

        private int formatOption;

        public SimTimeAddSub()
        {
        }

        public SimTimeAddSub(Parameter Parameter)
            : base(Parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.GetCalcRegister().Top() == false)
            {
                return;
            }
            Misc.MonitorOperand operandBase = this.m_Parameter.GetOperand(0);
            // A format word of 0 selects the same-day time form; any other value selects the date
            // form.
            if (Get16BitValue(operandBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR) == 0)
            {
                Mode0Execute(simulatorPLC);
            }
            else
            {
                Mode1Execute(simulatorPLC);
            }
            return;
        }

        private void Mode0Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.GetCalcRegister().Top() == false)
            {
                return;
            }
            Misc.MonitorOperand opData1 = this.m_Parameter.GetOperand(1);
            Misc.MonitorOperand opData2 = this.m_Parameter.GetOperand(2);
            Misc.MonitorOperand opOutput = this.m_Parameter.GetOperand(3);

            // 時間データ1
            int time11 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int time12 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int time13 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

            // Both inputs must be valid times of day before anything is written.
            if (time11 < 0 || time13 < 0 || time12 < 0 ||
                HOUR_MAX < time11 || MIN_SEC_MAX < time13 || MIN_SEC_MAX < time12)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            // 時間データ2
            int time21 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData2.IncrementWordAdress(1);
            int time22 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData2.IncrementWordAdress(1);
            int time23 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

            if (time21 < 0 || time23 < 0 || time22 < 0 ||
                HOUR_MAX < time21 || MIN_SEC_MAX < time23 || MIN_SEC_MAX < time22)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            int temp = 0;

            int time31 = temp,
                time32 = temp,
                time33 = temp;


            // 加算の場合
            if (this.m_Parameter.CoilType == 1345)
            {
                // Addition ripples carries from seconds upward. For example, 23:59:30 + 00:00:45
                // gives 75 s, which becomes 15 s with a carry; then 60 min becomes 0 with a carry;
                // then hour 24 wraps to 0 and SR 8003 is set.
                time33 = time13 + time23;
                if (time33 >= 60)
                {
                    time33 = time33 - 60;
                    time32 = 1;
                }

                time32 = time32 + time12 + time22;
                if (time32 >= 60)
                {
                    time32 = time32 - 60;
                    time31 = 1;
                }

                time31 = time31 + time11 + time21;
                if (time31 >= 24)
                {
                    time31 = time31 - 24;
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, true);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, false);
                }
            }
            // 減算の場合
            else
            {
                // Subtraction ripples borrows the same way. For example, 00:00:10 - 00:00:20 gives
                // 50 s with a borrow, then 59 min with a borrow, then hour 23 with SR 8003 set.
                time33 = time13 - time23;
                if (time33 < 0)
                {
                    time33 = time33 + 60;
                    time32 = time32 - 1;
                }

                time32 = time32 + time12 - time22;
                if (time32 < 0)
                {
                    time32 = time32 + 60;
                    time31 = time31 - 1;
                }

                time31 = time31 + time11 - time21;
                if (time31 < 0)
                {
                    time31 = time31 + 24;
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, true);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, false);
                }
            }

            // 時間データ3
            Set16BitValue(opOutput, (ushort)time31, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)time32, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)time33, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
        }

        /// <summary>
        /// Gregorian rule applied to the two-digit year, so year 0 counts as a leap year.
        /// </summary>
        private Boolean isLeapYear(int year)
        {
            return (((((0 == (year % 4)) && (0 != (year % 100))) || ((0 == (year % 400)))) ? true : false));
        }

        private void Mode1Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.GetCalcRegister().Top() == false)
            {
                return;
            }
            Misc.MonitorOperand opData1 = this.m_Parameter.GetOperand(1);
            Misc.MonitorOperand opData2 = this.m_Parameter.GetOperand(2);
            Misc.MonitorOperand opOutput = this.m_Parameter.GetOperand(3);

            // DAY_OF_MONTH is indexed by month 1–12, with slot 0 unused. The two weekday tables
            // are indexed by month and by year % 4 in the weekday step below.
            int[] DAY_OF_MONTH = { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            int[] WEEK_CONST_2000 = { 0, 0, 3, 3, 6, 1, 4, 6, 2, 5, 0, 3, 5 };
            int[] WEEK_CONST_1900 = { 0, 2, 3, 4 };

            // 年月日時分秒入力第1データ


            int data11 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int data12 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int data13 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            // Skips word +3, so hour, minute and second are read from +4, +5 and +6.
            opData1.IncrementWordAdress(2);
            int data15 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int data16 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData1.IncrementWordAdress(1);
            int data17 = Get16BitValue(opData1, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

            // The year must be 0–99 and the month 1–12. The day's upper bound is checked per month
            // below.
            if (data11 < 0 || 99 < data11 ||
                data12 < 1 || 12 < data12 ||
                data13 < 1)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }
            if (data15 < 0 ||
                data16 < 0 ||
                data17 < 0 ||
                HOUR_MAX < data15 ||
                MIN_SEC_MAX < data17 ||
                MIN_SEC_MAX < data16)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            // February allows day 29 only in a leap year. Every other month uses its table length.
            if (data12 != 2)
            {
                if (DAY_OF_MONTH[data12] < data13)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }
            }
            else if (isLeapYear(data11))
            {
                if (30 <= data13)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }
            }
            else if (29 <= data13)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }


            int data21 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData2.IncrementWordAdress(1);
            int data22 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
            opData2.IncrementWordAdress(1);
            int data23 = Get16BitValue(opData2, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

            // The span's hour word is not bounded, so spans longer than a day roll over into days
            // below.
            if (data22 < 0 || data23 < 0 || MIN_SEC_MAX < data23 || MIN_SEC_MAX < data22)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            int month = data12;
            int year = data11;

            // calc
            int data25, data24, data26, data27;

            int temp = 0;

            int surPlus = temp,
                data36 = temp;

            data25 = temp;
            data27 = temp;
            data26 = temp;
            data24 = temp;

            // 加算命令
            if (this.m_Parameter.CoilType == 1345)
            {
                data25 = data17 + data23;
                if (data25 >= 60)
                {
                    data25 = data25 - 60;
                    data26 = 1;
                }
                // 調整
                data26 = data26 + data16 + data22;
                if (data26 >= 60)
                {
                    data26 = data26 - 60;
                    data27 = 1;
                }
                // 調整
                data27 = data27 + data15 + data21;
                // Whole days from the hour sum join the day number. For example, year 23, 12/31
                // 23:00:00 plus 25:00:00 gives hour 48, so 2 days and hour 0, and a day count of
                // 33.
                surPlus = (int)(data27 / 24);
                data27 = data27 % 24;

                surPlus = surPlus + data13;
                if (month == 2 && isLeapYear(year))
                {
                    data24 = surPlus - 29;
                }
                else
                {
                    data24 = surPlus - DAY_OF_MONTH[month];
                }
                // Moves forward a month while the day count exceeds the month's length. In the
                // example, 33 - 31 = 2 moves to month 13, which wraps to month 1 of year 24 with
                // day 2.
                while ((data24) > 0)
                {
                    month++;
                    if (month >= 13)
                    {
                        month = 1;
                        year++;
                    }
                    surPlus = data24;
                    if (month == 2 && isLeapYear(year))
                    {
                        data24 = surPlus - 29;
                    }
                    else
                    {
                        data24 = surPlus - DAY_OF_MONTH[month];
                    }
                }

                // A result year past 99 reports error 32 and writes nothing.
                if (100 <= year)
                {
                    simulatorPLC.UserProgramExecutionEror(32); // 年が100以上になる場合
                    return;
                }

            }
            // 減算命令
            else
            {
                data25 = data17 - data23;
                if (data25 < 0)
                {
                    data25 = data25 + 60;
                    data26 = data26 - 1;
                }
                // 調整
                data26 = data26 + data16 - data22;
                if (data26 < 0)
                {
                    data26 = data26 + 60;
                    data27 = data27 - 1;
                }
                // 調整
                data27 = data27 + data15 - data21;
                // Turns a negative hour into whole-day borrows. C# division truncates toward zero,
                // so -5 h gives 19 h and one day back, and -24 h hits the 24 case and becomes 0 h,
                // still one day back.
                if (data27 < 0)
                {
                    surPlus = (data27 / 24);
                    data27 = data27 % 24;
                    data27 = 24 + data27;
                    if (data27 == 24)
                    {
                        data27 = 0;
                        surPlus++;
                    }

                    surPlus--;
                }

                surPlus = surPlus + data13;

                // Borrows from earlier months while the day is 0 or less. For example, year 24,
                // 03/01 00:00 minus 1 h gives day 0, which becomes February with 28 + 1 = 29 days,
                // so the result is 02/29 23:00.
                while (surPlus <= 0)
                {
                    month--;
                    if (month == 0)
                    {
                        year--;
                        month = 12 + month;
                    }
                    surPlus = surPlus + DAY_OF_MONTH[month];

                    if (month == 2 && isLeapYear(year))
                    {
                        surPlus++;
                    }
                }


                if (year < 0)
                {
                    simulatorPLC.UserProgramExecutionEror(32); // 年が0未満になる場合
                    return;
                }
            }

            // Whichever branch ran, surPlus now holds the final day of the month.
            data24 = surPlus;

            // 曜日計算(曜日 ＝ 6 ＋（年＊５元月入り＋１９００年閏年の数））＋（各月の開始曜日定数月別）＋（日－１））÷ ７の余り

            data36 = 6;
            // Weekday value per the formula above. For example, year 0, month 1, day 1 gives 6 + 0
            // + 0 + 0 + 0 = 6.
            data36 = data36 + ((year / 4) * 5) + WEEK_CONST_1900[year % 4];// 年
            data36 = data36 + WEEK_CONST_2000[month];
            data36 = data36 + (data24 - 1);
            data36 = data36 % 7;
            if (isLeapYear(year) && 3 <= month)
            {
                data36++;
                data36 %= 7;
            }


            // 年月日時分秒入力データ3
            Set16BitValue(opOutput, (ushort)year, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            // The output is seven consecutive words: year, month, day, weekday value, hour, minute
            // and second. The weekday fills the word the input layout skips.
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)month, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)data24, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)data36, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)data27, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)data26, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
            Set16BitValue(opOutput, (ushort)data25, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            opOutput.IncrementWordAdress(1);
        }

        public int FormatOption
        {
            get
            {
                return formatOption;
            }
            set
            {
                formatOption = value;
            }
        }


    }
}
