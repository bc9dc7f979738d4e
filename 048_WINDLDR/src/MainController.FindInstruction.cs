/*
 * Drives find-instruction over a project's ladder programs, and also holds the tab summary,
 * listing, print and automatic backup helpers of the controller. CreateProgramList builds
 * tabArrayList, the search order of programs, with the main program as -1 at index 0 followed by
 * the subroutine and macro IDs. SearchAllInstruction walks that array in order, while
 * GetNextProgram and SearchInstructionInSubroutines step through it cyclically. SearchInstruction
 * moves to one hit per call: it steps the cursor, wraps once inside the active program and, when
 * all programs are searched, recurses through SearchInstructionInSubroutines into the next
 * program. Between calls it keeps visited-hit lists, flags and traversal counters in fields. The
 * backup timer's Tick runs SaveBackupProject, which detaches its handler, writes a backup and
 * rearms the timer through SetBackupTimer.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Serialization;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.DataClasses;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using Enums = WindLDR.Globals.Enums;

using WindLDR.MessageHandler;

using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;
using WindLDR.CommunicationManager;
using WindLDR.TagManager;

using WindLDR.ScreenEntityManager;

using CommonInterfaces;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

using System.Diagnostics;
using WindLDR.UserControls;

using System.Linq;
using System.Threading.Tasks;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    public partial class MainController
    {
        #region Properties
        /// <summary>
        /// Name only, without folder, of the latest backup file; DeleteBackupProject joins it to
        /// LadderSerialiser.TempFolderPath and resets it to empty, and SaveBackupProject rebuilds
        /// it on each save.
        /// </summary>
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

        // getting currentOpenFileState
        public Enums.ProjectState CurrentFileState
        {
            // Both accessors go to Instance's field rather than this object's, so reads and writes
            // land on whatever object Instance refers to.
            get
            {
                return Instance.currentFileState;
            }
            set
            {
                Instance.currentFileState = value;
            }
        }

        #endregion

        /// <summary>
        /// Collects every matching instruction into the search message list instead of selecting
        /// one, then shows the list in the info window. It scans the programs of tabArrayList in
        /// order, or only the active one when selectedProgramSearch equals the current-program
        /// text. It returns true when at least one hit passed the whole-name and tag filters.
        /// tabArrayList must already have been built by CreateProgramList.
        /// </summary>
        private bool SearchAllInstruction(string selectedProgramSearch, Search parameterSetting, string
                                   searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            // The scan always runs forward, whatever direction the caller passed, because each hit
            // is continued from one column to its right.
            parameterSetting = parameterSetting | Search.Forward;
            IMessageList messageList = MessageHandler.GetCurrentMessageList();
            // The shared message list is switched to search results and emptied, so entries from
            // an earlier search are not mixed in.
            MessageHandler.SetListType(ListType.SearchList);
            messageList.Clear();
            int totalFound = 0;
            String programName = string.Empty;
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            for (int count = 0; count < tabArrayList.Length; ++count)
            {
                // Opens the main program page when no editor page is active, because the lines
                // below cast the active document to LadderEditorPage.
                if (mainForm.GetActiveDocument() == null)
                {
                    ShowTabPage(-1);
                }
                // In current-program mode the loop index jumps to the active program's slot, and
                // the break after that program's scan ends the loop.
                if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    count = GetCurrentArrayElement(currentLadderId);
                }
                // Each program's IProgram and symbol table are looked up by its tabArrayList ID,
                // where -1 is the main program.
                IProgram ladderProgram = mainForm.ScreenManager.GetProgram(tabArrayList[count]);
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(tabArrayList[count]);
                programName = mainProgramLadderObject.GetProgramIDName(tabArrayList[count]);
                // Programs whose ID has no name in the main ladder are skipped.
                if (programName != string.Empty)
                {
                    int ladderId = ladderProgram.ID;
                    int rungNumber = 0;
                    // Starts true so the loop runs at least once; rungNumber and point are fresh
                    // for every program, so each scan begins at rung 0, cell (0,0).
                    bool instructionFound = true;

                    Point point = new Point(0, 0);
                    string listString = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
                    string searchString = xmlResourceManager.GetMLString("IDS_SEARCH");
                    while (instructionFound)
                    {
                        // FindInstruction moves rungNumber and point onto the hit it finds; a
                        // false result ends the scan of this program.
                        instructionFound = ladderProgram.FindInstruction(searchInstructionName, parameterSetting, ref rungNumber, ref point);

                        if (instructionFound)
                        {
                            IRung rungObject = ladderProgram.GetRung(rungNumber);
                            // The element covering the hit point is the one checked against the
                            // filters and written into the result text.
                            IRungElement element = rungObject.GetNonVerticalLineCovering(point);
                            bool isFound = true;
                            // Whole-name matching compares the element's mnemonic with the
                            // upper-cased search text, so "abc" matches a mnemonic "ABC" but not
                            // "ABCD".
                            if (matchWholeInstruction == true && element.GetMnemonicSymbol().Equals(searchInstructionName.ToUpperInvariant()) == false)
                            {
                                isFound = false;
                            }

                            // With a tag name, the hit is kept only if some operand whose field
                            // type is not NONE has exactly that tag name in this program's symbol
                            // table; the raw operand text is not compared here.
                            if (isFound && (string.IsNullOrEmpty(tagName) == false))
                            {
                                int numOperands = element.GetNoOfOperands();
                                int operandCount = 0;
                                for (; operandCount < numOperands; operandCount++)
                                {
                                    WindLDR.Globals.Structures.OperandStruct operand = element.GetOperand(operandCount);
                                    if (operand.EnumOperandFieldType != Enums.EnumOperandFieldType.NONE)
                                    {
                                        if (symbolTable.GetTagName(operand.AllocationNumber).Equals(tagName))
                                        {
                                            break;
                                        }
                                    }
                                }
                                // operandCount reaches numOperands only when no operand matched,
                                // which includes an element with no operands at all.
                                if (operandCount >= numOperands)
                                {
                                    isFound = false;
                                }
                            }

                            if (isFound)
                            {
                                string searchString2 = searchString + string.Format(listString, Convert.ToString(rungNumber + 1), (rungObject.StartLineNumber + point.Y), element.DisplaySearchResult(symbolTable), programName);
                                IError searchMessage = new Error(programName, ladderId, rungNumber, searchString2, point, point);
                                messageList.AddMessage(searchMessage, true);
                                // Stepping one column right makes the next FindInstruction call
                                // start past this hit rather than on the same cell.
                                point = new Point(point.X + 1, point.Y);
                                totalFound++;
                            }

                            // Rejected hits step the same way, so an element removed by the
                            // filters does not stop the scan.
                            if (isFound == false)
                            {
                                point = new Point(point.X + 1, point.Y);
                            }
                        }
                    }

                    // In current-program mode the cursor is refocused and the main form repainted
                    // here, and the loop then stops after this one program.
                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                    {
                        ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                        if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                        {
                            Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                        }
                        break;
                    }
                }
            }

            // Runs in both modes once the scanning ends; the collected results become visible
            // through ShowErrorMessages on the info window.
            if (Application.OpenForms[GlobalObjects.MainFormName] != null)
            {
                Application.OpenForms[GlobalObjects.MainFormName].Refresh();
            }
            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
            mainForm.InfoWindow.ShowErrorMessages();

            if (totalFound > 0)
            {
                return true;
            }
            return false;
           
        }
        
        
        /// <summary>
        /// Rebuilds tabArrayList, the search order of programs: the main program as -1 at index 0,
        /// then each subroutine ID, then each user-defined macro ID. For example, subroutines 3 and
        /// 5 with macro 9 give [-1, 3, 5, 9]. Callers that step through programs by index read this
        /// array, so it reflects the programs only as of the last call.
        /// </summary>
        public void CreateProgramList()
        {
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            int count = 0;
            // The size comes from SubroutineCount and UserDefineMacroCount, which must agree with
            // the number of items the two collections enumerate.
            tabArrayList = new int[mainProgramLadderObject.SubroutineCount + mainProgramLadderObject.UserDefineMacroCount + 1];
            tabArrayList[count] = -1;
            foreach (ISubroutine subroutine in mainProgramLadderObject.Subroutines)
            {
                tabArrayList[++count] = subroutine.ID;
            }
            foreach (IUserDefineMacro userDefineMacro in mainProgramLadderObject.UserDefineMacros)
            {
                tabArrayList[++count] = userDefineMacro.ID;
            }
        }

        /// <summary>
        /// Clears the found-at-least-once flags and the string and program traversal counters
        /// before a fresh search.
        /// </summary>
        private void InitializeSearchParameter()
        {
            isInstructionFoundAtleastOnce = isStringFoundAtleastOnce = false;
            traverseCountString = searchInstProgramCounts = 0;
        }

        /// <summary>
        /// Linear lookup of a ladder ID in tabArrayList. It returns the ID's index, or
        /// tabArrayList.Length when the ID is absent, so callers that index with the result need
        /// the ID to be present.
        /// </summary>
        private int GetCurrentArrayElement(int currentLadderId)
        {
            int count = 0;
            for (; count < tabArrayList.Length; count++)
            {
                if (tabArrayList[count] == currentLadderId)
                {
                    break;
                }
            }
            return count;
        }


        


        /// <summary>
        /// ShowTabPage brings the program's page forward and returns its IProgram; the cursor then
        /// goes to rung 0 at (0,0).
        /// </summary>
        private void SendCursorToStartOfProgram(int programId)
        {
            IProgram ladderProgram = ShowTabPage(programId);
            ladderProgram.CurrentRungIndex = 0;
            ladderProgram.CurrentStartPosition = new Point(0, 0);
        }

        /// <summary>
        /// Places the cursor on the last rung, at the end position of that rung's last element; the
        /// program needs at least one rung that holds at least one element.
        /// </summary>
        private void SendCursorToEndOfProgram(int programId)
        {
            IProgram ladderProgram = ShowTabPage(programId); 
            ladderProgram.CurrentRungIndex = ladderProgram.GetRungCount() - 1;
            IRung rung = ladderProgram.RungList[ladderProgram.RungList.Count - 1];
            IRungElement element = rung.RungElementList[rung.RungElementList.Count - 1];
            ladderProgram.CurrentStartPosition = element.EndPosition; 
        }

        /// <summary>
        /// Advances currentProgram to the next entry of tabArrayList, wrapping from the last entry
        /// to the main program. For example, with [-1, 3, 5] program 5 is followed by the main
        /// program (-1). It is handed to the replace dialog as a delegate.
        /// </summary>
        private void GetNextProgram(ref IProgram currentProgram)
        {
            int count = GetCurrentArrayElement(currentProgram.ID);
            if (count == tabArrayList.Length - 1)
            {
                count = -1;
            }
            int programCount = ++count;
            IProgram ladderProgram = mainForm.ScreenManager.GetProgram(tabArrayList[programCount]);
            currentProgram = ladderProgram;
        }

        /// <summary>
        /// Shows the main program and sets the cursor for a search starting there: at its end for a
        /// backward search, at its start for a forward one. Backward is tested first, so it wins
        /// when both flags are set.
        /// </summary>
        private void SendCursorToMainProgram(Search parameterSetting)
        {
            ShowTabPage(-1);
            if ((int)(parameterSetting & Search.Backward) == (int)Search.Backward)
            {
                SendCursorToEndOfProgram(-1);
                return;
            }
            else if ((int)(parameterSetting & Search.Forward) == (int)Search.Forward)
            {
                SendCursorToStartOfProgram(-1);
                // forwardSwitch makes the first forward step in SearchInstruction examine (0,0)
                // itself instead of moving on to column 1.
                forwardSwitch = true;
            }
        }

        /// <summary>
        /// Stores the find parameters on the main form so that later code can read back the same
        /// search; it always returns true.
        /// </summary>
        private bool SetFindInstructionData(string selectedProgramSearch, Search parameterSetting, string
                                    searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            mainForm.SearchParameter = parameterSetting;
            mainForm.SerachInstructionName = searchInstructionName;
            mainForm.SearchInstructionTagName = tagName;
            mainForm.MatchWholeInstructionName = matchWholeInstruction;
            mainForm.SelectedProgram = selectedProgramSearch;
            return true;
        }

        

        /// <summary>
        /// Fills tabInfoList, keyed by program display name, with the line range, rung range,
        /// current line and current rung of the main program (SubroutineNo -1), then of the
        /// subroutines and user-defined macros until an early return. Rung numbers are 1-based, so
        /// CurrentRungIndex 0 gives CurrentRungNo 1. Dictionary.Add throws if two programs share a
        /// display name.
        /// </summary>
        public void SetLadderDataForMainFormAndSubroutineUserDefinedMacro(Dictionary<string, ITabInformation> tabInfoList)
        {
            // The list is cleared first, so every early return below leaves it empty or holding
            // only the entries added up to that point.
            tabInfoList.Clear();
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            TabInformation tabInfo = new TabInformation();
            if (mainProgramLadderObject == null)
            {
                return;
            }
            
            IRung currentRungObject = null;

            currentRungObject = (mainProgramLadderObject as IProgram).GetRung((mainProgramLadderObject as IProgram).CurrentRungIndex);
            if (currentRungObject == null)
            {
                return;
            }
            tabInfo.StartLineNo = (int)((mainProgramLadderObject as IProgram).GetFirstLineNumber());
            tabInfo.EndLineNo = (int)((mainProgramLadderObject as IProgram).GetLastLineNumber());

            // Added this condition to handle Output--PNV and all the Capture log issues
            // since in case of Debug module, line numbers will be Zero.
            if (tabInfo.StartLineNo < 1 || tabInfo.EndLineNo < 1)
            {
                return;
            }

            tabInfo.CurrentLineNo = currentRungObject.IsRungCommented() ? tabInfo.StartLineNo :
                (int)currentRungObject.StartLineNumber + (mainProgramLadderObject as IProgram).GetCurrentStartPostion().Y;
            // StartRungNo is GetStartRungNumber plus one and EndRungNo is the rung count, so the
            // stored range is 1-based.
            tabInfo.StartRungNo = (mainProgramLadderObject as IProgram).GetStartRungNumber() + 1;
            tabInfo.EndRungNo = (mainProgramLadderObject as IProgram).GetRungCount();
            tabInfo.CurrentRungNo = (mainProgramLadderObject as IProgram).CurrentRungIndex + 1;
            tabInfo.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            tabInfo.SubroutineNo = -1;
            tabInfoList.Add(tabInfo.ProgramName, tabInfo as ITabInformation);  

            foreach (ISubroutine subRout in mainProgramLadderObject.Subroutines)
            {
                IProgram subroutineObject = mainForm.ScreenManager.GetProgram(subRout.ID);
                TabInformation subroutine = new TabInformation();


                IRung subrutineCurRungObj = null;

                subrutineCurRungObj = subroutineObject.GetRung(subroutineObject.CurrentRungIndex);
                // A subroutine without a current rung ends the whole method, so the later
                // subroutines and all macros are left out.
                if (subrutineCurRungObj == null)
                {
                    return;
                }

                subroutine.StartLineNo = (int)(subroutineObject.GetFirstLineNumber());
                subroutine.EndLineNo = (int)(subroutineObject.GetLastLineNumber());
                // Subroutines test IsRungCommentsNull instead of the rung's comment flag: when it
                // is false the first line is reported, and only when it is true is the cursor line
                // computed.
                subroutine.CurrentLineNo = !subroutineObject.IsRungCommentsNull ?
                    subroutine.StartLineNo : (int)subrutineCurRungObj.StartLineNumber + subroutineObject.GetCurrentStartPostion().Y;
                subroutine.StartRungNo = (subroutineObject.GetStartRungNumber()) + 1;
                subroutine.EndRungNo = subroutineObject.GetRungCount();
                subroutine.CurrentRungNo = subroutineObject.CurrentRungIndex + 1;
                subroutine.ProgramName = subRout.DisplayText;
                subroutine.SubroutineNo = subroutineObject.ID;
                tabInfoList.Add(subroutine.ProgramName, subroutine as ITabInformation);
            }
            foreach (IUserDefineMacro macroRout in mainProgramLadderObject.UserDefineMacros)
            {
                IProgram macroObject = mainForm.ScreenManager.GetProgram(macroRout.ID);
                TabInformation macro = new TabInformation();

                IRung macroCurRungObj = null;

                macroCurRungObj = macroObject.GetRung(macroObject.CurrentRungIndex);
                // Unlike a subroutine, a macro without a current rung is only skipped, and the
                // loop goes on to the next macro.
                if (macroCurRungObj != null)
                {
                    macro.StartLineNo = (int)macroObject.GetFirstLineNumber();
                    macro.EndLineNo = (int)macroObject.GetLastLineNumber();
                    macro.CurrentLineNo = !macroObject.IsRungCommentsNull ?
                        macro.StartLineNo : (int)macroCurRungObj.StartLineNumber + macroObject.GetCurrentStartPostion().Y;
                    macro.StartRungNo = macroObject.GetStartRungNumber() + 1;
                    macro.EndRungNo = macroObject.GetRungCount();
                    macro.CurrentRungNo = macroObject.CurrentRungIndex + 1;
                    macro.ProgramName = macroRout.DisplayText;
                    macro.SubroutineNo = macroObject.ID;
                    tabInfoList.Add(macro.ProgramName, macro as ITabInformation);
                }
            }
        }

        
        /// <summary>
        /// Opens the find/replace dialog on the active program, passing it the tag manager and that
        /// program's undo stack. The dialog gets callbacks to select an element, step to the next
        /// program, show a tab and set the modified flag. When the dialog reports a change, the
        /// project window's program nodes are refreshed.
        /// </summary>
        private void OpenReplaceDialog(bool showReplaceTab)
        {
            if (mainForm.GetActiveDocument() == null)
            {
                ShowTabPage(-1);
            }
            int activeID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
            IProgram ladderProgram = mainForm.ScreenManager.GetProgram(activeID);
            // Rebuilt here so that the GetNextProgram callback steps over the programs as they are
            // now.
            CreateProgramList();
            IStack undoStackForAP = mainForm.ScreenManager.GetUndoStack(activeID);

            IDialogManager dialogMgr = new dialogManager();
            {
                dialogMgr.DelSelectCoil += new DelSelectCoil(SelectCoil);
                dialogMgr.DelGetNextProgram += new DelGetNextProgram(GetNextProgram);
                dialogMgr.DelShowTabPage += new DelShowTabPage(ShowTabPage);
                dialogMgr.DelSetModifiedFlag += new DelSetModifiedFlag(SetModifiedFlag);
            }
            bool isModified = dialogMgr.ShowReplaceDialog(mainForm, ladderProgram, mainForm.TagManager, showReplaceTab, activeID, undoStackForAP);
            if (isModified)
            {
                mainForm.ProjectWindow.UpdateAllProgramNodes();
            }
        }

        #region Listing

        public void FASListing()
        {
            printManagement.FASListing();
        }


        public void EXDListing()
        {
            printManagement.EXDListing();
        }

        /// <summary>
        /// Shows the tag-name print settings dialog for the main ladder or, in an FBD project, for
        /// the main circuit diagram, and prints the tag-name listing only if the dialog returns
        /// true. When no print settings are held in memory, LadderSerialiser first reads them from
        /// the project file.
        /// </summary>
        public void TagNameListing()
        {
            IDialogManager dialog = new dialogManager();
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram(); 
                if (mainProgramLadderObject.PrintSettings == null)
                {
                    LadderSerialiser serializerObject = new LadderSerialiser();
                    mainProgramLadderObject.PrintSettings = serializerObject.ReadPrintSettings(mainProgramLadderObject.FileName);
                }
                if (dialog.ShowTagNamePrintSettingsDialog(mainProgramLadderObject))
                {
                    printManagement.TagNameListing();
                    return;
                }
            }
            else
                {
                    FBCommonInterfaces.ICircuitDiagram mainProgramCircuitDaigram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                if (mainProgramCircuitDaigram.PrintSettings == null)
                {
                    LadderSerialiser serializerObject = new LadderSerialiser();
                    mainProgramCircuitDaigram.PrintSettings = serializerObject.ReadPrintSettings(mainProgramCircuitDaigram.FileName);
                }
                if (dialog.ShowTagNamePrintSettingsDialog(mainProgramCircuitDaigram))
                {
                    printManagement.TagNameListing();
                    return;
                }
            }
        }

        #endregion

        #region Print Functions

        /// <summary>
        /// When the print settings dialog is accepted, the main program is flagged as modified so
        /// that the project counts as changed.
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

        public virtual void PrintPreview()
        {
        }

        public void ActivatePrintPreview()
        {
            printManagement.ActivatePrintPreview();
        }

        public virtual void PrintDocument()
        {
        }
        #endregion

        

        
        public void InitBackupTimer()
        {
            // isInitTimerFlag stops repeated calls from attaching backupTimer_Tick more than once.
            if(!isInitTimerFlag)
            {
                backupTimer.Tick += new System.EventHandler(backupTimer_Tick);
                isInitTimerFlag = true;
            }
        }



        /// <summary>
        /// Stops the backup timer, deletes the file named by BackupFileName from the temp folder
        /// and clears the name. A DirectoryNotFoundException returns early and leaves the name set,
        /// while a file that does not exist simply has its name cleared.
        /// </summary>
        public void DeleteBackupProject()
        {
            backupTimer.Stop();
            if (string.IsNullOrEmpty(Instance.BackupFileName) == false)
            {
                //Add for File IO optimization 
                //Now Backups are saved in temp folder
                string backupFilePath = LadderSerialiser.TempFolderPath + "\\" + Instance.BackupFileName;
                if (File.Exists(backupFilePath))
                {
                    try
                    {
                        File.Delete(backupFilePath);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        Console.WriteLine("Directory not found.");
                        return;
                    }
                }
                Instance.BackupFileName = string.Empty;
            }
        }
        
        public void EnableBackupTimer(bool isEnabled)
        {
            // Enabling is refused while AutomaticFileSave is off in WindLDROptionsData; disabling
            // always goes through.
            if (WindLDROptions.WindLDROptionsData.Instance.AutomaticFileSave == false)
            {
                if (isEnabled == true)
                    return;
            }

            backupTimer.Enabled = isEnabled;
        }

        #region Private Methods
        //==========================================================
        private void backupTimer_Tick(object sender, System.EventArgs e)
        {
            // Tick runs on the UI thread, and the save runs there too, so the project is not read
            // while it is being edited.
            SaveBackupProject();
        }
        //==========================================================
        #endregion
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.PrintAndBackup.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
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
    using global::WindLDR.DataClasses;
    using global::WindLDR.Globals;
    using global::WindLDR.Globals.Enums;
    using global::WindLDR.Globals.Functions;
    using global::WindLDR.Globals.Objects;
    using global::WindLDR.Globals.WindLDROptions;
    using global::WindLDR.ScreenEntityManager;
    using global::WindLDR.Serialization;
    using global::WindLDR.DialogManager;
    using global::WindLDR.CommonInterfaces.DialogManager;

    partial class MainController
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
            // Set once the in-program wrap below has been tried, so each call wraps around the
            // program at most once.
            bool isInstructionfoundinSubroutines = false;
            // Stays true for the whole call. The finally clears it, and nested calls made through
            // SearchInstructionInSubroutines also clear it before the outer call returns.
            mainForm.SearchInProgress = true;

            // A change of direction, or a changed dialog checkbox, starts a new round: the
            // visited-hit points, the found flags and the traversal counters are reset.
            if (previousSearchParameterForFindInstruction != parameterSetting || FindInstruction.IsCheckBoxCheckedChanged)
            {
                FindInstruction.IsCheckBoxCheckedChanged = false;
                previousSearchParameterForFindInstruction = parameterSetting;
                listOfFoundInstrucions.Clear();
                isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                traverseCountString = traverseCountInstructuion = 0;
            }

            // A new search text resets the string list and the same flags and counters.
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
                // With no page open, the search starts from the main program, at its end or start
                // according to direction; isMainProgramPageActive lets a current-program forward
                // search begin at (0,0).
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(parameterSetting);
                    isMainProgramPageActive = true;
                }
                // From here on the active page is a LadderEditorPage, and its DiagramID selects
                // the program and symbol table that are searched.
                int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(currentLadderId);

                if (program == null)
                {
                    return false;
                }
                int currentRungNo = program.CurrentRungIndex;
                Point currentPosition = program.GetCurrentStartPostion();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentLadderId);

                // When the cursor sits at the last rung's column count, for example X 10 with 10
                // columns, the program's stored cursor is pulled back to column 9; the local
                // currentPosition keeps its old value.
                if (currentPosition.X == (program.GetRung(program.GetRungCount() - 1)).GetLadderColumns())
                {
                    program.CurrentStartPosition = new Point((program.GetRung(program.GetRungCount() - 1)).GetLadderColumns() - 1, currentPosition.Y);
                }

                bool isInstructionFound = false;
                bool retVal = false;

                // Steps one cell, asks FindInstruction for the next hit, and repeats until a hit
                // passes the whole-name and tag filters or nothing more is found.
                do
                {
                    // The step taken before each FindInstruction call keeps the last hit from
                    // being found again: one column left going backward, one column right going
                    // forward.
                    if ((parameterSetting & Search.Backward) == Search.Backward)
                    {
                        currentPosition = new Point(currentPosition.X - 1, currentPosition.Y);
                    }
                    else if ((parameterSetting & Search.Forward) == Search.Forward)
                    {
                        if (selectedProgramSearch == xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                        {
                            // After a hop to a new program, forwardSwitch at rung 0, cell (0,0)
                            // leaves the position unchanged once, so an element in the very first
                            // cell is not skipped.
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
                            // A current-program forward search that had to open the main page
                            // starts at (0,0) once, then steps normally.
                            currentPosition = new Point(0, 0);
                            currentPosition = new Point(currentPosition.X, currentPosition.Y);
                            isMainProgramPageActive = false;
                        }
                        else
                        {
                            currentPosition = new Point(currentPosition.X + 1, currentPosition.Y);
                        }
                    }
                    retVal = program.FindInstruction(searchInstructionName, parameterSetting, ref currentRungNo, ref currentPosition);
                    // On the first miss in this call, the search restarts in the same program from
                    // its far end so that it wraps round the program. Going backward it starts
                    // from the end of the last element of the last rung; going forward it starts
                    // from rung -1 at (-1,-1).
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
                        // If this retry misses too, retVal stays false and the loop ends.
                        retVal = program.FindInstruction(searchInstructionName, parameterSetting, ref currentRungNo, ref currentPosition);
                    }
                    if (retVal)
                    {
                        isInstructionFound = true;

                        IRungElement rungElement = program.GetRung(currentRungNo).GetNonVerticalLineCovering(currentPosition);
                        // Whole-name matching here is an exact, case-sensitive comparison of the
                        // mnemonic with the search text.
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
                            if (!string.IsNullOrEmpty(tagName))
                            {
                                int operandCount = rungElement.GetNoOfOperands();
                                int i;
                                // A hit with a tag filter is accepted only if one of its non-empty
                                // operands is that operand or maps to exactly that tag name in the
                                // symbol table; otherwise the loop moves on to the next hit.
                                for (i = 0; i < operandCount; i++)
                                {
                                    if (rungElement.GetOperand(i).EnumOperandFieldType != EnumOperandFieldType.NONE)
                                    {
                                        if (symbolTable.GetTagName(rungElement.GetOperand(i).AllocationNumber) == tagName || rungElement.GetOperand(i).AllocationNumber == tagName)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // A break out of the operand loop leaves i below operandCount,
                                // which accepts the hit and ends the search loop; otherwise retVal
                                // stays true and the search continues from this hit.
                                if (i < operandCount)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // With no tag filter, the first hit that passes the name check is
                                // accepted.
                                break;
                            }
                        }
                    }
                } while (retVal);

                if (retVal)
                {
                    isInstructionFoundAtleastOnce = retVal;
                    int ladderID = ((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID;
                    // The hit's screen point identifies it in listOfFoundInstrucions, which
                    // all-programs mode uses to notice that the search has come back to a hit
                    // already shown.
                    Point drawPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(ladderID).RungList[currentRungNo], currentPosition);
                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
                        // A new hit is recorded, selected with SelectCoil, the form repainted and
                        // the cursor focused; FoundRungIndex receives the hit's rung index.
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
                            mainForm.FoundRungIndex = tempIndex;
                            return retVal;
                        }
                        else
                        {
                            // A repeated hit means this program's hits have all been shown, so the
                            // search moves on to the next program. If that fails and nothing was
                            // found in this round it returns false; otherwise it tries the next
                            // program again.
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
                        // Outside all-programs mode the hit is selected with no check for repeats.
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
                    // Each miss in this program counts one hop, and once more hops than programs
                    // have failed with nothing found, the counter is reset and false is returned,
                    // which stops the recursion over programs. For example, with four programs the
                    // sixth consecutive miss returns false.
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
        /// Hops to the neighbouring program in tabArrayList, cyclically, and searches there by
        /// calling SearchInstruction again. It only acts in all-programs mode and otherwise returns
        /// isStringFound unchanged. The visited-hit list is cleared first, since its points belong
        /// to the program being left.
        /// </summary>
        private bool SearchInstructionInSubroutines(string selectedProgramSearch, Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, int currentLadderId, bool isStringFound)
        {
            listOfFoundInstrucions.Clear();
            if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) && ((parameterSetting & Search.Forward) == Search.Forward))
            {
                // Going forward, the target is the index after the current program, wrapping from
                // the last entry to 0. For example, from index 3 of [-1, 3, 5, 9] it goes to index
                // 0, the main program. The cursor is placed at that program's start with
                // forwardSwitch set.
                int ladderElement = GetCurrentArrayElement(currentLadderId);
                if (ladderElement == tabArrayList.Length - 1) 
                {
                    ladderElement = -1;
                }
                int traverseToNextProgram = ++ladderElement;
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList[traverseToNextProgram]);                
                bool isFound = SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                // On failure, the tab of the program the hop started from is shown again: the
                // entry before the target, or the last entry when the target was the main program
                // at index 0.
                if (!isFound)
                {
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
                // Going backward, the target is the index before the current one, wrapping from 0
                // to the last entry, and the cursor is placed at the end of that program.
                int ladderElement = GetCurrentArrayElement(currentLadderId);
                if (ladderElement == 0)
                {
                    ladderElement = this.tabArrayList.Length;
                }
                int traverseToNextProgram = --ladderElement;
                this.SendCursorToEndOfProgram(tabArrayList[traverseToNextProgram]);
                bool isFound = this.SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                // On failure, the hop's origin is shown again: the entry after the target, or
                // index 0 when the target was the last entry.
                if (!isFound)
                {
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
        /// Builds the same tab summary as SetLadderDataForMainFormAndSubroutineUserDefinedMacro,
        /// but only for the main program and subroutines; user-defined macros are not added. It has
        /// the same early returns, so a missing main program, a missing current rung or a line
        /// number below 1 leaves the list empty or partly filled.
        /// </summary>
        public void SetLadderDataForMainFormAndSubroutine(Dictionary<string, ITabInformation> tabInfoList)
        {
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

            if (mainTabInfo.StartLineNo < 1 || mainTabInfo.EndLineNo < 1)
            {
                return;
            }

            mainTabInfo.CurrentLineNo = currentRung.IsRungCommented() ?
                        mainTabInfo.StartLineNo :
                        (int)currentRung.StartLineNumber + (mainLadder as IProgram).GetCurrentStartPostion().Y;

            mainTabInfo.StartRungNo = (mainLadder as IProgram).GetStartRungNumber() + 1;
            mainTabInfo.EndRungNo = (mainLadder as IProgram).GetRungCount();
            mainTabInfo.CurrentRungNo = (mainLadder as IProgram).CurrentRungIndex + 1;
            mainTabInfo.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            mainTabInfo.SubroutineNo = -1;

            tabInfoList.Add(mainTabInfo.ProgramName, mainTabInfo);

            foreach (ISubroutine subroutine in mainLadder.Subroutines)
            {
                IProgram ladder = mainForm.ScreenManager.GetProgram(subroutine.ID);
                TabInformation subTab = new TabInformation();

                IRung currentSubRung = null;
                currentSubRung = ladder.GetRung(ladder.CurrentRungIndex);

                // A subroutine without a current rung ends the method, leaving the later
                // subroutines out.
                if (currentSubRung == null)
                {
                    return;
                }
                subTab.StartLineNo = (int)ladder.GetFirstLineNumber();
                subTab.EndLineNo = (int)ladder.GetLastLineNumber();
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

        /// <summary>
        /// Refills the instruction combo box of the first owned FindInstruction form, if one is
        /// open.
        /// </summary>
        public void UpdateFindInstructionDialog()
        {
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

        /// <summary>
        /// If WindLDR crashes while working with a project, gives an option to recover the changes
        /// </summary>
        public virtual bool ShowProjectRecoveryDialog(ArrayList fileList)
        {
            // When ApplicationInvoker is LogicDeveloperPlcEdit, no recovery is offered.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                return false;
            }

            string fileName = string.Empty;
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            fileName = dialogManager.ShowProjectRecoveryDialog(mainForm, fileList);

            // An empty choice means nothing was picked. Otherwise the file is opened, the
            // cross-reference window is shown if the preference asks for it, and the result is
            // whether opening succeeded.
            if (!string.IsNullOrEmpty(fileName))
            {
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
            // Returns true only when a recovery file was picked and opened; in that case
            // SaveProjectPath is set to that file's folder and CurrentRecoveryProject to the file
            // itself.
            bool isRecoveryFileExist = false;
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                string fileToOpen = string.Empty;
                WindOINV3.DialogEventHandlers.ProjectRecoveryDialogHandler projectRecoveryDlg = new WindOINV3.DialogEventHandlers
                    .ProjectRecoveryDialogHandler(fileList, MainForm.Instance);

                // FileForRecovery is read right after the handler is constructed; an empty value
                // means there is no file to recover.
                fileToOpen = projectRecoveryDlg.FileForRecovery;
                if (!string.IsNullOrEmpty(fileToOpen))
                {
                    if (OpenProjectFile(fileToOpen, true))
                    {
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

        public void SetBackupTimer()
        {
            // Detaching before attaching keeps a single backupTimer_Tick subscription even if one
            // was already attached, because removing a new delegate for the same method and target
            // removes the existing one.
            Instance.backupTimer.Tick -= new System.EventHandler(this.backupTimer_Tick);
            Instance.backupTimer.Stop();

            int duration = WindOINV3.WNVManager.Default.IsWNV4 ? WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration : WindLDROptionsData.Instance.AutomaticFileSaveDuration;
            // The duration is in minutes, so 5 gives 5 × 60 × 1000 = 300000 ms. It comes from the
            // V4 options in IsWNV4 mode and from WindLDROptionsData otherwise.
            int newTimerIntervalInMs = duration * 60 * 1000;

            Instance.backupTimer.Interval = newTimerIntervalInMs;

            Instance.backupTimer.Tick += new System.EventHandler(this.backupTimer_Tick);
            // The timer always gets its interval and handler, but it is started only when
            // ApplicationInvoker is not LogicDeveloperPlcEdit.
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.LogicDeveloperPlcEdit)
            {
                Instance.backupTimer.Start();
            }
        }

        /// <summary>
        /// Acts only after the auto-save settings have changed. It restarts the timer with the new
        /// interval when automatic saving is on, and disables it otherwise. It then clears the
        /// change flag, so later calls do nothing until the settings change again.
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

        private void SaveBackupProject()
        {
            try
            {
                // The handler stays detached while the save runs. SetBackupTimer at the end
                // reattaches it only when AutomaticFileSave is on, and the early return below
                // leaves it detached.
                Instance.backupTimer.Tick -= new System.EventHandler(this.backupTimer_Tick);

                CommonInterfaces.IProgramEditor programEditor = GetMainProgram();
                // Outside IsWNV4 mode, nothing is saved when there is no main program editor.
                if (!WindOINV3.WNVManager.Default.IsWNV4 && programEditor == null)
                {
                    return;
                }

                // The symbol table saved is the main program's (-1), or NV3SymbolTable in IsWNV4
                // mode.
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
                // In IsWNV4 mode the directory is the parent of TemporaryFolderPath and the name
                // is NewProjectName; otherwise both come from the main editor's FileName.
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

                // The backup name is the file name cut at its first "~" plus the directory name
                // from its first "~" on. For example, file "Line1~2" in folder "Proj~a" gives
                // "Line1~a", with .pn4 in IsWNV4 mode and .pjw otherwise. A directory name without
                // "~" makes Substring throw ArgumentOutOfRangeException, which is caught below,
                // and the save stops there.
                if (fileName.Contains("~"))
                {
                    fileName = fileName.Substring(0, fileName.IndexOf("~"));
                }
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    Instance.BackupFileName = fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".pn4";
                }
                else
                {
                    Instance.BackupFileName = fileName + projectDirInfo.Name.Substring(projectDirInfo.Name.IndexOf("~")) + ".pjw";
                }

                // Ladder projects pass the ladder and its custom monitor list, and FBD projects
                // pass the circuit diagram instead; both write into the temp folder, and neither
                // runs in IsWNV4 mode.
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

                // In IsWNV4 mode a recovery file is written only when IsTimerPeriodProjectModified
                // reports true, and the modify flags are reset only after that write succeeds.
                if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.IsTimerPeriodProjectModified() && this.SaveRecoveryFileForWNV4(defaultBackupDirectory))
                {
                    WindOINV3.WNVManager.Default.ResetTimerPeriodModifyFlags();
                }

                /* destroy the rest of the backup files */
                System.IO.FileInfo[] files = null;
                // Files in the project directory that carry the backup name with any extension are
                // deleted; the ladder or FBD backup itself was written to the temp folder.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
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

                // Re-arms the timer with a fresh interval. A caught exception above skips this
                // step, which leaves the handler detached.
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
                // Cleared on every exit, including the early return and each caught exception.
                WindOINV4.TagManager.NV3HelperFunctions.isRecoveryExcuting = false;
            }
        }

        /// <summary>
        /// Writes the panel project for recovery into a WNV3 folder under a folder named as the
        /// backup file, with a copy of the project's picture files (LIB), which the picture data
        /// is written from, packs that folder into backupDirectory as BackupFileName (the layout that
        /// OpenProjectFile unpacks) and removes the folder. False when the project could not be
        /// saved.
        /// </summary>
        private bool SaveRecoveryFileForWNV4(string backupDirectory)
        {
            // recoveryRoot is the backup folder joined with the backup name minus its extension;
            // the project goes into its WNV3 subfolder, and CreateDirectory also makes any missing
            // parent folders.
            string recoveryRoot = System.IO.Path.Combine(backupDirectory, System.IO.Path.GetFileNameWithoutExtension(Instance.BackupFileName));
            string recoveryPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(recoveryRoot, "WNV3")).FullName;
            string pictures = System.IO.Path.Combine(WindOINV3.WNVManager.Default.TemporaryFolderPath, "LIB");
            if (System.IO.Directory.Exists(pictures))
            {
                string recoveryPictures = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(recoveryPath, "LIB")).FullName;
                foreach (string picture in System.IO.Directory.GetFiles(pictures))
                {
                    // Copies overwrite any files with the same names already in the recovery LIB
                    // folder.
                    System.IO.File.Copy(picture, System.IO.Path.Combine(recoveryPictures, System.IO.Path.GetFileName(picture)), true);
                }
            }
            bool isSaved = WindOINV3.WNVManager.Default.SaveProjectForRecovery(Instance.BackupFileName, recoveryPath);
            // The folder is packed only when the save succeeded, but it is removed either way.
            if (isSaved)
            {
                new ArchiveManager().CompressFolder(recoveryRoot, backupDirectory, Instance.BackupFileName);
            }
            System.IO.Directory.Delete(recoveryRoot, true);
            return isSaved;
        }

        /// <summary>
        /// Overload taking backUpflg, where false leaves the timer running. A call with no argument
        /// binds to the parameterless overload, so this one runs only when an argument is given.
        /// Unlike that overload, a DirectoryNotFoundException here still clears BackupFileName.
        /// </summary>
        public void DeleteBackupProject(bool backUpflg = true)
        {
            if (backUpflg)
            {
                Instance.backupTimer.Stop();
            }
            if (!string.IsNullOrEmpty(Instance.BackupFileName))
            {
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
                Instance.BackupFileName = string.Empty;
            }
        }

        /// <summary>
        /// Compares the program's size with the ExistingMainProgramSize reported for the PLC, and
        /// returns Match in exactly one case: an existing size of 1024 with a program size above
        /// 127. The program size is the main rung count when VersionNumber1 is 5 or more, and
        /// ActualProgramSizeInBytes otherwise.
        /// </summary>
        MatchDownload isDownloadMatch(CommonInterfaces.IProgramEditor programEditor, PLCSystem inPLC)
        {
            var vendor = ""; var dataSize = ""; var title = "";
            UInt16 mainSize = 0; UInt16 existSize = 0;            
            if (programEditor.VersionNumber1 >= 5)
            {
                mainSize = (UInt16)(((ILadder)programEditor).GetMainRungCount());
            }
            else
            {
                mainSize = (UInt16)(programEditor).ActualProgramSizeInBytes;
            }            
            existSize = (UInt16)inPLC.ExistingMainProgramSize;
            
            // Examples: an existing size of 0 gives NotMatch for any program, and program 200 with
            // existing 1024 gives Match. Program 100 with existing 1024, or program 200 with
            // existing 256 or 128, gives NotMatch.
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
            // Any other existing size with a program above 127 also ends here as NotMatch.
            return MatchDownload.NotMatch;
        }
    }
}
