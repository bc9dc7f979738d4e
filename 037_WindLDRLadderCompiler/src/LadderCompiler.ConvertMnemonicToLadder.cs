/*
 * Converts the mnemonic (instruction list) form of every program in a ladder into drawn rungs,
 * then fills in each rung's start address and rung comment. For each program,
 * CreateParseTreeFromMnemonicList builds a stack of parse trees. MnemonicToLadder then turns that
 * stack into rungs one at a time, and each rung is sized, cleaned up and inserted at the front of
 * the program. A second pass converts timer and counter operands on most PLC types, and a third
 * derives each rung's lowest mnemonic address and uses it to fetch comments. GetNewOperand and
 * GetSpecialCoilTypeCode are helpers that rely on the ladder and symbol table stored here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;

namespace WindLDR.LadderCompiler
{
    #region ILadderCompiler Members
    public partial class LadderCompiler : WindLDR.CommonInterfaces.LadderCompiler.ILadderCompiler
    {
        /// <summary>
        /// Returns false only when ladder is null, and true in every other case. It stores ladder
        /// and table in fields before any work, because GetNewOperand reads this.symbolTable.
        /// </summary>
        public bool ConvertMnemonicToLadder(ILadder ladder, ISymbolTable table)
        {
            if (ladder == null)
            {
                return false;
            }
            this.ladderProgram = ladder;
            this.symbolTable = table;

            // Each program is processed on its own; nothing but the shared symbol table and the
            // ladder's comment array carries over between programs.
            foreach (IProgram programToProcess in this.ladderProgram.AllPrograms)
            {
                IMnemonicList mnemonicList = programToProcess.MnemonicList;
                if (mnemonicList != null)
                {
                    // Counts the rungs built for this program, starting at 0. It also serves as
                    // the start value passed to the parse tree builder.
                    int mnemonicAddress = 0;
                    Stack<ParseTree> mnemonicList_ParseTreeStack = this.CreateParseTreeFromMnemonicList(mnemonicList, mnemonicAddress, ladder);
                    mnemonicList = null;
                    // With no parse tree, an empty rung 0 is added only if the program has no
                    // rungs, so any existing rungs are left alone.
                    if (mnemonicList_ParseTreeStack == null)
                    {
                        if (programToProcess.GetRungCount() == 0)
                        {
                            IRung rung = new Rung(0);
                            programToProcess.AddNewRung(rung);
                        }
                    }
                    else
                    {
                        // Rung 0 is removed before the loop, so the program ends up holding only
                        // the rungs converted below, plus any beyond index 0.
                        programToProcess.DeleteRung(0);
                        // This is a do-while, so at least one rung is built. The loop ends only
                        // when the stack is empty, so MnemonicToLadder must take entries off it,
                        // or this never exits.
                        do
                        {
                            // Both the rung number and StartAddress come from the running rung
                            // counter. StartAdressByte is set separately in the last pass.
                            IRung rungToProcess = new Rung(mnemonicAddress);
                            rungToProcess.StartAddress = mnemonicAddress;
                            // Power rails are removed before the converted elements are copied in.
                            rungToProcess.DeletePowerRails();
                            IRung convertedRung = this.MnemonicToLadder(rungToProcess, mnemonicList_ParseTreeStack);

                            // The elements are copied into rungToProcess rather than using
                            // convertedRung directly, so the rung keeps the number and start
                            // address set above.
                            int convertedRungElementCount = convertedRung.GetRungElementCount();
                            for (int i = 0; i < convertedRungElementCount; ++i)
                            {
                                rungToProcess.RungElementList.Add(convertedRung.GetRungElement(i));
                            }

                            // The grid is fitted to the content: height becomes the line count and
                            // width the column count.
                            Size rungSize = rungToProcess.GetRungSize();
                            rungToProcess.SetLadderLines(rungSize.Height);
                            rungToProcess.SetLadderColumns(rungSize.Width);

                            // CleanupRung returning true means the rung changed. Its size is then
                            // measured again and its elements relocated to the new grid.
                            if (rungToProcess.CleanupRung() == true)
                            {
                                rungSize = rungToProcess.GetRungSize();
                                rungToProcess.SetLadderLines(rungSize.Height);
                                rungToProcess.SetLadderColumns(rungSize.Width);
                                rungToProcess.RelocateElements();
                            }
                            // Each new rung goes in at index 0, and pixel start positions are
                            // recomputed after every insert so they follow the current order.
                            programToProcess.AddNewRungAt(0, rungToProcess);
                            programToProcess.RecalculateRungStartPixels();
                            mnemonicAddress++;
                        } while (mnemonicList_ParseTreeStack.Count > 0);
                    }
                }
                else
                {
                    // A program with no mnemonic list gets one empty rung appended.
                    IRung rung = new Rung(0);
                    programToProcess.AddNewRung(rung);
                }

                //Convert the timer counters within the Ladder.
                if (!this.ladderProgram.GetPlc().IsFc5aBook() && !this.ladderProgram.GetPlc().IsFT1A())
                {
                    // Starts at -1 and is passed by ref across every element of every rung, so
                    // ConvertTimerCounterOperands can carry a rung index from one call to the
                    // next.
                    int timerCounterRungIndex = -1;
                    for (int j = 0; j < programToProcess.GetRungCount(); ++j)
                    {
                        IRung rungToProcess = programToProcess.GetRung(j);
                        for (int i = 0; i < rungToProcess.GetRungElementCount(); ++i)
                        {
                            IRungElement element = rungToProcess.GetRungElement(i);
                            // Each element is passed with its rung index j and the shared symbol
                            // table.
                            programToProcess.ConvertTimerCounterOperands(string.Empty, -1, element, this.symbolTable, j, ref timerCounterRungIndex);
                        }
                    }
                }

                // This final pass sets each rung's start byte and its comment.
                int rungCount = programToProcess.GetRungCount();
                for (int i = 0; i < rungCount; ++i)
                {
                    // For a program whose ID is -1 the last rung is skipped. With 5 rungs, the
                    // loop stops at i == 4.
                    if ((programToProcess.ID == -1) && (i == rungCount - 1))
                    {
                        break;
                    }

                    IRung tempRung = programToProcess.GetRung(i);
                    // The start is the smallest non-negative element address, and negative
                    // addresses are ignored. For element addresses -1, 12 and 7, the result is 7.
                    // With no non-negative address, it stays 65535.
                    int rungStartIndex = 65535;
                    int rungElementCount = tempRung.GetRungElementCount();
                    for (int j = 0; j < rungElementCount; ++j)
                    {
                        int mnemonicAddress = tempRung.GetRungElement(j).MnemonicAddress;

                        if (mnemonicAddress >= 0 && rungStartIndex > mnemonicAddress)
                        {
                            rungStartIndex = mnemonicAddress;
                        }
                    }
                    tempRung.StartAdressByte = rungStartIndex;

                    // When the ladder holds no rung comments, RungComment and NoOfCommentLines are
                    // left unchanged.
                    if (this.ladderProgram.RungCommentsCount > 0)
                    {
                        // The comment is looked up by the rung's start address. The 65535 fallback
                        // stays 65535 after the cast to uint.
                        tempRung.RungComment = this.ladderProgram.GetRungComment((uint)rungStartIndex);

                        // For a program other than the ladder itself (compared by ID), the comment
                        // is moved: it is added to the program and deleted from the ladder's
                        // array. A later lookup of that address on the ladder will not find it.
                        if (ladder.ID != programToProcess.ID)
                        {
                            programToProcess.AddRungComment((uint)rungStartIndex, tempRung.RungComment);
                            ladder.DeleteCommentFromRungCommentArray((uint)rungStartIndex);
                        }

                        // Counts one line for a non-empty comment plus one per '\n'. For "a\nb\n"
                        // the count is 3, since a trailing newline also counts.
                        int lineCount = 0;
                        if (!String.IsNullOrEmpty(tempRung.RungComment))
                        {
                            // Comment exists, so there's at least one line.
                            lineCount = 1;

                            // ... and then add the number of "lines" created
                            // by the comment containing 'new line' characters.
                            string s = tempRung.RungComment;
                            foreach (char c in s)
                            {
                                if (c == '\n') lineCount++;
                            }
                        }
                        // Set to 0 when the comment is null or empty.
                        tempRung.NoOfCommentLines = lineCount;
                    }
                }
            }

            // Returned even when some programs had no mnemonics and received only an empty rung.
            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the operand for a mnemonic. For an operand found in the symbol table, the type
        /// comes from a keyword switch or the symbol's stored type, and is written back to that
        /// symbol. If the mnemonic's OperandSettingDataType is not UD, an OperandSetting carrying
        /// that data type is returned; otherwise a plain OperandStruct. An unknown non-empty
        /// operand becomes a new symbol that is classified and added to the table. A null or empty
        /// operand gives a default OperandStruct and leaves the table untouched. Only
        /// operandFieldType[0] is read, and only for unknown operands.
        /// </summary>
        private WindLDR.Globals.Structures.OperandStruct GetNewOperand(IMnemonic mnemonic,
            params WindLDR.Globals.Enums.EnumOperandFieldType[] operandFieldType)
        {
            ISymbol symbol = this.symbolTable.Find(mnemonic.Operand);
            // Repeat character 'R' or 'r', in either case, marks the operand as indirect.
            bool isIndirect = (mnemonic.RepeatChar == 'R' || mnemonic.RepeatChar == 'r') ? true : false;
            WindLDR.Globals.Structures.OperandStruct operand = null;
            if (symbol != null)
            {
                WindLDR.Globals.Enums.EnumOperandFieldType symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.US;
                // Keyword operands override the symbol's stored type. Matching is exact and
                // case-sensitive, so "and" falls to the default branch.
                switch (mnemonic.Operand)
                {
                    case "AND":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.AND;
                        break;
                    case "OR":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.OR;
                        break;
                    case "READ":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.WordRead;
                        break;
                    case "WRITE":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.WordWrite;
                        break;
                    case "XOR":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.Xor;
                        break;
                    case "ADD":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.Add;
                        break;
                    case "BCD":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.BCD;
                        break;
                    case "BIN":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.Bin;
                        break;
                    case "LEVEL":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.Level;
                        break;
                    case "SOT":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.SOT;
                        break;
                    case "J2A1":
                    case "K2C1":
                    case "J8C1":
                    case "K1A1":
                    case "K4A1":
                    case "J4CN1":
                    case "J8AT1":
                    case "L03A1":
                    case "0 - 4095":
                    case "0 - 50000":
                    case "L03AP1":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.PRESET;
                        break;
                    case "":
                        symbolType = WindLDR.Globals.Enums.EnumOperandFieldType.EmptyField;
                        break;
                    default:
                        // Any other operand keeps the type already stored on the symbol.
                        symbolType = symbol.GetSymbolType();
                        break;
                }

                // This cast requires the mnemonic to be a Mnemonic instance; any other IMnemonic
                // throws InvalidCastException here.
                if (((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType != WindLDR.Globals.Enums.EnumOperandSettingDataType.UD)
                {
                    switch (((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType)
                    {
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.UD:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.UD;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.BOOL:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.BOOL;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.DF:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.DF;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.BCD:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.BCD;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.BIN:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.BIN;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.FLOAT:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.FLOAT;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.TIME:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.TIME;
                            break;
                        case WindLDR.Globals.Enums.EnumOperandSettingDataType.NA:
                            ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType = WindLDR.Globals.Enums.EnumOperandSettingDataType.NA;
                            break;
                    }
                    // Finding a symbol also updates its stored type, so the table reflects the
                    // type chosen by the switch.
                    symbol.SetSymbolType(symbolType);
                    // OperandSetting is returned through the OperandStruct return type, together
                    // with the mnemonic's data type and the operand converted by
                    // ConvertToLanguageSpecificAllocationNumber.
                    return new WindLDR.Globals.Structures.OperandSetting(symbolType, isIndirect,
                        WindLDR.Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(mnemonic.Operand),
                        ((WindLDR.DataClasses.Mnemonic)mnemonic).OperandSettingDataType);
                }
                else
                {
                    symbol.SetSymbolType(symbolType);
                    operand = new WindLDR.Globals.Structures.OperandStruct(symbolType, isIndirect,
                        WindLDR.Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(mnemonic.Operand));
                    return operand;
                }
            }
            else
            {
                // The operand is not in the table.
                if (!String.IsNullOrEmpty(mnemonic.Operand))
                {
                    string operandString = mnemonic.Operand;
                    ISymbol operandSymbol = new WindLDR.TagManager.Symbol(operandString, string.Empty, operandString, true);
                    // Checks run in order: numeric or hex becomes DF, a valid allocation number
                    // becomes SD, then the caller's SDC hint, then keywords. For example, "100"
                    // becomes DF even when the caller passes SDC.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsNumericValue(operandString) ||
                        WindLDR.Globals.Functions.GlobalFunctions.IsWindLDRHexString(operandString))
                    {
                        operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.DF);
                    }
                    else if (WindLDR.Globals.Functions.GlobalFunctions.IsValidAllocationNumber(operandString))
                    {
                        operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.SD);
                    }
                    else if (operandFieldType != null && operandFieldType.Length > 0 &&
                        operandFieldType[0] == WindLDR.Globals.Enums.EnumOperandFieldType.SDC)
                    {
                        operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.SDC);
                    }
                    else
                    {
                        // Uses the same keyword table as the known-symbol branch; any other string
                        // becomes SYM.
                        switch (operandString)
                        {
                            case "AND":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.AND);
                                break;
                            case "OR":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.OR);
                                break;
                            case "READ":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.WordRead);
                                break;
                            case "WRITE":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.WordWrite);
                                break;
                            case "XOR":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.Xor);
                                break;
                            case "ADD":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.Add);
                                break;
                            case "BCD":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.BCD);
                                break;
                            case "BIN":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.Bin);
                                break;
                            case "LEVEL":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.Level);
                                break;
                            case "SOT":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.SOT);
                                break;
                            case "J2A1":
                            case "K2C1":
                            case "J8C1":
                            case "K1A1":
                            case "K4A1":
                            case "J4CN1":
                            case "J8AT1":
                            case "L03A1":
                            case "0 - 4095":
                            case "0 - 50000":
                            case "L03AP1":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.PRESET);
                                break;
                            case "":
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.EmptyField);
                                break;
                            default:
                                operandSymbol.SetSymbolType(WindLDR.Globals.Enums.EnumOperandFieldType.SYM);
                                break;
                        }
                    }
                    // Adding the symbol means a later call with the same operand takes the
                    // known-symbol branch.
                    this.symbolTable.Add(operandSymbol);
                    operand = new WindLDR.Globals.Structures.OperandStruct(operandSymbol.GetSymbolType(), isIndirect,
                        WindLDR.Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandString));
                }
                else
                {
                    // A null or empty operand yields a default operand and adds nothing to the
                    // table.
                    operand = new WindLDR.Globals.Structures.OperandStruct();
                }
            }
            return operand;
        }

        /// <summary>
        /// Maps a command name to a fixed integer code with an exact, case-sensitive match. Any
        /// name not listed returns 1000.
        /// </summary>
        private int GetSpecialCoilTypeCode(string command)
        {
            switch (command)
            {
                case "BPS":
                    return 1046;
                case "BRD":
                    return 1047;
                case "BPP":
                    return 1048;
                case "ANDLOD":
                    return 1044;
                case "ORLOD":
                    return 1045;
                case "OR":
                    return 1042;
                case "ORN":
                    return 1043;
                case "AND":
                    return 1040;
                case "ANDN":
                    return 1041;
                case "TEMPERATURE_MODULE":
                    return 1357;
                default:
                    return 1000;
            }
        }
        #endregion
    }
}
