using System;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Part of the User Communication instruction , which performs the Ethernet REceive instructions.
    /// </summary>
    [Serializable]
    public class EthernetReceive : UserCommunication
    {
        /// <summary>
        /// Constructor for initialising the values
        /// </summary>
        /// <param name="position">The start point of the Instruction on the Ladder</param>
        public EthernetReceive(Point startPosition)
            : base(startPosition)
        {
            // The operand list and end position come from the UserCommunication constructor; only
            // the coil type and symbol differ between the four communication classes.
            coilType = 1356;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Getter function for Operand  filed type
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose datatype we have to retrieve</param>
        /// <returns>The Enum of the operand field type </returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Index 0 and any index past D2 are treated as a coil field; S1, D1 and D2 are operand
            // fields.
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return EnumOperandFieldType.Operand;
                default:
                    return EnumOperandFieldType.COIL;
            }
        }
        /// <summary>
        /// Getter Function for the Operand's DataType
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Enum of data type </returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // S1 and D2 are words and D1 is a bit; every other index, including 0, is undefined.
            switch (operandIndex)
            {
                case 1:
                    return EnumDataTypes.Word;

                case 3:
                    return EnumDataTypes.Word;

                case 2:
                    return EnumDataTypes.Bit;

            }
            return EnumDataTypes.NoDataType;

        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // D2 takes two slots and D1 one. S1 takes none, because its data is cross-referenced
            // from the communication data in ProcessRungElement.
            switch (operandIndex)
            {
                case 3:
                    return 2;
                case 2:
                    return 1;
            }
            return 0;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>        
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Ignores the allocation number, so the result depends only on the index.
            switch (operandIndex)
            {
                case 3:
                    return (int)MonitorTypes.USDec2Byte;
                case 2:
                    return (int)MonitorTypes.Bit;
            }
            return (int)MonitorTypes.USBin2Byte;
        }


    }
    /// <summary>
    /// Part of the User Communication which perform the Ethernet Transmit
    /// </summary>
    [Serializable]
    public class EthernetTransmit : UserCommunication
    {
        /// <summary>
        /// Constructor for initialising the values
        /// </summary>
        /// <param name="position">The start point of the Instruction on the Ladder</param>
        public EthernetTransmit(Point startPosition)
            : base(startPosition)
        {
            // Transmit-type classes override GetMonitorType (byte), while receive-type classes
            // override GetRawMonitorType (int).
            coilType = 1355;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Getter Function for the Operand Filed type
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose filed type has to be retrieved</param>
        /// <returns> Enum of the operand filed type </returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return EnumOperandFieldType.Operand;
                default:
                    return EnumOperandFieldType.COIL;
            }
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override byte GetMonitorType(int operandIndex, String allocationNumber)
        {
            // Maps the same indexes to the same monitor types as EthernetReceive, just returned as
            // a byte.
            switch (operandIndex)
            {
                case 3:
                    return (byte)MonitorTypes.USDec2Byte;
                case 2:
                    return (byte)MonitorTypes.Bit;
                default:
                    return (byte)MonitorTypes.USBin2Byte;
            }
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
                case 1:
                    return EnumDataTypes.Word;

                case 3:
                    return EnumDataTypes.Word;

                case 2:
                    return EnumDataTypes.Bit;

            }
            return EnumDataTypes.NoDataType;
        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // The slot counts match the ProcessRungElement calls in the base class: D1 takes one
            // and D2 takes two.
            switch (operandIndex)
            {
                case 3:
                    return 2;
                case 2:
                    return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Part of the User Communication instruction which perfoms the receive instruction
    /// </summary>
    [Serializable]
    public class Receive : UserCommunication
    {
        /// <summary>
        /// Constructor for initialising the values
        /// </summary>
        /// <param name="position">The start point of the Instruction on the Ladder</param>
        public Receive(Point startPosition)
            : base(startPosition)
        {
            // Receive has no GetOperandFieldType override, so every index gets FIELD_OPERAND from
            // the base class.
            coilType = 1091;
            RetrieveMnemonicSymbolNameInfo();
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
                case 1:
                    return EnumDataTypes.Word;

                case 3:
                    return EnumDataTypes.Word;

                case 2:
                    return EnumDataTypes.Bit;

            }
            return EnumDataTypes.NoDataType;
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
                case 3:
                    return 2;
                case 2:
                    return 1;
            }
            return 0;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // D2 is shown as data and D1 as a bit; everything else, including S1, is shown as
            // binary.
            switch (operandIndex)
            {
                case 3:
                    return (int)MonitorTypes.USDec2Byte;
                case 2:
                    return (int)MonitorTypes.Bit;
            }
            return (int)MonitorTypes.USBin2Byte;
        }

    }
    /// <summary>
    /// Part of the user communication instruction, performs the transmit instruction
    /// </summary>
    [Serializable]
    public class Transmit : UserCommunication
    {
        /// <summary>
        /// Constructor for initialising the values
        /// </summary>
        /// <param name="position">The start point of the Instruction on the Ladder</param>
        public Transmit(Point startPosition)
            : base(startPosition)
        {
            // Like Receive, this uses the base class rule that every index is an operand field.
            coilType = 1090;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override byte GetMonitorType(int operandIndex, String allocationNumber)
        {
            switch (operandIndex)
            {
                case 3:
                    return (byte)MonitorTypes.USDec2Byte;
                case 2:
                    return (byte)MonitorTypes.Bit;
                default:
                    return (byte)MonitorTypes.USBin2Byte;
            }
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
                case 1:
                    return EnumDataTypes.Word;

                case 3:
                    return EnumDataTypes.Word;

                case 2:
                    return EnumDataTypes.Bit;

            }
            return EnumDataTypes.NoDataType;
        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 gets no slots of its own, the same as in the other communication classes.
            switch (operandIndex)
            {
                case 3:
                    return 2;
                case 2:
                    return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Base class for all the User communication instruction such as Receive , Transmit(User Port) , Ethernet Receive , Ethernet Transmit.
    /// </summary>
    [Serializable]
    public class UserCommunication : AdvancedInstruction
    {
        /// <summary>
        /// Constructor for initialising the values
        /// </summary>
        /// <param name="position">The start point of the Instruction on the Ladder</param>
        public UserCommunication(Point startPosition)
            : base(startPosition)
        {
            // The list holds four entries: index 0 plus S1, D1 and D2. The data type is left as
            // the base class sets it.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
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
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                case 3:
                    return "D2";
                default:
                    // Unknown indexes get a single space, not an empty string as in the other
                    // instructions.
                    return " ";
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
        /// Process the crossreference information after assign the allocation to the Operand.
        /// </summary>
        /// <param name="symbolTable">The Symbol Table table  </param>
        /// <returns> The cross reference information . </returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The information is rebuilt from scratch on every call, so operands from an earlier
            // pass do not stay behind.
            crossReferenceInfo.Clear();
            String allocationNumber;
            int tempBitNumber;
            // Each item in the communication data is scanned. Only items starting with '<' or '('
            // add references, and they are recorded under operand 1 as words.
            int containerItems = this.GetCommunicationDataItemsInContainer();
            for (int containerIndex = 0; containerIndex < containerItems; containerIndex++)
            {
                string containerItem = this.GetCommunicationData(containerIndex);
                if (containerItem.Length > 0)
                {
                    switch (containerItem[0])
                    {
                        case '<':
                            //Test <U-1059 .C0>
                            allocationNumber = containerItem.Substring(1, containerItem.IndexOf(" ") - 1);
                            // The two characters just before '>' are read as the bit number: "C0"
                            // fails to parse, so tempBitNumber stays 0. An unparsed value is
                            // always left at 0.
                            Int32.TryParse(containerItem.Substring(containerItem.IndexOf(">") - 2, 2), out tempBitNumber);
                            this.ProcessOperand(1, 1, tempBitNumber, EnumDataTypes.Word, allocationNumber, symbolTable);
                            break;
                        case '(':
                            //Test (U-1317 .2)
                            allocationNumber = containerItem.Substring(1, containerItem.IndexOf(" ") - 1);
                            // Reads two characters starting four past the space: from "(U-1317
                            // .2)" it gets "2)", which fails to parse and leaves 0. An item
                            // shorter than that yields only the characters that remain.
                            int bitStart = Math.Min(containerItem.IndexOf(" ") + 4, containerItem.Length);
                            Int32.TryParse(containerItem.Substring(bitStart, Math.Min(2, containerItem.Length - bitStart)), out tempBitNumber);
                            this.ProcessOperand(1, 1, tempBitNumber, EnumDataTypes.Word, allocationNumber, symbolTable);
                            break;
                        default:
                            break;
                    }
                }
            }
            allocationNumber = GetOperand(2).AllocationNumber;
            // D1 is recorded as one bit, and D2 as a two-word range, matching their slot counts.
            ProcessOperand(2, 1, 1, EnumDataTypes.Bit, allocationNumber, symbolTable);
            allocationNumber = GetOperand(3).AllocationNumber;
            ProcessOperand(3, 2, 1, EnumDataTypes.Word, allocationNumber, symbolTable);
            return crossReferenceInfo;
        }
        /// <summary>
        /// Indicates wether the editor can be invoked without opening the EditDialogBox.
        /// </summary>
        /// <param name="operandIndex">Index of the operand to be checked  .</param>
        /// <returns> True If we edit the editor without opening EditDialog Box otherwise False .</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only D1 and D2 can be edited in place; S1 always needs the edit dialog.
            switch (operandIndex)
            {
                case 2:
                case 3:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Denotes wether the editor is editable or not.
        /// </summary>
        /// <param name="operandIndex">Index of the operand to be checked  .</param>
        /// <returns> True If Editable . </returns>
        public override bool IsOperandEditable(int operandIndex)
        {
            switch (operandIndex)
            {
                case 2:
                case 3:
                    return true;
            }
            return false;
        }
    }
}
