/*
 * Runs the find-string feature of the ladder editor and sets up the tag/comment editor for the
 * open program. OpenFindStringDialog fills the dialog with a starting text: the plain-text rung
 * comment, or the selected operand's tag name or comment. It then registers GetSearchParameter and
 * SetSearchData as dialog callbacks. GetSearchParameter rebuilds tabArrayList (main program first,
 * then each subroutine ID) and either steps to one match with SearchString or lists every match
 * with SearchAllString; SearchString wraps inside a program and hops between programs through
 * SearchStringInSubroutines. Step searches share fields (listOfFoundStrings, previous text and
 * flags, traversal counters, forwardSwitch) that are reset whenever the query changes.
 * InitializeTagCommentEditor registers a ProgramFile with TCEManager, and GetCSVFilePath returns
 * an empty path unless StoreCsvFilePath has filled csvList.
 */
#region Import of namespace

using System;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;


using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;



using TCE;

using WindLDR.UserControls;
using WindLDR.RichTextFormatting;
using WindLDR.DataClasses;
using WindLDR.FontManagement;
using WindOINV4.RepresentationManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.RdlgManagement;
using WindLDR.PropertyDialogs;
using WindLDR.ScreenEntityManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Font;
using WindLDR.DialogManager;
using WindOINV4.MonitorManager;
using WindOINV4.MonitorSimulationManager;
using WindLDR.CommonInterfaces.Communication;
using WindLDR.CommonInterfaces.ConfigurationManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.FontManager;

using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindLDR.CommonInterfaces.RdlgManagement;

using WindOINV4.PopUp;
using TCE.ICore.Data;
using WindOINV4.WindLDRManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ProjectDB;
using WindOINV4.LNV4.Controllers;
using WindOINV4.Communication;
using WindOINV4.CommunicationAddressTable;
using WindLDR.CE_Serialization.WNV3Controller.COMPORTProperty;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.CMCData.ProjectDBData;
using WindOINV4.WindLDRManager.HMIPropertyConverter;
using WindLDR.Globals.BackUpAndRestore;
using WindOINV4.LNV4.CustomMessageBox;
using static WindOINV4.LNV4.Controllers.WNVMainFormController;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CE_Serialization.WNV3Controller.ProjectExplorer;
using WindOINV4.NV4Converter;
using WindOINV4.WindLDRManager.BinderDialog;
using WindOINV4.WindLDRManager.MonitorFilter;
using WindOINV4.WebPageEditor;
 #endregion

#region Import of Namespaces

using WindLDR;
using CrossReference;
using WindLDR.ConfigurationManagement;

