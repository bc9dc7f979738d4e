/*
 * Models the FC5ASum ladder instruction with four operands: index 0 plus S1, S2 and D1 at indexes
 * 1 to 3. The constructor rebuilds the operand list and sets the Word data type. The other members
 * map each operand index to a prompt, mnemonic line, monitor type, data type, slot count and
 * repeat count. The text in operand 0 feeds the mnemonic line, and when it reads "ADD" it widens
 * D1's data type and monitor type. S2's constant value decides how many slots S1 occupies.
 * Cross-reference processing adds a read of M8003 after the base processing.
 */
using System;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Every index-keyed override below treats 1, 2 and 3 as S1, S2 and D1, and treats index 0
    /// separately.
    /// </summary>
    [Serializable]
    public class FC5ASum : BinaryArithmetic
    {
        public FC5ASum(Point startPosition)
            : base(startPosition)
        {
            // The list inherited from the base constructor is cleared and refilled, so this
            // instruction has exactly four operand slots, indexed 0 to 3.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // The default data type is Word. The end position lies one element width to the right
            // of the start X, on the Y of the base end position.
            dataType = EnumDataTypes.Word;
            endPosition = new System.Drawing.Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            
            coilType = (int)CoilTypes.Fc5aSum;

            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                // Index -2 yields a dash; index 0 and any other unlisted index yield an empty
                // prompt.
                case -2:
                    return "-";
                default:
                    return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every operand index, valid or not, reports the General field type.
            return EnumOperandFieldType.General;
        }

        /// <summary>
        /// Writes four mnemonic lines at the element's start position. The first carries the
        /// mnemonic symbol plus the data type symbol with operand 0's allocation number; the next
        /// three carry S1, S2 and D1 with no symbol. No repeat marker is written, which agrees with
        /// HasRepeatFlag always returning false.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }


        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // A null allocation number returns 0 before any character is inspected.
            if ( allocationNumber == null ) 
                return 0;

            // The first character is upper-cased, so "t5" and "T5" both take the timer/counter
            // branch; an empty string falls through to the ordinary branch.
            if ( (allocationNumber.Length > 0) && (char.ToUpper(allocationNumber[0]) == 'T' || char.ToUpper(allocationNumber[0]) == 'C'))
            {// it is a time/counter                
                switch(operandIndex)
                {
                    // In timer/counter form, S1 and D1 follow the instruction data type: Word and
                    // Integer are two-byte, Double and Long are four-byte. Float has no case here
                    // and gives 0.
                    case 1:
                    case 3:
                    {
                        EnumDataTypes retValue = GetDataType();
                        
                        switch (retValue)
                        {
                            case EnumDataTypes.Word:
                                return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
                            case EnumDataTypes.Double:
                                return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
                            default:
                                return 0;
                        }
                    }

                    // S2 always uses the two-byte unsigned current-value type, whatever the data
                    // type.
                    case 2:
                        return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                    default:
                        return 0;
                }
            }
            else
            {// its not a time/counter. Normal constant/variables
                switch (operandIndex)
                {
                    // S1 maps the data type to its width and sign, and Float gets Float4Byte. Any
                    // unlisted type falls back to USDec2Byte rather than 0.
                    case 1:
                    {
                        EnumDataTypes dataType = GetDataType();
                        switch(dataType)
                        {
                            case EnumDataTypes.Word:
                            {
                                return (int)MonitorTypes.USDec2Byte;
                            }
                            case EnumDataTypes.Integer:
                            {
                                return (int)MonitorTypes.SNDec2Byte;
                            }
                            case EnumDataTypes.Double:
                            {
                                return (int)MonitorTypes.USDec4Byte;
                            }
                            case EnumDataTypes.Long:
                            {
                                return (int)MonitorTypes.SNDec4Byte;
                            }
                            case EnumDataTypes.Float:
                            {
                                return (int)MonitorTypes.Float4Byte;
                            }
                            default:
                            {
                                return (int)MonitorTypes.USDec2Byte;
                            }
                        }
                    }
                    // S2 is always two-byte unsigned, matching its fixed Word type in
                    // GetDataTypeOfEachOperand.
                    case 2:
                    {
                        return (int)MonitorTypes.USDec2Byte;
                    }
                    // D1 is four-byte signed for Integer and Long and Float4Byte for Float. For
                    // Word, Double and other types it is four-byte unsigned only when operand 0
                    // reads "ADD"; otherwise it is two-byte unsigned.
                    case 3:
                    {
                        EnumDataTypes dataType = GetDataType();
                        switch(dataType)
                        {
                            case EnumDataTypes.Integer:
                            case EnumDataTypes.Long:
                            {
                                return (int)MonitorTypes.SNDec4Byte;
                            }
                            case EnumDataTypes.Float:
                            {
                                return (int)MonitorTypes.Float4Byte;
                            }
                            default:
                            {
                                if (GetOperand(0).AllocationNumber.Equals("ADD"))
                                    return (int)MonitorTypes.USDec4Byte;
                                return (int)MonitorTypes.USDec2Byte;
                            }
                        }
                    }
                    default:
                        return 0;
                }
            }
        }


        public override bool HasRepeatFlag(int operandIndex)
        {
            return false;
        }

        /// <summary>
        /// Index -1 has no data type, which is the index ProcessRungElement uses for its extra
        /// read. S1 takes the instruction type, and S2 is always Word.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                {
                    return EnumDataTypes.NoDataType;
                }
                case 1:
                {
                    return dataType;
                }
                case 2:
                {
                    return EnumDataTypes.Word;
                }
                // D1 is Word unless operand 0 reads "ADD". In that case Word widens to Double and
                // Integer to Long, Double, Long and Float stay as they are, and unlisted types
                // become Double. Example: "ADD" with Integer data gives a Long destination.
                case 3:
                {
                    string mnemonic = this.GetOperand(0).AllocationNumber;
                    if (!mnemonic.Equals("ADD"))
                        return EnumDataTypes.Word;
                    switch(GetDataType())
                    {
                        case EnumDataTypes.Word:
                        {
                            return EnumDataTypes.Double;
                        }
                        case EnumDataTypes.Integer:
                        {
                            return EnumDataTypes.Long;
                        }
                        case EnumDataTypes.Double:
                        {
                            return EnumDataTypes.Double;
                        }
                        case EnumDataTypes.Long:
                        {
                            return EnumDataTypes.Long;
                        }
                        case EnumDataTypes.Float:
                        {
                            return EnumDataTypes.Float;
                        }
                        default:
                        {
                            return EnumDataTypes.Double;
                        }
                    }
                }
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// S2 and D1 each occupy one slot; index 0 and unlisted indexes occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch( operandIndex )
            {
                case 0:
                    return 0;
                // S1 spans as many slots as S2's value when S2 is a constant: a leading '$' parses
                // the rest as hexadecimal, otherwise the text is parsed as decimal. Example: S2
                // "$10" gives 16 slots and "10" gives 10. A non-constant S2 keeps the count at 1,
                // and digits Convert cannot parse make it throw.
                case 1:
                {
                    int noOfOccupiedOperand = 1;
                    string stringToParse = GetOperand(2).AllocationNumber;
                    if(GlobalFunctions.GetOperandType(stringToParse) == EnumOperandTypes.Constant)
                    {
                        noOfOccupiedOperand = (stringToParse[0] == '$') ? System.Convert.ToInt32(stringToParse.Substring(1), 16) : System.Convert.ToInt32(stringToParse, 10);
                    }
			        return noOfOccupiedOperand;
                }
                case 2:
                case 3:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// S1, S2 and D1 can be edited in place; index 0 and any other index return false.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return false;
                case 1:
                case 2:
                case 3:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Clears the collection first so entries from an earlier call are not carried into the
        /// result. It then runs the base processing and adds a read of M8003 under index -1 with no
        /// data type, and returns that same collection.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            ProcessOperand(-1, (int)EnumXRefInfoType.READ, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);

            return crossReferenceInfo;
        }
        
        /// <summary>
        /// Only S1, S2 and D1 have a repeat count. It is 1 unless that operand's repeat flag is
        /// set; then operand 4's allocation number is parsed. int.TryParse leaves 0 when the text
        /// is not an integer, so "3" gives 3 and "x" gives 0.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    break;
                case 0:
                case 4:
                default:
                    return 0;
            }

            int repeatCount = 1;
            if(this.GetOperand(operandIndex).RepeatFlag)
            {
                int.TryParse(this.GetOperand(4).AllocationNumber, out repeatCount);
            }
            return repeatCount;
        }
    }
}
