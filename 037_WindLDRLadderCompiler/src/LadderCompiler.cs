/*
 * Converts a ladder program into per-rung mnemonic lists and then, if no error-severity messages
 * remain, into machine code. ConvertLadderToMnemonics stores the ladder and symbol table in fields
 * and can optionally renumber instructions. It then runs the PLC setting checks and walks every
 * program, main and subroutines, rung by rung, rebuilding the mnemonics of rungs that need it.
 * Problems are not thrown to the caller: they are added to the shared current message list, and
 * the number of Error-severity messages decides whether AssignMachineCode runs and what the method
 * returns. After all rungs are converted, CheckForLCAL_LJUMP_XYFS checks label calls, jumps and
 * format conversions across the whole project, while ValidationForSubroutine checks each
 * subroutine as its program is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    ///     This class compiles the ladder into machine code.
    /// </summary>
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Assigned at the start of each ConvertLadderToMnemonics call; CheckForLCAL_LJUMP_XYFS
        /// reads it instead of taking a parameter, so it must only run after that assignment.
        /// </summary>
        private ILadder ladderProgram;
        /// <summary>
        /// Assigned per call and passed to the duplicate-operand and function-area checks.
        /// </summary>
        private ISymbolTable symbolTable;
        private long programSize;
        /// <summary>
        /// Optional progress callback; every use is guarded by a null check, so conversion also
        /// runs with no status bar attached.
        /// </summary>
        private delegateUpdateStatusBar updateStatusBar;
        private bool isConvertWithComment;
        /// <summary>
        /// Supplies localized program names and error texts; the two-argument GetMLString calls
        /// pass "Main Program" as the fallback text.
        /// </summary>
        private XMLResourceManager resourceManager = XMLResourceManager.Default;
        private int XYFS_FORMATS = 32;

        #region - - - - - - - - - - Constructor - - - - - - - - - -

        /// <summary>
        ///     The constructor vor this class.
        /// </summary>
        public LadderCompiler()
        {
            programSize = 0L;
        }

        #endregion - - - - - - - - - - Constructor - - - - - - - - - -
         #region - - - Methods - - -

        /// <summary>
        ///     Converts the specified ladder into mnemonics.
        /// </summary>
        /// <param name="ladder">the ladder to compile.</param>
        /// <param name="table">the symbol table to use to compile the ladder.</param>
        /// <returns>True if the compilation was a success, else False.</returns>
        public bool ConvertLadderToMnemonics(ILadder ladder, ISymbolTable table, bool shouldCompileNumberInstructions)
        {
            // Any exception escaping the body goes to the bare catch, which clears the status bar,
            // restores continuation lines when RPR is fixed and returns false; the finally
            // synchronizes the message list with the ladder on every exit path.
            try
            {
                // Kept in fields so that the helper methods work on the same ladder and table as
                // this call.
                ladderProgram = ladder;
                symbolTable = table;

                // Named after the ladder's own ID: -1 is the main program, any other listed ID
                // takes its SubroutineInfoList name, and an unlisted ID leaves it empty; it is
                // only passed to AssignMachineCode.
                string subroutineName = string.Empty;

                if (ladderProgram.ID == -1)
                {
                    subroutineName = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                }
                else if (ladderProgram.SubroutineInfoList.ContainsKey(ladderProgram.ID))
                {
                    subroutineName = ladderProgram.SubroutineInfoList[ladderProgram.ID];
                }

                // The PLC is cast to the concrete class; an object of another type throws
                // InvalidCastException, which the outer catch turns into a false result.
                PLC plc = (PLC)ladderProgram.GetPlc();

                if (shouldCompileNumberInstructions)
                {
                    // The global instruction index map is cleared before renumbering. Each call
                    // below pairs the PLC's maximum for one instruction ID with the IDs numbered
                    // against it; only the seventh groups three IDs (1012, 1013 and 1261) under
                    // the maximum of 1012.
                    GlobalFunctions.ClearMapInstructionIndex();
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1310), new int[] { 1310 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1137), new int[] { 1137 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1078), new int[] { 1078 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1360), new int[] { 1360 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1359), new int[] { 1359 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1079), new int[] { 1079 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1012), new int[] { 1012, 1013, 1261 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1361), new int[] { 1361 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1362), new int[] { 1362 });
                    NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1459), new int[] { 1459 });

                }
                // Function area settings are checked before the timer and counter information is
                // cleared.
                plc.CheckFunctionAreaSettings(ladder, symbolTable);
                plc.ClearTimerCounterInformation();

                // With RPR fixed, continuation lines are removed and rung start pixels rebuilt
                // before conversion; the lines are added back after conversion, or in the catch on
                // failure.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    ladderProgram.RemoveContinuationLines();
                    ladderProgram.RecalculateRungStartPixels(); // Need to rebuild rung renderer locations...
                }
                ladderProgram.GetPlc().CheckFunctionAreaSettings(ladder, symbolTable);
                ladderProgram.GetPlc().CheckEmailSettings(ladder);
                // Each program's name is resolved as for subroutineName. Only listed subroutines
                // are validated; an unlisted non-main program gets an empty name and skips
                // validation.
                foreach (IProgram program in ladderProgram.AllPrograms)
                {
                    string programName = string.Empty;

                    if (program.ID == -1)
                    {
                        programName = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                    }
                    else if (ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
                    {
                        programName = ladderProgram.SubroutineInfoList[program.ID];
                        // The result is not used here; any errors this adds reach the message list
                        // and then block machine code through the error count.
                        ValidationForSubroutine(ladder, program.ID, programName);
                    }

                    int rungCount = program.GetRungCount();
                    for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
                    {
                        IRung rung = program.GetRung(rungIndex);
                        // A rung is converted if it is modified, if it has no mnemonics yet, or,
                        // whenever IsFC5ABook is true for the current PLC type, always.
                        bool recompileRung = rung.IsModified;

                        if (updateStatusBar != null)
                        {
                            // For example, the third of ten rungs shows "Converting rung 3 of
                            // 10...".
                            string message = string.Format("Converting rung {0} of {1}...", rungIndex + 1, rungCount);
                            updateStatusBar(message);
                        }

                        // Called for every rung, including rungs that are not converted
                        // afterwards.
                        ConvineHorizontalLineToNextRPR(rung);

                        if (rung.GetMnemonicList().GetMnemonicCount() == 0)
                        {
                            recompileRung = true;
                        }


                        if (recompileRung == true || GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) == true)
                        {
                            // Commented rungs are only cleaned; their mnemonic list is neither
                            // cleared nor rebuilt, and their IsModified flag stays as it was.
                            if (rung.IsRungCommented() == true)
                            {
                                // comment is valid for any optional rung which doesn't have any instruction
                                CleanForConversionToMnemonics(rung);
                            }
                            else
                            {
                                // Empty rungs are cleaned first and then still go through
                                // conversion.
                                if (rung.IsEmpty() == true)
                                {
                                    CleanForConversionToMnemonics(rung);
                                }
                                
                                // Cleared before conversion so that a failed or thrown conversion
                                // leaves no mnemonics from an earlier run.
                                rung.GetMnemonicList().ClearMnemonicList();

                                try
                                {
                                    // Duplicate operands are checked before conversion; if
                                    // conversion reports false, the partly built list is cleared.
                                    this.ladderProgram.IsDuplicateOperand(programName, program.ID, rungIndex, symbolTable);
                                    if (ConvertRungToMnemonics(programName, program.ID, rung) == false)
                                    {
                                        rung.GetMnemonicList().ClearMnemonicList();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // A per-rung exception is logged, printed and recorded as an
                                    // Error at position 0,0. The loop then goes on with the next
                                    // rung, and the final error count keeps machine code from
                                    // being assigned.
                                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
                                    Console.WriteLine("Error converting rungs to mnemonics: " + exception.Message);
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(new Error
                                    {
                                        ProgramName = programName,
                                        ProgramID = program.ID,
                                        ErrorMessage = exception.Message,
                                        RungIndex = rung.RungIndex,
                                        ErrorPositionOnRung = new Point(0, 0),
                                        RungElementID = 0
                                    });
                                }

                                // Only the last message in the whole list is examined, and it may
                                // belong to an earlier rung. This rung's mnemonics are cleared
                                // only when that message has this rung's index and Error severity,
                                // so warnings keep the list.
                                IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                                int messageCount = messageList.Count();

                                if (!messageCount.Equals(0))
                                {
                                    try
                                    {
                                        IError lErrorMessage = messageList.GetMessage(messageCount - 1);

                                        // A non-null last message keeps recompileRung true, so the
                                        // rung stays marked modified and is converted again on the
                                        // next call.
                                        recompileRung = lErrorMessage != null;

                                        if (lErrorMessage.RungIndex.Equals(rung.RungIndex) && lErrorMessage.SeverityType == Severity.Error)
                                        {
                                            rung.GetMnemonicList().ClearMnemonicList();
                                        }
                                    }
                                    catch
                                    {
                                        // A failure while reading the message is only printed;
                                        // conversion of the remaining rungs goes on.
                                        Console.WriteLine("Error in getting error message.");
                                    }
                                }
                                else
                                {
                                    // With an empty message list the rung is marked unmodified, so
                                    // later calls skip it unless it changes or loses its
                                    // mnemonics.
                                    recompileRung = false;
                                }

                                rung.IsModified = recompileRung;
                            }
                        }
                    }
                }

                // This runs only after every rung is converted, because label and XYFS numbers are
                // gathered from all programs before any reference is checked.
                CheckForLCAL_LJUMP_XYFS(ladder.SubroutineInfoList);

                if (updateStatusBar != null)
                {
                    updateStatusBar(string.Empty);
                }

                // Machine code is assigned only when no Error-severity messages exist, including
                // those from the project-wide check above.
                int lErrorCount = MessageHandler.MessageHandler.GetCurrentMessageList().Count(Severity.Error);

                if (lErrorCount == 0)
                {
                    AssignMachineCode(subroutineName, ladderProgram.ID);
                }

                // The part protect address is calculated only when instructions were renumbered,
                // and after machine code assignment.
                if (shouldCompileNumberInstructions == true)
                {
                    ladderProgram.CalculatePartProtectAddress();
                }

                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    ladderProgram.AddContinuationLines();
                }

                // Need always to rebuild rung status for final rungs...
                ladderProgram.RecalculateRungStartPixels();

                // The errors are counted again after machine code assignment; true is returned
                // only if none exist, otherwise control falls through to the final false.
                lErrorCount = MessageHandler.MessageHandler.GetCurrentMessageList().Count(Severity.Error);

                if (lErrorCount == 0)
                {
                    return true;
                }
            }
            catch
            {
                if (updateStatusBar != null)
                {
                    updateStatusBar(string.Empty);
                }

                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    ladderProgram.AddContinuationLines();
                    ladderProgram.RecalculateRungStartPixels();
                }
                return false;
            }
            finally
            {
                // Moved to END so code can clear errrors that occured during this function...
                MessageHandler.MessageHandler.SynchronizeMessageList(ladder);
            }

            // Reached when errors remain after conversion.
            return false;
        }
		 

        /// <summary>
        /// Runs two independent checks, so both can be reported for one subroutine, each as an
        /// error at rung 0. First, the ID must be below MaximumSupportedSubroutines: with a maximum
        /// of 64, ID 63 passes and ID 64 fails. Second, a protected subroutine is rejected unless
        /// IsFC5A is true for the current PLC type. Returns false if either check fails.
        /// </summary>
        private bool ValidationForSubroutine(ILadder ladder, int programID, string programName)
        {
            bool isSuccess = true;
            // check for subroutine number
            if (programID >= ladder.MaximumSupportedSubroutines)
            {
                string lMessage = resourceManager.GetMLString("ERROR_SUBROUTINE_NUMBER_OUT_OF_RANGE");
                IError error = new Error
                {
                    ProgramName = programName,
                    ProgramID = programID,
                    ErrorMessage = lMessage,
                    RungIndex = 0,
                    ErrorPositionOnRung = new Point(0, 0),
                    RungElementID = 0
                };
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                isSuccess = false;
            }
            // The protection flag is read from the subroutine returned by ladder.GetSubroutine for
            // this ID.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) == false && ladder.GetSubroutine(programID).IsProtected)
            {
                string lMessage = string.Format(resourceManager.GetMLString("SUBROUTINE_PROTECT_NO_SUPPORT"), programID);
                IError error = new Error
                {
                    ProgramName = programName,
                    ProgramID = programID,
                    ErrorMessage = lMessage,
                    RungIndex = 0,
                    ErrorPositionOnRung = new Point(0, 0),
                    RungElementID = 0
                };
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                isSuccess = false;
            }
            return isSuccess;
        }
		 

        /// <summary>
        /// Makes two passes over every non-commented rung of every program. The first gathers the
        /// distinct label numbers from Label coils (operand 0) and the format numbers from XYFS
        /// coils (operand 1). The second reports each LabelCall or LabelJump whose label-number
        /// operand matches neither a gathered label nor a subroutine key, and each CVYTX or CVXTY
        /// whose operand 1 matches no XYFS number. Each error is placed at the element's position
        /// and clears that rung's mnemonics.
        /// </summary>
        private void CheckForLCAL_LJUMP_XYFS(SortedList<int, string> subroutineInfoList)
        {
            // These lists act as sets: a Contains check keeps each number once, and lookups scan
            // the list.
            List<int> labelNumber = new List<int>();
            List<int> xyFormat = new List<int>();
            foreach (IProgram program in ladderProgram.AllPrograms)
            {
                int rungCount = program.GetRungCount();
                for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
                {
                    IRung rung = program.GetRung(rungIndex);
                    if (rung.IsRungCommented() == true)
                    {
                        continue;
                    }
                    int instructionCount = rung.GetRungElementCount();
                    for (int instructionIndex = 0; instructionIndex < instructionCount; instructionIndex++)
                    {
                        IRungElement rungElement = rung.GetRungElement(instructionIndex);
                        int instructionID = rungElement.GetCoilType();
                        if (instructionID == Globals.Constants.CoilTypes.Label)
                        {
                            // The label operand passes through GetAllocationNumberFromOperand
                            // before its value is taken, while the XYFS number below comes
                            // straight from the operand's AllocationNumber.
                            int lblNumber = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)));
                            if (!labelNumber.Contains(lblNumber))
                            {
                                labelNumber.Add(lblNumber);
                            }
                        }
                        else if (instructionID == Globals.Constants.CoilTypes.XYFS)
                        {
                            int fsNumber = GlobalFunctions.GetAllocationNumberValue(rungElement.GetOperand(1).AllocationNumber);
                            if (!xyFormat.Contains(fsNumber))
                            {
                                xyFormat.Add(fsNumber);
                            }
                        }
                    }
                }
            }
            foreach (IProgram program in ladderProgram.AllPrograms)
            {
                // Program names are resolved the same way as in ConvertLadderToMnemonics, so each
                // error names the program it was found in.
                string programName = string.Empty;
                if (program.ID == -1)
                {
                    programName = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                }
                else if (ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
                {
                    programName = ladderProgram.SubroutineInfoList[program.ID];
                }
                int rungCount = program.GetRungCount();
                for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
                {
                    IRung rung = program.GetRung(rungIndex);
                    if (rung.IsRungCommented() == true)
                    {
                        continue;
                    }
                    int instructionCount = rung.GetRungElementCount();
                    for (int instructionIndex = 0; instructionIndex < instructionCount; instructionIndex++)
                    {
                        IRungElement rungElement = rung.GetRungElement(instructionIndex);
                        int instructionID = rungElement.GetCoilType();
                        if (instructionID == Globals.Constants.CoilTypes.LabelCall || instructionID == Globals.Constants.CoilTypes.LabelJump)
                        {
                            string allocationAddress = rungElement.GetOperand(1).AllocationNumber;
                            // Only operands of type LABEL_NUMBER are checked; calls and jumps with
                            // other operand types pass without a check.
                            if (GlobalFunctions.GetOperandType(allocationAddress) == EnumOperandTypes.LABEL_NUMBER)
                            {
                                // Subroutine IDs count as valid targets: a call to 5 passes when
                                // key 5 is in SubroutineInfoList, even with no label 5 in any
                                // program.
                                if (!labelNumber.Contains(GlobalFunctions.GetAllocationNumberValue(allocationAddress)) && !ladderProgram.SubroutineInfoList.Keys.Contains(GlobalFunctions.GetAllocationNumberValue(allocationAddress)))
                                {
                                    string lMessage = resourceManager.GetMLString("ERROR_LABEL_OR_SUBRUTINE_NOT_PROGRAMMED_IN_PROJECT");
                                    IError error = new Error
                                    {
                                        ProgramName = programName,
                                        ProgramID = program.ID,
                                        ErrorMessage = lMessage,
                                        RungIndex = rung.RungIndex,
                                        ErrorPositionOnRung = rungElement.StartPosition,
                                        RungElementID = rungElement.ID
                                    };
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    rung.GetMnemonicList().ClearMnemonicList();
                                }
                            }
                        }
                        // This is a separate if rather than an else, but one element has one coil
                        // type, so at most one branch applies.
                        if (instructionID == Globals.Constants.CoilTypes.CVYTX || instructionID == Globals.Constants.CoilTypes.CVXTY)
                        {
                            string operand = rungElement.GetOperand(1).AllocationNumber;
                            if (!xyFormat.Contains(GlobalFunctions.GetAllocationNumberValue(operand)))
                            {
                                string lMessage = resourceManager.GetMLString("IDS_XYFS_FORMAT_NOTHING");
                                // The error text is formatted with the raw operand string, not its
                                // numeric value.
                                lMessage = string.Format(lMessage, operand.ToString());
                                IError error = new Error
                                {
                                    ProgramName = programName,
                                    ProgramID = program.ID,
                                    ErrorMessage = lMessage,
                                    RungIndex = rung.RungIndex,
                                    ErrorPositionOnRung = rungElement.StartPosition,
                                    RungElementID = rungElement.ID
                                };
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                rung.GetMnemonicList().ClearMnemonicList();
                            }
                        }
                    }
                }
            }
        }
        #endregion - - - Methods - - -
    }
}
