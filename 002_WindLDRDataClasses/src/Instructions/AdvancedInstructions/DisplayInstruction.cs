/*
 * Defines two text-display ladder instructions: Display, with four operands and a plain mnemonic
 * layout, and CharacterDisplay, which derives from it and adds per-character mnemonic output and
 * cross-reference parsing of its communication data. Each class answers per-operand questions
 * (prompt, field type, data type, slot count, monitor type) through index switches. Index 0 has no
 * prompt, and indexes 1 to 3 carry S1, the second operand and LAT DAT. Mnemonic output adds the
 * instruction symbol first and then one entry per operand in index order. DisplaySearchResult is
 * inherited by CharacterDisplay and calls the virtual prompt and field-type methods, so each
 * class's overrides shape its search text.
 */
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions {
    using System;
    using System.Drawing;
    using System.Text;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.WindLDROptions;

    /// <summary>
    /// Character variant of Display. It keeps the base's four-slot layout and search-result
    /// formatting, but marks S1 as a quoted string and expands communication data into one mnemonic
    /// per character or per special item.
    /// </summary>
    [Serializable]
    public class CharacterDisplay : Display {
        /// <summary>
        /// The base Display constructor has already filled the operand list and set its own
        /// coilType. This constructor refills the list with four empty operands and sets coilType
        /// 0x461, then calls RetrieveMnemonicSymbolNameInfo again so that the call comes after the
        /// derived coilType is assigned.
        /// </summary>
        public CharacterDisplay(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            // The end keeps the end point's Y and sits one element width right of the start X; for
            // example, a start X of 100 and a width of 60 give an X of 160.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x461;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1: return "S1";
            case 2: return "D1";
            case 3: return "LAT DAT";
            default: break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only S1 is a quoted string. Index 0 and any index past 3 return NONE, which makes the
        /// inherited DisplaySearchResult skip index 0 for this class.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex) {
            switch(operandIndex) {
            case 1: return EnumOperandFieldType.QUOTED_STRING;
            case 2:
            case 3: return EnumOperandFieldType.NON_QUOTED_STRING;
            default:break;
            }
            return EnumOperandFieldType.NONE;
        }

        /// <summary>
        /// Emits the bare symbol, then the allocation numbers of operands 1 to 3, then entries for
        /// each non-empty communication item chosen by its first character; null or empty items add
        /// nothing. The LODInstruction, symbolTable and restoration arguments are not read, and the
        /// result is always true.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration) {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            for(int i = 0; i < GetCommunicationDataItemsInContainer(); i++) {
                string strData = GetCommunicationData(i);
                // String
                if (!string.IsNullOrEmpty(strData)) {
                    // For quoted text, the loop from 1 to Length-2 skips both quote characters.
                    // Each character is encoded with Encoding.Default and shown with its bytes as
                    // two-digit hex, so "AB" in quotes yields "A"(41) and "B"(42), with no space
                    // before the bracket. A character that encodes to two bytes shows four hex
                    // digits.
                    if (strData[0] == '\"') {
                        // Add Mnemonics Per Character
                        for (int j = 1; j < strData.Length - 1; ++j) {
                            string strCharMnemonic = strData.Substring(j, 1);
                            byte[] bytes = System.Text.Encoding.Default.GetBytes(strCharMnemonic);
                            string byteValue = string.Empty;
                            for (int k = 0; k < bytes.Length; k++)
                                byteValue += bytes[k].ToString("X2");
                            strCharMnemonic = "\"" + strData[j] + "\"" + "(" + byteValue + ")";
                            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strCharMnemonic));
                        }
                    }
                    // Directly Entered Letters (HEX VALUES)
                    else if (strData[0] == '\'') {
                        // Add Mnemonics Per Character
                        for (int j = 0; j < strData.Length - 1; ++j) {
                            // Apostrophes are skipped, and any other character starts a two-digit
                            // hex pair; the j++ inside Substring and the loop's ++j together
                            // advance two places. Tracing '4142': at j=1, "41" parses to 65 and
                            // gives "A" (41); at j=3, "42" gives "B" (42); the loop then ends at
                            // j=5. The digits must come in full pairs.
                            if (strData[j] != '\'') {
                                int val = Convert.ToInt32(strData.Substring(j++, 2), 16);
                                string strCharMnemonic = "\"" + Convert.ToChar(val) + "\"" + " (" + string.Format("{0:X2}", val) + ")";
                                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strCharMnemonic));
                            }
                        }
                    }
                    // LStrings
                    else if (strData[0] == '<') {
                        // Drops only the first and last characters, so the inner text becomes one
                        // entry. ProcessRungElement parses these same '<' items for
                        // cross-references.
                        string strLStringMnemonic = strData.Substring(1, strData.Length - 2);
                        mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strLStringMnemonic));
                    }
                    // Current Time
                    else if (strData[0] == '[') {
                        // Takes exactly the ten characters after '[', so the item must be at least
                        // eleven characters long; anything after them is not emitted.
                        string strCurrentTime = strData.Substring(1, 10);
                        mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strCurrentTime));
                    }
                    // Current Date
                    else if (strData[0] == '#') {
                        string strCurrentDate = strData.Substring(1, strData.Length - 2);
                        mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strCurrentDate));
                    }
                    // None
                    else {
                        // An item with any other leading character is emitted unchanged.
                        mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, strData));
                    }
                }
            }
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex) {
            switch(operandIndex) {
            case 0: break;
            case 1: return EnumDataTypes.B;//Number of letters registered.
            case 2: return EnumDataTypes.NoDataType;//Start-up Register
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// S1 takes one slot, the second operand takes the letter count plus 4, and every other
        /// index takes 0.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable) {
            switch(operandIndex) {
            case 0: break;
            case 1: return 1;
            case 2: {
                    int nNumberOfLetters = 1;
                    // The count starts at 1, so an index-0 field of NONE returns 5. Otherwise the
                    // index-0 allocation number is read as hex after a leading '$', or as decimal,
                    // and then reduced by 48. For example, "$3A" gives 58 - 48 = 10 and returns
                    // 14, while "52" gives 4 and returns 8.
                    if(GetOperand(0).EnumOperandFieldType != EnumOperandFieldType.NONE) {
                        string strNumberOfLetters = GetOperand(0).AllocationNumber;
                        if(GlobalFunctions.GetOperandType(strNumberOfLetters) == EnumOperandTypes.INT) {
                            nNumberOfLetters = (strNumberOfLetters[0] == '$' ? Convert.ToInt32(strNumberOfLetters.Substring(1), 16) : Convert.ToInt32(strNumberOfLetters, 10));
                        }
                        nNumberOfLetters -= 48;
                    }
                    return nNumberOfLetters + 4;
                }//Start-up Register
            default: break;
            }
            return 0;
        }

        #region implementation of ICrossReferenceProccessor().
        /// <summary>
        /// Rebuilds crossReferenceInfo on every call. It adds one S1 entry per '&lt;' communication
        /// item, then one entry for the second operand whose size depends on the count held in S1.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable) {
            crossReferenceInfo.Clear();
            for(int i = 0; i < GetCommunicationDataItemsInContainer(); i++) {
                string strData = GetCommunicationData(i);
                if(strData.Length > 0) {
                    if(strData[0] == '<') {
                        // The allocation number is the text between '<' and the first space, and
                        // the count is the two characters just before the first '>'. "<abc 05>"
                        // gives "abc" and 5, and a non-numeric pair leaves the count at 0. The
                        // item must contain both a space and a '>'.
                        string strAllocNum = strData.Substring(1, strData.IndexOf(" ") - 1);
                        int nNumCharInStrng = 0;
                        int.TryParse(strData.Substring(strData.IndexOf(">") - 2, 2), out nNumCharInStrng);
                        ProcessOperand(1, GetNumberOfOcupiedOperands(1, symbolTable), nNumCharInStrng, GetDataTypeOfEachOperand(1), strAllocNum, symbolTable);
                    }
                }
            }
            int nNumberOfAssumedLetters = 0;
            if(GetOperand(1).EnumOperandFieldType != EnumOperandFieldType.NONE) {
                // If S1 does not hold an integer that fits in Int16, or the field type is blank,
                // the count stays at 0.
                short nParsedLetters;
                if(short.TryParse(GetOperand(1).AllocationNumber, out nParsedLetters)) {
                    nNumberOfAssumedLetters = nParsedLetters;
                }
            }
            string strAllocationNumber = GetOperand(2).AllocationNumber;
            // Passes 8 plus the S1 count, so S1 = "10" passes 18 and an empty or unparsable S1
            // passes 8. This value does not come from GetNumberOfOcupiedOperands(2).
            ProcessOperand(2, (8 + nNumberOfAssumedLetters), 1, GetDataTypeOfEachOperand(2), strAllocationNumber, symbolTable);
            return crossReferenceInfo;
        }
        #endregion implementation of ICrossReferenceProcessor().
    }

    /// <summary>
    /// Base display instruction. Its first mnemonic carries operand 0 plus register data from the
    /// first communication item, and operands 1 to 3 follow as separate entries. Every index is a
    /// non-quoted string, and only S1 and the second operand can be edited in place.
    /// </summary>
    [Serializable]
    public class Display : AdvancedInstruction {
        /// <summary>
        /// Starts from an empty list and adds exactly four operands, so indexes 0 to 3 exist for
        /// AppendMnemonic and DisplaySearchResult. coilType is set before
        /// RetrieveMnemonicSymbolNameInfo runs.
        /// </summary>
        public Display(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x436;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1: return "S1";
            // This prompt is fetched from XMLResourceManager rather than fixed, so its
            // search-result label follows the resource text.
            case 2: return XMLResourceManager.Default.GetMLString("Q_0", "Q");
            case 3: return "LAT DAT";
            default: break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns NON_QUOTED_STRING for every index, including 0, so DisplaySearchResult also
        /// lists operand 0 whenever its allocation number is non-empty.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex) {
            return EnumOperandFieldType.NON_QUOTED_STRING;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            Mnemonic mnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber);
            // Reads communicationData[0], so at least one communication item must exist before
            // this is called.
            mnemonic.SetRegisterData(communicationData[0]);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        /// <summary>
        /// A 'T' or 'C' prefix gives 4 only for S1; otherwise S1 and the second operand give 3, and
        /// all other indexes give 0. So "T5" yields 4 at index 1 and 3 at index 2, and an empty
        /// string skips the prefix check.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            if(allocationNumber.Length > 0) {
                if(allocationNumber[0] == 'T' || allocationNumber[0] == 'C') {
                    if(operandIndex == 1) {
                        return 4;// WORD
                    }
                }
            }
            switch(operandIndex) {
            case 1:
            case 2: return 3;// WORD
            case 3: return 0;
            default: break;
            }
            return 0;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex) {
            switch(operandIndex) {
            case 0: break;
            case 1: return EnumDataTypes.B;//Number of letters registered.
            case 2: return EnumDataTypes.NoDataType;//Start-up Register
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Differs from CharacterDisplay only for the second operand: the text after the first
        /// three characters of the index-0 allocation number is the count, so "abc12" returns 16. A
        /// failed TryParse sets the count to 0 and returns 4. The allocation number needs at least
        /// three characters.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable) {
            switch(operandIndex) {
            case 0: break;
            case 1: return 1;
            case 2: {
                    int nNumberOfLetters = 1;
                    if(GetOperand(0).EnumOperandFieldType != EnumOperandFieldType.NONE) {
                        int.TryParse(GetOperand(0).AllocationNumber.Substring(3), out nNumberOfLetters);
                    }
                    return nNumberOfLetters + 4;
                }//Start-up Register
            default: break;
            }
            return 0;
        }
        /// <summary>
        /// Builds one line of text: the symbol name with the mnemonic in parentheses, then each
        /// operand whose field type isn't NONE and whose allocation number is non-empty, then LAT
        /// and DAT levels read from the last operand's tag name.
        /// </summary>
        public override string DisplaySearchResult(ISymbolTable symbolTable) {
            int nOperandsCount = Math.Max(0, operandList.Count);
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(GetSymbolName() + " (" + GetMnemonicSymbol() + ")");
            for(int i = 0; i < nOperandsCount; i++) {
                EnumOperandFieldType operandFieldType = GetOperandFieldType(i);
                if(operandFieldType != EnumOperandFieldType.NONE && !string.IsNullOrEmpty(GetOperand(i).AllocationNumber)) {
                    string operand;
                    // Non-quoted operands show their raw allocation number when tag names are off.
                    // Quoted operands, such as CharacterDisplay's S1, always go through
                    // symbolTable.GetTagName.
                    if(operandFieldType == EnumOperandFieldType.NON_QUOTED_STRING && WindLDROptionsData.LadderPreferences.CanShowTagName == false) {
                        operand = GetOperand(i).AllocationNumber;
                    }
                    else {
                        operand = symbolTable.GetTagName(GetOperand(i).AllocationNumber);
                    }
                    strBuilder.Append(", ");
                    // Operand 0 is written bare. Later operands get "prompt:" when the prompt is
                    // non-empty, plus " R" or " -" when they have a repeat flag, unless the prompt
                    // is exactly "REP".
                    if(i > 0) {
                        string operandPrompt = GetOperandPrompt(i);
                        if(!operandPrompt.Equals(string.Empty)) {
                            strBuilder.Append(operandPrompt + ":");
                        }
                        strBuilder.Append(operand);
                        if(HasRepeatFlag(i) && !operandPrompt.Equals("REP")) {
                            strBuilder.Append(GetRepeatFlag(i) ? " R" : " -");
                        }
                    }
                    else {
                        strBuilder.Append(operand);
                    }
                }
            }
            // With four operands this reads LAT DAT's tag. For example, "H   L" appends ", LAT:H,
            // DAT:L", and any tag other than the four exact three-space forms adds nothing. This
            // comes on top of the LAT DAT operand already listed by the loop.
            string strTag = symbolTable.GetTagName(GetOperand(nOperandsCount - 1).AllocationNumber);
            switch(strTag) {
            case "L   L":
                strBuilder.Append(", LAT:L");
                strBuilder.Append(", DAT:L");
                break;
            case "H   L":
                strBuilder.Append(", LAT:H");
                strBuilder.Append(", DAT:L");
                break;
            case "L   H":
                strBuilder.Append(", LAT:L");
                strBuilder.Append(", DAT:H");
                break;
            case "H   H":
                strBuilder.Append(", LAT:H");
                strBuilder.Append(", DAT:H");
                break;
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Index 0, LAT DAT and any unknown index return false, so they need the edit dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex) {
            switch(operandIndex) {
            case 0: break;
            case 1:
            case 2: return true;
            case 3: break;
            default: break;
            }
            return false;
        }
    }
}
