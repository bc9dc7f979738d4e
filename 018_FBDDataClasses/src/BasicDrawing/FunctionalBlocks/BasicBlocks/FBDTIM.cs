/*
 * Models a timer function block with on-time, off-time and output-duration operands (TP1 to TP3),
 * a time unit and an operation mode. ValidateFBParameters checks those operands, skipping output
 * duration in mode 0, and records the result for simulation.
 * GetBinaryDataForTypeOptionAndBlockNumber packs the ID, an option byte with inversion and
 * time-unit code, and the allocation number with the mode in the top two bits of its high byte.
 * ReadBinaryDataForOptionAndBlockNumberFromCodFile reverses that layout without the ID byte, and
 * GetFunctionBlockSpecificBinaryData emits two code bytes per secondary operand. The remaining
 * overrides supply labels, monitor data and comparison columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    [Serializable]
    public class FBDTIM : FunctionBlock
    {
    
        #region Fields

        /// <summary>
        /// Holds 0, 1 or 2. These are encoded as 128, 0 and 64 in the top bits of byte 3 and shown
        /// through OperationMode1 in GetParameterDataSpecificToFB.
        /// </summary>
        private int operationMode;

        /// <summary>
        /// Holds a TimeUnit1 member value, which the option byte encodes as codes 0 to 3 (1 s, 100
        /// ms, 10 ms, 1 ms).
        /// </summary>
        private int timeUnit;

        /// <summary>
        /// Stored as object and set to a boxed 0 by the constructor, as are onTime and offTime.
        /// </summary>
        private object outputDuration;

        private object offTime;

        private object onTime;

        #endregion
        public FBDTIM(Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            onTime = 0;
            offTime = 0;
            outputDuration = 0;
            operationMode = 0;
            // Three secondary operand slots, one each for TP1, TP2 and TP3.
            InitSecondryOperandList((short)3);
            // Only the first input connector is made invertible here, while the codec reads and
            // writes inversion on the first output connector.
            InputConnectors[0].IsInversionPossible = true;
        }
        /// <summary>
        /// Operand 0 is checked as on time and operand 1 as off time. Operand 2 is checked as
        /// output duration only when the mode is not 0. In Simulation mode the block still reports
        /// failure, but errorCount is restored to its value on entry so these errors do not add to
        /// the count.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;
            int previousErrorCount = errorCount;
            string ontiming = XMLResourceManager.Default.GetMLString("DUAL_TIMER_ON_TIME", "On Time");
            string offTiming = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OFF_TIME", "Off Time");
            string Duration = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION", "Output Duration");
          
            //Convert the error messages from resource file
            parameterInfoList.Add(CreateParameterInfo(2, ontiming, GetOperand(0)));
            parameterInfoList.Add(CreateParameterInfo(3, offTiming, GetOperand(1)));
            if (operationMode != 0)
            {
                parameterInfoList.Add(CreateParameterInfo(4, Duration, GetOperand(2)));
            }

            // Any positive errorCount, including errors counted before this call, turns the result
            // into false.
            isValid = IsFBParameterDataValid();

            if (errorCount > 0)
            {
                isValid = false;
                //while validating timer in the simulation mode
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    errorCount = previousErrorCount;
                }
            }
            IsValidParameterInSimulation = isValid;
            return isValid;

        }

        /// <summary>
        /// IsFunctionBlockBitOn
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                bool functionBlockBitOn = false;

                // Only Simulation and Monitor modes can report the bit as on; any other editor
                // mode gives false.
                switch (GlobalFunctions.EditorMode)
                {
                    case EnumEditorMode.Simulation:

                        // An empty CurrentValue counts as off, and only a first value of 1 counts
                        // as on.
                        functionBlockBitOn = CurrentValue.Count == 0 ? false : CurrentValue[0] == 1 ? true : false;

                        break;

                    case EnumEditorMode.Monitor:
                        // There is no empty-list guard here, so CurrentValue must have at least
                        // one entry in Monitor mode.
                        if (CurrentValue[0] == 1)
                        {
                            functionBlockBitOn = true;
                        }
                        else
                        {
                            functionBlockBitOn = false;
                        }
                        
                        break;

                }

                return functionBlockBitOn;
            }
        }

        /// <summary>
        /// Returns the Monitor type for this functionBlock
        /// </summary>
        /// <returns>MonitorType</returns>
        public override int GetActualMonitorTypeForFB()
        {

            //calls GetBlockMonitorType() and returns MonitorDeviceValue

            string opStruct = OperandStructure.AllocationNumber;
            // Called with index 0 and the allocation number for its effect only. Its result is
            // discarded, and the method returns 23 in every case.
            this.GetBlockMonitorType(0, opStruct);

            //returns MonitorDeviceValue
            return 23;
        }

        #region Properties

        public int TimeUnit
        {
            get
            {
                return this.timeUnit;
            }
            set
            {
                this.timeUnit = value;
            }
        }

        public int OperationMode
        {
            get
            {
                return this.operationMode;
            }
            set
            {
                this.operationMode = value;
            }
        }

        public object OnTime
        {
            get
            {
                return this.onTime;
            }
            set
            {
                this.onTime = value;
            }
        }

        public object OffTime
        {
            get
            {
                return this.offTime;
            }
            set
            {
                this.offTime = value;
            }
        }

        public object OutputDuration
        {
            get
            {
                return this.outputDuration;
            }
            set
            {
                this.outputDuration = value;
            }
        }

        #endregion

        /// <summary>
        /// Maps the TimeUnit1 value to a short label; an unrecognised value yields null.
        /// </summary>
        public string GetTimeUnitForDisplay()
        {
            switch (timeUnit)
            {
                case (int)TimeUnit1._1sec: return "1sec";

                case (int)TimeUnit1._100msec: return "100ms";

                case (int)TimeUnit1._10msec: return "10ms";

                case (int)TimeUnit1._1msec: return "1ms";

            }

            return null;
        }

        /// <summary>
        /// Produces six bytes, two per secondary operand, in the order TP1, TP2, TP3. Pointer
        /// operands take their code from parameters[0], a dictionary keyed first by this block's
        /// allocation number and then by operand index. Other operands are encoded by
        /// ProcessAllocationNumber. When a pointer operand is present, parameters[0] must hold that
        /// dictionary with both keys, because the looked-up values are used without null checks.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            var returnBytes = new byte[2];

            int i = 0;
            byte[] primaryOperandCode = null;

            var pointerOperandByteCodeDict = new Dictionary<int, byte[]>();
            Dictionary<string, Dictionary<int, byte[]>> pointerOperandByteCode = null;

            if (parameters.Count() > 0)
            {
                pointerOperandByteCode = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }

            // Six bytes hold the three operands set up by the constructor.
            returnBytes = new byte[6];

            int count4OBMELIOBytes = 0;

            for (int aBlockIndex = 0; aBlockIndex < ListOfSecondryOperands.Count; aBlockIndex++)
            {
                // A new two-byte buffer is made for each operand, since the encoders fill or
                // replace it through ref.
                primaryOperandCode = new byte[2];

                if (GlobalFunctions.GetOperandType(GetOperandStruct(aBlockIndex).AllocationNumber) == EnumOperandTypes.PointerOperand)
                {
                    pointerOperandByteCode.TryGetValue(OperandStructure.AllocationNumber, out pointerOperandByteCodeDict);

                    pointerOperandByteCodeDict.TryGetValue(aBlockIndex, out primaryOperandCode);
                }
                else
                {
                    // Non-pointer operands are encoded from their own allocation number by the
                    // code generator helper.
                    ProcessAllocationNumber(GetOperandStruct(aBlockIndex), 0, -1, ref primaryOperandCode);
                }
                
                // count4OBMELIOBytes advances by two per operand, so operand n fills bytes 2n and
                // 2n+1.
                returnBytes[count4OBMELIOBytes] = primaryOperandCode[0];
                count4OBMELIOBytes++;
                returnBytes[count4OBMELIOBytes] = primaryOperandCode[1];
                count4OBMELIOBytes++;
            }
            return returnBytes;
        }



        /// <summary>
        /// The array starts at the option byte: index 0 is the option, and indexes 1 and 2 are the
        /// block number bytes, with the mode in the high byte's top bits. Time-unit codes other
        /// than 0 to 3, and mode bits of 192, leave the current values unchanged. Example: bytes
        /// 0x02, 0x2C, 0x41 give 10 ms, mode 2 and block number 300.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            byte recievedOption = codeFileData[0];

            if ((recievedOption & (1 << 7)) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                // Clears bit 7 in both the caller's array and the local copy, so the comparisons
                // below see only the time-unit code.
                codeFileData[0] = (byte)(recievedOption ^ (1 << 7));
                recievedOption = codeFileData[0];
            }

            //Timing unit
            if (recievedOption.Equals((byte)0))
            {
                timeUnit = (int)TimeUnit1._1sec;
            }
            else if (recievedOption.Equals((byte)1))
            {
                timeUnit = (int)TimeUnit1._100msec;
            }
            else if (recievedOption.Equals((byte)2))
            {
                timeUnit = (int)TimeUnit1._10msec;
            }
            else if (recievedOption.Equals((byte)3))
            {
                timeUnit = (int)TimeUnit1._1msec;
            }


            //Operation Mode
            // The mode is in the top two bits of this byte (0, 64 or 128); the block number's
            // high bits below them are masked off.
            recievedOption = (byte)(codeFileData[2] & 0xC0);
            if (recievedOption.Equals((byte)0))
            {
                // Raw 0 maps to mode 1, 64 to mode 2 and 128 to mode 0, which inverts the encoding
                // in GetBinaryDataForTypeOptionAndBlockNumber.
                operationMode = 1;
            }

            else if (recievedOption.Equals((byte)64))
            {
                operationMode = 2;
            }
            else if (recievedOption.Equals((byte)128))
            {
                operationMode = 0;
            }


            byte[] blockNumberbytesReceived = new byte[2];
            blockNumberbytesReceived[0] = codeFileData[1];
            // The writer ORs the mode bits into byte 3, so they are masked off here.
            blockNumberbytesReceived[1] = (byte)(codeFileData[2] & 0x3F);
            // The block number is read as a signed Int16 in BitConverter order.
            BlockNumber = BitConverter.ToInt16(blockNumberbytesReceived, 0);
        }
        /// <summary>
        /// Layout: [0] ID, [1] option (bit 7 output inverted, low bits time-unit code 0 to 3),
        /// [2..3] allocation number low byte first on little-endian hosts, with the mode ORed into
        /// the top two bits of byte 3. Example: no inversion, 100 ms, mode 0 and allocation 300
        /// give ID, 0x01, 0x2C, 0x81.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            var returnBytes = new byte[4];
            returnBytes[0] = FunctionBlockID;

            var invertedData = OutputConnectors[0].IsInverted ? (byte)1 : (byte)0;
            byte byteOption = 0;
            if (invertedData == 1) byteOption |= 1 << 7;
            byteOption |= 0;

            // A timeUnit that is not one of the four TimeUnit1 members falls to default and
            // encodes as code 0, the same as 1 sec.
            var unit = (TimeUnit1)this.timeUnit;

            switch (unit)
            {
                case TimeUnit1._1sec:
                    byteOption |= 0;
                    break;

                case TimeUnit1._100msec:
                    byteOption |= 1;
                    break;

                case TimeUnit1._10msec:
                    byteOption |= 2;
                    break;

                case TimeUnit1._1msec:
                    byteOption |= 3;
                    break;
                default:
                    break;
            }
            returnBytes[1] = byteOption;

            byte readClear = 0;
            // Mode 0 and any unknown mode both set 128, so both read back as mode 0.
            switch (operationMode)
            {
                case 0:
                    readClear |= 128;
                    break;

                case 1:
                    readClear |= 0;
                    break;

                case 2:
                    readClear |= 64;
                    break;

                default:
                    readClear |= 128;
                    break;
            }
            byte[] addressShortByte = BitConverter.GetBytes((UInt16)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            returnBytes[2] = addressShortByte[0];
            returnBytes[3] = addressShortByte[1];
            // The reader strips these two bits, so the high byte carries block number bits only in
            // its low six bits, which allows block numbers up to 0x3FFF.
            returnBytes[3] |= readClear;

            return returnBytes;

        }

        /// <summary>
        /// Binary representaion of Block symbol.
        /// </summary>
        public override string BlockSymbol { get { return XMLResourceManager.Default.GetMLString("DTIM_TIMER_FUNCTION_BLOCK_SYMBOL"); } }

        /// <summary>
        /// A new helper is created on each call. timcnt_type and dataType go straight to
        /// GetOperandObmelioCode together with the operand type derived from the allocation number.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();
            binaryCodeGeneratorHelper.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }
        /// <summary>
        /// Returns count of  Consecutive Device Address For this FB
        /// </summary>
        /// <returns> int </returns> 
        public override int GetConsecutiveDeviceAddressCount()
        {
            // Three, matching the three secondary operands set up in the constructor.
            return 3;
        }
        /// <summary>
        /// Set InputInfo For FuctionBlock.
        /// </summary>
        /// <returns></returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isValid = true;

            // Registers a single input, EN at index 1, for the unconnected-input check;
            // inputInfoList gains this entry on every call.
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));

            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);

            return isValid;

        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            // Zero-based: TP1 is the on time, TP2 the off time and TP3 the output duration,
            // matching GetParameterDisplayString and the operand indexes in ValidateFBParameters.
            // Any other index gives "-".
            switch (index)
            {
                case 0:
                    return "TP1";
                case 1:
                    return "TP2";
                case 2:
                    return "TP3";
                default: return "-";
            }
        }

        /// <summary>
        /// To Get NumberOf Occupied Operands For each Operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            return 1;
        }

        /// <summary>
        /// To Get the DataType for Primary Operands
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // No operand has a specific data type, whatever the index.
            return EnumDataTypes.NoDataType;
        }


        /// <summary>
        /// ProcessSecondaryOperandList
        /// </summary>
        /// <param name="symbolTable"></param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }


        /// <summary>
        /// GetParameterNameForInputConnector
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string InputParameterName = string.Empty;

            // Index 1 is the only input with a name, EN; every other index gives an empty string.
            if (index == 1)
            {
                InputParameterName = "EN";
            }
            return InputParameterName;
        }

        /// <summary>
        /// GetParameterNameForOutPutConnector
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Override of GetConnectortDisplayString
        /// </summary>
        /// <param name="connectorNumber"></param>
        /// <returns></returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            // Connector 0 is the execution input; every other number gives an empty string.
            if (connectorNumber == 0)
            {
                return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            }
            else
            {
                return "";
            }
        }



        /// <summary>
        /// GetParameterDataSpecificToFB
        /// </summary>
        /// <param name="functionBlock"></param>
        /// <param name="compareColumnsNames"></param>
        /// <param name="compareData"></param>

        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            // Builds two column and value pairs, time unit first and then operation mode, into new
            // lists that replace whatever the caller passed. Values are read from functionBlock,
            // which must be an FBDTIM or the cast throws. Unknown time units show as 1 sec and
            // unknown modes as continuous.
            string parameterData = string.Empty;
            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));

            FBDTIM fbDTim = (FBDTIM)functionBlock;

            // Here the stored value is interpreted through TimeUnitEnum, whereas the codec and
            // GetTimeUnitForDisplay use TimeUnit1.
            switch ((TimeUnitEnum)fbDTim.TimeUnit)
            {
                case TimeUnitEnum._1sec:
                    parameterData = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;

                case TimeUnitEnum._100ms:
                    parameterData = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                case TimeUnitEnum._10ms:
                    parameterData = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                case TimeUnitEnum._1ms:
                    parameterData = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                default:
                    parameterData = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;

            }

            compareData.Add(parameterData);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"));

            switch ((OperationMode1)fbDTim.operationMode)
            {
                case OperationMode1._Continuous:
                    parameterData = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                    break;

                case OperationMode1._Quantity:
                    parameterData = XMLResourceManager.Default.GetMLString("DUAL_TIMER_QUANTITY");
                    break;

                case OperationMode1._Time:
                    parameterData = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_TIME_01");
                    break;

                default:
                    parameterData = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                    break;
            }


            compareData.Add(parameterData);
        }

        /// <summary>
        /// Override of GetParameterDisplayString
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterDisplayString(int index)
        {
            // Zero-based labels for the three secondary operands; any other index gives an empty
            // string.
            switch (index)
            {
                case 0: return XMLResourceManager.Default.GetMLString("DUAL_TIMER_ON_TIME");

                case 1: return XMLResourceManager.Default.GetMLString("DUAL_TIMER_OFF_TIME");

                case 2: return XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION");

                default: return "";
            }
        }

    }
}
