/*
 * Reads and writes the parameter list of a weekly timer configuration, the part
 * TimerInstructionSerializer defers to its overridable hooks. After the base flags it stores a
 * data-register flag as an integer and a counted list of weekly parameters; each parameter is a
 * name, a counted list of on days, an on time, a counted list of off days and an off time. Strings
 * are stored as a length followed by the text and read back with LadderSerialiser.ReadString, and
 * times are stored as their tick count written out as decimal text.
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
using WindLDR.Serialization;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    /// <summary>
    /// Serialization for Weekly Programmer Instructions
    /// </summary>
    class WeeklyTimerSerializer : TimerInstructionSerializer
    {
        /// <summary>
        /// Constructor to initialize the symboltable and the fileversio
        /// </summary>
        /// <param name="symbolTable">Symbol Table</param>
        /// <param name="ladderFileVersion">Ladder File Version</param>
        public WeeklyTimerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {   
        }

        /// <summary>
        /// To read Variable Parameter Data
        /// </summary>
        /// <param name="buffer">To read data from the binary file</param>
        /// <param name="timerConfiguration">Timer Configuration</param>
        /// <returns>returns Timer Configuration</returns>
        protected override ITimerConfigurationData ReadParameterData(int coilType, BinaryReader buffer, ITimerConfigurationData timerConfiguration)
        {
            // The configuration passed in must be a WeeklyTimerConfiguration or null; null is
            // replaced with a new one so the parameters have somewhere to go.
            WeeklyTimerConfiguration weeklyTimerConfig = null;
            if (timerConfiguration == null)
            {
                timerConfiguration = new WeeklyTimerConfiguration();
            }
            weeklyTimerConfig = timerConfiguration as WeeklyTimerConfiguration;

            // Only the value 1 sets the data-register flag; any other value leaves the value the
            // base class already read.
            if (buffer.ReadInt32() == 1)
            {
                weeklyTimerConfig.IsDataRegisterCheck = true;
            }
            int WeeklyParameterCount = buffer.ReadInt32();
            for (int WeekIndex = 0; WeekIndex < WeeklyParameterCount; WeekIndex++)
            {
                WeeklyParameter weeklyData = new WeeklyParameter();

                int ParamaterNameLength = buffer.ReadInt32();

                string ParameterName = LadderSerialiser.ReadString(buffer, ParamaterNameLength);
                weeklyData.ParameterName = ParameterName;


                int onSettingDayCount = buffer.ReadInt32();

                for (int OnDays = 0; OnDays < onSettingDayCount; ++OnDays)
                {
                    int onDayValue = buffer.ReadInt32();

                    string onDay = LadderSerialiser.ReadString(buffer, onDayValue);
                    // The day list is created on the first day read, so a count of zero leaves
                    // OnSettingDay as the new WeeklyParameter had it.
                    if (weeklyData.OnSettingDay == null)
                    {
                        weeklyData.OnSettingDay = new List<string>();
                    }
                    weeklyData.OnSettingDay.Add(onDay);
                }

                int onSettingDayTicksLength = buffer.ReadInt32();

                // The stored text is a tick count, so long.Parse throws FormatException if it is
                // not a whole number; for example "288000000000" gives a time of 8 hours.
                TimeSpan onSettingTime = new TimeSpan(long.Parse(LadderSerialiser.ReadString(buffer, onSettingDayTicksLength)));
                weeklyData.OnSettingTime = onSettingTime;


                int offSettingDayCount = buffer.ReadInt32();
 
                for (int OnDays = 0; OnDays < offSettingDayCount; ++OnDays)
                {
                    int offDayValue = buffer.ReadInt32();
                    string offDay = LadderSerialiser.ReadString(buffer, offDayValue);
                    if (weeklyData.OFFSettingDay == null)
                    {
                        weeklyData.OFFSettingDay = new List<string>();
                    }
                    weeklyData.OFFSettingDay.Add(offDay);
                }

                int offSettingDayTicksLength = buffer.ReadInt32();

                TimeSpan offSettingTime = new TimeSpan(long.Parse(LadderSerialiser.ReadString(buffer,offSettingDayTicksLength)));
                weeklyData.OFFSettingTime = offSettingTime;

                // Parameters are appended to the existing WeekParameterList rather than replacing
                // it.
                weeklyTimerConfig.WeekParameterList.Add(weeklyData);
            }

            return timerConfiguration;
        }
        /// <summary>
        /// To write Variable Parameter Data List
        /// </summary>
        /// <param name="buffer">DataBuffer to write the data into</param>
        /// <param name="timerConfiguration">Weekly Timer Configuration</param>

        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
            WeeklyTimerConfiguration weeklyTimerConfig = timerConfiguration as WeeklyTimerConfiguration; 

            // Written as an integer 1 or 0, separate from the one-byte flag the base class already
            // wrote for the same property.
            int dataRegisterCheckInt = weeklyTimerConfig.IsDataRegisterCheck == true ? 1 : 0;
            buffer.Add(dataRegisterCheckInt);

            int weekIndex = weeklyTimerConfig.WeekParameterList.Count;


            buffer.Add(weekIndex);

            foreach (WeeklyParameter weeklyData in weeklyTimerConfig.WeekParameterList)
            {
                // Each string is preceded by its Length in characters, which the reader passes to
                // ReadString as the length to read.
                buffer.Add(weeklyData.ParameterName.Length);
                buffer.Add(weeklyData.ParameterName);

                buffer.Add(weeklyData.OnSettingDay.Count);
                foreach (String onDay in weeklyData.OnSettingDay)
                {
                    buffer.Add(onDay.Length);
                    buffer.Add(onDay);
                }
                // Times go out as tick-count text: 8 hours is 288000000000 ticks, so the length 12
                // is written, then the text.
                buffer.Add(weeklyData.OnSettingTime.Ticks.ToString().Length);
                buffer.Add(weeklyData.OnSettingTime.Ticks.ToString());

                buffer.Add(weeklyData.OFFSettingDay.Count);
                foreach (String OffDay in weeklyData.OFFSettingDay)
                {
                    buffer.Add(OffDay.Length);
                    buffer.Add(OffDay);
                }

                buffer.Add(weeklyData.OFFSettingTime.Ticks.ToString().Length);
                buffer.Add(weeklyData.OFFSettingTime.Ticks.ToString());

            }
        }
    }
}
