using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBD.CommonEnumerations;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// This the class for base class of Yearly/Weekly Programmer 
    /// </summary>
#pragma warning disable CA1681 // Make field readonly
    [System.Serializable()]
#pragma warning restore CA1681 // Make field readonly
    public class YearlyWeeklyProgramerBase : FunctionBlock
    {
        #region Private Members
#pragma warning disable CA1051 // Do not declare visible instance fields
        /// <summary>
        /// The binary data.
        /// </summary>
#pragma warning disable CA1051 // Do not declare visible instance fields
        protected static List<byte> binaryData;
#pragma warning restore CA1051 // Do not declare visible instance fields
        /// <summary>
        /// The binary parameter list.
        /// </summary>
        protected byte[] binaryparameters=new byte[0];
        #endregion Private Members
        #region Constructor
        /// <summary>
        /// The FBBox constructor.
        /// Custom Constructor to initialize custom properties
        /// </summary>
        /// <param name="startPos">The position to locate the function block control</param>
        /// <param name="fbInfo">The function block information</param>
        /// <returns>No return type</returns>
        public YearlyWeeklyProgramerBase(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Index 0 is the data register and index 1 a constant defaulting to "1". The code
            // writer, the code reader and the validation all address these two entries by
            // position, so their order must not change.
            secondryOperandList.Clear();
            secondryOperandList.Add(new OperandStruct());
            secondryOperandList.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }
        #endregion Constructor
        #region Public Methods
        /// <summary>
        /// To get the name of the function block control
        /// </summary>
        /// <returns>The Function block name</returns>
        public override string BlockSymbol
        {
            get
            {
                return FunctionBlockName;
            }
        }
#pragma warning restore CA1051 // Do not declare visible instance fields
#pragma warning disable CA1051 // Do not declare visible instance fields
        /// <summary>
        /// The Method that Process Operand Allocation Bytes after information
        /// </summary>
        /// <param name="operandStruct">The Operand structure</param>
        /// <param name="timcnt_type">File Timer or Counter. (T:0 C:1)</param>
        /// <param name="dataType">binary/BCD type</param>
        /// <param name="mCode">Composition of a value of one byte;</param>
        /// <returns></returns>
#pragma warning restore CA1051 // Do not declare visible instance fields
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper bcgh = new BinaryCodeGeneratorHelper();
            bcgh.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type,
                                        GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }
        /// <summary>
        ///Code generation for Yearly Weekly Programmer.
        /// </summary>
        /// <param name="parameters">The parameters to generate the corresponding code</param>
        /// <returns>The binary data</returns>
        protected byte[] GetFBSpecificBinaryData(ref object[] parameters)
        {
            byte[] value = new byte[0];
            // This list is static, so every instance of every derived block shares it. It is
            // replaced on each call and then copied into a new array, so the returned array does
            // not share storage with the list.
            binaryData = new List<byte>();
            byte[] returnValue = null;
            List<OperandStruct> list = ListOfSecondryOperands;

            // Output layout is two operand bytes followed by one byte for the constant, three
            // bytes in all. SetFBSpecificBinaryData reads the bytes back in this same order.
            returnValue = new byte[2];
            // The operand is always encoded first. The result is then replaced by 255, 255 when
            // the data register setting is off, or when it is on but no register is entered.
            ProcessAllocationNumber(list[0], 0, -1, ref returnValue);
            if (!((ITimerConfigurationData)fbElementConfiguration).IsDataRegisterCheck)
            {
                returnValue[0] = 255;
                returnValue[1] = 255;
                binaryData.AddRange(returnValue);
            }
            else
            {
                if (string.IsNullOrEmpty(list[0].AllocationNumber))
                {
                    returnValue[0] = 255;
                    returnValue[1] = 255;
                }
                binaryData.AddRange(returnValue);
            }
            // The constant is written as a single byte. Convert.ToByte throws if the text is not a
            // number or is outside 0 to 255.
            binaryData.Add(System.Convert.ToByte(list[1].AllocationNumber));
            value = new byte[binaryData.Count];
            binaryData.CopyTo(value);
            return value;
        }

        /// <summary>
        /// this method return the byte array of data for input connector
        /// </summary>
        /// <param name="number">The input connector number</param>
        /// <param name="invert">True if invert</param>
        /// <returns>the binary code of input connector</returns>
        public override byte[] GetBinarydataForInputConnector(int number, bool invert, byte[] operandData)
        {
            byte[] result = new byte[2];

            // When the data register setting is off, connector 1 always yields the fixed word
            // 8191, whatever is wired to it. BitConverter writes that word in machine byte order.
            if (!((ITimerConfigurationData)fbElementConfiguration).IsDataRegisterCheck && number == 1)
            {
                result = System.BitConverter.GetBytes((ushort)8191);
                return result;
            }
            if (invert)
            {
                // Inversion sets bit 0x20 of the second byte. This changes the caller's
                // operandData array in place.
                operandData[1] |= 0x20;
            }
            result[0] = operandData[0];
            result[1] = operandData[1];
            return result;
        }
        /// <summary>
        /// This method is used to deep clone(Parameters and Additonal) details of function block
        /// </summary>
        /// <param name="newFunctionBlock"></param>
        /// <returns></returns>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            newFunctionBlock.IElementConfiguration = this.IElementConfiguration.DeepClone();
            
            return newFunctionBlock;
        }

        /// <summary>
        /// Converts the funciton block specific binary data to symbol.
        /// </summary>
        /// <param name="codeFileData">The code file data.</param>
        /// <param name="oplc">The binary code generator.</param>
        /// <param name="symboltable">The symbol table.</param>
        protected void SetFBSpecificBinaryData(ref WindLDR.Globals.DataBuffer codeFileData, Object oplc, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            BinaryCodeGenerator bcg = (BinaryCodeGenerator)oplc;
            int TotalUtilized = 0;
            // The operand is read at offset 0. Its two bytes are then removed, followed by the one
            // constant byte. This mirrors the three-byte layout written by
            // GetFBSpecificBinaryData.
            string operand = bcg.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref TotalUtilized, 0xFF);
            OperandStruct newocs1 = new OperandStruct();
            if (!string.IsNullOrEmpty(operand))
            {
                // An empty operand leaves entry 0 as a blank OperandStruct. This matches the 255,
                // 255 written when no data register is used.
                newocs1 = AddNewDeviceAddressToSymbolTable(symboltable, operand);
            }
            ListOfSecondryOperands[0] = newocs1;

            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            
            OperandStruct newocs2 = new OperandStruct();
            // The single constant byte is restored as its decimal text, for example 0x05 becomes
            // "5".
            newocs2.AllocationNumber = codeFileData[0].ToString();
            ListOfSecondryOperands[1] = newocs2;

            codeFileData.RemoveAt(0);
            
        }
        /// <summary>
        /// Adds the new device address to symbol table.
        /// </summary>
        /// <param name="symbolTable">The object of Symboltable</param>
        /// <param name="operand">The operand.</param>
        /// <returns>OperandStruct</returns>
        protected OperandStruct AddNewDeviceAddressToSymbolTable(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, string operand)
        {
            // CheckAndAdd runs before GetSymbol so the lookup finds the operand even when it is
            // new to the table.
            symbolTable.CheckAndAdd(operand);
            WindLDR.CommonInterfaces.TagManager.ISymbol symbol = symbolTable.GetSymbol(operand);
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        /// <summary>
        /// Get the NAmes of InputTerminals of this FB 
        /// </summary>
        /// <param name="index">intex of Input </param>
        /// <returns>string </returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string inputName = string.Empty;
            if (index == 1)
            {
                inputName = "EN";
            }
            if (index == 2)
            {
                inputName = "INI";
            }
            return inputName;
        }
        /// <summary>
        /// Get the NAmes of OutPutTerminal of this FB 
        /// </summary>
        /// <returns>string</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        /// <summary>
        /// Processes the secondary operand list of this FB
        /// </summary>
        /// <param name="symbolTable">The symbol table</param>
        public override void ProcessSecondaryOperandList(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Get Names that allownot te repeated
        /// </summary>
        /// <param name="index">index of input</param>
        /// <returns>string</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            return "DR";
        }
        /// <summary>
        /// It checks whether InputTerminal of this FB is Connected
        /// </summary>
        /// <param name="block"> FunctionBlock</param>
        /// <returns>Boolean</returns>      
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isValid = true;
            // The INI entry's flag is the negation of IsDataRegisterCheck. Both entries are
            // appended to inputInfoList on every call.
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));
            inputInfoList.Add(CreateInputInfoList("INI", 2, !((ITimerConfigurationData)fbElementConfiguration).IsDataRegisterCheck));
            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);
            bool isConnected = block.InputConnectors[1].IsConnectedToBlock;
            // Connecting INI to another block is an error only while the data register setting is
            // off. The single & evaluates both operands.
            if (!((ITimerConfigurationData)fbElementConfiguration).IsDataRegisterCheck & isConnected)
            {
                string errorMessage = xmlResourceManager.GetMLString("INPUT_CONNECTED_ERROR_ON_DATA_REGISTER_SETTING", "Input connector 'INI' cannot be connected to another FB when Data Register Setting is disabled.");
                errorMessage = String.Format(errorMessage, "");
                this.AddErrorToErrorMessageHandler(errorMessagetype, "", errorMessage);
                isValid = false;
                errorCount++;
            }
            return isValid;
        }

        /// <summary>
        /// It checks whether FB Parameters are Valid 
        /// </summary>
        /// <param name="circuitDiagram"> ICircuitDiagram</param>
        /// <returns>Boolean</returns> 
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;
            int prevErrorCount = errorCount;
            isValid = ValidateEmptyParameter(isValid);
            isValid = ValidateDataSettings(isValid);
            // In simulation mode, errors raised by this validation are rolled back out of
            // errorCount. They are reported through IsValidParameterInSimulation instead.
            if ((errorCount > 0) && (GlobalFunctions.EditorMode == EnumEditorMode.Simulation))
            {
                errorCount = prevErrorCount;
                IsValidParameterInSimulation = false;
            }
            else
            {
                IsValidParameterInSimulation = true;
            }
            return isValid;
        }
        private bool ValidateEmptyParameter(bool isValid)
        {
            ITimerConfigurationData programerConfigData = IElementConfiguration as ITimerConfigurationData;
            if (programerConfigData != null && programerConfigData.IsDataRegisterCheck)
            {
                string message = XMLResourceManager.Default.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
                this.parameterInfoList.Add(CreateParameterInfo(2, message, GetOperand(0)));
                isValid = IsFBParameterDataValid();
                if (this.errorCount > 0)
                {
                    isValid = false;
                }
            }
            return isValid;
        }
        private bool ValidateDataSettings(bool isValid)
        {
            switch (fbType)
            {
                case FBType.YEARTIMER:
                    {
                        if (this.fbElementConfiguration as YearlyTimerConfiguration == null)
                        {
                            isValid = ShowParamterConfiguarationError();
                            return isValid;
                        }
                        break;
                    }

                case FBType.WEEKTIMER:
                    {
                        WeeklyTimerConfiguration weeklytimerconfig = this.fbElementConfiguration as WeeklyTimerConfiguration;
                        if (weeklytimerconfig != null)
                        {
                            System.Collections.Generic.List<CommonClasses.DataClasses.WeeklyParameter> configlist = weeklytimerconfig.GetParameterData();
                            // An empty parameter list gets one default entry before entry 0 is
                            // checked.
                            if (configlist.Count == 0)
                            {
                                CommonClasses.DataClasses.WeeklyParameter weeklyparameter = new CommonClasses.DataClasses.WeeklyParameter();
                                configlist.Add(weeklyparameter);
                            }
                            if (weeklytimerconfig.WeekParameterList[0].OnSettingDay.Count == 0)
                            {
                                isValid = ShowParamterConfiguarationError();
                            }
                            // An OFF day is required only when pulse output is not selected. An ON
                            // day is always required.
                            if (!weeklytimerconfig.IsPulseOutChecked && weeklytimerconfig.WeekParameterList[0].OFFSettingDay.Count == 0)
                            {
                                isValid = ShowParamterConfiguarationError();
                            }

                        }
                    }
                    return isValid;
                default:

                    return isValid;

            }
            return isValid;
        }
        private bool ShowParamterConfiguarationError()
        {
            bool isValid = false;
            // The error is counted so that ValidateFBParameters can detect it and roll it back in
            // simulation mode.
            this.errorMessage = string.Format(this.xmlResourceManager.GetMLString("PARAMETERS_CONFIG_ERROR"), FunctionBlockName);
            AddErrorToErrorMessageHandler(this.errorMessagetype, string.Empty, this.errorMessage);
            this.errorCount++;
            return isValid;
        }
        /// <summary>
        /// Method to get the ConnectorIndex
        /// </summary>      
        /// <returns></returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0:
                    {
                        return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                    }
                case 1:
                    {
                        return XMLResourceManager.Default.GetMLString("INITIALIZATION_INPUT_0");
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        #endregion Public Methods
    }
}
