/*
 * Serializes a weekly timer block as two length-prefixed UTF-8 operand strings followed by its
 * timer configuration. ReadParameterData and WriteParameterData override the base class's
 * parameter hooks with the weekly layout: a data-register flag, a parameter count, then for each
 * parameter its name, on days, on time, off days and off time. While reading, non-empty operand
 * strings are also registered as device addresses in the symbol table passed to the constructor.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDSerialization.SpecialFunctionBlocks.WeekYearTimerSerializer;
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonClasses.DataClasses;
using CommonInterfaces;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    public class SerializerWeeklyTimer : SerializerYearlyWeeklyBase
    {
        /// <summary>
        /// Kept from the constructor for registering operand addresses while reading; when it is
        /// null, registration is skipped and the operands are still assigned.
        /// </summary>
        private ISymbolTable currentSymbolTable;

        /// <summary>
        /// Initializes an instance of the <see cref="SerializerWeeklyTimer"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerWeeklyTimer(ISymbolTable symbolTable)
            : base(symbolTable)
        {
            currentSymbolTable = symbolTable;
        }

        #region IFBReadWriteSerializable Members

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            int index = 0;
            string value = string.Empty;
            Encoding encoding = Encoding.UTF8;

            FBWeeklyTimer weeklyTimerTemp = (FBWeeklyTimer)block;
            index = 0;
            // First operand: an Int32 byte count then that many UTF-8 bytes, the order the writer
            // uses for index 0 and then index 1.
            int nameLength = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(nameLength));
            // Registration runs before the value is assigned to the operand, and only for a
            // non-empty string; an empty operand is stored without touching the table.
            if (currentSymbolTable != null && !string.IsNullOrEmpty(value))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, value);
            }

            weeklyTimerTemp.SetOperandStructValue(index, value);
            index++;
            nameLength = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(nameLength));
            if (currentSymbolTable != null && !string.IsNullOrEmpty(value))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, value);
            }

            weeklyTimerTemp.SetOperandStructValue(index, value);
            // The configuration follows the second operand in the stream, so it must be read after
            // both operands, as WriteFunctionBlockSpecificData writes it last.
            block.IElementConfiguration = this.ReadConfigurationData(block, reader);
        }

        /// <summary>
        /// Writes the specific function block data.
        /// </summary>
        /// <param name="buffer">The buffer to write the data to.</param>
        /// <param name="block">The function block to be written.</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // A null block writes nothing, leaving the buffer unchanged.
            if (block == null)
                return;

            FBWeeklyTimer weeklyTimerTemp = (FBWeeklyTimer)block;
            int i = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(weeklyTimerTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(weeklyTimerTemp.GetOperandStruct(i).AllocationNumber));
            i++;
            buffer.Add(Encoding.UTF8.GetByteCount(weeklyTimerTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(weeklyTimerTemp.GetOperandStruct(i).AllocationNumber));
            // Configuration data is written after both operand strings, the position the reader
            // expects it.
            this.WriteConfigurationData(buffer, weeklyTimerTemp.IElementConfiguration);
        }

        #endregion IFBReadWriteSerializable Members
        /// <summary>
        /// Reads the weekly parameter section into the given configuration, creating a new
        /// WeeklyTimerConfiguration when none is passed. A configuration of another type leaves
        /// weekTimerConfiguration null, and the first property access then throws.
        /// </summary>
        protected override ITimerConfigurationData ReadParameterData(BinaryReader buffer, ITimerConfigurationData timerConfiguration)
        {
            WeeklyTimerConfiguration weekTimerConfiguration = null;
            Encoding encoding = Encoding.UTF8;
            if (timerConfiguration == null)
            {
                timerConfiguration = new WeeklyTimerConfiguration();
            }

            weekTimerConfiguration = timerConfiguration as WeeklyTimerConfiguration;
            int isChecked = buffer.ReadInt32();

            // Only the value 1 sets IsDataRegisterCheck; any other value leaves the property as it
            // was, so a reused configuration keeps an earlier true.
            if (isChecked == 1)
            {
                weekTimerConfiguration.IsDataRegisterCheck = true;
            }

            int count = buffer.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                WeeklyParameter parameter = new WeeklyParameter();
                int paramLength = buffer.ReadInt32();
                string paramName = encoding.GetString(buffer.ReadBytes(paramLength));
                parameter.ParameterName = paramName;

                {
                    int onSettingCount = buffer.ReadInt32();
                    for (int j = 0; j < onSettingCount; j++)
                    {
                        int onSettingLength = buffer.ReadInt32();
                        String onSettingDay = encoding.GetString(buffer.ReadBytes(onSettingLength));
                        // The day lists are created only when a day is read, so a parameter with
                        // zero on days keeps whatever OnSettingDay the new WeeklyParameter starts
                        // with.
                        if (parameter.OnSettingDay == null)
                        {
                            parameter.OnSettingDay = new List<string>();
                        }

                        parameter.OnSettingDay.Add(onSettingDay);
                    }
                }
                int onSettingTimeLength = buffer.ReadInt32();
                // On and off times are stored as decimal tick strings. Example: 08:30 is
                // 306000000000 ticks, a 12-byte string, which Int64.Parse turns back into the same
                // TimeSpan; a non-numeric string throws FormatException.
                TimeSpan onSettingTime = new TimeSpan(Int64.Parse(encoding.GetString(buffer.ReadBytes(onSettingTimeLength))));
                parameter.OnSettingTime = onSettingTime;

                {
                    int offSettingCount = buffer.ReadInt32();
                    for (int k = 0; k < offSettingCount; k++)
                    {
                        int offSettingLength = buffer.ReadInt32();
                        string offSettingDay = encoding.GetString(buffer.ReadBytes(offSettingLength));
                        if (parameter.OFFSettingDay == null)
                        {
                            parameter.OFFSettingDay = new List<string>();
                        }

                        parameter.OFFSettingDay.Add(offSettingDay);
                    }
                }

                int offSettingTimeLength = buffer.ReadInt32();
                TimeSpan offSettingTime = new TimeSpan(Int64.Parse(encoding.GetString(buffer.ReadBytes(offSettingTimeLength))));
                parameter.OFFSettingTime = offSettingTime;

                // Parameters are appended, so entries already in WeekParameterList stay ahead of
                // the ones read here.
                weekTimerConfiguration.WeekParameterList.Add(parameter);
            }

            return timerConfiguration;
        }

        /// <summary>
        /// Writes the layout ReadParameterData expects; timerConfiguration must be a
        /// WeeklyTimerConfiguration and each parameter's day lists must be non-null, since their
        /// Count is read.
        /// </summary>
        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
            WeeklyTimerConfiguration weekTimerConfiguration = timerConfiguration as WeeklyTimerConfiguration;

            // Stored as an Int32 1 or 0; the reader only treats 1 as set.
            int isDataRegisterCheck = weekTimerConfiguration.IsDataRegisterCheck ? 1 : 0;
            buffer.Add(isDataRegisterCheck);

            int count = weekTimerConfiguration.WeekParameterList.Count;
            buffer.Add(count);
            foreach (WeeklyParameter parameter in weekTimerConfiguration.WeekParameterList)
            {
                // The prefix is the UTF-8 byte count, which is what the reader consumes. Tick
                // strings are digits, so their character count equals their byte count.
                buffer.Add(Encoding.UTF8.GetByteCount(parameter.ParameterName));
                buffer.Add(Encoding.UTF8.GetBytes(parameter.ParameterName));

                buffer.Add(parameter.OnSettingDay.Count);
                foreach (string onSettingDay in parameter.OnSettingDay)
                {
                    buffer.Add(Encoding.UTF8.GetByteCount(onSettingDay));
                    buffer.Add(Encoding.UTF8.GetBytes(onSettingDay));
                }
                // The on time is written after the on days and before the off-day count, the
                // position the reader parses it from.
                buffer.Add(parameter.OnSettingTime.Ticks.ToString().Length);
                buffer.Add(parameter.OnSettingTime.Ticks.ToString());

                buffer.Add(parameter.OFFSettingDay.Count);
                foreach (string ofSettingDay in parameter.OFFSettingDay)
                {
                    buffer.Add(Encoding.UTF8.GetByteCount(ofSettingDay));
                    buffer.Add(Encoding.UTF8.GetBytes(ofSettingDay));
                }
                // The off time closes each parameter record; the next parameter's name length
                // follows directly.
                buffer.Add(parameter.OFFSettingTime.Ticks.ToString().Length);
                buffer.Add(parameter.OFFSettingTime.Ticks.ToString());
            }
        }
    }
}
