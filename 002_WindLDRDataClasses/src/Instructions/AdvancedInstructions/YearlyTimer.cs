/*
 * Defines the yearly timer instruction, with a coil slot, sources S1 to S3 and D1 in slot 4. A
 * YearlyTimerConfiguration holds the data register and pulse output options and the list of year
 * parameters. AppendMnemonic turns the operands and that configuration into mnemonic entries,
 * writing one block of entries per parameter. S3 holds the block count, cannot be edited, and sets
 * how many operands S1 occupies, four per block. The other overrides fix the prompts, the monitor
 * and data types, and which slots can be edited.
 */
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class YearlyTimer : AdvancedInstruction
    {
        private const int DRSize = 4;

        public YearlyTimer(Point startPosition)
            : base(startPosition)
        {              
            // The list is cleared and rebuilt so that slot 4 is D1, as GetOperandPrompt and
            // AppendMnemonic expect.
            operandList.Clear();
            operandList.Add(new OperandStruct());//0  C
            operandList.Add(new OperandStruct());//1  S1
            operandList.Add(new OperandStruct());//2  S2
            operandList.Add(new OperandStruct());//3  S3
            operandList.Add(new OperandStruct());
            // No user-chosen type applies; the operand types are fixed in GetRawMonitorType and
            // GetDataTypeOfEachOperand.
            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.YearlyTimer;
            // AppendMnemonic writes the configuration entries only while this field is a
            // YearlyTimerConfiguration.
            rungElementConfiguration = new YearlyTimerConfiguration();
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                // Slot 4 is labelled D1 although it follows S3; slot 0 has no prompt.
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "S3";
                case 4: return "D1";
                default: return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every slot, whatever its index, reports the edit-dialog field type.
            return EnumOperandFieldType.WithEditDialog;
        }

        public override bool AppendMnemonic(CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, string LODInstruction)
        {
            // Entries go out as symbol, S1, S2, D1, then S3, which is not slot order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            //S1
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            //S2
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

            //D1
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            //S3 Number of Blocks
            IMnemonic m = new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber);
            // The S3 block count is written as a single machine-code byte.
            m.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(m);

            // Without a YearlyTimerConfiguration only the symbol and the four operand entries are
            // written.
            YearlyTimerConfiguration tpadUIConfigs = rungElementConfiguration as YearlyTimerConfiguration;
            if (tpadUIConfigs != null)
            {
                // Each option entry is a label, two spaces, then Yes or No, e.g. "Data Register
                // Yes".
                string tempString = "Data Register  ";
                if (tpadUIConfigs.IsDataRegisterCheck)
                {
                    tempString += "Yes";
                }
                else
                {
                    tempString += "No";
                }

                IMnemonic isDRCheck = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                mnemonicList.AddMnemonic(isDRCheck);

                tempString = "Pulse Output  ";
                if (tpadUIConfigs.IsPulseOutChecked)
                {
                    tempString += "Yes";
                }
                else
                {
                    tempString += "No";
                }
                IMnemonic pulseOutCheck = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                mnemonicList.AddMnemonic(pulseOutCheck);

                List<YearParameters> parameters = tpadUIConfigs.GetParameterData();

                //Parameter Count
                IMnemonic paramCount = new Mnemonic(GetStartPosition(0), string.Empty, parameters.Count.ToString());
                // The parameter count, e.g. "2" for two parameters, is hidden and carries no
                // machine-code bytes.
                paramCount.MachineCodeBytes = 0;
                paramCount.IsMnemonicVisible = false;
                mnemonicList.AddMnemonic(paramCount);

                // Blocks are numbered from 1, so the first is labelled "Parameter 1".
                int count = 1;
                foreach (YearParameters parameter in parameters)
                {
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, "Parameter "+ count.ToString());
                    paramCount.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paramCount);

                    // The Yearly entry leaves MachineCodeBytes at its default, whereas the
                    // Monthly, ON and OFF entries set it to 0.
                    tempString = "Yearly  ";
                    if (parameter.IsYearly)
                    {
                        tempString += "Yes";
                    }
                    else
                    {
                        tempString += "No";
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                    mnemonicList.AddMnemonic(paramCount);

                    tempString = "Monthly  ";
                    if (parameter.IsMonthly)
                    {
                        tempString += "Yes";
                    }
                    else
                    {
                        tempString += "No";
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString); 
                    paramCount.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paramCount);

                    //ON Options: DATE/DOW/EOM
                    tempString = "ON Settings  ";
                    string tempString1 = string.Empty;
                    // Option 1 means a date and 2 a day of week; any other value, not only 3, is
                    // written as EOM.
                    switch (parameter.OnSettingsDayOption)
                    {
                        case 1:
                            tempString1 += "Date";
                            break;
                        case 2:
                            tempString1 += "DOW";
                            break;
                        default://3
                            tempString1 += "EOM";
                            break;
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString + tempString1);
                    paramCount.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paramCount);

                    //OFF Options: On-Duration, Date/DOW/EOM
                    tempString = "OFF Settings  ";
                    tempString1 = string.Empty;
                    // A specified on-duration replaces the OFF day option, so the entry reads "OFF
                    // Settings  On Duration".
                    if (parameter.IsSpecifyOnDurationChecked)
                    {
                       tempString1 += "On Duration";
                    }
                    else
                    {
                        switch (parameter.OffSettingsDayOption)
                        {
                            case 1:
                                tempString1 += "Date";
                                break;
                            case 2:
                                tempString1 += "DOW";
                                break;
                            default://3
                                tempString1 += "EOM";
                                break;
                        }
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString + tempString1);
                    paramCount.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paramCount);

                    // The duration value follows as a hidden entry with no machine-code bytes,
                    // only for parameters that use it.
                    if (parameter.IsSpecifyOnDurationChecked)
                    {
                        paramCount = new Mnemonic(GetStartPosition(0), string.Empty, parameter.SpecifyOnDurationValue.ToString());
                        paramCount.MachineCodeBytes = 0;
                        paramCount.IsMnemonicVisible = false;
                        mnemonicList.AddMnemonic(paramCount);
                    }

                    // The ON date takes two entries: the year, then the month with the day detail
                    // for its option. Example: month 3 with option 2, week number 2 and weekday 1
                    // gives "3 2nd Mon"; with option 3 the month stands alone.
                    tempString = parameter.OnYear.ToString();
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                    mnemonicList.AddMnemonic(paramCount);
                    tempString = parameter.OnMonth.ToString();
                    switch (parameter.OnSettingsDayOption)
                    {
                        case 1:
                            tempString = tempString + " " + parameter.OnDay.ToString();
                            break;
                        case 2:
                            tempString = tempString + " " + DateOfWeekNumber(parameter.OnDayOfWeekNumber) + DateOfWeekString(parameter.OnDayOfWeekString);
                            break;
                        default://3
                            break;
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                    mnemonicList.AddMnemonic(paramCount);

                    tempString = parameter.OffYear.ToString();
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                    mnemonicList.AddMnemonic(paramCount);
                    tempString = parameter.OffMonth.ToString();
                    // With an on-duration the off month is dropped and this entry becomes a space
                    // and the duration, e.g. " 10"; otherwise it is built like the ON entry.
                    if (parameter.IsSpecifyOnDurationChecked)
                    {
                        tempString = " " + parameter.SpecifyOnDurationValue.ToString();
                    }
                    else
                    {
                        switch (parameter.OffSettingsDayOption)
                        {
                            case 1:
                                tempString = tempString + " " + parameter.OffDay.ToString();
                                break;
                            case 2:
                                tempString = tempString + " " + DateOfWeekNumber(parameter.OffDayOfWeekNumber) + DateOfWeekString(parameter.OffDayOfWeekString);
                                break;
                            default://3
                                break;
                        }
                    }
                    paramCount = new Mnemonic(GetStartPosition(0), string.Empty, tempString);
                    mnemonicList.AddMnemonic(paramCount);

                    count++;
                }
            }

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // S1 is monitored as a long, S2 and D1 as words, and the coil, S3 and any other index
            // as bits.
            switch (operandIndex)
            {
                case 2:
                case 4:
                    return (int)MonitorTypes.Word;
                case 1:
                    return (int)MonitorTypes.Long;
                default:
                    return (int)MonitorTypes.Bit;
            }           
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Only S1 has a data type, Word; S2, D1 and every other slot have none.
            switch (operandIndex)
            {
                case 1:
                    return EnumDataTypes.Word;
                case 2:
                case 4:
                    return EnumDataTypes.NoDataType;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 spans four operands per block named in S3, e.g. S3 "3" gives 12; Convert.ToInt32
            // throws FormatException for non-numeric S3 text and returns 0 for null.
            switch (operandIndex)
            {
                case 1:
                    return 4 * Convert.ToInt32(GetOperand(3).AllocationNumber);
                case 2:
                case 3:
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // S1, S2 and D1 can be typed inline; the coil and S3 need the dialog.
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 4:
                    return true;
                default:
                    return false;
            }
        }

        public override bool IsOperandEditable(int operandIndex)
        {
            // The coil and the S3 block count are locked; every other index is editable.
            if (operandIndex == 0 || operandIndex == 3)
            {
                return false;
            }

            return true;
        }

        public string DateOfWeekString(int value)
        {
            // 0 to 6 map to Sun through Sat; any other value yields an empty string.
            string val = string.Empty;
            switch (value)
            {
                case 0:
                    val = "Sun";
                    break;
                case 1:
                    val = "Mon";
                    break;
                case 2:
                    val = "Tue";
                    break;
                case 3:
                    val = "Wed";
                    break;
                case 4:
                    val = "Thu";
                    break;
                case 5:
                    val = "Fri";
                    break;
                case 6:
                    val = "Sat";
                    break;
            }
            return val;
        }

        public string DateOfWeekNumber(int value)
        {
            // 1 to 5 give ordinals and 6 gives "Last". A space is always appended so the weekday
            // name can follow directly, and an unknown value yields a lone space.
            string val = string.Empty;
            switch (value)
            {
                case 1:
                    val = "1st";
                    break;
                case 2:
                    val = "2nd";
                    break;
                case 3:
                    val = "3rd";
                    break;
                case 4:
                    val = "4th";
                    break;
                case 5:
                    val = "5th";
                    break;
                case 6:
                    val = "Last";
                    break;
            }
            return val + " ";
        }
    }
}
