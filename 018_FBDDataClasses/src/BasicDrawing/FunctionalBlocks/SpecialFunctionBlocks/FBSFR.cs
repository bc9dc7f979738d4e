/*
 * Describes a function block with TRG, RST, DI and DIR inputs and one output, with two secondary
 * operands: a bit operand named R and a quantity. In binary form it writes three bytes, the
 * two-byte encoded R operand followed by the quantity as a single byte. The read path decodes the
 * same three bytes and removes them from the buffer. The quantity text also sets how many operands
 * R spans, and ValidateFBParameters checks both operands and records the outcome in
 * IsValidParameterInSimulation.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using UICommonClasses = WindLDR.Globals;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    [Serializable]
    public class FBSFR : FunctionBlock
    {
        #region Private Data
        /// <summary>
        /// Both start as a boxed 0 and are used only through their properties; the binary code
        /// works from the secondary operands instead.
        /// </summary>
        private object shiftRegister;
        private object quantity;
        #endregion Private Data

        #region Constructor

        public FBSFR(Point startPos, IFunctionBlockInfo fbInfo) : base(startPos, fbInfo)
        {
            shiftRegister = 0;
            quantity = 0;
            InitSecondryOperandList(2);
            displayString = XMLResourceManager.Default.GetMLString("SFR_SPECIAL_FUNCTION_BLOCK_NAME");

            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
            OutputConnectors[0].IsInversionPossible = true;
        }
        #endregion Constructor

        #region Public Methods

        public override string BlockSymbol
        {
            get
            {
                return XMLResourceManager.Default.GetMLString("SFR_SPECIAL_FUNCTION_BLOCK_SYMBOL");
            }
        }
        public object ShiftRegister
        {
            get
            {
                return shiftRegister;
            }
            set
            {
                shiftRegister = value;
            }
        }

        public object Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }

        #endregion Public Methods

        #region Overridden Methods

        /// <summary>
        /// Returns three bytes: two for operand 0, then operand 1's allocation value as a single
        /// byte.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] functionbockSpecificData = new byte[3];

            int tCnt = 0;
            // The ushort allocation value first placed in byteArray is passed by ref to
            // ProcessAllocationNumber, whose result supplies bytes 0 and 1.
            byte[] byteArray = System.BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(GetOperandStruct(tCnt).AllocationNumber.ToString()));
            ProcessAllocationNumber(GetOperandStruct(tCnt), 0, -1, ref byteArray);

            functionbockSpecificData[0] = byteArray[0];
            functionbockSpecificData[1] = byteArray[1];

            tCnt++;
            // Convert.ToByte throws OverflowException when the quantity is above 255.
            byte byteArray2 = System.Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(GetOperandStruct(tCnt).AllocationNumber.ToString()));
            functionbockSpecificData[2] = byteArray2;

            return functionbockSpecificData;
        }

        /// <summary>
        /// Header of block ID, option byte with 0x80 for an inverted output, and the output
        /// allocation number as ushort in BitConverter order.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] loadBlockInfo = new byte[4] { FunctionBlockID, 0, 0, 0 };

            bool isInverted = OutputConnectors[0].IsInverted == true ? true : false;
            byte optionBit = 0;

            if ((isInverted == true ? 1 : 0) == 1)
            {
                optionBit = (byte)(optionBit | 0x80);
            }

            optionBit = (byte)(optionBit | (0x00));

            loadBlockInfo[1] = optionBit;

            byte[] outputAddr = System.BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            loadBlockInfo[2] = outputAddr[0];
            loadBlockInfo[3] = outputAddr[1];
            return loadBlockInfo;
        }

        /// <summary>
        /// Gets the operand type from the allocation number and hands both to
        /// BinaryCodeGeneratorHelper.GetOperandObmelioCode to fill mCode; dataType is cast to
        /// EnumDataTypes, and the call in this class passes timcnt_type 0 and dataType -1.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper bcgHelper = new BinaryCodeGeneratorHelper();
            bcgHelper.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type,
                GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// One reserved zero byte is reported for this block.
        /// </summary>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[1] { 0 };
        }

        /// <summary>
        /// Expects the three bytes written by GetFunctionBlockSpecificBinaryData at the front of
        /// codeFileData. Bytes 0-1 are decoded into operand text, and byte 2 is stored as a decimal
        /// string, so 8 becomes "8". The values go onto the block passed by ref, and then exactly
        /// three bytes are removed so the next reader starts after them.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData,
                                                            ref IFunctionBlock block, ISymbolTable symboltable)
        {

            int addSize = 0;
            string SickLogicOperand = string.Empty;

            byte[] mSickDataBytes = new byte[2] { codeFileData[0], codeFileData[1] };
            SickLogicOperand = GetOperandFromBinaryData(mSickDataBytes, ref addSize);

            block.ListOfSecondryOperands[0].AllocationNumber = SickLogicOperand.ToString();
            block.ListOfSecondryOperands[1].AllocationNumber = codeFileData[2].ToString();

            for (int i = 0; i < 3; i++)
            {
                codeFileData.RemoveAt(0);
            }
        }

        /// <summary>
        /// Decodes from offset 0 with a BinaryCodeGenerator built on FT1ABinaryCodeGenerator,
        /// passing addSize through by reference.
        /// </summary>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            return new BinaryCodeGenerator(new FT1ABinaryCodeGenerator()).GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        /// <summary>
        /// Parameter indexes start at 1, running from 1 for TRG to 4 for DIR; other indexes give an
        /// empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string name = string.Empty;
            switch (index)
            {
                case 1:
                    {
                        name = "TRG";
                        break;
                    }
                case 2:
                    {
                        name = "RST";
                        break;
                    }
                case 3:
                    {
                        name = "DI";
                        break;
                    }
                case 4:
                    {
                        name = "DIR";
                        break;
                    }
            }
            return name;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Only TRG is added with false; RST, DI and DIR are added with true.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool returnFlag = true;
            inputInfoList.Add(CreateInputInfoList("TRG", 1, false));
            inputInfoList.Add(CreateInputInfoList("RST", 2, true));
            inputInfoList.Add(CreateInputInfoList("DI", 3, true));
            inputInfoList.Add(CreateInputInfoList("DIR", 4, true));
            ValidateInputConnectorsUnconnectedState(block, ref returnFlag, inputInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Registers the two operands as parameters 2 and 3 under their localized names, with
        /// fallback text, runs IsFBParameterDataValid, and forces the result to false if errorCount
        /// is above zero. In Monitor editor mode errorCount is restored to its value on entry, so
        /// the check leaves no new errors counted there, but the result is still false.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool validationResult = true;
            int errorCountBackup = errorCount;
            string parameter1 = XMLResourceManager.Default.GetMLString("SFR_START_SHIFT_REGISTER", "Start Shift Register");
            string parameter2 = XMLResourceManager.Default.GetMLString("SFR_PARAMETER_QUANTITY", "Quantity");
            parameterInfoList.Add(CreateParameterInfo(2, parameter1, GetOperand(0)));
            parameterInfoList.Add(CreateParameterInfo(3, parameter2, GetOperand(1)));
            validationResult = IsFBParameterDataValid();

            if (errorCount > 0)
            {
                validationResult = false;
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    errorCount = errorCountBackup;
                }
            }

            IsValidParameterInSimulation = validationResult;
            return validationResult;
        }
        #region Override methods

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {

                case 0:
                    {
                        return EnumDataTypes.Bit;
                    }
                default:
                    {
                        return EnumDataTypes.NoDataType;
                    }
            }
        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    {
                        return "R";
                    }

                default:
                    {
                        return "-";
                    }
            }
        }

        /// <summary>
        /// R spans as many operands as the quantity text gives, so "16" makes it span 16; a null or
        /// empty quantity counts as 1, and non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    {
                        int quantity = 1;
                        if (!string.IsNullOrEmpty(secondryOperandList[1].AllocationNumber))
                        {
                            quantity = Convert.ToInt32(secondryOperandList[1].AllocationNumber);
                        }
                        return quantity;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Connector numbers start at 0 here, one below the parameter indexes of
        /// GetParameterNameForInputConnector; other numbers give an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string mlString = string.Empty;
            switch (connectorNumber)
            {
                case 0:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                        break;
                    }
                case 1:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("SFR_RESET_INPUT");
                        break;
                    }
                case 2:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("SFR_DATA_INPUT");
                        break;
                    }
                case 3:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("SFR_DIRECTION_INPUT");
                        break;
                    }
            }
            return mlString;
        }

        public override string GetOutputConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }


        /// <summary>
        /// Uses the same resource keys that ValidateFBParameters uses to name the two operands.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    {
                        return XMLResourceManager.Default.GetMLString("SFR_START_SHIFT_REGISTER");
                    }
                case 1:
                    {
                        return XMLResourceManager.Default.GetMLString("SFR_PARAMETER_QUANTITY");
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        #endregion Override methods
        #endregion Overridden Methods
    }
}
