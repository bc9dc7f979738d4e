/*
 * Models the delay-timer function blocks of the diagram editor. The five timers TIMU, TIMD, TIMOD,
 * TIMOU and TIMCU derive from the class declared here and add their preset encoding and a few
 * overrides. The class writes the code-file header bytes and reads them back: the block ID, a
 * custom code packing output inversion with the time unit, and the block number. It validates the
 * trigger and reset inputs and the preset parameters, names connectors and parameters for display
 * and project comparison, and clears register-type operands on clones. Presets live in the
 * secondary operand list, one entry per preset and two for TIMCU.
 */
namespace FBDDataClasses.Timers.DelayTimers
{
    using FBCommonInterfaces;
    using System;
    using System.Drawing;
    using BasicDrawing.FunctionalBlocks;
    using WindLDR.CommonClasses;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using FBDValidation;

    [Serializable]
    public class FBDelayTimers : FunctionBlock
    {
        private int blocktype;
        private int invert;
        private int protection;
        /// <summary>
        /// Holds a TimeUnitEnum value as an int; it drives the low bits of the custom code,
        /// GetTimeUnitInfo and the comparison text, and
        /// ReadBinaryDataForOptionAndBlockNumberFromCodFile sets it from the code file.
        /// </summary>
        private int timeunit;
        private int timernumber;
        private int reset;
        /// <summary>
        /// Both settings start as 0 here, but the constructor replaces them with empty strings.
        /// </summary>
        private object offdelaysetting = 0;
        private object ondelaysetting = 0;

        /// <summary>
        /// Zeroes the timer options but not blocktype, which each subclass constructor assigns
        /// through BlockType after this constructor has run. Each input connector present once the
        /// base constructor has finished is marked as able to take a line inversion.
        /// </summary>
        public FBDelayTimers(Point startPos,IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.invert = 0;
            this.protection = 0;
            this.timeunit = 0;
            this.timernumber = 0;
            this.reset = 0;
            this.offdelaysetting = "";
            this.ondelaysetting = "";

            // [UFO-7 FBD] The Line Inversion function is enabled in Input terminal of function block ON delay Timer
            foreach (var connector in this.InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        #region IBinaryRepresentation

        /// <summary>
        /// Get the binary data for Function Block custom code and FB instance number
        /// </summary>
        /// <returns>Byte array having FB information</returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Layout is byte 0 the block ID, byte 1 the custom code, and bytes 2 and 3 the block
            // number. Example: an inverted output with a 10 ms unit gives the custom code 0x80 | 2
            // = 0x82.
            var functionBlockInfo = new byte[4];
            functionBlockInfo[0] = this.FunctionBlockID;
            var isOutputConnectorInverted = this.OutputConnectors[0].IsInverted ? true : false;
            byte fbCustomCode = 0;
            if (isOutputConnectorInverted == true)
            {
                // Bit 7 flags an inverted output. The time-unit codes 0 to 4 below fit in the low
                // three bits, so the two never overlap.
                fbCustomCode |= 0x80;
            }

            // A value outside the five listed units falls to default and leaves the low bits 0,
            // which is the same code as 1 second.
            switch ((FBD.CommonEnumerations.TimeUnitEnum)this.timeunit)
            {
                case FBD.CommonEnumerations.TimeUnitEnum._1sec:
                    fbCustomCode |= 0;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._100ms:
                    fbCustomCode |= 1;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._10ms:
                    fbCustomCode |= 2;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._1ms:
                    fbCustomCode |= 3;
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._1min:
                    fbCustomCode |= 4;
                    break;
                default:
                    break;
            }
            functionBlockInfo[1] = fbCustomCode;
            // The allocation number string is turned into its numeric value and truncated to 16
            // bits. BitConverter uses the host byte order, so on a little-endian machine block 5
            // becomes the bytes 0x05, 0x00. The reader reverses this with BitConverter.ToInt16.
            var blockNumber = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            functionBlockInfo[2] = blockNumber[0];
            functionBlockInfo[3] = blockNumber[1];
            return functionBlockInfo;
        }

        #endregion

        #region FBBaseClass

        /// <summary>
        /// TRG is registered as input 1 and RST as input 2. RST is added only when the type is
        /// neither TIMD nor TIMU, so those two timers are checked for the trigger alone. The base
        /// helper then checks the registered inputs against the block and updates isValid through
        /// its ref argument.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            var isValid = true;
            this.inputInfoList.Add(this.CreateInputInfoList("TRG", 1, false));
            if (!(FBD.CommonEnumerations.FBType.TIMD == this.FunctionBlockType) && !(FBD.CommonEnumerations.FBType.TIMU == this.FunctionBlockType))
            {
                this.inputInfoList.Add(this.CreateInputInfoList("RST", 2, true));
            }

            this.ValidateInputConnectorsUnconnectedState(block, ref isValid, this.inputInfoList);

            return isValid;
        }

        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;

