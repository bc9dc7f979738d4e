namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    using System;
    using WindLDR.Globals.Functions;

    [System.Serializable]
    public class FBSCRIPT : FunctionBlock
    {
        

        /// <summary>
        /// FBSCRIPTID
        /// </summary>
        object scriptId;
        /// <summary>
        /// Script Status
        /// </summary>
        object status;
        /// <summary>
        /// Set from bit 5 of the option byte read back from a code file: S1 is not a constant.
        /// </summary>
        bool isScriptIdOperand;

        /// <summary>
        /// Overloaded constructor for initialising object.
        /// </summary>
        /// <param name="startPos">
        /// start position for object
        /// </param>
        /// <param name="fbInfo">
        /// Function block information 
        /// </param>
        public FBSCRIPT(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Two secondary operands: S1 (script ID) at index 0 and D1 (execution result) at index
            // 1.
            this.InitSecondryOperandList(2);
            this.InputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// Get the number of operands to be used in the function Block, all depends on the option selected.
        /// </summary>
        /// <param name="operandIndex">Hods operandIndex value</param>
        /// <returns>returns the no.of operands based on the operandindex</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return 1;
                case 1:
                    // D1 occupies two operands; S1 and any other index take one.
                    return 2;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Gets the operands datatype
        /// </summary>
        /// <param name="operandIndex">Hods operandIndex value</param>
        /// <returns>returns the datatype of each operands</returns>
        public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return WindLDR.Globals.Enums.EnumDataTypes.Long;                
                case 1:
                    return WindLDR.Globals.Enums.EnumDataTypes.Long;
                default:
                    // Indexes other than 0 and 1 return -1, a value outside the named members of
                    // the enum.
                    return (WindLDR.Globals.Enums.EnumDataTypes)(-1);
            }
        }

        /// <summary>
        /// Get Operand names for the options
        /// </summary>
        /// <param name="index">Holds the index value</param>
        /// <returns>returns the parameter name for secondary operands</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:                 
                    return "S1";                    
                case 1:
                    return "D1";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Function used to symbolise the Secondry operands.
        /// </summary>
        /// <param name="symbolTable">
        /// ISymbolTable instance.
        /// </param>
        public override void ProcessSecondaryOperandList(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }


        /// <summary>
        /// This function returns Binary data for type option and block number
        /// </summary>
        /// <returns>adds type, option, and block number to a list</returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] binaryData = new byte[4];
            //// Add FB ID as the first byte of type option
            binaryData[0] = this.FunctionBlockID;

            byte commonData = 0;
            int index = 0;

            // Bit 5 (0x20) of the option byte is set when S1 is not a constant; a constant leaves
            // the byte 0.
            if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == WindLDR.Globals.Enums.EnumOperandTypes.Constant)
            {
                commonData = (byte)((int)commonData | 0x00);
            }
            else
            {
                commonData = (byte)((int)commonData | 0x20);
            }

            binaryData[1] = commonData;

            // Taken from the block's main operand; the cast keeps the low 16 bits, stored
            // little-endian in bytes 2 and 3.
            ushort operandVlaue = (ushort)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber);
            byte[] tmp = BitConverter.GetBytes(operandVlaue);
            binaryData[2] = tmp[0];
            binaryData[3] = tmp[1];
            return binaryData;
        }

        /// <summary>
        /// Reads what GetBinaryDataForTypeOptionAndBlockNumber wrote, keeping its bit 5 for S1.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            this.isScriptIdOperand = (codeFileData[0] & 0x20) != 0;
            base.ReadBinaryDataForOptionAndBlockNumberFromCodFile(codeFileData);
        }

        /// <summary>
        /// This function returns Binary data for type option and block number.
        /// This function will be used only by functionBlock elements
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        /// <returns>adds script specific data to a list</returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] dataModuleData = new byte[4];
            int index = 0;
            int operandValue = WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(this.GetOperandStruct(index).AllocationNumber.ToString());
            WindLDR.Globals.Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber);
            // A constant S1 is written as its 16-bit value, little-endian; otherwise the operand
            // encoder overwrites these bytes.
            byte[] tmp = BitConverter.GetBytes((ushort)operandValue);
            if (operandType != WindLDR.Globals.Enums.EnumOperandTypes.Constant)
            {
                // Data type -1 and type 0 are passed to the encoder for both operands.
                this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref tmp);
            }
            dataModuleData[0] = tmp[0];
            dataModuleData[1] = tmp[1];

            // D1 is always encoded as an operand, never as a constant.
            index++;
            operandValue = WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(this.GetOperandStruct(index).AllocationNumber.ToString());
            tmp = BitConverter.GetBytes((ushort)operandValue);
            this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref tmp);
            dataModuleData[2] = tmp[0];
            dataModuleData[3] = tmp[1];

            return dataModuleData;
        }

        /// <summary>
        /// This function returns the input paramter name
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>returns the paramnename</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            // Only index 1 is named; any other index yields an empty string.
            if (index == 1)
            {
                parameterName = "EN";
            }

            return parameterName;
        }

        /// <summary>
        /// This function returns the allocation number
        /// </summary>
        /// <param name="operandStruct">operand value</param>
        /// <param name="timcnt_type">timcnt_type</param>
        /// <param name="dataType">dataType</param>
        /// <param name="mCode">mCode</param>
        public void ProcessAllocationNumber(WindLDR.Globals.Structures.OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper bc = new WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper();
            bc.GetOperandObmelioCode(ref mCode, (WindLDR.Globals.Enums.EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// This function returns 2 bytes of reserve data.
        /// </summary>
        /// <returns>returns 2 bytes</returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }

        /// <summary>
        /// Reads the binary data(codfile) for specific FB and updates the FB properties.
        /// </summary>
        /// <param name="codeFileData">data buffer instance</param>
        /// <param name="block">Holds the functionBlock instance</param>
        /// <param name="symboltable">Holds the symboltable instance.</param>
        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref FBCommonInterfaces.IFunctionBlock block, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            int size = 0;
            byte[] tempArray = new byte[2];
            string tempWord = "";

            // An S1 that is not a constant with a non-zero second byte is an encoded operand;
            // otherwise the two bytes hold the 16-bit value, low byte first.
            if (this.isScriptIdOperand && codeFileData[1] != 0)
            {
                tempArray[0] = codeFileData[0];
                tempArray[1] = codeFileData[1];
                tempWord = this.GetOperandFromBinaryData(tempArray,ref size);
                block.ListOfSecondryOperands[0].AllocationNumber = tempWord.ToString();
            }
            else
            {
                block.ListOfSecondryOperands[0].AllocationNumber = BitConverter.ToUInt16(new byte[] { codeFileData[0], codeFileData[1] }, 0).ToString();
            }


            size = 0;
            tempArray = new byte[2];
            tempArray[0] = codeFileData[2];
            tempArray[1] = codeFileData[3];              
            tempWord = this.GetOperandFromBinaryData(tempArray, ref size);
            block.ListOfSecondryOperands[1].AllocationNumber = tempWord.ToString();

            // Consumes the four bytes read here so the buffer starts at the next field.
            for (int i = 0; i < 4; i++)
            {
                codeFileData.RemoveAt(0);
            }
        }

        /// <summary>
        /// Checks the input terminal is connected or not
        /// </summary>
        /// <param name="block">Holds the IFunctionBlock instance.</param>
        /// <returns>False if inputs are not connected, otherwise true.</returns>
        public override bool IsInputTerminalConnected(FBCommonInterfaces.IFunctionBlock block)
        {
            // Only EN is checked; it may stay unconnected.
            bool isEnabled = true;

            //// For En
            this.inputInfoList.Add(this.CreateInputInfoList("EN", 1, false));

            this.ValidateInputConnectorsUnconnectedState(block, ref isEnabled, this.inputInfoList);

            return isEnabled;
        }

        
        /// <summary>
        /// Validates the options settings parameters and compile error list
        /// </summary>
        /// <param name="circuitDiagram">
        /// Holds the circuitDiagram information
        /// </param>
        /// <returns>
        /// returns true if configuration fiels are valied otherwise returns false
        /// </returns>
        public override bool ValidateFBParameters(FBCommonInterfaces.ICircuitDiagram circuitDiagram)
        {
            WindLDR.Globals.Structures.OperandStruct scriptid = new WindLDR.Globals.Structures.OperandStruct();

            scriptid = this.GetOperand(0);

            bool isValid = true;
           
            int beforeErrorCount = this.errorCount;
            // The script text is taken afresh from the script table for the FBD tag search.
            this.RungProcessingScript.TextLines.Clear();

            // The script table is only checked when S1 is a decimal constant; a register operand
            // skips both script checks.
            if (scriptid.EnumOperandFieldType.Equals(WindLDR.Globals.Enums.EnumOperandFieldType.Decimal) == true)
            {
                // Convert.ToInt32 throws if the allocation number is not a plain integer.
                if (!((CommonInterfaces.IProgramEditor)circuitDiagram).ScriptTable.GetScriptList.ContainsKey(Convert.ToInt32(scriptid.AllocationNumber)))
                {
                    string errorMsg = this.xmlResourceManager.GetMLString("SCRIPT_NOT_CONFIGURED_IN_SCRIPT_EDITOR_DIALOG");

                    errorMsg = string.Format(errorMsg, scriptid.AllocationNumber);

                    this.AddErrorToErrorMessageHandler(this.errorMessagetype, "", errorMsg);

                    this.errorCount++;

                }
                else
                {
                    int index = ((CommonInterfaces.IProgramEditor)circuitDiagram).ScriptTable.GetScriptList.IndexOfKey(Convert.ToInt32(scriptid.AllocationNumber));
                    this.RungProcessingScript.TextLines.AddRange(((CommonInterfaces.IProgramEditor)circuitDiagram).ScriptTable.GetScriptList.Values[index].ScriptData.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None));
                    // A script whose Error field is "NG" counts as not compiled.
                    if (((CommonInterfaces.IProgramEditor)circuitDiagram).ScriptTable.GetScriptList.Values[index].Error.Equals("NG"))
                    {
                        string errorMsg = this.xmlResourceManager.GetMLString("SCRIPT_COMPILATION_ERROR");

                        errorMsg = string.Format(errorMsg, scriptid.AllocationNumber);

                        this.AddErrorToErrorMessageHandler(this.errorMessagetype, "", errorMsg);

                        this.errorCount++;
                    }
                    
                }
            }
            string scriptIdLabel = this.xmlResourceManager.GetMLString("IDS_SCRIPTID0", "Script ID");
            
            string executionResultLabel = this.xmlResourceManager.GetMLString("EXECUTION_RESULT", "Execution Result");

            this.parameterInfoList.Add(this.CreateParameterInfo(2, scriptIdLabel, this.GetOperand(0)));
            this.parameterInfoList.Add(this.CreateParameterInfo(3, executionResultLabel, this.GetOperand(1)));
            
            // The return value is ignored; its result is seen only through errorCount.
            this.IsFBParameterDataValid();

            if (this.errorCount > 0)
            {
                isValid = false;

                if (this.errorCount > 0 && WindLDR.Globals.Functions.GlobalFunctions.EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation)
                {
                    //// In Simulator, If Frame has error then Error message should not be increased, if Apply button is clicked, in the dialog.
                    this.errorCount = beforeErrorCount;
                }
            }

            this.IsValidParameterInSimulation = isValid;

            return isValid;
        }

        /// <summary>
        /// Gets the Added operand.
        /// </summary>
        /// <param name="bytArray">Holds the byte values</param>
        /// <param name="addSize">Holds the addition size</param>
        /// <returns>returns the Added operand.</returns>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator binaryCodeGenerator = new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(new WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator());
            return binaryCodeGenerator.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        /// <summary>
        /// Get the out parameter name
        /// </summary>        
        /// <returns>Returns the parameter name</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Gets the connector display name
        /// </summary>
        /// <param name="connectorNumber">Holds the connector number</param>
        /// <returns>Returns the Connector display name</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string toolTipString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            
            return toolTipString;
        }

        /// <summary>
        /// Gets the parameter Display String.
        /// </summary>
        /// <param name="index">Holds the index value</param>
        /// <returns>returns the GetParameterDisplayString</returns>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0");
                case 1:
                    return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("EXECUTION_RESULT");

                default:
                    return "";
            }
        }

        #region SCRIPT properties

        /// <summary>
        /// Gets or sets scriptId
        /// </summary>
        public object ScriptId
        {
            get
            {
                return this.scriptId;
            }

            set
            {
                this.scriptId = value;
            }

        }

        /// <summary>
        /// Gets or sets scriptStatus
        /// </summary>
        public object Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }

        }

        #endregion
    }
}
