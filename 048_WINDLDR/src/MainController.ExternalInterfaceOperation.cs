/*
 * Runs the find-string and find-instruction searches over the ladder programs listed in
 * tabArrayList, and reports hits either as a message list shown in the info window or by selecting
 * each hit in the editor. SearchString works on the active document and remembers what it last
 * searched through several fields (previousSearchParameterForFindString, previousSearchDataString,
 * listOfFoundStrings, isStringFoundAtleastOnce, traverseCountString, forwardSwitch). When it finds
 * nothing, or comes back to an earlier hit in All Programs mode, it calls
 * SearchStringInSubroutines, which moves to the neighbouring tab and calls SearchString again.
 * StoreCsvFilePath fills csvList from the configured PLC list; until it has run, GetCSVFilePath
 * finds no entry and returns an empty string. InitializeTagCommentEditor uses GetCSVFilePath only
 * when IsAutoCommentInsertAllowed permits it.
 */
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
using WindLDR.Globals;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.CommunicationManager;
using WindLDR.PLCCommunication;
using WindLDR.MessageHandler;
using WindLDR.ScreenEntityManager;
using WindLDR.ConfigurationManagement;
using WindLDR.UserControls;
using WindLDR.TagManager;
using WindLDR.CommonClasses;
using WindLDR.ScriptManager;
using WindLDR.MonitorSimulationManager;
using WindLDR.Globals.WindLDROptions;
using DevComponents.DotNetBar.Controls;
using WindLDR.GlobalPropertySheetManager;
using DevComponents.DotNetBar;
using System.Security;
using WindLDR.CommonExceptions;
using System.Diagnostics.CodeAnalysis;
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
        /// Search all the string in all the programs
        /// </summary>
        /// <param name="selectedProgram">Selected program value</param>
        /// <param name="searchParameter">Parameter</param>
        /// <param name="searchData">Search data</param>
        /// <param name="foundRungIndex">Found rung index</param>
        /// <returns>True if string is found, false otherwise</returns>
        private bool SearchAllString(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter, string searchData, ref int foundRungIndex)
        {
            // The ref index is set to -1 here and this method never updates it afterwards; hits
            // are reported only through the message list.
            foundRungIndex = -1;
            // Search.Forward is ORed in, so every FindString call below runs with that flag
            // whatever direction the caller passed.
            searchParameter = searchParameter | Enums.Search.Forward;
            IMessageList messageList = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // Switches the message handler to the search list type and clears the list fetched on
            // the line above, so results from an earlier search do not mix with these; the info
            // window shows the list after the loop.
            WindLDR.MessageHandler.MessageHandler.SetListType(Enums.ListType.Search);
            messageList.Clear();
            //
            int i;
            IProgram currentProgram = null;
            ISymbolTable symbolTable = null;
            int ppprogramNumber;
            bool shouldContinue;
            // Localised formats: from their use below, the rung format takes the rung number,
            // comment text and program name, and the ladder format takes the rung number, line
            // number, element text and program name.
            string localRungFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_RUNG_FORMAT");
            string localLadderFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
            string localSearch = xmlResourceManager.GetMLString("IDS_SEARCH");
            int count = 0;
            // The main ladder is used only to turn each entry of tabArrayList into a display name
            // through GetProgramIDName.
            ILadder prg = mainForm.ScreenManager.GetMainProgram();
            string programIDName = string.Empty;

            // tabArrayList holds the program IDs of the tabs. In "current program" mode, i is
            // replaced inside the loop and the loop ends after a single pass (see the break
            // below).
            for (i = 0; i < tabArrayList.Length; i++)
            {
                // If the LadderEditorPage is null
                if (mainForm.GetActiveDocument() == null)
                {
                    // With no active editor page, ShowTabPage(-1) is called before the
                    // current-program branch reads the active document's DiagramID.
                    ShowTabPage(-1);
                }
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    // i becomes the array position of the active ladder. For example, with tabs
                    // [main, sub1, sub2] and sub1 active, i becomes 1 and only sub1 is searched.
                    i = GetCurrentArrayElement(currentLadderID);
                }
                currentProgram = mainForm.ScreenManager.GetProgram(tabArrayList[i]);
                symbolTable = mainForm.TagManager.GetSymbolTable(tabArrayList[i]);
                programIDName = prg.GetProgramIDName(tabArrayList[i]);
                // Programs whose ID name is empty are not searched and add nothing to the list.
                if (programIDName == string.Empty)
                {
                    continue;
                }
                ppprogramNumber = currentProgram.ID;
                // Each program's scan starts again at rung 0, position (0,0).
                int currentRungIndex = 0;
                Point searchStart = new Point(0, 0);
                shouldContinue = true;
                while (shouldContinue)
                {
                    // The rung index and position are passed by reference. The loop keeps calling
                    // FindString until it returns false, and after each hit the code below moves
                    // the start past that hit.
                    shouldContinue = currentProgram.FindString(searchData, searchParameter, symbolTable, ref currentRungIndex, ref searchStart);
                    if (shouldContinue)
                    {
                        IRung rung = currentProgram.GetRung(currentRungIndex);
                        // A comment search reports one hit per rung. The HTML rung comment is
                        // converted to plain text through a temporary HtmlRichTextBox, and the
                        // rung index then moves on so the same rung is not reported again.
                        if ((searchParameter & Enums.Search.Comments) == Enums.Search.Comments)
                        {
                            HtmlRichTextBox htmlTextBox = new WindLDR.UserControls.HtmlRichTextBox();
                            htmlTextBox.AddHTML(rung.RungComment);

                            // Rung numbers are shown 1-based: currentRungIndex 0 is displayed as
                            // "1".
                            string searchResult = localSearch + string.Format(localRungFormat, Convert.ToString(currentRungIndex + 1), htmlTextBox.Text, programIDName);
                            htmlTextBox.Dispose();
                            // The Error object is used as a message-list entry. The hit position
                            // is passed as both its start point and its end point.
                            IError error = new WindLDR.MessageHandler.Error(programIDName, ppprogramNumber, currentRungIndex, searchResult, searchStart, searchStart);
                            messageList.AddMessage(error, true);
                            currentRungIndex++;
                        }
                        else
                        {
                            // Looks up the element at the hit position, leaving out vertical
                            // lines. If no element covers that point, no message is added, but the
                            // hit still counts below.
                            IRungElement re = rung.GetNonVerticalLineCovering(searchStart);
                            if (re != null)
                            {
                                string searchResult = localSearch + string.Format(localLadderFormat, new object[] { Convert.ToString(currentRungIndex + 1), rung.StartLineNumber + searchStart.Y, re.DisplaySearchResult(symbolTable), programIDName });
                                IError error = new WindLDR.MessageHandler.Error(programIDName, ppprogramNumber, currentRungIndex, searchResult, searchStart, searchStart);
                                messageList.AddMessage(error, true);
                                // Moves the start one column right, so the next FindString call
                                // continues after the element just reported.
                                searchStart = new Point(searchStart.X + 1, searchStart.Y);
                            }
                        }
                        // Counts every successful FindString call in either branch. Any hit at all
                        // makes the method return true.
                        count++;
                    }
                }
                // In current-program mode only the active program is scanned.
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0")))
                {
                    break;
                }                
            }

            // The info window is shown after the loop, whether or not anything was found.
            mainForm.InfoWindow.ShowErrorMessages();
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
            // This overload stores a list of search terms and resets the form's FoundRungIndex to
            // -1, so no earlier found rung carries over.
            mainForm.FoundRungIndex = -1;
            mainForm.SetSearchData(searchDataList);
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;
        }

        /// <summary>
        /// This overload keeps a single term in lastSearchedString and leaves FoundRungIndex and
        /// the form's term list unchanged.
        /// </summary>
        private void SetSearchData(string selectedProgram, string searchData, WindLDR.Globals.Enums.Search searchParameter)
        {
            mainForm.SearchParameter = searchParameter;
            mainForm.SelectedProgramOnFindStringDlg = selectedProgram;
            lastSearchedString = searchData;
        }
        #endregion

        #region Region : TCE initialize


        /// <summary>
        /// Builds a key from the current comment-editor language and the current PLC name, then
        /// looks it up in csvList. The result is ApplicationPath + separator + TCE_ConfigPath +
        /// WLR_CSVConfig + file name. No separator is inserted between the last three parts, so any
        /// separators they need must be part of those values. When no key matches, the result is an
        /// empty string.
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
            // The first entry whose key Equals the built key supplies the file name.
            foreach (KeyValuePair<Globals.CSVTagCommentInfo, String> currCSVInfo in csvList)
            {
                if (currCSVInfo.Key.Equals(currentCSVInfo))
                {
                    fileName = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + ConfigurationManager.TCE_ConfigPath + ConfigurationManager.WLR_CSVConfig + currCSVInfo.Value;
                    break;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Rebuilds csvList from the PLC list in the configuration. Each PLC name handled by the
        /// switch gets one entry per supported language. Names that match no case get no entries,
        /// and GetCSVFilePath then returns an empty string for them.
        /// </summary>
        private void StoreCsvFilePath()
        {
            PLCList plcList = ConfigurationManager.Instance.GetPLCList();
            // The list is cleared first, so calling this again rebuilds the entries instead of
            // adding to the old ones.
            csvList.Clear();

            foreach (PLCListPLCInfo plcInfo in plcList.PLCInfo)
            {
                // Only PlcName is taken from this object. Each key added below is a new
                // CSVTagCommentInfo built from a language and that name.
                Globals.CSVTagCommentInfo currentCSVInfo = new Globals.CSVTagCommentInfo();
                currentCSVInfo.PlcName = plcInfo.PLCName;

                switch (currentCSVInfo.PlcName)
                {
                    // OpenNet has only English and Japanese entries. GetCSVFilePath maps every
                    // other language to English for this PLC name, so the lookup still matches.
                    case "OpenNet":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "OpenNet_en.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "OpenNet_jp.csv");
                        break;
                    // The six FC4A model names share one file set, but the keys are per model
                    // name. For example, "FC4A-C16R2X" with Chinese resolves to Fc4aSeries_CH.csv.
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
                    // The FC5A model names share the Fc5aSeries files, one per language.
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
                    // The FT1A model names share the FT1ASeries files, one per language.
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
                    // For FT1A Touch, the Spanish and German keys map to the English file name, so
                    // those languages get the English comments.
                    case "FT1A Touch":
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, currentCSVInfo.PlcName), "FT1ATouch_JP.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, currentCSVInfo.PlcName), "FT1ATouch_CH.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new Globals.CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, currentCSVInfo.PlcName), "FT1ATouch_EN.csv");
                        break;
                    // The FC6A and FC6B model names all share the Fc6aSeries files.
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
                // With no active editor page, ShowTabPage(-1) is called before the active
                // document's DiagramID is read below.
                ShowTabPage(-1);
            }
            // The last dialog settings are read from the form. The instruction name read here is
            // replaced just below by the selected element's mnemonic or an empty string.
            string searchInstructionName = mainForm.SerachInstructionName;
            string tagName = mainForm.SearchInstructionTagName;
            bool matchWholeSearchData = mainForm.MatchWholeInstructionName;
            Enums.Search parameterSetting = mainForm.SearchParameter;
            string selectedProgram = mainForm.SelectedProgram;
            int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(currentLadderID);
            // The dialog is prefilled with the mnemonic of the selected element. A line element,
            // or no selection, gives an empty name.
            if (selectedElement != null && !(selectedElement is LineElement))
            {
                searchInstructionName = selectedElement.GetMnemonicSymbol();
            }
            else
            {
                searchInstructionName = string.Empty;
            }
            // A new dialog manager is created for each opening. Each search request from the
            // dialog goes to GetSearchInstructionNameParameter, and the close event goes to
            // SetFindInstructionData.
            IDialogManager dlgManager = new WindLDR.DialogManager.dialogManager();
            dlgManager.DelegateSerachInstructionData += new DelSearchInstructionName(GetSearchInstructionNameParameter);
            dlgManager.DelegateCloseSerachInstructionDialog += new DelSearchInstructionName(SetFindInstructionData);

            // Both found-position lists are emptied, so repeat detection starts fresh for this
            // dialog session.
            listOfFoundInstrucions.Clear();
            listOfFoundStrings.Clear();
            dlgManager.ShowFindInstructionDialog(mainForm, mainForm.TagManager, parameterSetting, searchInstructionName, tagName, matchWholeSearchData, currentLadderID, selectedProgram);
            // Once the dialog call returns, the All Programs state is marked stale. The next All
            // Programs search then records its start program again.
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
            // Search state is initialised before either the ladder branch or the FBD branch runs.
            InitializeSearchParameter();
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                // The program list is built before any ladder search uses it.
                CreateProgramList();
                // With Find_All set, the search goes straight to SearchAllInstruction and skips
                // the All Programs start tracking below.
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
                        // Any change of instruction name, tag name or whole-match option compared
                        // with the form's stored values makes the All Programs state stale.
                        mainForm.isAllProgramsSelectedDataUpdated = false;
                    }

                    // On the first All Programs search with these settings, the active program's
                    // ID is stored as startProgramIDOfAllProgram; if no document is open, the
                    // cursor is first sent to the main program. The settings are then saved
                    // through SetFindInstructionData, so later searches with the same settings
                    // skip this block.
                    if (selectedProgramSearch.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {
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
                        // Current Program mode clears the flag, so switching back to All Programs
                        // records a new start program.
                        mainForm.isAllProgramsSelectedDataUpdated = false;
                    }

                    // All modes except Find_All end in an ordinary step-by-step SearchInstruction
                    // call.
                    return SearchInstruction(selectedProgramSearch, parameterSetting, searchInstructionName, tagName, matchWholeInstruction);
                }
            }
            else
            {
                // FBD Code starts from here.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                // Candidates are the function blocks of the main FBD circuit diagram, excluding
                // feedback lines and blocks whose BlockNumber is 0 or less.
                var CommentList = mainForm.FBDScreenManager.GetMainCircuitDaigram().FBPElements.OfType<FBCommonInterfaces.IFunctionBlock>().Where(s => !(s is IFBDFeedBackLine) && s.BlockNumber > 0);
                // A block is reported when any line of its RungProcessingScript contains tagName
                // as a case-sensitive substring. searchInstructionName and matchWholeInstruction
                // are not used in this branch.
                if (CommentList.Count() > 0)
                {
                    // Here you iterate through the filetered list and check the scrips builtin within the FBD screen.
                    foreach (FBCommonInterfaces.IFunctionBlock currFB in CommentList.Where(CurrentFunctionBlock => CurrentFunctionBlock.RungProcessingScript.TextLines.Exists(Line => Line.Contains(tagName))))
                    {
                        // Here add the message to the InfoScreen.
                        IError currentError = new Error();
                        // The message is built from the localised SEARCH_USED_SCRIPT_ID format,
                        // filled with the block name, its allocation number and the tag.
                        string screenMessage = XMLResourceManager.Default.GetMLString(("SEARCH_USED_SCRIPT_ID"));
                        screenMessage = string.Format(screenMessage, currFB.FunctionBlockName, currFB.OperandStructure.AllocationNumber, tagName);

                        // The block's location and number are stored with the message so it refers
                        // to that block.
                        currentError.ErrorPositionOnRung = currFB.BlockRectangle.Location;
                        currentError.RungElementID = (uint)currFB.BlockNumber;
                        currentError.ErrorMessage = screenMessage;
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(currentError);
                    }
                    // The info window is shown only when there was at least one candidate block.
                    mainForm.InfoWindow.ShowErrorMessages();
                }

                // The FBD branch returns true even when no block matched.
                return true;
            }
        }
        #endregion
}
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.FindString.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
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
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.Instructions;
    using WindLDR.DataClasses.Instructions.LineElements;
    using WindLDR.ScreenEntityManager;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DialogManager;
    using WindOINV4.MonitorManager;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindOINV3.PictureManager;
    using WindOINV4.TagManager;
    using TCE.ICore.Data;
    using WindOINV4.WindLDRManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.ProjectDB;
    using WindOINV3.Common;
    using WindOINV3.Data;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV4.NV4Converter;
    using WindOINV4.WebPageEditor;
    using WindLDR;
    using CrossReference;
    using WindLDR.ConfigurationManagement;

    partial class MainController
    {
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
            // SearchInProgress stays set while the search runs. The finally block clears it on
            // every return path.
            mainForm.SearchInProgress = true;
            try
            {
              
                // A change of search flags starts a new search: the found-point list, the
                // found-once flags and both traverse counters are reset.
                if (previousSearchParameterForFindString != searchParameter)
                {
                    previousSearchParameterForFindString = searchParameter;
                    listOfFoundStrings.Clear();
                    isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false; 
                    traverseCountString = traverseCountInstructuion = 0;
                }
                // The same reset happens when the search text changes or no previous text is
                // stored. For example, searching "X1" and then "X2" empties listOfFoundStrings.
                if (previousSearchDataString == string.Empty || previousSearchDataString != searchData)
                {
                    previousSearchDataString = searchData;
                    listOfFoundStrings.Clear();
                    isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                    traverseCountString = traverseCountInstructuion = 0;
                }

                bool refreshForm = false;
                // With no open document, the cursor is moved to the main program. refreshForm
                // records this, so a Down search in current-program mode starts at (0,0).
                if (mainForm.GetActiveDocument() == null)
                {
                    SendCursorToMainProgram(searchParameter);
                    refreshForm = true;
                }
                int currentLadderID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(currentLadderID);

                // With no program for the active ID, the method returns false; the finally block
                // still clears SearchInProgress.
                if (program == null)
                    return false;


                int previousRungIndex = program.CurrentRungIndex;
                Point previousStartPostion = program.GetCurrentStartPostion();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentLadderID);
                // If the stored position is one column past the last rung's column count, the
                // program's CurrentStartPosition is pulled back one column; for example, with 10
                // columns, X=10 becomes 9. The local copy read above is not changed here.
                if (previousStartPostion.X == program.GetRung(program.GetRungCount() - 1).GetLadderColumns())
                {
                    program.CurrentStartPosition = new Point(program.GetRung(program.GetRungCount() - 1).GetLadderColumns() - 1,
                                                             previousStartPostion.Y);

                }              
                bool found = false;
                if ((searchParameter & WindLDR.Globals.Enums.Search.Up) == WindLDR.Globals.Enums.Search.Up)
                {
                    // An Up search starts one column left of the cursor. For instruction searches,
                    // if the cursor is on the last found rung, the search moves to the rung before
                    // it. For example, rung 1 at (0,0) becomes rung 0 at (-1,0), which is clamped
                    // to (0,0).
                    previousStartPostion = new Point(previousStartPostion.X - 1, previousStartPostion.Y);
                    if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                    {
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
                    // Right after SearchStringInSubroutines has moved to a new program
                    // (forwardSwitch is set) and the cursor is at rung 0, (0,0), the search starts
                    // at the very beginning. For instructions, the rung index -1 becomes 0 further
                    // down. forwardSwitch is cleared, so this happens only once per move.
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
                        // In current-program mode, after the cursor was sent to the main program
                        // above, the scan starts at (0,0).
                        previousStartPostion = new Point(0, 0);
                        previousStartPostion = new Point(previousStartPostion.X, previousStartPostion.Y);
                    }
                    else
                    {
                        // Otherwise the scan starts one column right of the cursor, so the element
                        // under it is not found again.
                        previousStartPostion = new Point(previousStartPostion.X + 1, previousStartPostion.Y);
                    }
                    #region Instruction
                    if ((searchParameter & WindLDR.Globals.Enums.Search.InstructionFind) == WindLDR.Globals.Enums.Search.InstructionFind)
                    {
                        // A Down instruction search always moves to the next rung; for example, a
                        // cursor on rung 3 searches from rung 4.
                        previousRungIndex = previousRungIndex + 1;
                        if (previousRungIndex >= program.GetRungCount() && selectedProgram == xmlResourceManager.GetMLString("ALL_PROGRAMS_0"))
                        {
                            found = false;
                        }
                    }
                    #endregion
                }

                // First attempt, starting from the adjusted rung and position.
                found = program.FindString(searchData, searchParameter, symbolTable, ref previousRungIndex, ref previousStartPostion);
                if (!found)
                {
                    int currentLadderID1 = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    IProgram program1 = mainForm.ScreenManager.GetProgram(currentLadderID1);
                    // On a miss the scan wraps within the same program. Up restarts from the end
                    // position of the last element of the last rung. Down restarts from rung -1,
                    // position (-1,-1). A second FindString call then runs from there.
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
                    // Remembering a hit means later misses keep moving to other programs instead
                    // of stopping (see traverseCountString below).
                    isStringFoundAtleastOnce = true;
                    int currentLadderID2 = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    // The logical rung and position are turned into a screen point. This point
                    // identifies a hit in listOfFoundStrings.
                    Point point = WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainForm.ScreenManager.GetProgram(currentLadderID2).RungList[previousRungIndex], previousStartPostion);

                    if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")))
                    {

                        // In All Programs mode a new point is selected, added to the list and
                        // returned. A point already in the list means the wrap has come back to an
                        // earlier hit, so the search moves to another program.
                        if (listOfFoundStrings.Count == 0 || !listOfFoundStrings.Contains(point))
                        {
                       
                            listOfFoundStrings.Add(point);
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
                        else
                        {
                            // If the move finds nothing and no hit has been seen since the last
                            // reset, the method returns false. Otherwise a second move to the next
                            // program is tried, and its result is returned.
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

                        // In current-program mode every hit is selected without repeat checks, so
                        // repeated searches cycle through the program's hits.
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

                    // traverseCountString counts misses that lead to moving to another program.
                    // With 3 tabs and no hit ever found, the fifth consecutive miss sees 4 > 3,
                    // resets the counter and returns false. In current-program mode,
                    // SearchStringInSubroutines does not move and returns the false it was given.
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

                // Cleared here for every exit, including exceptions and the nested calls made
                // through SearchStringInSubroutines.
                mainForm.SearchInProgress = false;
            }
         

        }

        /// <summary>
        /// Moves an All Programs search to the neighbouring tab and calls SearchString again, which
        /// can in turn call this method. Down moves forward and Up moves backward, wrapping at both
        /// ends. If the nested search fails, the tab on the opposite side is shown. Any other mode
        /// returns the caller's flag without moving.
        /// </summary>
        private bool SearchStringInSubroutines(string selectedProgram, WindLDR.Globals.Enums.Search searchParameter,
                                                string searchData,ref int foundRungIndex, int currentLadderID, bool isStringFound)
        {
            // Found points belong to one program, so the list is emptied before moving to another
            // one.
            listOfFoundStrings.Clear();
            if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) &&
                        (searchParameter & WindLDR.Globals.Enums.Search.Down) == WindLDR.Globals.Enums.Search.Down)
            {
                int arrayNo = GetCurrentArrayElement(currentLadderID);

                // The index wraps from the last tab to the first. For example, with 3 tabs and the
                // current tab at index 2, arrayNo becomes -1 and then currentTabIndex becomes 0.
                if (arrayNo == tabArrayList.Length - 1)
                {
                    arrayNo = -1;
                }

                int currentTabIndex = ++arrayNo;
                // forwardSwitch makes the nested SearchString start at the very beginning of the
                // new program (see the Down branch there).
                forwardSwitch = true;
                SendCursorToStartOfProgram(tabArrayList[currentTabIndex]);

                bool searchResult = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                if (!searchResult)
                {
                    // On failure the previous tab is shown. If the tab moved to holds
                    // MainProgramID, the index is set to Length, so the decrement shows the last
                    // tab; for example, with 3 tabs the tab at index 2 is shown.
                    if (tabArrayList[currentTabIndex] == WindLDR.Globals.Constants.Constant.MainProgramID)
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
                int arrayNo = GetCurrentArrayElement(currentLadderID);

                // The index wraps from the first tab to the last. For example, with 3 tabs and the
                // current tab at index 0, currentTabIndex becomes 2.
                if (arrayNo == 0)
                {
                    arrayNo = tabArrayList.Length;
                }

                int currentTabIndex = --arrayNo;
                SendCursorToEndOfProgram(tabArrayList[currentTabIndex]);
                // foundRungIndex is reset, so the Up instruction branch in SearchString does not
                // treat the cursor's rung as the last found rung.
                foundRungIndex = -1;

                bool searchResult = SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
                if (!searchResult)
                {
                    // On failure the following tab is shown, wrapping from the last tab to the
                    // first; for example, index 2 of 3 gives index 0.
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
            // Modes other than All Programs with Up or Down do not move between programs, and the
            // caller's flag is returned unchanged.
            return isStringFound;


        }

        /// <summary>
        /// Builds a ProgramFile describing the current project, registers it with TCEManager, and
        /// stores it as the form's CurrentProgramFile. When WNVManager.Default.IsWNV4 is set, paths
        /// and names come from CurrentProjectFileName and a localised name; otherwise they come
        /// from mainProgram.FileName. IsFileNew is cleared in every case.
        /// </summary>
        public void InitializeTagCommentEditor(CommonInterfaces.IProgramEditor mainProgram, WindLDR.Globals.Enums.AutoCommentImport autoCommentOperation)
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                TCEManager.Instance.SetWorkingPath(System.IO.Path.GetDirectoryName(mainProgram.FileName));
            }
            else
            {
                TCEManager.Instance.SetWorkingPath(System.IO.Path.GetDirectoryName(WindOINV3.WNVManager.Default.CurrentProjectFileName));
            }

            ProgramFile programFile = new ProgramFile();

            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                programFile.Name = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_50");
            }
            else
            {
                programFile.Name = System.IO.Path.GetFileNameWithoutExtension(mainProgram.FileName);
            }

            // constProjectFileName keeps the name before the suffix that may be added below for
            // OpenNet-supported PLCs.
            constProjectFileName = programFile.Name;

            programFile.OldFileName = programFile.Name;

            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The tag and cross-reference file names keep only the base file name, without a
                // directory, with the extension changed; for example, "Line1.ldr" gives
                // "Line1.tag" and "Line1.XRF".
                programFile.TagFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(mainProgram.FileName), ".tag");
                programFile.XRefFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(mainProgram.FileName), ".XRF");
                // The tag editor reads the PLC's devices from the configuration file Config.xml
                // names for the PLC, in its PLC device section.
                programFile.SIFNodeID = WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC;
                programFile.Section = Common.Defines.CONST.SIF_SECTION_PLCDEVICE;
            }
            else
            {
                programFile.TagFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName), ".tag");
                programFile.XRefFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName), ".XRF");
            }
           
            // HostPLCName is set in both modes, while SIFNodeID and Section are set only in the
            // branch above.
            programFile.HostPLCName = WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC;

            // The file type is read from the form's own WNVManager instance. If that instance is
            // null, LDwinConfig is used.
            if (mainForm.WNVManager != null && mainForm.WNVManager.IsWNV4)
            {
                programFile.Type = TCE.ICore.Enums.ConfigFilesType.WNV3Config;
            }
            else
            {
                programFile.Type = TCE.ICore.Enums.ConfigFilesType.LDwinConfig;
            }

            // CSVFileName is filled only when automatic comment import is allowed for this
            // operation. Even then it can be empty if csvList has no entry for the PLC and
            // language.
            if (IsAutoCommentInsertAllowed(autoCommentOperation))
            {
                programFile.CSVFileName = GetCSVFilePath();
            }
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == WindLDR.Globals.Enums.EnumPLCTypes.OpenNet_Supported_PLC)
            {
                // For OpenNet-supported PLCs, the name gets the number of already registered
                // program files followed by "1"; for example, "Prog" with 2 files becomes
                // "Prog21".
                programFile.Name = programFile.Name + TCEManager.Instance.PrgFiles.programFiles.Count.ToString() + 1.ToString();
            }

            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The cross-reference FBD mode flag is updated only when IsWNV4 is not set.
                global::CrossReference.CrossRefManager.Instance.IsApplicationInFBDMode = WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram();
            }

            // The file is registered only after all its fields are set.
            TCEManager.Instance.AddProgramFile(programFile);
            mainForm.EnableDisableCommonShortcuts(true);

            // Modified flags are cleared for the FBD screens (ID -1) in FBD mode, or for the main
            // program of a new ladder file outside IsWNV4 mode. IsFileNew is cleared in all three
            // branches.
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

            // After registration, the program-file and operand-type selection is set to empty
            // strings.
            TCEManager.Instance.SetProgramFileAndOperandTypeSelection(string.Empty, string.Empty);
        }

        /// <summary>
        /// Decides whether comments may be imported automatically for the given trigger. Being
        /// internal virtual, it can be overridden.
        /// </summary>
        internal virtual bool IsAutoCommentInsertAllowed(WindLDR.Globals.Enums.AutoCommentImport commentImport)
        {
            // When the invoker is NV4, only isProjectOpenInProgressForNV matters, and the trigger
            // value is ignored.
            if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == WindLDR.Globals.Enums.TALVINIAApplications.NV4)
            {
                if (isProjectOpenInProgressForNV) return true;
                else return false;
            }
            else
            {

                Boolean isAutoCommentInsertAllowed = false;
                // Otherwise, the IsAutocommentimportSIDI option must be on, and the trigger must
                // match its own option: OpenedProject needs IsProjectOpenedUploaded, NewProject
                // needs IsNewprojectCreated, and PLCChange needs IsPLCChange with
                // isPLCChangedFromSamePLCType false. Any other trigger returns false.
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
    }
}
