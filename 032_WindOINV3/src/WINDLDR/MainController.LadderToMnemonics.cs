/*
 * Compiles the main ladder program into mnemonics, writes the code file and moves the editor
 * cursor to a ladder line picked in a jump dialog. ConvertLadderToMnemonics clears the shared
 * message list, compiles once with CircuitTableSize at zero and writes the .cod file. When IsFT1A
 * holds and LCD ladder program editing is enabled, it calls SetCircuitTableInfo, which reads that
 * .cod file back into a fresh Ladder, turns the mnemonics back into rungs and builds the circuit
 * table of ladder-line and word-offset pairs. That method also checks three restriction limits,
 * stores the table on the editor ladder, sets the PLC's CircuitTableSize and compiles again, after
 * which the caller rewrites the .cod file. IsBlankLine and SkipLine build per-program maps from
 * display line to rung, which GetErrorLocation uses to place restriction errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonInterfaces;
using FBDDataClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.LadderCompiler;
using WindLDR.MessageHandler;
using WindLDR.Serialization;
using WindLDR.ScreenEntityManager;
using WindLDR.DialogManager;
using WindOINV3;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Fills a dictionary of program editors keyed by tab text and shows the jump dialog. The
        /// dialog hands back the target line, or -1 on cancel, plus the chosen program name and the
        /// list mode through the ref arguments. It then opens that program's tab and selects the
        /// position. Any exception, including a program name that is not a key in the dictionary,
        /// ends up as a plain message box.
        /// </summary>
        public void ExecuteGoTo()
        {
            try
            {
                var programEditorKeys = new Dictionary<string, ITabInformation>();
                // The dictionary must be filled before the dialog is shown, because the dialog
                // lists its keys and the chosen name is looked up in it afterwards.
                SetLadderDataForMainFormAndSubroutine(programEditorKeys);
                IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
                int targetId = 0;
                bool isProgramList = false;

                //Restore previous program that was selected
                var tabPage = mainForm.GetActiveDocument() as LadderEditorPage;
                // Stays empty when the active document is not a ladder editor page, so the dialog
                // opens without a preselected program.
                string selectedProgram = String.Empty;

                if (tabPage != null)
                {
                    selectedProgram = tabPage.Text;
                }

                // In list mode the returned value is a ladder line number. Otherwise it is treated
                // as a 1-based rung number, hence the targetId - 1 below.
                targetId = dialogManager.ShowRungLineJumpDialog(mainForm, programEditorKeys, ref isProgramList, ref selectedProgram);
                if (targetId == -1)
                {
                    return;
                }
                var program = Instance.ShowTabPage(programEditorKeys[selectedProgram].SubroutineNo);
                var targetRung = program.GetRungFromLadderLine(targetId);
                var p = new Point(0, isProgramList ? targetId - (int)targetRung.StartLineNumber : 0);
                if (isProgramList)
                {
                    SelectCoil(((IProgramEditor)program).ID, targetRung.RungIndex, p);
                }
                else
                {
                    SelectCoil(((IProgramEditor)program).ID, targetId - 1, p);
                }
                // The main form is refreshed before the cursor is focused, except when the LCD
                // configurator is the invoking application.
                if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LCDConfigurator)
                {
                    Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                }
                ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                mainForm.ToolBarService.SetRungInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
        public string CustomMonitorName
        {
            get { return customName; }
            set { customName = value; }
        }

        #region Convert To Mnemonics

        /// <summary>
        /// Outside FBD programs the ladder argument is replaced by the main program editor, so the
        /// conversion works on the main program. On return codeFileName holds the path with a .cod
        /// extension. The result is true only if compilation, every code file write and the custom
        /// HTML or circuit table steps succeed. For an FBD program nothing is compiled and true is
        /// returned.
        /// </summary>
        public virtual bool ConvertLadderToMnemonics(ILadder ladder, ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool checkCmtFileSize = false)
        {
                bool retVal = true;
                var programEditor = GetMainProgram();
                var resourceManager = XMLResourceManager.Default;
                // The list is cleared first so that the failure path below only places and shows
                // errors from this conversion.
                MessageHandler.GetCurrentMessageList().Clear();
                if (!GlobalFunctions.IsFBDProgram())
                {
                    ladder = (Ladder)programEditor;
                    // A null main program makes the method return false without compiling.
                    if (ladder != null)
                    {
                        ILadderCompiler ladderCompiler = new LadderCompiler();
                        // Lets the compiler post progress text to the status bar while it runs.
                        ladderCompiler.DelegateUpdateStatusBar += SetStatusBarMessage;
                        var symbolTable = mainForm.TagManager.GetSymbolTable(-1);
                        var serializer = new LadderSerialiser();
                        ladder.GetPlc().RestoreMacro = 1;
                        // Don't set the dirty bit in cases where the UI feature is not visible
                        if ((GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LCDConfigurator) && !WNVManager.Default.IsWNV4)
                        {
                            SetModifiedFlag(-1, true);
                        }
                        // The message list type is set before compiling so the compiler's messages
                        // are collected for the code file list view.
                        MessageHandler.SetListType(ListType.CodeFileListView);
                        if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            // Scripts are converted and saved next to the program file before the
                            // ladder itself is compiled.
                            ConvertScriptsToMnemonics(ladder);
                            mainForm.FindDocument(programEditor.ID);
                            serializer.SaveScriptFiles(programEditor, GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(programEditor.FileName)));
                        }
                        // The table size is zeroed so the first compile does not count a circuit
                        // table left over from an earlier run. SetCircuitTableInfo sets the real
                        // size before its own compile.
                        if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                        {
                            ((PLCFT1A)ladder.GetPlc()).CircuitTableSize = 0;
                        }
                        if (ladderCompiler.ConvertLadderToMnemonics(ladder, symbolTable, true))
                        {
                            SetStatusBarMessage("Conversion to mnemonics succeeded. Code file created.");
                            // Comment download data is updated when the caller asks for it, and
                            // always under the LCD configurator. In that case excludeSDRSIR stays
                            // false; otherwise only an INI value of 1 turns it on, and the value
                            // defaults to 0.
                            if (updateLadderWithCommentSize || mainForm.Invoker == TALVINIAApplications.LCDConfigurator)
                            {
                                bool excludeSDRSIR = false;
                                if (mainForm.Invoker != TALVINIAApplications.LCDConfigurator)
                                {
                                    excludeSDRSIR = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Program Download Dialog", "Comment Download_Exclude_SDR_SIR",
                                        0) == 1;
                                }
                                ladder.UpdateCommentDownloadData(symbolTable, excludeSDRSIR);
                            }
                            // An empty name falls back to the ladder's file name. The extension is
                            // then forced, so "proj.xyz" becomes "proj.cod".
                            if (string.IsNullOrEmpty(codeFileName))
                            {
                                codeFileName = ladder.FileName;
                            }
                            codeFileName = Path.ChangeExtension(codeFileName, ".cod");
                            // Starts the first code file with an empty circuit table. For FT1A
                            // with LCD editing, SetCircuitTableInfo replaces it and the file is
                            // written a second time.
                            ladder.CircuitTableList = new CommonClasses.DataClasses.PLCs.FunctionAreaSettings.CircuitTableList();
                            // Custom HTML conversion runs only if the write succeeded, and its
                            // outcome becomes the method's result.
                            if (!serializer.WriteCodeFile(codeFileName, ladder, convertWithComments) && retVal)
                            {
                                MessageBox.Show(resourceManager.GetMLString(
                                    "CODE_FILE_WRITING_FAILED_0",
                                    "Code File Writing Failed"),
                                    resourceManager.GetMLString("IDS_WINDLDR_TITLE",
                                    "WindLDR"));
                                retVal = false;
                            }
                            else if (IsPLCSupportsCustomHTML())
                            {
                                var customHtmlData = CustomHtmlData.Instance;
                                var faSettings = (FAS_FC5A_Book)ladder.GetPlc().GetFunctionAreaSettings();
                                customHtmlData.SetRequiredParameters(Path.GetDirectoryName(ladder.FileName), faSettings);
                                retVal = customHtmlData.ConvertCustomHTMLtoMPFS();
                            }
                            GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC);
                            // SetCircuitTableInfo reads the .cod file written above, so that write
                            // must come first. It runs only when everything so far succeeded, and
                            // its table is saved by rewriting the same file.
                            if (GlobalFunctions.IsFT1A(ladder.GetPlc().GetPLCType()) &&
                                ((FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings()).LCDSetting.LadderProgramEditingEnabled)
                            {
                                if (retVal)
                                {
                                    retVal = SetCircuitTableInfo(ladder, retVal, ladderCompiler, serializer);
                                }
                                if (retVal && !serializer.WriteCodeFile(codeFileName, ladder, convertWithComments))
                                {
                                    MessageBox.Show(resourceManager.GetMLString("CODE_FILE_WRITING_FAILED_0",
                                        "Code File Writing Failed"),
                                        resourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"));
                                    retVal = false;
                                }
                            }

                        }
                        else
                        {
                            retVal = false;
                        }
                        // Failure path for both a compile error and a later failed step.
                        if (!retVal)
                        {
                            IError error;

                            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.LCDConfigurator)
                            {
                                RestoreMainForWithPreviusSize();
                            }
                            var messageList = MessageHandler.GetCurrentMessageList();
                            // Each message gets a screen point computed from its rung and
                            // position. RungIndex is 1-based, hence the -1, so selecting the
                            // message in the info window leads to the faulty spot.
                            for (var x = 0; x < messageList.Count(); x++)
                            {
                                error = messageList.GetMessage(x);
                                error.ErrorMousePoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ladder, error.RungIndex - 1, error.ErrorPositionOnRung);
                            }
                            // The errors are listed in the info window, where each leads to its rung.
                            mainForm.InfoWindow.ShowErrorMessages(true);
                            SetStatusBarMessage("Conversion to mnemonics failed. Code file not created.");

                            string message = resourceManager.GetMLString("IDS_LadderToMnemonic_000", "Conversion to mnemonics failed.") + Environment.NewLine + Environment.NewLine + resourceManager.GetMLString("IDS_LadderToMnemonic_001", "Code file not created");
                            MainForm.BringWindowToTop(mainForm.Handle);
                            mainForm.Activate();
                            MainForm.SetForegroundWindow(mainForm.Handle);
                            Control c1 = Control.FromHandle(mainForm.Handle);
                            string caption = resourceManager.GetMLString("IDS_LadderToMnemonic", "Ladder To Mnemonic Conversion");
                            // TopMost is set before the modal box so its owner stays above other
                            // windows while the box is shown.
                            mainForm.TopMost = true;
                            MessageBox.Show(mainForm, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            //******** DO NOT REMOVE, This is to put the error form on top *******donot Remove
                            MainForm.BringWindowToTop(mainForm.Handle);
                            mainForm.ShowMainForm(FormWindowState.Maximized, false);  //This is to show the error in IDE Screen.
                            RestoreMainForWithPreviusSize();
                            System.Threading.Thread.Sleep(1000);
                            //******** DO NOT REMOVE, This is to put the error form on top *******
                        }
                        // Runs after both success and failure, as long as a ladder was found.
                        UpdateLadderRungParameters();
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    var diagram = (CircuitDiagram)programEditor;
                }
                return retVal;

        }
        private bool SetCircuitTableInfo(ILadder ladder, bool result, ILadderCompiler ladderCompiler, ISerializer serializer)
        {
            EnumPLCTypes enumPLC = GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC);
            if (GlobalFunctions.IsFT1A(ladder.GetPlc().GetPLCType()))
            {
                long offset = 0;
                int totalcircuits = 1;

                // Restriction 1 is raised when the total ladder lines exceed
                // restrictionU3_4_User4_5_X_K_H_F. Restriction 2 is raised when one rung has more
                // than ladderLineSubroutine20 lines. Restriction 3 is raised when more than
                // ladderLineSubroutine21 non-coil elements share a row.
                int ladderLine = 0, ladderTotalLines = 0, restrictionU3_4_User4_5_X_K_H_F = 65535;
                int ladderLineSubroutine20 = 4, ladderLineSubroutine21 = 11;

                ILadder laddr1 = new Ladder();
                laddr1.FileName = ladder.FileName;
                laddr1.SetPlc(enumPLC);
                int firstOffsetMax = 0;
                int firstMnemonicAddress = 0;


                // The list object held by laddr1 is captured here, and every entry below is added
                // to it.
                var circuitTable = laddr1.CircuitTableList;
                var symbolTable = mainForm.TagManager.GetSymbolTable(-1);
                serializer.ReadCodeFile(Path.ChangeExtension(laddr1.FileName, ".cod"), symbolTable, 1, laddr1, isUploadedCodeFile, false);
                bool foundNullRung = false;
                int ladderLineAdjust = 0;
                long lastOffset = 0;
                bool addMainCircuitEntry = false;
                int offsetError = 1;
                // programIndex -1 stands for the main program. currentProgramId and
                // currentProgName name the program whose rungs are being walked, and the
                // restriction errors use them.
                int totalOOorNL = 0, currentProgramId = -1, programIndex = -1;
                string currentProgName = XMLResourceManager.Default.GetMLString("MAIN_PROGRAM_0", "Main Program");

                List<IRung> rungListwithoutContinuousLine = new List<IRung>();
                List<IRung> rungListwithContinuousLine = new List<IRung>();

                List<int> emptyLinesMain = new List<int>();
                Dictionary<int, List<int>> emptyLinesPerProgram = new Dictionary<int, List<int>>();
                Dictionary<int, int> rungIdx = new Dictionary<int, int>();
                // Both maps are keyed by program number, with 0 for the main program. The inner
                // map links a 1-based display line to the rung index on it. The list holds the
                // display lines that are blank or belong to commented rungs.
                Dictionary<int, Dictionary<int, int>> rungLookupPerNumber = new Dictionary<int, Dictionary<int, int>>();
                int yIndex = 0;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                if (ladderCompiler.ConvertMnemonicToLadder(laddr1, symbolTable))
                {
                    laddr1.RemoveContinuationLines();
                    foreach (IRung rung in laddr1.AllRungs)
                        rungListwithContinuousLine.Add(rung.CreateDeepCopy());
                    if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                        laddr1.AddContinuationLines();
                    laddr1.RecalculateRungStartPixels();

                    rungIdx = new Dictionary<int, int>();
                    //Main program
                    foreach (IRung rung in ladder.MainProgram.RungList)
                    {
                        // Each row gets the next display line number. Rows covered by an element
                        // running past the right rail are skipped by SkipLine and get no number.
                        // For example, SkipLine returning 2 on row 0 moves the loop to row 3.
                        for (int i = 0; i < rung.RungSize.Height; i++)
                        {
                            yIndex++;
                            rungIdx.Add(yIndex, rung.RungIndex);

                            if (rung.IsRungCommented() || IsBlankLine(i, rung))
                                emptyLinesMain.Add(yIndex);

                            i += SkipLine(i, rung);
                        }

                    }
                    rungLookupPerNumber.Add(0, rungIdx);
                    emptyLinesPerProgram.Add(0, emptyLinesMain);

                    //Subroutines
                    int maxSubraoutineNo = 0;
                    List<int> addedSubroutines = new List<int>();
                    // The highest subroutine number sets how many placeholder entries are made.
                    // That way every number from 1 up to it has a lookup, even if no subroutine
                    // uses that number.
                    for (var i = 0; i < ladder.Subroutines.Count; i++)
                    {
                        maxSubraoutineNo = Math.Max(maxSubraoutineNo, ladder.Subroutines[i].Number);
                        addedSubroutines.Add(ladder.Subroutines[i].Number);


                    }

                    for (int jobs = 1; jobs <= maxSubraoutineNo; jobs++)
                    {
                        emptyLinesMain = new List<int>();
                        emptyLinesPerProgram.Add(jobs, emptyLinesMain);
                        rungIdx = new Dictionary<int, int>();
                        rungLookupPerNumber.Add(jobs, rungIdx);
                    }


                    // Numbering restarts at 1 for each subroutine, and its maps replace the
                    // placeholder made for its number.
                    for (int i = 0; i < ladder.Subroutines.Count; i++)
                    {
                        rungIdx = new Dictionary<int, int>();
                        emptyLinesMain = new List<int>();
                        yIndex = 0;
                        rungListwithoutContinuousLine.Clear();
                        foreach (IRung rung in ladder.Subroutines[i].RungList)
                        {
                            for (int j = 0; j < rung.RungSize.Height; j++)
                            {
                                yIndex++;
                                rungIdx.Add(yIndex, rung.RungIndex);

                                if (rung.IsRungCommented() || IsBlankLine(j, rung))
                                    emptyLinesMain.Add(yIndex);
                                j += SkipLine(j, rung);
                            }
                        }
                        rungLookupPerNumber[ladder.Subroutines[i].Number] = rungIdx;
                        emptyLinesPerProgram[ladder.Subroutines[i].Number] = emptyLinesMain;
                    }

                    int rungCount = -1;

                    foreach (IRung rung in laddr1.AllRungs)
                    {
                        rungCount++;
                        if (totalOOorNL > 0)  //Get the height of the previous rung
                        {
                            offsetError = laddr1.AllRungs.ToArray()[totalOOorNL - 1].RungSize.Height;
                        }
                        totalOOorNL++;
                        // The first rung's second element sets the base address. Every rung
                        // visited must therefore have at least two elements.
                        if (firstOffsetMax == 0)
                        {
                            firstMnemonicAddress = rung.RungElementList[1].MnemonicAddress;
                        }

                        firstOffsetMax++;
                        // Lines from commented rungs count toward restriction 1 as well.
                        ladderTotalLines += rung.GetLadderLines();
                        // Commented rungs get no table entry and no restriction checks.
                        if (!rung.IsRungCommented())
                        {
                            // Line numbers restart at 1 in each subroutine. The first restart with
                            // a non-empty table sets foundNullRung for good, and from then on
                            // lines are shifted by the last table entry's line so they run on from
                            // the previous program.
                            if ((circuitTable.GetTotalNumberOfCircuit() > 0 &&
                                rung.StartLineNumber.Equals(1)) || foundNullRung)
                            {
                                ladderLine = (int)rung.StartLineNumber + ladderLineAdjust;
                                foundNullRung = true;
                            }
                            else
                            {
                                ladderLine = (int)rung.StartLineNumber;
                            }



                            if (rung.StartLineNumber.Equals(1) && foundNullRung)
                            {
                                // Closes the previous subroutine's section, since programIndex + 1
                                // still points at it. Its byte count is padded by 2 when it is not
                                // a multiple of 4. For example, lastOffset 50 and 38 bytes padded
                                // to 40 give (200 + 40) / 4 = 60. A last rung with a negative
                                // address adds 8 bytes instead.
                                if (addMainCircuitEntry)
                                {
                                    ladderLineAdjust = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).LadderLineNo;
                                    ladderLine = offsetError + ladderLineAdjust;
                                    var programRungs = laddr1.AllPrograms.ElementAt(programIndex + 1).AllRungs;
                                    long programBytes = laddr1.AllPrograms.ElementAt(programIndex + 1).MnemonicList.GetTotalBytesOfMachineCode();
                                    var lastProgramRung = programRungs.ElementAt(programRungs.Count() - 1);
                                    if (programBytes % 4 != 0)
                                        programBytes += 2;
                                    lastOffset = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).Offset;
                                    if (lastProgramRung.RungElementList[1].MnemonicAddress < 0)
                                        offset = (lastOffset * 4 + 8) / 4;
                                    else
                                        offset = (lastOffset * 4 + programBytes) / 4;
                                    circuitTable.AddCircuit(ladderLine, offset);

                                    addMainCircuitEntry = false;
                                }
                                // Opens the section for the subroutine now starting; AllPrograms
                                // element 0 is skipped as the main program. A table holding only
                                // one entry at offset 0 gives offset 1. A negative address moves
                                // on from lastOffset by 4 bytes for the first subroutine and by 8
                                // bytes otherwise. Any other address gives (address - 8) / 4, so
                                // 200 gives 48.
                                if (!addMainCircuitEntry)
                                {
                                    var laddr1progList = laddr1.AllPrograms.ToList();
                                    programIndex++;
                                    var subroutine = (Subroutine)laddr1progList.ElementAt(programIndex + 1);
                                    currentProgramId = subroutine.ID;
                                    currentProgName = subroutine.Number.ToString() +
                                                            " " + subroutine.Name;
                                    ladderLineAdjust = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).LadderLineNo;
                                    ladderLine = (int)rung.StartLineNumber + ladderLineAdjust;
                                    lastOffset = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).Offset;
                                    if (lastOffset.Equals(0L) && circuitTable.GetTotalNumberOfCircuit().Equals(1))
                                        offset = 1;
                                    else if (rung.RungElementList[1].MnemonicAddress < 0)
                                        offset = (lastOffset * 4 + (programIndex.Equals(0) ? 4 : 8)) / 4;
                                    else
                                        offset = (rung.RungElementList[1].MnemonicAddress - 8) / 4;

                                    circuitTable.AddCircuit(ladderLine, offset);

                                    addMainCircuitEntry = true;
                                }
                                ladderLineAdjust = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).LadderLineNo;
                                ladderLine = (int)rung.StartLineNumber + ladderLineAdjust;
                            }

                            // Only rungs whose stored copy has a non-negative address get an
                            // entry. With the first address at 120, an address of 136 gives (136 -
                            // 120) / 4 = 4 words.
                            if (rungListwithContinuousLine[rungCount].RungElementList[1].MnemonicAddress >= 0)
                            {

                                offset = rungListwithContinuousLine[rungCount].RungElementList[1].MnemonicAddress - firstMnemonicAddress;
                                offset = offset / 4;
                                var rungHeight = rung.RungSize.Height;
                                // The check uses the copy without continuation lines, so wrapped
                                // rows do not count as extra lines.
                                if (rungListwithContinuousLine[rungCount].GetLadderLines() > ladderLineSubroutine20)  //For restriction 2
                                {
                                    GetErrorLocation(ladder, laddr1,
                                        rungLookupPerNumber, rung,
                                        out var rungIndex, out var errPoint, emptyLinesPerProgram, currentProgramId);
                                    result = ShowRestrictionError(ladder, ref result, laddr1, "ERROR_RESTRICTION_2", currentProgName, currentProgramId,
                                     rungIndex, errPoint);
                                }

                                //Coil elements are excluded for restriction 3
                                var elementsWithoutCoils = new List<IRungElement>();
                                // Elements of the six listed coil types are left out of the row
                                // count.
                                for (int k = 0; k < rungListwithContinuousLine[rungCount].RungElementList.Count; k++)
                                {
                                    var element = rungListwithContinuousLine[rungCount].RungElementList[k];
                                    if (element.GetCoilType() != 1036 && element.GetCoilType() != 1037 && element.GetCoilType() != 1016 &&
                                        element.GetCoilType() != 1018 && element.GetCoilType() != 1017 && element.GetCoilType() != 1035)
                                    {
                                        elementsWithoutCoils.Add(element);
                                    }
                                }

                                // Elements are grouped by the row they end on. Each row over the
                                // limit shows its own error.
                                foreach (var ga in elementsWithoutCoils.GroupBy(a => a.EndPosition.Y))
                                {
                                    if (ga.Count() > ladderLineSubroutine21)  //For restriction 3
                                    {
                                        GetErrorLocation(ladder, laddr1,
                                            rungLookupPerNumber, rung,
                                            out var rungIndex, out var errPoint, emptyLinesPerProgram, currentProgramId);
                                        result = ShowRestrictionError(ladder, ref result, laddr1, "ERROR_RESTRICTION_3", currentProgName,
                                        currentProgramId, rungIndex, errPoint);
                                    }
                                }



                                // The entry is added even when a restriction error has just been
                                // shown.
                                circuitTable.AddCircuit(ladderLine, offset);

                            }
                        }
                    }



                    // Closes the last subroutine's section. Its line is the last rung's height, at
                    // least 1, after the previous entry's line. Its offset adds the last rung's
                    // machine-code bytes, or 8 when that is zero; for example, lastOffset 60 and
                    // 12 bytes give (240 + 12) / 4 = 63. The bytes are added only when laddr1's
                    // main rung list is non-empty and its last rung has elements.
                    if (addMainCircuitEntry)
                    {

                        ladderLineAdjust = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).LadderLineNo;
                        var rungHeights = laddr1.AllRungs.Last().RungSize.Height > 0 ? laddr1.AllRungs.Last().RungSize.Height : 1;
                        ladderLine = rungHeights + ladderLineAdjust;
                        lastOffset = circuitTable.GetCircuit(circuitTable.GetTotalNumberOfCircuit() - 1).Offset;
                        var sizeInBytesWithoutFill = lastOffset * 4;
                        if (((ILadder)laddr1).RungList != null &&
                            ((ILadder)laddr1).RungList.Count > 0 &&
                            ((ILadder)laddr1).RungList.Last().RungElementList.Count > 0)
                        {
                            var lastRung = laddr1.AllRungs.Last();
                            sizeInBytesWithoutFill += lastRung.GetMnemonicList().GetTotalBytesOfMachineCode().Equals(0) ? 8 :
                                lastRung.GetMnemonicList().GetTotalBytesOfMachineCode();
                        }
                        offset = sizeInBytesWithoutFill / 4;
                        circuitTable.AddCircuit(ladderLine, offset);
                        addMainCircuitEntry = false;
                    }

                    // Restriction 1 is checked once, after every rung has been counted, and is
                    // reported under the last program name reached.
                    if (ladderTotalLines > restrictionU3_4_User4_5_X_K_H_F)
                    {
                        string errorItem = "ERROR_RESTRICTION_1";
                        result = ShowRestrictionError(ladder, ref result, laddr1, errorItem, currentProgName, currentProgramId);
                    }

                    // The circuit total counts every rung of the main program and of each
                    // subroutine, whether or not it has a table entry.
                    totalcircuits = ((ILadder)laddr1).GetRungCount();
                    foreach (ISubroutine sub in laddr1.Subroutines)
                    {
                        totalcircuits += ((IProgram)sub).GetRungCount();
                    }
                    circuitTable.TotalCircuit = totalcircuits;
                    // The encoded table goes onto the editor ladder, and its byte count is added
                    // to the program size.
                    circuitTable.GenerateBinaryCodes();
                    ladder.CircuitTableList = circuitTable;
                    ladder.ProgramSize += circuitTable.BinaryCodes.Count;
                }

                var plc = GetPlc();
                if (plc != null)
                {
                    ((PLCFT1A)plc).CircuitTableSize = circuitTable.BinaryCodes.Count;
                }
                if (!ladderCompiler.ConvertLadderToMnemonics(ladder, symbolTable, true))
                {
                    result = false;
                }
                ladder.ProgramSize += circuitTable.BinaryCodes.Count;
            }
            return result;
        }
        /// <summary>
        /// A row counts as blank when no element starts on it apart from the four listed coil
        /// types. A row holding only such elements is therefore blank.
        /// </summary>
        private bool IsBlankLine(int y, IRung rung)
        {
            bool isBlnk = false;

            var rungElements = rung.RungElementList.Where(a => a.StartPosition.Y == y)
                .Where(a => !(a.GetCoilType() == 1036))
                .Where(a => !(a.GetCoilType() == 1037))
                .Where(a => !(a.GetCoilType() == 1035))
                .Where(a => !(a.GetCoilType() == 1318)).ToList();
            if (rungElements.Count <= 0)
            {
                isBlnk = true;
            }
            return isBlnk;
        }
        /// <summary>
        /// Counts the extra rows taken up by elements on row y that end past the right power rail,
        /// using integer division by the rail's X. With the rail at 10 and an element ending at 25,
        /// the result is 2. Elements inside the rail add nothing.
        /// </summary>
        private int SkipLine(int y, IRung rung)
        {
            var pos = 0;
            var rungWidth = rung.GetRightPowerRailPosition().X;
            var rungElements = rung.RungElementList.Where(a => a.StartPosition.Y == y).ToList();
            for (var i = 0; i < rungElements.Count; i++)
            {
                if (rungElements[i].EndPosition.X > rungWidth)
                {
                    pos += rungElements[i].EndPosition.X / rungWidth;
                }
            }
            return pos;
        }
        #endregion

    }
}
