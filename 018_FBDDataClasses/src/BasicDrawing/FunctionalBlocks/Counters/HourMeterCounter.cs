namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.DataClasses.PLCs;

    /// <summary>
    /// Represents an HourMeterCounter functional block
    /// </summary>
    [Serializable]
    public class HourMeterCounter : FunctionBlock
    {
        /// <summary>
        /// Holds the Second value.
        /// </summary>
        private string second = string.Empty;
        
        /// <summary>
        /// Holds the Preset Value
        /// </summary>
        private string presetValue = string.Empty;
        
        /// <summary>
        /// Holds the First Data Register.
        /// </summary>
        private string firstDataRegister = string.Empty;
        
        /// <summary>
        /// Holds the minute value
        /// </summary>
        private string minute = string.Empty;
        
        /// <summary>
        /// Holds the KeepSettings.
        /// </summary>
        private bool keepSettings = true;
        
        /// <summary>
        /// Holds the dataRegisterSetting setting check box state.
        /// </summary>
        private bool dataRegisterSetting;
        
        /// <summary>
        /// Holds the houre value.
        /// </summary>
        private string hour = string.Empty;

        /// <summary>
        /// Initializes a new instance of the HourMeterCounter class
        /// </summary>
        /// <param name="startPos">Holds the startPos value.</param>
        /// <param name="fbInfo">Holds the fb Information.</param> 
        public HourMeterCounter(Point startPos, IFunctionBlockInfo fbInfo): base(startPos, fbInfo)
        {
            // Reserves four secondary operand slots: index 0 is the first data register, indexes 1
            // to 3 hold hour, minute and second.
            InitSecondryOperandList(4);
            // Both inputs, EN and RST, may be drawn inverted.
            foreach (IFBConnector inputconnector in InputConnectors)
            {
                inputconnector.IsInversionPossible = true;
            }
        }

        /// <summary>
        /// Gets the function block specific binary data. This function will be used only by functionBlock elements
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        /// <returns>adds HourMeterCounter specific data to a list</returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // Two bytes is the block-specific length; the DataRegisterSetting branch fills this
            // buffer by reference.
            byte[] funcBlockSpecificData = new byte[2];
            Dictionary<int, byte[]> allAllocNoList = null;
            Dictionary<string, Dictionary<int, byte[]>> instructionTable = null;
            // With no parameters the instruction table stays null, so the else branch below needs
            // one whenever DataRegisterSetting is false.
            if (parameters.Count() > 0)
            {
                instructionTable = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }

            // With a data register the operand machine code is built from operand 0; otherwise the
            // preset bytes are taken from the instruction table entry keyed by this block's
            // allocation number, at sub-key 0.
            if (this.DataRegisterSetting == true)
            {
                OperandStruct operand = this.GetOperandStruct(0);
                // Passes 4 as the timer/counter type and 0 as the data type to the operand
                // encoder.
                this.ProcessAllocationNumber(operand, 4, 0, ref funcBlockSpecificData);
            }
            else
            {
                instructionTable.TryGetValue(this.OperandStructure.AllocationNumber, out allAllocNoList);
                // If key 0 is absent, TryGetValue sets the result to null, so null is returned
                // instead of two bytes.
                allAllocNoList.TryGetValue(0, out funcBlockSpecificData);
            }

            return funcBlockSpecificData;
        }

        /// <summary>
        /// Reads back what GetFunctionBlockSpecificBinaryData writes: the hour meter's own number and 'K' (75), its hour,
        /// minute and second standing in the counter table, where the code file reader takes them from, or else the first
        /// data register's number.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            this.DataRegisterSetting = codeFileData[0] != this.BlockNumber || codeFileData[1] != 75;
            if (this.DataRegisterSetting)
            {
                this.FirstDataRegister = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + GlobalFunctions.MakeWord(codeFileData[0], codeFileData[1]));
                symboltable.CheckAndAdd(this.FirstDataRegister);
                this.SetOperandStructValue(0, this.FirstDataRegister);
            }

            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
        }

        /// <summary>
        /// ProcessAllocationNumber
        /// </summary>
        /// <param name="operandStruct">operandStruct value </param>
        /// <param name="timcnt_type">timcnt_type value</param>
        /// <param name="dataType">dataType value</param>
        /// <param name="mCode">mCode value</param>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper bc = new BinaryCodeGeneratorHelper();
            // Encodes the operand into mCode in place; the operand type is derived from the
            // allocation number string.
            bc.GetOperandObmelioCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// This function returns 2 bytes of reserve data.
        /// </summary>
        /// <returns>returns 2 bytes</returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            // HourMeterCounter has 2 bytes for reserve and 2 bytes for funciton block specific binary data - they come after optional parameters
            return new byte[2];
        }

        /// <summary>
        ///  This function returns Binary data for type option and block number
        /// </summary>
        /// <returns>adds type, option, and block number to a list</returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Layout: [0] block ID, [1] option flags, [2] allocation number, [3] block number,
            // always 0 here.
            byte[] binaryData = new byte[4];
            // Add FB ID as the first byte of type option
            binaryData[0] = this.FunctionBlockID;

            // Output inversion sets bit 7 (0x80) of the option byte;
            // ReadBinaryDataForOptionAndBlockNumberFromCodFile tests the same bit.
            bool inverted = base.OutputConnectors[0].IsInverted == true ? true : false;
            byte commonData = 0;
            if (inverted == true)
            {
                commonData = (byte)((int)commonData | 0x80);
            }

            // Bit 0 (0x01) is set when KeepSettings is off, so the default true value leaves it
            // clear.
            if (this.KeepSettings == false)
            {
                commonData = (byte)((int)commonData | 0x01);
            }

            binaryData[1] = commonData;

            // Allocation number
            byte operandVlaue = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            // Convert.ToByte throws OverflowException for allocation numbers above 255, since only
            // one byte is kept.
            binaryData[2] = operandVlaue;

            // Add block number
            binaryData[3] = 0;

            return binaryData;
        }

        /// <summary>
        /// Checks the input terminal is connected or not
        /// </summary>
        /// <param name="block">Holds the IFunctionBlock instance.</param>
        /// <returns>False if inputs are not connected, otherwise true.</returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            // EN (connector 1) may stay unconnected; RST (connector 2) is passed true, marking it
            // as the other case for the unconnected check.
            bool isEnabled = true;

            // for En
            this.inputInfoList.Add(this.CreateInputInfoList("EN", 1, false));

            // for RST
            this.inputInfoList.Add(this.CreateInputInfoList("RST", 2, true));

            this.ValidateInputConnectorsUnconnectedState(block, ref isEnabled, this.inputInfoList);

            return isEnabled;
        }

        /// <summary>
        /// Gets Holds the number of consecutiveDeviceAddress of the block
        /// </summary>
        /// <returns>Returns number of consective device address</returns>
        public override int GetConsecutiveDeviceAddressCount()
        {
            // The block uses three consecutive device addresses, matching the three operands
            // counted for index 0 below.
            return 3;
        }

        /// <summary>
        /// Gets the input parameter name
        /// </summary>
        /// <param name="index">Holds the index value</param>
        /// <returns> Input parameter name</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Any index other than 1, including 0 or out-of-range values, is named RST.
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "EN";
            }
            else
            {
                parameterName = "RST";
            }

            return parameterName;
        }

        /// <summary>
        /// Gets the Out parameter name
        /// </summary>        
        /// <returns>Returns the out parameter name</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// returns the Length of the Output string according to the currently selected Type
        /// </summary>
        /// <param name="operandIndex">Holds the operand number</param>
        /// <returns>returns the total no. of operand based on operandIndex</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            // Operand 0 spans three operands (hour, minute, second); every other index spans one.
            if (operandIndex != 0)
            {
                return 1;
            }

            return 3;
        }

        /// <summary>
        /// Gets the second operand name
        /// </summary>
        /// <param name="index">Holds the index value</param>
        /// <returns>returns the name of the second operands</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            // Only operand 0 has a name; the hour, minute and second slots show "-".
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
        /// This function will symbolise the Second operands.
        /// </summary>
        /// <param name="symbolTable">Holds the symboltable instance.</param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Reads the binary data option block no from code file and  populates type option block no
        /// </summary>
        /// <param name="codeFileData"> Code file data instance </param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // set Inverted property
            byte commonData = codeFileData[0];
            // The inversion bit is cleared from the caller's buffer so later readers see only the
            // option bits; the keep bit 0x01 is left in place.
            if ((commonData & 0x80) > 0)
            {
                base.OutputConnectors[0].IsInverted = true;
                codeFileData[0] = (byte)(commonData ^ 0x80);
            }

            // setting "Keep Settings"
            if ((commonData & 0x01) > 0)
            {
                this.KeepSettings = false;
            }

            // The block number comes from the byte after the option byte.
            this.BlockNumber = codeFileData[1];
        }

        /// <summary>
        /// Gets the Added operand.
        /// </summary>
        /// <param name="bytArray">Holds the byte values</param>
        /// <param name="addSize">Holds the addition size</param>
        /// <returns>returns the Added operand.</returns>
        public string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            BinaryCodeGenerator binaryCodeGenerator = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            // Decodes from offset 0; addSize receives the number of bytes the operand used.
            return binaryCodeGenerator.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        /// <summary>
        /// Gets the connector display name
        /// </summary>
        /// <param name="connectorNumber">Holds the connector number</param>
        /// <returns>Connector display name</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string toolTipString = string.Empty;
            if (connectorNumber == 0)
            {
                toolTipString = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            }
            else if (connectorNumber == 1)
            {
                toolTipString = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            }

            return toolTipString;
        }

        /// <summary>
        /// Validates the HourMeterCounter block setting parameters and compile error list
        /// </summary>
        /// <param name="circuitDiagram">Holds the circuitDiagram information</param>
        /// <returns>returns true if configuration fiels are valied otherwise returns false</returns>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            // Only the operand group in use is checked: the first data register, or hour, minute
            // and second at parameter indexes 3 to 5.
            bool isValid = true;

            // For the First Data Register
            string firstDataRegName = this.xmlResourceManager.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            string hourLabel = this.xmlResourceManager.GetMLString("HOUR_0", "Hour");
            string minuteLabel = this.xmlResourceManager.GetMLString("MINUTE_0", "Minute");
            string secondLabel = this.xmlResourceManager.GetMLString("SECOND_0", "Second");
            // Saved so that simulation mode can undo the errors added by this check.
            int beforeErrorCount = this.errorCount;
            if ((bool)DataRegisterSetting == true)
            {
                this.parameterInfoList.Add(this.CreateParameterInfo(2, firstDataRegName, this.GetOperand(0)));
            }
            else
            {
                parameterInfoList.Add(CreateParameterInfo(3, hourLabel, GetOperand(1)));
                parameterInfoList.Add(CreateParameterInfo(4, minuteLabel, GetOperand(2)));
                parameterInfoList.Add(CreateParameterInfo(5, secondLabel, GetOperand(3)));
            }

            isValid = this.IsFBParameterDataValid();

            if (this.errorCount > 0)
            {
                // Any error raises the count, including earlier blocks' errors, since the count is
                // shared state and is not reset here.
                isValid = false;

                if (this.errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    // In simulation the counter is restored, so re-validating in the dialog does
                    // not add up errors, while isValid still reports failure.
                    this.errorCount = beforeErrorCount;
                }
            }

            this.IsValidParameterInSimulation = isValid;

            return isValid;
        }

        #region HourMeterCounter properties

        /// <summary>
        /// Gets or sets the PresetValue value
        /// </summary>
        public string PresetValue
        {
            get
            {
                return this.presetValue;
            }

            set
            {
                this.presetValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the FirstDataRegister value
        /// </summary>
        public string FirstDataRegister
        {
            get
            {
                return this.firstDataRegister;
            }

            set
            {
                this.firstDataRegister = value;
            }
        }

        /// <summary>
        /// Gets or sets the KeepSettings value
        /// </summary>
        public bool KeepSettings
        {
            get
            {
                return this.keepSettings;
            }

            set
            {
                this.keepSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets the dataRegisterSetting value
        /// </summary>
        public bool DataRegisterSetting
        {
            get
            {
                return this.dataRegisterSetting;
            }

            set
            {
                this.dataRegisterSetting = value;
            }
        }

        /// <summary>
        /// Gets or sets the Hours value
        /// </summary>
        public string Hour
        {
            get
            {
                return this.hour;
            }

            set
            {
                this.hour = value;
            }
        }

        /// <summary>
        /// Gets or sets the Minute value
        /// </summary>
        public string Minute
        {
            get
            {
                return this.minute;
            }

            set
            {
                this.minute = value;
            }
        }

        /// <summary>
        /// Gets or sets the Second value
        /// </summary>
        public string Second
        {
            get
            {
                return this.second;
            }

            set
            {
                this.second = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether the FB bit is on or off
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // With no monitored value the bit reads off.
                if (this.CurrentValue.Count == 0)
                {
                    return false;
                }
                else
                {
                    return this.CurrentValue[0] == 1 ? true : false;
                }
            }
        }

        #region Simulation specific property
        /// <summary>
        /// Gets Block monitor type.
        /// </summary>
        /// <returns>returns the blockmonitor type</returns>
        public override int GetActualMonitorTypeForFB()
        {
            string allocationNumber = this.OperandStructure.AllocationNumber;
            int blockMonitorType = this.GetBlockMonitorType(0, allocationNumber);
            // Repeat blocks use monitor type 27 whatever the operand gives.
            if (FunctionBlockType == FBType.Repeat)
            {
                blockMonitorType = 27;
            }

            return blockMonitorType;
        }
        #endregion
    }
}
