/*
 * Defines a function block with a TRG and an RST input, one secondary operand named TP (labelled
 * as the preset value), and three settings: time unit, operation mode and an on-time value.
 * GetBinaryDataForTypeOptionAndBlockNumber packs four bytes: the block ID, an option byte built
 * from output inversion, mode and time unit, and the block's allocation number.
 * ReadBinaryDataForOptionAndBlockNumberFromCodFile restores inversion, mode and time unit from an
 * option byte and reads a block number. GetFunctionBlockSpecificBinaryData encodes the secondary
 * operand: data registers come from a retention dictionary and all other operand types go through
 * the binary code generator helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDValidation;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

// ReSharper disable CheckNamespace
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
// ReSharper restore CheckNamespace
{
    [Serializable]
    public class FBSPULS : FunctionBlock
    {
        #region Constructors
        /// <summary>
        /// Stored as a raw integer; the encoder maps the four TimeUnitEnum cases to option bit
        /// values 0 to 3, and the decoder writes the low three option bits straight back here.
        /// </summary>
        private int timeUnit;
        /// <summary>
        /// Only OperationModeEnum._Time sets option bit 3 when encoding; the decoder stores 1 when
        /// that bit is set and 0 otherwise.
        /// </summary>
        private int operationMode;
        /// <summary>
        /// Held as an object and set to a boxed int 0 by the constructor; this class reads and
        /// writes it only through OnTime.
        /// </summary>
        private object onTime;

        public FBSPULS(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            operationMode = 0;
            timeUnit = 0;
            onTime = 0;
            // Creates the one secondary operand that index 0 of the parameter, validation and
            // display methods refers to.
            InitSecondryOperandList(1);
            foreach (IFBConnector cntr in InputConnectors)
            {
                cntr.IsInversionPossible = true;
            }
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Returns a fixed, non-localized label for each of the four time units and null for any
        /// other stored value, whereas GetParameterDataSpecificToFB falls back to one second.
        /// </summary>
        public string GetTimeUnitForDisplay()
        {
            switch (timeUnit)
            {
                case (int)TimeUnitEnum._1sec:
                    return "1sec";
                case (int)TimeUnitEnum._100ms:
                    return "100ms";
                case (int)TimeUnitEnum._10ms:
                    return "10ms";
                case (int)TimeUnitEnum._1ms:
                    return "1ms";
            }

            return null;
        }
        /// <summary>
        /// Result layout is [block ID, option, allocation number byte 0, byte 1]. Example: inverted
        /// output, time mode and 10ms give option 128 | 8 | 2 = 138 (0x8A); no inversion, input
        /// mode and 1sec give 0.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] data = new byte[4];
            data[0] = (FunctionBlockID);

            bool isInverted = OutputConnectors[0].IsInverted ? true : false;

            byte option = new byte();
            // Bit 7 flags an inverted output; the decoder tests the same 0x80 mask.
            if (isInverted.Equals(true))
                option |= 128;
            option |= 0;

            // Bit 3 selects time mode; input mode and any unrecognized value leave it clear.
            OperationModeEnum opmode = (OperationModeEnum)operationMode;
            switch (opmode)
            {
                case OperationModeEnum._Input:
                    option |= 0;
                    break;
                case OperationModeEnum._Time:
                    option |= 8;
                    break;
                default:
                    option |= 0;
                    break;
            }

            TimeUnitEnum timeUnitEnum = (TimeUnitEnum)timeUnit;
            // The time unit fills the low two bits; a value outside the four cases adds nothing
            // and so encodes the same as 1sec.
            switch (timeUnitEnum)
            {
                case TimeUnitEnum._1sec:
                    option |= 0;//00000
                    break;
                case TimeUnitEnum._100ms:
                    option |= 1;//0000 1
                    break;
                case TimeUnitEnum._10ms:
                    option |= 2;//0001 0
                    break;
                case TimeUnitEnum._1ms:
                    option |= 3; //0001 1
                    break;
            }

            data[1] = option;

            // The cast to ushort keeps only the low 16 bits, and BitConverter emits them in
            // machine byte order, low byte first on little-endian hardware.
            byte[] allocatedAddress = BitConverter.GetBytes((ushort)(GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber)));
            data[2] = allocatedAddress[0];
            data[3] = allocatedAddress[1];

            return data;
        }
        /// <summary>
        /// Optional parameters[0] is the retention dictionary; if it is absent or of another type,
        /// data register operands encode as two zero bytes. Each secondary operand contributes two
        /// consecutive bytes.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            Dictionary<string, Dictionary<int, byte[]>> retentionDataListDictionary = null;
            if (parameters.Count() > 0)
                retentionDataListDictionary = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;

            // Two bytes hold exactly one operand, so ListOfSecondryOperands must not contain more
            // than one entry or the loop writes past the end.
            byte[] fbOperandDataArray = new byte[2];
            byte[] allocatedAddress;
            Dictionary<int, byte[]> dicIndexBytes = new Dictionary<int, byte[]>();

            fbOperandDataArray = new byte[2];
            int i = 0;
            for (int paramCnt = 0; paramCnt < ListOfSecondryOperands.Count; paramCnt++)
            {
                allocatedAddress = new byte[2];

                #region Allocation Number

                #region K DWORD
                if (GlobalFunctions.GetOperandType(GetOperandStruct(paramCnt).AllocationNumber) == EnumOperandTypes.DataRegister)
                {
                    // For a data register operand the bytes come from the retention dictionary passed
                    // as the first parameter, keyed by this block's allocation number and then by
                    // operand index.
                    if (retentionDataListDictionary != null
                        && retentionDataListDictionary.TryGetValue(OperandStructure.AllocationNumber, out dicIndexBytes)
                        && dicIndexBytes != null)
                        dicIndexBytes.TryGetValue(paramCnt, out allocatedAddress);
                    // TryGetValue sets allocatedAddress to null when the index is missing or its
                    // stored value is null, so zero bytes are substituted before the indexing
                    // below.
                    if (allocatedAddress == null)
                        allocatedAddress = new byte[2];
                }
                #endregion
                #region NOT K
                else
                {
                    // Other operand types are encoded by the helper with timer-counter type 0 and
                    // data type -1 cast to EnumDataTypes.
                    ProcessAllocationNumber(GetOperandStruct(paramCnt), 0, -1, ref allocatedAddress);
                }
                #endregion
                fbOperandDataArray[i] = allocatedAddress[0];
                i++;
                fbOperandDataArray[i] = allocatedAddress[1];
                i++;

                #endregion
            }

            return fbOperandDataArray;
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }
        /// <summary>
        /// Registers TRG on connector 1 and RST on connector 2, with only RST passed
        /// unconnectedAllowed: true, then lets the base check clear isValid through its ref
        /// argument.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isValid = true;
            inputInfoList.Add(CreateInputInfoList("TRG", 1, false));
            inputInfoList.Add(CreateInputInfoList("RST", 2, unconnectedAllowed: true));
            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);



            return isValid;
        }

        /// <summary>
        /// Builds a new helper on each call and hands it mCode by reference to receive the operand
        /// code.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct,
                                    int timcnt_type, //timer-counter type
                                    int dataType,
                                    ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();

            helper.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber),
                operandStruct.AllocationNumber);
        }
        /// <summary>
        /// Expects the option byte at index 0 and a 16-bit block number in bytes 1 and 2. Bit 7 is
        /// cleared in the caller's array, while mode and time unit come from the unmodified copy in
        /// abc. Example: 0x8A sets the output inverted, mode 1 and time unit 2, and leaves 0x0A at
        /// index 0.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            byte abc = codeFileData[0];
            // A clear bit 7 leaves IsInverted as it was rather than resetting it to false.
            if ((abc & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                codeFileData[0] = (byte)(abc ^ 0x80);
            }

            bool EndsCheck = (abc & 0x08).Equals(0x08);
            if (EndsCheck == true)
                operationMode = 1;
            else
                operationMode = 0;

            abc &= 0x07;
            timeUnit = abc;

            byte[] blocknoo = new byte[2];
            blocknoo[0] = codeFileData[1];
            blocknoo[1] = codeFileData[2];

            // ToInt16 reads the bytes in machine order and is signed, so values above 32767 come
            // back negative.
            BlockNumber = BitConverter.ToInt16(blocknoo, 0);
        }
        /// <summary>
        /// Decodes an operand mnemonic starting at byte 0 of bytArray, using a new generator built
        /// on FT1ABinaryCodeGenerator; addSize is passed by reference to GetMnemonicOperand.
        /// </summary>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            var blockCode = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            string operand = blockCode.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
            return operand;
        }
        /// <summary>
        /// Indices here start at 1: 1 is TRG, 2 is RST, and anything else is an empty string.
        /// GetConnectortDisplayString numbers the same connectors from 0.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string paramName = String.Empty;

            if (index == 1)
            {
                paramName = "TRG";
            }
            else if (index == 2)
            {
                paramName = "RST";
            }

            return paramName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        public override int GetConsecutiveDeviceAddressCount()
        {
            return 1;
        }
        /// <summary>
        /// Registers the TP operand as parameter 2, with the label falling back to Preset Value,
        /// then checks it with IsFBParameterDataValid. Any positive errorCount, including errors
        /// counted before this call, makes the result false. In simulation mode errorCount is
        /// restored to its value on entry, so this call adds no errors there.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;
            int tempHolder = errorCount;

            string targetValue = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            parameterInfoList.Add(CreateParameterInfo(2, targetValue, GetOperand(0)));

            isValid = IsFBParameterDataValid();

            if (errorCount > 0)
            {
                isValid = false;
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                    errorCount = tempHolder;
            }
            IsValidParameterInSimulation = isValid;
            return isValid;
        }
        /// <summary>
        /// GetBlockMonitorType is called with operand index 0 and the allocation number, and the
        /// method returns 23 whatever that call produces.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string operand = OperandStructure.AllocationNumber;
            GetBlockMonitorType(0, operand);
            return 23;
        }
        /// <summary>
        /// In simulation an empty CurrentValue reads as off. Monitor mode indexes CurrentValue[0]
        /// without that check, so it needs at least one value. Any other editor mode reports off.
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                bool isBitOn = false;
                if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    isBitOn = CurrentValue.Count != 0 && CurrentValue[0] == 1;
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    if (CurrentValue[0] != 1)
                    {
                        isBitOn = false;
                    }
                    else
                    {
                        isBitOn = true;
                    }
                }
                return isBitOn;
            }
        }
        /// <summary>
        /// Only secondary operand 0 has a name; every other index shows a dash.
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            if (index == 0)
                return "TP";
            return "-";
        }
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }
        public int TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }
        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }
        public object OnTime
        {
            get { return onTime; }
            set { onTime = value; }
        }

        /// <summary>
        /// Replaces both ref lists with new ones holding two localized columns, time unit and
        /// operation mode. functionBlock is cast directly to FBSPULS, so another block type throws
        /// InvalidCastException. Unrecognized values display as 1 sec and input precedence, the
        /// same settings the encoder falls back to.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            var displayedContent = string.Empty;
            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));

            var tempFunctionBlock = (FBSPULS)functionBlock;
            switch ((TimeUnitEnum)tempFunctionBlock.TimeUnit)
            {
                case TimeUnitEnum._1sec:
                    displayedContent = "1 " + XMLResourceManager.Default.GetMLString("SEC_0"); break;
                case TimeUnitEnum._100ms:
                    displayedContent = "100 " + XMLResourceManager.Default.GetMLString("MS_0"); break;
                case TimeUnitEnum._10ms:
                    displayedContent = "10 " + XMLResourceManager.Default.GetMLString("MS_0"); break;
                case TimeUnitEnum._1ms:
                    displayedContent = "1 " + XMLResourceManager.Default.GetMLString("MS_0"); break;
                default:
                    displayedContent = "1 " + XMLResourceManager.Default.GetMLString("SEC_0"); break;
            }
            compareData.Add(displayedContent);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"));
            switch ((OperationModeEnum)(tempFunctionBlock).operationMode)
            {
                case OperationModeEnum._Input:
                    displayedContent = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE"); break;
                case OperationModeEnum._Time:
                    displayedContent = XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE"); break;
                default:
                    displayedContent = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE"); break;
            }
            compareData.Add(displayedContent);
        }
        /// <summary>
        /// Connector 0 is the execution input and 1 the reset input; other numbers give an empty
        /// string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0: return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                case 1: return XMLResourceManager.Default.GetMLString("RESET_INPUT_1");

            }
            return "";
        }
        /// <summary>
        /// Only parameter 0 has a display label, the localized preset value text.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            if (index == 0)
                return XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
            return "";
        }


    }
        #endregion
}
