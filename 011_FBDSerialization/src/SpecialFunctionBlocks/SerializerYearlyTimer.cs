/*
 * Serializes a yearly timer block as two length-prefixed UTF-8 operand strings followed by its
 * timer configuration, registering non-empty operands as device addresses in the symbol table
 * while reading. The parameter hooks store the yearly schedule as one count byte and then, per
 * parameter, a fixed sequence of sixteen boolean and integer fields for the on and off dates.
 * Reading depends on FileVersion: below 161 each day option is a boolean, from 161 on an integer,
 * while writing always uses the integer form.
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
using System.Text;
using CommonInterfaces;

namespace FBDSerialization.SpecialFunctionBlocks
{
    public class SerializerYearlyTimer : SerializerYearlyWeeklyBase
    {
        /// <summary>
        /// Symbol table kept for registering operand addresses during reads; a null table skips
        /// registration.
        /// </summary>
        private ISymbolTable currentSymbolTable;

        public SerializerYearlyTimer(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.currentSymbolTable = symbolTable;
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
            FBYearlyTimer yearlyTimerTemp = (FBYearlyTimer)block;
            index = 0;
            // Operands are read in the order the writer emits them: byte count, then UTF-8 bytes,
            // first index 0 and then index 1.
            int nameLength = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(nameLength)); 
            // Only non-empty strings are registered, and registration precedes assigning the
            // operand value.
            if (currentSymbolTable != null && !string.IsNullOrEmpty(value))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, value);
            }

            yearlyTimerTemp.SetOperandStructValue(index, value);
            index++;
            nameLength = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(nameLength)); 
            if (currentSymbolTable != null && !string.IsNullOrEmpty(value))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, value);
            }

            yearlyTimerTemp.SetOperandStructValue(index, value);
            // Configuration data comes after both operands in the stream, so this read must stay
            // last.
            block.IElementConfiguration = this.ReadConfigurationData(block, reader);
        }

        /// <summary>
        /// Writes the specific function block data.
        /// </summary>
        /// <param name="buffer">The buffer to write the data to.</param>
        /// <param name="block">The function block to be written.</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // A null block writes nothing.
            if (block == null)
                return;

            FBYearlyTimer yearlyTimerTemp = (FBYearlyTimer)block;
            int i = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(yearlyTimerTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(yearlyTimerTemp.GetOperandStruct(i).AllocationNumber));
            i++;
            buffer.Add(Encoding.UTF8.GetByteCount(yearlyTimerTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(yearlyTimerTemp.GetOperandStruct(i).AllocationNumber));
            this.WriteConfigurationData(buffer, yearlyTimerTemp.IElementConfiguration);
        }

        #endregion IFBReadWriteSerializable Members
        /// <summary>
        /// Reads the count byte, then the parameter records only when the configuration is a
        /// YearlyTimerConfiguration; otherwise only the count byte is consumed and the
        /// configuration is returned as given, including when it is null.
        /// </summary>
        protected override ITimerConfigurationData ReadParameterData(BinaryReader buffer, ITimerConfigurationData timerConfiguration)
        {
            byte parameterSize = buffer.ReadByte();
            
            YearlyTimerConfiguration yearlyConfiguration = timerConfiguration as YearlyTimerConfiguration;
            
            if (yearlyConfiguration != null)
            {
                // The count is a single byte, so at most 255 parameters; it also serves as the
                // list's initial capacity.
                List<YearParameters> yearParameters = new List<YearParameters>(parameterSize);

                for (int i = 0; i < parameterSize; i++)
                {
                    YearParameters yearParameter = new YearParameters();

                    yearParameter.IsMonthly = ReadBoolean(buffer);
                    yearParameter.IsYearly = ReadBoolean(buffer);
                    yearParameter.OnYear = ReadInteger(buffer);
                    yearParameter.OnMonth = ReadInteger(buffer);
                    // Files older than version 161 store the day option as a boolean: true maps to
                    // option 1 and false to option 2. Example: a legacy record holding true gets
                    // OnSettingsDayOption 1.
                    if (FileVersion < 161)
                    {
                        bool isEveryDay = ReadBoolean(buffer);
                        yearParameter.OnSettingsDayOption = isEveryDay ? 1 : 2;
                    }    
                    else
                    {
                        yearParameter.OnSettingsDayOption = ReadInteger(buffer);
                    }
                    // The remaining on fields follow in the same order WriteParameterData writes
                    // them.
                    yearParameter.OnDay = ReadInteger(buffer);
                    yearParameter.OnDayOfWeekString = ReadInteger(buffer);
                    yearParameter.OnDayOfWeekNumber = ReadInteger(buffer);
                    yearParameter.IsSpecifyOnDurationChecked = ReadBoolean(buffer);
                    yearParameter.SpecifyOnDurationValue = ReadInteger(buffer);
                    yearParameter.OffYear = ReadInteger(buffer);
                    yearParameter.OffMonth = ReadInteger(buffer);
                    // The off side uses the same version rule as the on side, again mapping true
                    // to 1 and false to 2.
                    if (FileVersion < 161)
                    {
                        bool isOffEveryDay = ReadBoolean(buffer);
                        yearParameter.OffSettingsDayOption = isOffEveryDay ? 1 : 2;
                    }
                    else
                    {
                        yearParameter.OffSettingsDayOption = ReadInteger(buffer);
                    }
                    yearParameter.OffDay = ReadInteger(buffer);
                    yearParameter.OffDayOfWeekString = ReadInteger(buffer);
                    yearParameter.OffDayOfWeekNumber = ReadInteger(buffer);

                    yearParameters.Add(yearParameter);
                
                }

                // The assembled list is handed to the configuration only after every record has
                // been read.
                yearlyConfiguration.SetParameterList(yearParameters);
            }
            return timerConfiguration;
        }

        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
            YearlyTimerConfiguration yearlyConfiguration = timerConfiguration as YearlyTimerConfiguration;
            // When the configuration is not a YearlyTimerConfiguration nothing is written, not
            // even the count byte.
            if (yearlyConfiguration != null)
            {
                List<YearParameters> yearParametersList = yearlyConfiguration.GetParameterData();
                // Convert.ToByte throws OverflowException for more than 255 parameters, keeping
                // the count within the single byte ReadParameterData reads.
                byte i = Convert.ToByte(yearParametersList.Count);
                
                buffer.Add(i);
                    
                foreach (YearParameters parameter in yearParametersList)
                {

                    // Sixteen fields per parameter, in exactly the order ReadParameterData reads
                    // them for files of version 161 and later.
                    WriteBoolean(buffer, parameter.IsMonthly);
                    WriteBoolean(buffer, parameter.IsYearly);
                    WriteInteger(buffer, parameter.OnYear);
                    WriteInteger(buffer, parameter.OnMonth);
                    // Day options are always written as integers, the newer layout; the boolean
                    // form is only ever read.
                    WriteInteger(buffer, parameter.OnSettingsDayOption);
                    WriteInteger(buffer, parameter.OnDay);
                    WriteInteger(buffer, parameter.OnDayOfWeekString);
                    WriteInteger(buffer, parameter.OnDayOfWeekNumber);
                    WriteBoolean(buffer, parameter.IsSpecifyOnDurationChecked);
                    WriteInteger(buffer, parameter.SpecifyOnDurationValue);
                    WriteInteger(buffer, parameter.OffYear);
                    WriteInteger(buffer, parameter.OffMonth);
                    WriteInteger(buffer, parameter.OffSettingsDayOption);
                    WriteInteger(buffer, parameter.OffDay);
                    WriteInteger(buffer, parameter.OffDayOfWeekString);
                    WriteInteger(buffer, parameter.OffDayOfWeekNumber);
                }
            }
        }
    }
}
