/*
 * Models a weekly-timer ladder instruction with five operand slots, per-index prompts, monitor
 * types, data types and edit rules. AppendMnemonic writes the symbol and four operand lines, then
 * hands the configuration taken from rungElementConfiguration to AppendWeekParameterMnemonic. That
 * method prints two flag lines and, for each weekly parameter, its on/off day patterns and times.
 * GetDayOfWeek turns a list of day names into a seven-character pattern, and TimeSpan values
 * become compact hour-minute text. Operand 1's occupied width grows with the number of weekly
 * parameters in the same configuration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Text.RegularExpressions;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Represents the WeeklyTimer instruction.
    /// </summary>
    [Serializable]
    public class WeeklyTimer : AdvancedInstruction
    {
        /// <summary>
        /// Backs the WeeklyTimerConfigurationData property. It is a separate field from
        /// rungElementConfiguration, and rungElementConfiguration is the one the mnemonic and width
        /// methods read.
        /// </summary>
        WeeklyTimerConfiguration weeklyTimerConfigurationData;

        /// <summary>
        /// Initializes a new instance of the <see cref="WeeklyTimer" /> class.
        /// </summary>
        /// <param name="startPosition">The start position.</param>
        public WeeklyTimer(Point startPosition)
            : base(startPosition)
        {
            // Replaces the base operand list with exactly five slots, indices 0 to 4.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;
            // The end point is one rung-element width right of the start X, at the current end Y.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
           
            WeeklyTimerConfiguration data  = new WeeklyTimerConfiguration();
            //Don't remove this.
            coilType = 1362;

            if (data.GetParameterData() != null)
            {
                if (data.GetParameterData().Count <= 0)
                {

                    data = new WeeklyTimerConfiguration(); 
                }
                else
                {
                    data = new WeeklyTimerConfiguration(data.GetParameterData());
                }
                
               
            }
           
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the operand prompt of specific operand.
        /// </summary>
        /// <param name="operandIndex">The index of operand.</param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Only indices 1 to 4 are labelled; 0 and anything else get an empty prompt.
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the type of the operand field.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.TagName;
        }

        /// <summary>
        /// Appends the compiled mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The mnemonic list.</param>
        /// <param name="LODInstruction">The LOD instruction.</param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {

            // Operand 0 is never emitted. After the symbol line, operands appear in the order 1,
            // 2, 4, 3, so operand 4 precedes operand 3 in the compiled listing.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

            WeeklyTimerConfiguration weeklyTimerConfiguration = rungElementConfiguration as WeeklyTimerConfiguration;

            this.AppendWeekParameterMnemonic(mnemonicList, weeklyTimerConfiguration);
            return true;

        }


        /// <summary>
        /// Emits the Data Register and Pulse Output flags as "Yes" or "No". Then, for each weekly
        /// parameter numbered from 1, it emits five lines: a label with zero machine-code bytes,
        /// the ON day pattern, the on time, the OFF day pattern and the off time. An empty
        /// parameter list leaves just the two flag lines.
        /// </summary>
        public void AppendWeekParameterMnemonic(IMnemonicList mnemonicList, WeeklyTimerConfiguration weeklyTimerConfiguration)
        {
            string prfx = string.Empty;

            prfx = "Data Register  ";
            prfx += weeklyTimerConfiguration.IsDataRegisterCheck ? "Yes" : "No";

            IMnemonic taskStatusProperty = new Mnemonic(GetStartPosition(0), string.Empty, prfx);
            mnemonicList.AddMnemonic(taskStatusProperty);

            prfx = "Pulse Output  ";
            prfx += weeklyTimerConfiguration.IsPulseOutChecked ? "Yes" : "No";

            IMnemonic taskProgressProperty = new Mnemonic(GetStartPosition(0), string.Empty, prfx);
            mnemonicList.AddMnemonic(taskProgressProperty);
            int paramCount = 0;
            foreach (WeeklyParameter data in weeklyTimerConfiguration.WeekParameterList)
            {

                paramCount++;
                IMnemonic parameterText = new Mnemonic(GetStartPosition(0), string.Empty, "Parameter " + paramCount);
                parameterText.MachineCodeBytes=0; 
                mnemonicList.AddMnemonic(parameterText);

                StringBuilder dayOfWeek = null; //setting day
                string working = "ON DoW: ";
                dayOfWeek = GetDayOfWeek(data.OnSettingDay, dayOfWeek);
                // GetDayOfWeek returns a fresh builder, so the label is inserted once at its
                // start, giving for example "ON DoW: -M---F-".
                dayOfWeek.Insert(0, working, 1);
                IMnemonic dayOfWeekMenm = new Mnemonic(GetStartPosition(0), string.Empty, dayOfWeek.ToString());
                mnemonicList.AddMnemonic(dayOfWeekMenm);

                // A span of at least one whole day prints its total hours followed by "00". For
                // example, 1.00:00:00 gives "24" + "00" = "2400". A shorter span uses its
                // "hh:mm:ss" text: 08:30:00 becomes "08 30 00", is cut to the first five
                // characters "08 30", and loses its spaces to give "0830".
                if (data.OnSettingTime.Days > 0)
                {
                    prfx = data.OnSettingTime.TotalHours.ToString() + "00";
                }
                else
                {
                    prfx = Regex.Replace(data.OnSettingTime.ToString().Replace(':',' ').Substring(0,5), @"\s+", "");
                }
                prfx = "On Time: " + prfx;
                IMnemonic onTimeMenm = new Mnemonic(GetStartPosition(0), string.Empty, prfx);
                mnemonicList.AddMnemonic(onTimeMenm);


                string off = "OFF DoW: ";
                // The builder passed in is ignored and a new pattern is built for the OFF days, so
                // nothing carries over from the ON line.
                dayOfWeek = GetDayOfWeek(data.OFFSettingDay, dayOfWeek);
                dayOfWeek.Insert(0, off, 1);
                IMnemonic dayOfWeekOffMenm = new Mnemonic(GetStartPosition(0), string.Empty, dayOfWeek.ToString());
                mnemonicList.AddMnemonic(dayOfWeekOffMenm);

                if (data.OFFSettingTime.Days > 0)
                {
                    prfx = data.OFFSettingTime.TotalHours.ToString() + "00";
                }
                else
                {
                    prfx = Regex.Replace(data.OFFSettingTime.ToString().Replace(':', ' ').Substring(0, 5), @"\s+", "");
                }
                prfx = "Off Time: " + prfx;
                IMnemonic offTimeMenm = new Mnemonic(GetStartPosition(0), string.Empty, prfx);
                mnemonicList.AddMnemonic(offTimeMenm);

            }
        }

        /// <summary>
        /// Builds seven characters in DayOfWeek order, Sunday first. Each day whose English enum
        /// name appears in the list exactly contributes its first letter, and every other day
        /// contributes "-". For example, {"Monday", "Friday"} gives "-M---F-". Tuesday and Thursday
        /// both show "T", and Saturday and Sunday both show "S".
        /// </summary>
        private StringBuilder GetDayOfWeek(List<string> DOWList, StringBuilder DOW)
        {
            DOW = new StringBuilder();
            for (int dowCount = 0; dowCount < 7; dowCount++)
            {
                DayOfWeek d = (DayOfWeek)dowCount;
                if (DOWList.Contains(d.ToString()))
                {
                    DOW.Append(d.ToString().Substring(0, 1));
                }
                else
                {
                    DOW.Append("-");
                }

            }
            return DOW;
        }

        /// <summary>
        /// Gets the raw monitor.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <param name="allocationNumber">The allocation number.</param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Operand 1 is a signed 2-byte decimal, operands 2 and 4 are bits, and operands 0, 3
            // and any other index are unsigned 2-byte decimals.
            switch (operandIndex)
            {
                case 1:
                    return (int)MonitorTypes.SNDec2Byte;
                case 2:
                case 4:
                    return (int)MonitorTypes.Bit;
                case 0:
                case 3:
                default:
                    return (int)MonitorTypes.USDec2Byte;
            }
        }

        /// <summary>
        /// Gets the data type of each operand.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Operand 1 is an integer and operands 2 and 4 are bits; operands 0, 3 and
            // out-of-range indices have no data type.
            switch (operandIndex)
            {
                case 1:
                    return EnumDataTypes.Integer;
                case 2:
                case 4:
                    return EnumDataTypes.Bit;
                case 0:
                case 3:
                default: return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Gets the number of ocupied operands.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0: break;
                // Operand 1 occupies three units per weekly parameter; for example, 4 parameters
                // give 12 and an empty list gives 0. Operands 2 to 4 take one unit each, and index
                // 0 takes none.
                case 1: return (rungElementConfiguration as WeeklyTimerConfiguration).WeekParameterList.Count * 3;
                case 2: return 1;
                case 3: return 1;
                case 4: return 1;
            }
            return 0;
        }

        /// <summary>
        /// Determines whether this instruction could be direcly edit without showing edit dialog.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Operands 0 and 3 can neither be edited inline nor, per IsOperandEditable, edited at
            // all. Operands 1, 2 and 4 can be typed directly.
            switch (operandIndex)
            {
                case 0:
                case 3:
                    return false;
                case 1:
                case 2:
                case 4:
                    return true;
                default :return false;
            }
        }

        public override bool IsOperandEditable(int operandIndex)
        {
            if (operandIndex == 0 || operandIndex == 3)
                return false;
            return true;
        }

        /// <summary>
        /// Processes the rung element.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns></returns>
        public override CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            return base.ProcessRungElement(symbolTable);
        }


        /// <summary>
        /// Reads and writes only the weeklyTimerConfigurationData field. Setting it does not change
        /// rungElementConfiguration, which is what AppendMnemonic and GetNumberOfOcupiedOperands
        /// use.
        /// </summary>
        public WeeklyTimerConfiguration WeeklyTimerConfigurationData
        {
            get { return weeklyTimerConfigurationData; }
            set { weeklyTimerConfigurationData = value; }
        }

        
    }
}
