using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Serialization;
using WindLDR.CommonDialog;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.DataClasses;
using WindLDR.Classes;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using static WindLDR.Globals.Enums;

using WindLDR.MessageHandler;

using WindLDR.Globals.ResourceManagement;
using WindLDR.CrossReference;
using WindLDR.PLCCommunication;
using WindLDR.CommunicationManager;
using WindLDR.TagManager;

using WindLDR.RungManagement;
using WindLDR.ScreenEntityManager;

using CommonInterfaces;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.ResourceManagement;
using WindLDR.CommonInterfaces.CRManager;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.PLCCommunication;

using System.Diagnostics;
using WindLDR.UserControls;

using WindLDR.NVDataMigration;
using FBDCommonInterfaces;
using WindLDR.FBDDataClasses;
using WindLDR.Validation;
using System.Linq;
using System.Threading.Tasks;
using WindLDR.WebPageEditor;
using WindLDR.Security;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    public partial class MainController
    {
        #region Properties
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
            get
            {
                // State is read and written through the shared Instance, not through this object.
                return Instance.currentFileState;
            }
            set
            {
                Instance.currentFileState = value;
            }
        }

        #endregion

        private bool SearchAllInstruction(string selectedProgramSearch, Search parameterSetting, string
                                   searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            // Listing every hit always walks forward, whatever direction was requested.
            parameterSetting = parameterSetting | Search.Forward;
            IMessageList messageList = MessageHandler.GetCurrentMessageList();
            MessageHandler.SetListType(ListType.SearchList);
            messageList.Clear();
            int totalFound = 0;
            String programName = string.Empty;
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            for (int count = 0; count < tabArrayList.Length; ++count)
            {
                // Opening the main program makes sure an active document exists before the casts
                // below.
                if (mainForm.GetActiveDocument() == null)
                {
                    ShowTabPage(-1);
                }
                // In current-program mode the loop jumps to the active program's index and the
                // break further down stops after that one program.
                if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    count = GetCurrentArrayElement(currentLadderId);
                }
                IProgram ladderProgram = mainForm.ScreenManager.GetProgram(tabArrayList[count]);
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(tabArrayList[count]);
                programName = mainProgramLadderObject.GetProgramIDName(tabArrayList[count]);
                // Programs with no ID name are skipped.
                if (programName != string.Empty)
                {
                    int ladderId = ladderProgram.ID;
                    int rungNumber = 0;
                    bool flag = true;

                    Point point = new Point(0, 0);
                    string listString = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
                    string searchString = xmlResourceManager.GetMLString("IDS_SEARCH");
                    while (flag)
                    {
                        // FindInstruction advances rungNumber and point by reference. The loop
                        // ends at the first miss.
                        flag = ladderProgram.FindInstruction(searchInstructionName, parameterSetting, ref rungNumber, ref point);

                        if (flag)
                        {
                            IRung rungObject = ladderProgram.GetRung(rungNumber);
                            IRungElement element = rungObject.GetNonVerticalLineCovering(point);
                            bool isFound = true;
                            // The search name is upper-cased before it is compared with the
                            // mnemonic.
                            if (matchWholeInstruction == true && element.GetMnemonicSymbol().Equals(searchInstructionName.ToUpperInvariant()) == false)
                            {
                                isFound = false;
                            }

                            if (isFound && (string.IsNullOrEmpty(tagName) == false))
                            {
                                int numOperands = element.GetNoOfOperands();
                                int operandCount = 0;
                                for (; operandCount < numOperands; operandCount++)
                                {
                                    Structures.OperandStruct operand = element.GetOperand(operandCount);
                                    if (operand.EnumOperandFieldType != Enums.EnumOperandFieldType.NONE)
                                    {
                                        if (symbolTable.GetTagName(operand.AllocationNumber).Equals(tagName))
                                        {
                                            break;
                                        }
                                    }
                                }
                                // The loop breaks on the first matching operand, so reaching
                                // numOperands means no operand carries the tag. Operands of field
                                // type NONE are never compared.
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
                                // Moving one column past the hit keeps FindInstruction from
                                // returning the same cell again. The same step follows a rejected
                                // hit.
                                point = new Point(point.X + 1, point.Y);
                                totalFound++;
                            }

                            if (isFound == false)
                            {
                                point = new Point(point.X + 1, point.Y);
                            }
                        }
                    }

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

            if (Application.OpenForms[GlobalObjects.MainFormName] != null)
            {
                Application.OpenForms[GlobalObjects.MainFormName].Refresh();
            }
            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
            mainForm.InfoWindow.ShowErrorMessages();

            // The result is true only if at least one hit was listed.
            if (totalFound > 0)
            {
                return true;
            }
            return false;
           
        }
        
        
        public void CreateProgramList()
        {
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            int count = 0;
            // There is one slot per subroutine, one per macro, and one for the main program. The
            // counts must match the enumerations below or an index overflows. Example: 2
            // subroutines and 1 macro give [-1, s1, s2, m1].
            tabArrayList = new int[mainProgramLadderObject.SubroutineCount + mainProgramLadderObject.UserDefineMacroCount + 1];
            // Index 0 always holds -1, the ID used here for the main program. The array order
            // (main, subroutines, macros) is the order in which all-programs searches walk.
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

        private void InitializeSearchParameter()
        {
            isInstructionFoundAtleastOnce = isStringFoundAtleastOnce = false;
            traverseCountString = searchInstProgramCounts = 0;
        }

        private int GetCurrentArrayElement(int currentLadderId)
        {
            // If the ID is absent, the result equals tabArrayList.Length.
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

        public bool SearchInstruction(string selectedProgramSearch, Search parameterSetting, string 
                                      searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            bool searchCompleted = false;
            mainForm.SearchInProgress = true;
            // Points already visited are kept only while the direction and the checkbox state stay
            // the same. Any change restarts the cycle detection.
            if (previousSearchParameterForFindInstruction != parameterSetting ||
                FindInstruction.IsCheckBoxCheckedChanged)
            {
                FindInstruction.IsCheckBoxCheckedChanged = false;
                previousSearchParameterForFindInstruction = parameterSetting;
                listOfFoundInstrucions.Clear();
            }

            // The visited-string list is reset whenever the instruction name or the tag name
            // changes.
            if (previousSearchDataString == string.Empty
                   || previousSearchDataString != searchInstructionName)
            {
                previousSearchDataString = searchInstructionName;
                listOfFoundStrings.Clear();
            }

            if (previousSearchDeviceString != tagName)
            {
                previousSearchDeviceString = tagName;
                listOfFoundStrings.Clear();
            }

            try
            {
                bool currentProgramToAll = false;


                // With no open document, the search falls back to the main program. The start is
                // placed at its beginning or end according to the direction.
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(parameterSetting);
                    currentProgramToAll = true;
                }

                int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram ladderProgram = mainForm.ScreenManager.GetProgram(currentLadderId);

                // A null program means no program exists, so there is nothing to search.
                if (ladderProgram == null)  // If User didnt create any Programs.
                    return false;

                int rungNumber = ladderProgram.CurrentRungIndex;
                Point point = ladderProgram.GetCurrentStartPostion();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentLadderId);

                // A start X equal to the column count of the last rung lies one past its last
                // column. The stored start position is pulled back onto the last column.
                if (point.X == ladderProgram.GetRung(ladderProgram.GetRungCount() - 1).GetLadderColumns())
                {
                    ladderProgram.CurrentStartPosition = new Point(ladderProgram.GetRung
                        (ladderProgram.GetRungCount() - 1).GetLadderColumns() - 1, point.Y);
                }
                bool isFound = false;
                bool found = false;
                // Each pass steps one cell away from the last position, so the hit under the
                // cursor is not reported again. A hit that fails the filters keeps the loop going
                // from that cell.
                do
                {
                    if ((int)(parameterSetting & Search.Backward) == (int)Search.Backward)
                    {
                        point = new Point(point.X - 1, point.Y);
                    }
                    else if ((int)(parameterSetting & Search.Forward) == (int)Search.Forward)
                    {
                        // forwardSwitch marks a fresh start at the top of a program. There cell
                        // (0,0) itself must be tested rather than skipped. The switch is cleared
                        // so this applies only to the first step.
                        if (selectedProgramSearch == xmlResourceManager.GetMLString("ALL_PROGRAMS_0") && point  == new Point(0,0)
                            && ladderProgram.CurrentRungIndex == 0 && forwardSwitch)
                        {
                            point = new Point(0, 0);
                            point = new Point(point.X, point.Y);
                            forwardSwitch = false;
                        }
                        else if (selectedProgramSearch == xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")
                                & currentProgramToAll)
                        {
                            point = new Point(0, 0);
                            point = new Point(point.X, point.Y);                            
                        }
                        else
                        {
                            point = new Point(point.X + 1, point.Y);
                        }
                    }
                    found = ladderProgram.FindInstruction(searchInstructionName, parameterSetting, ref rungNumber, 
                                                          ref point);
                    //Search till End of Program and then Search from Begining till that point
                    if (found == false && searchCompleted == false)
                    {
                        searchCompleted = true;
                        int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                        IProgram programObj = mainForm.ScreenManager.GetProgram(id);
                        if ((int)(parameterSetting & Search.Backward) == (int)Search.Backward)
                        {
                            // A backward wrap restarts from the end point of the last element of
                            // the last rung. The program must therefore have at least one rung
                            // with at least one element.
                            IRung rungObject = programObj.RungList[programObj.RungList.Count - 1];
                            Point lastPointInRung = rungObject.RungElementList[rungObject.RungElementList.Count - 1].EndPosition;
                            rungNumber = rungObject.RungIndex;
                            point = lastPointInRung;
                        }
                        else
                        {
                            // Starting from rung -1 at (-1,-1) lets the forward search include the
                            // very first cell of the program.
                            Point startPoint = new Point(-1, -1);
                            rungNumber = -1;
                            point = startPoint;
                        }
                        found = ladderProgram.FindInstruction(searchInstructionName, parameterSetting, ref rungNumber, ref point);

                    }
                    if (found)
                    {
                        isFound = true;
                        IRungElement element = ladderProgram.GetRung(rungNumber).GetNonVerticalLineCovering(point);
                        if (matchWholeInstruction)
                        {
                            string mnemonic = element.GetMnemonicSymbol();
                            // This comparison is exact and case-sensitive. SearchAllInstruction
                            // instead compares against the upper-cased name.
                            if (matchWholeInstruction && mnemonic != searchInstructionName)
                            {
                                isFound = false;
                            }
                        }

                        if (isFound)
                        {
                            if (string.IsNullOrEmpty(tagName))
                            {
                                break;
                            }
                            else
                            {
                                int numOperands = element.GetNoOfOperands();
                                int operandCount = 0;
                                for (; operandCount < numOperands; operandCount++)
                                {
                                    if (element.GetOperand(operandCount).EnumOperandFieldType !=
                                        Enums.EnumOperandFieldType.NONE)
                                    {
                                        if (symbolTable.GetTagName(element.GetOperand(operandCount).AllocationNumber)
                                            == tagName)
                                        {
                                            break;
                                        }

                                    }
                                }
                                if (operandCount < numOperands)
                                {
                                    
                                    break;
                                }
                            }
                        }
                    }
                }
                while (found);

                if (found)
                {
                    isInstructionFoundAtleastOnce = found;
                    int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(id).RungList[rungNumber], point, id);

                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
                        // In all-programs mode this list holds the screen points already reported
                        // in the current program. A point seen again means that program's hits
                        // have cycled round, so the search moves on to the next program.
                        if (listOfFoundInstrucions.Count == 0 || listOfFoundInstrucions.Contains(screenPoint) == false)
                        {
                            listOfFoundInstrucions.Add(screenPoint);
                            int rungNo = rungNumber;
                            SelectCoil(currentLadderId, rungNumber, point);
                            if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                            {
                                Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                            }
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();

                            // The rung index is recorded before returning.
                            mainForm.FoundRungIndex = rungNo;
                            return found;
                        }

                        found = SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName,
                            tagName, matchWholeInstruction, currentLadderId, found);
                        if (found)
                        {
                            return found;
                        }
                        // With no hit in this program and none earlier in the whole search, the
                        // search ends with false.
                        if (found == false && isInstructionFoundAtleastOnce != true)
                        {
                            return false;
                        }
                        return SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName,
                            tagName, matchWholeInstruction, currentLadderId, found);
                    }
                    else
                    {
                        int rungNo = rungNumber;
                        SelectCoil(currentLadderId, rungNumber, point);
                        if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                        {
                            Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                        }
                        ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                        
                        mainForm.FoundRungIndex = rungNo;
                        return found;
                    }
                }
                
                // Each program that yields no hit adds one to this counter. Once every entry of
                // tabArrayList has been tried with no hit in any of them, the counter resets and
                // the search stops. This bounds the recursion through
                // SearchInstructionInSubroutines, which calls back into this method.
                if (searchInstProgramCounts >= tabArrayList.Count() && isInstructionFoundAtleastOnce != true)
                {
                    searchInstProgramCounts = 0;
                    return false;
                }
                searchInstProgramCounts++;

                found = SearchInstructionInSubroutines(selectedProgramSearch, parameterSetting, searchInstructionName,
                    tagName, matchWholeInstruction, currentLadderId, found);
                return found;
            }
            finally
            {
                // This runs on every return and on exceptions, including the nested calls made
                // through SearchInstructionInSubroutines, so SearchInProgress never stays set.
                mainForm.SearchInProgress = false;
            }
            
        }

        

        private bool SearchInstructionInSubroutines(string selectedProgramSearch, Search parameterSetting,
                 string searchInstructionName, string tagName, bool matchWholeInstruction, 
                int currentLadderId, bool isStringFound)
        {
            #region All programs - FindInstruction
            // Visited points belong to one program, so the list is emptied before switching
            // programs.
            listOfFoundInstrucions.Clear();
            if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                && (int)((parameterSetting & Search.Forward)) == (int)Search.Forward)
            {

                // Forward moves to the next entry, and after the last entry it returns to index 0
                // (the main program). Example: with length 4, index 3 goes to 0.
                int count = GetCurrentArrayElement(currentLadderId);
                if (count == tabArrayList.Length - 1)
                {
                    count = -1;
                }
                int programCount = ++count;
                // This makes the next SearchInstruction test cell (0,0) of the new program instead
                // of stepping past it.
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList[programCount]);
                bool findInstruction = SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                if (findInstruction == false && Application.OpenForms[GlobalObjects.MainFormName] != null)
                {
                    Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                }

                return findInstruction;

            }
            else if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                && (int)((parameterSetting & Search.Backward)) == (int)Search.Backward)
            {
                // Backward moves to the previous entry, and from index 0 it goes to the last one.
                // Example: with length 4, index 0 goes to 3.
                int count = GetCurrentArrayElement(currentLadderId);
                if (count == 0)
                    count = tabArrayList.Length;

                    int programCount = --count;
                    SendCursorToEndOfProgram(tabArrayList[programCount]);
                    bool findInstruction = SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                    if (findInstruction == false && Application.OpenForms[GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                    }
                    return findInstruction;
            }
            else
            {
                // For the current-program-only case the incoming result is returned unchanged.
                return isStringFound;
            }
            #endregion
        }

        /// <summary>
        /// This is the cursor for a forward search: the first rung, cell (0,0).
        /// </summary>
        private void SendCursorToStartOfProgram(int programId)
        {
            IProgram ladderProgram = ShowTabPage(programId);
            ladderProgram.CurrentRungIndex = 0;
            ladderProgram.CurrentStartPosition = new Point(0, 0);
        }

        /// <summary>
        /// This is the cursor for a backward search: the end point of the last element of the last
        /// rung.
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
        /// This uses the same forward wrap as the search. It is handed to the replace dialog as a
        /// delegate.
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

        private void SendCursorToMainProgram(Search parameterSetting)
        {
            ShowTabPage(-1);
            if ((int)(parameterSetting & Search.Backward) == (int)Search.Backward)
            {
                // A backward start leaves forwardSwitch unchanged.
                SendCursorToEndOfProgram(-1);
                return;
            }
            else if ((int)(parameterSetting & Search.Forward) == (int)Search.Forward)
            {
                SendCursorToStartOfProgram(-1);
                forwardSwitch = true;
            }
        }

        private bool SetFindInstructionData(string selectedProgramSearch, Search parameterSetting, string
                                    searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            mainForm.SearchParameter = parameterSetting;
            mainForm.SerachInstructionName = searchInstructionName;
            mainForm.SearchInstructionTagName = tagName;
            mainForm.MatchWholeInstructionName = matchWholeInstruction;
            mainForm.SelectedProgram = selectedProgramSearch;
            // The criteria are stored on the main form. The method always returns true.
            return true;
        }

        

        public void SetLadderDataForMainFormAndSubroutineUserDefinedMacro(Dictionary<string, ITabInformation> tabInfoList)
        {
            // The list is cleared first, so every early return leaves it empty or partly filled.
            tabInfoList.Clear();
            ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram();
            TabInformation tabInfo = new TabInformation();
            if (mainProgramLadderObject == null)
            {
                return;
            }
            
            IRung currentRungObject = null;

            currentRungObject = (mainProgramLadderObject as IProgram).GetRung((mainProgramLadderObject as IProgram).CurrentRungIndex);
            // With no current rung on the main program, nothing is added.
            if (currentRungObject == null)
            {
                return;
            }
            tabInfo.StartLineNo = ((mainProgramLadderObject as IProgram).GetFirstLineNumber());
            tabInfo.EndLineNo = ((mainProgramLadderObject as IProgram).GetLastLineNumber());

            // Added this condition to handle Output--PNV and all the Capture log issues
            // since in case of Debug module, line numbers will be Zero.
            if (tabInfo.StartLineNo < 1 || tabInfo.EndLineNo < 1)
            {
                return;
            }

            tabInfo.CurrentLineNo = currentRungObject.IsRungCommented() ? tabInfo.StartLineNo :
                currentRungObject.StartLineNumber + (mainProgramLadderObject as IProgram).GetCurrentStartPostion().Y;
            // Rung numbers are stored 1-based.
            tabInfo.StartRungNo = (mainProgramLadderObject as IProgram).GetStartRungNumber() + 1;
            tabInfo.EndRungNo = (mainProgramLadderObject as IProgram).GetRungCount();
            tabInfo.CurrentRungNo = (mainProgramLadderObject as IProgram).CurrentRungIndex + 1;
            tabInfo.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            tabInfo.SubroutineNo = -1;
            // Program names are the dictionary keys. Dictionary.Add throws if two programs share a
            // display name.
            tabInfoList.Add(tabInfo.ProgramName, tabInfo as ITabInformation);  

            foreach (ISubroutine subRout in mainProgramLadderObject.Subroutines)
            {
                IProgram subroutineObject = mainForm.ScreenManager.GetProgram(subRout.ID);
                TabInformation subroutine = new TabInformation();


                IRung subrutineCurRungObj = null;

                subrutineCurRungObj = subroutineObject.GetRung(subroutineObject.CurrentRungIndex);
                // A subroutine without a current rung ends the whole method. Later subroutines and
                // all macros are then left out.
                if (subrutineCurRungObj == null)
                {
                    return;
                }

                subroutine.StartLineNo = (subroutineObject.GetFirstLineNumber());
                subroutine.EndLineNo = (subroutineObject.GetLastLineNumber());
                subroutine.CurrentLineNo = !subroutineObject.IsRungCommentsNull ?
                    subroutine.StartLineNo : subrutineCurRungObj.StartLineNumber + subroutineObject.GetCurrentStartPostion().Y;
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
                // A macro without a current rung is skipped on its own, and the rest are still
                // added.
                if (macroCurRungObj != null)
                {
                    macro.StartLineNo = macroObject.GetFirstLineNumber();
                    macro.EndLineNo = macroObject.GetLastLineNumber();
                    macro.CurrentLineNo = !macroObject.IsRungCommentsNull ?
                        macro.StartLineNo : macroCurRungObj.StartLineNumber + macroObject.GetCurrentStartPostion().Y;
                    macro.StartRungNo = macroObject.GetStartRungNumber() + 1;
                    macro.EndRungNo = macroObject.GetRungCount();
                    macro.CurrentRungNo = macroObject.CurrentRungIndex + 1;
                    macro.ProgramName = macroRout.DisplayText;
                    macro.SubroutineNo = macroObject.ID;
                    tabInfoList.Add(macro.ProgramName, macro as ITabInformation);
                }
            }
        }

        public void UpdateFindInstructionDialog()
        {
            foreach (Form form in mainForm.OwnedForms)
            {
                // Only the first owned FindInstruction form is refreshed.
                if (form is FindInstruction)
                {
                    ((FindInstruction)form).FillInstructionComboBox();
                    return;
                }
            }
        }
        
        private void OpenReplaceDialog(bool showReplaceTab)
        {
            if (mainForm.GetActiveDocument() == null)
            {
                ShowTabPage(-1);
            }
            int activeID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
            IProgram ladderProgram = mainForm.ScreenManager.GetProgram(activeID);
            // The program list is rebuilt so that GetNextProgram, used by the dialog, sees the
            // current set of programs.
            CreateProgramList();
            IStack undoStackForAP = mainForm.ScreenManager.GetUndoStack(activeID);

            // A new dialog manager is created on each call, so the handlers are attached once per
            // dialog.
            IDialogManager dialogMgr = new dialogManager();
            {
                dialogMgr.DelSelectCoil += new DelSelectCoil(SelectCoil);
                dialogMgr.DelGetNextProgram += new DelGetNextProgram(GetNextProgram);
                dialogMgr.DelShowTabPage += new DelShowTabPage(ShowTabPage);
                dialogMgr.DelSetModifiedFlag += new DelSetModifiedFlag(SetModifiedFlag);
            }
            bool isModified = dialogMgr.ShowReplaceDialog(mainForm, ladderProgram, mainForm.TagManager, showReplaceTab, activeID, undoStackForAP);
            // After any change the project tree nodes are refreshed.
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

        public void TagNameListing()
        {
            IDialogManager dialog = new dialogManager();
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                ILadder mainProgramLadderObject = mainForm.ScreenManager.GetMainProgram(); 
                // Print settings are read from the project file only when they are not yet loaded.
                if (mainProgramLadderObject.PrintSettings == null)
                {
                    LadderSerialiser serializerObject = new LadderSerialiser();
                    mainProgramLadderObject.PrintSettings = serializerObject.ReadPrintSettings(mainProgramLadderObject.FileName);
                }
                // The listing runs only when the settings dialog is confirmed.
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

        public virtual bool PrintSettings()
        {
            if (printManagement.PrintSettings())
            {
                // The settings belong to the main program, so it is marked modified.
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

        

        public virtual bool ShowProjectRecoveryDialog(ArrayList fileList)
        {
            // Recovery is offered only for PLC types that support autosave.
            if(PLCTypeDependentFunctionality.Instance.SupportsAutoSave() == false)
                return false;

            string fileName = string.Empty;
            IDialogManager dialog = new dialogManager();
            fileName = dialog.ShowProjectRecoveryDialog(mainForm, fileList);
            if (string.IsNullOrEmpty(fileName) == false)
            {
                // The result is true only when a file was chosen and it opened.
                if (OpenProjectFile(fileName, true))
                {
                    if (WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                    {
                        SetCRButtonAndShowCRWindow(string.Empty);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        
        public void InitBackupTimer()
        {
            // The flag keeps the Tick handler from being attached twice. Attaching it twice would
            // make each tick start two saves.
            if(!isInitTimerFlag)
            {
                backupTimer.Tick += new System.EventHandler(backupTimer_Tick);
                isInitTimerFlag = true;
            }
        }

        public void SetBackupTimer()
        {
            // Stopping first makes the new interval count from now. It also leaves the timer
            // stopped when the PLC type does not support autosave.
            backupTimer.Stop();
            // The option is in minutes. Example: 5 gives 300000 ms. The Windows Forms timer
            // rejects an interval below 1, so the duration must be at least 1 minute.
            backupTimer.Interval = WindLDROptions.WindLDROptionsData.Instance.AutomaticFileSaveDuration * 60 * 1000; //in Milliseconds
            if (PLCTypeDependentFunctionality.Instance.SupportsAutoSave())
            {
                backupTimer.Start();
            }
        }

        public void SaveBackupProject()
        {
            try
            {
                IProgramEditor mainProgramObject = GetMainProgram();
                if (mainProgramObject == null)
                {
                    return;
                }
                // The main program's symbol table is the one saved, under ID -1.
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

                string tempFolderPath = LadderSerialiser.TempFolderPath;
                ISerializer serializerObject = new LadderSerialiser();
                DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(mainProgramObject.FileName));

                string fileName = Path.GetFileNameWithoutExtension(mainProgramObject.FileName);
                // Strip the backup suffix so that multiple backup files are not created.
                if (fileName.Contains("~"))
                {
                    fileName = fileName.Substring(0, fileName.IndexOf("~"));
                }

                // If the folder name holds no "~", IndexOf gives -1 and Substring throws
                // ArgumentOutOfRangeException; the catch below then ends the save with nothing
                // written. Example: file "Line1~3" and folder "Work~2" give "Line1" + "~2" +
                // ".pjw" = "Line1~2.pjw".
                Instance.BackupFileName = fileName + dirInfo.Name.Substring(dirInfo.Name.IndexOf("~")) + ".pjw";

                //Added on 20/01/2010 to handle FBD. Changed the existing method so that 
                //method works for both FBD and Ladder
                if (mainProgramObject.IsLadder)
                {
                    ILadder mainProgramLadderObject = mainProgramObject as ILadder;
                    serializerObject.SaveProject(Instance.BackupFileName, tempFolderPath, dirInfo.FullName, mainProgramLadderObject, symbolTable, mainProgramLadderObject.CustomMonitorList, true,false, mainForm.TagManager);
                }
                else if (mainProgramObject.IsFBD)
                {
                    serializerObject.SaveProject(Instance.BackupFileName, tempFolderPath, dirInfo.FullName, symbolTable, mainProgramObject.CustomMonitorList, true, GetCircuitDiagram());
                }
                // Delete existing backup projects if any.
                FileInfo[] files = dirInfo.GetFiles(fileName + dirInfo.Name.Substring(dirInfo.Name.IndexOf("~")) + ".*");
                for(int i=0; i<files.Length; ++i)
                {
                    files[i].Delete();
                }
            }
            catch (IOException IOExObject)
            {
                Console.WriteLine("Save Backup Project: " + IOExObject.Message);
                return;
            }
            catch (System.Security.SecurityException SecExObject)
            {
                Console.WriteLine("Save Backup Project: " + SecExObject.Message);
                return;
            }
            catch (System.ArgumentOutOfRangeException ArgOutOfRangeExObject)
            {
                Console.WriteLine("Save Backup Project: " + ArgOutOfRangeExObject.Message);
                return;
            }
        }

        public void DeleteBackupProject()
        {
            // The timer is stopped first, so no tick starts a new backup while this one is
            // deleted.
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
                // The name is cleared after a delete or when the file was already gone. It is not
                // cleared when the directory is missing.
                Instance.BackupFileName = string.Empty;
            }
        }
        
        public void EnableBackupTimer(bool isEnabled)
        {
            // When automatic saving is off, requests to enable the timer are ignored, but
            // disabling it still applies.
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
            // Tick runs on the UI thread, and this moves the save onto the thread pool so the
            // editor is not held while the project is written.
            Task.Factory.StartNew(() =>
            {
                SaveBackupProject();
            });
        }
        //==========================================================
        #endregion
    }
}
