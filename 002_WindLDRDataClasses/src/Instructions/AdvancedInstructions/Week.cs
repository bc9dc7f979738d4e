using System;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Part of the Week instruction , performs the Week Compare
    /// </summary>
    [Serializable]
    public class WeekCompare : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public WeekCompare(Point startPosition)
            : base(startPosition)
        {
            // Five entries: index 0 for the instruction, then S1, S2, S3 and D1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1119;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return "";
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Getter Function for the Operand Filed type
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose filed type has to be retrieved</param>
        /// <returns> Enum of the operand filed type </returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Operand;
        }
        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 rad %dw5 w l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // Unlike the float instructions, the first mnemonic here also carries operand 0's
            // allocation number.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(),GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Timer ('T') and counter ('C') allocations in S1 to S3 are shown as a word.
            // Everything else uses the index mapping below, and an empty allocation skips the
            // prefix check.
            if (allocationNumber.Length > 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    switch (operandIndex)
                    {                                                   
                        case 1:
                        case 2:
                        case 3:
                            return (int)MonitorTypes.USDec2Byte;
                    }
                }
            }
            switch (operandIndex)
            {
                case 0:
                    return (int)MonitorTypes.USBin2Byte;
                case 1:
                case 2:
                case 3:
                    return (int)MonitorTypes.USDec2Byte;
                case 4:
                    return (int)MonitorTypes.Bit;
            }
            return (int)MonitorTypes.USBin2Byte;
        }
        /// <summary>
        /// Getter Function for the Operand's DataType
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Enum of data type </returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                case 2:
                case 3:
                    return EnumDataTypes.Word;
                case 4:
                    return EnumDataTypes.Bit;
                default:
                    return EnumDataTypes.NoDataType;
            }

        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Each of the four real operands takes exactly one slot.
            switch (operandIndex)
            {                
                case 1:
                case 2:
                case 3:
                case 4:
                    return 1;

            }
            return 0;

        }
        /// <summary>
        /// Indicates wether the editor can be invoked without opening the EditDialogBox.
        /// </summary>
        /// <param name="operandIndex">Index of the operand to be checked  .</param>
        /// <returns> True If we edit the editor without opening EditDialog Box otherwise False .</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // All four operands can be edited in place; index 0 cannot.
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return true;
            }
            return false;
        }
      
    }
    /// <summary>
    /// Performs the Week Table operations
    /// </summary>
    [Serializable]
    public class WeekTable : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public WeekTable(Point startPosition)
            : base(startPosition)
        {
            // Only two entries are created, index 0 and S1, so GetNoOfOperands sets the upper
            // bound used below.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1120;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return "";
                default:
                    // Prompts are numbered from the index, so index 3 gives "S3", even beyond the
                    // list size.
                    return "S" + operandIndex.ToString();
            }
        }
        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 rad %dw5 x l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The symbol is emitted without a data type suffix, because dataType is undefined for
            // this instruction.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            // Starts at 1 so the instruction slot itself does not produce an operand mnemonic.
            for (int index = 1; index < GetNoOfOperands(); index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(index).AllocationNumber));
            }
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Unlike the data type and slot checks, the upper bound here is inclusive, so
            // operandIndex equal to GetNoOfOperands still returns DATA or DT_WORD.
            if ((allocationNumber.Length > 0) && (1 <= operandIndex) && (operandIndex <= GetNoOfOperands()))
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    return (int)MonitorTypes.USDec2Byte;
                }
                else
                {
                    return (int)MonitorTypes.USDec2Byte;
                }
            }
            return (int)MonitorTypes.USBin2Byte;
        }
        /// <summary>
        /// Getter Function for the Operand's DataType
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Enum of data type </returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Index 0 and any index at or past the list count are undefined; every real operand is
            // a word.
            if (operandIndex == 0 || operandList.Count <= operandIndex)
            {
                return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.Word;

        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (operandIndex == 0 || operandList.Count <= operandIndex)
            {
                return 0;
            }
            return 1;
            

        }
      
    }
    /// <summary>
    /// Performs the Week Timer operations
    /// </summary>
    [Serializable]
    public class WeekTimer : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public WeekTimer(Point startPosition)
            : base(startPosition)
        {
            // Same five-operand layout as WeekCompare: the instruction slot, S1 to S3, then D1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1267;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return "";
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Getter Function for the Operand Filed type
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose filed type has to be retrieved</param>
        /// <returns> Enum of the operand filed type </returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Operand;
        }
        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 rad %dw5 k l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The first mnemonic also carries operand 0's allocation, followed by S1, S2, S3 and
            // D1 in that order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                // As in WeekCompare, timer or counter allocations in S1 to S3 are shown as a word,
                // ahead of the general index mapping.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    switch (operandIndex)
                    {
                        case 1:
                        case 2:
                        case 3:
                            return (int)MonitorTypes.USDec2Byte;
                    }
                }
            }
            
                switch (operandIndex)
                {
                    case 0:
                        return (int)MonitorTypes.USBin2Byte;
                    case 1:
                    case 2:
                    case 3:
                        return (int)MonitorTypes.USDec2Byte;
                    case 4:
                        return (int)MonitorTypes.Bit;
                }
           
            return (int)MonitorTypes.USBin2Byte;
        }
        /// <summary>
        /// Getter Function for the Operand's DataType
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Enum of data type </returns>     
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                case 2:
                case 3:
                    return EnumDataTypes.Word ;
                case 4 :
                    return EnumDataTypes.Bit;
                default:
                    return EnumDataTypes.NoDataType;
            }

        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return 1;

            }
            return 0;

        }
        /// <summary>
        /// Indicates wether the editor can be invoked without opening the EditDialogBox.
        /// </summary>
        /// <param name="operandIndex">Index of the operand to be checked  .</param>
        /// <returns> True If we edit the editor without opening EditDialog Box otherwise False .</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return true;
            }
            return false;
        }
       
    }
}
