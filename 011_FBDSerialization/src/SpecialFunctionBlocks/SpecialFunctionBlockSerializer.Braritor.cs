/*
 * Serializers for several special function blocks. Each block is written to a DataBuffer and read
 * back from a BinaryReader in the same fixed order of fields, and nothing in the stream marks
 * which field is which, so any change to one side must be made to the other. Most blocks start
 * with a UInt16 output number, then their operand allocation numbers, then numeric settings stored
 * as decimal strings. Each string is a UTF-8 byte count followed by its bytes. Reading registers
 * every non-empty operand name in the symbol table and, for all blocks except the script block,
 * finishes with LoadCommunicationData once every field has been set.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Serializes an FBARAMP block: the output number, one string per secondary operand, five
    /// configuration values, and then a table of ramp steps with seven values each.
    /// </summary>
    public class SerializerAdvanceRampPulseOutput : FunctionBlockSerializer
    {
        public SerializerAdvanceRampPulseOutput(ISymbolTable symbolTable) : base(symbolTable)
        {
        }

        /// <summary>
        /// Reads fields in the exact order WriteFunctionBlockSpecificData writes them. The number
        /// of operand strings comes from the target block's own ListOfSecondryOperands count, not
        /// from the stream, so the block must already have the same number of operand slots as the
        /// block that was written.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBARAMP currentBlock = (FBARAMP)block;
            Encoding codingType = Encoding.UTF8;

            int outputNumber = reader.ReadUInt16();
            string deviceName = string.Empty;
            currentBlock.OutputNumber = outputNumber;

            for (int OperandIndex = 0; OperandIndex < currentBlock.ListOfSecondryOperands.Count; OperandIndex++)
            {
                deviceName = ReadString(reader);

                // An empty name still goes into its operand slot; it just is not registered in the
                // symbol table.
                if (!string.IsNullOrEmpty(deviceName))
                {
                    SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
                }
                currentBlock.SetOperandStructValue(OperandIndex, deviceName);
            }

            // The five configuration values are read in the order the writer emits them:
            // reversible control, operation mode, step count, start step and interrupt step.
            deviceName = ReadString(reader);
            currentBlock.ARAMPConfigurationData.ReversibleControl = Convert.ToInt32(deviceName);

            deviceName = ReadString(reader);
            currentBlock.ARAMPConfigurationData.OperationMode = Convert.ToInt32(deviceName);

            deviceName = ReadString(reader);
            // NoOfSteps drives the step loop below. The writer stores the actual table count here,
            // so it matches the number of step records in the stream.
            currentBlock.ARAMPConfigurationData.NoOfSteps = Convert.ToInt32(deviceName);

            deviceName = ReadString(reader);
            currentBlock.ARAMPConfigurationData.StartStepNo = Convert.ToInt32(deviceName);

            deviceName = ReadString(reader);
            currentBlock.ARAMPConfigurationData.InterruptStepNo = Convert.ToInt32(deviceName);

            // Steps are keyed by their stored step number. SortedList.Add throws ArgumentException
            // if two records carry the same step number.
            SortedList<int, RampTableSetting> tableSettings = new SortedList<int, RampTableSetting>();
            for (int index = 0; index < currentBlock.ARAMPConfigurationData.NoOfSteps; index++)
            {
                int stepNo = 1;
                RampTableSetting rampblock = new RampTableSetting();

                deviceName = ReadString(reader); // StepNo
                // The default of 1 is always replaced by the value in the stream.
                stepNo = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.SteadyPulsFreq = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.FreqChangeTime = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.PresetValue = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.AcceDecControl = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.ControlDirection = Convert.ToInt32(deviceName);

                deviceName = ReadString(reader);
                rampblock.NextStepNo = Convert.ToInt32(deviceName);

                tableSettings.Add(stepNo, rampblock);
            }

            // The table is applied only after all step records are read, so a failure partway
            // through leaves the block's previous table in place.
            currentBlock.ARAMPConfigurationData.SetRampTableSettingList(tableSettings);
            // This call comes last so that it sees the output number, operands, configuration and
            // table already loaded.
            currentBlock.LoadCommunicationData();
        }

        /// <summary>
        /// A null block returns without writing anything, so the stream has no record for it.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBARAMP currentBlock = (FBARAMP)block;
            buffer.Add((UInt16)currentBlock.OutputNumber);

            int index;
            // Operands are written by slot index. The reader fills the same indices using its own
            // slot count.
            for (index = 0; index < currentBlock.ListOfSecondryOperands.Count; index++)
            {
                WriteDataToBuffer(buffer, currentBlock.GetOperandStruct(index).AllocationNumber);
            }

            // When the table is empty, one default step keyed 1 is added before writing, so the
            // stream holds a step record. The step count written is the number of records that
            // follow, so the reader consumes exactly those records.
            SortedList<int, RampTableSetting> rampTableSettings = currentBlock.ARAMPConfigurationData.GetRampTableSettingList();
            if (rampTableSettings.Count.Equals(0))
                rampTableSettings.Add(1, new RampTableSetting());

            // This order must match the five reads that start at the ReversibleControl assignment
            // in ReadFunctionBlockSpecificData.
            WriteDataToBuffer(buffer, currentBlock.ARAMPConfigurationData.ReversibleControl.ToString());
            WriteDataToBuffer(buffer, currentBlock.ARAMPConfigurationData.OperationMode.ToString());
            WriteDataToBuffer(buffer, rampTableSettings.Count.ToString());
            WriteDataToBuffer(buffer, currentBlock.ARAMPConfigurationData.StartStepNo.ToString());
            WriteDataToBuffer(buffer, currentBlock.ARAMPConfigurationData.InterruptStepNo.ToString());

            // SortedList enumerates in ascending key order, so steps are written by step number
            // whatever order they were added in. For example, keys 3 and 1 are written as 1 then
            // 3.
            foreach (KeyValuePair<int, RampTableSetting> step in rampTableSettings)
            {
                WriteDataToBuffer(buffer, step.Key.ToString());
                WriteDataToBuffer(buffer, step.Value.SteadyPulsFreq.ToString());
                WriteDataToBuffer(buffer, step.Value.FreqChangeTime.ToString());
                WriteDataToBuffer(buffer, step.Value.PresetValue.ToString());

                // AcceDecControl is written directly as a UTF-8 byte count and its bytes. The
                // reader takes it with ReadString like the fields around it, so this layout has to
                // match what ReadString consumes.
                buffer.Add(Encoding.UTF8.GetByteCount(step.Value.AcceDecControl.ToString()));
                buffer.Add(Encoding.UTF8.GetBytes(step.Value.AcceDecControl.ToString()));

                WriteDataToBuffer(buffer, step.Value.ControlDirection.ToString());
                WriteDataToBuffer(buffer, step.Value.NextStepNo.ToString());
            }
        }
    }
    /// <summary>
    /// Serializes an FBRAMP block: the output number, exactly two operand strings at indices 0 and
    /// 1, and then six numeric settings.
    /// </summary>
    public class SerializerRampPulseOutput : FunctionBlockSerializer
    {
        /// <summary>
        /// Holds the same table that was passed to the base constructor. A null table here only
        /// skips registration and does not stop reading.
        /// </summary>
        private ISymbolTable currentSymbolTable;

        public SerializerRampPulseOutput(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.currentSymbolTable = symbolTable;
        }

        /// <summary>
        /// Each field is read inline as an Int32 byte count, then that many bytes decoded as UTF-8,
        /// in the order the writer emits them.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBRAMP currentBlock = (FBRAMP)block;
            Encoding codingType = Encoding.UTF8;

            int outputNumber = reader.ReadUInt16();

            string deviceName = string.Empty;
            currentBlock.OutputNumber = outputNumber;

            int operandIndex = 0;
            int sizeOfString = reader.ReadInt32();
            // BinaryReader.ReadBytes returns fewer bytes than asked if the stream ends, and
            // GetString decodes whatever was returned.
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            // Registration needs both a table and a non-empty name, but the operand slot is set
            // either way.
            if (currentSymbolTable != null && !string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }
            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            operandIndex++;
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            if (currentSymbolTable != null && !string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }
            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            // The numeric fields go through Convert.ToInt32; for example "1500" becomes 1500. A
            // zero-length field gives an empty string, for which Convert.ToInt32 throws
            // FormatException.
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.ReversibleControlEnable = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.OperationMode = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.SteadyPulseFrequency = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.InitialPulseFrequency = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.FrequencyChangeTime = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.PresetValue = Convert.ToInt32(deviceName);

            currentBlock.LoadCommunicationData();
        }

        /// <summary>
        /// Writes the fields that ReadFunctionBlockSpecificData reads, in the same order. Each
        /// value is a UTF-8 byte count followed by the bytes of its decimal or allocation-number
        /// text.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBRAMP currentBlock = (FBRAMP)block;
            buffer.Add((UInt16)currentBlock.OutputNumber);

            int addressCount = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            addressCount++;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            // Order after the two operands: ReversibleControlEnable, OperationMode,
            // SteadyPulseFrequency, InitialPulseFrequency, FrequencyChangeTime, PresetValue. This
            // must match the six reads in ReadFunctionBlockSpecificData.
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.ReversibleControlEnable.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.ReversibleControlEnable.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.OperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.OperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.SteadyPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.SteadyPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.InitialPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.InitialPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.FrequencyChangeTime.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.FrequencyChangeTime.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PresetValue.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PresetValue.ToString()));
        }
    }
    /// <summary>
    /// Serializes an FBZRN block: the output number, two operand strings, and then four numeric
    /// settings.
    /// </summary>
    public class SerializerZeroReturn : FunctionBlockSerializer
    {
        private ISymbolTable currentSymbolTable;

        public SerializerZeroReturn(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.currentSymbolTable = symbolTable;
        }

        /// <summary>
        /// The layout is read in writer order: output number, operands 0 and 1, then operation
        /// mode, initial pulse frequency, creep operation mode and creep pulse frequency.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBZRN currentBlock = (FBZRN)block;
            Encoding codingType = Encoding.UTF8;

            int outputNumber = reader.ReadUInt16();

            string deviceName = string.Empty;
            currentBlock.OutputNumber = outputNumber;

            int operandIndex = 0;
            int sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.SetOperandStructValue(operandIndex, deviceName);
            // Registration is skipped when the table is null or the name is empty. The operand
            // slot was already set on the line above.
            if (currentSymbolTable != null && !string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }

            operandIndex++;
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            if (currentSymbolTable != null && !string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }
            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            // Convert.ToInt32 throws FormatException on an empty or non-numeric field, which
            // leaves the block partly loaded.
            currentBlock.OperationMode = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.InitialPulseFrequency = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.CreepOperationMode = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.CreepPulseFrequency = Convert.ToInt32(deviceName);
            // This is called only after all four settings are assigned.
            currentBlock.LoadCommunicationData();
        }

        /// <summary>
        /// Writes the four settings after the operands in the order ReadFunctionBlockSpecificData
        /// expects them. A null block writes nothing.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBZRN currentBlock = (FBZRN)block;
            buffer.Add((UInt16)currentBlock.OutputNumber);

            int addressCount = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            addressCount++;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.OperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.OperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.InitialPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.InitialPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.CreepOperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.CreepOperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.CreepPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.CreepPulseFrequency.ToString()));
        }
    }
    /// <summary>
    /// Serializes an FBPulseOutput block: the output number, two operand strings, a pulse-counting
    /// flag, operation mode, output pulse frequency and preset value.
    /// </summary>
    public class SerializerPulseOutput : FunctionBlockSerializer
    {
        /// <summary>
        /// Set from the same constructor argument given to the base. Inside this class, the name
        /// refers to this field and not the inherited one.
        /// </summary>
        private ISymbolTable symbolTable;

        public SerializerPulseOutput(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.symbolTable = symbolTable;
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBPulseOutput currentBlock = (FBPulseOutput)block;
            Encoding codingType = Encoding.UTF8;
            int outputNumber = reader.ReadUInt16();
            string deviceName = string.Empty;
            currentBlock.OutputNumber = outputNumber;
            int operandIndex = 0;
            int sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));

            // Only non-empty names are registered; the table is not checked for null here.
            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
            }

            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            operandIndex++;
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));

            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
            }

            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            // Only the exact text "1" turns pulse counting on; any other text, including an empty
            // string, turns it off.
            if (deviceName.Equals("1"))
            {
                currentBlock.PulseCounting = true;
            }
            else
            {
                currentBlock.PulseCounting = false;
            }

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            // Order after the flag: OperationMode, OutputPulseFrequency, PresetValue, matching the
            // writer.
            currentBlock.OperationMode = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.OutputPulseFrequency = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.PresetValue = Convert.ToInt32(deviceName);
            // Reloads communication data once all six fields are set.
            currentBlock.LoadCommunicationData();
        }

        /// <summary>
        /// Writes the output number, two operands, flag and three numbers in the order
        /// ReadFunctionBlockSpecificData reads them. A null block writes nothing.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBPulseOutput currentBlock = (FBPulseOutput)block;
            buffer.Add((UInt16)currentBlock.OutputNumber);

            int addressCount = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            addressCount++;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));

            // The flag is stored as the one-byte string "1" or "0", which the reader compares
            // against "1".
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PulseCounting ? "1" : "0"));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PulseCounting ? "1" : "0"));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.OperationMode.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.OperationMode.ToString()));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.OutputPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.OutputPulseFrequency.ToString()));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PresetValue.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PresetValue.ToString()));
        }
    }
    /// <summary>
    /// Serializes an FBPWM block: the output number, two operand strings, a pulse-counting flag,
    /// then output pulse frequency, PulseWithRadio and preset value. It has no operation mode,
    /// unlike the pulse output block.
    /// </summary>
    public class SerializerPulseWidthModulation : FunctionBlockSerializer
    {
        private ISymbolTable symbolTable;

        public SerializerPulseWidthModulation(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.symbolTable = symbolTable;
        }

        /// <summary>
        /// Reads in writer order. The flag is true only for the text "1", and the three numbers are
        /// parsed with Convert.ToInt32.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBPWM currentBlock = (FBPWM)block;
            Encoding codingType = Encoding.UTF8;
            int outputNumber = reader.ReadUInt16();
            string deviceName = string.Empty;
            currentBlock.OutputNumber = outputNumber;
            int operandIndex = 0;
            int sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
            }
            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            operandIndex++;
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
            }
            currentBlock.SetOperandStructValue(operandIndex, deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            if (deviceName.Equals("1"))
            {
                currentBlock.PulseCounting = true;

            }
            else
            {
                currentBlock.PulseCounting = false;
            }

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            // The order here, OutputPulseFrequency then PulseWithRadio then PresetValue, must
            // match the writer's last three fields.
            currentBlock.OutputPulseFrequency = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.PulseWithRadio = Convert.ToInt32(deviceName);

            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.PresetValue = Convert.ToInt32(deviceName);
            currentBlock.LoadCommunicationData();
        }

        /// <summary>
        /// Writes the same sequence the reader consumes. Note that the second operand is followed
        /// directly by the "1"/"0" flag.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBPWM currentBlock = (FBPWM)block;
            buffer.Add((UInt16)currentBlock.OutputNumber);

            int addressCount = 0;
            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            addressCount++;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PulseCounting ? "1" : "0"));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PulseCounting ? "1" : "0"));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.OutputPulseFrequency.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.OutputPulseFrequency.ToString()));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PulseWithRadio.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PulseWithRadio.ToString()));

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.PresetValue.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.PresetValue.ToString()));
        }
    }
    /// <summary>
    /// Serializes an FBSCRIPT block as just two operand strings. There is no output number, and
    /// reading does not call LoadCommunicationData.
    /// </summary>
    class SerializerSCRPT : FunctionBlockSerializer
    {
        private ISymbolTable currentSymbolTable;

        public SerializerSCRPT(ISymbolTable symbolTable) : base(symbolTable)
        {
            this.currentSymbolTable = symbolTable;
        }

        /// <summary>
        /// Reads operands 0 and 1, each as an Int32 byte count and UTF-8 bytes. Each slot is set
        /// first, then non-empty names are registered in the symbol table.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBSCRIPT currentBlock = (FBSCRIPT)block;
            Encoding codingType = Encoding.UTF8;
            string deviceName = string.Empty;

            int operandIndex = 0;
            int sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.SetOperandStructValue(operandIndex, deviceName);
            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }

            operandIndex++;
            sizeOfString = reader.ReadInt32();
            deviceName = codingType.GetString(reader.ReadBytes(sizeOfString));
            currentBlock.SetOperandStructValue(operandIndex, deviceName);
            if (!string.IsNullOrEmpty(deviceName))
            {
                SerializationUtility.AddNewDeviceAddressToSymbolTable(currentSymbolTable, deviceName);
            }
        }

        /// <summary>
        /// Writes only the two operand allocation numbers, each as a UTF-8 byte count followed by
        /// its bytes, matching the reader's two reads. A null block writes nothing.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
            {
                return;
            }

            FBSCRIPT currentBlock = (FBSCRIPT)block;
            int addressCount = 0;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            addressCount++;

            buffer.Add(Encoding.UTF8.GetByteCount(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(currentBlock.GetOperandStruct(addressCount).AllocationNumber));
        }
    }
}
