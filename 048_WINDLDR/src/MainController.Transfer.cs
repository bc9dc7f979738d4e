/*
 * Manages program transfer for the main controller: starting monitor or simulation sessions,
 * downloading and uploading programs, saving a project on a WCF request, and turning converter
 * line numbers into rung error positions. StartMonitorSimulation and ShowDownloadProgramDialog
 * first turn the active ladder or FBD program into a code file through ConvertLadderToMnemonics or
 * ConvertFBDToCodeFile. They then pass that file name to a monitor/simulation manager or a
 * download dialog. Once a session starts, updateScreenTimer drives UpdateScreen, which redraws the
 * active document on each tick. GetErrorLocation and ShowRestrictionError map a line number in the
 * converted output back to a rung and an offset, post an error to the shared message list and
 * clear the mnemonic lists. The methods share the controller's mainForm, protocol, connection,
 * monitorSimulationManager and upload flags.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WINDLDR;
using WindLDR.CommonInterfaces.RungManagement;
using System.Collections.Generic;
using PLCCommunication;
using WindLDR.CommunicationManager;
using WindLDR.Serialization;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using System.IO;
using WindLDR.Globals.Exceptions;
using WindLDR.DialogManager;
using WindLDR.CommonInterfaces.DialogManager;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.MessageHandler;
using WindLDR.CommonInterfaces;
using MonitorSimulationManager;
using WindLDR.CommonInterfaces.Serialization;
using ScriptManager;
using PropertySheetUserControl;
using WindLDR.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using CommonClasses;
using CommonClasses.DataClasses;
using WindLDR.PLCMemoryHandler;
using WindLDR.Globals.Enums;
using System.Drawing;
using FBDScreenManager;
using FBDCommonInterfaces.CompilationDeCompilation;
using CommonClasses.UndoRedoManager;
using System.Linq;
using CommonClasses.BackUpManager;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using System.Data;
using CommonInterfaces;
using CommonInterfaces.CommonDataTypes;
using System.Diagnostics;
using System.ServiceModel;
using WindOINV4.WCFNetNamedPipeService;
using TCE;
using TCE.ICore.Data;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.DataClasses.CommunicationManager;
using WindLDR.WatchManager;


namespace WINDLDR
{
    public partial class MainController
    {
        #region Private Methods

        /// <summary>
        /// Returns true when row y of the rung has no element other than ones whose coil type is
        /// one of four excluded codes. An empty row, or a row holding only such elements, counts as
        /// blank. For example, a row whose only element has coil type 1036 returns true.
        /// </summary>
        private bool IsBlankLine(int y, IRung rung)
        {
            
                bool retValue = false;
                // Each Where drops one excluded coil type. A count is never negative, so the "<=
                // 0" test means no element is left on the row.
                if (rung.RungElementList.Where(a=>a.StartPosition.Y==y).Where(a=>a.GetCoilType() != 1036)
                    .Where(a=>a.GetCoilType() != 1037).Where(a=>a.GetCoilType() != 1035).Where(a=>a.GetCoilType()!=1318)
                    .ToList().Count() <= 0)
                {
                    //showing partial blank line
                    retValue = true;
                }
                return retValue;
          
        }
        /// <summary>
        /// Adds up, for each element that starts on row y, how many whole multiples of the right
        /// power rail's X coordinate its end position reaches. It counts only elements that end
        /// strictly past the rail. For example, with the rail at 10, an element ending at 25 adds
        /// 25 / 10 = 2, and an element ending at exactly 10 adds nothing. A row with no elements
        /// returns 0.
        /// </summary>
        private int SkipLine(int y, IRung rung)
        {
          
                int retValue = 0;
                int rightMostPosition = rung.GetRightPowerRailPosition().X;
                var lstElement = rung.RungElementList.Where(a => a.StartPosition.Y == y).ToList();
                for (int index = 0; index < lstElement.Count; index++)
                {
                    // The comparison is strict, so an element that ends exactly on the rail is not
                    // counted.
                    if (lstElement[index].EndPosition.X > rightMostPosition)
                    {
                        // Integer division truncates, so an end position of 19 with the rail at 10
                        // adds 1, not 1.9.
                        retValue = retValue + (lstElement[index].EndPosition.X / rightMostPosition);
                    }
                }
                return retValue;
            
        }
        private static void GetErrorLocation(ILadder ladder, ILadder ladderTemp, Dictionary<int, Dictionary<int, int>> allProgramRungInfo,
            IRung rung, out int originalRungIndex, out Point errorLocation, Dictionary<int, List<int>> blankLineListInfo,
            int programID)
        {
            //In FT1A, if there are more than one error which are displayed in a same line,
            //The WindLDR shows error message only for first rung
            //To fix this issue, WindLDR shows error message for all rungs
            //The function GetErrorLocation calculates the proper error location and returns the original rung index

            originalRungIndex = rung.RungIndex;
            // These are the defaults returned when the resolved line number has no entry in
            // rungInfo. In that case the rung keeps its own RungIndex and the offset stays (0, 0).
            errorLocation = new Point(0, 0);
            // Both dictionaries are keyed by program ID: -1 for the main program, otherwise a
            // subroutine number. The indexer throws KeyNotFoundException if programID has no
            // entry.
            List<int> blankLineNumbers = blankLineListInfo[programID];
            Dictionary<int, int> rungInfo = allProgramRungInfo[programID];
            // The loops below turn the rung's start line, which counts only non-blank lines, into
            // a real line number. They keep adding the number of blank lines below the candidate
            // line until the result stops changing.
            int startLineNo = (int)rung.StartLineNumber;
            int checkStartNumber = startLineNo;
            int lastCheckNo = startLineNo;

            List<int> blankLines = new List<int>();

            // If the start line is itself a blank line, move forward to the first line that is not
            // blank.
            while (blankLineNumbers.Contains(checkStartNumber))
            {
                checkStartNumber++;
            }

            // This case covers a start line that was not blank. It shifts the line by the number
            // of blank lines before it. For example, a start of 5 with blank lines {2, 3} becomes
            // 7.
            if (lastCheckNo.Equals(checkStartNumber))
            {
                blankLines = blankLineNumbers.Where(a => a < checkStartNumber).ToList();
                if (blankLines.Count() > 0)
                    checkStartNumber = startLineNo + blankLines.Count();
            }

            // This loop repeats until a pass leaves the candidate unchanged. Example: start 5 with
            // blank lines {2, 6}. The block above gives 6. Blank lines below 6 number one, so the
            // candidate stays 6, but 6 is blank, so it becomes 7. Blank lines below 7 are {2, 6},
            // so 5 + 2 = 7 and the loop stops.
            while (!lastCheckNo.Equals(checkStartNumber))
            {
                blankLines = blankLineNumbers.Where(a => a < checkStartNumber).ToList();
                if (blankLines.Count() > 0)
                {
                    lastCheckNo = checkStartNumber;
                    // The candidate is always rebuilt from the original start line plus the
                    // current blank count, not added on top of the last candidate. This keeps
                    // blank lines from being counted twice.
                    checkStartNumber = startLineNo + blankLines.Count();
                }

                while (blankLineNumbers.Contains(checkStartNumber))
                {
                    checkStartNumber++;
                }
            }

            startLineNo = checkStartNumber;
            // Dictionary keys are unique, so at most one entry can match. First therefore returns
            // the only rung index stored for this line.
            var rungInfoCollection = rungInfo.Where(a => a.Key.Equals(startLineNo));
            if (rungInfoCollection.Count() > 0)
            {
                originalRungIndex = rungInfoCollection.First().Value;
                int rungSizeHeight = 0;
                // For the main program (-1), the heights of every rung before the matched rung are
                // added up. This gives the line where that rung begins.
                if (programID == -1)
                {
                    for (int index = 0; index < originalRungIndex; index++)
                    {
                        rungSizeHeight += ladder.GetRung(index).RungSize.Height;
                    }
                }
                else
                {
                    // For a subroutine, the rung heights are taken from each subroutine whose
                    // Number equals programID.
                    for (int programIndex = 0; programIndex < ladder.Subroutines.Count; programIndex++)
                    {
                        if (ladder.Subroutines[programIndex].Number == programID)
                        {
                            for (int index = 0; index < originalRungIndex; index++)
                            {
                                rungSizeHeight += ladder.Subroutines[programIndex].GetRung(index).RungSize.Height;
                            }
                        }
                    }
                }
                var height = rungSizeHeight < startLineNo ? (startLineNo - rungSizeHeight - 1) : 0;
                errorLocation = new Point(0, height);
            }
        }
        /// <summary>
        /// Records a restriction error and reports failure. obj[0] is converted to the rung index,
        /// and obj[1] must be a boxed Point or the cast throws. Fewer than two arguments throws
        /// IndexOutOfRangeException. The message text is looked up by ErrorKey, and the error is
        /// added to the current message list. Both ladders' ladder-level mnemonic lists and each
        /// rung's list in ladder are then cleared. It sets result to false and also returns it, so
        /// a caller can record the failure and return in a single statement.
        /// </summary>
        private static bool ShowRestrictionError(ILadder ladder, ref bool result, ILadder ladderTemp, string ErrorKey, string programName, int programID, params object[] obj)
        {
            IError err = new Error();
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            err.ProgramID = programID;
            err.ProgramName = programName;
            err.RungIndex = Convert.ToInt32(obj[0]);
            err.ErrorPositionOnRung = (Point)obj[1];
            err.ErrorMessage = string.Format(xmlResourceManager.GetMLString(ErrorKey));
            err.SeverityType = WindLDR.CommonExceptions.Severity.Error;
            IMessageList messageList = MessageHandler.GetCurrentMessageList();
            messageList.AddMessage(err);
            // The ladder-level lists of both ladders are cleared here. Rung-level lists are
            // cleared by ClearMnenonics in the next step.
            ladder.MnemonicList.ClearMnemonicList();
            ladderTemp.MnemonicList.ClearMnemonicList();
            ClearMnenonics(ladder);
            result = false;

            return result;
        }
        /// <summary>
        /// Clears the mnemonic list held by each rung in AllRungs. The ladder's own MnemonicList is
        /// not touched here.
        /// </summary>
        private static void ClearMnenonics(ILadder ladderTemp)
        {
            foreach (IRung tempRung in ladderTemp.AllRungs)
            {
              
                    tempRung.GetMnemonicList().ClearMnemonicList();
           
            }
        }

        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Delegates the check to GlobalFunctions for the PLC type that is currently selected.
        /// </summary>
        public bool IsPLCSupportsCustomHTML()
        {
            return GlobalFunctions.IsPLCSupportsCustomHTML(GlobalFunctions.PLCType);
        }
        /// <summary>
        /// Reads the code file only if it exists, then asks GetPlc() to compute both checksums from
        /// its bytes. If the file is missing, or the name is empty (as in Monitor mode, where no
        /// conversion runs), both outputs are null and the method returns false.
        /// </summary>
        private bool GetCRCandSumCheck(string codeFileName, out byte[] CRC, out byte[] sumCheck)
        {
            byte[] codeFileData = null;
            if (File.Exists(codeFileName))
            {
                codeFileData = LadderSerialiser.ReadFile(codeFileName);
            }
            if (codeFileData != null)
            {
                return GetPlc().GetCRCandSumCheck(codeFileData, out CRC, out sumCheck);
            }
            CRC = null;
            sumCheck = null;
            return false;
        }
        /// <summary>
        /// Starts a monitor or simulation session. In Simulation mode it first converts the program
        /// to a code file, and a failed conversion returns false. It then builds an FBD or ladder
        /// manager, passes it the force I/O and checksums, and starts it. If the start succeeds, it
        /// sets up the UI, the cross-reference data, the expansion cassette handling and the redraw
        /// timer, and returns true.
        /// </summary>
        public bool StartMonitorSimulation()
        {
            string codeFileName = string.Empty;
            // For a ladder program the document is used only when the active page is a
            // LadderEditorPage. Otherwise it is null and documentID becomes -1. For FBD the active
            // document is always taken.
            LDRDocument document = !GlobalFunctions.IsFBDProgram()
                ? (MainController.mainForm.GetActiveDocument() is LadderEditorPage ? MainController.mainForm.GetActiveDocument() : null)
                : MainController.mainForm.GetActiveDocument();

            int documentID = document != null ? document.DiagramID : -1;
            bool isFBD = GlobalFunctions.IsFBDProgram();
            IProgramEditor pe = null;
            if (isFBD)
            {
                pe = MainController.mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                pe = MainController.mainForm.ScreenManager.GetMainProgram();
            }

            bool success = true;

                // Only Simulation mode produces a code file. In Monitor and OnlineEdit modes
                // success stays true and codeFileName stays empty, so the checksums below come out
                // null.
                if (isFBD && MainController.mainForm.EditorMode == EnumEditorMode.Simulation)
                {
                    // Convert and Save the FBD Program
                    success = ConvertFBDToCodeFile(ref codeFileName, false, false, true);

                }
                else if (MainController.mainForm.EditorMode == EnumEditorMode.Simulation)
                {
                    // Convert and Save the Converted Ladder Mnemonics        
                    success = ConvertLadderToMnemonics((ILadder)pe, ref codeFileName, false, false, false);

                }
                else if (MainController.mainForm.EditorMode == EnumEditorMode.Monitor || MainController.mainForm.EditorMode == EnumEditorMode.OnlineEdit)
                {
                    // In Monitor or OnlineEdit mode, a ladder program on a PLC that allows
                    // user-defined macros has its rung start pixels recalculated before monitoring
                    // begins.
                    if (!GlobalFunctions.IsFBDProgram() && GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType)
                        && pe != null && pe is ILadder)
                    {
                        (pe as ILadder).RecalculateRungStartPixels();
                    }
                }

            // A failed conversion skips creating the manager and falls through to return false.
            if (success)
            {
                if (document != null)
                {
                    // Clears the document's Tag and resets its cursor before the session takes
                    // over the page.
                    document.Tag = null;

                    document.Cursor = Cursors.Default;
                }
                byte[] CRC;
                byte[] SumCheck;
                // The return value is ignored. When no code file exists, null arrays are passed on
                // to SetCRCandSumCheck.
                GetCRCandSumCheck(codeFileName, out CRC, out SumCheck);
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);
                if (isFBD)
                {
                    // The active document is cast directly to FunctionalBlockDiagram, so it must
                    // be that type or null, or the cast throws.
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.FBDMonitorSimulationManager(MainController.mainForm.FBDScreenManager, MainController.mainForm.EditorMode, documentID, pe, symbolTable, protocol, MainController.mainForm.ForceSupported, (FunctionalBlockDiagram)MainController.mainForm.GetActiveDocument());
                }
                else
                {
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.LADMonitorSimulationManager(MainController.mainForm.ScreenManager, MainController.mainForm.EditorMode, documentID, pe, symbolTable, protocol, MainController.mainForm.ForceSupported);
                }
                //To Set IO of Force Data when Force is supported
                if (MainController.mainForm.ForceSupported)
                {
                    // Force I/O is set on the new manager before StartMonitorSimulation is called,
                    // so the session starts with the forced data in place.
                    monitorSimulationManager.UpdateForceIO();
                }
                monitorSimulationManager.SetCRCandSumCheck(CRC, SumCheck);
                // The rest of the setup, including the redraw timer, happens only when the manager
                // reports that it started.
                if (monitorSimulationManager.StartMonitorSimulation())
                {
                    if (MainController.mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        // In Monitor mode the manager gets a callback for a forced shutdown. The
                        // callback uses Invoke to run on the UI thread and checks the mode again
                        // before running the monitor file command, so nothing happens if the mode
                        // has already changed.
                        monitorSimulationManager.As<WindLDR.MonitorSimulationManager.MonitorSimulationMgr>().DelegateForcedMonitorShutdown = new Action(() =>
                        {
                            mainForm.Invoke(new Action(() =>
                                {
                                    if (
                                        MainController.mainForm.EditorMode ==
                                        EnumEditorMode.Monitor)
                                    {
                                        ExcuteFileMenuCommand(
                                            (int) FileProcessingCommandID.IDM_FILE_MONITOR, new int[] {});
                                    }
                                }));
                        });
                    }
                    // Shows the connected picture and the control container once the session is
                    // running.
                    MainController.mainForm.pictureBox1.Image = WINDLDR.Properties.Resources.connect;
                    MainController.mainForm.controlContainerPictureBox.Visible = true;
                    // The cross-reference data is exported and passed to TCEManager before the
                    // cross-reference dialog is refreshed.
                    List<DeviceInfo> crwData = ExportCRWData();
                    TCEManager.Instance.RefreshCRWData(crwData);
                    ShowCrossReferenceDialog(string.Empty, false);
                    // For an expansion cassette program, the editor page with document ID -2, if
                    // present, gets the same manager and is notified that monitoring has started.
                    if (GlobalFunctions.ProgramType == FT1AProgramType.ExpansionCassette)
                    {
                        LDRDocument expansionPage = MainController.mainForm.FindDocument(-2);
                        if (expansionPage != null)
                        {
                            (expansionPage as ExpansionModuleEditor).MonitorSimulationManager = monitorSimulationManager;
                            NotifyMonitoringToExpansionModuleEditor(true, protocol);
                        }
                        IMessageList messages = MessageHandler.GetCurrentMessageList();
                        int messageCount = messages.Count();
                        for (int index = 0; index < messageCount; index++)
                        {
                            IError message = messages.GetMessage(index);
                            // Each message's screen point is recomputed from its rung and
                            // position. The message's RungIndex is reduced by one before
                            // conversion.
                            message.ErrorMousePoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint
                                ((ILadder) pe, message.RungIndex - 1, message.ErrorPositionOnRung);
                        }
                        // The message window is shown even when the list is empty. The picture is
                        // set only when there is at least one message.
                        MainController.mainForm.InfoWindow.ShowErrorMessages(true);
                        if (messageCount > 0)
                        {
                            MainController.mainForm.SetPicture(true);
                        }
                    }
                    // Modeless dialogs get the new manager, and then the timer starts calling
                    // UpdateScreen on each tick.
                    dialogManager.UpdateModelessDialogs(MainController.mainForm, monitorSimulationManager);
                    updateScreenTimer.Start();
                    return true;
                }
            }
            // Reached when conversion failed or the manager's own start returned false.
            return false;
        }
        /// <summary>
        /// Timer tick handler. Each tick redraws the active document through UpdateScreen.
        /// </summary>
        private void updateScreenTimer_Tick(object sender, EventArgs e)
        {
            UpdateScreen();
        }
        /// <summary>
        /// Redraws the active document: an FBD page is invalidated, and a ladder page is drawn
        /// directly with its own graphics object. Any exception, including a null active document
        /// in FBD mode, is swallowed, so a failing redraw never escapes the timer tick.
        /// </summary>
        public void UpdateScreen()
        {
            try
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    MainController.mainForm.GetActiveDocument().Invalidate();
                }
                else
                {
                    // The as-cast yields null for a non-ladder page, and in that case the ladder
                    // branch does nothing.
                    LadderEditorPage tempLadderEditorPage = (MainController.mainForm.GetActiveDocument() as LadderEditorPage);
                    if (tempLadderEditorPage != null)
                        tempLadderEditorPage.DrawLadderDiagram(tempLadderEditorPage.GetGraphicsObject());

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies changed preferences to the editor. For FBD it updates the main form and
        /// invalidates the active diagram. For ladder it updates every program and handles any
        /// change to the auto-save settings. Exceptions are swallowed, so a failure part-way leaves
        /// later steps, including clearing both change flags, undone.
        /// </summary>
        public void UpdateScreenForLadderPreferences()
        {
            try
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    MainController.mainForm.UpdateFBDPreferencesOnMainForm();
                    // A direct cast: a non-FBD active document throws, and the catch below absorbs
                    // it.
                    FunctionalBlockDiagram fbd = (FunctionalBlockDiagram)MainController.mainForm.GetActiveDocument();
                    if (fbd != null)
                    {
                        fbd.Invalidate();
                    }
                }
                else
                {
                    ILadder ladder = MainController.mainForm.ScreenManager.GetMainProgram();
                    // Each program gets the main form preference update, a new selection area at
                    // its current rung and start position, and the toolbar options. These run
                    // whether or not the column flag is set.
                    foreach (IProgram program in ladder.AllPrograms)
                    {

                        // When the fixed column setting has changed, the undo and redo stacks are
                        // replaced with empty ones and the pivot point is reset. The flag is
                        // cleared after the loop.
                        if (ladder.As<WindLDR.DataClasses.Program>().IsFixNoOfColsCheckChanged)
                        {
                            MainController.mainForm.ScreenManager.RemoveUndoAndRedoStack(program.ID);
                            MainController.mainForm.ScreenManager.CreateNewUndoAndRedoStack(program.ID);
                            MainController.mainForm.EnableDisableUndoRedoToolstripButtons();
                            MainController.mainForm.ScreenManager.UpdatePivotPoint(program.ID, program.GetCurrentStartPostion());
                        }
                        MainController.mainForm.UpdateLadderPreferencesOnMainForm();
                                                // The selection area is placed at the screen point
                                                // of the program's current rung and start position.
                                                MainController.mainForm.ScreenManager.ChangeSelectionArea(program.ID, CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(program.CurrentRungIndex), program.GetCurrentStartPostion(), program.ID), 1000, -1);
                        MainController.mainForm.ToolBarService.ApplyModifiedWindLDROptions();                     
                    }
                    ladder.As<WindLDR.DataClasses.Program>().IsFixNoOfColsCheckChanged = false;

                    // The backup timer is changed only when the auto-save settings were modified.
                    // It is started only when automatic saving is on and the editor is in Edit or
                    // OnlineEdit mode, and disabled in every other case.
                    if (WindLDROptionsData.Instance.IsAutoSaveSettingsChanged)
                    {
                        if (WindLDROptionsData.Instance.AutomaticFileSave && (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.OnlineEdit))
                            SetBackupTimer();
                        else EnableBackupTimer(false);

                        WindLDROptionsData.Instance.IsAutoSaveSettingsChanged = false;
                    }
                    // The ladder page is invalidated last, so it repaints with all of the updated
                    // settings.
                    LadderEditorPage tempLadderEditorPage = (MainController.mainForm.GetActiveDocument() as LadderEditorPage);
                    if (tempLadderEditorPage != null)
                        tempLadderEditorPage.Invalidate();

                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Converts the program and then opens the download dialog. In OnlineEdit mode the dialog
        /// gets the live connection and protocol as a Download. In any other mode it gets null for
        /// both and a WriteToFile type. Returns false without showing the dialog when conversion
        /// fails, and otherwise returns the dialog's result.
        /// </summary>
        public bool ShowDownloadProgramDialog(bool isAutoDownload)
        {
            string codeFileName = string.Empty;    
            IProgramEditor programEditor = GetMainProgram();
            // A new dialog manager is created on each call, so the FBD conversion handler attached
            // below is never added twice to the same instance.
            IDialogManager tempDialogManger = new dialogManager();
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);
          
            // Wraps the info window's error display in a delegate so the dialog can show errors
            // without depending on the main form directly.
            GlobalFunctions.InformationWindow infowWindow = new GlobalFunctions.InformationWindow(MainController.mainForm.InfoWindow.ShowErrorMessages);

            bool result = false;
            
                //Ladder
                if (!GlobalFunctions.IsFBDProgram())
                {
                    ILadder ladder = MainController.mainForm.ScreenManager.GetMainProgram();
                    // Convert and Save the Converted Ladder Mnemonics
                    if (ConvertLadderToMnemonics(ladder, ref codeFileName, false,true,false))
                    {
                        if (MainController.mainForm.EditorMode == EnumEditorMode.OnlineEdit)
                        {
                            result = tempDialogManger.ShowFormDownLoadProgram(connection, protocol, infowWindow, MainController.mainForm, codeFileName, ladder, symbolTable, DownloadDialogType.Download, isAutoDownload);
                        }
                        else
                        {
                            result = tempDialogManger.ShowFormDownLoadProgram(null, null, infowWindow, MainController.mainForm, codeFileName, ladder, symbolTable, DownloadDialogType.WriteToFile, isAutoDownload);
                        }
                        if (MainController.mainForm.EditorMode == EnumEditorMode.OnlineEdit)
                        {
                            if (result)
                            {
                                // After a successful online download of a ladder program, online
                                // edit is set up again. The FBD branch has no matching step.
                                InitalizeOnlineEdit();
                            }
                        }
                    }                    
                    return result;
                }
                else //FBD
                {
	            // Convert and Save the FBD Program
                    if (ConvertFBDToCodeFile(ref codeFileName, false, true,true))
                    {
                        // Attaches ConvertFBDToCodeFile to the dialog's conversion event, so the
                        // dialog can convert the circuit to a code file again when it needs to.
                        tempDialogManger.DelConvertCircuitToCodeFile += ConvertFBDToCodeFile;//3.7 FBD

                        if (MainController.mainForm.EditorMode == EnumEditorMode.OnlineEdit)
                        {
                            
                        result = tempDialogManger.ShowFormDownLoadProgram(connection, protocol, infowWindow, MainController.mainForm, codeFileName, programEditor, symbolTable, DownloadDialogType.Download, isAutoDownload);//3.7 FBD
                    }
                        else
                        {
                            result = tempDialogManger.ShowFormDownLoadProgram(null, null, infowWindow, MainController.mainForm, codeFileName, programEditor, symbolTable, DownloadDialogType.WriteToFile, isAutoDownload);//3.7 FBD
                        }
                    }
                    return result;
                }
           
          
        }
        /// <summary>
        /// Shows the upload dialog and, if it succeeds, opens the uploaded code file. After a
        /// successful open it attaches the operand backups, notifies the project window, updates
        /// communication settings and shows any messages. A CommnetDataExceptions is logged and
        /// reported, with a separate message for a PLC version mismatch. Any other exception resets
        /// isUploadedCodeFile and shows a generic error.
        /// </summary>
        public void ShowUploadProgramDialog()
        {
            try
            {
                //Load the Upload property sheet
                IDialogManager tempDialogManger = new dialogManager();
                List<IOperandDataBackup> listOperandDataBackup = new List<IOperandDataBackup>();
                if (tempDialogManger.ShowFormUploadProgram(ref listOperandDataBackup))
                {
                    // isUploadedCodeFile is true only while the code file is being opened and is
                    // reset afterwards. isProgramUploaded is left set.
                    isUploadedCodeFile = true;
                    // The uploaded program is read from a fixed file name, Upload.COD, in the
                    // serializer's temp folder.
                    string codeFileName = Path.Combine(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath), "Upload.COD");
                    isProgramUploaded = true;
                    if (OpenCODFile(codeFileName, false))
                    {
                        GetProgramEditor().LstOperandDataBackup = listOperandDataBackup;
                        //Notify project window that program has been downloaded
                        if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
                        {
                            GlobalFunctions.RefreshOperandDataFromProjectWindow();
                        }
                        //if after program uploding CrossRefernce option is true than it will open cross reference dialog as a child window.
                        if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                        {
                            this.SetCRButtonAndShowCRWindow(string.Empty);
                        }
                        // If the current PLC does not allow maintenance communication over Modbus
                        // TCP, that Ethernet setting is forced off, so an uploaded setting cannot
                        // turn it on.
                        if (!(PLCTypeDependentFunctionality.Instance.
                            SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()))
                        {
                            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
                        }

                        // Bluetooth serial communication is kept only on FC6A PLC types. On any
                        // other type it is cleared.
                        if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && GlobalObjects.CommSettings.SerialComm.IsBluetooth)
                        {
                            GlobalObjects.CommSettings.SerialComm.IsBluetooth = false;
                        }
                        //size will be calculated once program is upload.
                        MainController.mainForm.SetBarProgramSize(0, MainForm.PROGRAM_SIZE_STATUS.Initial);
                        if (MessageHandler.GetCurrentMessageList().Count() > 0)
                        {
                            MainController.mainForm.InfoWindow.ShowErrorMessages(true);
                            MessageHandler.ShowMessages();
                        }
                    }
                    isUploadedCodeFile = false;
                    mainForm.ShowWorkspaceSelectedByDefault();      
                }
            }
            catch (CommnetDataExceptions e)
            {
                // The log entry combines the exception's error type and message, and the stack
                // trace is stored with it.
                string ex = string.Format("ErrorType({0}) {1}", e.ErrorType.ToString(), e.ErrorMessage);
                ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex, e.StackTrace, ErrorType.Exception));
                string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                if (e.ErrorType == CommnetDataExceptions.EnumErrorTypes.PLCVersionMismatch)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_UPLOAD_VER_ERROR", "Program upload failed. This user program contains new functions which are not supported by this WindLDR.\r\nUpgrade WindLDR and try again."), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch
            {
                // Any other failure is written to the console, the upload flag is cleared and a
                // message is shown.
                Console.WriteLine("Upload Program Failed");
                isUploadedCodeFile = false;
                MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Works only in Edit mode, and only after the user confirms with Yes. It downloads with
        /// isAutoDownload set to true and runs the monitor file command only when the download
        /// reports success.
        /// </summary>
        private void ExecuteConvertDownloadAndMonitor()
        {
            if (MainController.mainForm.EditorMode == EnumEditorMode.Edit)
            {
                DialogResult result = MessageBox.Show(xmlResourceManager.GetMLString("IDS_PLC_STOP_CONFIRMATION"),
                    xmlResourceManager.GetMLString("IDS_Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    bool succeeded = ShowDownloadProgramDialog(true);
                    if (succeeded)
                    {
                        ExcuteFileMenuCommand((int)FileProcessingCommandID.IDM_FILE_MONITOR, new int[] { });
                    }
                }
            }
        }
        /// <summary>
        /// Closes the TCEManager instance, then registers the current program with it. The names
        /// come from the active ladder page's text, or from document -1 when the active document is
        /// not a ladder page. The tag and cross-reference file names are that text with a .tag or
        /// .XRF extension. It then refreshes the WCF operand combo.
        /// </summary>
        private void AddProjectFileToTCE()
        {
            TCEManager.Instance.Close();
            TCE.ICore.Data.ProgramFile pfile = new TCE.ICore.Data.ProgramFile();
            pfile.Name = System.IO.Path.GetFileNameWithoutExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text);
            pfile.TagFileName = Path.ChangeExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text, ".tag");
            pfile.HostPLCName = GlobalFunctions.CurrentPLC;
            pfile.XRefFileName = System.IO.Path.ChangeExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text, ".XRF");
            // Type is set to the fixed value 2.
            pfile.Type = 2;
            TCEManager.Instance.AddProgramFile(pfile);
            RefreshWCFOperandCombo();
        }
        /// <summary>
        /// Does nothing in this class. Because it is virtual, any behavior comes only from an
        /// override.
        /// </summary>
        public  virtual  void SaveFileAs(string fileTypeFilter)
        {
        }
        /// <summary>
        /// Saves the project to the path in data.Value. When isAutoBackup is false, it first writes
        /// a cross-reference file beside the project, replaces the temp-folder copies and refreshes
        /// TCEManager. It also clears the modified flags after the save. Both paths delete the
        /// custom HTML files, save through LadderSerialiser, update the project window and save
        /// button, clear undo/redo, and refresh the cross-reference dialog and the WCF
        /// communicator.
        /// </summary>
        public void SaveProgramFileFromWCF(StringCDC data, bool isAutoBackup)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            LDRDocument tempDocument = mainForm.FindDocument(ladder.ID);
            if (tempDocument == null) //no document found. Add the first program created now with main program number
            {
                tempDocument = AddMainProgram(ladder);
            }

            // The symbol table is taken for the main program's ID, the same ID used to find the
            // document.
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
            string fileName = data.Value;
            ISerializer serialization = new LadderSerialiser();
            if (ladder != null)
            {
                string crossRefFileName = string.Empty;
                string xRefFolderFileName = string.Empty;
                if (!isAutoBackup)
                {
                    //update the CRW representation for tag editor
                    List<DeviceInfo> tempData = ExportCRWData();
                    WindLDR.TagManager.TagFileSerializer tagFileSerializer = new WindLDR.TagManager.TagFileSerializer();
                    //serialize the data so that the currently stored operands are made available to the WCF for further use (as IPCUtility not accessible in WINDLDR)
                    xRefFolderFileName = Path.ChangeExtension(tempDocument.FilePath, ".XRF");
                    tagFileSerializer.SerializeCRWLst(xRefFolderFileName, GetCrossREFData());
                    var scrossRefFileName = Path.GetFileNameWithoutExtension(tempDocument.FilePath);
                    // The paths are built by string concatenation, not Path.Combine. Any
                    // separators must therefore already be part of TemporaryFolderPath and
                    // strTemp.
                    crossRefFileName = Path.ChangeExtension(tempDocument.TemporaryFolderPath + strTemp + scrossRefFileName, ".XRF");

                    var crossRefTempFileName = Path.ChangeExtension(tempDocument.TemporaryFolderPath + scrossRefFileName, ".XRF");
                    // Old copies at both temp locations are deleted first. The one under strTemp
                    // is written again only after the project is saved.
                    if (File.Exists(crossRefFileName))
                    {
                        File.Delete(crossRefFileName);
                    }
                    if (File.Exists(crossRefTempFileName))
                    {
                        File.Delete(crossRefTempFileName);
                    }

                    File.Copy(xRefFolderFileName, crossRefTempFileName, true);
                    TCEManager.Instance.RefreshCRWData(tempData);
                }

                // Custom HTML files are deleted only when the PLC cannot use them. System HTML
                // data and web page editor files are deleted on every save.
                if (!IsPLCSupportsCustomHTML())
                    DeleteAllCustomHTMLFiles(null);
                WindLDR.DataClasses.CustomHtmlData.DeleteSystemHtmlData();
                WindLDR.DataClasses.CustomHtmlData.DeleteWebPageEditorSystemFiles();
                serialization.SaveProject(Path.GetFileName(fileName), Directory.GetParent(fileName).FullName, tempDocument.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, false, mainForm.TagManager);


                if (!isAutoBackup)
                {
                    // crossRefFileName is set only when isAutoBackup is false, so this copy runs
                    // only after the cross-reference file has been written above.
                    if (mainForm.Invoker == TALVINIAApplications.WCF_WINDLDR)
                        File.Copy(xRefFolderFileName, crossRefFileName, true);
                    mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                }

                mainForm.ProjectWindow.SetFileName(Path.GetFileName(tempDocument.FileName));

                mainForm.EnableSaveButton(false);
                // File history is updated only when the WCF application did not start the save.
                if (mainForm.Invoker != TALVINIAApplications.WCF_WINDLDR)
                {
                    mainForm.AddToFileHistory(fileName);
                }
                // The undo and redo lists are cleared after every save, including auto-backups.
                ClearUndoRedoList();
            }

            ShowCrossReferenceDialog(string.Empty, false);
            mainForm.WCFIComCommunicator.RefreshCRWData();
        }
       
        /// <summary>
        /// Returns true only for a .pjw extension, compared without regard to case. A name with no
        /// extension gives an empty string, and null input gives null, so both return false.
        /// </summary>
        protected bool CheckFileExtension(string fileName)
        {
            string extension = Path.GetExtension(fileName);

            //get the right file extension to be considered for validation.
            if (extension != null && extension.Equals(".pjw", StringComparison.InvariantCultureIgnoreCase))
            {
            
                    return true;
             
            }

            return false;
        }

        /// <summary>
        /// Calls the three-argument overload with false as the last argument.
        /// </summary>
        public bool OpenFile(string extension, string filename)
        {
            return OpenFile(extension, filename, false);
        }        

        #endregion Public Methods

    }
}
