using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;
using CommonInterfaces;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    #region MSG Instruction - Parameter

    /// <summary>
    /// <Para>Class for ParameterType.</Para>
    /// <Para>This class is used for Storing Parameter types and Parameter Information.(i.e Parameter Symbol and Parameter Size)</Para>
    /// </summary>
    [Serializable]
    public class ParameterType
    {
        private MSGInstructionParametersType parameterTypeID;

        /// <summary>
        /// Get or Sets The Parameter TypeID
        /// </summary>
        public MSGInstructionParametersType ParameterTypeID
        {
            get { return parameterTypeID; }
            set { parameterTypeID = value; }
        }
        private int parameterSize;

        /// <summary>
        /// <Para>Get and set the Parameter Size </Para>
        /// <Para>Eg: MSGN1D2 ---> Size =2 Words, MSGN2D2 and MSGN2D4 ---> Size = 4 Words, MSGN4D2 and MSGN4D4 --> Size = 8</Para>
        /// </summary>
        public int ParameterSize
        {
            get { return parameterSize; }
            set { parameterSize = value; }
        }

        private int topLeftX;

        /// <summary>
        /// Get and Set TopLeftX.
        /// </summary>
        public int TopLeftX
        {
            get { return topLeftX; }
            set { topLeftX = value; }
        }

        private int topLeftY;

        /// <summary>
        /// Get and Set TopLeftY
        /// </summary>
        public int TopLeftY
        {
            get { return topLeftY; }
            set { topLeftY = value; }
        }
        private int bottomRightX;

        /// <summary>
        /// Get and Set BottomRightX
        /// </summary>
        public int BottomRightX
        {
            get { return bottomRightX; }
            set { bottomRightX = value; }
        }

        private int bottomRightY;

        /// <summary>
        /// Get and Set bottomRightY
        /// </summary>
        public int BottomRightY
        {
            get { return bottomRightY; }
            set { bottomRightY = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameterTypeID"></param>
        public ParameterType(MSGInstructionParametersType parameterTypeID)
        {
            this.parameterTypeID = parameterTypeID;
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public ParameterType DeepClone()
        {
            // The constructor takes the type ID, and the other fields are copied one by one.
            ParameterType aObjParameterType = new ParameterType(parameterTypeID);
            aObjParameterType.ParameterSize = parameterSize;
            aObjParameterType.TopLeftX = topLeftX;
            aObjParameterType.TopLeftY = topLeftY;
            aObjParameterType.BottomRightX = bottomRightX;
            aObjParameterType.BottomRightY = bottomRightY;
            aObjParameterType.ParameterSize = parameterSize;
            return aObjParameterType;
        }
    }

    /// <summary>
    /// <Para>Class for MSGParameter.</Para>
    /// <Para>This is used to wrap ParameterType and Parameter Data.</Para>
    /// </summary>
    [Serializable]
    public class MSGParameter
    {
        ParameterType objParameterType;
        IMSGInstructionParaData parameterData;
        /// <summary>
        /// Constructor
        /// </summary>
        public MSGParameter() { }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public MSGParameter DeepClone()
        {
            MSGParameter aObjMSGParameter = new MSGParameter();
            // ParaType must be set before cloning, because it is copied without a null check.
            // ParameterData may be null, in which case it stays null in the copy.
            aObjMSGParameter.ParaType = objParameterType.DeepClone();
            if (parameterData != null)
            {
                aObjMSGParameter.ParameterData = parameterData.DeepClone();
            }
            return aObjMSGParameter;
        }

        /// <summary>
        /// Get and set MSGParameter Type
        /// </summary>
        public ParameterType ParaType
        {
            get { return objParameterType; }
            set { objParameterType = value; }
        }

        /// <summary>
        /// Get and set MSGParameter Data
        /// </summary>
        public IMSGInstructionParaData ParameterData
        {
            get { return parameterData; }
            set { parameterData = value; }
        }
    }

    /// <summary>
    /// Class for ParameterClass.
    /// This class used to save MSGInstruction parameters.
    /// </summary>
    [Serializable]
    public class MSGParameters : IRungElementConfiguration
    {
        private List<MSGParameter> parameterList = new List<MSGParameter>();

        /// <summary>
        ///  Get and Set the Parameter List
        /// </summary>
        public List<MSGParameter> ParameterList
        {
            get { return parameterList; }
            set
            {
                // The old list is cleared before it is replaced, unless the same list is assigned
                // back. Anyone still holding a reference to it, such as a clone source, will see it emptied.
                if (!ReferenceEquals(parameterList, value))
                    parameterList.Clear();
                parameterList = value;
            }
        }

        private bool acknowledgement; //Acknowledgement flag

        /// <summary>
        /// Get and Set the MSG Parameter Acknowledgement flag
        /// </summary>
        public bool Acknowledgement
        {
            get { return acknowledgement; }
            set { acknowledgement = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MSGParameters() { }

        public IRungElementConfiguration DeepClone()
        {
            MSGParameters aObjParameters = new MSGParameters();
            aObjParameters.Acknowledgement = acknowledgement;
            foreach (MSGParameter aObjParameter in parameterList)
            {
                // The clone fills the list field directly, so the setter that clears the list is
                // never used here.
                aObjParameters.parameterList.Add(aObjParameter.DeepClone());
            }
            return aObjParameters;
        }
    }
    #endregion

    #region MSG Instruction - Parameter Data

    /// <summary>
    /// Class used to save Word Device parameter data of MSG Instruction.
    /// </summary>
    [Serializable]
    public class WordDeviceParameter : IMSGInstructionParaData
    {
        private string device = string.Empty;

        /// <summary>
        /// Get and Set the Device
        /// </summary>
        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        private bool isBlinkSelected;

        /// <summary>
        /// Get and Set the Blink flag.
        /// </summary>
        public bool BlinkSelected
        {
            get { return isBlinkSelected; }
            set { isBlinkSelected = value; }
        }

        private bool isInvertSelected;

        /// <summary>
        /// Get and Set the Invert Flag.
        /// </summary>
        public bool InvertSelected
        {
            get { return isInvertSelected; }
            set { isInvertSelected = value; }
        }

        private EnumDataTypes dataType;

        /// <summary>
        /// Get and Set the Data Type
        /// </summary>
        public EnumDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private int conversionType;
        
        /// <summary>
        /// Get and Set the Conversion Type
        /// </summary>
        public int ConversionType
        {
            get { return conversionType; }
            set { conversionType = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WordDeviceParameter() { }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            WordDeviceParameter aObjWordParameterData = new WordDeviceParameter();
            aObjWordParameterData.ConversionType = conversionType;
            aObjWordParameterData.BlinkSelected = isBlinkSelected;
            aObjWordParameterData.InvertSelected = isInvertSelected;
            aObjWordParameterData.DataType = dataType;
            aObjWordParameterData.Device = device;
            return aObjWordParameterData;
        }
    }

    /// <summary>
    /// Class used to save Text parameter data of MSG Instruction.
    /// </summary>
    [Serializable]
    public class TextParameter : IMSGInstructionParaData
    {
        //Constructor
        public TextParameter() { }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            // This type holds no data, so a new empty instance is a full copy.
            TextParameter aObjTextParameterData = new TextParameter();
            return aObjTextParameterData;
        }
    }

    /// <summary>
    /// Class used to save PlainTextParameter parameter data of MSG Instruction.
    /// </summary>
    [Serializable]
    public class PlainTextParameter : IMSGInstructionParaData
    {
        public const int LengthOfSpecialCharacter = 2;
        /// <summary>
        /// Constructor
        /// </summary>
        public PlainTextParameter() { }

        private bool isSpecialCharacter = false;
        /// <summary>
        /// Returns true if entering special Charater else false
        /// </summary>
        public bool IsSpecialCharacter
        {
            get { return this.isSpecialCharacter; }
            set { this.isSpecialCharacter = value; }
        }

        /// <summary>
        /// The buffer is sized by LengthOfSpecialCharacter, which holds 2 bytes.
        /// </summary>
        private byte[] specialCharacter = new byte[LengthOfSpecialCharacter];
        /// <summary>
        /// When entering special character then the hex value will used here
        /// </summary>
        public byte[] SpecialCharacter
        {
            get { return specialCharacter; }
            set
            {
                // Assigning any array sets the flag to true, even when the array is null.
                this.isSpecialCharacter = true;
                this.specialCharacter = value;
            }
        }

        private string plainText = string.Empty;
        /// <summary>
        /// Accept Plain Text here
        /// </summary>
        public string PlainText
        {
            get { return plainText; }
            set { plainText = value; }
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            PlainTextParameter aObjPlainTextParameterData = new PlainTextParameter();
            aObjPlainTextParameterData.PlainText = plainText;
            // The byte array is copied for the clone rather than shared. Because the setter
            // forces IsSpecialCharacter to true, the flag is restored on the next line.
            aObjPlainTextParameterData.SpecialCharacter = specialCharacter == null ? null : (byte[])specialCharacter.Clone();
            aObjPlainTextParameterData.IsSpecialCharacter = isSpecialCharacter;
            return aObjPlainTextParameterData;
        }
    }
    #endregion

    /// <summary>
    /// Class that defines elements of the Logging rung element.
    /// User can use this element when saving and reloading project data
    /// </summary>
    [Serializable]
    public class Logging : AdvancedInstruction
    {
        //Flag used to retrieve the mnemonic count.
        int mnemonicCount = 0;

        /// <summary>
        /// Method to add operand detail for the Logging Instruction.
        /// </summary>
        /// <param name="startPosition">Specifies the position of Logging</param>
        /// <param name="loggingCoilType">Specifies the Type of LOG/LOGN Instructions</param>
        public Logging(Point startPosition, int loggingCoilType)
            : base(startPosition)
        {
            // Four empty operands are created first, because the end position that follows is
            // computed from operand 0 and from the element size.
            operandList.Clear();
            operandList.Add(new OperandStruct());//Add Log Source
            operandList.Add(new OperandStruct());//Add Data Type
            operandList.Add(new OperandStruct());//Add Top of Ring
            operandList.Add(new OperandStruct());//Add Ring Size
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);//Get End Position
            // Any coil type other than LOG or LOGN leaves coilType at whatever the base class set.
            switch (loggingCoilType)//Update the Coil Type
            {
                case (int)CoilTypes.DLOG://If the instruction was Logging
                    this.coilType = (int)CoilTypes.DLOG;//Take LOG flag
                    break;
                case (int)CoilTypes.TRACE://If the instruction was Logging-N
                    this.coilType = (int)CoilTypes.TRACE;//Take LOGN flag
                    break;
                default:
                    break;
            }

            // This runs last, after coilType has been decided.
            RetrieveMnemonicSymbolNameInfo();//Retrieve the Mnemonic Symbol Name Info
        }

        /// <summary> 
        /// Method to get the Operand prompt length for LOG instruction
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <returns>Prompt text</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                case 3:
                    return "D2";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///  Method to get the monitor's data type that is mapped with the provided operand index.
        /// </summary>
        /// <param name="operand">Operand index</param>
        /// <param name="allocationNumber">Operand's allocation number</param>
        /// <returns>Monitor type</returns>
        public override int GetRawMonitorType(int operand, string allocationNumber)
        {
            switch (operand)
            {
                case 1:
                    return (int)MonitorTypes.ASCIIWord2Byte;
                case 2:
                    return (int)MonitorTypes.Word;
                case 3:
                    return (int)MonitorTypes.Long;
                default:
                    return (int)MonitorTypes.Bit;
            }
        }

        /// <summary>
        /// Method to get the number of occupied operands for the specified index.
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <param name="symbolTable">Specifies the symbol table</param>
        /// <returns>Number of operands</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                case 2:
                case 3:
                    return 1;
                default:
                    // Any index above 3 occupies one operand, and a negative index occupies none.
                    return operandIndex > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Method to get the CanEdit flag.
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <returns>CanEdit flag</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
                default:
                    return false;
            }
        }

        #region get Data Type
        /// <summary>
        /// Method to get the datatype of the provided operand.
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <returns>Operand data type</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 2:
                case 3:
                    return EnumDataTypes.BIT_SIZE;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Method to get the Operand Field Data Type.
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <returns>Operand field data type</returns>
        public override EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            // The cast assumes the operand at this index is an OperandSetting. A plain
            // OperandStruct would fail the cast.
            switch (((OperandSetting)operandList[operandIndex]).OperandDataType)
            {
                case EnumOperandSettingDataType.BIT:
                case EnumOperandSettingDataType.T_BIT:
                    return EnumDataTypes.BIT_SIZE;
                case EnumOperandSettingDataType.INT_2:
                    return EnumDataTypes.Integer;
                case EnumOperandSettingDataType.TD:
                    return EnumDataTypes.DOUBLE_WORD_SIZE;
                case EnumOperandSettingDataType.UINT:
                case EnumOperandSettingDataType.T_UINT:
                    return EnumDataTypes.WORD_SIZE;
                case EnumOperandSettingDataType.UINT_3:
                    return EnumDataTypes.UNSIGNED_INT_24;
                case EnumOperandSettingDataType.INT_4:
                    return EnumDataTypes.UNSIGNED_INT_28;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        #endregion

        #region operand setting
        /// <summary>
        /// Method to get the Operand Field Type.
        /// </summary>
        /// <param name="operandIndex">Specifies the operand index</param>
        /// <returns>Operand Field Type</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Index 0 is the bit input, and indices 1 to 4 are integer fields. From index 5
            // onward, the field type comes from the stored operand itself.
            if (operandIndex == 0)
            {
                return EnumOperandFieldType.Bit;
            }
            else if (operandIndex > 4)
            {
                return operandList[operandIndex].EnumOperandFieldType;
            }
            else
            {
                return EnumOperandFieldType.Integer;
            }
        }
        #endregion
        #region Processing operands and appending mnemonics
        /// <summary>
        /// Method to process the operands of Logging instruction.
        /// </summary>
        /// <param name="symbolTable">Specifies the symbol table</param>
        /// <returns>Cross reference information</returns>
        public override CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            // The same crossReferenceInfo instance is reused across calls. Callers holding the
            // returned object will see it cleared on the next call.
            if (this.crossReferenceInfo == null)//Checked for crossReferenceInfo
                this.crossReferenceInfo = new Online.CrossReferenceInformation();//Create crossReferenceInfo
            this.crossReferenceInfo.Clear();//Clear the crossReferenceInfo
            // When there are no operands, an empty cross-reference is returned. It is still
            // cleared first, so stale entries from an earlier call never survive.
            if (GetNoOfOperands() < 1)
                return this.crossReferenceInfo;//Return crossReferenceInfo
            // The fixed operands are processed before the paired ones. Each one uses the occupied
            // count and the repeat count of StartingElementPosition, rather than its own.
            for (int operandIndex = (int)EnumOperandIndex.StartingElementPosition; operandIndex < (int)EnumOperandIndex.EndingElementPosition; operandIndex++)
            {
                string aSubLevelDevice = string.Empty;
                OperandStruct aOperand = (OperandStruct)operandList[operandIndex];//Get the Operand
                aSubLevelDevice = aOperand.AllocationNumber;//Get the Allocation number
                if (aOperand.RepeatFlag == false)//Check for Repeat flag
                {
                    ProcessOperand(operandIndex, GetNumberOfOcupiedOperands((int)EnumOperandIndex.StartingElementPosition, symbolTable), (int)EnumRepeatFlag.NonRepeat, EnumDataTypes.NoDataType, aSubLevelDevice, symbolTable);//Process the Operands
                }
                else//If repeat
                {
                    int aOperandRepeatCount = GetRepeatCount((int)EnumOperandIndex.StartingElementPosition);//Get the Repeat count
                    ProcessOperand(operandIndex, GetNumberOfOcupiedOperands((int)EnumOperandIndex.StartingElementPosition, symbolTable), aOperandRepeatCount, EnumDataTypes.NoDataType, aSubLevelDevice, symbolTable); //Process the Operands
                }
            }
            string aLoggingAllocationNo = string.Empty;
            OperandStruct objOperand;
            int repeatCount;
            // The extra operands from OperandDetail onward come in pairs: a device, followed by
            // its repeat count in the next slot. The loop steps by 2, so that each device is read
            // together with its count.
            for (int operandIndex = (int)EnumOperandIndex.OperandDetail; operandIndex < operandList.Count; operandIndex = operandIndex + 2)
            {
                objOperand = operandList[operandIndex];
                repeatCount = 0;
                // Pairs with an empty device are skipped entirely, and their count slot is never
                // read.
                if (!string.IsNullOrEmpty(objOperand.AllocationNumber))
                {
                    // The count slot must hold a numeric string, because Convert.ToInt32 throws if
                    // it is not numeric. If the count slot is null, the repeat count becomes 0.
                    // The device slot must also have a following element, or the index read goes
                    // past the end of the list.
                    repeatCount = Convert.ToInt32(operandList[operandIndex + 1].AllocationNumber);
                    aLoggingAllocationNo = objOperand.AllocationNumber;
                    ProcessOperand(operandIndex, GetNumberOfOcupiedOperands(operandIndex, symbolTable), repeatCount, GetOperandFieldDataType(operandIndex), aLoggingAllocationNo, symbolTable);
                }
            }
            return this.crossReferenceInfo;
        }
        #endregion

        #region Rung element size
        /// <summary>
        /// Method to get the dimension of the Logging instruction.
        /// </summary>
        /// <returns>Size of rung element</returns>
        public override Size GetRungElementSize()
        {
            int length = (int)EnumOperandIndex.EndingElementPosition;
            if (this.isRPRFixed && length >= this.RPRColumnNumber)
            {
                // Width is fixed at RPRColumnNumber - 1 cells, and the height is the ceiling of
                // (length + 1) divided by that width. For example, length 10 with RPRColumnNumber
                // 5 gives width 4 and height 11/4 rounded up, which is 3. RPRColumnNumber must be
                // at least 2, because the divisor would otherwise be zero.
                int height = (length + 1) / (this.RPRColumnNumber - 1) + (((length + 1) % (this.RPRColumnNumber - 1)) > 0 ? 1 : 0);
                return new Size(this.RPRColumnNumber - 1, height);
            }
            // When no fixed column count applies, the element is laid out as one row, and it is
            // always at least one cell wide.
            return new Size(Math.Max(1, length), 1);
          
        }
        #endregion

        #region no of operands
        /// <summary>
        /// Method to get the number of operands.
        /// </summary>
        /// <returns>Number of operands</returns>
        public override int GetNoOfOperands()
        {
            // The result is never below EndingElementPosition, even when the list holds fewer
            // entries. Indexing operandList with this value can therefore go past its end.
            if (this.operandList.Count > (int)EnumOperandIndex.EndingElementPosition)
            {
                return this.operandList.Count;
            }
            else
            {
                return (int)EnumOperandIndex.EndingElementPosition;
            }
        }
        #endregion

        #region get repeat count
        /// <summary>
        /// Method to get the repeat count at the specified index.
        /// </summary>
        /// <param name="operandIndex">Specifies the index</param>
        /// <returns>Repeat count</returns>
        public override int GetRepeatCount(int operandIndex)
        {
            int repeatCount = (int)EnumRepeatFlag.NonRepeat;
            if (GetOperand(operandIndex).RepeatFlag)
            {
                // The repeat count is always read from the last operand in the list.
                // GetNoOfOperands never returns less than EndingElementPosition, so the index used
                // here is EndingElementPosition - 1 or higher.
                string aOperand = GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
                // Only numeric strings are parsed. Otherwise the count stays at NonRepeat, and if
                // TryParse fails it sets the count to 0.
                if (Globals.Functions.GlobalFunctions.IsNumericValue(aOperand))
                {
                    Int32.TryParse(aOperand, out repeatCount);
                }
            }
            return repeatCount;
        }
        #endregion
        #region Mnemonic
        /// <summary>
        /// Method to add mnemonics for Logging instruction.
        /// </summary>
        /// <param name="mnemonicList">Specifies the mnemonic list to which mnemonics can be added</param>
        /// <param name="LodInstruction">Specifies the Lod instruction</param>
        /// <returns>Success flag</returns>
        public override bool AppendMnemonic(CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, string LodInstruction)
        {
            // All mnemonics for this element are anchored at the TopOfRing start position. Only
            // the first one carries the instruction symbol and the register data; the ones that
            // follow have empty symbols and act as its operands.
            Mnemonic objMnemonic = new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand((int)EnumOperandIndex.TopOfRing).AllocationNumber);
            objMnemonic.SetRegisterData(GetCommunicationData((int)EnumOperandIndex.TopOfRing));
            mnemonicList.AddMnemonic(objMnemonic);
            // The operand order in the output is: TopOfRing, then LogBit, StartingElementPosition,
            // RingSize and EndingElementPosition. Changing this order changes the compiled
            // instruction line.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, GetOperand((int)EnumOperandIndex.LogBit).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, GetOperand((int)EnumOperandIndex.StartingElementPosition).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, GetOperand((int)EnumOperandIndex.RingSize).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, GetOperand((int)EnumOperandIndex.EndingElementPosition).AllocationNumber));
            int operandIndex;
            EnumOperandSettingDataType operandDataType;
            // These use the same device and count pairing as ProcessRungElement. Each pair emits
            // the device mnemonic with its data type, followed by a hidden mnemonic for the repeat
            // count.
            for (operandIndex = (int)EnumOperandIndex.OperandDetail; operandIndex < operandList.Count; operandIndex = operandIndex + 2)
            {
                if (!string.IsNullOrEmpty(operandList[operandIndex].AllocationNumber))
                {
                    operandDataType = ((OperandSetting)operandList[operandIndex]).OperandDataType;
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, ((OperandStruct)GetOperandSetting(operandIndex)).AllocationNumber, operandDataType));
                    IMnemonic objRepeatCountMnemonic = new Mnemonic(GetStartPosition((int)EnumOperandIndex.TopOfRing), string.Empty, GetOperand(operandIndex + 1).AllocationNumber);
                    // The repeat count goes into the mnemonic list but is not shown.
                    objRepeatCountMnemonic.IsMnemonicVisible = false;
                    mnemonicList.AddMnemonic(objRepeatCountMnemonic);
                }
            }
            // After the loop, operandIndex is the first index past the last pair stepped over, not
            // the number of mnemonics that were added.
            this.mnemonicCount = operandIndex;
            return true;
        }
        #endregion
    }

    #region PID Touch Control Type
    /// <summary>
    /// <Paramr>Class for PIDTouchSettings</Paramr>
    /// <para>Used in save / load of Project it has three Class 
    /// 1) PIDTouchInputSetting
    /// 2)PIDTouchOutputSetting
    /// 3)PIDTouchControlSetting</para>
    /// </summary>
    [Serializable]
    public class PIDTouchSettings : IRungElementConfiguration
    {
        private PIDTouchInputSetting aPIDTouchInputSetting;

        private PIDTouchOutputSetting aPIDTouchOutputSetting;

        private PIDTouchControlSetting aPIDTouchControlSetting;

        private int visibleSettigs; //INT to know how many settings will be visible in settings Dialog

        /// <summary>
        /// Constructor
        /// </summary>
        public PIDTouchSettings()
        {
            aPIDTouchInputSetting = new PIDTouchInputSetting();
            aPIDTouchControlSetting = new PIDTouchControlSetting();
            aPIDTouchOutputSetting = new PIDTouchOutputSetting();
            // Zero visible settings is the starting state for a new object.
            this.VisibleSettings = 0;

        }

        /// <summary>
        /// Get and Set PIDTouchInputSettings as a class - to get and retieve the PID Touch Input settings
        /// </summary>
        public PIDTouchInputSetting PIDTouchInputSettings
        {
            get { return aPIDTouchInputSetting; }
            set { aPIDTouchInputSetting = value; }
        }

        /// <summary>
        /// Get and Set PIDTouchControlSetting as an class - to get and retieve the PID Touch Control Setting
        /// </summary>
        public PIDTouchControlSetting PIDTouchControlSettingss
        {
            get { return aPIDTouchControlSetting; }
            set { aPIDTouchControlSetting = value; }
        }

        /// <summary>
        /// Get and Set PIDTouchOutputSettings as an class - to get and retieve the PID Touch Output settings.
        /// </summary>
        public PIDTouchOutputSetting PIDTouchOutputSettingss
        {
            get { return aPIDTouchOutputSetting; }
            set { aPIDTouchOutputSetting = value; }
        }

        /// <summary>
        /// Get and Set the visible settings
        /// </summary>
        public int VisibleSettings
        {
            get { return visibleSettigs; }
            set { visibleSettigs = value; }
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public IRungElementConfiguration DeepClone()
        {
            PIDTouchSettings aObjPIDTouchSettings = new PIDTouchSettings();
            // Each part is deep cloned, so the copy shares no setting objects with the source. All
            // three parts must be non-null.
            aObjPIDTouchSettings.PIDTouchControlSettingss = this.PIDTouchControlSettingss.DeepClone();
            aObjPIDTouchSettings.PIDTouchInputSettings = this.PIDTouchInputSettings.DeepClone();
            aObjPIDTouchSettings.PIDTouchOutputSettingss = this.PIDTouchOutputSettingss.DeepClone();
            aObjPIDTouchSettings.VisibleSettings = this.VisibleSettings;
            return aObjPIDTouchSettings;
        }

    }

    /// <summary>
    /// <Para>Class for PIDTouchInputSetting</Para>
    /// <Para> This is used to save PID Touch Control attributes in Save and Load of Project Data</Para>
    /// </summary>
    [Serializable]
    public class PIDTouchInputSetting
    {
        private bool analogInput = true;//analogInput bool flag to know if it is selected or not

        private bool dataRregister = false;//DataRegister bool flag to know if it is selected or not

        private int cmbAnalogInput = 0;//Combo box for Analog input port selection

        private int dataType = 0;//combobox for data types

        private int maxValue = 32767;//Maximum value for PV source initially 32767 (Present Value)

        private int minValue = -32768;//Minimum value for PV source initially -32768 (Present Value)

        private int highAlarmValue = 1000;//High Alarm Value in range -32768 to 32767.

        private int lowAlarmValue = 0;//Low Alarm Value in range -32768 to 32767

        private int minValuePV = 0; //Minimum Value for PV

        private int maxValuePV = 1000; //Maximum Value For PV

        private double samplingPeriod = 0.12; //Property for sampling period

        private int dataTypeForPV = 0;

        /// <summary>
        /// This initial list is replaced by a list of 4 entries in the parameterless constructor.
        /// </summary>
        private List<PIDTouchAlarmSettings> objPIDTouchAlarmSettings = new List<PIDTouchAlarmSettings>(6);

        private bool isHysteresisDecimal = false;

        private bool isAlarmValueDecimal = false;

        public bool IsAlarmValueDecimal
        {
            get { return this.isAlarmValueDecimal; }
            set { this.isAlarmValueDecimal = value; }
        }
        public bool IsHysteresisDecimal
        {
            get { return this.isHysteresisDecimal; }
            set { this.isHysteresisDecimal = value; }
        }

        /// <summary>
        /// Get and Set the analoginput bool variable
        /// </summary>
        public bool AnalogInput
        {
            get { return analogInput; }
            set { analogInput = value; }
        }

        /// <summary>
        /// Get and set dataRegister bool
        /// </summary>
        public bool DataRregister
        {
            get { return dataRregister; }
            set { dataRregister = value; }
        }

        /// <summary>
        /// Get and Set Analog input port selection
        /// </summary>
        public int CmdAnalogInput
        {
            get { return cmbAnalogInput; }
            set { cmbAnalogInput = value; }
        }

        /// <summary>
        /// Get and Set the DataType 
        /// </summary>
        public int DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Get and Set the Maximum Value for PV source 
        /// </summary>
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// Get and Set the Minimum Value fore PV source
        /// </summary>
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Get and Set the HighAlarm Value for PV source
        /// </summary>
        public int HighAlarmValue
        {
            get { return highAlarmValue; }
            set { highAlarmValue = value; }
        }

        /// <summary>
        /// Get and set the LowAlarm Value for PV source
        /// </summary>
        public int LowAlarmValue
        {
            get { return lowAlarmValue; }
            set { lowAlarmValue = value; }
        }

        /// <summary>
        /// Get and Set the Sampling Period for PV source 
        /// </summary>
        public double SamplingPeriod
        {
            get { return samplingPeriod; }
            set { samplingPeriod = value; }
        }

        /// <summary>
        /// Get and Set the Minium Value for PV
        /// </summary>
        public int MinValuePV
        {
            get { return minValuePV; }
            set { minValuePV = value; }
        }

        /// <summary>
        /// Get and Set the Maximum Value for PV
        /// </summary>
        public int MaxValuePV
        {
            get { return maxValuePV; }
            set { maxValuePV = value; }
        }

        /// <summary>
        /// Get and Set the DataType for PV
        /// </summary>
        public int DataTypeForPV
        {
            get { return dataTypeForPV; }
            set { dataTypeForPV = value; }
        }

        /// <summary>
        /// Get and Set the Setting List For Hi, Hi Hi, Lo and Lo Lo
        /// </summary>
        public List<PIDTouchAlarmSettings> PIDTouchAlarmSettingsList
        {
            get { return objPIDTouchAlarmSettings; }
            set { objPIDTouchAlarmSettings = value; }
        }

        /// <summary>
        /// Constructor to initialize the values present in PIDTouchInputSetting
        /// </summary>
        public PIDTouchInputSetting()
        {
            this.analogInput = true;

            this.dataRregister = false;

            this.dataType = 0;

            this.maxValue = 32767;

            this.minValue = -32768;

            this.highAlarmValue = 1000;

            this.lowAlarmValue = 0;

            this.samplingPeriod = 0.12;

            this.cmbAnalogInput = 0;

            this.dataTypeForPV = 0;

            // Four alarm slots are always created, each with default values.
            objPIDTouchAlarmSettings = new List<PIDTouchAlarmSettings>(4);

            for (int i = 0; i < 4; i++)
            {
                objPIDTouchAlarmSettings.Add(new PIDTouchAlarmSettings());
            }
            this.isHysteresisDecimal = false;
        }

        /// <summary>
        /// When the source is null, this copy constructor leaves all fields at their declared
        /// defaults. In that case the alarm list starts with no entries, unlike the parameterless
        /// constructor, which adds 4.
        /// </summary>
        public PIDTouchInputSetting(PIDTouchInputSetting pidTouchInputSetting)
        {
            if (pidTouchInputSetting != null)
            {
                this.analogInput = pidTouchInputSetting.analogInput;

                this.dataRregister = pidTouchInputSetting.dataRregister;

                this.dataType = pidTouchInputSetting.dataType;

                this.maxValue = pidTouchInputSetting.maxValue;

                this.minValue = pidTouchInputSetting.minValue;

                this.highAlarmValue = pidTouchInputSetting.highAlarmValue;

                this.lowAlarmValue = pidTouchInputSetting.lowAlarmValue;

                this.samplingPeriod = pidTouchInputSetting.samplingPeriod;

                this.cmbAnalogInput = pidTouchInputSetting.CmdAnalogInput;

                this.minValuePV = pidTouchInputSetting.minValuePV;

                this.maxValuePV = pidTouchInputSetting.maxValuePV;

                this.dataTypeForPV = pidTouchInputSetting.dataTypeForPV;

                // The alarm entries are cloned, so editing the copy's alarms does not affect the
                // source.
                this.objPIDTouchAlarmSettings.Clear();

                foreach (PIDTouchAlarmSettings pidTouchAlarmSettings in pidTouchInputSetting.PIDTouchAlarmSettingsList)
                {
                    PIDTouchAlarmSettings objCopy = pidTouchAlarmSettings.DeepClone();
                    this.objPIDTouchAlarmSettings.Add(objCopy);
                }

                this.isHysteresisDecimal = pidTouchInputSetting.IsHysteresisDecimal;

                this.isAlarmValueDecimal = pidTouchInputSetting.IsAlarmValueDecimal;
            }
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public PIDTouchInputSetting DeepClone()
        {
            PIDTouchInputSetting aObjPIDTouchInputSetting = new PIDTouchInputSetting();
            aObjPIDTouchInputSetting.AnalogInput = this.AnalogInput;
            aObjPIDTouchInputSetting.DataRregister = this.DataRregister;
            aObjPIDTouchInputSetting.DataType = this.DataType;
            aObjPIDTouchInputSetting.HighAlarmValue = this.HighAlarmValue;
            aObjPIDTouchInputSetting.LowAlarmValue = this.LowAlarmValue;
            aObjPIDTouchInputSetting.MaxValue = this.MaxValue;
            aObjPIDTouchInputSetting.MaxValue = this.MaxValue;
            aObjPIDTouchInputSetting.MinValue = this.MinValue;
            aObjPIDTouchInputSetting.SamplingPeriod = this.SamplingPeriod;
            aObjPIDTouchInputSetting.cmbAnalogInput = this.cmbAnalogInput;
            aObjPIDTouchInputSetting.minValuePV = this.minValuePV;
            aObjPIDTouchInputSetting.maxValuePV = this.maxValuePV;
            aObjPIDTouchInputSetting.dataTypeForPV = this.dataTypeForPV;
            // The 4 default alarms made by the constructor are removed, so that the copy holds
            // exactly the same number of entries as the source.
            aObjPIDTouchInputSetting.objPIDTouchAlarmSettings.Clear();
            foreach (PIDTouchAlarmSettings pidTouchAlarmSettings in this.objPIDTouchAlarmSettings)
            {
                PIDTouchAlarmSettings objCopy = pidTouchAlarmSettings.DeepClone();
                aObjPIDTouchInputSetting.objPIDTouchAlarmSettings.Add(objCopy);
            }
            // IsAlarmValueDecimal is carried into the clone as well.
            aObjPIDTouchInputSetting.IsAlarmValueDecimal = this.IsAlarmValueDecimal;
            aObjPIDTouchInputSetting.IsHysteresisDecimal = this.IsHysteresisDecimal;
            return aObjPIDTouchInputSetting;
        }
    }

    /// <summary>
    /// Class used for PIDTouchAlarmSettings - It is used to determine the PID Alarm Type, PIDAlarmValue and 
    /// is used to retrieve back the settings in the dialog box
    /// </summary>
    [Serializable]
    public class PIDTouchAlarmSettings
    {
        private int pIDTouchAlarmType;

        private int pIDTouchAlarmValue;

        private int pIDTouchHysteresis = 1;

        private int pIDTouchDelay;

        /// <summary>
        /// Get and Set the PIDTouchAlarmType
        /// </summary>
        public int PIDTouchAlarmType
        {
            get { return pIDTouchAlarmType; }
            set { pIDTouchAlarmType = value; }
        }

        /// <summary>
        /// Get and Set the PIDTouchAlarmValue
        /// </summary>
        public int PIDTouchAlarmValue
        {
            get { return pIDTouchAlarmValue; }
            set { pIDTouchAlarmValue = value; }
        }

        /// <summary>
        /// Get and Set PIDTouchHysteresis Value
        /// </summary>
        public int PIDTouchHysteresis
        {
            get { return pIDTouchHysteresis; }
            set { pIDTouchHysteresis = value; }
        }

        /// <summary>
        /// Get and Set PIDTouch Delay Value
        /// </summary>
        public int PIDTouchDelay
        {
            get { return pIDTouchDelay; }
            set { pIDTouchDelay = value; }
        }

        /// <summary>
        /// Constructor to initialize the values present in each alarm setting as given below
        /// </summary>
        public PIDTouchAlarmSettings()
        {
            this.pIDTouchAlarmType = 0;

            this.pIDTouchAlarmValue = 0;

            this.pIDTouchHysteresis = 1;

            this.pIDTouchDelay = 0;
        }

        /// <summary>
        /// The source must not be null, because its fields are read without a check.
        /// </summary>
        public PIDTouchAlarmSettings(PIDTouchAlarmSettings pIDTouchAlarmSettings)
        {
            this.PIDTouchAlarmType = pIDTouchAlarmSettings.pIDTouchAlarmType;
            this.PIDTouchAlarmValue = pIDTouchAlarmSettings.pIDTouchAlarmValue;
            this.PIDTouchHysteresis = pIDTouchAlarmSettings.pIDTouchHysteresis;
            this.PIDTouchDelay = pIDTouchAlarmSettings.pIDTouchDelay;
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public PIDTouchAlarmSettings DeepClone()
        {
            // All four alarm fields are overwritten, so the defaults from the constructor do not
            // survive into the copy.
            PIDTouchAlarmSettings aObjPIDTouchAlarmSettings = new PIDTouchAlarmSettings();
            aObjPIDTouchAlarmSettings.pIDTouchAlarmType = this.PIDTouchAlarmType;
            aObjPIDTouchAlarmSettings.pIDTouchAlarmValue = this.PIDTouchAlarmValue;
            aObjPIDTouchAlarmSettings.pIDTouchHysteresis = this.PIDTouchHysteresis;
            aObjPIDTouchAlarmSettings.pIDTouchDelay = this.PIDTouchDelay;
            return aObjPIDTouchAlarmSettings;
        }

    }

    /// <summary>
    /// Class used for PIDTouchControlSetting - It is used to determine the PID ControlMode, ControlAction,
    /// set point, Proportional Band, Integral Time, Derivative Time, Derivative Gain, Anti Rest Wind Up and
    /// is used to retrieve back the settings in the dialog box
    /// </summary>
    [Serializable]
    public class PIDTouchControlSetting
    {
        private int controlMode;

        private int controlAction;

        /// <summary>
        /// The constructor overrides these field initializers: setPoint becomes 200 and atsBias
        /// becomes 10. The values written here therefore never take effect.
        /// </summary>
        private int setPoint = 400;

        private double proportionalBand = 10.0;

        private double integralTime = 20.0;

        private double derivativeTime = 5.0;

        /// <summary>
        /// Both derivativeGain and antiRestWindup are bytes, so they only hold values from 0 to
        /// 255.
        /// </summary>
        private byte derivativeGain = 20;

        private byte antiRestWindup = 50;

        private int atsBias = 20;

        private bool isSPATBiasDecimal = false;

        public bool IsSPATBiasDecimal
        {
            get { return this.isSPATBiasDecimal; }
            set { this.isSPATBiasDecimal = value; }
        }

        /// <summary>
        /// Get and Set the ControlMode
        /// </summary>
        public int ControlMode
        {
            get { return controlMode; }
            set { controlMode = value; }
        }

        /// <summary>
        /// Get and Set the ControlAction
        /// </summary>
        public int ControlAction
        {
            get { return controlAction; }
            set { controlAction = value; }
        }

        /// <summary>
        /// Get and Set the SetPoint
        /// </summary>
        public int SetPoint
        {
            get { return setPoint; }
            set { setPoint = value; }
        }

        /// <summary>
        /// Get and Set the ProportionalBand
        /// </summary>
        public double ProportionalBand
        {
            get { return proportionalBand; }
            set { proportionalBand = value; }
        }

        /// <summary>
        /// Get and Set the IntegralTime
        /// </summary>
        public double IntegralTime
        {
            get { return integralTime; }
            set { integralTime = value; }
        }

        /// <summary>
        /// Get and Set the Derivative Time
        /// </summary>
        public double DerivativeTime
        {
            get { return derivativeTime; }
            set { derivativeTime = value; }
        }

        /// <summary>
        /// get and Set the Derivative Gain
        /// </summary>
        public byte DerivativeGain
        {
            get { return derivativeGain; }
            set { derivativeGain = value; }
        }

        /// <summary>
        /// Get and Set the Anti-windup
        /// </summary>
        public byte AntiRestWindup
        {
            get { return antiRestWindup; }
            set { antiRestWindup = value; }
        }

        /// <summary>
        /// Get and Set the AtsBias for Bumpless Transfer of Set Point to PV
        /// </summary>
        public int AtsBias
        {
            get { return atsBias; }
            set { atsBias = value; }
        }

        /// <summary>
        /// Constructor to initialize the values present in each control setting as given below
        /// </summary>
        public PIDTouchControlSetting()
        {
            this.controlMode = 0;

            this.controlAction = 0;

            this.setPoint = 200;

            this.proportionalBand = 10.0;

            this.integralTime = 20.0;

            this.derivativeTime = 5.0;

            this.derivativeGain = 20;

            this.antiRestWindup = 50;

            this.atsBias = 10;

            this.IsSPATBiasDecimal = false;
        }

        /// <summary>
        /// When the source is null, this constructor keeps the field initializer values: setPoint
        /// 400 and atsBias 20. The parameterless constructor uses 200 and 10 instead.
        /// </summary>
        public PIDTouchControlSetting(PIDTouchControlSetting iIDTouchControlSetting)
        {
            if (iIDTouchControlSetting != null)
            {
                this.controlMode = iIDTouchControlSetting.controlMode;

                this.controlAction = iIDTouchControlSetting.controlAction;

                this.setPoint = iIDTouchControlSetting.setPoint;

                this.proportionalBand = iIDTouchControlSetting.proportionalBand;

                this.integralTime = iIDTouchControlSetting.integralTime;

                this.derivativeTime = iIDTouchControlSetting.derivativeTime;

                this.derivativeGain = iIDTouchControlSetting.derivativeGain;

                this.antiRestWindup = iIDTouchControlSetting.antiRestWindup;

                this.atsBias = iIDTouchControlSetting.atsBias;

                this.isSPATBiasDecimal = iIDTouchControlSetting.IsSPATBiasDecimal;
            }
        }

        /// <summary>
        /// Method to clone this class instance.
        /// </summary>
        public PIDTouchControlSetting DeepClone()
        {
            PIDTouchControlSetting aObjPIDTouchControlSetting = new PIDTouchControlSetting();
            aObjPIDTouchControlSetting.AntiRestWindup = this.AntiRestWindup;
            aObjPIDTouchControlSetting.AtsBias = this.AtsBias;
            aObjPIDTouchControlSetting.ControlMode = this.ControlMode;
            aObjPIDTouchControlSetting.controlAction = this.ControlAction;
            aObjPIDTouchControlSetting.DerivativeGain = this.DerivativeGain;
            aObjPIDTouchControlSetting.DerivativeTime = this.DerivativeTime;
            aObjPIDTouchControlSetting.IntegralTime = this.IntegralTime;
            aObjPIDTouchControlSetting.ProportionalBand = this.ProportionalBand;
            aObjPIDTouchControlSetting.SetPoint = this.SetPoint;
            aObjPIDTouchControlSetting.IsSPATBiasDecimal = this.IsSPATBiasDecimal;
            return aObjPIDTouchControlSetting;
        }
    }
    #endregion
}
