/*
 * Serializes a PID touch instruction. Write emits the coil type, start and end points, an
 * instruction version int, the operands, and then three settings blocks in input, control, output
 * order. Read consumes the same sequence except the coil type, which it receives as a parameter.
 * The write and read helpers for each block must agree exactly on field order and width, because
 * the stream carries no field tags or lengths. Booleans travel as 32-bit ints and doubles as eight
 * raw bytes.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class PIDFT1ATouchSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Written after the end point as the instruction version. Read skips this int without
        /// checking it, so changing the value does not alter how files load.
        /// </summary>
        int coilTypeVersion = 1;
        public PIDFT1ATouchSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        { }


        /// <summary>
        /// Returns true once every part is written; an exception from the buffer or the helpers
        /// propagates to the caller.
        /// </summary>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                // Must sit between the end point and the operands, because Read discards exactly
                // one int at this position before the operand count.
                buffer.Add(coilTypeVersion);
                WriteAllOperands(buffer, rungElement);
                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);

                return true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Only PIDTouchSettings produces output. Any other configuration type, or null, writes
        /// nothing, even though ReadConfigurationData always reads all three blocks.
        /// </summary>
        protected override void WriteConfigurationData(DataBuffer buffer, global::CommonInterfaces.IRungElementConfiguration rungConfigurationData)
        {
            if (rungConfigurationData is PIDTouchSettings aPIDTouchConfiguration)
            {
                WritePIDTouchTableData(buffer, aPIDTouchConfiguration);
            }
        }

        /// <summary>
        /// The section order input, control, output must stay the same as in ReadConfigurationData.
        /// </summary>
        void WritePIDTouchTableData(DataBuffer buffer, PIDTouchSettings aPIDTouchConfiguration)
        {

            PIDTouchInputSetting aPIDTouchInputSetting = aPIDTouchConfiguration.PIDTouchInputSettings;
            WritePIDTouchInputSetting(buffer, aPIDTouchInputSetting);
            WritePIDTouchControlSetting(buffer, aPIDTouchConfiguration.PIDTouchControlSettingss);
            WritePIDTouchOutputSetting(buffer,aPIDTouchConfiguration.PIDTouchOutputSettingss);
        }

        void WritePIDTouchOutputSetting(DataBuffer buffer, PIDTouchOutputSetting pIDTouchOutputSetting)
        {
            // Booleans are stored as Convert.ToInt32 results, 1 for true and 0 for false. The
            // reader turns any non-zero int back into true.
            buffer.Add(Convert.ToInt32(pIDTouchOutputSetting.AnalogOutput));
            buffer.Add(Convert.ToInt32(pIDTouchOutputSetting.DataRregisterOutput));
            buffer.Add(pIDTouchOutputSetting.CmbAnalogOutput);
            buffer.Add(pIDTouchOutputSetting.MaxValueOutput);
            buffer.Add(pIDTouchOutputSetting.MinValueOutput);
            buffer.Add(pIDTouchOutputSetting.ManipulatedVariableLimit);
            buffer.Add(pIDTouchOutputSetting.UpperLimit);
            buffer.Add(pIDTouchOutputSetting.LowerLimit);
            // Doubles are added as BitConverter's eight bytes and read back with ReadDouble, so
            // each takes exactly eight bytes in the stream.
            buffer.Add(BitConverter.GetBytes(pIDTouchOutputSetting.ManualModeOutputMV));
            buffer.Add(pIDTouchOutputSetting.OutputMVRateOfChange);
            buffer.Add(pIDTouchOutputSetting.ProportionalBandOffset);
            buffer.Add(BitConverter.GetBytes(pIDTouchOutputSetting.ControlPeriod));
            buffer.Add(pIDTouchOutputSetting.MinValueMV);
            buffer.Add(pIDTouchOutputSetting.MaxValueMV);
        }

        void WritePIDTouchControlSetting(DataBuffer buffer, PIDTouchControlSetting pIDTouchControlSetting)
        {
            buffer.Add(pIDTouchControlSetting.ControlMode);
            buffer.Add(pIDTouchControlSetting.ControlAction);
            buffer.Add(pIDTouchControlSetting.SetPoint);
            // Three consecutive doubles, matching the three ReadDouble calls in
            // ReadPIDTouchControlSettingsData.
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.ProportionalBand));
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.IntegralTime));
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.DerivativeTime));
            // DerivativeGain and AntiRestWindup are read back with ReadByte, so the Add overload
            // picked by their property types must write one byte each. A wider write would shift
            // every later field.
            buffer.Add(pIDTouchControlSetting.DerivativeGain);
            buffer.Add(pIDTouchControlSetting.AntiRestWindup);
            buffer.Add(pIDTouchControlSetting.AtsBias);
        }

        void WritePIDTouchInputSetting(DataBuffer buffer, PIDTouchInputSetting aPIDTouchInputSetting)
        {
            buffer.Add(Convert.ToInt32(aPIDTouchInputSetting.AnalogInput));
            buffer.Add(aPIDTouchInputSetting.CmdAnalogInput);
            buffer.Add(Convert.ToInt32(aPIDTouchInputSetting.DataRregister));
            buffer.Add(aPIDTouchInputSetting.DataType);
            buffer.Add(aPIDTouchInputSetting.MaxValue);
            buffer.Add(aPIDTouchInputSetting.MinValue);
            buffer.Add(aPIDTouchInputSetting.HighAlarmValue); 
            buffer.Add(aPIDTouchInputSetting.LowAlarmValue);
            buffer.Add(BitConverter.GetBytes(aPIDTouchInputSetting.SamplingPeriod));
            buffer.Add(aPIDTouchInputSetting.MinValuePV);
            buffer.Add(aPIDTouchInputSetting.MaxValuePV);
            buffer.Add(aPIDTouchInputSetting.DataTypeForPV);

            // Each entry is written as type, value, hysteresis, delay. The reader takes exactly
            // four entries, and only when LadderFileVersion is at least 173, so the number of
            // entries written here must match that fixed count.
            foreach (PIDTouchAlarmSettings item in aPIDTouchInputSetting.PIDTouchAlarmSettingsList)
            {
                buffer.Add(item.PIDTouchAlarmType);
                buffer.Add(item.PIDTouchAlarmValue);
                buffer.Add(item.PIDTouchHysteresis);
                buffer.Add(item.PIDTouchDelay);
            }

        }

        public override IRungElement Read(int coilType, System.IO.BinaryReader binaryReader)
        {
            // The caller has already consumed the coil type, so the stream is positioned at the
            // start point.
            IRungElement rungElement = GetNewRungElement(coilType);
            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);

            // Consumes the int written from coilTypeVersion; its value is not used.
            binaryReader.ReadInt32();//this is for instruction version
            int operandCount = binaryReader.ReadInt32();
            int operandCountSrNo = 0;

            for (int operandRead = 0; operandRead < operandCount; operandRead++)
            {
                // operandCountSrNo moves in step with operandRead, so each operand lands in the
                // slot matching its position in the file.
                rungElement.SetOperand(operandCountSrNo++, ReadOperand(binaryReader));
                if (operandRead == 0)
                {
                    // Only the first operand has its field type reset to NONE after reading; the
                    // later operands keep what ReadOperand returned.
                    rungElement.GetOperand(operandRead).EnumOperandFieldType = EnumOperandFieldType.NONE;
                }
            }

            // The settings blocks start immediately after the last operand.
            rungElement.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);

            return rungElement;
        }
        public override global::CommonInterfaces.IRungElementConfiguration ReadConfigurationData(int coilType, System.IO.BinaryReader binaryReader)
        {
            PIDTouchSettings aPIDTouchConfiguration = new PIDTouchSettings();
            if (aPIDTouchConfiguration != null)
            {
                // Each block is filled in stream order, input, control and then output, and
                // attached to the settings object before the next block is read.
                PIDTouchInputSetting aPIDTouchInputSetting1 = new PIDTouchInputSetting();
                ReadPIDTouchInputSettingsData(binaryReader, ref aPIDTouchInputSetting1);
                aPIDTouchConfiguration.PIDTouchInputSettings = aPIDTouchInputSetting1;
                PIDTouchControlSetting aPIDTouchControlSetting = new PIDTouchControlSetting();
                ReadPIDTouchControlSettingsData(binaryReader, ref aPIDTouchControlSetting);
                aPIDTouchConfiguration.PIDTouchControlSettingss = aPIDTouchControlSetting;
                PIDTouchOutputSetting aPIDTouchOutputSetting = new PIDTouchOutputSetting();
                ReadPIDTouchOutputSettingData(binaryReader, ref aPIDTouchOutputSetting);
                aPIDTouchConfiguration.PIDTouchOutputSettingss = aPIDTouchOutputSetting;

            }
            return aPIDTouchConfiguration;
        }

        private void ReadPIDTouchOutputSettingData(System.IO.BinaryReader binaryReader, ref PIDTouchOutputSetting aPIDTouchOutputSetting)
        {
            // Any non-zero int becomes true, matching the 1/0 values written by
            // WritePIDTouchOutputSetting.
            aPIDTouchOutputSetting.AnalogOutput = binaryReader.ReadInt32() != 0;
            aPIDTouchOutputSetting.DataRregisterOutput = binaryReader.ReadInt32() != 0;
            aPIDTouchOutputSetting.CmbAnalogOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MaxValueOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MinValueOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ManipulatedVariableLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.UpperLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.LowerLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ManualModeOutputMV = binaryReader.ReadDouble();
            aPIDTouchOutputSetting.OutputMVRateOfChange = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ProportionalBandOffset = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ControlPeriod = binaryReader.ReadDouble();
            aPIDTouchOutputSetting.MinValueMV = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MaxValueMV = binaryReader.ReadInt32();
        }

        private void ReadPIDTouchControlSettingsData(System.IO.BinaryReader binaryReader, ref PIDTouchControlSetting aPIDTouchControlSetting)
        {
            aPIDTouchControlSetting.ControlMode = binaryReader.ReadInt32();
            aPIDTouchControlSetting.ControlAction = binaryReader.ReadInt32(); ;
            aPIDTouchControlSetting.SetPoint = binaryReader.ReadInt32();
            aPIDTouchControlSetting.ProportionalBand = binaryReader.ReadDouble();
            aPIDTouchControlSetting.IntegralTime = binaryReader.ReadDouble();
            aPIDTouchControlSetting.DerivativeTime = binaryReader.ReadDouble();
            // Single bytes, unlike the neighbouring int fields; reading four bytes here would
            // misalign AtsBias and every block after it.
            aPIDTouchControlSetting.DerivativeGain = binaryReader.ReadByte();
            aPIDTouchControlSetting.AntiRestWindup = binaryReader.ReadByte();
            aPIDTouchControlSetting.AtsBias = binaryReader.ReadInt32();
        }

        void ReadPIDTouchInputSettingsData(System.IO.BinaryReader binaryReader, ref PIDTouchInputSetting pIDTouchInputSetting)
        {
            // Same int-to-bool rule as the output block: zero is false and anything else is true.
            pIDTouchInputSetting.AnalogInput = binaryReader.ReadInt32() != 0;
            pIDTouchInputSetting.CmdAnalogInput = binaryReader.ReadInt32();
            pIDTouchInputSetting.DataRregister = binaryReader.ReadInt32() != 0;
            pIDTouchInputSetting.DataType = binaryReader.ReadInt32();
            pIDTouchInputSetting.MaxValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.MinValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.HighAlarmValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.LowAlarmValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.SamplingPeriod = binaryReader.ReadDouble();
            pIDTouchInputSetting.MinValuePV = binaryReader.ReadInt32();
            pIDTouchInputSetting.MaxValuePV = binaryReader.ReadInt32();
            pIDTouchInputSetting.DataTypeForPV = binaryReader.ReadInt32();

            // Files below version 173 end the input block after DataTypeForPV. Their alarm list
            // keeps whatever PIDTouchInputSetting holds after construction. Indexing up to 3
            // requires that list to already have at least four entries.
            if (LadderFileVersion >= 173)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Fields are read in the order WritePIDTouchInputSetting writes them: type,
                    // value, hysteresis, delay.
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchAlarmType = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchAlarmValue = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchHysteresis = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchDelay = binaryReader.ReadInt32();
                }   
            }

        }

    }
}
