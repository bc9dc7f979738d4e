/*
 * Rebuilds a rung element's operands and instruction settings from a list of mnemonic text lines,
 * for three instructions: a yearly timer, a ramp (ARAMP) and a PID. Each method reads lines in a
 * fixed order and moves the shared ref cursor address as it consumes them. Each line's text is
 * reduced to a value by removing a label prefix, matching keywords or exact words, or scaling a
 * number. Operands go onto the rung element first; the per-instruction settings are filled only
 * when RungElementConfiguration has the matching type. Only the yearly timer assigns
 * incrementaddressBy; the ramp and PID readers leave the caller's value in place.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
#endregion

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        #region Methods

        #region Private

        /// <summary>Processes the yearly timer.</summary>
        private void ProcessYearlyTimer(ref int address, ref int incrementaddressBy,
            IMnemonicList mnemonicList, IRungElement rungElement)
        {
            // Operand 0 comes from the line at the cursor itself. Every later read looks one line
            // ahead (address + 1) and then advances, so after each step address points at the line
            // just consumed.
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address), Array.Empty<EnumOperandFieldType>()));

            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            // Keep this order: the fourth line goes to operand 4 and the fifth to operand 3.
            // Operand 3 is the one whose AllocationNumber gives the item count below.
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            // When the configuration is not a yearly timer, no settings lines are read and the
            // cursor stays on the fifth operand line.
            if (rungElement.RungElementConfiguration is YearlyTimerConfiguration)
            {
                // Any operand text that contains "Yes" sets the flag. Any other text clears it, so
                // a missing word reads as false rather than failing.
                if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                    ((YearlyTimerConfiguration)rungElement.RungElementConfiguration).IsDataRegisterCheck = true;
                else
                    ((YearlyTimerConfiguration)rungElement.RungElementConfiguration).IsDataRegisterCheck = false;
                address = address + 1;

                if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                    ((YearlyTimerConfiguration)rungElement.RungElementConfiguration).IsPulseOutChecked = true;
                else
                    ((YearlyTimerConfiguration)rungElement.RungElementConfiguration).IsPulseOutChecked = false;
                address = address + 1;


                // The item count sets both the list capacity and the loop bound. A count of zero
                // gives an empty parameter list and reads no item lines.
                int year_TimerItemCount = Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber);
                var yearParametersList = new List<YearParameters>(year_TimerItemCount);
                // This extra advance skips one line after the pulse-out line, so the first item's
                // yearly flag is read two lines after it.
                address = address + 1;

                for (int i = 1; i <= year_TimerItemCount; i++)
                {
                    var yearParametersItem = new YearParameters();

                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                        yearParametersItem.IsYearly = true;
                    else
                        yearParametersItem.IsYearly = false;
                    address = address + 1;


                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                        yearParametersItem.IsMonthly = true;
                    else
                        yearParametersItem.IsMonthly = false;
                    address = address + 1;


                    // "Date" gives 1, "DOW" gives 2 and any other text 3. "Date" is tested first,
                    // so text containing both words counts as 1.
                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Date"))
                        yearParametersItem.OnSettingsDayOption = 1;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("DOW"))
                        yearParametersItem.OnSettingsDayOption = 2;
                    else
                        yearParametersItem.OnSettingsDayOption = 3;
                    address = address + 1;


                    // An item sets either the on-duration flag or an off-day option, never both.
                    // When "On Duration" matches, OffSettingsDayOption keeps whatever value the
                    // new YearParameters holds.
                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("On Duration"))
                        yearParametersItem.IsSpecifyOnDurationChecked = true;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Date"))
                        yearParametersItem.OffSettingsDayOption = 1;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("DOW"))
                        yearParametersItem.OffSettingsDayOption = 2;
                    else
                        yearParametersItem.OffSettingsDayOption = 3;
                    address = address + 1;


                    yearParametersItem.OnYear = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);
                    address = address + 1;

                    // The on-date text is split on single spaces. Two parts are month and day, so
                    // "12 25" gives OnMonth 12 and OnDay 25. Three parts are month, day-of-week
                    // number text and day-of-week name text, converted by the helpers. Any other
                    // part count leaves every on-date field unset.
                    var MMDDOrMMDDString = mnemonicList.GetMnemonic(address + 1).Operand.Split(' ');

                    if (MMDDOrMMDDString.Length == 2)
                    {
                        yearParametersItem.OnMonth = Convert.ToInt32(MMDDOrMMDDString[0]);
                        yearParametersItem.OnDay = Convert.ToInt32(MMDDOrMMDDString[1]);
                    }
                    else if (MMDDOrMMDDString.Length == 3)
                    {
                        yearParametersItem.OnMonth = Convert.ToInt32(MMDDOrMMDDString[0]);
                        yearParametersItem.OnDayOfWeekNumber = DateOfWeekNumberToInteger(MMDDOrMMDDString[1]);
                        yearParametersItem.OnDayOfWeekString = DateOfWeekStringToInteger(MMDDOrMMDDString[2]);
                    }
                    address = address + 1;


                    yearParametersItem.OffYear = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);
                    address = address + 1;

                    // With on-duration checked and two parts, only the second part is used as the
                    // duration value. Two parts without on-duration are month and day. The else
                    // branch reads three parts, the same way as the on-date.
                    var offDate = mnemonicList.GetMnemonic(address + 1).Operand.Split(' ');

                    if (yearParametersItem.IsSpecifyOnDurationChecked && offDate.Length == 2)
                    {
                        yearParametersItem.SpecifyOnDurationValue = Convert.ToInt32(offDate[1]);
                    }
                    else if (offDate.Length == 2)
                    {
                        yearParametersItem.OffMonth = Convert.ToInt32(offDate[0]);
                        yearParametersItem.OffDay = Convert.ToInt32(offDate[1]);
                    }
                    else
                    {
                        yearParametersItem.OffMonth = Convert.ToInt32(offDate[0]);
                        yearParametersItem.OffDayOfWeekNumber = DateOfWeekNumberToInteger(offDate[1]);
                        yearParametersItem.OffDayOfWeekString = DateOfWeekStringToInteger(offDate[2]);
                    }

                    yearParametersList.Add(yearParametersItem);
                    // The off-date line was read without advancing, so this step covers it and
                    // skips one more line. Each item therefore spans eight field lines plus one
                    // gap, and item k starts nine lines after item k-1.
                    address = address + 2;
                }

                ((YearlyTimerConfiguration)rungElement.RungElementConfiguration).SetParameterList(yearParametersList);

                // Undo the trailing two-line step of the final item; the caller then adds
                // incrementaddressBy, so the cursor rests on the last line consumed. With zero
                // items nothing is undone.
                if (year_TimerItemCount >= 1)
                    address = address - 2;
            }

            // This is assigned whether or not the configuration was a yearly timer.
            incrementaddressBy = 1;
        }

        /// <summary>Processes the ARAMP.</summary>
        private void ProcessARAMP(ref int address, ref int incrementaddressBy,
            IMnemonicList mnemonicList, IRungElement rungElement)
        {
            // Operand 0 comes from the cursor line and operands 1 to 5 from the next five lines.
            // The cursor ends on the operand 5 line.
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address), Array.Empty<EnumOperandFieldType>()));
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;

            rungElement.SetOperand(5, GetNewOperand(mnemonicList.GetMnemonic(address + 1), Array.Empty<EnumOperandFieldType>()));
            address = address + 1;


            if (rungElement.RungElementConfiguration is ARAMPConfiguration)
            {
                var ARAMPConfig = (ARAMPConfiguration)rungElement.RungElementConfiguration;
                var operationMode = mnemonicList.GetMnemonic(address + 1).Operand;

                // The mode is the last single character of the text, so "Operation Mode 2" gives
                // 2. Without the prefix the mode defaults to 1. A non-digit last character makes
                // Convert.ToInt32 throw FormatException.
                if (operationMode.Contains("Operation Mode "))
                {
                    operationMode = operationMode.Substring(operationMode.Length - 1, 1);
                    ARAMPConfig.OperationMode = Convert.ToInt32(operationMode);
                }
                else
                {
                    ARAMPConfig.OperationMode = 1;
                }
                address = address + 1;

                var reversibleControl = mnemonicList.GetMnemonic(address + 1).Operand;
                reversibleControl = reversibleControl.Replace("Reversible Control ", "");
                int rControl = 0;
                // After the prefix is removed, the match is exact and case-sensitive: "Single"
                // gives 1, "Dual" gives 2, and anything else gives 0.
                switch (reversibleControl)
                {
                    case "Single":
                        rControl = 1;
                        break;
                    case "Dual":
                        rControl = 2;
                        break;
                    default:
                        rControl = 0;
                        break;
                }

                ARAMPConfig.ReversibleControl = rControl;
                address = address + 1;

                // "Steps 4" gives 4. This count also bounds the step loop and sizes the sorted
                // list; zero leaves the ramp table empty.
                var stepNo = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand.Replace("Steps ", ""));
                ARAMPConfig.NoOfSteps = stepNo;
                address = address + 1;

                var strStepNo = mnemonicList.GetMnemonic(address + 1).Operand;
                strStepNo = strStepNo.Replace("Start Step ", "");
                ARAMPConfig.StartStepNo = Convert.ToInt32(strStepNo);
                address = address + 1;

                var inrtStepNo = mnemonicList.GetMnemonic(address + 1).Operand;
                inrtStepNo = inrtStepNo.Replace("Interrupt Step ", "");
                ARAMPConfig.InterruptStepNo = Convert.ToInt32(inrtStepNo);
                address = address + 1;

                // Keys are step numbers 1 to stepNo, added in ascending order, so none repeat.
                SortedList<int, RampTableSetting> rampSettingsList = new SortedList<int, RampTableSetting>(stepNo);

                for (int aRAMPCnt = 1; aRAMPCnt <= stepNo; aRAMPCnt++)
                {
                    var rampSetting = new RampTableSetting();
                    // This advance at the top of each pass skips one line before the step's six
                    // fields. Each step therefore spans seven lines, and the first frequency is
                    // read two lines after the interrupt-step line.
                    address = address + 1;
                    var steadyPluseFreqValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    steadyPluseFreqValue = steadyPluseFreqValue.Replace("Steady pulse frequency ", "");
                    rampSetting.SteadyPulsFreq = Convert.ToInt32(steadyPluseFreqValue);
                    address = address + 1;

                    var freqChangeValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    freqChangeValue = freqChangeValue.Replace("Frequency change time ", "");
                    rampSetting.FreqChangeTime = Convert.ToInt32(freqChangeValue);
                    address = address + 1;

                    var presetValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    presetValue = presetValue.Replace("Preset value ", "");
                    rampSetting.PresetValue = Convert.ToInt32(presetValue);
                    address = address + 1;

                    var directionValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    directionValue = directionValue.Replace("Direction ", "");
                    int d = 0;

                    // There is no default branch, so text other than "Forward" or "Reverse" keeps
                    // 0, the same as Forward.
                    switch (directionValue)
                    {
                        case "Forward":
                            d = 0;
                            break;
                        case "Reverse":
                            d = 1;
                            break;
                    }

                    rampSetting.ControlDirection = d;
                    address = address + 1;

                    var ramptimeValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    ramptimeValue = ramptimeValue.Replace("Acceleration ", "");
                    int rt = 0;

                    // Likewise, any text other than "First" or "Later" keeps 0, the same as First.
                    switch (ramptimeValue)
                    {
                        case "First":
                            rt = 0;
                            break;
                        case "Later":
                            rt = 1;
                            break;
                    }


                    rampSetting.AcceDecControl = rt;
                    address = address + 1;

                    var nextStepNo = mnemonicList.GetMnemonic(address + 1).Operand;
                    nextStepNo = nextStepNo.Replace("Next Step ", "");
                    rampSetting.NextStepNo = Convert.ToInt32(nextStepNo);
                    address = address + 1;

                    rampSettingsList.Add(aRAMPCnt, rampSetting);
                }

                // The cursor ends on the last step's next-step line, or on the interrupt-step line
                // when stepNo is 0. incrementaddressBy is never assigned here.
                ARAMPConfig.SetRampTableSettingList(rampSettingsList);
            }
        }

        /// <summary>Processes the PID.</summary>
        private void ProcessPID(ref int address, ref int incrementaddressBy,
            IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
        {
            // The three register operands sit 50, 51 and 52 lines beyond the starting line. They
            // are read by this separate index, so the cursor used for the settings never moves
            // there.
            int pidMnemonnicstartLocation = address + 50;

            // After this advance the settings are read at address itself, not address + 1. The
            // first setting is therefore the line right after the starting line.
            address = address + 1;
            string mnemonicDataRegionPV = mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Operand;
            // The unstripped S1 text is kept because mnemonicDataRegionPV is reused for the S2 and
            // S3 lines below.
            string mnemonicDataRegionPV_For_End_Region = mnemonicDataRegionPV;
            mnemonicDataRegionPV = mnemonicDataRegionPV.Replace("S1", "").Trim();
            // The rebuilt Mnemonic keeps the source line's location and command but carries the
            // operand text with its label removed.
            var _dataregionPV = new Mnemonic(mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Location, mnemonicList.GetMnemonic(pidMnemonnicstartLocation).MnemonicCommand, mnemonicDataRegionPV);
            rungElement.SetOperand(1, GetNewOperand(_dataregionPV, Array.Empty<EnumOperandFieldType>()));

            pidMnemonnicstartLocation = pidMnemonnicstartLocation + 1;
            mnemonicDataRegionPV = mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Operand.Replace("S2", "").Trim();
            var _dataregionRV = new Mnemonic(mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Location, mnemonicList.GetMnemonic(pidMnemonnicstartLocation).MnemonicCommand, mnemonicDataRegionPV);
            rungElement.SetOperand(2, GetNewOperand(_dataregionRV, Array.Empty<EnumOperandFieldType>()));

            pidMnemonnicstartLocation = pidMnemonnicstartLocation + 1;
            mnemonicDataRegionPV = mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Operand.Replace("S3", "").Trim();
            var _dataregionMV = new Mnemonic(mnemonicList.GetMnemonic(pidMnemonnicstartLocation).Location, mnemonicList.GetMnemonic(pidMnemonnicstartLocation).MnemonicCommand, mnemonicDataRegionPV);
            rungElement.SetOperand(3, GetNewOperand(_dataregionMV, Array.Empty<EnumOperandFieldType>()));

            // Operand 4 is derived from the S1 register text by GlobalFunctions.IncrementOperand
            // with 7. It sits in a fresh Mnemonic whose only set member is Operand.
            mnemonicDataRegionPV = mnemonicDataRegionPV_For_End_Region.Replace("S1", "").Trim();
            var incrementOperand = GlobalFunctions.IncrementOperand(mnemonicDataRegionPV, 7);
            IMnemonic _allocNo = new Mnemonic();
            _allocNo.Operand = incrementOperand;
            rungElement.SetOperand(4, GetNewOperand(_allocNo, Array.Empty<EnumOperandFieldType>()));
            rungElement.GetOperandList();


            if (rungElement.RungElementConfiguration is PIDTouchSettings)
            {
                var pID_TouchSettings = (PIDTouchSettings)rungElement.RungElementConfiguration;
                string pID_TouchType;

                // If the line lacks "Input ", the analog and data-register flags keep their
                // current values. Every later input branch depends on DataRregister.
                if (mnemonicList.GetMnemonic(address).Operand.Contains("Input "))
                {
                    pID_TouchType = mnemonicList.GetMnemonic(address).Operand.Replace("Input ", "").Trim(); //REMOVE INPUT STRING
                    pID_TouchSettings.PIDTouchInputSettings.AnalogInput = pID_TouchType.Contains("Analog") ? true : false;
                    pID_TouchSettings.PIDTouchInputSettings.DataRregister = !(pID_TouchSettings.PIDTouchInputSettings.AnalogInput == true);
                }
                address = address + 1;


                var dataTYpe = mnemonicList.GetMnemonic(address).Operand.Trim();

                // "Integer" gives 0 and any other text gives 1. The result goes to DataType for
                // data-register input and to DataTypeForPV for analog input.
                if (pID_TouchSettings.PIDTouchInputSettings.DataRregister)
                    pID_TouchSettings.PIDTouchInputSettings.DataType = dataTYpe.Contains("Integer") ? 0 : 1;
                else
                    pID_TouchSettings.PIDTouchInputSettings.DataTypeForPV = dataTYpe.Contains("Integer") ? 0 : 1;
                address = address + 1;


                var cmdAnalogInput = mnemonicList.GetMnemonic(address).Operand.Trim();
                pID_TouchSettings.PIDTouchInputSettings.CmdAnalogInput = Convert.ToInt32(cmdAnalogInput.Trim().ToString());
                address = address + 1;

                // "Output" is removed without a trailing space; the following Trim drops the
                // leftover blank.
                pID_TouchType = mnemonicList.GetMnemonic(address).Operand.Replace("Output", "").Trim();
                pID_TouchSettings.PIDTouchOutputSettingss.AnalogOutput = pID_TouchType.Contains("Analog") ? true : false;
                pID_TouchSettings.PIDTouchOutputSettingss.DataRregisterOutput = !(pID_TouchSettings.PIDTouchOutputSettingss.AnalogOutput == true);
                address = address + 1;


                var manipulatedVariableLimit = mnemonicList.GetMnemonic(address).Operand.Trim();

                int limitValue = 0;

                // "Disable" is tested before "Limit", so text with both gives 0, and text with
                // neither gives 2. Mode 2 later shifts the MV upper limit.
                if (manipulatedVariableLimit.Contains("Disable"))
                    limitValue = 0;
                else if (manipulatedVariableLimit.Contains("Limit"))
                    limitValue = 1;
                else
                    limitValue = 2;

                pID_TouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(limitValue);
                address = address + 1;


                // Only the exact text "Reverse" gives 0; any other text gives 1.
                var ControlActionvalue = mnemonicList.GetMnemonic(address).Operand.Trim() == "Reverse" ? "0" : "1";
                pID_TouchSettings.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(ControlActionvalue);
                address = address + 1;



                var cmbAnalogOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
                pID_TouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput = Convert.ToInt32(cmbAnalogOutput.Trim().ToString());
                address = address + 1;


                var MaxValue = mnemonicList.GetMnemonic(address).Operand.Trim();

                // The input maximum and minimum go to the data-register fields or the PV fields,
                // depending on the input line. The output maximum and minimum are split the same
                // way by DataRregisterOutput.
                if (pID_TouchSettings.PIDTouchInputSettings.DataRregister)
                    pID_TouchSettings.PIDTouchInputSettings.MaxValue = Convert.ToInt32(MaxValue.Trim().ToString());
                else
                    pID_TouchSettings.PIDTouchInputSettings.MaxValuePV = Convert.ToInt32(MaxValue.Trim().ToString());
                address = address + 1;


                var minValue = mnemonicList.GetMnemonic(address).Operand.Trim();

                if (pID_TouchSettings.PIDTouchInputSettings.DataRregister)
                    pID_TouchSettings.PIDTouchInputSettings.MinValue = Convert.ToInt32(minValue.Trim().ToString());
                else
                    pID_TouchSettings.PIDTouchInputSettings.MinValuePV = Convert.ToInt32(minValue.Trim().ToString());
                address = address + 1;


                var maxValueOutput = mnemonicList.GetMnemonic(address).Operand.Trim();

                if (pID_TouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
                    pID_TouchSettings.PIDTouchOutputSettingss.MaxValueOutput = Convert.ToInt32(maxValueOutput.Trim().ToString());
                else
                    pID_TouchSettings.PIDTouchOutputSettingss.MaxValueMV = Convert.ToInt32(maxValueOutput.Trim().ToString());
                address = address + 1;


                var minValueOutput = mnemonicList.GetMnemonic(address).Operand.Trim();

                if (pID_TouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
                    pID_TouchSettings.PIDTouchOutputSettingss.MinValueOutput = Convert.ToInt32(minValueOutput.Trim().ToString());
                else
                    pID_TouchSettings.PIDTouchOutputSettingss.MinValueMV = Convert.ToInt32(minValueOutput.Trim().ToString());
                address = address + 1;

                // Three lines after the output minimum are skipped before the "Alarm 1" line.
                address = address + 3;
                // The "Alarm 1" and "Alarm 2" lines supply the high and low alarm values,
                // respectively.
                var highAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 1 ", "").Trim();
                pID_TouchSettings.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(highAlarmValue.Trim().ToString());
                address = address + 1;


                var lowAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 2 ", "").Trim();
                pID_TouchSettings.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(lowAlarmValue.Trim().ToString());
                address = address + 1;


                var samplingPeriod = mnemonicList.GetMnemonic(address).Operand.Replace("Sampling Period ", "").Trim();

                // Whole numbers are stored scaled by 100, so "150" becomes 1.5 seconds, while text
                // with a decimal point is used as is and parsed with the invariant culture.
                if (!samplingPeriod.Contains("."))
                {
                    double ss = double.Parse(samplingPeriod.Trim().ToString()) / 100;
                    pID_TouchSettings.PIDTouchInputSettings.SamplingPeriod = ss;
                }
                else
                {
                    pID_TouchSettings.PIDTouchInputSettings.SamplingPeriod = double.Parse(samplingPeriod, CultureInfo.InvariantCulture);
                }

                address = address + 1;


                var samplingContolMode = mnemonicList.GetMnemonic(address).Operand.Replace("Control Mode ", "").Trim();

                // Known names map to codes: PID 0, P 1, PI 2, PD 3. Other text passes to
                // Convert.ToInt32 unchanged, so a numeric code is accepted and any other word
                // throws FormatException.
                switch (samplingContolMode)
                {
                    case "PID":
                        samplingContolMode = "0";
                        break;
                    case "P":
                        samplingContolMode = "1";
                        break;
                    case "PI":
                        samplingContolMode = "2";
                        break;
                    case "PD":
                        samplingContolMode = "3";
                        break;
                }

                pID_TouchSettings.PIDTouchControlSettingss.ControlMode = Convert.ToInt32(samplingContolMode.Trim().ToString());
                address = address + 1;


                var setPoint = mnemonicList.GetMnemonic(address).Operand.Replace("SP ", "").Trim();
                pID_TouchSettings.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(setPoint.Trim().ToString());
                address = address + 1;


                var proportionalBand = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band ", "").Trim();

                // Without a decimal point the value is divided by 100, so "2550" gives 25.5. Text
                // with a point is parsed with the current culture.
                if (!proportionalBand.Contains("."))
                {
                    double pb = double.Parse(proportionalBand.Trim().ToString()) / 100;
                    pID_TouchSettings.PIDTouchControlSettingss.ProportionalBand = pb;
                }
                else
                {
                    pID_TouchSettings.PIDTouchControlSettingss.ProportionalBand = double.Parse(proportionalBand);
                }

                address = address + 1;

                var integralTime = mnemonicList.GetMnemonic(address).Operand.Replace("Integral Time", "").Trim();

                // Integral time is scaled by 10 rather than 100, so "125" gives 12.5. The
                // derivative time below uses the same scale.
                if (!integralTime.Contains("."))
                {
                    double it = double.Parse(integralTime.Trim().ToString()) / 10;
                    pID_TouchSettings.PIDTouchControlSettingss.IntegralTime = it;
                }
                else
                {
                    pID_TouchSettings.PIDTouchControlSettingss.IntegralTime = double.Parse(integralTime);
                }

                address = address + 1;



                var derivativeTime = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Time", "").Trim();

                if (!derivativeTime.Contains("."))
                {
                    double dt = double.Parse(derivativeTime.Trim().ToString()) / 10;
                    pID_TouchSettings.PIDTouchControlSettingss.DerivativeTime = dt;
                }
                else
                {
                    pID_TouchSettings.PIDTouchControlSettingss.DerivativeTime = double.Parse(derivativeTime);
                }

                address = address + 1;


                var derivativeGain = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Gain", "").Trim();
                // Convert.ToByte accepts only 0 to 255; larger values throw OverflowException. The
                // anti-reset windup line below has the same limit.
                pID_TouchSettings.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(derivativeGain.Trim().ToString());
                address = address + 1;

                var antiRestWindup = mnemonicList.GetMnemonic(address).Operand.Replace("ARW", "").Trim();
                pID_TouchSettings.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(antiRestWindup.Trim().ToString());
                address = address + 1;

                var _atsBias = mnemonicList.GetMnemonic(address).Operand.Replace("AT Bias ", "").Trim();
                pID_TouchSettings.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(_atsBias.Trim().ToString());
                address = address + 1;


                var upperLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Upper Limit ", "").Trim();
                // In limit mode 2 the stored text is offset by 10000, so "10050" gives an upper
                // limit of 50. In other modes the number is kept as read.
                if (pID_TouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit == 2)
                {
                    var strUpperLimit = (Convert.ToInt32(upperLimit) - 10000);
                    upperLimit = strUpperLimit.ToString();
                }
                pID_TouchSettings.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(upperLimit.Trim().ToString());
                address = address + 1;




                var lowerLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Lower Limit", "").Trim();
                pID_TouchSettings.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(lowerLimit.Trim().ToString());
                address = address + 1;


                var outputMVRateOfChange = mnemonicList.GetMnemonic(address).Operand.Replace("MV Rate Of Change ", "").Trim();
                pID_TouchSettings.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(outputMVRateOfChange.Trim().ToString());
                address = address + 1;


                var manualModeOutputMV = mnemonicList.GetMnemonic(address).Operand.Replace("Manual MV", "").Trim();
                // The manual MV is always divided by 100, with or without a decimal point, so
                // "5000" gives 50.0.
                double manualModeOutput = double.Parse(manualModeOutputMV.Trim().ToString()) / 100;
                pID_TouchSettings.PIDTouchOutputSettingss.ManualModeOutputMV = manualModeOutput;
                address = address + 1;
                // These two extra advances skip two lines between the manual MV and the
                // proportional band offset.
                address = address + 1;
                address = address + 1;


                var offsetPb = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band Offset", "").Trim();
                pID_TouchSettings.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(offsetPb.Trim().ToString());
                address = address + 1;

                var controlPeriod = mnemonicList.GetMnemonic(address).Operand.Replace("Control Period", "").Trim();

                // The control period is scaled by 10, so "30" gives 3.0 and "5" gives 0.5.
                double contrlPdVlue = double.Parse(controlPeriod.Trim().ToString()) / 10;
                pID_TouchSettings.PIDTouchOutputSettingss.ControlPeriod = contrlPdVlue;
                address = address + 1;


                // Alarm labels are numbered 3 to 6 for the four alarms, so the first pass strips
                // "Alarm 3".
                var alarmText = 3;

                // Each alarm spans four lines (type, value, hysteresis, delay), so the loop
                // consumes sixteen lines. PIDTouchAlarmSettingsList must hold at least four
                // entries, because indices 0 to 3 are written.
                for (int alarmCount = 0; alarmCount < 4; alarmCount++)
                {
                    var alarmtype = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm " + alarmText.ToString(), "").Trim();

                    // For example, "Alarm 4 Process High" loses its label and becomes "Process
                    // High", then 5. Unlisted text must already be numeric to pass
                    // Convert.ToInt32.
                    switch (alarmtype)
                    {
                        case "Upper Limit":
                            alarmtype = "1";
                            break;
                        case "Lower Limit":
                            alarmtype = "2";
                            break;
                        case "Upper/Lower Limits":
                            alarmtype = "3";
                            break;
                        case "Upper/Lower Limits Range":
                            alarmtype = "4";
                            break;
                        case "Process High":
                            alarmtype = "5";
                            break;
                        case "Process Low":
                            alarmtype = "6";
                            break;
                        case "Upper Limit Standby":
                            alarmtype = "7";
                            break;
                        case "Lower Limit Standby":
                            alarmtype = "8";
                            break;
                        case "Upper/Lower Limits Standby":
                            alarmtype = "9";
                            break;
                        case "No":
                            alarmtype = Convert.ToString(0);
                            break;
                    }
                    pID_TouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[alarmCount].PIDTouchAlarmType = Convert.ToInt32(alarmtype.Trim());
                    address = address + 1;


                    pID_TouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[alarmCount].PIDTouchAlarmValue = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address = address + 1;


                    pID_TouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[alarmCount].PIDTouchHysteresis = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address = address + 1;


                    pID_TouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[alarmCount].PIDTouchDelay = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address = address + 1;
                    alarmText = alarmText + 1;

                }

                // Two trailing lines are skipped. incrementaddressBy is not assigned, so the
                // caller's value stands.
                address = address + 2;
            }
        }
        #endregion
        #endregion
    }
}
