/*
 * Models an RPULS function block that holds a time unit, an operation mode and three secondary
 * operands: ON Time Maximum, ON Time Minimum and Cycle. GetBinaryDataForTypeOptionAndBlockNumber
 * packs the block ID, output inversion, time unit, mode and allocation number into a four-byte
 * header. ReadBinaryDataForOptionAndBlockNumberFromCodFile reads the same fields back from a
 * code-file array that starts at the flags byte, one byte later than the written header.
 * GetFunctionBlockSpecificBinaryData emits two bytes per secondary operand, taken either from a
 * caller-supplied dictionary of local values or from ProcessAllocationNumber. ValidateFBParameters
 * fills the inherited parameterInfoList before IsFBParameterDataValidForRPULS walks it, and both
 * methods share the inherited errorCount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Drawing;

using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

using FBCommonInterfaces;
using FBDValidation;
using FBDConfigurationManagement;

using FBD.CommonEnumerations;

using System.Runtime.Remoting.Messaging;

using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.DataClasses.PLCs;


namespace FBDDataClasses
{
    #region RPULS Class

    /// <summary>
    /// This class handles RPULS functional block
    /// </summary>
    [Serializable]
    public class FBRPULS : FunctionBlock
    {
        /// <summary>
        /// These constants stand in for plain numbers: zero for error counts, one for the ON bit
        /// value and the 1 sec or 1 ms label, two as a starting data type, and ten or a hundred for
        /// the ms labels.
        /// </summary>
        private const int OP_COUNT_ZERO = 0;
        private const int OP_COUNT_ONE = 1;
        private const int OP_COUNT_TWO = 2;
        private const int OP_COUNT_TEN = 10;
        private const int OP_COUNT_HUNDRED = 100;
        /// <summary>
        /// Holds a TimeUnitEnum value as an int; the encoder turns it into the low two bits of
        /// header byte 1, and the decoder fills it from the low three bits of the first code-file
        /// byte.
        /// </summary>
        private int timeUnit;
        /// <summary>
        /// Holds an OperationModeEnumForRPULS value as an int; any value other than continuous is
        /// encoded and displayed as one pulse.
        /// </summary>
        private int operationMode;
        /// <summary>
        /// These three values are only reachable through their properties; the binary encoding
        /// reads its operand data from the secondary operand list instead.
        /// </summary>
        private object onTimeUpperLimit ;
        private object onTimeLowerLimit;
        private object interval;

        /// <summary>
        /// Constructor FBRPULS
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="fbInfo"></param>
        public FBRPULS(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // New blocks start in mode 0 and time unit 0, which the encoder writes as code 0 in
            // both fields.
            operationMode = 0;
            timeUnit = 0;
            // Creates three secondary operands, matching the six-byte buffer in
            // GetFunctionBlockSpecificBinaryData, the count of 3 from
            // GetConsecutiveDeviceAddressCount and the names TP1 to TP3.
            InitSecondryOperandList(3);
            // Only the first input connector is marked as able to be inverted.
            InputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// Returns a fixed, untranslated label for the four known time units and null for any other
        /// stored value.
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
        /// This function returns the binary data for FB:RPULS
        /// </summary>
        /// <returns></returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Header layout: byte 0 is the block ID, byte 1 holds the inversion and time unit
            // flags, and bytes 2 and 3 hold the allocation number with the mode flag in the top
            // bit of byte 3.
            byte[] binaryData = new byte[4];
            binaryData[0] = FunctionBlockID;

            //For-byte 1
            byte outConnectorInvertedOrNot = (byte)(OutputConnectors[0].IsInverted ? 1 : 0);
            // Bit 7 of byte 1 marks an inverted output.
            byte lowerByte = 0x00;
            if (outConnectorInvertedOrNot == 1)
            {
                lowerByte = 0x80;
            }
            lowerByte |= 0x00; //Not currently used -2nd bit
            // The time unit goes into the low two bits, for example an inverted output at 10ms
            // gives 0x80 | 0x02 = 0x82; an unknown value matches no case and leaves code 0x00, the
            // same as 1sec.
            TimeUnitEnum tempTimeUnit = (TimeUnitEnum)(timeUnit);
            switch ((TimeUnitEnum)tempTimeUnit)
            {
                case TimeUnitEnum._1sec:
                    {
                        lowerByte |= 0x00;
                        break;
                    }
                case TimeUnitEnum._100ms:
                    {
                        lowerByte |= 0x01;
                        break;
                    }
                case TimeUnitEnum._10ms:
                    {
                        lowerByte |= 0x02;
                        break;
                    }
                case TimeUnitEnum._1ms:
                    {
                        lowerByte |= 0x03;
                        break;
                    }
            }
            binaryData[1] = lowerByte;

            //For byte 2
            byte higherByte = 0x00;
            // Only continuous mode sets bit 7 of the high byte; one pulse and any unrecognised
            // value leave it clear.
            switch (operationMode)
            {
                case (int)OperationModeEnumForRPULS._OnePulse:
                    {
                        higherByte |= 0x00;
                        break;
                    }
                case (int)OperationModeEnumForRPULS._Continuous:
                    {
                        higherByte |= 0x80;
                        break;
                    }
                default:
                    {
                        higherByte |= 0x00;
                        break;
                    }
            }

            // The allocation number's value is truncated to 16 bits and split by BitConverter in
            // machine byte order, low byte first on little-endian hardware.
            byte[] temp = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            binaryData[2] = (byte)temp[0];
            binaryData[3] = (byte)temp[1];
            // The mode flag is ORed into the top bit of byte 3, so the value must fit in 15 bits
            // to stay apart from it; for example 0x0123 in continuous mode gives bytes 0x23 and
            // 0x81.
            binaryData[3] |= higherByte;

            return binaryData;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] binaryData = new byte[2];
            int index = 0;
            byte[] operand = null;
            byte[] byteArrData = null;
            Dictionary<int, byte[]> dictOperand = new Dictionary<int, byte[]>();
            Dictionary<string, Dictionary<int, byte[]>> localVariableOperandValueDataDict = null;
           

            // The optional first argument maps a block's allocation number to a dictionary from
            // operand index to that operand's two value bytes.
            if (parameters.Count() > 0)
            {
                localVariableOperandValueDataDict = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }

            // Six bytes, two for each of the three secondary operands created in the constructor,
            // written in list order.
            binaryData = new byte[6];
            int secondIndex = 0;

            for (index = 0; index < ListOfSecondryOperands.Count; index++)
            {
                byteArrData = new byte[2];

                // A LOCAL operand is looked up under this block's own allocation number and then
                // its operand index, so the dictionary must be supplied whenever any operand is
                // local.
                if (GlobalFunctions.GetOperandType(GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.LOCAL)
                {
                    localVariableOperandValueDataDict.TryGetValue(this.OperandStructure.AllocationNumber, out dictOperand);

                    dictOperand.TryGetValue(index, out byteArrData);
                }
                else
                {
                    // Any other operand is encoded from its allocation number with timcnt_type 0
                    // and data type -1.
                    ProcessAllocationNumber(GetOperandStruct(index), 0, -1, ref byteArrData);
                }
                // Only the first two bytes of each operand's code are copied.
                binaryData[secondIndex] = byteArrData[0];
                secondIndex++;
                binaryData[secondIndex] = byteArrData[1];
                secondIndex++;
            }
            return binaryData;
        }

        /// <summary>
        /// This function reads the binary data of the function block from the code file
        /// </summary>
        /// <param name="codeFileData"></param>
        /// <returns></returns>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            //'toByte' of Higher byte
            byte hiByte = codeFileData[0];
            // Bit 7 of the first byte marks an inverted output; the bit is also cleared in the
            // caller's array, so the array is changed by this call.
            if ((hiByte & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                //mask bit to zero
                codeFileData[0] = (byte)(hiByte ^ 0x80);
            }

            //'toByte' of Higher byte
            hiByte = (byte)(hiByte & 0x07);
            // The raw code is stored as is, so it matches the encoder's mapping only where
            // TimeUnitEnum's integer values equal the codes 0 to 3 it writes.
            timeUnit = hiByte;

            //'toByte' for LowerByte
            if ((codeFileData[2] & 0x80) != 0)
            {
                // The top bit of this byte selects continuous mode; when it is clear the mode falls
                // back to pulse.
                operationMode = (int)OperationModeEnumForRPULS._Continuous;
            }
            else
            {
                // The low seven bits of this byte still feed the block number; for example byte 1
                // = 0x34 and byte 2 = 0x81 give continuous mode and block number 0x0134, which is
                // 308.
                operationMode = (int)OperationModeEnumForRPULS._OnePulse;
            }
            // The block number is taken from byte 1 and the low bits of byte 2.
            BlockNumber = codeFileData[1] | ((codeFileData[2] & 0x7F) << 8);
        }

        /// <summary>
        /// Decodes an operand mnemonic from the start of the array through a newly created
        /// BinaryCodeGenerator built on an FT1ABinaryCodeGenerator; addSize is passed through by
        /// reference.
        /// </summary>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            BinaryCodeGenerator binCodeobj = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());

            return binCodeobj.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        /// <summary>
        /// This function returns the parameter name for the specified index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;

            // Only index 1 has a name, EN; every other index gives an empty string.
            if (index == 1)
            {
                parameterName = "EN";
            }
            return parameterName;
        }

        /// <summary>
        /// This function returns the parameter name for Output connector
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            // The block has a single output, named OUT.
            return "OUT";
        }

        /// <summary>
        /// This function processes one operand
        /// </summary>
        /// <param name="operandStruct"></param>
        /// <param name="timcnt_type"></param>
        /// <param name="dataType"></param>
        /// <param name="mCode"></param>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType,
                                                        ref byte[] mCode)
        {
            //Calculate the bytes
            BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();

            // The operand type is derived from the allocation number, and dataType is cast
            // straight to EnumDataTypes, so the -1 passed by GetFunctionBlockSpecificBinaryData
            // arrives as that raw value.
            binaryCodeGeneratorHelper.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type,
                                        GlobalFunctions.GetOperandType(operandStruct.AllocationNumber),
                                        operandStruct.AllocationNumber);
        }

        #region "Property Functions"
        /// <summary>
        /// This function gets set the "TimeUnit" property
        /// </summary>
        /// <returns></returns>
        public int TimeUnit
        {
            get { return timeUnit; }
            // No range check is made; a value outside the four time units encodes as the 1sec code
            // and shows as null in GetTimeUnitForDisplay.
            set { timeUnit = value; }
        }

        /// <summary>
        /// This function gets set the "OperationMode" property
        /// </summary>
        /// <returns></returns>
        public int OperationMode
        {
            get { return operationMode; }
            // Any value other than continuous behaves as one pulse in encoding and in the compare
            // display.
            set { operationMode = value; }
        }

        /// <summary>
        /// This function gets set the "onTimeUpperLimit" property
        /// </summary>
        /// <returns></returns>
        public object OnTimeUpperLimit
        {
            get { return onTimeUpperLimit; }
            set { onTimeUpperLimit = value; }
        }

        /// <summary>
        /// This function gets set the "onTimeLowerLimit" property
        /// </summary>
        /// <returns></returns>
        public object OnTimeLowerLimit
        {
            get { return onTimeLowerLimit; }
            set { onTimeLowerLimit = value; }
        }

        /// <summary>
        /// This function gets set the "Interval" property
        /// </summary>
        /// <returns></returns>
        public object Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        #endregion

        #region IValidation Members

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override int GetConsecutiveDeviceAddressCount()
        {
            // Matches the three secondary operands, TP1 to TP3.
            return 3;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {

            bool result = true;
            // Adds an EN entry, with count 1, to the inherited inputInfoList, which the base check
            // then uses to report unconnected inputs through result.
            inputInfoList.Add(CreateInputInfoList("EN", OP_COUNT_ONE, false));
            ValidateInputConnectorsUnconnectedState(block, ref result, inputInfoList);
            return result;
        }
        #endregion

        #region ICommonValidation Members

        /// <summary>
        /// 
        /// </summary>
        /// <param name="circuitDiagram"></param>
        /// <returns></returns>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool result = true;
            // Saves the shared error count so that Monitor mode can undo the errors this call
            // adds.
            int intTmp = errorCount;

            string caption0 = XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT", "ON Time Maximum");
            string caption1 = XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT", "ON Time Minimum");
            string caption2 = XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle");

            // The entries carry operand indexes 2 to 4 for operands 0 to 2; the captions fall back
            // to English text when no translation is found.
            parameterInfoList.Add(CreateParameterInfo(2, caption0, GetOperand(0)));
            parameterInfoList.Add(CreateParameterInfo(3, caption1, GetOperand(1)));
            parameterInfoList.Add(CreateParameterInfo(4, caption2, GetOperand(2)));

            result = IsFBParameterDataValidForRPULS();
            // errorCount counts errors across calls, so a nonzero value left from before this call
            // also makes the result false.
            if (errorCount > OP_COUNT_ZERO)
            {
                result = false;
                if ((errorCount > OP_COUNT_ZERO) && (GlobalFunctions.EditorMode == EnumEditorMode.Monitor))
                {
                    // In Monitor mode the count goes back to its earlier value, so validating
                    // while monitoring does not add to the running total.
                    errorCount = intTmp;
                }
            }
            // The outcome is also stored for use by simulation.
            IsValidParameterInSimulation = result;
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected bool IsFBParameterDataValidForRPULS()
        {
            // Each parameter's OpenrandIndex replaces this starting value and is passed to
            // ValidateOperand as its data type.
            int intDataType = OP_COUNT_TWO;
            bool isValid = true;

            foreach (ParameterInfo paramInfo in parameterInfoList)
            {
                intDataType = paramInfo.OpenrandIndex;
                // propertyName is an inherited field, so it keeps the last caption checked after
                // the loop ends.
                propertyName = paramInfo.ParameterDisplayName;

                // Do not check for empty operand if operateMode is pulse and this is CuP parameter
                if (this.OperationMode.Equals((int)OperationModeEnumForRPULS._OnePulse) && propertyName.StartsWith(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle")))
                {
                    // In one-pulse mode the Cycle parameter is skipped; it is recognised by its
                    // translated caption prefix, not by its index.
                    continue;
                }
                // A blank allocation number adds a "not configured" error for this caption and
                // raises the shared count by one.
                if (string.IsNullOrEmpty(paramInfo.Operand.AllocationNumber))
                {
                    //Value for <param inedx + position) is not configured in FB.
                    errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);
                    AddErrorToErrorMessageHandler(errorMessagetype, errorMessage, string.Empty);
                    errorCount++;
                }
                else
                {
                    // Filled operands are checked by the inherited ValidateOperand, which can add
                    // to errorCount by reference.
                    ValidateOperand(dataType, FBtypeID, ref errorCount, intDataType, repeatCount, ref result,
                                    ref errorMessagetype, ref errorMessage, propertyName,
                                    paramInfo.Operand.AllocationNumber);
                }
            }

            // The test uses the shared count, so errors from earlier blocks also make this return
            // false.
            if (errorCount > 0)
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion

        #region IMonitorDebugSimulate Members

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override int GetActualMonitorTypeForFB()
        {
            string allocNumber = OperandStructure.AllocationNumber;
            int monitorType = this.GetBlockMonitorType(0, allocNumber);
            // The block is always reported as a Bit monitor type.
            return (int)EnumOperandTypes.Bit;
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // The block reads as ON only when CurrentValue has at least one entry and the
                // first one equals 1, in both Monitor and Simulation modes; in any other editor
                // mode it is always false.
                bool bitvalue = false;

                if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    bitvalue = ((CurrentValue.Count != 0) && (CurrentValue[0] == OP_COUNT_ONE)) ? true : false;
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    if ((CurrentValue.Count != 0) && (CurrentValue[0] == OP_COUNT_ONE))
                    {
                        bitvalue = true;
                    }
                    else
                    {
                        bitvalue = false;
                    }
                }
                return bitvalue;
            }
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            // Secondary operands 0 to 2 are named TP1, TP2 and TP3; any other index gives "-".
            switch (index)
            {
                case 0:
                    return "TP1";

                case 1:
                    return "TP2";

                case 2:
                    return "TP3";
            }

            return "-";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="symbolTable"></param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            // No RPULS-specific handling is added to the base processing.
            base.ProcessSecondaryOperandList(symbolTable);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="connectorNumber"></param>
        /// <returns></returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            // Only connector 0 has a caption, the translated execution-input text.
            if (connectorNumber == 0)
            {
                return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            }
            return "";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="functionBlock"></param>
        /// <param name="compareColumnsNames"></param>
        /// <param name="compareData"></param>
        public override void GetParameterDataSpecificToFB(FBCommonInterfaces.IFunctionBlock functionBlock, ref  List<string> compareColumnsNames, ref List<string> compareData)
        {
            string tempData = string.Empty;
            // New lists replace whatever the caller passed in; each column name is paired with a
            // value at the same position.
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));

            // The cast throws InvalidCastException if the block is not an FBRPULS.
            FBRPULS nodeBlock = (FBRPULS)(functionBlock);

            // Builds a label such as "100 ms" from the constant and the translated unit; an
            // unknown time unit is shown as 1 sec.
            switch ((TimeUnitEnum)nodeBlock.TimeUnit)
            {
                case TimeUnitEnum._1sec:
                    tempData = (OP_COUNT_ONE) + " " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;

                case TimeUnitEnum._100ms:
                    tempData = OP_COUNT_HUNDRED + " " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                case TimeUnitEnum._10ms:
                    tempData = OP_COUNT_TEN + " " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                case TimeUnitEnum._1ms:
                    tempData = (OP_COUNT_ONE) + " " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;

                default:
                    tempData = (OP_COUNT_ONE) + " " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
            }

            compareData.Add(tempData);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"));

            // An unknown mode is shown as pulse, the same as one pulse, matching the encoder's
            // default.
            switch ((OperationModeEnumForRPULS)nodeBlock.operationMode)
            {
                case OperationModeEnumForRPULS._OnePulse:
                    {
                        tempData = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                        break;
                    }
                case OperationModeEnumForRPULS._Continuous:
                    {
                        tempData = XMLResourceManager.Default.GetMLString("RPULS_CONTINUOUS");
                        break;
                    }
                default:
                    {
                        tempData = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                        break;
                    }
            }

            compareData.Add(tempData);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterDisplayString(int index)
        {
            // Unlike ValidateFBParameters, these look-ups pass no fallback text; indexes other
            // than 0 to 2 give an empty string.
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT");

                case 1:
                    return XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT");

                case 2:
                    return XMLResourceManager.Default.GetMLString("RPULS_CYCLE");
            }

            return "";
        }
    }
    #endregion
}
