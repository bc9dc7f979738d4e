using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using FBCommonInterfaces;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using CommonEnumerations = FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing;
using WindLDR.Globals.ResourceManagement;
namespace FBDDataClasses.SpecialFunctionBlocks
{
      [Serializable]
    public class ComparisonFB : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
          /// <summary>
          /// Only stored here; nothing in this class reads it.
          /// </summary>
          private bool isDataTypeDifferent = false;

        /// <summary>
        /// Constructor of the comparison FB
        /// </summary>
        /// <param name="startPos">Point at which the FB is kept in the circuit diagram tab window</param>
        /// <param name="fbInfo">the FB info on added virtual instruction operand in the instruction lbox, which contains all the details 
        /// of the operand like, allocation number and FB name</param>
        public ComparisonFB(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            dataType = EnumDataTypes.Integer;
            // Four secondary operand slots: slot 0 plus the three operands whose constant flags
            // are encoded in the option byte.
            this.InitSecondryOperandList(4);
        }

        /// <summary>
        /// Get the binary data for each input terminal
        /// </summary>
        /// <param name="number">condition input terminal index (as invert flag is treated as operand before actual operand)</param>
        /// <param name="invert">is condition input is inverted</param>
        /// <param name="operandData">array that contains generated binary for each operand <see cref="GetBinaryDataForSecondryOperands"/></param>
        /// <returns>byte array that contains the binary data for OBMELIO code <see cref="GetBinaryDataForSecondryOperands"/> for generated operand data</returns>
        public override byte[] GetBinarydataForInputConnector(int number, bool invert, byte[] operandData)
        {
            byte[] obmelio = new byte[4];
            if (invert)
            {
                // The inversion bit is set in the caller's operandData array as well, not only in
                // the returned copy.
                operandData[1] = (byte)(operandData[1] | 0x20);
            }
            // Only the first four bytes are taken, so operandData needs at least four.
            obmelio[0] = operandData[0];
            obmelio[1] = operandData[1];
            obmelio[2] = operandData[2];
            obmelio[3] = operandData[3];

            return obmelio;
        }

        /// <summary>
        /// Funciton Number option data
        /// | 0x80 | - BINARY CODE for INVERSION PARAMETER [if inverted then (BIT 7 = SET)]
        /// | 0x20 | - BINARY CODE for OPTION FIELD 1 [first operand is not a constant]
        /// | 0x10 | - BINARY CODE for OPTION FIELD 2 [second operand is not a constant]
        /// | 0x8  | - BINARY CODE for OPTION FIELD 3 [third operand is not a constant]
        /// | 0x7  | - BINARY CODE for OPTION FIELD 4 [data type]
        /// +======+
        /// | FF   |
        /// | FF   |
        /// +------+
        /// | FF   |
        /// | FF   |
        /// +======+
        /// </summary>
        /// <returns>byte array that contains the binary data for  first 2 bytes data of FB</returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] obmelio = new byte[4];

            // Fb number
            obmelio[0] = this.FunctionBlockID;

            // Only the output's inversion is encoded; input inversion is handled per connector.
            bool invert = (OutputConnectors[0].IsInverted ? true : false);
            byte typeOption = 0x00;
            if (invert == true)
            {
                typeOption |= 0x80;
            }

            // Operand slots 1 to 3 map to flags 0x20, 0x10 and 0x08. A missing slot leaves its bit
            // clear, which reads back as "constant".
            OperandStruct tch = GetOperandStruct(1);
            if (tch != null)
            {
                if (GlobalFunctions.GetOperandType(tch.AllocationNumber) != EnumOperandTypes.Constant)
                {
                    typeOption |= 0x20;
                }
            }

            tch = GetOperandStruct(2);
            if (tch != null)
            {
                if (GlobalFunctions.GetOperandType(tch.AllocationNumber) != EnumOperandTypes.Constant)
                {
                    typeOption |= 0x10;
                }
            }

