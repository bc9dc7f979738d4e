/*
 * Handles instruction search across the main program and its subroutines, print commands, crash
 * recovery, automatic backups, opening downloader files and showing the main program page.
 * SearchInstruction scans the active program from the cursor, wraps around once, and applies the
 * whole-mnemonic and tag filters. If that finds nothing, SearchInstructionInSubroutines moves the
 * cursor to the next or previous program in tabArrayList and calls SearchInstruction again. This
 * recursion shares search state held in fields (the found lists, traverse counters,
 * forwardSwitch), which the first calls reset when the search text or options change. The backup
 * timer's Tick handler stops the timer and calls SaveBackupProject, which re-arms it through
 * SetBackupTimer only while automatic saving is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonClasses;
using CoreTweet;
using DevComponents.DotNetBar;
using global::WindLDR.CommonInterfaces;
using global::WindLDR.CommonInterfaces.RungManagement;
using global::WindLDR.CommonInterfaces.TagManager;
using global::WindLDR.CommonInterfaces.Serialization;
using global::WindLDR.Data;
using global::WindLDR.DataClasses;
using global::WindLDR.Drawing;
using global::WindLDR.Globals;
using global::WindLDR.Globals.Enums;
using global::WindLDR.Globals.Functions;
using global::WindLDR.Globals.Objects;
using global::WindLDR.Globals.WindLDROptions;
using global::WindLDR.ScreenEntityManager;
using global::WindLDR.ScreenEntityManager.EntityManager;
using global::WindLDR.FontManager;
using global::WindLDR.TriggerConditionManager;
using global::WindLDR.Serialization;
using global::WindLDR.DialogManager;

using WNV4CommonDialog;

using global::WindLDR.CommonInterfaces.DialogManager;
using global::WindLDR.CommonInterfaces.PLC;
using global::WindLDR.CommonInterfaces.Printing;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// finds the instruction
        /// </summary>
        /// <param name="selectedProgramSearch"></param>
        /// <param name="parameterSetting"></param>
        /// <param name="searchInstructionName"></param>
        /// <param name="tagName"></param>
        /// <param name="matchWholeInstruction"></param>
        /// <returns></returns>
        public bool SearchInstruction(string selectedProgramSearch, Search parameterSetting, string searchInstructionName,
            string tagName, bool matchWholeInstruction)
        {
            // Despite its name, this flag records that the single wrap-around retry further down
            // has been used. That retry may run at most once per call, so the do-while loop cannot
            // wrap forever.
            bool isInstructionfoundinSubroutines = false;
            // Set for the whole call and cleared in the finally block, so other code can tell a
            // search is running even when it ends by an early return.
            mainForm.SearchInProgress = true;

            // Changing the direction or options, or toggling a checkbox in the find dialog,
            // restarts the search. The list of already reported hits and the traverse counters are
            // then discarded, and every hit counts as new again.
            if (previousSearchParameterForFindInstruction != parameterSetting || FindInstruction.IsCheckBoxCheckedChanged)
            {
                FindInstruction.IsCheckBoxCheckedChanged = false;
                previousSearchParameterForFindInstruction = parameterSetting;
                listOfFoundInstrucions.Clear();
                isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                traverseCountString = traverseCountInstructuion = 0;
            }

            // A different search text also restarts the search. So does an empty remembered text,
            // which is the state before the first search.
            if (previousSearchDataString == String.Empty || previousSearchDataString != searchInstructionName)
            {
                previousSearchDataString = searchInstructionName;
                listOfFoundStrings.Clear();
                isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                traverseCountString = traverseCountInstructuion = 0;
            }

            try
            {
                bool isMainProgramPageActive = false;
                // With no active document the cursor goes to the main program (id -1) at its start
                // or end, depending on the direction. isMainProgramPageActive then lets the
                // Current Program branch below start at column 0 instead of column 1.
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(parameterSetting);
                    isMainProgramPageActive = true;
                }
                // The active document is assumed to be a LadderEditorPage. Its DiagramID selects
                // both the program and the symbol table used for tag matching.
                int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(currentLadderId);

                if (program == null)
                {
                    return false;
                }
                int currentRungNo = program.CurrentRungIndex;
                Point currentPosition = program.GetCurrentStartPostion();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentLadderId);

                // A cursor one past the last column of the final rung is pulled back onto the last
                // column. Otherwise the step below would start from outside the grid. For example,
                // with 10 columns, X=10 becomes X=9.
                if (currentPosition.X == (program.GetRung(program.GetRungCount() - 1)).GetLadderColumns())
                {
                    program.CurrentStartPosition = new Point((program.GetRung(program.GetRungCount() - 1)).GetLadderColumns() - 1, currentPosition.Y);
                }

                bool isInstructionFound = false;
                bool retVal = false;

                // Each pass moves the start point one column in the search direction and asks the
                // program for the next hit. If a hit fails the filters, the loop goes on from that
                // hit's position; it leaves through a break on an accepted hit, or ends when
                // FindInstruction returns false.
                do
                {
                    if ((parameterSetting & Search.Backward) == Search.Backward)
                    {
                        currentPosition = new Point(currentPosition.X - 1, currentPosition.Y);
                    }
                    else if ((parameterSetting & Search.Forward) == Search.Forward)
                    {
                        if (selectedProgramSearch == xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                        {
                            // forwardSwitch is raised when the cursor was just placed at a
                            // program's start. At rung 0, position (0,0), the position is then
                            // kept rather than advanced, so an instruction in the very first cell
                            // is examined once; the switch is lowered right away.
                            if (currentPosition == new Point(0, 0) && program.CurrentRungIndex == 0 && forwardSwitch)
                            {
                                currentPosition = new Point(0, 0);
                                currentPosition = new Point(currentPosition.X, currentPosition.Y);
                                forwardSwitch = false;
                            }
                            else
                            {
                                currentPosition = new Point(currentPosition.X + 1, currentPosition.Y);
                            }
                        }
                        else if (selectedProgramSearch == xmlResourceManager.GetMLString("CURRENT_PROGRAM_0") & isMainProgramPageActive)
                        {
                            currentPosition = new Point(0, 0);
                            currentPosition = new Point(currentPosition.X, currentPosition.Y);
                            isMainProgramPageActive = false;
                        }
                        else
                        {
                            currentPosition = new Point(currentPosition.X + 1, currentPosition.Y);
                        }
                    }
                    // FindInstruction updates currentRungNo and currentPosition through ref, so
                    // after a hit they point at the found element, and the next pass continues
                    // from there.
                    retVal = program.FindInstruction(searchInstructionName, parameterSetting, ref currentRungNo, ref currentPosition);
                    // On the first miss the search wraps once. Backward restarts from the end
                    // position of the last element in the last rung. Forward restarts from rung -1
                    // and point (-1,-1), which lies before the first cell.
                    if (!retVal && !isInstructionfoundinSubroutines)
                    {
                        isInstructionfoundinSubroutines = true;
                        int currentLadderIdInside = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                        IProgram periProgram = mainForm.ScreenManager.GetProgram(currentLadderIdInside);

                        if ((parameterSetting & Search.Backward) == Search.Backward)
                        {
                            IRung rung = periProgram.RungList[periProgram.RungList.Count - 1];
                            Point endPos = rung.RungElementList[rung.RungElementList.Count - 1].EndPosition;
                            currentRungNo = rung.RungIndex;
                            currentPosition = endPos;
                        }
                        else
                        {
                            Point fixedPoint = new Point(-1, -1);
                            currentRungNo = -1;
                            currentPosition = fixedPoint;
                        }
                        retVal = program.FindInstruction(searchInstructionName, parameterSetting, ref currentRungNo, ref currentPosition);
                    }
                    if (retVal)
                    {
                        isInstructionFound = true;

                        // The element covering the hit position, skipping vertical lines, is the
                        // one whose mnemonic and operands are checked.
                        IRungElement rungElement = program.GetRung(currentRungNo).GetNonVerticalLineCovering(currentPosition);
                        // For a whole-instruction match the element's mnemonic must equal the
                        // search text exactly. A partial hit such as a longer mnemonic that
                        // contains the text is rejected, and the loop goes on.
                        if (matchWholeInstruction)
                        {
                            string matchWholeInstructionString = rungElement.GetMnemonicSymbol();
                            if (matchWholeInstruction && (matchWholeInstructionString != searchInstructionName))
                            {
                                isInstructionFound = false;
                            }
                        }
                        if (isInstructionFound)
                        {
                            // With a tag name given, the hit is accepted only if some operand that
                            // has a field type maps, through the symbol table and its allocation
                            // number, to exactly that tag. If the loop runs past the last operand,
                            // no operand matched, and the search continues.
                            if (!string.IsNullOrEmpty(tagName))
                            {
                                int operandCount = rungElement.GetNoOfOperands();
                                int i;
                                for (i = 0; i < operandCount; i++)
                                {
                                    if (rungElement.GetOperand(i).EnumOperandFieldType != EnumOperandFieldType.NONE)
                                    {
                                        if (symbolTable.GetTagName(rungElement.GetOperand(i).AllocationNumber) == tagName)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (i < operandCount)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                } while (retVal);

                // retVal is true here only when the loop ended through a break, meaning an
                // accepted hit.
                if (retVal)
                {
                    isInstructionFoundAtleastOnce = retVal;
                    int ladderID = ((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID;
                    // The logical cell is converted to a screen point. That point is the key used
                    // to tell whether this hit was already reported during the current All
                    // Programs traversal.
                    Point drawPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(ladderID).RungList[currentRungNo], currentPosition);
                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
                        // In All Programs mode a hit is shown only if its point has not been
                        // reported yet. A repeat means the search has wrapped within this program,
                        // so it moves on to the next program instead.
                        if (listOfFoundInstrucions.Count == 0 || (!listOfFoundInstrucions.Contains(drawPoint)))
                        {
                            listOfFoundInstrucions.Add(drawPoint);
                            int tempIndex = currentRungNo;
                            SelectCoil(currentLadderId, currentRungNo, currentPosition);
                            if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                            {
                                Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                            }

                            ((LadderEditorPage) mainForm.GetActiveDocument()).BringCursorToFocus();
                            // The rung index is saved before the selection and focus calls and is
                            // then published to the main form as the found rung.
                            mainForm.FoundRungIndex = tempIndex;
                            return retVal;
                        }
                        else
                        {
                            // The repeated hit hands the search to the neighbouring program. If
                            // that finds nothing and nothing has ever been found, the call returns
                            // false. Otherwise the same hand-off is tried once more.
                            retVal = SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction, currentLadderId, retVal);
                            if (retVal)
                            {
                                return retVal;
                            }
                            else if (!retVal && !isInstructionFoundAtleastOnce)
                            {
                                return false;
                            }
                            else
                            {
                                return SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction, currentLadderId, retVal);
                            }
                        }
                    }
                    else
                    {
                        // In Current Program mode every accepted hit is selected and focused
                        // directly, with no check against earlier hits.
                        int tempIndex = currentRungNo;
                        SelectCoil(currentLadderId, currentRungNo, currentPosition);                        
                        if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                        {
                            Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                        }

                        ((LadderEditorPage) mainForm.GetActiveDocument()).BringCursorToFocus();
                        mainForm.FoundRungIndex = tempIndex;
                        return retVal;
                    }
                }
                else
                {
                    // traverseCountInstructuion counts program hops that found nothing. Once it
                    // exceeds the number of tabs and nothing has been found at all, the counter is
                    // reset and the search gives up, which stops the mutual recursion. For
                    // example, with three tabs the fourth empty hop still recurses and the fifth
                    // returns false.
                    if (traverseCountInstructuion > (tabArrayList.Count()) && !isInstructionFoundAtleastOnce)
                    {
                        traverseCountInstructuion = 0;
                        return false;
                    }
                    traverseCountInstructuion++;
                    retVal = SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction, currentLadderId, retVal);
                    return retVal;
                }                
            }
            finally
            {
                mainForm.SearchInProgress = false;
            }
        }

        /// <summary>
        /// Moves an All Programs search to the adjacent program and searches it through a recursive
        /// SearchInstruction call. For any other program selection it returns isStringFound
        /// unchanged. The found-points list is cleared first, because points are only unique within
        /// one program.
        /// </summary>
        private bool SearchInstructionInSubroutines(string selectedProgramSearch, Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, int currentLadderId, bool isStringFound)
        {
            listOfFoundInstrucions.Clear();
            if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) && ((parameterSetting & Search.Forward) == Search.Forward))
            {
                // Forward order follows tabArrayList. The last index wraps to -1, so the increment
                // lands on index 0. For example, with tabs [-1, 3, 5] and the current id 5 at
                // index 2, the next program is id -1.
                int ladderElement = GetCurrentArrayElement(currentLadderId);
                if (ladderElement == tabArrayList.Length - 1) 
                {
                    ladderElement = -1;
                }
                int traverseToNextProgram = ++ladderElement;
                // Raised so that the first cell of the next program is examined before the cursor
                // advances.
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList[traverseToNextProgram]);                
                bool isFound = SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                if (!isFound)
                {
                    // When nothing is found, the tab the search came from is shown again. If the
                    // searched program was the first entry (main program id -1), the index becomes
                    // Length, so Length-1 selects the last tab. In the example above, searching id
                    // -1 fails and tab 5 is shown.
                    if (tabArrayList[traverseToNextProgram] == -1)
                    {
                        traverseToNextProgram = tabArrayList.Length;
                    }
                    ShowTabPage(tabArrayList[traverseToNextProgram - 1]);
                    if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                    }
                }

                return isFound;
            }
            else if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) && ((parameterSetting & Search.Backward) == Search.Backward))
            {
                // Backward order walks tabArrayList in reverse. Index 0 wraps to Length, so the
                // decrement lands on the last index.
                int ladderElement = GetCurrentArrayElement(currentLadderId);
                if (ladderElement == 0)
                {
                    ladderElement = this.tabArrayList.Length;
                }
                int traverseToNextProgram = --ladderElement;
                this.SendCursorToEndOfProgram(tabArrayList[traverseToNextProgram]);
                bool isFound = this.SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                if (!isFound)
                {
                    // On failure, the tab the search came from is shown again. A search that
                    // wrapped to the last index sets the index to -1, so that +1 selects index 0.
                    if (traverseToNextProgram == tabArrayList.Length - 1)
                    {
                        traverseToNextProgram = -1;
                    }
                    ShowTabPage(tabArrayList[traverseToNextProgram + 1]);
                    if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                    }
                }
                return isFound;
            }
            return isStringFound;
        }

        /// <summary>
        /// Shows the program's tab and places its cursor on rung 0 at (0,0), the point forward
        /// searches start from.
        /// </summary>
        private void SendCursorToStartOfProgram(int programId)
        {
            IProgram ladderProgram = ShowTabPage(programId);
            ladderProgram.CurrentRungIndex = 0;
            ladderProgram.CurrentStartPosition = new Point(0, 0);
        }

        /// <summary>
        /// Shows the program's tab and places its cursor at the end position of the last element of
        /// the last rung. The program needs at least one rung with at least one element.
        /// </summary>
        private void SendCursorToEndOfProgram(int programId)
        {
            IProgram ladderProgram = ShowTabPage(programId);
            ladderProgram.CurrentRungIndex = ladderProgram.GetRungCount() - 1;            
            IRung rung = ladderProgram.RungList[ladderProgram.RungList.Count - 1];
            IRungElement rungElement = rung.RungElementList[rung.RungElementList.Count - 1];
            ladderProgram.CurrentStartPosition = rungElement.EndPosition;
        }

        /// <summary>
        /// Replaces currentProgram with the program after it in tabArrayList, wrapping from the
        /// last entry to the first, the same way as the forward search.
        /// </summary>
        private void GetNextProgram(ref IProgram currentProgram)
        {
            int ladderElement = GetCurrentArrayElement(((CommonInterfaces.IProgramEditor)currentProgram).ID);
            if (ladderElement == tabArrayList.Length - 1) { ladderElement = -1; }
            int traverseToNextProgram = ++ladderElement;
            IProgram nextProgram = mainForm.ScreenManager.GetProgram(tabArrayList[traverseToNextProgram]);
            currentProgram = nextProgram;
        }

        private void SendCursorToMainProgram(Search parameterSetting)
        {
            // The main program is identified by id -1 throughout, matching the DiagramID given to
            // its page in AddMainProgram.
            ShowTabPage(-1);
            if ((parameterSetting & Search.Backward) == Search.Backward)
            {
                SendCursorToEndOfProgram(-1);
            }
            else if ((parameterSetting & Search.Forward) == Search.Forward)
            {
                SendCursorToStartOfProgram(-1);
                // forwardSwitch is raised only for a forward start, so the first cell of the main
                // program is examined.
                forwardSwitch = true;
            }
        }

        /// <summary>
        /// Stores the find instruction data.
        /// </summary>
        /// <param name="selectedProgramSearch">The selected program search.</param>
        /// <param name="parameterSetting">The parameter setting.</param>
        /// <param name="searchInstructionName">Name of the search instruction.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="matchWholeInstruction">If set to <c>true</c> [match whole instruction].</param>
        /// <returns></returns>
        private bool SetFindInstructionData(string selectedProgramSearch, Search parameterSetting, string searchInstructionName,
            string tagName, bool matchWholeInstruction)
        {
            // Copies the search options onto the main form, where they are kept for later
            // searches. It always returns true.
            mainForm.SearchParameter = parameterSetting;
            mainForm.SerachInstructionName = searchInstructionName;
            mainForm.SearchInstructionTagName = tagName;
            mainForm.MatchWholeInstructionName = matchWholeInstruction;
            mainForm.SelectedProgram = selectedProgramSearch;
            return true;
        }

        /// <summary>
        /// Rebuilds the dictionary, keyed by program name, with the line range, rung range and
        /// cursor line of the main program and of each subroutine. Rung numbers are stored 1-based.
        /// </summary>
        public void SetLadderDataForMainFormAndSubroutine(Dictionary<string, ITabInformation> tabInfoList)
        {
            // The dictionary is cleared first. On every early return below it is left empty or
            // holds only the entries added so far.
            tabInfoList.Clear();

            ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();
            TabInformation mainTabInfo = new TabInformation();

            if (mainLadder == null)
            {
                return;
            }
            IRung currentRung = null;
            currentRung = (mainLadder as IProgram).GetRung((mainLadder as IProgram).CurrentRungIndex);

            if (currentRung == null)
            {
                return;
            }

            mainTabInfo.StartLineNo = (int)(mainLadder as IProgram).GetFirstLineNumber();
            mainTabInfo.EndLineNo = (int)(mainLadder as IProgram).GetLastLineNumber();

            // Line numbers below 1 mean the main program has no usable line range, and then no
            // entry is added at all.
            if (mainTabInfo.StartLineNo < 1 || mainTabInfo.EndLineNo < 1)
            {
                return;
            }

            mainTabInfo.CurrentLineNo = currentRung.IsRungCommented() ?
                        mainTabInfo.StartLineNo :
                        (int)currentRung.StartLineNumber + (mainLadder as IProgram).GetCurrentStartPostion().Y;

            // CurrentRungIndex is 0-based and is shown 1-based: index 0 becomes rung 1. EndRungNo
            // is the rung count itself.
            mainTabInfo.StartRungNo = (mainLadder as IProgram).GetStartRungNumber() + 1;
            mainTabInfo.EndRungNo = (mainLadder as IProgram).GetRungCount();
            mainTabInfo.CurrentRungNo = (mainLadder as IProgram).CurrentRungIndex + 1;
            mainTabInfo.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            mainTabInfo.SubroutineNo = -1;

            tabInfoList.Add(mainTabInfo.ProgramName, mainTabInfo);

            // Each subroutine is added under its display text. Dictionary.Add throws on a
            // duplicate key, so two subroutines with the same display text cannot both be added.
            foreach (ISubroutine subroutine in mainLadder.Subroutines)
            {
                IProgram ladder = mainForm.ScreenManager.GetProgram(subroutine.ID);
                TabInformation subTab = new TabInformation();

                IRung currentSubRung = null;
                currentSubRung = ladder.GetRung(ladder.CurrentRungIndex);

                // A subroutine without a current rung ends the whole method. The main entry and
                // any earlier subroutine entries stay, and later subroutines are skipped.
                if (currentSubRung == null)
                {
                    return;
                }
                subTab.StartLineNo = (int)ladder.GetFirstLineNumber();
                subTab.EndLineNo = (int)ladder.GetLastLineNumber();
                // For subroutines the cursor-based line is used only when IsRungCommentsNull is
                // true. Otherwise the first line is reported.
                subTab.CurrentLineNo = !ladder.IsRungCommentsNull ?
                        subTab.StartLineNo : (int)currentSubRung.StartLineNumber + ladder.GetCurrentStartPostion().Y;
                subTab.StartRungNo = ladder.GetStartRungNumber() + 1;
                subTab.EndRungNo = ladder.GetRungCount();
                subTab.CurrentRungNo = ladder.CurrentRungIndex + 1;
                subTab.ProgramName = subroutine.DisplayText;
                subTab.SubroutineNo = ladder.ID;
                tabInfoList.Add(subTab.ProgramName, subTab);
            }
        }

        public void UpdateFindInstructionDialog()
        {
            // Only the first owned FindInstruction form has its instruction list refilled.
            foreach(Form form in mainForm.OwnedForms)
            {
                FindInstruction findInstructionForm = form as FindInstruction;
                if(findInstructionForm != null)
                {
                    findInstructionForm.FillInstructionComboBox();
                    break;
                }
            }
        }

        public void FASListing()
        {
            printManagement.FASListing();
        }

        public void EXDListing()
        {
            printManagement.EXDListing();
        }

        /// <summary>
        /// Shows the tag name print settings dialog for the main ladder or the main circuit
        /// diagram, depending on the project type. The listing is printed only when the dialog
        /// returns true.
        /// </summary>
        public void TagNameListing()
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();

            if (!GlobalFunctions.IsFBDProgram())
            {
                ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();               

                //If the printSetting in the main program is null then read the printSetting from file
                if (mainLadder.PrintSettings == null)
                {
                    ISerializer serializer = new LadderSerialiser();
                    mainLadder.PrintSettings = serializer.ReadPrintSettings(mainLadder.FileName);
                }

                if (dialogManager.ShowTagNamePrintSettingsDialog(mainLadder))
                {
                    printManagement.TagNameListing();
                }
            }
            else
            {
                FBCommonInterfaces.ICircuitDiagram mainCircuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();

                //If the printSetting in the main program is null then read the printSetting from file
                if (mainCircuitDiagram.PrintSettings == null)
                {
                    ISerializer serializer = new LadderSerialiser();
                    mainCircuitDiagram.PrintSettings = serializer.ReadPrintSettings(mainCircuitDiagram.FileName);
                }

                if (dialogManager.ShowTagNamePrintSettingsDialog(mainCircuitDiagram))
                {
                    printManagement.TagNameListing();
                }
            }
        }

        /// <summary>
        /// A successful settings change marks the main program as modified, so the new print
        /// settings are saved with the project.
        /// </summary>
        public virtual bool PrintSettings()
        {
            if (printManagement.PrintSettings())
            {
                SetModifiedFlag(mainForm.ScreenManager.GetMainProgram().ID, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing in this class. Being virtual, it can be overridden.
        /// </summary>
        public virtual void PrintPreview()
        {
        }

        public void ActivatePrintPreview()
        {
            printManagement.ActivatePrintPreview();
        }

        /// <summary>
        /// Does nothing in this class. Being virtual, it can be overridden.
        /// </summary>
        public virtual void PrintDocument()
        {
        }

        /// <summary>
        /// If WindLDR crashes while working with a project, gives an option to recover the changes
        /// </summary>
        public bool ShowProjectRecoveryDialog(ArrayList fileList)
        {
            // When the application is started in PLC edit mode, no recovery is offered and false
            // is returned.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                return false;
            }

            string fileName = string.Empty;
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            // The dialog returns the recovery file the user picked. An empty or null result means
            // no recovery, and false is returned.
            fileName = dialogManager.ShowProjectRecoveryDialog(mainForm, fileList);

            if (!string.IsNullOrEmpty(fileName))
            {
                // The file is opened through the second OpenProjectFile argument set to true. The
                // cross-reference window is shown only if the user's ladder preference asks for
                // it.
                if (OpenProjectFile(fileName, true))
                {
                    if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                    {
                        SetCRButtonAndShowCRWindow(string.Empty);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// If WLDRV4 crashes while working with a project, gives an option to recover the changes
        /// </summary>
        public bool ShowProjectRecoveryDialogForWNV4(ArrayList fileList)
        {
            bool isRecoveryFileExist = false;
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                string fileToOpen = string.Empty;
                // The handler's constructor displays the recovery choice. FileForRecovery is read
                // afterwards and is empty when nothing was chosen.
                WindOINV3.DialogEventHandlers.ProjectRecoveryDialogHandler projectRecoveryDlg = new WindOINV3.DialogEventHandlers
                    .ProjectRecoveryDialogHandler(fileList, MainForm.Instance);

                fileToOpen = projectRecoveryDlg.FileForRecovery;
                if (!string.IsNullOrEmpty(fileToOpen))
                {
                    if (OpenProjectFile(fileToOpen, true))
                    {
                        // After a successful open, the recovered file's folder becomes the save
                        // path and the file is recorded as the current recovery project, so later
                        // saves and cleanup can refer to it.
                        WindOINV3.WNVManager.Default.SaveProjectPath = System.IO.Path.GetDirectoryName(fileToOpen);
                        if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                        {
                            SetCRButtonAndShowCRWindow(string.Empty);
                        }
                        WindOINV3.WNVManager.Default.CurrentRecoveryProject = fileToOpen;
                        isRecoveryFileExist = true;
                    }
                }
            }
            return isRecoveryFileExist;
        }

        /// <summary>
        /// Re-arms the backup timer with the configured interval in minutes, converted to
        /// milliseconds; for example, 5 minutes gives 5*60*1000 = 300000 ms. Removing the handler
        /// before adding it keeps exactly one Tick subscription however often this is called.
        /// </summary>
        public void SetBackupTimer()
        {
            Instance.backupTimer.Tick -= new System.EventHandler(this.backupTimer_Tick);
            Instance.backupTimer.Stop();

            int duration = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration;
            int newTimerIntervalInMs = duration * 60 * 1000;

            Instance.backupTimer.Interval = newTimerIntervalInMs;

            Instance.backupTimer.Tick += new System.EventHandler(this.backupTimer_Tick);
            // The interval and handler are always set, but in PLC edit mode the timer is not
            // started.
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                Instance.backupTimer.Start();
            }
        }

        /// <summary>
        /// Applies changed auto-save options only once. It re-arms the timer when automatic saving
        /// is on, disables it when off, and then clears the changed flag so later calls do nothing
        /// until the options change again.
        /// </summary>
        private void StartOrStopAutomaticBackupFile()
        {
            if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged)
            {
                if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave)
                {
                    Instance.backupTimer.Tick -= new System.EventHandler(this.backupTimer_Tick);
                    SetBackupTimer();
                }
                else
                {
                    EnableBackupTimer(false);
                }
                WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged = false;
            }
        }

        /// <summary>
        /// Writes a backup copy of the project into the serializer's temporary folder, then deletes
        /// files matching the backup name in the project directory. The Tick handler is removed
        /// first and added back only by SetBackupTimer at the end. An early return or a caught
        /// exception therefore leaves the timer without a handler.
        /// </summary>
        private void SaveBackupProject()
        {
            try
            {
                Instance.backupTimer.Tick -= new System.EventHandler(this.backupTimer_Tick);

                CommonInterfaces.IProgramEditor programEditor = GetMainProgram();
                if (!WindOINV3.WNVManager.Default.IsWNV4 && programEditor == null)
                {
                    return;
                }

                // The backup uses the project-level symbol table (-1) for ladder projects, or the
                // NV3 symbol table in WNV4 mode.
                ISymbolTable projects = mainForm.TagManager.GetSymbolTable(-1);
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    projects = WindOINV3.WNVManager.Default.NV3SymbolTable;
                }
                else
                {
                    projects = mainForm.TagManager.GetSymbolTable(-1);
                }
                string defaultBackupDirectory = LadderSerialiser.TempFolderPath;
                ISerializer ladderSerialiser = new LadderSerialiser();
                string fileName;
               
                System.IO.DirectoryInfo projectDirInfo;
                // In WNV4 mode the directory containing the temporary folder path and the new
                // project name are used. Otherwise the directory and base name of the main
                // program's file are used.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    projectDirInfo = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(WindOINV3.WNVManager.Default.TemporaryFolderPath));
                    fileName = WindOINV3.WNVManager.Default.NewProjectName;
                }
                else
                {
                    projectDirInfo = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(programEditor.FileName));
                    fileName = System.IO.Path.GetFileNameWithoutExtension(programEditor.FileName);
                }

                // The name is cut at its first "~"; for example, "Proj~1" becomes "Proj".
                if (fileName.Contains("~"))
                {
                    fileName = fileName.Substring(0, fileName.IndexOf("~"));
                }
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // The backup name is the base name plus the directory name from its first "~"
                    // onwards, plus an extension chosen by mode. For example, "Proj" with
                    // directory "Work~7" gives "Proj~7.pn4" or "Proj~7.pjw". A directory name
                    // without "~" makes Substring throw ArgumentOutOfRangeException, which the
                    // catch below handles.
                    Instance.BackupFileName = fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".pn4";
                }
                else
                {
                    Instance.BackupFileName = fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".pjw";
                }

                // Ladder and FBD projects are saved through different SaveProject overloads. In
                // WNV4 mode neither runs, and the recovery file is written separately below.
                if (!WindOINV3.WNVManager.Default.IsWNV4 && programEditor.IsLadder)
                {
                    ILadder ladder = programEditor as ILadder;

                    ladderSerialiser.SaveProject(Instance.BackupFileName, defaultBackupDirectory, projectDirInfo.FullName,
                        ladder, projects, ((CommonInterfaces.IProgramEditor)ladder).CustomMonitorList, true, WindOINV3.WNVManager.Default.IsWNV4);
                }
                else if (!WindOINV3.WNVManager.Default.IsWNV4 && programEditor.IsFBD)
                {
                    ladderSerialiser.SaveProject(Instance.BackupFileName, defaultBackupDirectory, projectDirInfo.FullName, projects, programEditor.CustomMonitorList, true, GetCircuitDiagram());
                }

                // In WNV4 mode a recovery file is written only if the project changed since the
                // last timer period. The modified flags are reset only when that save succeeds, so
                // a failed save is retried on the next tick.
                if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.IsTimerPeriodProjectModified() && this.SaveRecoveryFileForWNV4(defaultBackupDirectory))
                {
                    WindOINV3.WNVManager.Default.ResetTimerPeriodModifyFlags();
                }

                /* destroy the rest of the backup files */
                System.IO.FileInfo[] files = null;
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Every file in the project directory whose name is the backup name with any
                    // extension is deleted.
                    files = projectDirInfo.GetFiles(fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".*");
                }
                else
                {
                    files = projectDirInfo.GetFiles(fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".*");
                }
                for (int i = 0; i < files.Length; i++)
                {
                    files[i].Delete();
                }

                // The timer is re-armed only while automatic saving is enabled.
                if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave)
                {
                    SetBackupTimer();
                }
            }
            catch (System.IO.IOException ex)
            {
                System.Console.WriteLine("Save Backup Project: " + ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                System.Console.WriteLine("Save Backup Project: " + ex.Message);
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                System.Console.WriteLine("Save Backup Project: " + ex.Message);
            }
            finally
            {
                // The recovery-running flag is cleared however the method ends, including after
                // caught exceptions.
                WindOINV4.TagManager.NV3HelperFunctions.isRecoveryExcuting = false;
            }
        }

        /// <summary>
        /// Removes the current backup file from the temporary folder and forgets its name. Stopping
        /// the timer can be turned off through the argument.
        /// </summary>
        public void DeleteBackupProject(bool backUpflg = true)
        {
            if (backUpflg)
            {
                Instance.backupTimer.Stop();
            }
            if (!string.IsNullOrEmpty(Instance.BackupFileName))
            {
                // The path is built from the temporary folder and the name stored by
                // SaveBackupProject.
                string backupFile = LadderSerialiser.TempFolderPath + "\\" + Instance.BackupFileName;
                if (System.IO.File.Exists(backupFile))
                {
                    try
                    {
                        System.IO.File.Delete(backupFile);
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        System.Console.WriteLine("Directory not found.");
                    }
                }
                // The name is cleared whether or not the file existed, so a second call does
                // nothing.
                Instance.BackupFileName = string.Empty;
            }
        }

        public void EnableBackupTimer(bool isEnabled)
        {
            Instance.backupTimer.Enabled = isEnabled;
        }

        /// <summary>
        /// The timer is stopped before saving so a slow save cannot overlap the next tick.
        /// SaveBackupProject restarts it when automatic saving is on.
        /// </summary>
        private void backupTimer_Tick(Object sender, System.EventArgs e)
        {
            Instance.backupTimer.Stop();
            SaveBackupProject();
        }

        public string BackupFileName
        {
            get
            {
                return backupFileName;
            }
            set
            {
                backupFileName = value;
            }
        }

        /// <summary>
        /// Property used to track the edited changes
        /// </summary>
        public global::WindLDR.Globals.Enums.ProjectState CurrentFileState
        {
            get
            {
                // Reads and writes the field on Instance rather than on this object, so every
                // caller shares one project state.
                return Instance.currentFileState ;
            }
            set
            {
                Instance.currentFileState = value;
            }
        }

        /// <summary>
        /// Opens a downloader file by checking its CRC and then extracting the program bytes into a
        /// temporary .cod file. That file is opened and then deleted. It returns true only when the
        /// .cod file was written and opened.
        /// </summary>
        public bool OpenDownloaderFile(string downloaderFileName)
        {
            System.IO.FileStream fs = null;
            System.IO.BinaryReader br = null;
            try
            {
                bool result = false;
                fs = System.IO.File.Open(downloaderFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                br = new System.IO.BinaryReader(fs);
                long numBytes = fs.Length;
                byte[] bytesReadFromFile = new byte[numBytes];
                bytesReadFromFile = br.ReadBytes((int)numBytes);
                br.Close();               
                // Layout as read here: bytes 0-1 hold the stored CRC, and the CRC covers every
                // byte from offset 2 to the end.
                byte[] fileCRC = new byte[2];
                byte[] dataForCRC = new byte[bytesReadFromFile.Length - 2];
                Array.Copy(bytesReadFromFile, 0, fileCRC, 0, fileCRC.Length);
                Array.Copy(bytesReadFromFile, 2, dataForCRC, 0, bytesReadFromFile.Length - fileCRC.Length);
                // The computed CRC value is turned into bytes with BitConverter, which uses the
                // machine's byte order. It is compared with the two stored bytes in that same
                // order.
                byte[] calculatedCRC = BitConverter.GetBytes(CalculateCRCccitt(dataForCRC));
                bool haveUnusedByte = false;
                
                // haveUnusedByte is set on the first byte that differs, and the file is then
                // reported as corrupted and not opened.
                for (int i = 0; i < 2; i++)
                {
                    if (calculatedCRC[i] != fileCRC[i])
                    {
                        haveUnusedByte = true;
                        break;
                    }
                }
                if (haveUnusedByte)
                {
                    string fileCorruptMessage = this.xmlResourceManager.GetMLString("CRC_FAILED_MESSAGE", "The file is corrupted. The file cannot be opened.");
                    string errorString = this.xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    MessageBox.Show(fileCorruptMessage, errorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
                else
                {
                    // The payload starts at offset 32 and runs to the end of the file. Its length
                    // is (N-2)-30 = N-32; for example, a 100-byte file gives 68 bytes copied from
                    // offset 32.
                    byte[] restoreBytesReadFromFile = new byte[dataForCRC.Length - 30];
                    Array.Copy(bytesReadFromFile, 32, restoreBytesReadFromFile, 0, restoreBytesReadFromFile.Length);
                    System.IO.FileStream writefs = null;
                    System.IO.BinaryWriter writer = null;
                    try
                    {
                        // The .cod file takes the downloader file's base name and is created in
                        // the temporary folder, replacing any file of that name.
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(downloaderFileName) + ".cod";
                        string filePath = LadderSerialiser.TempFolderPath + "\\" + fileName;
                        writefs = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        writer = new System.IO.BinaryWriter(writefs);                        
                        writer.Write(restoreBytesReadFromFile);
                        writer.Close();
                        // open the converted file
                        OpenCODFile(filePath, true);
                        //deleting the cod file from temp folder
                        System.IO.File.Delete(filePath);
                        result = true;
                        // The downloader file, not the temporary .cod file, is added to the
                        // recent-files history.
                        mainForm.AddToFileHistory(downloaderFileName);
                    }
                    catch (System.IO.IOException e)
                    {
                        Console.WriteLine("Exception while creation of COD file : " + e.Message);
                    }
                    finally
                    {
                        // The writer and stream are closed again in finally, so they are released
                        // even when writing throws.
                        if (writer != null)
                        {
                            writer.Close();
                        }
                        if (writefs != null)
                        {
                            writefs.Close();
                        }
                    }
                }

                return result;
            }
            catch (System.IO.IOException e)
            {
                // Read failures are only written to the console, and the method returns false.
                Console.WriteLine("Exception while reading zld file: " + e.Message);
                return false;
            }
            finally
            {
                if (br != null)
                {
                    br.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Brings the main program's page to the front. If the page does not exist yet, it is
        /// created, added as a tab with the save button disabled and given a new undo/redo stack.
        /// Any exception here is caught and discarded, so the call never throws.
        /// </summary>
        public void ShowMainProgramPage()
        {
            try
            {
                global::WindLDR.CommonInterfaces.RungManagement.ILadder ladder = mainForm.ScreenManager.GetMainProgram();

                if (ladder != null)
                {
                    LDRDocument doc = mainForm.FindDocument(ladder.ID);
                    if (doc == null)
                    {
                        doc = AddMainProgram(ladder);
                        mainForm.ShowTabPage(doc);
                        mainForm.EnableSaveButton(false);
                        mainForm.ScreenManager.CreateNewUndoAndRedoStack(doc.DiagramID);
                    }
                    // Activation, a repaint and a native focus call all run on both paths, so an
                    // existing page also gets keyboard focus.
                    doc.Activate();
                    doc.Invalidate();
                    User32.SetFocus(doc.Handle);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the main program page with DiagramID -1, the id that search and cursor code use
        /// for the main program. The page's graphics and client rectangle are registered with the
        /// screen manager under the ladder's own id.
        /// </summary>
        public LadderEditorPage AddMainProgram(global::WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            LadderEditorPage doc = new MainProgramPage();

            doc.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
            doc.DiagramID = -1;
            doc.IsNewProject = false;
            // The temporary folder is the parent directory of the ladder's file, and FilePath is
            // the path the project was saved to.
            doc.TemporaryFolderPath = new System.IO.DirectoryInfo(ladder.FileName).Parent.FullName;
            doc.FilePath = ((CommonInterfaces.IProgramEditor)ladder).SavedFilePath;

            mainForm.ScreenManager.AddMainScreen(((CommonInterfaces.IProgramEditor)ladder).ID, doc.CreateGraphics(), doc.ClientRectangle, ladder);
            mainForm.ScreenManager.SetEditorMode(((CommonInterfaces.IProgramEditor)ladder).ID, mainForm.EditorMode);
            return doc;
        }

        /// <summary>
        /// Decides whether the program can be downloaded to the connected PLC by comparing its main
        /// size with the PLC's existing main program size. The result is Match only when the PLC
        /// reports 1024 and the program's main size exceeds 127; every other case returns NotMatch.
        /// </summary>
        MatchDownload isDownloadMatch(CommonInterfaces.IProgramEditor programEditor, PLCSystem inPLC)
        {
            var vendor = ""; var dataSize = ""; var title = "";
            UInt16 mainSize = 0; UInt16 existSize = 0;            
            // For version numbers of 5 and up, the main size is the main rung count. Older
            // programs use their original size. Both are truncated to 16 bits.
            if (programEditor.VersionNumber1 >= 5)
            {
                mainSize = (UInt16)(((ILadder)programEditor).GetMainRungCount());
            }
            else
            {
                mainSize = (UInt16)(programEditor).GetOriginalSize();
            }            
            existSize = (UInt16)inPLC.ExistingMainProgramSize;
            
            // A PLC reporting size 0 never matches.
            if (existSize == 0)
            {
                vendor = "SHARP";
                dataSize = "256";
                title = this.xmlResourceManager.GetMLString("Do_You_Want_To_Download_SHARP256", "The program settings are not compatible with the PLC. To download, set the PLC vendor to SHARP and data size to 256.");
                return MatchDownload.NotMatch;
            }

            if (existSize == 1024 && mainSize > 127)
            {
                return MatchDownload.Match;
            }
            else
            {
                // A program whose main size is 127 or less never matches, whatever the PLC
                // reports. For example, PLC 1024 with size 100 gives NotMatch, while PLC 1024 with
                // size 200 gives Match.
                if (mainSize <= 127)
                {
                    vendor = "SHARP";
                    dataSize = "128";
                    title = this.xmlResourceManager.GetMLString("Do_You_Want_To_Download_SHARP128", "The program settings are not compatible with the PLC. To download, set the PLC vendor to SHARP and data size to 128.");
                    return MatchDownload.NotMatch;
                }
                if (mainSize > 127)
                {
                    if (existSize == 256)
                    {
                        vendor = "SHARP";
                        dataSize = "1024";
                        title = this.xmlResourceManager.GetMLString("Do_You_Want_To_Download_SHARP1024X", "The program settings are not compatible with the PLC. To download, set the PLC vendor to SHARP and data size to 1024.");
                        return MatchDownload.NotMatch;
                    }
                    if (existSize == 128)
                    {
                        vendor = "TALVINIA";
                        title = this.xmlResourceManager.GetMLString("Do_You_Want_To_Download_TALVINIA", "The program settings are not compatible with the PLC. To download, set the PLC vendor to TALVINIA and data size to 1024.");
                        return MatchDownload.NotMatch;
                    }
                }                
            }
            return MatchDownload.NotMatch;
        }
        #region MY CODE
        /// <summary>
        /// Shows the ladder properies dialog.
        /// </summary>
        internal void ShowNewSubroutineDialog()
        {
            // Opens the dialog for a new subroutine, pre-filled with the next subroutine number
            // and a default name. The subroutine is created only if the dialog is confirmed.
            ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();

            int id = mainLadder.NextSubroutineNumber;
            string name = xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine");

            string errorMsg;

            // When the subroutine count has reached the supported maximum, an error is shown and
            // no dialog opens.
            if (mainLadder.Subroutines.Count >= mainLadder.MaximumSupportedSubroutines)
            {
                string subroutineMaxCaption = xmlResourceManager.GetMLString("NO_OF_SUBROUTINES_EXCEEDS_THE_MAX_LIMIT",
                    "The number of subroutines exceeds the maximum.");
                errorMsg = this.xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                MessageBox.Show(subroutineMaxCaption, errorMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            IDialogManager dialogManager = new global::WindLDR.DialogManager.dialogManager();
            bool isGoto = false;
            string gotoName = string.Empty;
            // The dialog may change the id and name and may set a goto target through its ref
            // arguments. The values returned after confirmation are the ones passed to
            // CreateNewSubroutine.
            if (dialogManager.ShowEditSubroutineInfoDialog(mainForm, mainLadder, ref id, ref name, false, ref isGoto, ref gotoName))
            {
                this.CreateNewSubroutine(id, name, isGoto, gotoName);
            }
        }
    }
    #endregion
} 
