/*
 * Defines the ladder PID Touch instruction. It has five operand slots: slot 0, which has no prompt
 * and is printed with the instruction symbol, then S1 to S4. It answers per-slot questions about
 * editing, size, monitoring and data type, and builds a text mnemonic listing from its
 * PIDTouchSettings. The types of S1 and S4 follow the input setting, while S2 and S3 are always
 * Float. AppendMnemonicEx emits the instruction line, then the setting lines, then S1 to S3, and
 * finally derives S4 from S1, so S4 only holds a value after mnemonic generation has run.
 */
using System;
using WindLDR.DataClasses;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using System.Globalization;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This object contains PID Touch specific properties
    /// </summary>
    [Serializable]
    public class PIDTouch : AdvancedInstruction
    {

        #region Constructors
        /// <summary>
        /// PID Touch parameterless Constructor
        /// </summary>
        public PIDTouch(Point startPosition)
            : base(startPosition)
        {
            // Exactly five slots are needed because every switch below handles indices 0 to 4, and
            // SetOperand(4, ...) in AppendMnemonicEx relies on slot 4 existing.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.coilType = 1459;
            this.dataType = EnumDataTypes.NoDataType;
            // The end point is one rung element width to the right of the start point, on the row
            // given by GetEndPosition(0).
            this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            // Every settings read in this class casts rungElementConfiguration to
            // PIDTouchSettings, so this object must stay of that type.
            this.rungElementConfiguration = new PIDTouchSettings();
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region IAdvancedInstruction Members

        /// <summary>
        /// Only S1 to S3 can be edited in place; slot 0, the derived S4 and any other index return
        /// false.
        /// </summary>
        public override Boolean CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
                case 0:
                case 4:
                default:
                    return false;
            }
        }

        /// <summary>
        /// The counts are fixed per slot and do not depend on symbolTable; slot 0 and any index
        /// outside 1 to 4 reserve nothing.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            switch (ithOperand)
            {
                case 1:
                    return 40;
                case 2:
                    return 1;
                case 3:
                    return 16;
                case 4:
                    return 1;
                case 0:
                default:
                    return 0;

            }
        }

        /// <summary>
        /// The result is fixed per slot and does not depend on allocationNumber: S1 and S4 share
        /// one monitor type, S2 and S3 share another, and every other index gives 0.
        /// </summary>
        public override int GetRawMonitorType(Int32 operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 1:
                    return 3;
                case 2:
                case 3:
                    return 1;
                case 4:
                    return 3;
                case 0:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// When the input setting is null or DataRregister is set, S1 and S4 are Word. Otherwise
        /// DataTypeForPV 0 gives Integer, 1 gives Word, and any other value keeps the Word default.
        /// For example, DataRregister false with DataTypeForPV 0 makes S1 and S4 Integer, while S2
        /// and S3 stay Float in every case.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            PIDTouchInputSetting inputSetting = ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings;
            EnumDataTypes valueType = EnumDataTypes.Word;

            if (inputSetting != null)
            {
                // This branch does not read DataType; only the mnemonic listing uses it when
                // printing the data type text.
                if (inputSetting.DataRregister)
                {
                    valueType = EnumDataTypes.Word;
                }
                else
                {
                    switch ((inputSetting.DataTypeForPV))
                    {
                        case 0:
                            valueType = EnumDataTypes.Integer;
                            break;
                        case 1:
                            valueType = EnumDataTypes.Word;
                            break;
                    }
                }

            }
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return valueType;
                case 2:
                    return EnumDataTypes.Float;
                case 3:
                    return EnumDataTypes.Float;
                case 4:
                    return valueType;
                default:
                    return EnumDataTypes.NoDataType;

            }
        }

        public override String GetOperandPrompt(Int32 operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "S4";
                default:
                    return String.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every index, including slot 0, reports DEVICE.
            return EnumOperandFieldType.DEVICE;
        }

        /// <summary>
        /// Order matters: the instruction line comes first, and all setting lines come before the
        /// S1 to S3 lines. The method returns true on every path.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, String lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            // The first line joins the mnemonic symbol and the data type symbol with slot 0's
            // allocation number.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));

            AppendMnemonicsForInputSettingTab(mnemonicList);
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S1 " + this.GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S2 " + this.GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S3 " + this.GetOperand(3).AllocationNumber));

            // S4 is never entered by the user. On each mnemonic pass it is rebuilt by incrementing
            // S1's allocation number by 7, passed to AddSymbol and stored in slot 4, replacing any
            // earlier value.
            string allocationNumber = GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 7);
            AddSymbol(allocationNumber, symbolTable);

            OperandStruct operand = new OperandStruct(EnumOperandFieldType.DEVICE, false, allocationNumber);

            this.SetOperand(4, operand);
            return true;
        }

        public override bool IsOperandEditable(Int32 operandIndex)
        {
            // S4 is refused because AppendMnemonicEx overwrites it from S1 anyway.
            if (operandIndex == 4)
            {
                return false;
            }
            return true;

        }
        #endregion


        #region Private  Methods

        /// <summary>
        /// Emits one mnemonic per setting in a fixed order: inputs, control values, outputs, then
        /// four lines for each extra alarm. Nothing is added when the input setting is null. When
        /// it is present, the control and output settings are read without a null check, so they
        /// must be present too. Reordering these calls changes which line carries which
        /// MachineCodeBytes value.
        /// </summary>
        private void AppendMnemonicsForInputSettingTab(IMnemonicList mnemonicList)
        {
            PIDTouchInputSetting inputSetting = ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings;
            PIDTouchControlSetting controlSetting = ((PIDTouchSettings)rungElementConfiguration).PIDTouchControlSettingss;
            PIDTouchOutputSetting outputSettting = ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss;
            if (inputSetting != null)
            {
                string strValueType = String.Empty;
                // The input type text comes from AnalogInput alone, not from DataRregister.
                if (inputSetting.AnalogInput)
                {
                    strValueType = "Analog";
                }

                else
                {
                    strValueType = "Data Register";
                }
                IMnemonic inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Input " + strValueType);
                inputSettingTab.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(inputSettingTab);

                string strData = string.Empty;
                // The data type text comes from DataType when DataRregister is set, and from
                // DataTypeForPV otherwise; a value other than 0 or 1 leaves the line empty.
                if (inputSetting.DataRregister)
                {
                    switch (inputSetting.DataType)
                    {
                        case 0:
                            strData = "Integer";
                            break;
                        case 1:
                            strData = "Word";
                            break;
                    }

                }
                else
                {
                    switch (inputSetting.DataTypeForPV)
                    {
                        case 0:
                            strData = "Integer";
                            break;
                        case 1:
                            strData = "Word";
                            break;
                    }
                }
                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, strData);
                inputSettingTab.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(inputSettingTab);

                // A dash is printed when the input is not analog; otherwise the CmdAnalogInput
                // number is printed.
                string inputAddress = "-";
                if (inputSetting.AnalogInput)
                {
                    inputAddress = inputSetting.CmdAnalogInput.ToString();
                }
                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, inputAddress.ToString());
                inputSettingTab.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(inputSettingTab);

                strValueType = string.Empty;
                // The output type text comes only from AnalogOutput.
                if (outputSettting.AnalogOutput)
                {
                    strValueType = "Analog";
                }

                else
                {
                    strValueType = "Data Register";
                }
                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Output " + strValueType);
                inputSettingTab.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(inputSettingTab);

                string limit = string.Empty;
                // 0 gives Disable and 1 gives Limit; any other value, not just 2, gives
                // Percentage.
                if (outputSettting.ManipulatedVariableLimit == 0)
                {
                    limit = "Disable";
                }
                else if (outputSettting.ManipulatedVariableLimit == 1)
                {
                    limit = "Limit";
                }
                else
                {
                    limit = "Percentage";
                }
                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, limit);
                inputSettingTab.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(inputSettingTab);

                // Only 0 maps to Reverse; every other value prints Direct.
                string controlAction = controlSetting.ControlAction == 0 ? "Reverse" : "Direct";
                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, controlAction);
                inputSettingTab.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(inputSettingTab);


                string outputLowLimit = "-";
                if (outputSettting.AnalogOutput)
                    outputLowLimit = outputSettting.CmbAnalogOutput.ToString();

                inputSettingTab = new Mnemonic(this.GetStartPosition(0), string.Empty, outputLowLimit);
                inputSettingTab.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(inputSettingTab);
                //Range            
                int maxData = 0;
                int minData = 0;
                // A non-analog input uses MaxValue/MinValue and an analog input uses the PV pair.
                // IsAlarmValueDecimal governs this range as well as the alarm values.
                if (inputSetting.AnalogInput == false)
                {
                    maxData = inputSetting.MaxValue;
                    minData = inputSetting.MinValue;
                }
                else
                {
                    maxData = inputSetting.MaxValuePV;
                    minData = inputSetting.MinValuePV;
                }
                string strMaxData, strMinLevel;
                strMaxData = maxData.ToString();
                strMinLevel = minData.ToString();
                // The stored values are tenths. For example, 1000 becomes "100.0" and 1005 becomes
                // "100.5", using the current culture's decimal separator.
                if (inputSetting.IsAlarmValueDecimal)
                {
                    strMaxData = (Convert.ToDecimal(maxData) / 10).ToString("0.0");
                    strMinLevel = (Convert.ToDecimal(minData) / 10).ToString("0.0");
                }

                Mnemonic rangeHigh = new Mnemonic(this.GetStartPosition(0), string.Empty, strMaxData);
                mnemonicList.AddMnemonic(rangeHigh);
                Mnemonic rangeLower = new Mnemonic(this.GetStartPosition(0), string.Empty, strMinLevel);

                mnemonicList.AddMnemonic(rangeLower);

                //range 4mA, 20mA
                maxData = 0;
                minData = 0;
                // The output range is never scaled. A data register output prints
                // MaxValueOutput/MinValueOutput (constructor defaults 32767 and -32768), and an
                // analog output prints MaxValueMV/MinValueMV (defaults 1000 and 0).
                if (outputSettting.AnalogOutput == false)
                {
                    maxData = outputSettting.MaxValueOutput;
                    minData = outputSettting.MinValueOutput;
                }
                else
                {
                    maxData = outputSettting.MaxValueMV;
                    minData = outputSettting.MinValueMV;
                }
                rangeHigh = new Mnemonic(this.GetStartPosition(0), string.Empty, maxData.ToString());
                mnemonicList.AddMnemonic(rangeHigh);
                rangeLower = new Mnemonic(this.GetStartPosition(0), string.Empty, minData.ToString());
                // Only the low value of this pair carries 8; the high line and the two PV range
                // lines keep whatever MachineCodeBytes a new Mnemonic starts with.
                rangeLower.MachineCodeBytes = 8;
                mnemonicList.AddMnemonic(rangeLower);
                // These three lines are fixed text and are not read from any setting.
                rangeLower = new Mnemonic(this.GetStartPosition(0), string.Empty, "PV 0");
                rangeLower.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(rangeLower);
                rangeLower = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV 0");
                rangeLower.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(rangeLower);
                rangeLower = new Mnemonic(this.GetStartPosition(0), string.Empty, "Operating Status 0");
                rangeLower.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(rangeLower);

                string alarm1Value = inputSetting.HighAlarmValue.ToString();
                string alarm2Value = inputSetting.LowAlarmValue.ToString();

                // Alarms 1 and 2 follow the same tenths rule as the range; for example,
                // HighAlarmValue 250 prints as Alarm 1 25.0.
                if (inputSetting.IsAlarmValueDecimal)
                {
                    alarm1Value = (Convert.ToDecimal(inputSetting.HighAlarmValue) / 10).ToString("0.0");
                    alarm2Value = (Convert.ToDecimal(inputSetting.LowAlarmValue) / 10).ToString("0.0");
                }
             
                Mnemonic alarmValue = new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 1 " + alarm1Value);
                mnemonicList.AddMnemonic(alarmValue);
                Mnemonic pidId = new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 2 " + alarm2Value);
                mnemonicList.AddMnemonic(pidId);

                // Formatted with two decimals in the current culture; for example, 1 prints as
                // Sampling Period 1.00.
                Mnemonic samplingPeriodValue = new Mnemonic(this.GetStartPosition(0), string.Empty, "Sampling Period " + inputSetting.SamplingPeriod.ToString("0.00"));
                mnemonicList.AddMnemonic(samplingPeriodValue);

                Mnemonic controlTab = null;
                String controlModeText = string.Empty;
                // ControlMode 0 and any value outside 0 to 3 both print PID.
                switch (controlSetting.ControlMode)
                {
                    case 0:
                        controlModeText = "PID";
                        break;
                    case 1:
                        controlModeText = "P";
                        break;
                    case 2:
                        controlModeText = "PI";
                        break;
                    case 3:
                        controlModeText = "PD";
                        break;
                    default:
                        controlModeText = "PID";
                        break;
                }
                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Mode " + controlModeText);
                mnemonicList.AddMnemonic(controlTab);

                // With IsSPATBiasDecimal set, SetPoint is divided by 10, so 255 prints as SP 25.5.
                // The same flag scales AT Bias below.
                if (controlSetting.IsSPATBiasDecimal)
                {
                    controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "SP " + (Convert.ToDouble(controlSetting.SetPoint) / 10).ToString("0.0"));
                }
                else
                {
                    controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "SP " + controlSetting.SetPoint);
                }
                mnemonicList.AddMnemonic(controlTab);
                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Proportional Band " + controlSetting.ProportionalBand.ToString("0.00"));
                mnemonicList.AddMnemonic(controlTab);

                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Integral Time " + controlSetting.IntegralTime.ToString("0.0"));
                mnemonicList.AddMnemonic(controlTab);

                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Derivative Time " + controlSetting.DerivativeTime.ToString("0.0"));
                mnemonicList.AddMnemonic(controlTab);
                // Derivative Gain and ARW use default ToString formatting, with no fixed number of
                // decimals.
                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Derivative Gain " + controlSetting.DerivativeGain);
                mnemonicList.AddMnemonic(controlTab);
                controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "ARW " + controlSetting.AntiRestWindup);
                mnemonicList.AddMnemonic(controlTab);
                if (controlSetting.IsSPATBiasDecimal)
                {
                    controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + (Convert.ToDouble(controlSetting.AtsBias) / 10).ToString("0.0"));
                }
                else
                {
                    controlTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + controlSetting.AtsBias);
                }
                mnemonicList.AddMnemonic(controlTab);

                 Mnemonic outputTab = null;
                int maximumvariableLimit = outputSettting.UpperLimit;
                string strLimit = string.Empty;
                string strLowerLimit = string.Empty;
                // Mode 2 adds 10000 to UpperLimit, so 100 prints as MV Upper Limit 10100, while
                // the lower limit stays raw. Mode 0 prints dashes and mode 1 prints both limits
                // raw. Any other mode leaves both texts empty, even though the earlier limit line
                // printed Percentage for it.
                if (outputSettting.ManipulatedVariableLimit == 2)
                {
                    maximumvariableLimit += 10000;
                    strLimit = maximumvariableLimit.ToString();
                    strLowerLimit = outputSettting.LowerLimit.ToString();
                }
                else if (outputSettting.ManipulatedVariableLimit == 0)
                {
                    strLimit = strLowerLimit = "-";
                }
                else if (outputSettting.ManipulatedVariableLimit == 1)
                {
                    strLimit = maximumvariableLimit.ToString();
                    strLowerLimit = outputSettting.LowerLimit.ToString();
                }
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Upper Limit " + strLimit);
                mnemonicList.AddMnemonic(outputTab);
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Lower Limit " + strLowerLimit);
                mnemonicList.AddMnemonic(outputTab);
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Rate Of Change " + outputSettting.OutputMVRateOfChange);
                mnemonicList.AddMnemonic(outputTab);
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Manual MV " + outputSettting.ManualModeOutputMV.ToString("0.00"));
                // Manual MV carries 6, and the two fixed MV lines after it carry 0.
                outputTab.MachineCodeBytes = 6;
                mnemonicList.AddMnemonic(outputTab);
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV % 0");
                outputTab.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputTab);
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Analog 0");
                outputTab.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputTab);

                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Proportional Band Offset " + outputSettting.ProportionalBandOffset);
                mnemonicList.AddMnemonic(outputTab);
                // Printed with one decimal, so the default ControlPeriod of 3.00 appears as
                // Control Period 3.0.
                outputTab = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Period " + (outputSettting.ControlPeriod).ToString("0.0"));
                outputTab.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(outputTab);

                // Numbering starts at 3 because Alarm 1 and Alarm 2 were already emitted. For
                // example, two list entries produce Alarm 3 and Alarm 4, each followed by its
                // value, hysteresis and delay lines, all carrying 2.
                int alarmNumber = 3;
                for (int alarmIndex = 0; alarmIndex < inputSetting.PIDTouchAlarmSettingsList.Count; alarmIndex++)
                {
                    string alarmType = string.Empty;
                    alarmType = GetAlarmType(inputSetting.PIDTouchAlarmSettingsList[alarmIndex]);
                    Mnemonic alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm " + alarmNumber.ToString() + " " + alarmType);
                    alarmMnemonic.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(alarmMnemonic);

                    if (inputSetting.IsAlarmValueDecimal)
                    {
                        alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue) / 10).ToString("0.0"));
                    }
                    else
                    {
                        alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue.ToString());
                    }
               
                    alarmMnemonic.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(alarmMnemonic);

                    // Hysteresis uses its own decimal flag, separate from the alarm value flag, so
                    // one can be divided by 10 while the other stays raw.
                    if (inputSetting.IsHysteresisDecimal)
                    {
                        alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis) / 10).ToString("0.0"));
                    }
                    else
                    {
                        alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis.ToString());
                    }
                
                    alarmMnemonic.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(alarmMnemonic);
                    alarmMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchDelay.ToString());
                    alarmMnemonic.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(alarmMnemonic);
                    alarmNumber++;
                }
                // Overrides the final line to 10. When the alarm list has entries, that is the
                // last alarm's delay line, which had 2. When the list is empty, it is the Control
                // Period line, which also had 2.
                mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes = 10;
            }
        }




        /// <summary>
        /// Maps PIDTouchAlarmType 0 to 9 to its display text; 0 and any value outside that range
        /// both give No.
        /// </summary>
        private string GetAlarmType(PIDTouchAlarmSettings alarmSettingData)
        {
            string alarmType = string.Empty;            

            switch ( alarmSettingData.PIDTouchAlarmType )     
            {
                case 0:
                    alarmType = "No";
                    break;
                case 1:
                    alarmType = "Upper Limit";
                    break;
                case 2:
                    alarmType = "Lower Limit";
                    break;
                case 3:
                    alarmType = "Upper/Lower Limits";
                    break;
                case 4:
                    alarmType = "Upper/Lower Limits Range";
                    break;
                case 5:
                    alarmType = "Process High";
                    break;
                case 6:
                    alarmType = "Process Low";
                    break;
                case 7:
                    alarmType = "Upper Limit Standby";
                    break;
                case 8:
                    alarmType = "Lower Limit Standby";
                    break;
                case 9:
                    alarmType = "Upper/Lower Limits Standby";
                    break;
                default:
                    alarmType = "No";
                    break;
            }

            return alarmType;
        }
        #endregion

      
    }

}