            tch = GetOperandStruct(3);
            if (tch != null)
            {
                if (GlobalFunctions.GetOperandType(tch.AllocationNumber) != EnumOperandTypes.Constant)
                {
                    typeOption |= 0x08;
                }
            }

            // The low three bits hold the type code; anything not listed is encoded as INT (1).
            // Example: an inverted output with operand 1 non-constant and DINT gives
            // 0x80|0x20|0x03 = 0xA3.
            switch (DataType)
            {
                case EnumDataTypes.Word:
                    typeOption |= 0x00;
                    break;
                case EnumDataTypes.Integer:
                    typeOption |= 0x01;
                    break;
                case EnumDataTypes.Double:
                    typeOption |= 0x02;
                    break;
                case EnumDataTypes.Long:
                    typeOption |= 0x03;
                    break;
                case EnumDataTypes.Float:
                    typeOption |= 0x04;
                    break;
                default:
                    typeOption |= 0x01;
                    break;
            }

            //No compartor is set default
            // Option Field 4 - comparison condition
            obmelio[1] = typeOption;

            // FB offset
            byte[] tmp = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            obmelio[2] = tmp[0];
            obmelio[3] = tmp[1];

            return obmelio;
        }


        /// <summary>
        /// Get the binary data for secondry operand of FB that are not connected and of any data type except Bit type
        /// </summary>
        /// <param name="connectorNumber">input not connected terminal index - condition input index is counted as first terminal index (0)</param>
        /// <param name="isInputInverted">if the input not connected terminal is inverted</param>
        /// <returns><c>byte array</c> that contains the binary data for the operand</returns>
        public override byte[] GetBinaryDataForNotConnectedInput(int connectorNumber, bool isInputInverted)
        {
            byte[] operandData = new byte[4];

            // With no secondary operands, the blank marker 0x1FFF goes in the low two bytes and
            // the upper two stay zero.
            if (this.secondryOperandList.Count > 0)
            {
                // GetOperandStruct is assumed to return a struct for this index; a null result
                // would throw at the next line.
                OperandStruct tch = this.GetOperandStruct(connectorNumber);
                EnumOperandTypes enOperandType = GlobalFunctions.GetOperandType(tch.AllocationNumber);
                string data = tch.AllocationNumber;

                if (enOperandType == EnumOperandTypes.Bit)
                {
                    byte[] blank = BitConverter.GetBytes((UInt16)0x1FFF);
                    // Connector 0 gets the bare two-byte marker rather than a four-byte array, so
                    // the length returned depends on the connector.
                    if (connectorNumber == 0)
                        return blank;
                    operandData[0] = blank[0];
                    operandData[1] = blank[1];
                    return operandData;
                }

                if (enOperandType == EnumOperandTypes.IN || enOperandType == EnumOperandTypes.OUT)
                {
                    return new byte[4];
                }

                if (enOperandType == EnumOperandTypes.Constant)
                {
                    // INT and UINT fill the low two bytes, and the 32-bit types return four bytes
                    // directly. REAL and other types fall through as zeros. Convert throws on text
                    // that is not a number or is out of range.
                    switch (dataType)
                    {
                        case EnumDataTypes.Integer:
                            byte[] tmpBytes = BitConverter.GetBytes(Convert.ToInt16(data));
                            operandData[0] = tmpBytes[0];
                            operandData[1] = tmpBytes[1];
                            break;
                        case EnumDataTypes.Word:
                            tmpBytes = BitConverter.GetBytes(Convert.ToUInt16(data));
                            operandData[0] = tmpBytes[0];
                            operandData[1] = tmpBytes[1];
                            break;
                        case EnumDataTypes.Double:
                            return BitConverter.GetBytes(Convert.ToUInt32(data));

                        case EnumDataTypes.Long:
                            return BitConverter.GetBytes(Convert.ToInt32(data));
                    }

                    return operandData;
                }

                byte[] tempOBMELIO = new byte[4];
                BinaryCodeGeneratorHelper bcgh = new WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper();

                // Operands that are neither bits, IN/OUT nor constants are encoded by the shared
                // helper into a four-byte buffer.
                bcgh.GetOperandObmelioCode(ref tempOBMELIO, this.dataType, 4, GlobalFunctions.GetOperandType(tch.AllocationNumber), tch.AllocationNumber);

                return tempOBMELIO;
            }
            else
            {
                byte[] blank = BitConverter.GetBytes((UInt16)0x1FFF);
                operandData[0] = blank[0];
                operandData[1] = blank[1];
                return operandData;
            }
        }



        /// <summary>
        /// To read the binary data from the OBMELIO file's FB data
        /// 
        /// Function Number option data
        /// | 0x80 | - BINARY CODE for INVERSION PARAMETER [if inverted then (BIT 7 = SET)]
        /// | 0x20 | - BINARY CODE for OPTION FIELD 1 [first operand is not a constant]
        /// | 0x10 | - BINARY CODE for OPTION FIELD 2 [second operand is not a constant]
        /// | 0x8  | - BINARY CODE for OPTION FIELD 3 [third operand is not a constant]
        /// | 0x7  | - BINARY CODE for OPTION FIELD 4 [data type]
        /// +======+
        /// | FF   |
        /// | FF   |
        /// +------+
        /// | FF   |
        /// | FF   |
        /// +======+
        /// </summary>
        /// <param name="codeFileData"><c>byte array</c> that contains the binary data for first 3 bytes data of FB</param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Here byte 0 is the option byte, so the layout is shifted by one from the encoder,
            // which puts the block ID first.
            byte typeData = codeFileData[0];
            if ((typeData & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                // Clearing bit 7 changes the caller's array, not just a local copy.
                codeFileData[0] = (byte)(typeData ^ 0x80);
            }

            // Codes 5 to 7 fall back to INT, the same default the encoder uses.
            int dataTypeOpt = (int)(codeFileData[0] & 0x07);
            if (dataTypeOpt == 0)
            {
                DataType = EnumDataTypes.Word;
            }
            else if (dataTypeOpt == 1)
            {
                DataType = EnumDataTypes.Integer;
            }
            else if (dataTypeOpt == 2)
            {
                DataType = EnumDataTypes.Double;
            }
            else if (dataTypeOpt == 3)
            {
                DataType = EnumDataTypes.Long;
            }
            else if (dataTypeOpt == 4)
            {
                DataType = EnumDataTypes.Float;
            }
            else
            {
                DataType = EnumDataTypes.Integer;
            }

            // Reading the Bloc number
            byte[] tmp = new byte[2];
            tmp[0] = codeFileData[1];
            tmp[1] = codeFileData[2];
            // Only the low two bits of the high byte belong to the block number, giving a range of
            // 0 to 1023; the bits above are masked off.
            tmp[1] = (byte)(((uint)tmp[1]) & 0x3);

            BlockNumber = (int)BitConverter.ToInt16(tmp, 0);
        }

        /// <summary>
        /// Returns the Draw 
        /// </summary>
        /// <param name="conenctor"></param>
        /// <returns></returns>
        public override float GetDrawingLineWidthOfInputConnector(int conenctor)
        {
            // Connector 0 is drawn at the base width, and every data input one unit wider.
            if (conenctor == 0)
                return base.GetDrawingLineWidthOfInputConnector(conenctor);
            else
                return base.GetDrawingLineWidthOfInputConnector(conenctor) + 1.0f;

        }


        /// <summary>
        /// the constant string to refer the localization
        /// </summary>
        /// <returns>returns the display string to refer the resource file</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        #region Parameter Validation
        /// <summary>
        /// this method validates the properties of block and categorizing the helpmessages to filter and Irrelpoints helpmessages
        /// </summary>
        /// <param name="circuitDiagram">Param: circuit diagram to check if the cached input/output exists</param>        
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isSucessfull = true;

            string dataToCompareString1 = xmlResourceManager.GetMLString("DATA_TO_COMPARE_1_0", "Data to Compare 1");
            string dataToCompareString2 = xmlResourceManager.GetMLString("DATA_TO_COMPARE_2_0", "Data to Compare 2");
            // Both threshold labels look up the same resource key and differ only in their
            // fallback text, so one translation may serve both.
            string onDelaySetting = xmlResourceManager.GetMLString("OFF_DELAY_SETTING", "On Threshold");
            string offDelaySetting = xmlResourceManager.GetMLString("OFF_DELAY_SETTING", "Off Threshold");
            string dataToCompare = xmlResourceManager.GetMLString("DATA_TO_COMPARE_0", "Data to compare");
            string upperLimit = xmlResourceManager.GetMLString("UPPER_LIMIT_2", "Upper Limit");
            string lowerLimit = xmlResourceManager.GetMLString("LOWER_LIMIT_2", "Lower Limit");
            // Operand slot n is reported as parameter position n+1; slot 0 is not checked here.
            switch (this.FunctionBlockType)
            {
                case CommonEnumerations.FBType.RCMP:  //window comparator - dWindow
                    //Pos 1 - DAT - Data to Compare
                    if (this.GetOperand(1).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(2, dataToCompare, this.GetOperand(1)));
                    //Pos 2 - UPLIM - Upper Limit
                    if (this.GetOperand(2).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(3, upperLimit, this.GetOperand(2)));
                    //Pos 3 - lowLim - Lower Limit
                    if (this.GetOperand(3).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(4, lowerLimit, this.GetOperand(3)));
                    break;
                case CommonEnumerations.FBType.STTG: //Hysteresis comparator - Hys 
                    //Pos 1 - DAT - Data to Compare
                    if (this.GetOperand(1).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(2, dataToCompare, this.GetOperand(1)));
                    //Pos 2 - upT - On Threshold
                    if (this.GetOperand(2).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(3, onDelaySetting, this.GetOperand(2)));
                    //Pos 3 - offT - Off Threshold
                    if (this.GetOperand(3).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(4, offDelaySetting, this.GetOperand(3)));

                    break;
                case CommonEnumerations.FBType.CMP:
                    //Pos 1 - DAT1 - Data to Compare 1
                    if (this.GetOperand(1).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(2, dataToCompareString1, this.GetOperand(1)));
                    //Pos 2 - DAT2 - Data to Compare 2
                    if (this.GetOperand(2).AllocationNumber != string.Empty)
                        parameterInfoList.Add(this.CreateParameterInfo(3, dataToCompareString2, this.GetOperand(2)));

                    break;
                default:
                    break;
            }

            // Entries are added to parameterInfoList on every call, and that list is not cleared
            // in this method, so earlier entries are checked again.
            foreach (ParameterInfo param in parameterInfoList)
            {
                this.ValidateInputConnectors(param);
            }
            // The result depends on errorCount, which this method never resets, so errors from
            // earlier calls still count.
            if (errorCount > 0)
            {
                isSucessfull = false;
            }
            return isSucessfull;
        }
        /// <summary>
        /// Check for invalid Indirect , SC , Device
        /// </summary>
        /// <param name="parameter"></param>
        private void ValidateInputConnectors(ParameterInfo parameter)
        {
            string destinationConnectorDeviceToken = parameter.Operand.AllocationNumber;

            if (!string.IsNullOrEmpty(destinationConnectorDeviceToken))
            {
                EnumOperandTypes tokenType = GlobalFunctions.GetOperandTypeFromAllocationNumber(destinationConnectorDeviceToken);
                // Only these token types are checked against the current controller's range; any
                // other type passes without a message.
                switch (tokenType)
                {
                    
                    case EnumOperandTypes.IN:
                    case EnumOperandTypes.OUT:
                    case EnumOperandTypes.WX:
                    case EnumOperandTypes.IndInput:
                    case EnumOperandTypes.IndOutput:
                    case EnumOperandTypes.InputRegister:
                    case EnumOperandTypes.OutputRegister:
                    case EnumOperandTypes.SystemView00:
                    case EnumOperandTypes.Any:
                        {
                            // Only a return value of 1 counts as valid. The validator may rewrite
                            // the token it is given, and the message shows that rewritten token.
                            if (this.tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref destinationConnectorDeviceToken) != 1)
                            {
                                this.errorMessage = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                                errorMessage = errorMessage.Replace("%s", destinationConnectorDeviceToken);
                                errorCount++;
                                AddErrorToErrorMessageHandler(errorMessagetype, parameter.ParameterDisplayName, errorMessage);
                            }
                        }
                        break;
                }                
            }
        }

        #endregion

        #region IFunctionBlock Members
        /// <summary>
        /// Getting the dataType for each operand
        /// </summary>
        /// <param name="operandIndex">Index of the operand</param>
        /// <returns>DataType of each operand</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Every operand shares the block's single data type, whatever the index.
            return DataType;
        }

        #endregion


        #region IFunctionBlock Members

        /// <summary>
        /// Process all the secondary operands found in the ListOfSecondaryOperands
        /// </summary>
        /// <param name="symbolTable">the reference object for symbol table</param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            string operand = string.Empty;
            int listIndex = -1;
            // This is never incremented, so every operand is processed with the count 1.
            int operandCount = 1;
            foreach (OperandStruct os in this.ListOfSecondryOperands)
            {
                listIndex++;
                operand = os.AllocationNumber;
                ProcessOperand(listIndex, GetNumberOfOcupiedOperands(listIndex), operandCount, GetDataTypeOfEachOperand(listIndex), operand, symbolTable);
            }
        }

        #endregion

        #region IFunctionBlock Members
        public override FBCommonInterfaces.IFunctionBlock DeepCloneParameterAndAddtionalProperties(FBCommonInterfaces.IFunctionBlock newFunctionBlock)
        {
            // Throws InvalidCastException if the target is not a ComparisonFB.
            ComparisonFB compFB = (ComparisonFB)newFunctionBlock;

            List<OperandStruct> tempOperandStructList = new List<OperandStruct>();

            // New OperandStruct objects are built, so later edits to the clone's operands do not
            // reach this block's list.
            newFunctionBlock.ListOfSecondryOperands = new List<OperandStruct>();

            foreach (OperandStruct secOperandStruct in this.ListOfSecondryOperands)   //MISRA CHANGES
            {
                newFunctionBlock.ListOfSecondryOperands.Add(new OperandStruct(secOperandStruct.EnumOperandFieldType, secOperandStruct.RepeatFlag, secOperandStruct.AllocationNumber));   //MISRA CHANGES
            }

            // After the copy, bit and I/O addresses are cleared from slot 0, and "Any" addresses
            // from the other slots. Index i follows secondryOperandList, so that list must line up
            // with the one copied above.
            int i = 0;
            foreach (OperandStruct os in this.secondryOperandList)
            {
                if (i == 0)
                {
                    if (!string.IsNullOrEmpty(os.AllocationNumber))
                    {
                        EnumOperandTypes operandType = GlobalFunctions.GetOperandType(os.AllocationNumber);
                        switch (operandType)
                        {
                            case EnumOperandTypes.InputRelay:
                            case EnumOperandTypes.OutputRelay:
                            case EnumOperandTypes.InternalRelay:
                            case EnumOperandTypes.IN:
                            case EnumOperandTypes.OUT:
                            case EnumOperandTypes.WL:
                            case EnumOperandTypes.SystemView01:
                            case EnumOperandTypes.MasterRelay:
                                newFunctionBlock.GetOperandStruct(i).AllocationNumber = string.Empty;
                                break;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(os.AllocationNumber) && GlobalFunctions.GetOperandType(os.AllocationNumber) == EnumOperandTypes.Any)
                {
                    newFunctionBlock.GetOperandStruct(i).AllocationNumber = string.Empty;
                }
                i++;
            }

            return newFunctionBlock;
        }
        #endregion

        #region Validation Properties
        public bool IsDataTypeDifferent
        {
            get { return isDataTypeDifferent; }
            set { isDataTypeDifferent = value; }
        }
        #endregion Validation Properties
    }
}
