using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using System.Linq;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Serialization;
using WindLDR.Validation;
using WindLDR.Globals;
using WindLDR;
using WindLDR.Compilation;
using WindLDR.CommonInterfaces.ScriptManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.CommandLine;
using WindLDR.Globals.CommandLine.DataStructure;
using WindLDR.Common.Interfaces;
using WindLDR.Common.Structures;
using WindLDR.Common.Enum;
using WindLDR.Common.Objects;
using WindLDR.Common.Functions;
using WindLDR.Common.Common;
using WindLDR.CommDtls.Objects;
using WindLDR.CommDtls.Structures;
using WindLDR.CommDtls;
using WindLDR.CommunicationParameters;
using WindLDR.CommunicationManager;
using WindLDR.CommDtls.interfaces;
using WindLDR.CommunicationParameters.Structures;
using WindLDR.CommunicationParameters.Serialisation;
using WindLDR.CommunicationParameters.Object;
using WindLDR.CommunicationParameters.Functions;
using WindLDR.PLCCommunication;
using WinDaq.DataTypes;
using WindLDR.MessageHandler;
using WindLDR.ScreenEntityManager;
using WindLDR.ScreenEntityManager.FBD;
using WindLDR.ConfigurationManagement;
using WindLDR.UserControls;
using WindLDR.TagManager;
using WindLDR.DailogManager;
using WindLDR.CrossReference;
using WindLDR.Settings;
using WindLDR.CommonClasses;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.ScriptObjects;
using WindLDR.MonitorSimulationManager;
using WindLDR.Globals.WindLDROptions;
using WindLDR.PropertySheetManager;
using WindLDR.FBDPropertySheetManager;
using WindLDR.WebPageEditorDailog.Objects;
using WindLDR.WebPageEditorDailog.Structures;
using WindLDR.EditorTools;
using WindLDR.EditorTools.FormatPasteTool;
using WindLDR.EditorTools.FormatPasteTool.Objects;
using WindLDR.EditorTools.FormatPasteTool.Structures;
using WindLDR.EditorTools.FormatPasteTool.Functions;
using WindLDR.EditorTools.FormatPasteTool.Processor;
using WindLDR.CommonClasses.ProcessStatus;
using WindLDR.MonitorSimulationManager.UseMomentaryOutputManager;
using WindLDR.WLRNV4Common;
using WindLDR.NativeJump;
using WindLDR.WebPageEdior.Validation;
using WindLDR.WebPageEdior.Validation.BaseClass;
using WindLDR.WebPageEdior.Validation.ErrorMessages;
using WindLDR.WebPageEdior.Validation.HTMLValidator;
using WindLDR.DotNetBarExtension;
using WindLDR.CommunicationManager.Interface;
using WindLDR.CommonClasses.Function;
using DevComponents.DotNetBar.Controls;
using WindLDR.GlobalPropertySheetManager;
using DevComponents.DotNetBar;
using System.Security;
using WindLDR.DataClasses.CommonPlc.UserDefineTerminalarea;
using WindLDR.CommonExceptions;
using WindLDR.Helpers.ErrorHandling;
using WindLDR.Outline;
using System.Diagnostics.CodeAnalysis;
using WindLDR.NetWorkManager;
using WindLDR.FBDCompilationDeCompilation;
using WindLDR.CommonInterfaces.FBDCommonInterfaces;
using WindLDR.Utilities;
using WindLDR.FBDScreenManager;
using WindLDR.Helpers;
using WindLDR.CommonClasses.ScopedChange;
using WindLDR.CommandLine;
using WindLDR.XMLHandler;
using WindLDR.WCFHandler;
using WindLDR.WCFHandler.WCFService;
namespace WINDLDR
{
    /// <summary>
    /// This file contains all the operation that are done between main form and EDS.
    /// </summary>
    ///
    public partial class MainController
    {
        #region Event handler