            // Kept so that Monitor mode can drop the errors counted by this call.
            int oldErrorCount = errorCount;
            string onDelaySetting = xmlResourceManager.GetMLString("ON_DELAY_SETTING", "On-Delay Setting");
            string offDelaySetting = xmlResourceManager.GetMLString("OFF_DELAY_SETTING", "Off-Delay Setting");
            string presetValue = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");

            // Each preset is registered with its display label under parameter index 2; TIMCU also
            // registers the off-delay preset at 3. Any type other than these five registers
            // nothing.
            switch (this.FunctionBlockType)
            {
                case FBD.CommonEnumerations.FBType.TIMOD:                   
                case FBD.CommonEnumerations.FBType.TIMOU:
                    this.parameterInfoList.Add(this.CreateParameterInfo(2, presetValue, this.GetOperand(0)));
                    break;
                case FBD.CommonEnumerations.FBType.TIMU:
                case FBD.CommonEnumerations.FBType.TIMD:
                    this.parameterInfoList.Add(this.CreateParameterInfo(2, presetValue, this.GetOperand(0)));
                    break;
                case FBD.CommonEnumerations.FBType.TIMCU:
                    this.parameterInfoList.Add(this.CreateParameterInfo(2, onDelaySetting, this.GetOperand(0)));
                    this.parameterInfoList.Add(this.CreateParameterInfo(3, offDelaySetting, this.GetOperand(1)));
                    break;
            }

            isValid = this.IsFBParameterDataValid();

            // Any nonzero errorCount, including errors counted before this call, makes the result
            // false, whatever IsFBParameterDataValid returned.
            if (this.errorCount > 0)
            {
                isValid = false;
                // In Monitor mode the count goes back to its value at entry, so errors found here
                // are not kept, while the method still returns false.
                if (this.errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    // [UFO-6] The import was successful, even if the plc code for timer FB has invalid operand. 
                    this.errorCount = oldErrorCount;
                }
            }

            // The same result is kept on the block for simulation.
            this.IsValidParameterInSimulation = isValid;
            return isValid;
        }

        #endregion

        #region FBDelayTimer public methods

        /// <summary>
        /// Encodes one operand into mCode through the shared helper, passing the operand type
        /// derived from the operand's allocation number. The timer subclasses call this with
        /// timcnt_type 0 and dataType -1.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            new BinaryCodeGeneratorHelper().GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// Enum names carry a leading underscore, so _100ms comes back as 100ms and _1min as 1min.
        /// </summary>
        public string GetTimeUnitInfo()
        {
            return Enum.GetName(typeof(FBD.CommonEnumerations.TimeUnitEnum), this.timeunit).ToString().Trim('_');
        }

