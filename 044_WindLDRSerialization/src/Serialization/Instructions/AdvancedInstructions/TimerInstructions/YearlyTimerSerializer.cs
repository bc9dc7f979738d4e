/*
 * Reads and writes the list of yearly timer parameters that TimerInstructionSerializer defers to
 * its overridable hooks. Write stores the number of parameters as a single byte and then, for each
 * parameter, the on settings followed by the off settings in a fixed order of one-byte flags and
 * integers. Read takes the same fields back in the same order, with one exception: ladder files
 * with a version below 161 hold each day option as a one-byte flag rather than an integer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using CommonInterfaces;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonClasses.DataClasses;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    /// <summary>
    /// Serialization for the Yearly Programmer Instructions
    /// </summary>
    class YearlyTimerSerializer : TimerInstructionSerializer
    {
        /// <summary>
        /// Constructor to initialize the symboltable and file version
        /// </summary>
        /// <param name="symbolTable">Symbol Table</param>
        /// <param name="ladderFileVersion">File Version</param>
        public YearlyTimerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }

        /// <summary>
        /// To write VariableParameter data
        /// </summary>
        /// <param name="buffer">DataBuffer to write the data in</param>
        /// <param name="timerConfiguration">Timer Configuration containing Parameter Data as well as ON and OFF settings</param>
        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {

            // When the configuration is not a YearlyTimerConfiguration nothing is written, not
            // even the count.
            YearlyTimerConfiguration yearlytimerConfiguration = timerConfiguration as YearlyTimerConfiguration;

            if (yearlytimerConfiguration != null)
            {
                List<YearParameters> yearParameterList = yearlytimerConfiguration.GetParameterData();
                // Convert.ToByte throws OverflowException above 255 parameters, since the count
                // must fit in one byte.
                byte numberOfSettings = Convert.ToByte(yearParameterList.Count);
                buffer.Add(numberOfSettings);

                foreach (YearParameters yearParameter in yearParameterList)
                {
                    // The field order must match ReadParameterData exactly: two flags, the on
                    // year, month, day option, day and day-of-week values, the on-duration flag
                    // and value, then the off year, month, day option, day and day-of-week values.
                    this.WriteBoolean(buffer, yearParameter.IsMonthly);
                    this.WriteBoolean(buffer, yearParameter.IsYearly);
                    this.WriteInteger(buffer, yearParameter.OnYear);
                    this.WriteInteger(buffer, yearParameter.OnMonth);
                    this.WriteInteger(buffer, yearParameter.OnSettingsDayOption);
                    this.WriteInteger(buffer, yearParameter.OnDay);
                    this.WriteInteger(buffer, yearParameter.OnDayOfWeekString);
                    this.WriteInteger(buffer, yearParameter.OnDayOfWeekNumber);
                    this.WriteBoolean(buffer, yearParameter.IsSpecifyOnDurationChecked);
                    this.WriteInteger(buffer, yearParameter.SpecifyOnDurationValue);

                    this.WriteInteger(buffer, yearParameter.OffYear);
                    this.WriteInteger(buffer, yearParameter.OffMonth);
                    this.WriteInteger(buffer, yearParameter.OffSettingsDayOption);
                    this.WriteInteger(buffer, yearParameter.OffDay);
                    this.WriteInteger(buffer, yearParameter.OffDayOfWeekString);
                    this.WriteInteger(buffer, yearParameter.OffDayOfWeekNumber);
                }
            }
        }

        /// <summary>
        /// To read Variable Parameter Data
        /// </summary>
        /// <param name="binaryReader">To read from the binary file</param>
        /// <param name="timerConfiguration">Timer Configuration</param>
        /// <returns>returns Timer Configuration</returns>
        protected override ITimerConfigurationData ReadParameterData(int coilType, BinaryReader binaryReader, ITimerConfigurationData timerConfiguration)
        {
            // The count byte is consumed before the type check, so the stream advances one byte
            // even when the configuration is not yearly; in that case no parameters are read.
            byte numberOfParameters = binaryReader.ReadByte();

            YearlyTimerConfiguration yearlyTimerConfiguration = timerConfiguration as YearlyTimerConfiguration;
            if (yearlyTimerConfiguration != null)
            {
                // The list is sized from the count, which a byte limits to 0 through 255.
                List<YearParameters> yearParameterList = new List<YearParameters>(numberOfParameters);
                for (int i = 0; i < numberOfParameters; i++)
                {
                    YearParameters yearParameter = new YearParameters();
                    yearParameter.IsMonthly = ReadBoolean(binaryReader);
                    yearParameter.IsYearly = ReadBoolean(binaryReader);
                    yearParameter.OnYear = ReadInteger(binaryReader);
                    yearParameter.OnMonth = ReadInteger(binaryReader);
                    
                    // Older files store the day option as one byte: true becomes option 1 and
                    // false option 2, so a version 150 file with a zero byte reads as 2. From
                    // version 161 an integer is read, which is what WriteParameterData writes.
                    if (LadderFileVersion < 161)
                    {
                        //for backward comaptibility convert bool to related enum.
                        bool selectOnDayOption = binaryReader.ReadBoolean();
                        yearParameter.OnSettingsDayOption = selectOnDayOption ? 1 : 2;
                    }
                    else
                    {
                        yearParameter.OnSettingsDayOption = ReadInteger(binaryReader);
                    }
                    
                    yearParameter.OnDay = ReadInteger(binaryReader);
                    yearParameter.OnDayOfWeekString = ReadInteger(binaryReader);
                    yearParameter.OnDayOfWeekNumber = ReadInteger(binaryReader);
                    yearParameter.IsSpecifyOnDurationChecked = ReadBoolean(binaryReader);
                    yearParameter.SpecifyOnDurationValue = ReadInteger(binaryReader);

                    yearParameter.OffYear = ReadInteger(binaryReader);
                    yearParameter.OffMonth = ReadInteger(binaryReader);
                    
                    // Same version-based conversion for the off day option.
                    if (LadderFileVersion < 161)
                    {
                        //for backward comaptibility convert bool to related enum.
                        bool selectOffDayOption = binaryReader.ReadBoolean(); 
                        yearParameter.OffSettingsDayOption = selectOffDayOption ? 1 : 2;
                    }
                    else
                    {
                        yearParameter.OffSettingsDayOption = ReadInteger(binaryReader);
                    }
                    
                    yearParameter.OffDay = ReadInteger(binaryReader);
                    yearParameter.OffDayOfWeekString = ReadInteger(binaryReader);
                    yearParameter.OffDayOfWeekNumber = ReadInteger(binaryReader);

                    yearParameterList.Add(yearParameter);
                }
                // The rebuilt list is handed to the configuration in one call after all parameters
                // are read.
                yearlyTimerConfiguration.SetParameterList(yearParameterList);
            }

            // Returns the same configuration object it was given, now filled in when it is yearly.
            return timerConfiguration;
        }
    }
}
