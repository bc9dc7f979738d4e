/*
 * Models the ARAMP ladder instruction: six operand slots, per-index prompts, monitor types and
 * occupied widths, and its compiled mnemonic lines. AppendMnemonic writes the six operand lines
 * first. It then writes the setting-tab lines and the ramp-table lines, both read from an
 * ARAMPConfiguration held in rungElementConfiguration. ARAMPConfiguration holds the mode, the
 * reversible-control setting, the step counters and a step-keyed sorted list of RampTableSetting
 * entries. The instruction both prints these values and uses NoOfSteps to size operand 1.
 * DeepClone on both configuration classes copies every field, so a cloned configuration shares
 * neither the list nor its entries with the source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Represents the ARAMP instruction.
    /// </summary>
    [Serializable]
    public class ARAMP : AdvancedInstruction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ARAMP"/> class.
        /// </summary>
        /// <param name="startPosition">The start position.</param>
        public ARAMP(Point startPosition)
            : base(startPosition)
        {
            // The base constructor's operand list is discarded and replaced by exactly six slots,
            // indices 0 to 5. Index 0 has no prompt, but its allocation number is still emitted
            // and is tested against "1" when the ramp table's direction text is chosen.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            // The end point lies one rung-element width to the right of the start X and keeps the
            // current end Y, so the element occupies a single cell width.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.ARAMP;
            // A default configuration has one step, an empty ramp table, mode 0 and reversible
            // control 0. Both mnemonic helpers cast this field back and emit nothing if it holds
            // another type.
            rungElementConfiguration = new ARAMPConfiguration();
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the operand prompt of specific operand.
        /// </summary>
        /// <param name="operandIndex">The index of operand.</param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Index 0 and any index outside 1 to 5 get an empty prompt, so only five of the six
            // slots are labelled.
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
                case 5:
                    return "D2";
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
            // The field type is TagName for every index, including out-of-range ones.
            return EnumOperandFieldType.TagName;
        }

        /// <summary>
        /// Gets the type of the raw monitor.
        /// </summary>
        /// <param name="ithOperand">The ith operand.</param>
        /// <param name="allocationNumber">The allocation number.</param>
        /// <returns></returns>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            // Only operands 1 and 4 are monitored as signed 4-byte decimals. Operands 0, 2, 3 and
            // 5, and any other index, fall through to Bit.
            switch (ithOperand)
            {
                case 0:
                    return (int)MonitorTypes.Bit;
                case 1:
                case 4:
                    return (int)MonitorTypes.SNDec4Byte;
            }
            return (int)MonitorTypes.Bit;
        }

        /// <summary>
        /// Appends the compiled mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The mnemonic list.</param>
        /// <param name="LODInstruction">The LOD instruction.</param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Operands are emitted in index order 0 to 5, one line each, and only this first line
            // carries the mnemonic symbol. The later lines leave the symbol column empty.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            // Operand 3 is optional. A null or empty allocation is written as "-", so the operand
            // block stays at six lines either way. GetNumberOfOcupiedOperands counts an empty
            // operand 3 as occupying nothing.
            if (string.IsNullOrEmpty(GetOperand(3).AllocationNumber))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "-"));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            }
            
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));

            // The order is fixed: setting-tab lines directly follow the operands, and the ramp
            // table comes last.
            AppendMnemonicsForSettingTab(mnemonicList);
            AppendMnemonicsForRampTableTab(mnemonicList);
            return true;
        }

        /// <summary>
        /// For each ramp-table entry, in ascending step-key order, this writes seven lines: step,
        /// steady pulse frequency, frequency change time, preset value, direction, acceleration and
        /// next step. For example, key 2 with default values yields "Step 2", "Steady pulse
        /// frequency 100", "Frequency change time 100", "Preset value 100000000" and so on. An
        /// empty table adds no lines.
        /// </summary>
        private void AppendMnemonicsForRampTableTab(IMnemonicList mnemonicList)
        {
            ARAMPConfiguration aRAMPConfiguration = rungElementConfiguration as ARAMPConfiguration;
            if (aRAMPConfiguration != null)
            {
                foreach (KeyValuePair<int, RampTableSetting> keyValuePair in aRAMPConfiguration.GetRampTableSettingList())
                {
                    IMnemonic stepNoMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Step " + keyValuePair.Key);
                    // The step label is given zero machine-code bytes, and the preset value line
                    // below is given 4. The other lines keep whatever size the Mnemonic
                    // constructor sets.
                    stepNoMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(stepNoMnemonic);

                    IMnemonic steadyPulsFreqMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Steady pulse frequency " + keyValuePair.Value.SteadyPulsFreq);
                    mnemonicList.AddMnemonic(steadyPulsFreqMnemonic);

                    IMnemonic freqChangeTimeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Frequency change time " + keyValuePair.Value.FreqChangeTime);
                    mnemonicList.AddMnemonic(freqChangeTimeMnemonic);

                    IMnemonic presetValueMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Preset value " + keyValuePair.Value.PresetValue);
                    presetValueMnemonic.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(presetValueMnemonic);
                    // Direction stays "-" unless reversible control applies. When operand 0's
                    // allocation is exactly "1", any nonzero ReversibleControl (Single or Dual)
                    // enables it; otherwise only ReversibleControl 1 does. A ControlDirection
                    // other than 0 or 1 also leaves "-". Example: operand 0 is "0",
                    // ReversibleControl is 2, ControlDirection is 1, so the line reads "Direction
                    // -".
                    string direction = "-";
                    if (this.GetOperand(0).AllocationNumber=="1")
                    {
                        if (aRAMPConfiguration.ReversibleControl != 0)
                        {
                            if (keyValuePair.Value.ControlDirection == 0)
                            {
                                direction = "Forward";
                            }
                            else if (keyValuePair.Value.ControlDirection == 1)
                            {
                                direction = "Reverse";
                            }

                        }
                    }
                    else
                    {
                        if (aRAMPConfiguration.ReversibleControl == 1)
                        {
                            if (keyValuePair.Value.ControlDirection == 0)
                            {
                                direction = "Forward";
                            }
                            else if (keyValuePair.Value.ControlDirection == 1)
                            {
                                direction = "Reverse";
                            }
                        }
                    }
                    IMnemonic directionMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Direction " + direction);
                    mnemonicList.AddMnemonic(directionMnemonic);
                    // Only AcceDecControl 1 reads "Later"; 0 and every other value read "First".
                    string acceDec = "First";
                    if (keyValuePair.Value.AcceDecControl == 1)
                    {
                        acceDec = "Later";
                    }
                    IMnemonic acceDecMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Acceleration " + acceDec);
                    acceDecMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(acceDecMnemonic);
                    IMnemonic stepNoButtonMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Next Step " + keyValuePair.Value.NextStepNo);
                    mnemonicList.AddMnemonic(stepNoButtonMnemonic);

                    
                }
            }
        }

        /// <summary>
        /// Writes five lines: operation mode, reversible-control text, step count, start step and
        /// interrupt step. ReversibleControl 1 reads "Single", 2 reads "Dual", and any other value,
        /// including 0, reads "Disabled".
        /// </summary>
        private void AppendMnemonicsForSettingTab(IMnemonicList mnemonicList)
        {
            ARAMPConfiguration aRAMPConfiguration = rungElementConfiguration as ARAMPConfiguration;
            if (aRAMPConfiguration != null)
            {
                Point startPointMneomic = GetStartPosition(0);
                string machineCodeString = string.Empty;
                IMnemonic operationModeMnemonic = new Mnemonic(startPointMneomic, machineCodeString, "Operation Mode "+aRAMPConfiguration.OperationMode);
                mnemonicList.AddMnemonic(operationModeMnemonic);

                string reversibleCOntrolMode = "Disabled";
                switch (aRAMPConfiguration.ReversibleControl)
                {
                    case 1:
                        reversibleCOntrolMode = "Single";
                        break;
                    case 2:
                        reversibleCOntrolMode = "Dual";
                        break;
                }
                IMnemonic reversibleControlMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reversible Control " + reversibleCOntrolMode);
                // The byte sizes set here are 0 for reversible control, 1 for steps, 1 for start
                // step and 4 for interrupt step. The operation-mode line keeps the constructor's
                // default.
                reversibleControlMnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(reversibleControlMnemonic);

                IMnemonic tableStepMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Steps " + aRAMPConfiguration.NoOfSteps);
                tableStepMnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(tableStepMnemonic);

                IMnemonic setStepMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Start Step " + aRAMPConfiguration.StartStepNo);
                setStepMnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(setStepMnemonic);

                IMnemonic interruptStepMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Interrupt Step " + aRAMPConfiguration.InterruptStepNo);
                interruptStepMnemonic.MachineCodeBytes = 4;
                mnemonicList.AddMnemonic(interruptStepMnemonic);
            }
        }
        /// <summary>
        /// Gets the data type of each operand.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Get Number of Ocupied Operands(Consts 256/ Timer V Area 2/ C/CE/CTH/CTC etc 2).
        /// </summary>
        /// <param name="ithOperand">The ith operand.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // The configuration is read only for operand 1; the other indices return fixed widths.
            ARAMPConfiguration aRAMPConfiguration = rungElementConfiguration as ARAMPConfiguration;
            switch (ithOperand)
            {
                case 0: break;
                // Operand 1 occupies a 2-unit header plus 6 units per step. The default of 1 step
                // gives 8; NoOfSteps 3 gives 2 + 18 = 20. The count comes from NoOfSteps, not from
                // the number of ramp-table entries.
                case 1: return 2 + (6 * aRAMPConfiguration.NoOfSteps);
                case 2: return 1;
                case 3:
                    {
                        // Only an allocation exactly equal to string.Empty marks operand 3 as
                        // unused, in which case it occupies 0 units.
                        if (GetOperand(3).AllocationNumber == string.Empty)
                        {
                            return 0;
                        }
                        return 1;
                    }
                // Operands 4 and 5 have fixed widths of 9 and 5. Index 0 and out-of-range indices
                // occupy 0.
                case 4: return 9;
                case 5: return 5;
            }
            return 0;
        }

       
    }

    /// <summary>
    /// Contanins Configuration
    /// </summary>
    [Serializable]
    public class ARAMPConfiguration : IRungElementConfiguration
    {
        /// <summary>
        /// Defaults: 1 step, a maximum of 18, and start and interrupt step 1. The property setters
        /// store values unchecked, so nothing here keeps NoOfSteps within MaxNoOfSteps or equal to
        /// the ramp-table count.
        /// </summary>
        int operationMode = 0;
        int reversibleControlEnabled = 0;
        /// <summary>
        /// Keyed by step number and kept in ascending key order. GetRampTableSettingList returns
        /// this instance itself, so callers that add or remove entries change the configuration
        /// directly.
        /// </summary>
        SortedList<int, RampTableSetting> rampTableSettingList = new SortedList<int, RampTableSetting>();
        int noOfSteps = 1;
        int maxNoOfSteps = 18;
        int startStepNo = 1;
        int interruptStepNo = 1;
        public ARAMPConfiguration()
        {
        }

        public SortedList<int, RampTableSetting> GetRampTableSettingList()
        {
            return rampTableSettingList;
        }

        /// <summary>
        /// The passed list replaces the old one by reference. When a different list is passed, the
        /// old list is cleared first, so any other holder of that old list also sees it emptied.
        /// </summary>
        public void SetRampTableSettingList(SortedList<int ,RampTableSetting> parameterDataList)
        {
            if (!ReferenceEquals(rampTableSettingList, parameterDataList))
                rampTableSettingList.Clear();
            rampTableSettingList = parameterDataList;
        }

        /// <summary>
        /// Deeps the clone.
        /// </summary>
        /// <returns></returns>
        public IRungElementConfiguration DeepClone()
        {
            // Copies every scalar field and adds a DeepClone of each entry under the same key, so
            // edits to the clone's list or entries never reach this instance.
            ARAMPConfiguration aRAMPConfiguration=new ARAMPConfiguration();
            aRAMPConfiguration.operationMode=  operationMode;
            aRAMPConfiguration.reversibleControlEnabled = reversibleControlEnabled;
            aRAMPConfiguration.noOfSteps = noOfSteps;
            aRAMPConfiguration.interruptStepNo = interruptStepNo;
            aRAMPConfiguration.startStepNo = startStepNo;
            aRAMPConfiguration.maxNoOfSteps=maxNoOfSteps;
            foreach (KeyValuePair<int,RampTableSetting> keyValuePair in rampTableSettingList)
            {
                aRAMPConfiguration.rampTableSettingList.Add(keyValuePair.Key,keyValuePair.Value.DeepClone());
            }
            return aRAMPConfiguration;

        }

        /// <summary>
        /// Gets or sets the operation mode.
        /// </summary>
        /// <value>
        /// The operation mode.
        /// </value>
        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        /// <summary>
        /// Gets or sets the number of steps.
        /// </summary>
        /// <value>
        /// The number of steps.
        /// </value>
        public int NoOfSteps
        {
            get { return noOfSteps; }
            set { noOfSteps = value; }
        }

        public int StartStepNo
        {
            get { return startStepNo; }
            set { startStepNo = value; }
        }

        public int InterruptStepNo
        {
            get { return interruptStepNo; }
            set { interruptStepNo = value; }
        }

        /// <summary>
        /// Holds 0, 1 or 2 as read by the mnemonic code, meaning Disabled, Single or Dual, despite
        /// the "Enabled" name of the backing field.
        /// </summary>
        public int ReversibleControl
        {
            get { return reversibleControlEnabled; }
            set { reversibleControlEnabled = value; }
        }

        public int MaxNoOfSteps
        {
            get { return maxNoOfSteps; }
            set { maxNoOfSteps = value; }
        }
    }
    /// <summary>
    /// Stores one ramp step's values as plain integers with defaults: direction 0, acceleration
    /// control 0, frequency 100, change time 100, next step 1 and preset 100000000. DeepClone
    /// copies all six fields.
    /// </summary>
    [Serializable]
    public class RampTableSetting
    {
        int controlDirection = 0;
        int acceDecControl = 0;
        int steadyPulsFreq = 100;
        int freqChangeTime = 100;
        int nextStepNo = 1;
        int presetValue = 100000000;

        public RampTableSetting()
        {
        }

        /// <summary>
        /// Deeps the clone.
        /// </summary>
        /// <returns></returns>
        public RampTableSetting DeepClone()
        {
            RampTableSetting rampTableSetting=new RampTableSetting();
            rampTableSetting.steadyPulsFreq = steadyPulsFreq;
            rampTableSetting.freqChangeTime = freqChangeTime;
            rampTableSetting.controlDirection = controlDirection;
            rampTableSetting.acceDecControl = acceDecControl;
            rampTableSetting.nextStepNo = nextStepNo;
            rampTableSetting.presetValue = presetValue;
            return rampTableSetting;
        }

        public int SteadyPulsFreq
        {
            get { return steadyPulsFreq; }
            set { steadyPulsFreq = value; }
        }

        public int FreqChangeTime
        {
            get { return freqChangeTime; }
            set { freqChangeTime = value; }
        }

        public int ControlDirection
        {
            get { return controlDirection; }
            set { controlDirection = value; }
        }

        public int AcceDecControl
        {
            get { return acceDecControl; }
            set { acceDecControl = value; }
        }

        public int NextStepNo
        {
            get { return nextStepNo; }
            set { nextStepNo = value; }
        }

        public int PresetValue
        {
            get { return presetValue; }
            set { presetValue = value; }
        }
    }
}
