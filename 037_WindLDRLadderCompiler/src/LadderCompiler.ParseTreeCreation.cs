/*
 * Turns the mnemonic list of one rung into a stack of parse trees. Each non-blank mnemonic is
 * matched to a coil-type code. Instruction mnemonics become rung elements whose operands are read
 * from the blank mnemonics that follow, and the loop index then jumps past those operand lines. A
 * second switch on the same code decides how the element enters parseTreeStack: as a plain leaf,
 * joined to the top tree in an AND or OR node, or pushed on its own with its joining operation
 * saved on outputInstructionStack. Indication markers bracket branches; the branch-closing codes
 * pop pending operations to build nodes, and CleanParseTreeStack runs on both stacks at block
 * boundaries and after the loop. Any operation still pending at the end, or an empty stack, makes
 * the result null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Returns the trees left on the stack once every mnemonic is consumed, or null when
        /// operations are left pending or nothing was built. rungIndex is stamped on every
        /// ParseTree created here, and ladder is only handed on to ProcessMSG and ProcessPID.
        /// </summary>
        public Stack<ParseTree> CreateParseTreeFromMnemonicList(IMnemonicList mnemonicList, int rungIndex, ILadder ladder)
        {
            // Holds the AND or OR that still has to join a tree pushed on its own. Entries are
            // pushed whenever two trees are left side by side, and codes 1047/1048 pop one per
            // join. Any entry left at the end makes the method return null.
            Stack<EnumOperation> outputInstructionStack = new Stack<EnumOperation>();
            // Holds leaves, combined subtrees and the ORINDICATION, ANDINDICATION and INDICATION
            // marker trees that show where a branch began.
            Stack<ParseTree> parseTreeStack = new Stack<ParseTree>();
            // mnemonicIndex lives outside the loop because the body and the ref helpers move it
            // forward, and its last value is passed to the final CleanParseTreeStack call.
            int mnemonicIndex, mnemonicCount = mnemonicList.GetMnemonicCount();

            Int32 coilType;
            int operandIndex;
            string mnemonicCommand;

            for (mnemonicIndex = 0; mnemonicIndex < mnemonicCount; mnemonicIndex++)
            {
                // Number of mnemonics after the current one that were consumed as operands. It is
                // reset for each mnemonic, set by the operand code or by the Process helpers
                // through ref, and added to mnemonicIndex at the bottom of the loop.
                int numExtraMnemonicsUsed = 0;
                mnemonicCommand = mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand;
                // The type suffix is stripped so that typed and untyped forms of one instruction
                // map to the same code; the raw command is read again below to recover the data
                // type.
                mnemonicCommand = RemoveDataTypeFromMnemonic(mnemonicCommand);

                
                // Blank commands are operand lines of an earlier instruction; most are jumped over
                // by the index skip, and this catches any that the operand code did not claim.
                if (mnemonicCommand == String.Empty)
                    continue;
                IRungElement element = null;
                // A code of 1000 means the element must be built from the command to learn its
                // real code, which then replaces coilType for both switches. Codes 1357 and 1040
                // to 1043 are handled in the branches below; any other code keeps element null and
                // goes straight to the structural switch.
                coilType = GetSpecialCoilTypeCode(mnemonicCommand);
                
                if (coilType == 1000)
                {
                    element = NewRungElementFromCoilType(mnemonicCommand, new Point(-1, -1), ladderProgram.GetPlc());
                    coilType = element.GetCoilType();
                    // The element records where in the list it came from, taken from the X
                    // coordinate of the mnemonic's Location.
                    element.MnemonicAddress = mnemonicList.GetMnemonic(mnemonicIndex).Location.X;
             
                    // These codes take communication data from register slot 0 of their own
                    // mnemonic before their operands are read.
                    if (coilType == 1310 || coilType == 1137 ||
                        coilType == 1078 || coilType == 1079 ||
                        coilType == 1013 || coilType == 1012)
                    {
                        element.SetCommunicationData(0, mnemonicList.GetMnemonic(mnemonicIndex).GetRegisterData(0));
                    }
                    
                    // Each case fills the element's operands and reports through
                    // numExtraMnemonicsUsed how many following mnemonics it used; the Process
                    // helpers also get mnemonicIndex by ref, so they can move it themselves.
                    switch (coilType)
                    {
                        case 1097:
                            ProcessNDATASet(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1120:
                            ProcessWKTBL(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1090:
                        case 1091:
                        case 1121:
                            ProcessTXDRXDCDISP(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1355://ETXD and ERXD are handled together
                        case 1356:
                            ProcessETXDERXD(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1134:
                            ProcessXYFS(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1050:
                            ProcessMacro(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1261:
                            ProcessCommMacro(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1290:
                            ProcessANST(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1291:
                        case 1292:
                            ProcessPWMSTAndPULSST(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1293:
                            ProcessRAMPST(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1294:
                            ProcessZRNST(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1295:
                            ProcessPIDST(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1327:
                        case 1328:
                        case 1329:
                        case 1330:
                        case 1331:
                        case 1332:
                            // Operands sit in the next two mnemonics, not in the current one. For
                            // a mnemonic at index 5 they are read from 6 and 7, and the extra
                            // count of 2 moves the next pass to 8.
                            element.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + 1)));
                            element.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + 2)));
                            numExtraMnemonicsUsed = 2;
                            break;
                        case 1334:
                        case 1335:
                        case 1336:
                        case 1337:
                        case 1338:
                        case 1339:
                        case 1340:
                        case 1341:
                        case 1342:
                        {
                            // Here the current mnemonic itself carries operand 0. Operands 1
                            // onward come from the run of blank mnemonics that follows, stopping
                            // at the first non-blank command or the end of the list.
                            element.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex)));
                            int noOfOperand = element.GetNoOfOperands();
                            int i = 0;
                            //operands follow in the consecutive blank mnemonics
                            for (i = 1; i + mnemonicIndex < mnemonicList.GetMnemonicCount(); i++)
                            {
                                if (i > 0 && !mnemonicList.GetMnemonic(mnemonicIndex + i).MnemonicCommand.Equals(string.Empty))
                                {
                                    break;
                                }
                                else
                                {
                                    element.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + i)));
                                    // A repeat character of R on an operand line sets the
                                    // element's repeat flag for that operand slot.
                                    if (i > 0 && mnemonicList.GetMnemonic(mnemonicIndex + i).RepeatChar == 'R')
                                        element.SetRepeatFlag(i, true);
                                } 
                            }
                            
                            // When the loop stops, i is one past the last operand line. With the
                            // instruction at 10, blanks at 11 and 12 and a command at 13, it stops
                            // at i = 3, so 2 extra mnemonics are skipped and the next pass starts
                            // at 13; reaching the end of the list gives the same count.
                            numExtraMnemonicsUsed = i - 1;
                        }
                            break;
                        case 1288:
                        case 1289:
                            ProcessRUNASTPA(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);

                            break;
                        case 1267:
                            ProcessWeekTimer(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;

                        case 1359:
                        case 1360:
                            ProcessLogging(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            
                            break;
                        case 1362:
                            ProcessWeeklyTimer(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            
                            break;
                        case 1361:
                            ProcessYearlyTimer(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            
                            break;
                        case 1363:
                            ProcessARAMP(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            break;
                        case 1366:
                            ProcessMSG(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element, ladder);
                            break;
                        case 1459:
                            ProcessPID(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element, ladder);
                            break;
                        default:
                            // These four codes get dedicated operand handling only when
                            // GlobalFunctions.PLCType is FT1A or FT1B; on other PLC types they
                            // fall through to the generic operand reading below.
                            if (coilType.Equals(1268) && (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1B)))
                            {
                                ProcessFT1APULS(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            }
                            else if (coilType.Equals(1269) && (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1B)))
                            {
                                ProcessFT1APWM(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            }
                            else if (coilType.Equals(1270) && (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1B)))
                            {
                                ProcessFT1ARAMP(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            }
                            else if (coilType.Equals(1287) && (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1B)))
                            {
                                ProcessFT1AZRN(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList, element);
                            }
                            else if (element.GetNoOfOperands() > 0)
                            {
                                // Starting at -1 keeps operand 0, which is read from the current
                                // mnemonic, out of the extra count. With 3 operands at index 4, a
                                // blank at 5 and a command at 6, the count goes -1, 0, 1 and then
                                // stops, so one extra mnemonic is skipped.
                                numExtraMnemonicsUsed = -1;
                                int noOfOperand = element.GetNoOfOperands();
                                int i = 0;
                                for (i = 0; i < noOfOperand; i++)
                                {
                                    //operands will be also in consecutive mnemonics..(as in register storage set)
                                    if (mnemonicIndex + i < mnemonicCount && (i <= 0 || mnemonicList.GetMnemonic(mnemonicIndex + i).MnemonicCommand.Equals(String.Empty)))
                                    {
                                        numExtraMnemonicsUsed++;
                                        // Only blank mnemonics can supply operands after the
                                        // first, so an instruction with fewer operand lines than
                                        // GetNoOfOperands leaves the rest of its slots untouched
                                        // by this loop.
                                        element.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + i)));
                                        if (i > 0 && mnemonicList.GetMnemonic(mnemonicIndex + i).RepeatChar == 'R')
                                            element.SetRepeatFlag(i, true);
                                        
                                    }
                                    else
                                    {
                                        break;
                                    }
                                } //end for
                                // Keeps the count from going negative, so the index jump below
                                // never moves backwards.
                                numExtraMnemonicsUsed=Math.Max(0, numExtraMnemonicsUsed);
                            }
                            break;
                    } //end switch
                }
                else if (coilType == 1357)
                {
                    // Code 1357 builds no element here. The helper reads the mnemonics it needs
                    // and moves the index itself, element stays null, and the structural switch
                    // has no case for it, so nothing is pushed for this mnemonic.
                    ProcessTemperatureModule(ref mnemonicIndex, ref numExtraMnemonicsUsed, mnemonicList);
                }
                else if (coilType >= 1040 && coilType <= 1043)
                {
                    // Codes 1040 to 1043 take their single operand from the current mnemonic and
                    // consume no following mnemonics.
                    element = NewRungElementFromCoilType(mnemonicCommand, new Point(-1, -1), ladderProgram.GetPlc());
                    element.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex)));
                }

                if (element != null)
                {
                    //set the data type if the mnemonic carries one
                    EnumDataTypes dataType = GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand);
                    // The type is read from the raw command, before the suffix was stripped. The
                    // cast requires any element whose mnemonic carries a type to be an
                    // AdvancedInstruction; any other element type throws InvalidCastException.
                    if(dataType != EnumDataTypes.NoDataType)
                        ((AdvancedInstruction)element).SetDataType(dataType);
                }
                
                //Other rung elements
                switch (coilType)
                {
                    // Codes in this group run CleanParseTreeStack on both stacks first, then push
                    // the element as a fresh leaf rather than joining it to the tree below.
                    case 1006:
                    case 1010:
                    case 1014:
                    case 1051:
                    case 1132:
                    case 1133:
                    case 1261:
                    case 1289:
                    case 1315:
                        // A false result abandons the rung: control jumps past the final
                        // CleanParseTreeStack call to the result checks.
                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                        {
                            goto RETURN_NULL;
                        }
                        parseTreeStack.Push(new ParseTree(element, rungIndex));
                        break;

                    case 1026://output elements...vertical
                    case 1027:
                    case 1092:
                    case 1093:
                    case 1094:
                    case 1095:
                    case 1327:
                    case 1328:
                    case 1329:
                    case 1330:
                    case 1331:
                    case 1332:
                        {
                            
                            // Counts open blocks after this element, starting at 1 for the block
                            // it belongs to. Each LOD-equivalent mnemonic opens one and each
                            // ANDLOD or ORLOD closes one, so an LOD, ANDLOD, ORLOD sequence takes
                            // it 1, 2, 1, 0 and ends the scan without running CleanParseTreeStack.
                            int LODEquivalentOncount = 1;
                            // The scan starts two mnemonics past the element and runs until the
                            // block closes, an output-equivalent mnemonic is met, or the timer
                            // check below stops it.
                            for (operandIndex = mnemonicIndex + 2; operandIndex < mnemonicCount; operandIndex++)
                            {
                                string mnemonicArgument = mnemonicList.GetMnemonic(operandIndex).MnemonicCommand;
                                
                                if (IsLodEquivalentMnemonic(mnemonicArgument))
                                {
                                    LODEquivalentOncount++;
                                    continue;
                                }
                                if (mnemonicArgument.Equals("ANDLOD") || (mnemonicArgument.Equals("ORLOD")))
                                {
                                    LODEquivalentOncount--;
                                    if (LODEquivalentOncount == 0)
                                        break;
                                    continue;
                                }
                                // Another output reached while the block is still open means
                                // several outputs share this condition, so CleanParseTreeStack
                                // runs before this element is pushed; either way the scan ends
                                // here.
                                if (IsOutputEquivalentMnemonic(mnemonicArgument))
                                {
                                    if (LODEquivalentOncount > 0)
                                    {
                                        //possible merging of multiple output elements
                                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                                            goto RETURN_NULL;
                                    }
                                    break;
                                }
                                //Condition to clean the tree even for vertical lines
                                IRungElement extraElement = NewRungElementFromCoilType(mnemonicArgument, new Point(0, 0), ladderProgram.GetPlc());
                                if (extraElement != null)
                                {
                                    // For timer-equivalent elements, a following mnemonic that
                                    // forms a rung element and is not itself followed by an output
                                    // also runs CleanParseTreeStack and ends the scan, as long as
                                    // the block is still open.
                                    if (element.IsTimerEquivalent() && !IsFollowingOutEquivalent(mnemonicList, operandIndex + 1) && LODEquivalentOncount > 0)
                                    {
                                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                                            goto RETURN_NULL;
                                        break;
                                    }
                                }
                            } //end for                            
                            // The element is pushed as a leaf whatever the scan found; only the
                            // stack below it may have been changed.
                            parseTreeStack.Push(new ParseTree(element, rungIndex));
                        }
                        break;

                    case 1001://Normal contacts
                    case 1002:
                    case 1038:
                    case 1039:
                        // Pushed as a leaf with no pending operation; a later code joins it to its
                        // neighbours.
                        parseTreeStack.Push(new ParseTree(element, rungIndex));
                        break;

                    case 1023:
                    case 1024:
                    case 1025:
                    case 1033:
                    case 1034:
                    case 1324:
                    case 1325:
                    case 1326:
                        // The leaf goes on the stack before any cleaning, so CleanParseTreeStack
                        // sees it; if an output-equivalent mnemonic comes next, the leaf is left
                        // for that output.
                        parseTreeStack.Push(new ParseTree(element, rungIndex));
                        if (IsFollowingOutEquivalent(mnemonicList, mnemonicIndex + 1))
                        {
                            break;
                        }
                        // Otherwise CleanParseTreeStack runs once, then a second time unless the
                        // top is null or made only of LOD-equivalent elements; a false result from
                        // either call abandons the rung.
                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                            goto RETURN_NULL;
                        if (parseTreeStack.Peek() == null || parseTreeStack.Peek().AllLODEquivalent()
                            || CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                            break;
                        goto RETURN_NULL;

                    case 1042:
                    case 1043:
                        // Codes 1042 and 1043 need a tree to attach to; with an empty stack the
                        // rung is abandoned.
                        if (parseTreeStack.Count == 0)
                            goto RETURN_NULL;
                        // Only a top tree made solely of LOD-equivalent elements takes part; for
                        // any other top nothing is pushed here and the stack is unchanged.
                        if (parseTreeStack.Peek().AllLODEquivalent())
                        {
                            ParseTree andParseTree = new ParseTree(element, rungIndex);
                            ParseTree parseTree = parseTreeStack.Pop(); 
                            // A tree made only of output-equivalent elements is not merged: both
                            // trees stay separate with OR pending. Otherwise the two are joined at
                            // once under an OR node, with the old tree on the left.
                            if(parseTree.AllOUTEquivalent())
                            {
                                parseTreeStack.Push(parseTree);
                                parseTreeStack.Push(andParseTree);
                                outputInstructionStack.Push(EnumOperation.OR);
                            
                            }
                            else
                            {
                                ParseTree newParseTree = new ParseTree(EnumOperation.OR, parseTree, andParseTree, rungIndex);
                                parseTreeStack.Push(newParseTree);
                            }
                        }
                        break;

                    case 1044:
                        {
                            // Code 1044 joins the two top entries, so it needs at least two.
                            if (parseTreeStack.Count < 2)
                                goto RETURN_NULL;

                            // The top is the block just finished; what lies below decides the
                            // join.
                            ParseTree lodingParseTree = parseTreeStack.Pop();
                            // Under an ORINDICATION marker the finished block is put back with AND
                            // pending, so the join waits until the branch is closed.
                            if (parseTreeStack.Peek().GetOperation() == EnumOperation.ORINDICATION)
                            {
                                parseTreeStack.Push(lodingParseTree);
                                outputInstructionStack.Push(EnumOperation.AND);
                                break;
                            }
                            // A tree of only LOD-equivalent elements below is taken off and
                            // normally ANDed with the finished block, with the lower tree as the
                            // left operand.
                            if (parseTreeStack.Peek().AllLODEquivalent())
                            {
                                ParseTree parseTree = parseTreeStack.Pop();
                                bool isTimerCommandWithAndOrOR = false;                          
                                // For a timer-only tree the code walks back from the previous
                                // mnemonic, raising a counter on ANDLOD or ORLOD and lowering it
                                // on a LOD-equivalent one. Each test looks at the name read on the
                                // prior pass, so the loop stops one index before the first
                                // unmatched LOD-equivalent mnemonic.
                                if (parseTree.AllTimerEquivalent()) 
                                { 
                                     string mnemonicName =String.Empty;
                                     int i = mnemonicIndex-1;
                                     int ANDANDORCount =0;
                                     for (; i >= 0 ; --i)
                                     {
                                         if( IsLodEquivalentMnemonic(mnemonicName))
                                         {
                                             if(ANDANDORCount == 0)
                                                 break;
                                             ANDANDORCount--;
                                         }
                                         if(mnemonicName.Equals("ANDLOD") || mnemonicName.Equals("ORLOD"))
                                         {
                                             ANDANDORCount++;
                                         }
                                         mnemonicName = mnemonicList.GetMnemonic(i).MnemonicCommand;
                                     } 
                                     // The mnemonic just before that load is tested. Take BPP at
                                     // 4, a LOD-equivalent at 5, a mnemonic at 6 that is neither
                                     // LOD-equivalent nor ANDLOD or ORLOD, and the current one at
                                     // 7: the loop stops with i = 4, BPP is read and the flag is
                                     // set.
                                     mnemonicName = mnemonicList.GetMnemonic(i).MnemonicCommand;
                                     if(mnemonicName.Equals("BRD") || mnemonicName.Equals("BPP"))
                                         isTimerCommandWithAndOrOR = true;
                                }
                            
                                // An output-only tree, or a timer block that follows BRD or BPP,
                                // is kept apart: both trees go back with OR pending instead of
                                // being joined.
                                if( parseTree.AllOUTEquivalent() || isTimerCommandWithAndOrOR)
                                {
                                    parseTreeStack.Push(parseTree);
                                    parseTreeStack.Push(lodingParseTree);
                                    outputInstructionStack.Push(EnumOperation.OR);
                                
                                    break;
                                }
                                // Otherwise one AND node replaces the two trees.
                                ParseTree andParseTree = new ParseTree(EnumOperation.AND, parseTree, lodingParseTree, rungIndex);
                                parseTreeStack.Push(andParseTree);
                                break;
                            }
                            // With neither a marker nor a LOD-only tree below, the finished block
                            // is pushed back and an OR is left pending.
                            parseTreeStack.Push(lodingParseTree);
                            outputInstructionStack.Push(EnumOperation.OR);
                        }
                        break;

                    case 1045:
                        {
                            if (parseTreeStack.Count < 2)
                                goto RETURN_NULL;
                            // Code 1045 joins the two top trees under OR at once, with the lower
                            // tree as the left operand and no pending entry.
                            ParseTree rightParseTree = parseTreeStack.Pop();
                            ParseTree leftParseTree = parseTreeStack.Pop();
                            parseTreeStack.Push(new ParseTree(EnumOperation.OR, leftParseTree, rightParseTree, rungIndex));
                        }
                        break;

                    case 1046:
                        // Pushes an ORINDICATION marker with no element; the branch-closing codes
                        // 1047 and 1048 unwind the stack down to such a marker.
                        parseTreeStack.Push(new ParseTree(EnumOperation.ORINDICATION, rungIndex));
                        break;

                    case 1012:
                    case 1013:
                    case 1040:
                    case 1041:

                        // These codes attach to the current top, so an empty stack abandons the
                        // rung.
                        if (parseTreeStack.Count == 0)
                            goto RETURN_NULL;
                        // Right after an ORINDICATION marker the element becomes its own leaf with
                        // AND pending.
                        if (parseTreeStack.Peek().GetOperation() == EnumOperation.ORINDICATION)
                        {
                            parseTreeStack.Push(new ParseTree(element, rungIndex));
                            outputInstructionStack.Push(EnumOperation.AND);
                        }
                        else if (parseTreeStack.Peek().AllLODEquivalent())
                        {
                            // Over a LOD-only top, the element is joined with AND. If the top is
                            // output-only, or is a timer-only block after BRD or BPP, both stay
                            // apart with OR pending instead.
                            ParseTree newOrParseTree = new ParseTree(element, rungIndex);
                            ParseTree parseTree = parseTreeStack.Pop();
                            bool isTimerCommandWithAndOrOR = false;                          
                            if (parseTree.AllTimerEquivalent()) 
                            { 
                                 string mnemonicName =String.Empty;
                                 int i = mnemonicIndex-1;
                                 // Walks back past blank operand lines to the nearest command. For
                                 // a mnemonic at 9 with a blank at 8 and BRD at 7, it reads 8,
                                 // then 7, and sets the flag.
                                 while(i>=0 && mnemonicName.Equals(String.Empty))
                                 {
                                     mnemonicName = mnemonicList.GetMnemonic(i--).MnemonicCommand;
                                 }
                                 if(mnemonicName.Equals("BRD") || mnemonicName.Equals("BPP"))
                                     isTimerCommandWithAndOrOR = true;
                            }
                            
                            if(parseTree.AllOUTEquivalent() || isTimerCommandWithAndOrOR)
                            {
                                parseTreeStack.Push(parseTree);
                                parseTreeStack.Push(newOrParseTree);
                                outputInstructionStack.Push(EnumOperation.OR);
                                
                                break;
                            }
                            // Builds an AND node with the old top on the left and the new element
                            // on the right.
                            ParseTree orParseTree = new ParseTree(EnumOperation.AND, parseTree, newOrParseTree, rungIndex);
                            parseTreeStack.Push(orParseTree);
                        }
                        else
                        {
                            // Any other top keeps the element as a separate leaf with OR pending.
                            parseTreeStack.Push(new ParseTree(element, rungIndex));
                            outputInstructionStack.Push(EnumOperation.OR);
                            
                        }
                        break;

                    case 1019:
                    case 1020:
                    case 1021:
                    case 1022:
                    case 1320:
                    case 1321:
                    case 1322:
                    case 1323:
                    case 1003: case 1004: case 1005: case 1007: case 1008: case 1009:
                    case 1050: case 1052: case 1053: case 1054: case 1055: case 1056: case 1057: case 1058:
                    case 1059: case 1060: case 1061: case 1062: case 1063: case 1064: case 1065: case 1066:
                    case 1067: case 1068: case 1069: case 1070: case 1071: case 1072:
                    case 1078: case 1079: case 1090: case 1091:
                    case 1096: case 1097: case 1098: case 1099: case 1100: case 1101: case 1102: case 1103:
                    case 1104: case 1105: case 1106: case 1107: case 1108: case 1109: case 1110: case 1111:
                    case 1112: case 1113: case 1114: case 1115: case 1116: case 1117: case 1118: case 1119:
                    case 1120: case 1121:
                    case 1129: case 1130: case 1131: case 1134: case 1135: case 1136: case 1137:
                    case 1260: case 1267: case 1268: case 1269: case 1270: case 1271: case 1272: case 1273:
                    case 1274: case 1275: case 1276: case 1277: case 1278: case 1279: case 1280: case 1281:
                    case 1282: case 1283: case 1284: case 1285: case 1286: case 1287: case 1288:
                    case 1290: case 1291: case 1292: case 1293: case 1294: case 1295: case 1296: case 1297:
                    case 1298: case 1299: case 1300: case 1301: case 1302: case 1303: case 1304: case 1305:
                    case 1306: case 1307: case 1308: case 1309: case 1310:
                    case 1312: case 1313: case 1314: case 1319:
                    case 1333: case 1334: case 1335: case 1336: case 1337: case 1338: case 1339: case 1340:
                    case 1341: case 1342: case 1343: case 1344: case 1345: case 1346: case 1347: case 1348:
                    case 1349: case 1350: case 1351: case 1352:
                    case 1355: case 1356: case 1358: case 1359: case 1360: case 1361: case 1362: case 1363:
                    case 1366: case 1459:
                    {
                       // Codes 1019 to 1022 and 1320 to 1323 count as line elements; only they
                       // take the first branch, and only when an output-equivalent mnemonic
                       // follows.
                       bool isLineElement = (coilType >= 1019 && coilType <= 1022) || (coilType >= 1320 && coilType <= 1323);
                       if (isLineElement && IsFollowingOutEquivalent(mnemonicList, mnemonicIndex + 1) == true)//to handle constructs like |-|---()
                        {
                            if (parseTreeStack.Count == 0)
                                goto RETURN_NULL;
                            
                            // This branch mirrors the handling of codes 1012, 1013, 1040 and 1041.
                            // It leaves AND pending after an ORINDICATION marker, builds an AND
                            // node over a LOD-only top unless that top is output-only or a timer
                            // block after BRD or BPP, and otherwise pushes a separate leaf with OR
                            // pending.
                            if (parseTreeStack.Peek().GetOperation() == EnumOperation.ORINDICATION)
                            {
                                parseTreeStack.Push(new ParseTree(element, rungIndex));
                                outputInstructionStack.Push(EnumOperation.AND);
                                break;
                            }
                            if (parseTreeStack.Peek().AllLODEquivalent())
                            {
                                ParseTree newOrParseTree = new ParseTree(element, rungIndex);
                                ParseTree parseTree = parseTreeStack.Pop();
                                bool isTimerCommandWithAndOrOR = false;                          
                                if (parseTree.AllTimerEquivalent()) 
                                { 
                                 string mnemonicName =String.Empty;
                                 int i = mnemonicIndex-1;
                                 while(i>=0 && mnemonicName.Equals(String.Empty))
                                 {
                                     mnemonicName = mnemonicList.GetMnemonic(i--).MnemonicCommand;
                                 }
                                 if(mnemonicName.Equals("BRD") || mnemonicName.Equals("BPP"))
                                     isTimerCommandWithAndOrOR = true;
                                }
                            
                                if(parseTree.AllOUTEquivalent() || isTimerCommandWithAndOrOR)
                                {
                                    parseTreeStack.Push(parseTree);
                                    parseTreeStack.Push(newOrParseTree);
                                    outputInstructionStack.Push(EnumOperation.OR);
                                
                                    break;
                                }
                                ParseTree orParseTree = new ParseTree(EnumOperation.AND, parseTree, newOrParseTree, rungIndex);
                                parseTreeStack.Push(orParseTree);
                                break;
                            }
                            parseTreeStack.Push(new ParseTree(element, rungIndex));
                            outputInstructionStack.Push(EnumOperation.OR);
                            break;
                        }
                        else
                        {
                            if (parseTreeStack.Count == 0)
                                goto RETURN_NULL;
                            // An INDICATION marker on top is removed and its data released, and
                            // the element is then joined under OR to the tree beneath it.
                            if (parseTreeStack.Peek().GetOperation() == EnumOperation.INDICATION)
                            {
                                parseTreeStack.Pop().RemoveAllAndData();
                                ParseTree newindicationParseTree = new ParseTree(element, rungIndex);
                                ParseTree previousParseTree = parseTreeStack.Pop();
                                ParseTree orParseTree = new ParseTree(EnumOperation.OR, previousParseTree, newindicationParseTree, rungIndex);
                                parseTreeStack.Push(orParseTree);
                                break;
                            }
                            else if ( parseTreeStack.Peek().GetOperation() == EnumOperation.ANDINDICATION )
                            {
                                // Under an ANDINDICATION marker the marker is lifted off and the
                                // element is ORed with the tree beneath it. The marker is then put
                                // back below the new OR node, so the new node ends up on top.
                                ParseTree stackTop = parseTreeStack.Pop();
                                ParseTree newIndication = new ParseTree(element, rungIndex);
                                ParseTree previousParseTree = parseTreeStack.Pop();
                                parseTreeStack.Push(stackTop);
                                parseTreeStack.Push(new ParseTree(EnumOperation.OR, previousParseTree, newIndication, rungIndex));
                                break;
                            }
                            
                            // Despite its name, this flag starts as whether the top tree is made
                            // only of LOD-equivalent elements; when set, every join below uses AND
                            // instead of OR.
                            bool isFollowingElementTimerEquivalent = parseTreeStack.Peek().AllLODEquivalent();
                            if (isFollowingElementTimerEquivalent && parseTreeStack.Peek().AllTimerEquivalent())
                            {
                                // For a timer-only top the walk back skips blank, AND and ANDN
                                // mnemonics; reaching BRD or BPP clears the flag, so the joins
                                // below use OR.
                                string mnemonicName = String.Empty;
                                int i = mnemonicIndex - 1;
                                while (i >= 0 && (mnemonicName.Equals(String.Empty) 
                                    || (mnemonicName.Equals("AND") || mnemonicName.Equals("ANDN"))))
                                {
                                    
                                    mnemonicName = mnemonicList.GetMnemonic(i--).MnemonicCommand;
                                }
                                if (mnemonicName.Equals("BRD") || mnemonicName.Equals("BPP"))
                                    isFollowingElementTimerEquivalent = false;
                                
                            }
                            // Finds the next non-blank mnemonic after this one; if all remaining
                            // lines are blank it ends at mnemonicCount.
                            int RungElementStartPositionCount = mnemonicIndex+1;
                            //start reading from current position up to end of mnemonic to get the next mnemonic
                            for (; RungElementStartPositionCount < mnemonicCount 
                                && mnemonicList.GetMnemonic(RungElementStartPositionCount).MnemonicCommand == String.Empty;
                                RungElementStartPositionCount++)
                                ;
                            //Move to actual starting index of any instruction,skipping the data
                            int executedRungElementCode = element.GetCoilType();
                            // For code 1050 and codes 1290 to 1295 the position is instead the
                            // first mnemonic after the lines the first switch consumed: at index
                            // 20 with 3 extra lines, that is 24.
                            if(executedRungElementCode == 1050
                                ||(executedRungElementCode >= 1290
                                && executedRungElementCode <= 1295)
                                )
                                RungElementStartPositionCount = mnemonicIndex + numExtraMnemonicsUsed + 1;
                            
                            // When another instruction follows, its kind decides whether this
                            // element is joined now or left pending.
                            if (RungElementStartPositionCount < mnemonicCount)
                            {
                                string rungElementName = mnemonicList.GetMnemonic(RungElementStartPositionCount).MnemonicCommand;
                                rungElementName = RemoveDataTypeFromMnemonic(rungElementName);
                                // A following mnemonic that HasRungElement rejects leaves the
                                // element as its own leaf with AND or OR pending.
                                if (!HasRungElement(rungElementName))
                                {
                                    parseTreeStack.Push(new ParseTree(element, rungIndex));
                                    outputInstructionStack.Push(isFollowingElementTimerEquivalent ? EnumOperation.AND : EnumOperation.OR);
                                    break;
                                }
                                
                                IRungElement followingRungElement = NewRungElementFromCoilType(rungElementName, new Point(-1, -1), ladderProgram.GetPlc());
                                // A name that passes HasRungElement but still yields no element is
                                // reported through the current message list, and the rung is
                                // abandoned. The message uses the CONVERSION_ERROR_002 text
                                // formatted with this mnemonic's command, rung index 0 and
                                // position (0, 0).
                                if (followingRungElement ==null)
                                {
                                    
                                    string message = resourceManager.GetMLString("CONVERSION_ERROR_002");
                                    message = string.Format( message, mnemonicCommand);
                                    IError error = new WindLDR.MessageHandler.Error();
                                    error.RungIndex = 0;
                                    error.ErrorPositionOnRung = new Point(0, 0);
                                    error.ErrorMessage = message;
                                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    goto RETURN_NULL;
                                }
                                else if (!IsConnectAnd(mnemonicList, RungElementStartPositionCount, rungElementName, followingRungElement))
                                {                                 
                                    // When IsConnectAnd is false for the following element, this
                                    // element is joined to the top tree at once, and
                                    // CleanParseTreeStack then runs on the result.
                                    ParseTree newOrParseTree = new ParseTree(element, rungIndex);
                                    ParseTree parseTree = parseTreeStack.Pop();
                                    ParseTree orParseTree = new ParseTree(isFollowingElementTimerEquivalent?EnumOperation.AND:
                                        EnumOperation.OR , parseTree, newOrParseTree, rungIndex);
                                    parseTreeStack.Push(orParseTree);
                                    if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex))
                                        goto RETURN_NULL;
                                    break;
                                }
                                // When IsConnectAnd is true, the element is pushed as its own leaf
                                // with the operation left pending.
                                parseTreeStack.Push(new ParseTree(element, rungIndex));
                                outputInstructionStack.Push(isFollowingElementTimerEquivalent?EnumOperation.AND:EnumOperation.OR);
                                
                                break;
                            }
                            //This out is the last mnemonic,last else
                            ParseTree newOrParseTree1 = new ParseTree(element, rungIndex);
                            // With no instruction after it, the element is joined at once to the
                            // top tree, using AND when the flag is set and OR otherwise.
                            ParseTree parseTree1 = parseTreeStack.Pop();
                            ParseTree orParseTree1 = new ParseTree(isFollowingElementTimerEquivalent ? EnumOperation.AND 
                                : EnumOperation.OR, parseTree1, newOrParseTree1, rungIndex);
                            parseTreeStack.Push(orParseTree1);
                            break;
                        }
                    }

                    case 1047:
                    case 1048:
                        {
                            // Codes 1047 and 1048 close a branch and need at least two entries.
                            if (parseTreeStack.Count < 2)
                                goto RETURN_NULL;
                            ParseTree tree2 = null;
                            ParseTree tree1 = null;
                            // Pops pairs of trees and joins each pair with the next pending
                            // operation, lower tree on the left, until a marker is reached. An
                            // empty outputInstructionStack here makes Pop throw
                            // InvalidOperationException.
                            do
                            {
                                tree2 = parseTreeStack.Pop();
                                // A marker popped first means nothing sits above it, leaving tree2
                                // null.
                                if (tree2.GetOperation() == EnumOperation.ORINDICATION ||
                                    tree2.GetOperation() == EnumOperation.ANDINDICATION)
                                {
                                    tree1 = tree2;
                                    tree2 = null;
                                }
                                else
                                {
                                    tree1 = parseTreeStack.Pop();
                                }
                                if (tree1.GetOperation() != EnumOperation.ORINDICATION && tree1.GetOperation() != EnumOperation.ANDINDICATION)
                                {
                                    // With A, ORINDICATION, B, C from bottom to top and AND
                                    // pending, B and C become AND(B, C), which is pushed; the next
                                    // pass pops it and finds the marker.
                                    ParseTree newParseTree = new ParseTree(outputInstructionStack.Pop(), tree1, tree2, rungIndex);
                                    parseTreeStack.Push(newParseTree);
                                }
                            }
                            while (tree1.GetOperation() != EnumOperation.ORINDICATION && tree1.GetOperation() != EnumOperation.ANDINDICATION);
                            // A marker with nothing above it is simply released.
                            if (tree2 == null)
                            {
                                tree1.RemoveAllAndData();
                                break;
                            }
                            // An ANDINDICATION marker is dropped from the stack, and only the
                            // joined tree goes back.
                            if (tree1.GetOperation() == EnumOperation.ANDINDICATION)
                            {
                                parseTreeStack.Push(tree2);
                            }
                            else if (tree1.GetOperation() != EnumOperation.ORINDICATION && tree1.GetOperation() != EnumOperation.ANDINDICATION)
                            {
                                //push the indication and the following parsetree to stack
                                parseTreeStack.Push(tree1);
                                parseTreeStack.Push(tree2);
                            }
                            else //do the following operation to the items in the right tree if indication is lost
                            {
                                // An ORINDICATION marker is released once its branch tree is back
                                // on the stack, so the example above leaves A under AND(B, C).
                                parseTreeStack.Push(tree2);
                                tree1.RemoveAllAndData();
                            }
                            //block read keeps an indication for the following branch
                            if (mnemonicCommand.Equals("BRD"))
                            {
                                parseTreeStack.Push(new ParseTree(EnumOperation.ANDINDICATION, rungIndex));
                            }
                        }
                        break;

                    default:
                        break;

                }//switch (coilType)
                   
                // The index skips the operand lines consumed above; the loop's own increment then
                // lands on the next instruction.
                numExtraMnemonicsUsed = Math.Max(0, numExtraMnemonicsUsed);
                mnemonicIndex += numExtraMnemonicsUsed;
            }//for

            //the last processing after going through all mnemonics
            CleanParseTreeStack(mnemonicIndex, parseTreeStack, outputInstructionStack, rungIndex);
        // Failure jumps land here too and skip the final CleanParseTreeStack call, so the outcome
        // depends only on what the two stacks hold.
        RETURN_NULL:;
            // Pending operations mean some trees were never joined: the top tree's data is
            // released and null is returned.
            if (outputInstructionStack.Count > 0)
            {
                if (parseTreeStack.Count > 0)
                    parseTreeStack.Pop().RemoveAllAndData();
                return null;
            }
            // An empty stack also gives null; otherwise the caller gets the stack with the
            // last-built tree on top.
            if (parseTreeStack.Count == 0)
                return null;
            return parseTreeStack;
        }//end method

     
    }
}
