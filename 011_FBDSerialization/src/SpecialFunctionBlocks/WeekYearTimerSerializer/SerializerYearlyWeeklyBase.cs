/*
 * Handles configuration data for yearly and weekly timer blocks. ReadConfigurationData picks a
 * YearlyTimerConfiguration or WeeklyTimerConfiguration from the block's FBType, reads the data
 * register and pulse out flags as one byte each, then passes the reader to the ReadParameterData
 * hook. WriteConfigurationData writes the same two flags and then calls the WriteParameterData
 * hook. Any overriding hook pair must read exactly the bytes its write hook emits, in the same
 * order.
 */
using FBCommonInterfaces;
using System;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.SpecialFunctionBlocks.WeekYearTimerSerializer
{
    public class SerializerYearlyWeeklyBase : FunctionBlockSerializer
    {
        public SerializerYearlyWeeklyBase(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

        /// <summary>
        /// By default this writes nothing, so the two flags are the whole payload unless a derived
        /// class overrides it.
        /// </summary>
        protected virtual void WriteParameterData(DataBuffer buffer, CommonInterfaces.ITimerConfigurationData timerConfiguration)
        {

        }

        /// <summary>
        /// By default this consumes no bytes and returns its argument, and ReadConfigurationData
        /// ignores the result, so an override must change the object that was passed in.
        /// </summary>
        protected virtual CommonInterfaces.ITimerConfigurationData ReadParameterData(BinaryReader binaryReader, CommonInterfaces.ITimerConfigurationData timerConfiguration)
        {
            return timerConfiguration;
        }

        public void WriteBoolean(DataBuffer buffer, bool value)
        {
            // Convert.ToByte gives 1 for true and 0 for false, and BinaryReader.ReadBoolean reads
            // that byte back as true for any nonzero value.
            buffer.Add(Convert.ToByte(value));
        }


        public void WriteInteger(DataBuffer buffer, int value)
        {
            buffer.Add(value);
        }

        public bool ReadBoolean(BinaryReader binaryReader)
        {
            return binaryReader.ReadBoolean();
        }

        public int ReadInteger(BinaryReader binaryReader)
        {
            return binaryReader.ReadInt32();
        }
        public override CommonInterfaces.IRungElementConfiguration ReadConfigurationData(IFunctionBlock block, BinaryReader binaryReader)
        {
            CommonInterfaces.IRungElementConfiguration configurationData = null;
            // Any block type other than YEARTIMER or WEEKTIMER leaves configurationData null, so
            // nothing is read from the stream and null is returned.
            switch (block.FunctionBlockType)
            {
                case FBD.CommonEnumerations.FBType.YEARTIMER:
                    configurationData = new CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.YearlyTimerConfiguration();
                    break;
                case FBD.CommonEnumerations.FBType.WEEKTIMER:
                    configurationData = new CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.WeeklyTimerConfiguration();
                    break;
            }
            if (configurationData is not null)
            {
                // The flags are read only when the new object implements ITimerConfigurationData;
                // otherwise it is returned with no bytes consumed.
                if (configurationData is CommonInterfaces.ITimerConfigurationData timerConfiguration)
                {
                    timerConfiguration.IsDataRegisterCheck = ReadBoolean(binaryReader);
                    timerConfiguration.IsPulseOutChecked = ReadBoolean(binaryReader);
                    ReadParameterData(binaryReader, timerConfiguration);
                }
            }
            return configurationData;
        }


        protected override void WriteConfigurationData(DataBuffer buffer, CommonInterfaces.IRungElementConfiguration rungConfigurationData)
        {
            // A configuration that does not implement ITimerConfigurationData, including null,
            // writes no bytes.
            if (rungConfigurationData is CommonInterfaces.ITimerConfigurationData timerConfiguration)
            {
                bool value = false;
                value = timerConfiguration.IsDataRegisterCheck ? true : false;
                WriteBoolean(buffer,value);
                value = timerConfiguration.IsPulseOutChecked ? true : false;
                WriteBoolean(buffer,value);
                WriteParameterData(buffer, timerConfiguration);
            }

        }
    }
}