        /// <summary>
        /// Search the string in the current program/all programs. 
        /// </summary>
        /// <param name="selectedProgram">Selected Program</param>
        /// <param name="searchParameter">Enum having search direction and option.</param>
        /// <param name="searchData">The data to be searched.</param>
        /// <param name="foundRungIndex">The rung index of ladder if instruction is found else -1</param>
        /// <returns>Boolean indicating whether string is found or not</returns>
        public bool SearchString(string selectedProgram, Enums.Search searchParameter, string searchData, ref int foundRungIndex)
        {
            mainForm.SearchInProgress = true;
            // listOfFoundStrings holds hits already shown in "All programs" mode. It is valid for
            // one query only, so a change of direction or options, or of the text, starts it
            // afresh.
            if (previousSearchParameterForFindString != searchParameter)
            {
                previousSearchParameterForFindString = searchParameter;
                listOfFoundStrings.Clear();
            }
            // An empty previous text also clears the list, so the first search always starts with
            // no recorded hits.
            if (previousSearchDataString == string.Empty || previousSearchDataString != searchData)
            {
                previousSearchDataString = searchData;
                listOfFoundStrings.Clear();
            }
            try
            {
                bool isCursorSentToMainProgram = false;
                // Open the main program when no program is active.
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(searchParameter);
                    // This is remembered so that a "Current program" forward search starts at the
                    // origin of the program just opened instead of one column past it.
                    isCursorSentToMainProgram = true;
                }
                // From here on the active document is cast to a ladder page. When no document was
                // open, SendCursorToMainProgram above has opened one.
                int currentLadderId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

                IProgram currentProgram = mainForm.ScreenManager.GetProgram(currentLadderId);
                // If the currentProgram is null get out!
                if (currentProgram == null)
                {
                    return false;
                }

                int currentRungIndex = currentProgram.CurrentRungIndex;
                Point searchStart = currentProgram.GetCurrentStartPostion();
                // An X equal to the last rung's column count is one past its last column. The
                // program's stored start position is pulled back onto that column; with 10
                // columns, X = 10 becomes 9.
                if (searchStart.X == currentProgram.GetRung(currentProgram.GetRungCount() - 1).GetLadderColumns())
                {
                    currentProgram.CurrentStartPosition = new Point(currentProgram.GetRung(currentProgram.GetRungCount() - 1).GetLadderColumns() - 1, searchStart.Y);
                }
                ISymbolTable table = mainForm.TagManager.GetSymbolTable(currentLadderId);
                bool stringFound = false;
                if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Backward) == (int)WindLDR.Globals.Enums.Search.Backward)
                {
                    // Step one column back so the hit under the cursor is not found again.
                    // Starting at column 0 this gives -1.
                    searchStart = new Point(searchStart.X - 1, searchStart.Y);
                    if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Comments) == (int)WindLDR.Globals.Enums.Search.Comments)
                    {
                        // Comments belong to whole rungs, so a backward comment search steps to
                        // the previous rung. It does this only while the cursor is still on the
                        // rung of the last hit.
                        if (foundRungIndex == currentRungIndex)
                        {
                            if (currentRungIndex >= 0)
                            {
                                currentRungIndex = currentRungIndex - 1;
                                // Stepping back at the origin gives (-1, 0). That position is
                                // pulled back to (0, 0) on rung 0.
                                if (currentRungIndex == 0 && searchStart == new Point(-1, 0))
                                {
                                    searchStart = new Point(0, 0);
                                }
                            }

                        }
                    }
                }
                else if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Forward) == (int)WindLDR.Globals.Enums.Search.Forward)
                {
                    // This is the first forward call after a hop to another program.
                    // SearchStringInSubroutines set forwardSwitch and moved the cursor to the
                    // origin. The origin cell is searched itself. For comment searches the rung
                    // index starts at -1, so the increment below gives rung 0. Clearing
                    // forwardSwitch makes later calls step forward normally.
                    if (selectedProgram == xmlResourceManager.GetMLString("ALL_PROGRAMS_0") && // Search in "All programs"
                    (searchStart == new Point(0, 0)) && // start from (0,0)
                    currentProgram.CurrentRungIndex == 0 && // Rung is zero
                    (forwardSwitch == true)) // This is the forward search
                    {
                        if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Comments) == (int)WindLDR.Globals.Enums.Search.Comments)
                        {
                            currentRungIndex = -1;
                        }
                        searchStart = new Point(0, 0);
                        searchStart = new Point(searchStart.X, searchStart.Y);
                        forwardSwitch = false;
                    }
                    else if (selectedProgram == xmlResourceManager.GetMLString("CURRENT_PROGRAM_0") && isCursorSentToMainProgram) //For current program
                    {
                        searchStart = new Point(0, 0);
                        searchStart = new Point(searchStart.X, searchStart.Y);
                    }
                    else
                    {
                        // Step one column past the current position so FindString does not return
                        // the hit the cursor already sits on.
                        searchStart = new Point(searchStart.X + 1, searchStart.Y);
                    }
                    if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Comments) == (int)WindLDR.Globals.Enums.Search.Comments)
                    {
                        currentRungIndex = currentRungIndex + 1;
                        if (currentRungIndex >= currentProgram.GetRungCount() && selectedProgram == xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                        {
                            stringFound = false;
                        }
                    }
                }
                // FindString moves currentRungIndex and searchStart to the hit by ref, and both
                // are used below to select it.
                stringFound = currentProgram.FindString(searchData, searchParameter, table, ref currentRungIndex, ref searchStart);

                // Nothing was found between the cursor and the end of the program in the search
                // direction, so the search wraps and runs again from the far end. Backward starts
                // at the end of the last element of the last rung. Forward starts before rung 0 at
                // (-1, -1).
                if (stringFound == false)
                {
                    int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    IProgram localProgram = mainForm.ScreenManager.GetProgram(currentLadderID);

                    if (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Backward) == (int)WindLDR.Globals.Enums.Search.Backward)
                    {
                        IRung rung = localProgram.RungList[localProgram.RungList.Count - 1];
                        Point lastElementPosition = rung.RungElementList[rung.RungElementList.Count - 1].EndPosition;

                        currentRungIndex = rung.RungIndex;
                        searchStart = lastElementPosition;
                    }
                    else
                    {
                        Point point = new Point(-1, -1);
                        currentRungIndex = -1;
                        searchStart = point;
                    }

                    stringFound = currentProgram.FindString(searchData, searchParameter, table, ref currentRungIndex, ref searchStart);
                }

                if (stringFound)
                {
                    // This flag stays set across calls and program hops. It lets the hop logic
                    // tell "no hit anywhere" apart from "no further hit in this program".
                    isStringFoundAtleastOnce = true;
                    int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    // The hit is kept as a screen point, because that is what listOfFoundStrings
                    // compares against to recognise a repeat.
                    Point foundPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(currentLadderID).RungList[currentRungIndex], searchStart, currentLadderID);

                    // If all programs are selected, we will search all programs. First time it will find the string in the current program. But if the user press "Find next" button second time
                    // it should find the string in the other program(if it exists).
                    if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
                        // In "All programs" mode, a hit already in listOfFoundStrings means the
                        // search has wrapped round inside this program. Instead of showing that
                        // hit again, the search moves on to the next program.
                        if (listOfFoundStrings.Count == 0 || !listOfFoundStrings.Contains(foundPoint))
                        {
                            listOfFoundStrings.Add(foundPoint);
                            foundRungIndex = currentRungIndex;
                            SelectCoil(currentLadderId, currentRungIndex, searchStart);
                            if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                            {
                                Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                            }
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                            mainForm.FoundRungIndex = foundRungIndex;

                            return stringFound;
                        }
                        else
                        {
                            // The hop clears listOfFoundStrings, so the next program starts with
                            // no recorded hits.
                            stringFound = SearchStringInSubroutines(selectedProgram, searchParameter, searchData, ref foundRungIndex, currentLadderId, stringFound);
                            if (stringFound == true)
                            {
                                return stringFound;
                            }

                            // The hop found nothing. With no hit ever recorded there is nothing to
                            // return to. Otherwise the search hops once more to the following
                            // program.
                            if (stringFound == false && isStringFoundAtleastOnce == false)
                            {
                                return false;
                            }
                            else
                            {
                                return SearchStringInSubroutines(selectedProgram, searchParameter, searchData, ref foundRungIndex, currentLadderId, stringFound);
                            }
                        }
                    }
                    else
                    {
                        foundRungIndex = currentRungIndex;
                        SelectCoil(currentLadderId, currentRungIndex, searchStart);
                        if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                        {
                            Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                        }
                        ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                        mainForm.FoundRungIndex = foundRungIndex;

                        return stringFound;
                    }
                }
                else
                {
                    // traverseCountString counts hops that found nothing. Once it reaches the
                    // number of programs with no hit ever recorded, it is reset and the search
                    // reports failure. This ends the recursion through SearchStringInSubroutines.
                    if (traverseCountString >= tabArrayList.Count() && isStringFoundAtleastOnce == false)
                    {
                        traverseCountString = 0;
                        return false;
                    }
                    else
                    {
                        traverseCountString++;
                        stringFound = SearchStringInSubroutines(selectedProgram, searchParameter, searchData, ref foundRungIndex, currentLadderId, stringFound);
                    }
                }
                return stringFound;
            }
            finally
            {
                // This is cleared on every exit, including the early return and exceptions.
                mainForm.SearchInProgress = false;
            }
        }

        /// <summary>
        /// To search string in subroutines
        /// </summary>
        /// <param name="selectedProgram"></param>
        /// <param name="searchParameter"></param>
        /// <param name="searchData"></param>
        /// <param name="foundRungIndex"></param>
        /// <param name="currentLadderId"></param>
        /// <param name="isStringFound"></param>
        /// <returns></returns>
        private bool SearchStringInSubroutines(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData, ref int foundRungIndex, int currentLadderId, bool isStringFound)
        {
            // Every hop begins with no recorded hits for the program it moves to.
            listOfFoundStrings.Clear();
            if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
               (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Forward) == (int)WindLDR.Globals.Enums.Search.Forward))
            {
                int currentArrayElement = GetCurrentArrayElement(currentLadderId);
                if (currentArrayElement == (tabArrayList.Length - 1))
                {
                    currentArrayElement = -1;
                }
                // This is the index of the next program, wrapping from the last to the first. With
                // three programs, index 2 becomes -1 and then 0 after the increment.
                int i = ++currentArrayElement;

                // This makes SearchString start at (0,0) inclusive on its first call, so a hit in
                // the very first cell of the next program is not stepped over.
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList.ElementAt(i));
                bool stringFound = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                if (stringFound == false)
                {
                    if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                    }
                }
                return stringFound;
            }
            else if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
                (((int)searchParameter & (int)WindLDR.Globals.Enums.Search.Backward) == (int)WindLDR.Globals.Enums.Search.Backward))
            {
                // Move to the previous program; from the first program wrap around to the last one.
                int currentArrayElement = GetCurrentArrayElement(currentLadderId);
                // With three programs, index 0 becomes 3 here and then 2 after the decrement.
                if (currentArrayElement == 0)
                {
                    currentArrayElement = tabArrayList.Length;
                }
                int i = --currentArrayElement;
                SendCursorToEndOfProgram(tabArrayList.ElementAt(i));
                // -1 never equals the rung index set by SendCursorToEndOfProgram. So the backward
                // comment branch in SearchString does not step back a rung, and the search begins
                // at the program's end.
                foundRungIndex = -1;
                bool stringFound = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                if (stringFound == false)
                {
                    if (Application.OpenForms[GlobalObjects.MainFormName] != null)
                    {
                        Application.OpenForms[GlobalObjects.MainFormName].Refresh();
                    }
                }
                return stringFound;
            }
            // For "Current program", or when no direction flag is set, the caller's result passes
            // through unchanged.
            return isStringFound;
        }

        /// <summary>
        /// Search all the string in all the programs
        /// </summary>
        /// <param name="selectedProgram">Selected program value</param>
        /// <param name="searchParameter">Parameter</param>
        /// <param name="searchData">Search data</param>
        /// <param name="foundRungIndex">Found rung index</param>
        /// <returns>True if string is found, false otherwise</returns>
        private bool SearchAllString(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData, ref int foundRungIndex)
        {
            foundRungIndex = -1;
            // The listing always walks forward from the origin of each program, whatever direction
            // the dialog had.
            searchParameter = searchParameter | Enums.Search.Forward;
            IMessageList messageList = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // Hits go to the message window as a search list, replacing its previous contents.
            WindLDR.MessageHandler.MessageHandler.SetListType(Enums.ListType.Search);
            messageList.Clear();
            //
            int i;
            IProgram currentProgram = null;
            ISymbolTable symbolTable = null;
            int ppprogramNumber;
            bool shouldContinue;
            string localRungFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_RUNG_FORMAT");
            string localLadderFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
            string localSearch = xmlResourceManager.GetMLString("IDS_SEARCH");
            int count = 0;
            ILadder prg = mainForm.ScreenManager.GetMainProgram();
            string programIDName = string.Empty;

            for (i = 0; i < tabArrayList.Length; i++)
            {
                // If the LadderEditorPage is null
                if (mainForm.GetActiveDocument() == null)
                {
                    ShowTabPage(-1);
                }
                // In "Current program" mode the loop index jumps to the active program, and the
                // loop breaks after it. So exactly one program is listed.
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    i = GetCurrentArrayElement(currentLadderID);
                }
                currentProgram = mainForm.ScreenManager.GetProgram(tabArrayList[i]);
                symbolTable = mainForm.TagManager.GetSymbolTable(tabArrayList[i]);
                programIDName = prg.GetProgramIDName(tabArrayList[i]);
                // Programs with no ID name are skipped.
                if (programIDName == string.Empty)
                {
                    continue;
                }
                ppprogramNumber = currentProgram.ID;
                int currentRungIndex = 0;
                Point searchStart = new Point(0, 0);
                shouldContinue = true;
                // Each FindString call resumes from currentRungIndex and searchStart. After a hit
                // one of them must move forward, or the same hit would be returned again.
                while (shouldContinue)
                {
                    shouldContinue = currentProgram.FindString(searchData, searchParameter, symbolTable, ref currentRungIndex, ref searchStart);
                    if (shouldContinue)
                    {
                        IRung rung = currentProgram.GetRung(currentRungIndex);
                        if ((searchParameter & Enums.Search.Comments) == Enums.Search.Comments)
                        {
                            // The rung comment is HTML. Loading it into HtmlRichTextBox and
                            // reading Text gives the plain text used in the message.
                            HtmlRichTextBox htmlTextBox = new WindLDR.UserControls.HtmlRichTextBox();
                            htmlTextBox.AddHTML(rung.RungComment);

                            // Rung numbers in messages are 1-based, so rung index 0 is shown as 1.
                            string searchResult = localSearch + string.Format(localRungFormat, Convert.ToString(currentRungIndex + 1), htmlTextBox.Text, programIDName);
                            IError error = new WindLDR.MessageHandler.Error(programIDName, ppprogramNumber, currentRungIndex, searchResult, searchStart, searchStart);
                            messageList.AddMessage(error, true);
                            // A comment hit covers the whole rung, so the next search starts at
                            // the following rung.
                            currentRungIndex++;
                        }
                        else
                        {
                            IRungElement re = rung.GetNonVerticalLineCovering(searchStart);
                            if (re != null)
                            {
                                string searchResult = localSearch + string.Format(localLadderFormat, new object[] { Convert.ToString(currentRungIndex + 1), rung.StartLineNumber + searchStart.Y, re.DisplaySearchResult(symbolTable), programIDName });
                                IError error = new WindLDR.MessageHandler.Error(programIDName, ppprogramNumber, currentRungIndex, searchResult, searchStart, searchStart);
                                messageList.AddMessage(error, true);
                                // The search continues one column to the right of the hit, in the
                                // same rung.
                                searchStart = new Point(searchStart.X + 1, searchStart.Y);
                            }
                        }
                        count++;
                    }
                }
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    break;
                }                
            }

            mainForm.InfoWindow.ShowErrorMessages();
            // This is true when at least one hit was listed, in any program.
            if (count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To set find/replace data
        /// </summary>
        /// <param name="selectedProgram"></param>
        /// <param name="searchDataList"></param>
        /// <param name="searchParameter"></param>

        private void SetSearchData(string selectedProgram, string[] searchDataList, WindLDR.Globals.Enums.Search searchParameter)
        {
            // -1 means no hit yet, so the next find starts without a previous hit.
            mainForm.FoundRungIndex = -1;
            mainForm.SetSearchData(searchDataList);
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;
        }

        private void SetSearchData(string selectedProgram, string searchData, WindLDR.Globals.Enums.Search searchParameter)
        {
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;
            // This overload leaves FoundRungIndex and the dialog's search list untouched.
            lastSearchedString = searchData;
        }
        #endregion

        #region Region : TCE initialize

        /// <summary>
        /// Registers the project's main program file with the tag comment editor. The config path,
        /// the working folder (the project's folder) and the language are set before the file is
        /// added.
        /// </summary>
        public void InitializeTagCommentEditor(CommonInterfaces.IProgramEditor mainProgram, Enums.AutoCommentImport autoCommentOperation)
        {
            var tceManager = TCE.TCEManager.Instance;

            //InitializeTCE
            var folderPath = ConfigurationManager.ApplicationPath;
            var directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;

            //Config path
            tceManager.SetConfigPath(folderPath + directorySeparatorChar + ConfigurationManager.TCE_ConfigPath);

            //Working directory
            TCE.TCEManager.Instance.SetWorkingPath(System.IO.Path.GetDirectoryName(mainProgram.FileName));

            //Language
            TCE.TCEManager.Instance.SetLanguage(XMLResourceManager.GetLanguageCodeForTCE());

            //Project file
            var projectProgormFile = new TCE.ICore.Data.ProgramFile();
            // The project file name without its extension becomes the editor's name. The tag and
            // cross-reference file names reuse it, so project file Line1 with any extension gives
            // Line1.tag and Line1.XRF.
            projectProgormFile.Name = Path.GetFileNameWithoutExtension(mainProgram.FileName);
            constProjectFileName = projectProgormFile.Name;
            projectProgormFile.OldFileName = projectProgormFile.Name;
            projectProgormFile.TagFileName = Path.ChangeExtension(Path.GetFileName(mainProgram.FileName), "." + "tag");
            projectProgormFile.HostPLCName = GlobalFunctions.CurrentPLC;
            projectProgormFile.XRefFileName = Path.ChangeExtension(Path.GetFileName(mainProgram.FileName), "." + "XRF");
            projectProgormFile.Type = (int)TCE.ICore.Data.ProgramFileType.LadderProgram;
            // A comment CSV is attached only when auto import applies here. GetCSVFilePath can
            // still return an empty string.
            if (IsAutoCommentInsertAllowed(autoCommentOperation))
            {
                projectProgormFile.CSVFileName = GetCSVFilePath();
            }
            CrossReference.CrossRefManager.Instance.IsApplicationInFBDMode = GlobalFunctions.IsFBDProgram();
            // The editor window's device-change handling is switched off while the file is added
            // and back on afterwards, so the add itself does not go through that handling.
            mainForm.TagCommentEditorWindow.EventSettingForDeviceChanged(false);
            TCE.TCEManager.Instance.AddProgramFile(projectProgormFile);
            mainForm.TagCommentEditorWindow.EventSettingForDeviceChanged(true);
            RefreshPropertySheet();
            mainForm.EnableDisableCommonShortcuts(true);
            // Setting the IsFileNew to false after intilializing the TCE
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                // FBD projects always clear the modified flag, here for diagram -1.
                mainForm.FBDScreenManager.SetModifiedFlag(-1, false);
                mainForm.IsFileNew = false;
            }
            else if (mainForm.IsFileNew)
            {
                // Ladder projects clear the flag only for a new file, and only on the main
                // program.
                var mainLadder = mainForm.ScreenManager.GetMainProgram();
                mainForm.ScreenManager.SetModifiedFlag(mainLadder.ID, false);
                mainForm.IsFileNew = false;
            }
            // This is set last, after the file has been added and the flags cleared.
            mainForm.CurrentProgramFile = projectProgormFile;
        }
        /// <summary>
        /// Decides whether a model comment CSV is imported for this operation. Outside the network
        /// viewer, an import needs the global option plus the option for the specific operation.
        /// Any other operation value gives false.
        /// </summary>
        internal virtual bool IsAutoCommentInsertAllowed(Enums.AutoCommentImport commentImport)
        {
            // From the network viewer the options are ignored, and import happens only while a
            // project is being opened.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NetworkViewer)
            {
                if (isProjectOpenInProgressForNV)
                    return true;
                return false;
            }
            bool insertAllowed = false;

            // A PLC change imports only when the new model is not of the same PLC type.
            if (WindLDROptionsData.Instance.IsAutocommentimportSIDI)
            {
                if (commentImport == Enums.AutoCommentImport.ProjectOpen &&
                    WindLDROptionsData.Instance.IsProjectOpenedUploaded)
                {
                    insertAllowed = true;
                }
                else if (commentImport == Enums.AutoCommentImport.NewProject &&
                    WindLDROptionsData.Instance.IsNewprojectCreated)
                {
                    insertAllowed = true;
                }
                else if (commentImport == Enums.AutoCommentImport.PLCChange && WindLDROptionsData.Instance.IsPLCChange
                    && !isPLCChangedFromSamePLCType)
                {
                    insertAllowed = true;
                }
            }
            return insertAllowed;
        }

        /// <summary>
        /// Looks up the comment file for the current PLC and editor language in csvList, which
        /// StoreCsvFilePath fills. Returns an empty string when there is no entry, for example for
        /// a model not listed there.
        /// </summary>
        private string GetCSVFilePath()
        {
            Globals.CSVTagCommentInfo currentCSVInfo = new Globals.CSVTagCommentInfo();
            currentCSVInfo.CurrentLanguage = XMLResourceManager.GetLanguageCodeForTCE();
            currentCSVInfo.PlcName = GlobalFunctions.CurrentPLC;
            string fileName = string.Empty;

            if (currentCSVInfo.PlcName.Equals("OpenNet") && !currentCSVInfo.CurrentLanguage.Equals(XMLResourceManager.LaunguageCodeForTCE.Japanese))
            {
                // OpenNet has only English and Japanese comment files; all other languages use English.
                currentCSVInfo.CurrentLanguage = XMLResourceManager.LaunguageCodeForTCE.English;
            }
            foreach (KeyValuePair<Globals.CSVTagCommentInfo, String> currCSVInfo in csvList)
            {
                if (currCSVInfo.Key.Equals(currentCSVInfo))
                {
                    // The three configured parts are joined without separators, so TCE_ConfigPath
                    // and WLR_CSVConfig must carry their own trailing separators.
                    fileName = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + ConfigurationManager.TCE_ConfigPath + ConfigurationManager.WLR_CSVConfig + currCSVInfo.Value;
                    break;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Rebuilds csvList from the configured PLC list, with one entry per model and language.
        /// Models not named in the switch get no entry and so no comment file.
        /// </summary>
        private void StoreCsvFilePath()
        {
            PLCList plcList = ConfigurationManager.Instance.GetPLCList();
            csvList.Clear();

            foreach (PLCListPLCInfo plcInfo in plcList.PLCInfo)
            {
                Globals.CSVTagCommentInfo currentCSVInfo = new Globals.CSVTagCommentInfo();
                currentCSVInfo.PlcName = plcInfo.PLCName;

                switch (currentCSVInfo.PlcName)
                {
                    // Only English and Japanese files exist here. GetCSVFilePath maps every other
                    // language to English for this model.
                    case "OpenNet":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "OpenNet_en.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "OpenNet_jp.csv");
                        break;
                    case "FC4A-C10R2X":
                    case "FC4A-C16R2X":
                    case "FC4A-C24R2X":
                    case "FC4A-D20RX1":
                    case "FC4A-D20X3":
                    case "FC4A-D40X3":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "Fc4aSeries_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "Fc4aSeries_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "Fc4aSeries_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "Fc4aSeries_SP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "Fc4aSeries_DE.csv");
                        break;
                    case "FC5A-C10R2X":
                    case "FC5A-C16R2X":
                    case "FC5A-C24R2X":
                    case "FC5A-D16RX1":
                    case "FC5A-D32X3":
                    case "FC5A-D12X1E":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "Fc5aSeries_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "Fc5aSeries_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "Fc5aSeries_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "Fc5aSeries_SP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "Fc5aSeries_DE.csv");
                        break;
                    case "FT1A-12":
                    case "FT1A-24":
                    case "FT1A-40":
                    case "FT1A-48":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "FT1ASeries_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "FT1ASeries_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "FT1ASeries_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "FT1ASeries_SP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "FT1ASeries_DE.csv");
                        break;
                    // There is no Spanish or German file for this model, so those languages use
                    // the English one.
                    case "FT1A Touch":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "FT1ATouch_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "FT1ATouch_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        break;
                    case "FC6A-C16XXXE":
                    case "FC6A-C24XXXE":
                    case "FC6A-C40XXXE":
                    case "FC6A-C40XXXEJ":
                    case "FC6B-C16XXX":
                    case "FC6B-C24XXX":
                    case "FC6B-C40XXX":
                    case "FC6A-D16XXCEE":
                    case "FC6A-D32XXCEE":
                    case "FC6B-D16XXC":
                    case "FC6B-D32XXC":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "Fc6aSeries_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "Fc6aSeries_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "Fc6aSeries_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "Fc6aSeries_SP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "Fc6aSeries_DE.csv");
                        break;
                }
            }
        }

        #endregion

        #region Region : Find

        /// <summary>
        /// To open find instruction dialog
        /// </summary>
        public void OpenFindInstructionDialog()
        {
            // If the LadderEditorPage is null
            if (mainForm.GetActiveDocument() == null)
            {
                // Opens a program when none is active, so the cast below gets a ladder page.
                ShowTabPage(-1);
            }
            string searchInstructionName = mainForm.SerachInstructionName;
            string tagName = mainForm.SearchInstructionTagName;
            bool matchWholeSearchData = mainForm.MatchWholeInstructionName;
            Enums.Search parameterSetting = mainForm.SearchParameter;
            string selectedProgram = mainForm.SelectedProgram;
            int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(currentLadderID);
            // The dialog is prefilled with the selected instruction's mnemonic. A line element or
            // no selection leaves it blank.
            if (selectedElement != null && !(selectedElement is LineElement))
            {
                searchInstructionName = selectedElement.GetMnemonicSymbol();
            }
            else
            {
                searchInstructionName = string.Empty;
            }
            // A new dialog manager is made per call, so the handlers are attached to this dialog
            // only.
            IDialogManager dlgManager = new WindLDR.DialogManager.dialogManager();
            dlgManager.DelegateSerachInstructionData += new DelSearchInstructionName(GetSearchInstructionNameParameter);
            dlgManager.DelegateCloseSerachInstructionDialog += new DelSearchInstructionName(SetFindInstructionData);

            // Hits from earlier searches are dropped, so the new dialog starts fresh.
            listOfFoundInstrucions.Clear();
            listOfFoundStrings.Clear();
            dlgManager.ShowFindInstructionDialog(mainForm, mainForm.TagManager, parameterSetting, searchInstructionName, tagName, matchWholeSearchData, currentLadderID, selectedProgram);
            mainForm.isAllProgramsSelectedDataUpdated = false;
        }

        /// <summary>Method to get the search instruction name parameters</summary>
        /// <param name="selectedProgramSearch"></param>
        /// <param name="parameterSetting"></param>
        /// <param name="searchInstructionName"></param>
        /// <param name="tagName"></param>
        /// <param name="matchWholeInstruction"></param>
        private bool GetSearchInstructionNameParameter(string selectedProgramSearch, Enums.Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction)
        {
            // The dialog calls this for each search. Ladder projects search instructions, and FBD
            // projects search function block scripts.
            InitializeSearchParameter();
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                CreateProgramList();
                if (((int)parameterSetting & (int)Enums.Search.Find_All) == (int)Enums.Search.Find_All)
                {
                    return SearchAllInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                }
                else
                {
                    //When select all option
                    if (mainForm.SerachInstructionName != searchInstructionName || mainForm.SearchInstructionTagName != tagName ||
                        mainForm.MatchWholeInstructionName != matchWholeInstruction)
                    {
                        // A changed name, tag or match option is a new query, so the start program
                        // for "All programs" must be captured again.
                        mainForm.isAllProgramsSelectedDataUpdated = false;
                    }

                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
                        // This is captured once per query: the program active at the first search
                        // is recorded as where the "All programs" search began.
                        if (mainForm.isAllProgramsSelectedDataUpdated == false)
                        {
                            mainForm.isAllProgramsSelectedDataUpdated = true;

                            // If the LadderEditorPage is null
                            if (mainForm.GetActiveDocument() == null)
                            {
                                SendCursorToMainProgram(parameterSetting);
                            }
                            startProgramIDOfAllProgram = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                            SetFindInstructionData(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                        }
                    }
                    else if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                    {
                        // Passing through "Current program" resets the flag, so a later "All
                        // programs" search records its start again.
                        mainForm.isAllProgramsSelectedDataUpdated = false;
                    }

                    return SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                }
            }
            else
            {
                // FBD Code starts from here.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                // Only numbered function blocks are searched, and feedback lines are excluded. A
                // script line matches when it contains the tag name as a substring, so an empty
                // tag name matches every block with at least one script line.
                var CommentList = mainForm.FBDScreenManager.GetMainCircuitDaigram().FBPElements.Where(s => s is FBCommonInterfaces.IFunctionBlock && !(s is IFBDFeedBackLine) && s.BlockNumber > 0);
                if (CommentList.Count() > 0)
                {
                    // Here you iterate through the filetered list and check the scrips builtin within the FBD screen.
                    foreach (FBCommonInterfaces.IFunctionBlock currFB in CommentList.Where(CurrentFunctionBlock => CurrentFunctionBlock.RungProcessingScript.TextLines.Exists(Line => Line.Contains(tagName))))
                    {
                        // Here add the message to the InfoScreen.
                        IError currentError = new Error();
                        string screenMessage = XMLResourceManager.Default.GetMLString(("SEARCH_USED_SCRIPT_ID"));
                        screenMessage = string.Format(screenMessage, currFB.FunctionBlockName, currFB.OperandStructure.AllocationNumber, tagName);

                        currentError.ErrorPositionOnRung = currFB.BlockRectangle.Location;
                        currentError.RungElementID = (uint)currFB.BlockNumber;
                        currentError.ErrorMessage = screenMessage;
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(currentError);
                    }
                    mainForm.InfoWindow.ShowErrorMessages();
                }

                // FBD mode always returns true, with or without hits; only the message list shows
                // what was found.
                return true;
            }
        }
        #endregion
}
}
