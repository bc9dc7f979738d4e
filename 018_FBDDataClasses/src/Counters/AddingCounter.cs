/*
 * Models counter function blocks for the diagram editor. CounterFB holds what all counter types
 * share, and AddingCounter adds the up counter's connector names, its preset operand and its
 * monitoring. For code generation, GetBinaryDataForTypeOptionAndBlockNumber packs the block ID, an
 * option byte (output inversion, word or double data) and the allocation number, and
 * GetFunctionBlockSpecificBinaryData adds the preset operands. The two Read methods turn those
 * bytes back into block state when a code file is loaded. ValidateFBParameters fills
 * parameterInfoList with the parameters of the block's type before the shared validation runs over
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using System.Drawing;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;

namespace FBDDataClasses.Counters
{
    [Serializable]
    public class CounterFB : FunctionBlock
    {
        public CounterFB(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Counters start as word data. The option byte and the consecutive address counts both
            // follow this value until it is changed.
            dataType = EnumDataTypes.Word;

            // Every input connector of a counter may be inverted. The output's inversion is only
            // stored in and read from the option byte.
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }

        }

        /// <summary>
        /// Builds a 4-byte header: the block ID, the option byte, then the allocation number as a
        /// 16-bit value in BitConverter's byte order. For example, allocation value 5 on a
        /// little-endian host gives ID, option, 05, 00.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] lengbytes = { FunctionBlockID, 0x00, 0x00, 0x00 };

            // Bit 7 (0x80) of the option byte marks an inverted output.
            bool isOutConnectorInverted = OutputConnectors[0].IsInverted ? true : false;

            byte option = 0x00;
            if (isOutConnectorInverted == true)
            {
                option = (byte)(option | 0x80);
            }

            // Bit 0 selects the data type: clear for word, set for double word. Any other data
            // type leaves it clear, which reads back as word. An inverted double-word counter
            // gives 0x81.
            if (DataType == EnumDataTypes.Word)
            {
                option = (byte)(option | 0x00);
            }
            else if (DataType == EnumDataTypes.Double)
            {
                option = (byte)(option | 0x01);
            }

            lengbytes[1] = option;
            // The cast to ushort keeps only the low 16 bits of the allocation value.
            byte[] addBCD = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            lengbytes[2] = addBCD[0];
            lengbytes[3] = addBCD[1];
            return lengbytes;
        }

        /// <summary>
        /// Fills mCode with the operand encoding of the allocation number. The operand type passed
        /// to the encoder is derived from that same number.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();
            helper.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// Writes 2 bytes per secondary operand, in operand order. Constants are encoded here. BCD
        /// constants are copied from the first parameter, a dictionary keyed first by this block's
        /// allocation number and then by operand index. Any other operand type writes nothing and
        /// does not advance the position, so the operands after it move up.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // The buffer size depends on the type: 2 bytes for a counter and 6 for an up/down
            // counter (CUD). Any other type keeps the initial 6.
            byte[] lengbytes = new byte[6];
            Dictionary<int, byte[]> dicOperandList = null;
            Dictionary<string, Dictionary<int, byte[]>> blockCRObmelio = null;
            byte[] operandBytes = null;
            EnumOperandTypes opTypes = EnumOperandTypes.Invalid;
            string address = string.Empty;

            if (parameters.Count() > 0)
            {
                // The as cast gives null for any other parameter type. Only BCD constant operands
                // read this dictionary.
                blockCRObmelio = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }
            if (FunctionBlockType == FBD.CommonEnumerations.FBType.CNT)
                lengbytes = new byte[2];
            else if (FunctionBlockType == FBD.CommonEnumerations.FBType.CUD)
                lengbytes = new byte[6];

            int stream = 0;
            address = OperandStructure.AllocationNumber;
            // stream is the write position, and each written operand advances it by 2. A CNT
            // buffer therefore holds one operand and a CUD buffer three.
            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                opTypes = GlobalFunctions.GetOperandType(GetOperandStruct(i).AllocationNumber);
                operandBytes = new byte[2];
                switch (opTypes)
                {
                    case EnumOperandTypes.Constant:
                        ProcessAllocationNumber(GetOperandStruct(i), 4, (int)DataType, ref operandBytes);
                        lengbytes[stream] = operandBytes[0];
                        stream++;
                        lengbytes[stream] = operandBytes[1];
                        stream++;
                        break;
                    case EnumOperandTypes.BCDConstant:
                        // The lookup uses the block's own allocation number, then operand index i,
                        // and the found 2 bytes are copied as they are.
                        blockCRObmelio.TryGetValue(address, out dicOperandList);
                        dicOperandList.TryGetValue(i, out operandBytes);
                        lengbytes[stream] = operandBytes[0];
                        stream++;
                        lengbytes[stream] = operandBytes[1];
                        stream++;
                        break;
                    default:
                        break;
                }
            }

            return lengbytes;
        }

        /// <summary>
        /// Reads the presets back as GetFunctionBlockSpecificBinaryData writes them: 2 bytes each, a constant's value
        /// (a data register's number stands in the counter table, where the code file reader takes it from).
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            // Each secondary operand takes the first two bytes of the buffer, combined by MakeWord
            // and stored as decimal text. Removing those two bytes moves the next operand's bytes
            // to the front.
            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                SetOperandStructValue(i, GlobalFunctions.MakeWord(codeFileData[0], codeFileData[1]).ToString());
                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns 0 for any block type not listed. A double-word up/down counter (CUD) takes 6
        /// addresses, twice the 3 used for bit data.
        /// </summary>
        private int GetNumberOfConsecutiveTimers()
        {
            int count = 0;

            switch (FunctionBlockType)
            {
                case FBD.CommonEnumerations.FBType.CUD:
                    count = DataType == EnumDataTypes.Word ? 3 : 6;
                    break;
                // The retentive parallel counter takes 3 whatever its data type.
                case FBD.CommonEnumerations.FBType.FBTypeRetentiveParallelCounter:
                    count = 3;
                    break;
                case FBD.CommonEnumerations.FBType.CNT: 
                    count = DataType == EnumDataTypes.Word ? 1 : 2;
                    break;
            }
            return count;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Every operand of a counter uses the block's single data type, whatever the index.
            return DataType;
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Undoes the option byte written by GetBinaryDataForTypeOptionAndBlockNumber. Byte 1 of
        /// this array holds the block number.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            byte option = codeFileData[0];

            if ((option & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                // Clearing bit 7 leaves only the data type bit to test. The array belongs to the
                // caller, so the caller sees the change too.
                codeFileData[0] = (byte)(option ^ 0x80);
            }

            // Only bit 0 decides: 0 gives word, 1 gives double word.
            if ((byte)(codeFileData[0] & 1) == 0)
            {
                DataType = EnumDataTypes.Word;
            }
            else
                DataType = EnumDataTypes.Double;

            BlockNumber = codeFileData[1];

        }

        /// <summary>
        /// Decodes one operand from the start of bytArray with the FT1A code generator. addSize
        /// receives the value that GetMnemonicOperand sets.
        /// </summary>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            const int offset = 0;
            BinaryCodeGenerator opnd = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            return opnd.GetMnemonicOperand(bytArray, offset, ref addSize, 0);
        }

        /// <summary>
        /// Counter: 1 address for bit data, 2 for double word. Up/down counter (CUD): 3 for bit data, 6
        /// for double word. Any other type or data type gives 0.
        /// </summary>
        public override int GetConsecutiveDeviceAddressCount()
        {
            int no = 0;
            if (FunctionBlockType == FBD.CommonEnumerations.FBType.CNT)
            {
                if (DataType == EnumDataTypes.Word)
                    no = 1;
                else if (DataType == EnumDataTypes.Double)
                    no = 2;
            }
            else if (FunctionBlockType == FBD.CommonEnumerations.FBType.CUD)
            {
                if (DataType == EnumDataTypes.Word)
                    no = 3;
                else if (DataType == EnumDataTypes.Double)
                    no = 6;
            }
            return no;
        }

        /// <summary>
        /// Only counter and up/down counter (CUD) types register parameters. For any other type,
        /// validation runs on an empty list.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;
            // Labels come from the resource manager with English fallbacks. CUD uses initial value
            // and the two thresholds, CNT uses preset value.
            string initialValue = XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
            string onThresHold = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            string offThresHold = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            string presetValue = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            // The error count from before validation is saved so that monitor mode can restore it.
            int iCounterError = errorCount;

            switch (FunctionBlockType)
            {
                case FBD.CommonEnumerations.FBType.CUD:
                    // Operands 0 to 2 are registered in order under parameter numbers 2 to 4.
                    parameterInfoList.Add(CreateParameterInfo(2, initialValue, GetOperand(0)));
                    parameterInfoList.Add(CreateParameterInfo(3, onThresHold, GetOperand(1)));
                    parameterInfoList.Add(CreateParameterInfo(4, offThresHold, GetOperand(2)));
                    break;
                case FBD.CommonEnumerations.FBType.CNT:
                    parameterInfoList.Add(CreateParameterInfo(2, presetValue, GetOperand(0)));                  
                    break;
            }

            //validate and collect the information for preset value,initial value, On threshold and off threshold
            isValid = IsFBParameterDataValid();
            // Any counted error makes the result invalid, even if IsFBParameterDataValid returned
            // true. In monitor mode the count is set back to its earlier value, so the errors
            // found here are not kept.
            if (errorCount > 0)
            {
                isValid = false;
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    errorCount = iCounterError;
                }
            }

            // The result is also stored for use in simulation.
            IsValidParameterInSimulation = isValid;
            return isValid;
        }
    }

    [Serializable]
    public class AddingCounter : CounterFB
    {
        string presetValue = string.Empty;

        public AddingCounter(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // One secondary operand: the preset (CP) at index 0.
            InitSecondryOperandList(1);
        }

        /// <summary>
        /// Index 1 is RST. Every other index, including 0, maps to UP.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "RST";
            }
            else
            {
                parameterName = "UP";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector() { return "OUT"; }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            if (index == 0)
            {
                return "CP";
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// Connector 0 shows the reset label and connector 1 the clock label. Any other number
        /// gives an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string cReference=string.Empty;
                   if (connectorNumber == 0)
                    {
                        cReference = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
                    }
                    else if (connectorNumber == 1)
                    {
                        cReference = XMLResourceManager.Default.GetMLString("CLOCK_INPUT_1");
                    }
            return cReference;
                
        }
                    
        public override string GetParameterDisplayString(int index)
        {
            if (index == 0)
            {
                return XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
            }
            else
                return "";
        }

        public string PresetValue
        {
            get { return this.presetValue; }
            set { this.presetValue = value; }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }

        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isValid = true;

            #region Reset terminal

            // RST is registered as terminal 1 and UP as terminal 2. They differ only in the third
            // argument, which ValidateInputConnectorsUnconnectedState receives with the list.
            inputInfoList.Add(CreateInputInfoList("RST", 1, true));

            #endregion

            #region UP Terminal

            inputInfoList.Add(CreateInputInfoList("UP", 2, false));

            #endregion

            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);

            return isValid;
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // The bit is on only when a current value exists and its first element is 1. An
                // empty list reads as off.
                if ((CurrentValue.Count != 0)  && (CurrentValue[0] == 1))
                {
                    return true;
                }
                return false;
            }
        }

        public override int GetActualMonitorTypeForFB()
        {
            // Monitoring uses the block's own allocation number with index 0.
            string address = OperandStructure.AllocationNumber;
            return GetBlockMonitorType(0, address);
        }
    }
}