        /// <summary>
        /// TIMCU takes two consecutive device addresses, one per preset, and every other timer type
        /// takes one.
        /// </summary>
        public override int GetConsecutiveDeviceAddressCount()
        {
            return !this.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.TIMCU) ? 1 : 2;
        }

        /// <summary>
        /// The names follow the preset count from GetConsecutiveDeviceAddressCount. A single preset
        /// is TP, while TIMCU's two are TP1 and TP2. Any other index gives a dash.
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    if (this.fbType == FBD.CommonEnumerations.FBType.TIMCU)
                    {
                        return "TP1"; 
                    }
                    else
                    {
                        return "TP";
                    }

                case 1:
                    return "TP2";
            }

            return "-";
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Read the FB binary and initialize the FB instance.
        /// </summary>
        /// <param name="codeFileData">complete binary data</param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Expects the custom code at index 0 and the block number at 1 and 2, the order of
            // bytes 1 to 3 written by GetBinaryDataForTypeOptionAndBlockNumber. The inversion bit
            // is cleared in the caller's array as well as in the local copy, so the remaining
            // value compares directly with 0 to 4. For example, 0x82 sets the output inverted and
            // leaves 0x02, so timeunit becomes 2.
            var fbCustomCode = codeFileData[0];
            if ((fbCustomCode & 0x80) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                codeFileData[0] = (byte)(fbCustomCode ^ 0x80);
                fbCustomCode = codeFileData[0];
            }

            // Codes 0 to 4 are decoded. Any other value leaves timeunit as
            // it was.
            if (fbCustomCode == 0x00)
            {
                this.timeunit = 0;
            }
            else if (fbCustomCode == 0x01)
            {
                this.timeunit = 1;
            }
            else if (fbCustomCode == 0x02)
            {
                this.timeunit = 2;
            }
            else if (fbCustomCode == 0x03)
            {
                this.timeunit = 3;
            }
            else if (fbCustomCode == 0x04)
            {
                this.timeunit = (int)FBD.CommonEnumerations.TimeUnitEnum._1min;
            }

            var allocationNumber = new byte[2];
            allocationNumber[0] = codeFileData[1];
            allocationNumber[1] = codeFileData[2];
            // Read in host byte order to match BitConverter.GetBytes in the writer, as a signed
            // 16-bit value.
            this.BlockNumber = BitConverter.ToInt16(allocationNumber, 0);
        }

        /// <summary>
        /// Reads the presets back as the timers' GetFunctionBlockSpecificBinaryData writes them: 2 bytes each, a
        /// constant's value (a data register's number, which the code file reader tells by the timer table).
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            for (int i = 0; i < this.ListOfSecondryOperands.Count; i++)
            {
                // Each preset is read as a two-byte word and stored as its decimal string.
                // Removing the two bytes from the front leaves the next preset at index 0. TIMCU
                // therefore consumes four bytes and the other timers two, and the caller's buffer
                // is left just past the presets.
                this.SetOperandStructValue(i, GlobalFunctions.MakeWord(codeFileData[0], codeFileData[1]).ToString());
                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);
            }
        }

        /// <summary>
        /// Input numbering here starts at 1. Index 1 is TRG and any other index, 0 included, is
        /// RST, matching the input numbers 1 and 2 registered in IsInputTerminalConnected.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            var inputConnectorName = string.Empty;
            if (index == 1)
            {
                inputConnectorName = "TRG";
            }
            else
            {
                inputConnectorName = "RST";
            }

            return inputConnectorName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// For all five delay-timer types, the value from GetBlockMonitorType is replaced by the
        /// fixed monitor type 23. Any other type keeps the computed value.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            var dataType = this.OperandStructure.AllocationNumber;
            var monitorType = this.GetBlockMonitorType(0, dataType);

            switch (this.FunctionBlockType)
            {
                case FBD.CommonEnumerations.FBType.TIMD:
                case FBD.CommonEnumerations.FBType.TIMCU:
                case FBD.CommonEnumerations.FBType.TIMOD:
                case FBD.CommonEnumerations.FBType.TIMOU:
                case FBD.CommonEnumerations.FBType.TIMU:
                    {
                        monitorType = 23;
                    }

                    break;
                default:
                    break;
            }

            return monitorType;
        }

        /// <summary>
        /// Deep clone the function block by creating a new function block instance
        /// </summary>
        /// <param name="newFunctionBlock">Cloned function block instance</param>
        /// <returns>Deep cloned function block</returns>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            // index tracks the position in the source operand list, so the clone's operand at the
            // same position is the one cleared. Operands with an empty allocation number are left
            // alone.
            int index = 0;
            // Clears operands in the clone that are registers or mediate devices, so
            // comparing projects does not carry a global-variable data type over to the copy.
            foreach (OperandStruct secondryOperand in this.secondryOperandList)
            {
                // For the first operand, the kinds listed (data registers and memory-information types
                // among them) are cleared; a preset GetOperandType gives Constant for is kept, so an
                // undo or a paste keeps it. For later operands, only mediate devices are cleared.
                if (index == 0)
                {
                    if (!string.IsNullOrEmpty(secondryOperand.AllocationNumber))
                    {
                        EnumOperandTypes secondaryOpType = GlobalFunctions.GetOperandType(secondryOperand.AllocationNumber);

                        // [UFO-8][FBD] App crash is observed when comparing the project with compared project
                        // When comparing, the global variable datatype of TIM No needs to reset to not global variable
                        switch (secondaryOpType)
                        {
                            case EnumOperandTypes.CNSubFormat:
                            case EnumOperandTypes.CounterPreset:
                            case EnumOperandTypes.DataRegister:
                            case EnumOperandTypes.DecimalConstant:
                            case EnumOperandTypes.ConstantFloat:
                            case EnumOperandTypes.IntegerConstant:
                            case EnumOperandTypes.LD_MemoryInformation:
                            case EnumOperandTypes.ST_MemoryInformation:
                                newFunctionBlock.GetOperandStruct(index).AllocationNumber = string.Empty;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // [UF-7]Datatype of global device is changed to Non-global device while comparing.
                    if (!string.IsNullOrEmpty(secondryOperand.AllocationNumber) && GlobalFunctions.GetOperandType(secondryOperand.AllocationNumber) == EnumOperandTypes.MediateDevice)
                    {
                        newFunctionBlock.GetOperandStruct(index).AllocationNumber = string.Empty;
                    }
                }

                index++;
            }

            // The base class receives the clone with these operands already cleared, and its
            // result is returned.
            return base.DeepCloneParameterAndAddtionalProperties(newFunctionBlock);
        }

        #endregion

        #region FBDelayTimer Public Properties
        /// <summary>
        /// Each subclass constructor sets this to its own block type code.
        /// </summary>
        public int BlockType
        {
            get
            {
                return this.blocktype;
            }

            set
            {
                this.blocktype = value;
            }
        }
        public int Invert
        {
            get
            {
                return this.invert;
            }

            set
            {
                this.invert = value;
            }
        }
        public int Protection
        {
            get
            {
                return this.protection;
            }

            set
            {
                this.protection = value;
            }
        }
        public int TimeUnit
        {
            get
            {
                return this.timeunit;
            }

            set
            {
                this.timeunit = value;
            }
        }
        public int TimerNumber
        {
            get
            {
                return this.timernumber;
            }

            set
            {
                this.timernumber = value;
            }
        }
        public int Reset
        {
            get
            {
                return this.reset;
            }

            set
            {
                this.reset = value;
            }
        }
        public object OffDelaySetting
        {
            get
            {
                return this.offdelaysetting;
            }

            set
            {
                this.offdelaysetting = value;
            }
        }
        public object OnDelaySetting
        {
            get
            {
                return this.ondelaysetting;
            }

            set
            {
                this.ondelaysetting = value;
            }
        }
        #endregion

        /// <summary>
        /// Replaces both caller lists with new ones holding a single column, the localized
        /// time-unit heading, and a single value. The unit is read from the block passed in,
        /// through a cast to its concrete timer class, not from this instance. A block of none of
        /// the five types leaves timeUnit at 0. Example: a TIMOD with a 100 ms unit yields "100 "
        /// followed by the localized ms text.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref System.Collections.Generic.List<string> compareColumnsNames, ref System.Collections.Generic.List<string> compareData)
        {
            string temp = string.Empty;
            int timeUnit = 0;
            compareColumnsNames = new System.Collections.Generic.List<string>();
            compareData = new System.Collections.Generic.List<string>();

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));

            if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMU)
            {
                timeUnit = (functionBlock as FBTIMU).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMD)
            {
                timeUnit = (functionBlock as FBTIMD).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMOD)
            {
                timeUnit = (functionBlock as FBTIMOD).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMOU)
            {
                timeUnit = (functionBlock as FBTIMOU).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMCU)
            {
                timeUnit = (functionBlock as FBTIMCU).TimeUnit;
            }

            switch ((FBD.CommonEnumerations.TimeUnitEnum)timeUnit)
            {
                case FBD.CommonEnumerations.TimeUnitEnum._1sec:
                    temp = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._100ms:
                    temp = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._10ms:                  
                    temp = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._1ms:
                    temp = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                case FBD.CommonEnumerations.TimeUnitEnum._1min:
                    temp = "1 " + XMLResourceManager.Default.GetMLString("MINUTE_0", "Minute");
                    break;
                // Unknown units display as 1 second in the comparison view.
                default:
                    temp = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
            }

            compareData.Add(temp);
        }

        /// <summary>
        /// Connector numbers here start at 0: 0 is the execution input and 1 the reset input,
        /// unlike the 1-based names in GetParameterNameForInputConnector. Any other number gives an
        /// empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");                  
                case 1:
                    return XMLResourceManager.Default.GetMLString("RESET_INPUT_1");                  
                default:
                    return "";
            }    
        }

        /// <summary>
        /// Only the first parameter gets a label here; FBTIMCU overrides this to label both of its
        /// presets.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            if(index == 0)
            {
                return XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
            }
            return "";
        }
    }
}
