namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    using WindLDR.Globals.Constants;
    using System;
    using System.Drawing;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.Online;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.TagManager;

    /// <summary>
    /// Summary description for Sum.
    /// </summary>
    [Serializable]
    public class Sum : BinaryArithmetic
    {
        /// <summary>
        /// This class implements the Sum Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public Sum(Point startPosition)
            : base(startPosition)
        {
            // Sum keeps four operand slots: index 0 plus S1, S2 and D1 at indexes 1 to 3.
            // AppendMnemonic and ProcessRungElement read all four by index.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.Word;

            // The element spans one rung-element width from its start column and stays on the same
            // row as its end position.
            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1106;

            // This runs after coilType is set because the mnemonic symbol lookup depends on the
            // coil type.
            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the for a specified operand
        /// </summary>
        /// <param name="operandIndex">A one based index of the operand</param>
        /// <returns>The operand display prompt</returns>
        public override string GetOperandPrompt(int operandIndex)

        {
            // Indexes are one based. Index 0 and anything past D1 get an empty prompt.
            switch (operandIndex)
        {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "D1";
            default: return string.Empty;
        }
        }

        /// <summary>
        /// Gets the operand field type
        /// </summary>
        /// <param name="operandIndex">A one based index of the operand</param>
        /// <returns>Enum value indicating the type</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every operand reports SINT, whatever index is asked for.
            return EnumOperandFieldType.SINT;
        }

        /// <summary>
        /// Appends the Mnemonic for Sum
        /// </summary>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // First element
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));

            // Second element
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));

            // Third element
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));

            // Last element
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));

            // Sum always emits four mnemonic lines. The first carries the symbol with its type
            // suffix and operand 0's allocation number. The next three carry S1, S2 and D1 in that
            // order.
            return true;
        }

        /// <summary>
        /// This function returns the Operand Monitor Type based on the allocation number
        /// </summary>
        /// <param name="allocationNumber">The Allocation Number</param>
        /// <returns>The corresponding DataMonitorInfoType</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // A null allocation number is treated as unmonitored before any character is read.
            if (allocationNumber == null)
            {
                return (int)MonitorTypes.UnknownUnit;
            }

            if (allocationNumber.Length > 0)
            {
                // Timer and counter operands in the S1 or S2 position are shown as plain decimal
                // and skip the index switch below. A 'T' or 'C' in D1 still falls through to that
                // switch.
                if (char.ToUpper(allocationNumber[0]) == 'T' || char.ToUpper(allocationNumber[0]) == 'C')
                {
                    if (operandIndex > 0 && operandIndex < 3)
                    {
                        return (int)MonitorTypes.USDec2Byte;
                    }
                }

                switch (operandIndex)
                {
                    case 3:

                        // D1 is shown as a double-width hex value only when operand 0 is typed
                        // UDINT. Otherwise it is single-word hex.
                        if (this.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.UDINT)
                        {
                            return (int)MonitorTypes.USHex4Byte;
                        }

                        return (int)MonitorTypes.USHex2Byte;

                    case 1:
                    case 2:

                        // Non-timer, non-counter sources are monitored as bits.
                        return (int)MonitorTypes.Bit;

                    default:
                        return (int)MonitorTypes.UnknownUnit;
                }
            }

            // An empty allocation number gets no monitor format.
            return (int)MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// Returns True or false depending on whether the opertand is a repeat flag or not
        /// </summary>
        /// <param name="a_iOperandIndex"></param>
        /// <returns></returns>
        public override bool HasRepeatFlag(int a_iOperandIndex)
        {
            // Sum exposes no repeat flags, so the editor never offers repeat on its operands.
            return false;
        }

        /// <summary>
        /// Gets the Data type of a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            string strMnemonic = string.Empty;
            string strValue = string.Empty;
            strMnemonic = this.GetOperand(0).AllocationNumber;
            // Indexes 0 and anything outside 1 to 3 fall through to DT_INV.
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                    // S1 and S2 are always DT_INT.
                    return EnumDataTypes.Word;
                case 3:
                    // D1 is unsigned only when operand 0 holds exactly "ADD". The comparison is
                    // case sensitive.
                    if (strMnemonic.Equals("ADD"))
                    {
                        return EnumDataTypes.Double;
                    }

                    return EnumDataTypes.Word;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Gets the number of ocupied operands for a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable">Symbol Table Reference</param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            int nRetVal = 0;
            switch (operandIndex)
            {
                case 1:
                    string first = this.GetOperand(1).AllocationNumber;
                    string second = this.GetOperand(2).AllocationNumber;
                    // The validator returns 0 when S1 and S2 form a range. S1 then occupies the
                    // distance between them. For example, 5 and 8 give 3. A zero or negative
                    // distance leaves 0. Any other validator result counts S1 as a single operand.
                    if (TagValidator.Instance.ValidateSumForOpenNet(first, second) == 0)
                    {
                        int netCount = GlobalFunctions.GetAllocationNumberValue(second) - GlobalFunctions.GetAllocationNumberValue(first);
                        if (netCount > 0)
                        {
                            nRetVal = netCount;
                        }
                    }
                    else
                    {
                        nRetVal = 1;
                    }

                    break;
                case 2:
                case 3:
                    // S2 and D1 always occupy one operand each. Index 0 and unknown indexes occupy
                    // none.
                    nRetVal = 1;
                    break;
                case 0:
                default:
                    break;
            }

            return nRetVal;
        }

        /// <summary>
        /// This function creates and returns a Cross Reference Information object containing the list of
        /// cross reference information contained in the rung elemnt.
        /// </summary>
        /// <param name="symbolTable">Symbol Table Refernece</param>
        /// <returns>Cross Reference Information</returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The list is rebuilt on every call, so entries from an earlier pass are never kept.
            this.crossReferenceInfo.Clear();

            string firstAllocationNumber = string.Empty;
            string secondAllocationNumber = string.Empty;
            string firstTagName = string.Empty;
            string secondTagName = string.Empty;

            // An operand counts only when the symbol table resolves its allocation number.
            // Otherwise its allocation and tag stay empty, and the range branch below is not
            // taken.
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(1).AllocationNumber);
            if (symbol != null)
            {
                firstTagName = symbol.GetTagName();
                firstAllocationNumber = this.GetOperand(1).AllocationNumber;
            }

            symbol = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(2).AllocationNumber);
            if (symbol != null)
            {
                secondTagName = symbol.GetTagName();
                secondAllocationNumber = this.GetOperand(2).AllocationNumber;
            }

            MonitorOperand operand1 = new MonitorOperand(firstAllocationNumber);
            MonitorOperand operand2 = new MonitorOperand(secondAllocationNumber);

            // For Open Net case
            if (!firstTagName.Equals(string.Empty) &&
                !secondTagName.Equals(string.Empty) &&
                !firstAllocationNumber.Equals(string.Empty) &&
                !secondAllocationNumber.Equals(string.Empty) &&
                operand1.OperandType == operand2.OperandType &&
                operand1.AllocationNumber <= operand2.AllocationNumber)
            {
                // The range is inclusive. For example, addresses 5 to 8 give 4 entries.
                int numOperands = (operand2.AllocationNumber - operand1.AllocationNumber) + 1;

                if (firstAllocationNumber.Length == 0)
                {
                    firstAllocationNumber = firstTagName;
                }

                this.ProcessOperand(1, numOperands, 1, EnumDataTypes.Word, firstAllocationNumber, symbolTable);
            }
            else
            {
                if (firstAllocationNumber.Length == 0)
                {
                    firstAllocationNumber = firstTagName;
                }

                if (secondAllocationNumber.Length == 0)
                {
                    secondAllocationNumber = secondTagName;
                }

                // When the operands are not a range, S1 and S2 are recorded separately with their
                // own occupied counts.
                this.ProcessOperand(1, this.GetNumberOfOcupiedOperands(1, symbolTable), 1, EnumDataTypes.Word, firstAllocationNumber, symbolTable);
                this.ProcessOperand(2, this.GetNumberOfOcupiedOperands(2, symbolTable), 1, EnumDataTypes.Word, secondAllocationNumber, symbolTable);
            }

            // D1 is recorded by tag name, or by its allocation number when the tag is empty. If D1
            // has no symbol at all, the name left over from S2 is used.
            symbol = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(3).AllocationNumber);
            if (symbol != null)
            {
                secondTagName = symbol.GetTagName();
                if (string.IsNullOrEmpty(secondTagName))
                {
                    secondTagName = this.GetOperand(3).AllocationNumber;
                }
            }

            // D1's data type comes from GetDataTypeOfEachOperand, so it follows the "ADD" rule
            // above.
            this.ProcessOperand(3, this.GetNumberOfOcupiedOperands(3, symbolTable), 1, this.GetDataTypeOfEachOperand(3), secondTagName, symbolTable);

            return this.crossReferenceInfo;
        }

        /// <summary>
        /// Gets the Repeate count of a specified operand in a rung element
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    int returnCount = 1;
                    // Operands without the repeat flag count once.
                    if (this.GetOperand(operandIndex).RepeatFlag)
                    {
                        // A repeat value that fails to parse gives a count of 0, because TryParse
                        // sets its output to 0 on failure.
                        int.TryParse(this.GetOperand(4).AllocationNumber, out returnCount);
                    }

                    return returnCount;
                case 0:
                case 4:
                default:
                    // Index 0, the REP slot and unknown indexes have no repeat count.
                    return 0;
            }
        }

        /// <summary>
        /// Overridable, Returns True(By Default) to permit the operand to be edited without requiring the loading of the edit dialog box.
        /// </summary>
        /// <param name="operandIndex">Zero based</param>
        /// <returns>
        /// True if the operand can be changed, preferably by a textbox, if user double clicks the operand.
        /// False if a dialog box popup is required.
        /// </returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            if (operandIndex == 0)
            {
                // Operand 0 is never edited in place. Only S1, S2 and D1 can be edited without the
                // dialog.
                return false;
            }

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
    }

    /// <summary>
    /// Summary description for ANDWord.
    /// </summary>
    [Serializable]
    public class ANDWord : AdvancedInstruction
    {
        /// <summary>
        /// This class implements the AND WORD Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public ANDWord(Point startPosition)
            : base(startPosition)
        {
            // The word logic instructions use five slots: index 0, then S1, S2, D1 and REP at
            // index 4. GetRepeatCount relies on REP being the last slot.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.Word;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1066;

            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the for a specified operand
        /// </summary>
        /// <param name="operandIndex">A one based index of the operand</param>
        /// <returns>The operand display prompt</returns>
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

                case 4:
                    return "REP";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns True or false depending on whether the opertand is a repeat flag or not
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool HasRepeatFlag(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    // Only the three data operands can be repeated. REP itself cannot.
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Appends the Mnemonic for AND WORD
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first line carries the symbol and type suffix with no operand.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            // Each operand line ends with 'R' when it repeats and '-' when it does not.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));
            // The REP value is emitted only when at least one operand repeats, so the mnemonic
            // length depends on the flags.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
            {
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));
            }

            return true;
        }

        /// <summary>
        /// This function returns the Operand Monitor Type based on the allocation number
        /// </summary>
        /// <param name="allocationNumber">The Allocation Number</param>
        /// <returns>The corresponding DataMonitorInfoType</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber == null)
            {
                return (int)MonitorTypes.UnknownUnit;
            }

            if (allocationNumber.Length > 0)
            {
                // Timer and counter operands follow the instruction data type. Sources are shown
                // in decimal and D1 in hex. INT and SINT use single width; UINT and UDINT use
                // double width.
                if (char.ToUpper(allocationNumber[0]) == 'T' || char.ToUpper(allocationNumber[0]) == 'C')
                {
                    if (operandIndex > 0 && operandIndex < 3)
                    {
                        switch (this.GetDataType())
                        {
                            case EnumDataTypes.Word:
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.USDec2Byte;
                            case EnumDataTypes.Double:
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.USDec4Byte;
                            default:
                                return (int)MonitorTypes.UnknownUnit;
                        }
                    }
                    else if (operandIndex == 3)
                    {
                        switch (this.GetDataType())
                        {
                            case EnumDataTypes.Word:
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.USHex2Byte;
                            case EnumDataTypes.Double:
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.USHex4Byte;
                            default:
                                return (int)MonitorTypes.UnknownUnit;
                        }
                    }
                }
            }

            // All other S1, S2 and D1 operands are shown as unsigned hex, double width for UINT.
            // Any other type, such as SINT, gets no format here.
            if (operandIndex > 0 && operandIndex < 4)
            {
                switch (this.GetDataType())
                {
                    case EnumDataTypes.Word:
                        return (int)MonitorTypes.USHex2Byte;
                    case EnumDataTypes.Double:
                        return (int)MonitorTypes.USHex4Byte;
                    default:
                        return (int)MonitorTypes.UnknownUnit;
                }
            }

            return (int)MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// Gets the Data type of a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    // S1, S2 and D1 share the instruction's own data type. Operand 0 and REP
                    // report DT_INV.
                    return this.dataType;
                case 4:
                    break;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Gets the Repeate count of a specified operand in a rung element
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // The count is parsed as a short from the last operand, which is REP. A value that is
            // non-numeric or out of the short range yields 0.
            short returnCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                short.TryParse(this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber, out returnCount);
            }

            return returnCount;
        }

        /// <summary>
        /// Overridable, Returns True(By Default) to permit the operand to be edited without requiring the loading of the edit dialog box.
        /// </summary>
        /// <param name="operandIndex">Zero based</param>
        /// <returns>
        /// True if the operand can be changed, preferably by a textbox, if user double clicks the operand.
        /// False if a dialog box popup is required.
        /// </returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            if (operandIndex == 0)
            {
                return false;
            }

            // Only S1, S2 and D1 open for in-place editing.
            if (operandIndex > 0 && operandIndex < 4)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Summary description for Negate.
    /// </summary>
    [Serializable]
    public class Negate : AdvancedInstruction
    {
        /// <summary>
        /// This class implements the Negate Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public Negate(Point startPosition)
            : base(startPosition)
        {
            // Negate has a single S/D operand at index 1. It is both source and destination.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.Word;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1107;

            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the for a specified operand
        /// </summary>
        /// <param name="operandIndex">Operand no.</param>
        /// <returns>The operand display prompt</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S/D";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Appends the Mnemonic for Negate
        /// </summary>
        /// <param name="mnemonicList">A parellel array holding the mnemonics and their their char positions</param>
        /// <param name="LODInstruction"></param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            // The one operand line is marked 'R' or '-' by its repeat flag.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            return true;
        }

        /// <summary>
        /// This function returns the Operand Monitor Type based on the allocation number
        /// </summary>
        /// <param name="allocationNumber">The Allocation Number</param>
        /// <returns>The corresponding DataMonitorInfoType</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return (int)MonitorTypes.UnknownUnit;
                case 1:
                    // The hex format follows the data type. SINT and UDINT are shown signed, INT
                    // and UINT unsigned, and UINT and UDINT are double width.
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Integer:
                            return (int)MonitorTypes.USHex2Byte;
                        case EnumDataTypes.Double:
                            return (int)MonitorTypes.USHex4Byte;
                        case EnumDataTypes.Word:
                            return (int)MonitorTypes.USHex2Byte;
                        case EnumDataTypes.Long:
                            return (int)MonitorTypes.USHex4Byte;
                        default:
                            return (int)MonitorTypes.UnknownUnit;
                    }
            }

            return (int)MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// Gets the number of ocupied operands for a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable">Symbol Table Reference</param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                    // S/D always occupies exactly one operand.
                    return 1;
                case 0:
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Summary description for ORWord.
    /// </summary>
    [Serializable]
    public class ORWord : ANDWord
    {
        /// <summary>
        /// This class implements the OR WORD Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public ORWord(Point startPosition)
            : base(startPosition)
        {
            // ORWord rebuilds the same five-slot layout as the base after the base constructor
            // runs. coilType is then replaced, and the mnemonic info is fetched again so it
            // matches the new coil type.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.Word;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1067;

            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the Data type of a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    return this.dataType;
                case 4:
                    break;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Gets the Repeate count of a specified operand in a rung element
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            int returnCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                // The count comes from REP, the last slot.
                string value = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;

                // here GetRepeatCount() function is not using MonitorOperand to get matching allocation number because,
                // in INT type operands K value will be used to monitor but operands
                // are not actually contains any K parameter in instruction structure.
                if (GlobalFunctions.IsNumericValue(value))
                {
                    int.TryParse(value, out returnCount);
                }
            }

            return returnCount;
        }
    }

    /// <summary>
    /// Summary description for XORWord.
    /// </summary>
    [Serializable]
    public class XORWord : ANDWord
    {
        /// <summary>
        /// This class implements the XOR WORD Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public XORWord(Point startPosition)
            : base(startPosition)
        {
            // XORWord repeats the ORWord setup with its own coil type. Mnemonic info is fetched
            // again after the change.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.Word;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1068;

            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the Data type of a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    return this.dataType;
                case 4:
                    break;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Gets the Repeate count of a specified operand in a rung element
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            int returnCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                // The count comes from REP, the last slot.
                string value = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;

                // here GetRepeatCount() function is not using MonitorOperand to get matching allocation number because,
                // in INT type operands K value will be used to monitor but operands
                // are not actually contains any K parameter in instruction structure.
                if (GlobalFunctions.IsNumericValue(value))
                {
                    int.TryParse(value, out returnCount);
                }
            }

            return returnCount;
        }
    }

    /// <summary>
    /// Summary description for DI.
    /// </summary>
    [Serializable]
    public class DI : EI
    {
        /// <summary>
        /// This class implements DisableInterrupt the Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public DI(Point startPosition)
            : base(startPosition)
        {
            // DI inherits EI's operands and cross-reference logic. Only the coil type differs, so
            // the mnemonic info must be fetched again after it is set.
            this.coilType = 1284;

            this.RetrieveMnemonicSymbolNameInfo();
        }
    }

    /// <summary>
    /// Summary description for EI.
    /// </summary>
    [Serializable]
    public class EI : AdvancedInstruction
    {
        /// <summary>
        /// Interrupt input type timer 
        /// </summary>
        private int timerInterruptRelay = 16;

        /// <summary>
        /// This class implements EI the Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public EI(Point startPosition)
            : base(startPosition)
        {
            // EI has index 0 plus one S1 operand. S1 holds the interrupt selection as a decimal
            // bit mask.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.coilType = 1283;
            this.dataType = EnumDataTypes.NoDataType;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);

            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Gets the for a specified operand
        /// </summary>
        /// <param name="a_ithOperand">Operand no.</param>
        /// <returns>The operand display prompt</returns>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            switch (a_ithOperand)
            {
                case 1:
                    return "S1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This function returns the Operand Monitor Type based on the allocation number
        /// </summary>
        /// <param name="allocationNumber">The Allocation Number</param>
        /// <returns>The corresponding DataMonitorInfoType</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            return (int)MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// Appends the Mnemonic for EI
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol()));
            // The mask is emitted as S1's raw allocation number.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Gets the Data type of a specified operand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Index -1 marks the implicit relay entries added in ProcessRungElement. Those are
            // bits.
            if (operandIndex == -1)
            {
                return EnumDataTypes.Bit;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// This function creates and returns a Cross Reference Information object containing the list of
        /// cross reference information contained in the rung elemnt.
        /// </summary>
        /// <param name="iSymbolTable">Symbol Table Refernece</param>
        /// <returns>Cross Reference Information</returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable iSymbolTable)
        {
            // The base pass runs first, but its entries are cleared below, so only the implicit
            // relay entries remain.
            base.ProcessRungElement(iSymbolTable);

            MonitorOperand monOperandI;
            MonitorOperand monOperandM;
            MonitorOperand monOperand1_I;
            MonitorOperand monOperand1_M;
            MonitorOperand monOperandI_Main;
            MonitorOperand monOperandM_Main;
            MonitorOperand MonOperandM_Pulse;

            // For FT1A high speed counters, because allocation is different.
            monOperandI = new MonitorOperand("I0002");  // P8140
            monOperandM = new MonitorOperand("M8140");  // Only FT1A CHS

            monOperand1_I = new MonitorOperand("I0000");  // P8070
            monOperand1_M = new MonitorOperand("M8070");

            monOperandI_Main = new MonitorOperand("I0002");  // P8071
            monOperandM_Main = new MonitorOperand("M8071");

            MonOperandM_Pulse = new MonitorOperand("M8144");

            this.crossReferenceInfo.Clear();

            // 1) Read dec value. Convert to Binary.
            int strOperandEIDecVal = 0;
            // A mask that does not parse becomes 0, and then no relay entries are added.
            int.TryParse(this.GetOperand(1).AllocationNumber, out strOperandEIDecVal);

            int interruptInputPulseNumber = 5;
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
            {
                interruptInputPulseNumber = 7;
            }

            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
            {
                int[] pulseBitPattens = new int[] { 1, 2, 4, 8, 16, 32, 64, 127 };

                // The FT1A controller walks seven positions, but bit 4 is skipped here. Bit 4 maps
                // to M8144 below instead of an input and relay pair.
                for (int iLoop = 0; iLoop < interruptInputPulseNumber; iLoop++)
                {
                    if (iLoop == 4)
                    {
                        // The continue also skips both increments, so the relay after M8073 is
                        // M8074, serving position 5. For example, positions 0 to 3 map to M8070 to
                        // M8073, and positions 5 and 6 map to M8074 and M8075.
                        continue;
                    }

                    if ((strOperandEIDecVal & pulseBitPattens[iLoop]) != 0)
                    {
                        this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperand1_I.OperandString, iSymbolTable);
                        this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperand1_M.OperandString, iSymbolTable);
                    }

                    // After positions 0 and 2 the input address advances by two. Every other
                    // position advances it by one.
                    if (iLoop == 0 || iLoop == 2)
                    {
                        // Skip 10 to 17
                        monOperand1_I.IncrementOperand(2);
                    }
                    else
                    {
                        monOperand1_I.IncrementOperand(1);
                    }

                    monOperand1_M.IncrementOperand(1);
                }
                // Bit 4 selects the timer interrupt, which has no input, so only M8144 is
                // recorded.
                if (((strOperandEIDecVal >> 4) & 1) != 0)
                {
                    this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, MonOperandM_Pulse.OperandString, iSymbolTable);
                }
            }
            else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                int[] pulseBitPattens = new int[] { 2, 4, 8, 16, 32, 62 };

                // The display model walks five positions, starting from I0002 and M8071.
                for (int iLoop = 0; iLoop < interruptInputPulseNumber; iLoop++)
                {
                    if (iLoop == 3)
                    {
                        // Position 3 tests bit 4 against the timer value. It records M8144 only
                        // and does not advance the input or relay address.
                        if ((strOperandEIDecVal & pulseBitPattens[iLoop]) == this.timerInterruptRelay)
                        {
                            this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, MonOperandM_Pulse.OperandString, iSymbolTable);
                        }
                    }
                    else
                    {
                        if ((strOperandEIDecVal & pulseBitPattens[iLoop]) != 0)
                        {
                            this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperandI_Main.OperandString, iSymbolTable);
                            this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperandM_Main.OperandString, iSymbolTable);
                        }

                        // The addresses advance whether or not the bit is set, so each relay stays
                        // aligned with its bit position.
                        monOperandI_Main.IncrementOperand(1);
                        monOperandM_Main.IncrementOperand(1);
                    }
                }
            }
            else
            {
                // Other models shift the mask right one bit per position, starting from I0002 and
                // M8140.
                for (int iLoop = 0; iLoop < interruptInputPulseNumber; iLoop++)
                {
                    if ((strOperandEIDecVal & 1) == 1)
                    {
                        // Position 4 is the timer interrupt, so it records the relay but no input.
                        if (iLoop != 4)
                        {
                            // Not Interrupt input type timer
                            this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperandI.OperandString, iSymbolTable);
                        }

                        this.ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, monOperandM.OperandString, iSymbolTable);
                    }

                    strOperandEIDecVal >>= 1;
                    // Both addresses advance on every position, set or not, so position n maps to
                    // the nth address after the start.
                    monOperandI.IncrementOperand(1);
                    monOperandM.IncrementOperand(1);
                }
            }

            return this.crossReferenceInfo;
        }

        /// <summary>
        /// Returns true or false if the operand can be double clicked and edited.
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int nthOperand)
        {
            return false;
        }

        /// <summary>
        /// Returns true or false if the operand can be edited.
        /// </summary>
        /// <param name="operandIndex">Zero based index of the operand.</param>
        /// <returns></returns>
        public override bool IsOperandEditable(int operandIndex)
        {
            return false;
        }
    }

    /// <summary>
    /// Summary description for HighSpeedCounterRefresh.
    /// </summary>
    [Serializable]
    public class HighSpeedCounterRefresh : AdvancedInstruction
    {
        /// <summary>
        /// The single operand at index 0 holds the high speed counter channel number.
        /// </summary>
        public HighSpeedCounterRefresh(Point startPosition)
            : base(startPosition)
        {
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.NoDataType;

            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            this.coilType = 1309;

            this.RetrieveMnemonicSymbolNameInfo();
        }

        public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
        {
            // The channel operand is always UINT.
            return EnumOperandFieldType.UINT;
        }

        /// <summary>
        /// Appends the Mnemonic for HighSpeedCounterRefresh
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The mnemonic carries the channel number on the same line as the symbol.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // Index -1 is the INT register used for one controller family and -2 the UINT
                // register for the other. Both are implicit entries.
                case -1:
                    return EnumDataTypes.Word;
                case -2:
                    return EnumDataTypes.Double;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            // The register prefix comes from the resource manager, so the character follows the
            // current language resources.
            string tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8060";
            int channelNumber = 0;
            // A channel that does not parse becomes 0.
            int.TryParse(this.GetOperand(0).AllocationNumber, out channelNumber);

            MonitorOperand monOperandHSCChannelRegister = new MonitorOperand(tempMonOp);
            EnumDataTypes monOperandDataType;
            int index = 0;

            if (GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType))
            {
                monOperandDataType = EnumDataTypes.Word;
                // This value is overwritten two lines below. The register actually recorded is
                // D8060 advanced by two per channel above 1. For example, channel 1 gives D8060
                // and channel 3 gives D8064.
                tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8045";

                monOperandHSCChannelRegister.IncrementOperand((uint)((channelNumber - 1) * 2));
                tempMonOp = monOperandHSCChannelRegister.OperandString;
            }
            else if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
            {
                monOperandDataType = EnumDataTypes.Double;
                // This model has fixed registers for channels 1 to 4. Any other channel returns
                // the empty list.
                switch (channelNumber)
                {
                    case 1:
                        tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8210";
                        break;
                    case 2:
                        tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8218";
                        break;
                    case 3:
                        tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8222";
                        break;
                    case 4:
                        tempMonOp = resourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8226";
                        break;
                    default:
                        return this.crossReferenceInfo;
                }
            }
            else
            {
                // Controllers of other types record no cross reference for this instruction.
                return this.crossReferenceInfo;
            }

            // Exactly one implicit register entry is added, at index 0, with the type chosen
            // above.
            this.ProcessOperand(index, 1, 1, monOperandDataType, tempMonOp, symbolTable);
            return this.crossReferenceInfo;
        }

        /// <summary>
        /// Overridable, Returns True(By Default) to permit the operand to be edited without requiring the loading of the edit dialog box.
        /// </summary>
        /// <param name="operandIndex">Zero based</param>
        /// <returns>
        /// True if the operand can be changed, preferably by a textbox, if user double clicks the operand.
        /// False if a dialog box popup is required.
        /// </returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            return false;
        }

        /// <summary>
        /// Returns true or false depending on whether the opertand can be editable or not
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool IsOperandEditable(int operandIndex)
        {
            return false;
        }
    }

    /// <summary>
    /// Summary description for DisableInterrupt.
    /// </summary>
    [Serializable]
    public class DisableInterrupt : AdvancedInstruction
    {
        /// <summary>
        /// This class implements DI the Advanced Instruction
        /// </summary>
        /// <param name="startPosition">localtion of the instruction in the rung</param>
        public DisableInterrupt(Point startPosition)
            : base(startPosition)
        {
            // This sets only the coil type and keeps whatever operand list AdvancedInstruction
            // provides. The mnemonic info is fetched after the coil type is set.
            this.coilType = 1284;

            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