#endregion

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Collects the starting search text and the history list, clears the per-session match
        /// lists, and opens the find dialog. The active document is cast to LadderEditorPage, so a
        /// ladder page must be active once the check below has run.
        /// </summary>
        private void OpenFindStringDialog()
        {

            // With no document open, ShowTabPage(-1) opens a page so the active-document cast and
            // the DiagramID read below have an object to work on.
            if (mainForm.GetActiveDocument() == null)
            {
                ShowTabPage(-1);
            }
            WindLDR.Globals.Enums.Search searchParameter = mainForm.SearchParameter;
            string[] searchDataList = mainForm.GetSearchData();

            string searchData = string.Empty;
            string searchData1 = string.Empty;
            string searchData2 = string.Empty;
            string searchData3 = String.Empty;
           

            int currentDiagramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
            IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(currentDiagramID);
            IProgram pr = mainForm.ScreenManager.GetProgram(currentDiagramID);
            // The rung comment of the current rung is stored as HTML. Loading it into a throwaway
            // HtmlRichTextBox with the rung font and reading back Text gives the plain text that
            // is offered for instruction searches.
            searchData3 = ((WindLDR.DataClasses.Program)pr).GetCurrentRung().RungComment;
            WindLDR.UserControls.HtmlRichTextBox htmlRichTextBox1 = new WindLDR.UserControls.HtmlRichTextBox();
            htmlRichTextBox1.Font = new System.Drawing.Font(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Size, WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Style);
            htmlRichTextBox1.AddHTML(searchData3);
            searchData3 = htmlRichTextBox1.Text;



            // Line elements carry no operand, so only other selected elements can supply a tag
            // name and comment from the symbol table.
            if (rungElement != null && !(rungElement is LineElement))
            {
                // The operand is picked at the program's current cursor position, so the tag name
                // and comment follow the cell under the cursor and not only the element.
                OperandStruct operand = rungElement.GetSelectedOperand(pr.GetCurrentStartPostion());
                if (operand != null)
                {
                    ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentDiagramID);
                    searchData1 = symbolTable.GetTagName(operand.AllocationNumber);
                    searchData2 = symbolTable.GetComment(operand.AllocationNumber);

                    // With no history yet, one empty entry is stored so that GetSearchData returns
                    // non-null below and the starting text gets inserted. Trace: history null, so
                    // {""} is stored; the list becomes [""], RemoveAll empties it, and Insert
                    // gives [searchData]. When no operand is selected this step does not run and
                    // the dialog receives a null list.
                    if (searchDataList == null)
                    {
                        mainForm.SetSearchData(new string[] { string.Empty });
                    }
                }
            }

            // The starting text follows flag priority: InstructionFind takes the plain rung
            // comment, then CommentFind takes the operand comment, and otherwise the tag name is
            // used. A parameter with both InstructionFind and CommentFind set gets the rung
            // comment because that flag is tested first.
            if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
            {   
                searchData = searchData3;
            }
            else if ((searchParameter & WindLDR.Globals.Enums.Search.CommentFind) == WindLDR.Globals.Enums.Search.CommentFind)
            {   
                searchData = searchData2;
            }
            else
            {
                searchData = searchData1;
            }
            // Blank entries are dropped and the current starting text is put at the front, even
            // when it is itself empty. Example: history ["A", "", "B"] with starting text "X"
            // becomes ["X", "A", "B"].
            if (mainForm.GetSearchData() != null)
            {
                var searchDataList1 = mainForm.GetSearchData().ToList();
                searchDataList1.RemoveAll(str => string.IsNullOrEmpty(str));
                searchDataList1.Insert(0, searchData);
                searchDataList = searchDataList1.ToArray();
            }

            // The dialog calls GetSearchParameter for every find request and SetSearchData to save
            // its criteria, so all search logic runs back in this controller.
            WindLDR.DialogManager.dialogManager dialogObj = new WindLDR.DialogManager.dialogManager();
            ((IDialogManager)dialogObj).DelegateSearchData += GetSearchParameter;
            ((IDialogManager)dialogObj).DelegateSetSearchData += SetSearchData;
            // Clearing both match lists here keeps positions recorded in an earlier dialog session
            // from being treated as already visited in this one.
            listOfFoundInstrucions.Clear();
            listOfFoundStrings.Clear();
            ((IDialogManager)dialogObj).ShowFindStringDialog(mainForm, searchParameter, searchDataList, mainForm.SelectedProgramOnFindStringDlg);

        }
        /// <summary>
        /// Asks the first FindString dialog owned by the main form to store its own data, and stops
        /// after that one. When no such dialog is open, nothing happens.
        /// </summary>
        public void GetSearchData()
        {
           
            foreach (Form form in mainForm.OwnedForms)
            {
                WindLDR.DialogManager.FindString findStringDialog = form as WindLDR.DialogManager.FindString;
                if (findStringDialog != null)
                {
                    findStringDialog.StoreFindStringDialogData();
                    break;
                }
               
            }
        }
        /// <summary>
        /// GetSearchParameter() - Gets the search parameters, such as program name to search, the type of parameter.
        /// </summary>
        /// <param name="selectedProgram"></param>
        /// <param name="searchParameter"></param>
        /// <param name="searchData"></param>
        /// <param name="foundRungIndex"></param>
        /// <returns></returns>
        private bool GetSearchParameter(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData,ref int foundRungIndex)
        {     
            // The program list is rebuilt on every request, so subroutines added since the last
            // find are included and the indexes used by the traversal helpers match the current
            // project.
            CreateProgramList();
           
            // With SearchAllPrograms set, every match is listed at once in the message list;
            // otherwise a single step to the next match is made.
            if ((searchParameter & WindLDR.Globals.Enums.Search.SearchAllPrograms) != WindLDR.Globals.Enums.Search.SearchAllPrograms)
            {
                // The "all programs data updated" marker is cleared whenever the flags, the scope
                // or the text differ from the stored ones, or when the scope is the current
                // program. The next all-programs step then records its start again.
                if (mainForm.SearchParameter != searchParameter ||
                    mainForm.SelectedProgramOnFindStringDlg != selectedProgram ||
                    lastSearchedString != searchData ||
                    selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    mainForm.isAllProgramsSelectedDataUpdated = false;
                }

                // On the first step of an all-programs search with new criteria, the diagram where
                // the search begins is remembered and the criteria are stored through
                // SetSearchData. Later steps with the same criteria then pass the comparison above
                // and skip this block.
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
                        !mainForm.isAllProgramsSelectedDataUpdated)
                {
                    mainForm.isAllProgramsSelectedDataUpdated = true;
                    if (mainForm.GetActiveDocument() == null)
                    {
                        SendCursorToMainProgram(searchParameter);
                    }
                    startProgramIDOfAllProgram = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    SetSearchData(selectedProgram, searchData, searchParameter);
                }
               
                // foundRungIndex is passed by ref, so the caller receives the rung of the match
                // that SearchString selects.
                return SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
            }
            else
            {
                return SearchAllString(selectedProgram, searchParameter, searchData,ref foundRungIndex);
            }
        }

        /// <summary>
        /// SearchString()  - Performs string search
        /// </summary>
        /// <param name="selectedProgram"></param>
        /// <param name="searchParameter"></param>
        /// <param name="searchData"></param>
        /// <param name="foundRungIndex"></param>
        /// <returns></returns>
        public bool SearchString(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData,ref int foundRungIndex)
        {
            // The flag stays set for the whole search and is cleared in the finally block,
            // including on the early return and when the recursive calls through
            // SearchStringInSubroutines unwind.
            mainForm.SearchInProgress = true;
            try
            {
              
                // A change of search flags starts a fresh traversal: recorded match points, the
                // found-at-least-once flags and both traversal counters are reset.
                if (previousSearchParameterForFindString != searchParameter)
                {
                    previousSearchParameterForFindString = searchParameter;
                    listOfFoundStrings.Clear();
                    isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false; 
                    traverseCountString = traverseCountInstructuion = 0;
                }
                // A new text, or no stored text yet, also starts a fresh traversal, so the first
                // search after startup always begins from a clean state.
                if (previousSearchDataString == string.Empty || previousSearchDataString != searchData)
                {
                    previousSearchDataString = searchData;
                    listOfFoundStrings.Clear();
                    isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                    traverseCountString = traverseCountInstructuion = 0;
                }

                bool refreshForm = false;
                // refreshForm records that a page had to be opened here. A Down search in the
                // current program then starts at the origin instead of one cell after the cursor.
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(searchParameter);
                    refreshForm = true;
                }
                int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(currentLadderID);

                // When no program exists for the active diagram, the search reports no match. The
                // finally block still clears SearchInProgress.
                if (program == null)
                    return false;


                int previousRungIndex = program.CurrentRungIndex;
                Point previousStartPostion = program.GetCurrentStartPostion();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentLadderID);
                // When the cursor column equals the column count of the last rung, the program's
                // CurrentStartPosition is set one column lower. The local previousStartPostion
                // keeps the original column. Example: a last rung with 10 columns and cursor X =
                // 10 gives CurrentStartPosition.X = 9.
                if (previousStartPostion.X == program.GetRung(program.GetRungCount() - 1).GetLadderColumns())
                {
                    program.CurrentStartPosition = new Point(program.GetRung(program.GetRungCount() - 1).GetLadderColumns() - 1,
                                                             previousStartPostion.Y);

                }              
                bool found = false;
                if ((searchParameter & WindLDR.Globals.Enums.Search.Up) == WindLDR.Globals.Enums.Search.Up)
                {
                    // An Up search starts one column left of the cursor, so the match under the
                    // cursor is not found again.
                    previousStartPostion = new Point(previousStartPostion.X - 1, previousStartPostion.Y);
                    if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                    {
                        // For rung-comment searches, when the cursor still sits on the rung of the
                        // last match, the search starts one rung earlier. Example: foundRungIndex
                        // 3 with the cursor on rung 3 resumes at rung 2. The point (-1, 0) on rung
                        // 0 is moved back to (0, 0).
                        if (previousRungIndex == foundRungIndex && previousRungIndex >= 0)
                        {
                            previousRungIndex = previousRungIndex - 1;
                            
                            if (previousRungIndex == 0 && previousStartPostion == new Point(-1, 0))
                            {
                                previousStartPostion = new Point(0, 0);
                            }
                        }
                    }
                }
                else if ((searchParameter & WindLDR.Globals.Enums.Search.Down) == WindLDR.Globals.Enums.Search.Down)
                {
                    // This is the first Down step after SearchStringInSubroutines moved into a new
                    // program (forwardSwitch set), with the cursor at (0, 0) on rung 0. The search
                    // starts at the origin without advancing, so a match in the first cell is not
                    // skipped. Rung-comment searches use rung -1 so the increment below lands on
                    // rung 0. forwardSwitch is used up here.
                    if (selectedProgram == xmlResourceManager.GetMLString("ALL_PROGRAMS_0") && previousStartPostion == new Point(0, 0) && program.CurrentRungIndex == 0 && forwardSwitch == true)
                    {
                        if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                        {
                            previousRungIndex = -1;
                        }
                        previousStartPostion = new Point(0, 0);
                        previousStartPostion = new Point(previousStartPostion.X, previousStartPostion.Y);
                        forwardSwitch = false;
                    }
                    else if (selectedProgram == xmlResourceManager.GetMLString("CURRENT_PROGRAM_0") & refreshForm == true)
                    {
                        previousStartPostion = new Point(0, 0);
                        previousStartPostion = new Point(previousStartPostion.X, previousStartPostion.Y);
                    }
                    else
                    {
                        // In the normal case the search begins one column right of the cursor,
                        // moving past the match currently shown.
                        previousStartPostion = new Point(previousStartPostion.X + 1, previousStartPostion.Y);
                    }
                    #region Instruction
                    if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                    {
                        // A rung comment can match only once per rung, so rung-comment searches
                        // move on to the next rung instead of the next cell.
                        previousRungIndex = previousRungIndex + 1;
                        if (previousRungIndex >= program.GetRungCount() && selectedProgram == xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                        {
                            found = false;
                        }
                    }
                    #endregion
                }

                // FindString moves the rung index and position by ref to the match it finds, so
                // both locals describe the hit when it returns true.
                found = program.FindString(searchData, searchParameter, symbolTable, ref previousRungIndex, ref previousStartPostion);
                // With no match before the edge of the program, the search wraps. Up restarts from
                // the end position of the last element in the last rung. Down restarts before the
                // first rung at (-1, -1), so the first cell is included. The retry runs on the
                // same program object.
                if (!found)
                {
                    int currentLadderID1 = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    IProgram program1 = mainForm.ScreenManager.GetProgram(currentLadderID1);
                    if ((searchParameter & WindLDR.Globals.Enums.Search.Up) == WindLDR.Globals.Enums.Search.Up)
                    {
                        IRung rung1 = program1.RungList[program1.RungList.Count - 1];
                        Point actEndpos = rung1.RungElementList[rung1.RungElementList.Count - 1].EndPosition;
                        previousRungIndex = rung1.RungIndex;
                        previousStartPostion = actEndpos;
                    }
                    else
                    {
                        Point pos = new Point(-1, -1);
                        previousRungIndex = -1;
                        previousStartPostion = pos;
                    }
                    found = program.FindString(searchData, searchParameter, symbolTable, ref previousRungIndex, ref previousStartPostion);


                }
                if (found)
                {
                    // This flag tells the traversal logic that the current query has matched
                    // somewhere, which decides whether failing programs end the search or are
                    // skipped.
                    isStringFoundAtleastOnce = true;
                    int currentLadderID2 = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    // The logical match is converted to a screen point. That point is the key used
                    // to notice when an all-programs walk comes back to a match it already showed.
                    Point point = WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(currentLadderID2).RungList[previousRungIndex], previousStartPostion);

                    if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {

                        // A point not yet recorded is a new match in this program, so it is shown.
                        // A point already recorded means the search wrapped inside this program,
                        // so the walk moves on to the next program instead. The list is cleared on
                        // each move to another program.
                        if (listOfFoundStrings.Count == 0 || !listOfFoundStrings.Contains(point))
                        {
                       
                            listOfFoundStrings.Add(point);
                            foundRungIndex = previousRungIndex;
                            // The match is selected, the main form is repainted when it is open,
                            // the editor cursor is focused, and the rung index is published to the
                            // main form.
                            SelectCoil(currentLadderID, previousRungIndex, previousStartPostion);
                            if (Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName] != null)
                            {
                                Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName].Refresh();
                            }
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                            mainForm.FoundRungIndex = foundRungIndex;
                            return found;
                        }
                        else
                        {
                            // Moves to the neighbouring program and searches it. A hit there is
                            // returned. When nothing was found and no match has been seen in this
                            // traversal, the search ends. Otherwise the move to the following
                            // program is made once more.
                            found = SearchStringInSubroutines(selectedProgram, searchParameter,
                                                                        searchData,ref foundRungIndex,
                                                                        currentLadderID, found);

                            if (found)
                            {
                              
                                return found;
                            }
                            if (!found && !isStringFoundAtleastOnce)
                            {
                             
                                return false;
                            }
                            return SearchStringInSubroutines(selectedProgram, searchParameter,
                                                                       searchData,ref foundRungIndex,
                                                                       currentLadderID, found);
                            

                        }


                    }
                    else
                    {

                        // In single-program scopes every hit is shown directly, with no revisit
                        // tracking, because wrapping inside one program is the intended behaviour.
                        foundRungIndex = previousRungIndex;
                        SelectCoil(currentLadderID, previousRungIndex, previousStartPostion);
                        if (Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName] != null)
                        {
                            Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName].Refresh();
                        }
                        ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                        mainForm.FoundRungIndex = foundRungIndex;
                        return found;
                    }
                }
                else
                {

                    // With no match, the search gives up once the counter exceeds the number of
                    // programs and nothing has matched, and the counter is reset. With 3 programs,
                    // failures seen at counts 0 to 3 each move to another program, and the fifth
                    // failure, seeing 4, ends the search. Outside the all-programs scope,
                    // SearchStringInSubroutines just returns the false passed to it.
                    if (traverseCountString > (tabArrayList.Count()) && !isStringFoundAtleastOnce)
                    {
                        traverseCountString = 0;
                     
                        return false;
                    }
                    else
                    {
                        traverseCountString++;
                        found = SearchStringInSubroutines(selectedProgram, searchParameter,
                                                                        searchData,ref foundRungIndex,
                                                                        currentLadderID, found);
                        return found;

                    }

                }
            }
            finally
            {

                mainForm.SearchInProgress = false;
            }
         

        }



        /// <summary>
        /// For an all-programs search, opens the program next to the current one in tabArrayList in
        /// the search direction, wrapping at either end, and searches it by calling SearchString
        /// again. For other scopes or directions it returns isStringFound unchanged.
        /// </summary>
        private bool SearchStringInSubroutines(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter,
                                                string searchData,ref int foundRungIndex, int currentLadderID, bool isStringFound)
        {
            // Revisit detection starts fresh for every program visited, so match points from the
            // previous program cannot block matches in the next one.
            listOfFoundStrings.Clear();
            if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
                        (searchParameter & WindLDR.Globals.Enums.Search.Down) == WindLDR.Globals.Enums.Search.Down)
            {
                // The next index wraps from the last entry to the first. Example: with 3 entries,
                // index 2 becomes -1 and then 0 after the increment.
                int arrayNo = GetCurrentArrayElement(currentLadderID);

                if (arrayNo == tabArrayList.Length - 1)
                {
                    arrayNo = -1;
                }

                int currentTabIndex = ++arrayNo;
                // forwardSwitch makes the recursive SearchString begin at the origin of the new
                // program instead of one cell past the cursor.
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList[currentTabIndex]);

                bool searchResult = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                // When the next program has no match, the entry before the one just tried is shown
                // again, which is the program the step started from. If the tried program is the
                // main program, the index is set to Length so the decrement shows the last entry.
                if (!searchResult)
                {
                    if (tabArrayList[currentTabIndex] == Constants.N_MAIN_PROGRAM_ID)
                    {
                        currentTabIndex = tabArrayList.Length;
                    }
                    ShowTabPage(tabArrayList[--currentTabIndex]);

                    if (Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName].Refresh();
                    }

                }
                return searchResult;
            }
            else if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
                            (searchParameter & WindLDR.Globals.Enums.Search.Up) == WindLDR.Globals.Enums.Search.Up)
            {
                // The previous index wraps from the first entry to the last. Example: index 0
                // becomes Length and then Length - 1 after the decrement.
                int arrayNo = GetCurrentArrayElement(currentLadderID);

                if (arrayNo == 0)
                {
                    arrayNo = tabArrayList.Length;
                }

                int currentTabIndex = --arrayNo;
                SendCursorToEndOfProgram(tabArrayList[currentTabIndex]);
                // Resetting foundRungIndex stops the Up branch of SearchString from stepping back
                // one rung in the new program on the basis of a rung number from the old one.
                foundRungIndex = -1;

                bool searchResult = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                // On failure the entry after the one just tried is shown, wrapping from the last
                // entry to index 0.
                if (!searchResult)
                {
                    if (currentTabIndex == tabArrayList.Length - 1)
                    {
                        currentTabIndex = -1;
                    }
                    ShowTabPage(tabArrayList[++currentTabIndex]);

                    if (Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[WindLDR.Globals.Objects.GlobalObjects.MainFormName].Refresh();
                    }

                }
                return searchResult;

            }
            // Scopes other than all programs, or neither direction flag, leave the result given by
            // the caller unchanged.
            return isStringFound;


        }



        /// <summary>
        /// Lists every match in the chosen scope as entries in the search message list and returns
        /// true when at least one entry was counted. Searching always runs downward from the first
        /// cell of each program.
        /// </summary>
        private bool SearchAllString(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData,ref int foundRungIndex)
        {
            // No single match is selected in this mode, so the caller gets -1 as the rung index.
            // Down is forced because the scan below only moves forward.
            foundRungIndex = -1;
            searchParameter |= WindLDR.Globals.Enums.Search.Down;

            /*************FindBegin****************************/
            IMessageList messageList = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // The message handler is switched to its search list and emptied, so results from an
            // earlier find are not mixed with these.
            WindLDR.MessageHandler.MessageHandler.SetListType(WindLDR.Globals.Enums.ListType.Search);
            messageList.Clear();
            /****************FindEnd******************/

            int totalFoundResults = 0;
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            string programName = string.Empty;


            // Visits every entry of tabArrayList. For the current-program scope, i is overwritten
            // with the index of the active diagram and the loop breaks after that one pass.
            for (int i = 0; i < tabArrayList.Length; i++)
            {

                if (mainForm.GetActiveDocument() == null) // if the new project is no selected from project dropdown search fails.
                {
                    ShowTabPage(-1);
                }

                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    i = GetCurrentArrayElement(currentLadderID);
                }

                IProgram pr = mainForm.ScreenManager.GetProgram(tabArrayList[i]);
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(tabArrayList[i]);

                // The program's display name is the localized main-program label, or the
                // subroutine name looked up in SubroutineInfoList by program ID.
                if (Constants.N_MAIN_PROGRAM_ID == tabArrayList[i])
                {
                    programName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                }
                else
                {
                    programName = ladder.SubroutineInfoList[tabArrayList[i]];
                }

                int programID = pr.ID;
                // Each program is scanned from rung 0 at point (0, 0). found starts as true only
                // so the loop body runs at least once.
                int rungIndex = Constants.N_ZERO;

                Point point = new Point(0, 0);
                bool found = true;

                string rungMessage = xmlResourceManager.GetMLString("IDS_LISTDISP_RUNG_FORMAT");
                string ladderMessage = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
                string searchMsg = xmlResourceManager.GetMLString("IDS_SEARCH");

                // The loop ends when FindString reports no further match, so the position has to
                // move forward after each hit or the same cell would be found again.
                while (found)
                {
                    found = pr.FindString(searchData, searchParameter, symbolTable, ref rungIndex, ref point);
                    if (found)
                    {
                        IRung rung = pr.GetRung(rungIndex);
                        // A rung-comment hit is reported with the 1-based rung number and the
                        // plain text of the comment, and the scan then jumps to the next rung.
                        // Example: rung index 4 is shown as rung 5.
                        if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                        {
                            HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
                            htmlRichTextBox.AddHTML(rung.RungComment);
                            string strWatch = searchMsg + string.Format(rungMessage, Convert.ToString(rungIndex + 1), htmlRichTextBox.Text, programName);
                            htmlRichTextBox.Dispose();
                            IError error = new WindLDR.MessageHandler.Error(programName, programID, rungIndex, strWatch, point, point);
                            messageList.AddMessage(error, true);
                            rungIndex++;
                        }
                        else
                        {
                            // An operand hit is reported with the element covering the point, the
                            // rung number, and a line number equal to the rung's StartLineNumber
                            // plus the row. The scan then continues one column to the right.
                            IRungElement rungElement = rung.GetNonVerticalLineCovering(point);
                            if (rungElement != null)
                            {
                                string strWatch = searchMsg + string.Format(ladderMessage, Convert.ToString(rungIndex + 1), rung.StartLineNumber + point.Y, rungElement.DisplaySearchResult(symbolTable), programName);
                                IError error = new WindLDR.MessageHandler.Error(programName, programID, rungIndex, strWatch, point, point);
                                messageList.AddMessage(error, true);
                                point = new Point(point.X + 1, point.Y);
                            }
                        }
                        // The counter is incremented for every true result from FindString,
                        // including hits where no element covered the point.
                        totalFoundResults++;

                    }
                }
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    break;
                }
            }
           

            if (totalFoundResults > 0)
            {
           
                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Stores the whole history list and the criteria on the main form and resets
        /// FoundRungIndex to -1, so the next step search does not treat an old rung as the last
        /// match.
        /// </summary>
        private void SetSearchData(string selectedProgram, string[] searchDataList, WindLDR.Globals.Enums.Search searchParameter)
        {
            mainForm.FoundRungIndex = -1;
            mainForm.SetSearchData(searchDataList);
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;

        }
        /// <summary>
        /// Records the criteria that GetSearchParameter compares on every step to decide whether an
        /// all-programs search must record its starting program again.
        /// </summary>
        private void SetSearchData(string selectedProgram, string searchData, WindLDR.Globals.Enums.Search searchParameter)
        {
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;
            lastSearchedString = searchData;
        }

        /// <summary>
        /// Builds a ProgramFile for the loaded program, naming its tag and cross-reference files
        /// and an optional auto-comment CSV, registers it with TCEManager, and resets the new-file
        /// and modified state.
        /// </summary>
        public void InitializeTagCommentEditor(CommonInterfaces.IProgramEditor mainProgram, WindLDR.Globals.Enums.AutoCommentImport autoCommentOperation)
        {
            // Outside WNV4 the working path is the folder of the program file; in WNV4 it is the
            // folder of the current project file.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                TCEManager.Instance.SetWorkingPath(System.IO.Path.GetDirectoryName(mainProgram.FileName));
            }
            else
            {
                TCEManager.Instance.SetWorkingPath(System.IO.Path.GetDirectoryName(WindOINV3.WNVManager.Default.CurrentProjectFileName));
            }

            ProgramFile programFile = new ProgramFile();

            // The name is a localized label in WNV4 and the program file name without extension
            // otherwise.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                programFile.Name = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_50");
            }
            else
            {
                programFile.Name = System.IO.Path.GetFileNameWithoutExtension(mainProgram.FileName);
            }

            // constProjectFileName keeps the name before the suffix that may be appended further
            // down.
            constProjectFileName = programFile.Name;

            programFile.OldFileName = programFile.Name;

            // The tag and cross-reference file names reuse the base file name with the extensions
            // changed. Example: "plant.ldr" gives "plant.tag" and "plant.XRF".
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                programFile.TagFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(mainProgram.FileName), ".tag");
                programFile.XRefFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(mainProgram.FileName), ".XRF");
            }
            else
            {
                programFile.TagFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName), ".tag");
                programFile.XRefFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName), ".XRF");
            }
           
            programFile.HostPLCName = WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC;

            // This test reads mainForm.WNVManager and treats a null manager as the non-WNV4 case,
            // while the other branches read WNVManager.Default.
            if (mainForm.WNVManager != null && mainForm.WNVManager.IsWNV4)
            {
                programFile.Type = TCE.ICore.Enums.ConfigFilesType.WNV3Config;
            }
            else
            {
                programFile.Type = TCE.ICore.Enums.ConfigFilesType.LDwinConfig;
            }

            // The CSV path is set only when auto-comment import is allowed for this operation;
            // otherwise CSVFileName keeps its default value.
            if (IsAutoCommentInsertAllowed(autoCommentOperation))
            {
                programFile.CSVFileName = GetCSVFilePath();
            }
            // The count of registered program files and the literal 1 are appended as text, not
            // added. Example: name "Main" with 2 registered files becomes "Main21".
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == WindLDR.Globals.Enums.EnumPLCTypes.OpenNet)
            {
                programFile.Name = programFile.Name + TCEManager.Instance.PrgFiles.programFiles.Count.ToString() + 1.ToString();
            }

            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                CrossReference.CrossRefManager.Instance.IsApplicationInFBDMode = WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram();
            }

            // The file is registered only after all of its fields are set, including the name
            // suffix above.
            TCEManager.Instance.AddProgramFile(programFile);
            mainForm.EnableDisableCommonShortcuts(true);

            // For FBD programs the FBD screen manager's modified flag is cleared. For a new ladder
            // file outside WNV4 the main program's modified flag is cleared. IsFileNew ends up
            // false on every path.
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                mainForm.FBDScreenManager.SetModifiedFlag(-1, false);
                mainForm.IsFileNew = false;
            }    
            else if (mainForm.IsFileNew && !WindOINV3.WNVManager.Default.IsWNV4)
            {
                ILadder pr = mainForm.ScreenManager.GetMainProgram();
                mainForm.ScreenManager.SetModifiedFlag(pr.ID, false);
                mainForm.IsFileNew = false;
            }
            else
            {
                mainForm.IsFileNew = false;
            }

            mainForm.CurrentProgramFile = programFile;

            // Empty strings are passed for both the program file and the operand type selection.
            TCEManager.Instance.SetProgramFileAndOperandTypeSelection(string.Empty, string.Empty);
        }

        /// <summary>
        /// For the NV4 invoker, the result depends only on whether a project open is in progress.
        /// Otherwise the auto-import option must be on and the operation must match its own option:
        /// an opened or uploaded project, a new project, or a PLC change. A PLC change also
        /// requires that the PLC type actually differs.
        /// </summary>
        internal bool IsAutoCommentInsertAllowed(WindLDR.Globals.Enums.AutoCommentImport commentImport)
        {
            if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == WindLDR.Globals.Enums.TALVINIAApplications.NV4)
            {
                if (isProjectOpenInProgressForNV) return true;
                else return false;
            }
            else
            {

                Boolean isAutoCommentInsertAllowed = false;
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.IsAutocommentimportSIDI)
                {
                    if (commentImport == WindLDR.Globals.Enums.AutoCommentImport.OpenedProject && WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.IsProjectOpenedUploaded)
                    {
                        isAutoCommentInsertAllowed = true;
                    }
                    else if (commentImport == WindLDR.Globals.Enums.AutoCommentImport.NewProject
                        && WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.IsNewprojectCreated)
                    {
                        isAutoCommentInsertAllowed = true;
                    }
                    else if (commentImport == WindLDR.Globals.Enums.AutoCommentImport.PLCChange
                        && WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.IsPLCChange
                        && !isPLCChangedFromSamePLCType)
                    {
                        isAutoCommentInsertAllowed = true;
                    }

                }
                return isAutoCommentInsertAllowed;
            }
        }

        /// <summary>
        /// Builds a language and PLC key and returns the full path of the first matching csvList
        /// entry. The path is the application folder, a separator, the TCE config path, the CSV
        /// config path and the file name. It returns an empty string when nothing matches.
        /// </summary>
        private string GetCSVFilePath()
        {
            Globals.CSVTagCommentInfo tceInfoObject = new Globals.CSVTagCommentInfo
            {
                CurrentLanguage = WindLDR.Globals.ResourceManagement.XMLResourceManager.GetLanguageCodeForTCE(),
                PlcName = WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC,
            };
            String filePath = string.Empty;
            // For the PLC name tested here, every language except Japanese falls back to the
            // English entry, because csvList holds only those two languages for it.
            if ((tceInfoObject.PlcName.Equals("OpenNet")) && (!tceInfoObject.CurrentLanguage.Equals(XMLResourceManager.LaunguageCodeForTCE.Japanese)))
            {
               tceInfoObject.CurrentLanguage = XMLResourceManager.LaunguageCodeForTCE.English;
            }

            // The entries are scanned with Equals on the key, so the match depends on how
            // CSVTagCommentInfo compares language and PLC name.
            foreach (KeyValuePair<Globals.CSVTagCommentInfo, String> keyValuePair in csvList)
            {
                if (keyValuePair.Key.Equals(tceInfoObject))
                {
                    filePath = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + ConfigurationManager.TCE_ConfigPath + ConfigurationManager.WLR_CSVConfig + keyValuePair.Value;
                    break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// Rebuilds csvList from the configured PLC list, mapping each known PLC name and language
        /// pair to a CSV file name. PLC names without a case get no entry, so GetCSVFilePath
        /// returns an empty path for them.
        /// </summary>
        private void StoreCsvFilePath()
        {
            WindLDR.ConfigurationManagement.PLCList plcList = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetPLCList();
            csvList.Clear();
            foreach (WindLDR.ConfigurationManagement.PLCListPLCInfo plcInfo in plcList.PLCInfo)
            {
                Globals.CSVTagCommentInfo csvTagCommentInfo = new Globals.CSVTagCommentInfo();
                csvTagCommentInfo.PlcName = plcInfo.PLCName;
                // The temporary object is used only to hold the PLC name for the switch and for
                // the keys built in each case.
                switch (csvTagCommentInfo.PlcName)
                {
                    case "OpenNet":
                        {
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, csvTagCommentInfo.PlcName), "OpenNet_en.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, csvTagCommentInfo.PlcName), "OpenNet_jp.csv");
                        }
                        break;
                    case "FC4A-C10R2X":
                    case "FC4A-D20RX1":
                    case "FC4A-C16R2X":
                    case "FC4A-C24R2X":
                    case "FC4A-D20X3":
                    case "FC4A-D40X3":
                        {
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, csvTagCommentInfo.PlcName), "Fc4aSeries_EN.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, csvTagCommentInfo.PlcName), "Fc4aSeries_JP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, csvTagCommentInfo.PlcName), "Fc4aSeries_CH.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, csvTagCommentInfo.PlcName), "Fc4aSeries_SP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, csvTagCommentInfo.PlcName), "Fc4aSeries_DE.csv");
                        }
                        break;
                    case "FC5A-C10R2X":
                    case "FC5A-C16R2X":
                    case "FC5A-D16RX1":
                    case "FC5A-C24R2X":
                    case "FC5A-D12X1E":
                    case "FC5A-D32X3":
                        {
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, csvTagCommentInfo.PlcName), "Fc5aSeries_EN.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, csvTagCommentInfo.PlcName), "Fc5aSeries_JP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, csvTagCommentInfo.PlcName), "Fc5aSeries_CH.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, csvTagCommentInfo.PlcName), "Fc5aSeries_SP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, csvTagCommentInfo.PlcName), "Fc5aSeries_DE.csv");
                        }
                        break;
                    case "FT1A-12":
                    case "FT1A-24":
                    case "FT1A-40":
                    case "FT1A-48":
                        {
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, csvTagCommentInfo.PlcName), "FT1ASeries_EN.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, csvTagCommentInfo.PlcName), "FT1ASeries_JP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, csvTagCommentInfo.PlcName), "FT1ASeries_CH.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, csvTagCommentInfo.PlcName), "FT1ASeries_SP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, csvTagCommentInfo.PlcName), "FT1ASeries_DE.csv");
                        }
                        break;
                    // In this case the Spanish and German keys map to the English file name.
                    case "FT1A Touch":
                        {
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, csvTagCommentInfo.PlcName), "FT1ATouch_EN.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, csvTagCommentInfo.PlcName), "FT1ATouch_JP.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, csvTagCommentInfo.PlcName), "FT1ATouch_CH.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, csvTagCommentInfo.PlcName), "FT1ATouch_EN.csv");
                            csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, csvTagCommentInfo.PlcName), "FT1ATouch_EN.csv"); }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Fills tabArrayList with the main program at index 0 and the subroutine IDs in
        /// enumeration order. The size comes from SubroutineCount + 1, so the subroutine
        /// enumeration must yield exactly SubroutineCount items.
        /// </summary>
        public void CreateProgramList()
        {
            ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();
            tabArrayList = new int[mainLadder.SubroutineCount + 1];

            int i = Constants.N_ZERO;
            tabArrayList[i] = -1; //Main program PID
            foreach (ISubroutine subRoutine in mainLadder.Subroutines)
            {
                tabArrayList[++i] = subRoutine.ID;
            }
        }

        /// <summary>
        /// Returns the index of the ladder ID in tabArrayList by linear search. When the ID is
        /// absent it returns tabArrayList.Length; for example, 3 for a three-entry list.
        /// </summary>
        private int GetCurrentArrayElement(int currentLadderId)
        {
            int currentTabIndex = 0;

            for (; currentTabIndex < tabArrayList.Length; currentTabIndex++)
            {
                if (tabArrayList[currentTabIndex] == currentLadderId)
                {
                    break;
                }
            }
            return currentTabIndex;
        }
    }
}
