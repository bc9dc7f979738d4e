using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Collections.Generic;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using System.Diagnostics.Eventing.Reader;
using CommonClasses;
using WindLDR.DataClasses;
using WindOINV3.Global;
using WindLDR.Serialization;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Maps a compile error on a rung of the temporary ladder back to the original rung index
        /// and a vertical offset inside that rung. blankLineListInfo and allProgramRungInfo must
        /// both hold an entry for the program, or the lookups throw.
        /// </summary>
        private static void GetErrorLocation(ILadder ladder, ILadder ladderTemp, Dictionary<int, Dictionary<int, int>> allProgramRungInfo, IRung rung, out int originalRungIndex, out Point errorLocation, Dictionary<int, List<int>> blankLineListInfo, int id)
        {
            // A negative id is treated as program 0, the main program, so both dictionaries are
            // keyed by 0 in that case.
            int programID = (id < 0 ? 0 : id);

            // These defaults are returned unchanged when the adjusted line number has no entry in
            // the rung map.
            originalRungIndex = rung.RungIndex;

            errorLocation = new Point(0, 0);


            var  blankLineList = blankLineListInfo[programID];
            var innerProgramRungInfo = allProgramRungInfo[programID];

            int i = (int)rung.StartLineNumber;

            int k = i;
            int m = i;
            List<int> lst = new List<int>();
            // Steps past any blank lines that sit directly on the start line, so k lands on the
            // first line that is not blank.
            while (blankLineList.Contains(k))
                k++;

            // If the start line was not blank, shift it by the number of blank lines that come
            // before it. For example, start line 10 with blank lines 3 and 7 gives k = 12.
            if(m.Equals(k))
            {
                lst = blankLineList.Where(a => a < k).ToList();
                if (lst.Count() >0)
                {
                    k = i + lst.Count(); 
                }
            }

            // Repeats until k stops moving. Each pass recounts the blank lines below the new k and
            // skips blanks it lands on, because moving k forward can pass more blank lines. With
            // blanks at 3, 7 and 11 and start line 10, k goes 10, 12, 13, and 13 is stable.
            while (m != k)
            {
                m = k;

                lst = blankLineList.Where(a => a < k).ToList();

                if (lst.Count() > 0)
                {
                    k = i + lst.Count();
                }

                while (blankLineList.Contains(k))
                    k++;

            }

            i = k;
            // The rung map is keyed by the adjusted line number and gives the original rung index
            // for that line.
            var z = innerProgramRungInfo.Where(a => a.Key.Equals(i));
            if (z.Count() > 0)
            {
                originalRungIndex = z.First().Value;

                int programOffset = 0;
                // The offset is the total height of all rungs before the error rung, so the error
                // row comes out relative to the start of that rung.
                if (programID == 0)
                {
                    for (int cntrun = 0; cntrun < originalRungIndex; cntrun++)
                    {
                        programOffset += ladder.GetRung(cntrun).RungSize.Height;
                    }
                }
                else
                {
                    // Only the subroutine whose Number equals the program ID adds to the offset.
                    // If none matches, the offset stays 0.
                    for (int subRoutine = 0; subRoutine < ladder.Subroutines.Count; subRoutine++)
                    {
                        if (ladder.Subroutines[subRoutine].Number == programID)
                        {
                            for (int cntrun = 0; cntrun < originalRungIndex; cntrun++)
                            {
                                programOffset += ladder.Subroutines[subRoutine].GetRung(cntrun).RungSize.Height;
                            }
                        }
                    }
                }
                // The row inside the rung is zero-based, hence the -1. For example, line 13 with
                // an offset of 10 gives Y = 2. If the offset is not below the line, the row is
                // clamped to 0.
                int Y = programOffset < i ? (i - programOffset) - 1 : 0;
                errorLocation = new Point(0, Y);
            }
        }

        /// <summary>
        /// Adds one error message for a rung and clears the mnemonics built so far on both ladders
        /// and on every rung of ladder. obj[0] must convert to the rung index and obj[1] must be a
        /// Point, or the call throws. Sets result to false and returns it, so callers can stop
        /// compiling.
        /// </summary>
        private static bool ShowRestrictionError(ILadder ladder, ref bool result, ILadder ladderTemp, string ErrorKey, string programName, int programID,
            params object[] obj)
        {
            IError errorMessage = new WindLDR.MessageHandler.Error();
            XMLResourceManager resManager = XMLResourceManager.Default;

            errorMessage.ProgramID = programID;
            errorMessage.ProgramName = programName;
            errorMessage.RungIndex = Convert.ToInt32(obj[0]);
            errorMessage.ErrorPositionOnRung = (Point)obj[1];
            // The resource string has no format arguments passed to it, so any placeholders in it
            // are left as they are.
            errorMessage.ErrorMessage = string.Format(resManager.GetMLString(ErrorKey));
            errorMessage.SeverityType = Severity.Error;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(errorMessage);

            ladder.MnemonicList.ClearMnemonicList();
            ladderTemp.MnemonicList.ClearMnemonicList();
            ClearMnenonics(ladder);
            result = false;
            return result;
        }

        /// <summary>
        /// Clears the mnemonic list held by each rung, separate from the list held by the ladder
        /// itself.
        /// </summary>
        private static void ClearMnenonics(ILadder ladderTemp)
        {
            foreach (var item in ladderTemp.AllRungs)
            {
                item.GetMnemonicList().ClearMnemonicList();
            }
        }

        public bool IsPLCSupportsCustomHTML()
        {
            // Custom HTML is supported only on the EH150 controller type.
            return GlobalFunctions.PLCType.Equals(EnumPLCTypes.EH150) ? true : false;
        }

        /// <summary>
        /// Returns false with both outputs null when the code file is missing or was not read.
        /// Otherwise the PLC object computes the CRC and sum check from the raw file bytes.
        /// </summary>
        private bool GetCRCandSumCheck(string codeFileName, out byte[] CRC, out byte[] sumCheck)
        {
            byte[] codeData = null;

            if (File.Exists(codeFileName))
            {
                codeData = File.ReadAllBytes(codeFileName);
            }

            if (codeData != null)
            {
                return GetPlc().GetCRCandSumCheck(codeData, out CRC, out sumCheck);

            }
            else
            {
                CRC = null;
                sumCheck = null;
                return false;
            }

        }

        /// <summary>
        /// Starts monitoring or simulation for the active editor and returns true only if the
        /// monitor manager starts. In simulation mode the program is first compiled to a code file.
        /// In other modes fileName stays empty, so the CRC and sum check come back null.
        /// </summary>
        public bool StartMonitorSimulation()
        {
            string fileName = string.Empty;
            LDRDocument ldDocument = mainForm.GetActiveDocument();

            // -1 means there is no active document. It is passed on as the diagram ID.
            int programID = ldDocument != null ? ldDocument.DiagramID : -1;
            bool isFBDtype = GlobalFunctions.IsFBDProgram();

            CommonInterfaces.IProgramEditor programEditor = null;
            if (isFBDtype)
                programEditor = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            else
                programEditor = mainForm.ScreenManager.GetMainProgram();

            bool isConverted = true;
            if (isFBDtype && mainForm.EditorMode == EnumEditorMode.SimulationMode)
                isConverted = ConvertFBDToCodeFile(ref fileName, false, false, true);
            else if (mainForm.EditorMode == EnumEditorMode.SimulationMode)
                isConverted = ConvertLadderToMnemonics((ILadder)programEditor, ref fileName, false, false);

            if (isConverted)
            {
                if(ldDocument != null)
                {
                    // Clears the document tag and cursor so that any pending edit state or busy
                    // cursor does not carry over into monitoring.
                    ldDocument.Tag = null;
                    ldDocument.Cursor = Cursors.Default;
                }

                byte[] CRC;
                byte[] sumCheck;
                // The return value is ignored. When the file is missing, null CRC and sum-check
                // values are passed on to the monitor manager as they are.
                GetCRCandSumCheck(fileName, out CRC, out sumCheck);

                WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

                // The FBD manager receives the active document cast to a function block diagram,
                // so in FBD mode the active document must be of that type.
                if (isFBDtype)
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.FBDMonitorSimulationManager(mainForm.FBDScreenManager,
                                                        mainForm.EditorMode, programID, programEditor, symbolTable, protocol, mainForm.ForceSupported,
                                                        ((FBDScreenManager.FunctionalBlockDiagram)mainForm.GetActiveDocument()));
                else
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.LADMonitorSimulationManager(mainForm.ScreenManager,
                                                        mainForm.EditorMode, programID, programEditor, symbolTable, protocol, mainForm.ForceSupported);

                // The force I/O state is loaded before the CRC is set and before monitoring
                // starts.
                if (mainForm.ForceSupported)
                    monitorSimulationManager.UpdateForceIO();

                monitorSimulationManager.SetCRCandSumCheck(CRC, sumCheck);
                if (monitorSimulationManager.StartMonitorSimulation())
                {
                    List<TCE.ICore.Data.DeviceInfo> devices = ExportCRWData();
                    TCE.TCEManager.Instance.RefreshCRWData(devices);

                    // Error mouse points are recalculated from the logical rung positions, so that
                    // the existing messages line up with the editor while it is being monitored.
                    // The rung indexes are one-based here, hence the -1.
                    if (GlobalFunctions.ProgramType == FT1AProgramType.MAIN)
                    {
                        IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();

                        for (int cnt = messages.Count(), i = 0; i < cnt; i++)
                        {
                            IError message = messages.GetMessage(i);

                            message.ErrorMousePoint = WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint((IProgram)programEditor, message.RungIndex - 1, message.ErrorPositionOnRung);
                        }
                    }
                    // The timer redraws the editor on each tick while monitoring runs.
                    updateScreenTimer.Start();
                    return true;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }

        }

        private void updateScreenTimer_Tick(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        /// <summary>
        /// Redraws the active editor. Any exception is swallowed, so a failed redraw during a timer
        /// tick does not stop monitoring.
        /// </summary>
        public void UpdateScreen()
        {
            try
            {
                if(GlobalFunctions.IsFBDProgram())
                {
                    LDRDocument currentDocument = mainForm.GetActiveDocument();
                    if (currentDocument != null)
                    {
                        currentDocument.Invalidate();
                    }
                }

                else
                {
                    // In ladder mode this cast throws if the active document is not a
                    // LadderEditorPage, and the catch below swallows it.
                    LadderEditorPage currentDocument = (LadderEditorPage)mainForm.GetActiveDocument();
                    if (currentDocument != null)
                    {
                        currentDocument.DrawLadderDiagram(currentDocument.GetGraphicsObject());
                    }

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies changed ladder or FBD preferences to the open editors. Any exception is
        /// swallowed.
        /// </summary>
        public void UpdateScreenForLadderPreferences()
        {
            try
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    FBDScreenManager.FunctionalBlockDiagram currentDocument = (FBDScreenManager.FunctionalBlockDiagram)mainForm.GetActiveDocument();
                    if (currentDocument != null)
                    {
                        currentDocument.Invalidate();
                    }
                }
                else
                {
                    // The backup tick handler is detached here and is not reattached in this
                    // method. SetBackupTimer is called only when the auto-save settings changed.
                    Instance.backupTimer.Tick -= backupTimer_Tick;
                    ILadder iLadder = mainForm.ScreenManager.GetMainProgram();
                    foreach (IProgram program in iLadder.AllPrograms)
                    {
                        // #268940 - Changed Recreate Stack depending on check value
                        if (((WindLDR.DataClasses.Program)iLadder).IsFixNoOfColsCheckChanged)
                        {
                            mainForm.ScreenManager.RemoveUndoAndRedoStack(program.ID);
                            mainForm.ScreenManager.CreateNewUndoAndRedoStack(program.ID);
                            mainForm.ScreenManager.UpdatePivotPoint(program.ID, program.GetCurrentStartPostion());
                            ((WindLDR.DataClasses.Program)iLadder).IsFixNoOfColsCheckChanged = false;
                        }
                        // The selection area is reset at the current rung's start position for
                        // every program. 1000 and -1 are passed through as they stand.
                        mainForm.ScreenManager.ChangeSelectionArea(program.ID, WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(program.CurrentRungIndex),
                            program.GetCurrentStartPostion()), 1000, -1);
                        // This runs once for each program in the loop, not once overall.
                        mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                    }

                    if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged)
                    {
                        // The auto-save duration is in minutes and the timer interval is in
                        // milliseconds. For example, 5 minutes gives 300000 ms.
                        Instance.backupTimer.Interval = WindLDROptionsData.Instance.AutomaticFileSaveDuration * 60 * 1000;
                        // Automatic backups run only in primary mode or run-test mode.
                        if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave &&
                            (mainForm.EditorMode.Equals(EnumEditorMode.PrimaryMode) || mainForm.EditorMode.Equals(EnumEditorMode.RunTestMode)))
                        {
                            SetBackupTimer();
                        }
                        else
                        {
                            EnableBackupTimer(false);
                        }
                        // The flag is cleared so that the timer is reconfigured only once per
                        // settings change.
                        WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged = false;
                    }

                    LadderEditorPage currentDocument = (LadderEditorPage)mainForm.GetActiveDocument();
                    if (currentDocument != null)
                    {
                        currentDocument.Invalidate();
                    }
                }
            }
            catch
            {

            }
        }

        public void BackUpTimerSwitching(bool start)
        {
            // The non-short-circuit & gives the same result as && here, because both operands are
            // bool. If start is true but automatic save is off, nothing changes.
            if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave & start)
            {
                SetBackupTimer();
            }
            else if (!start)
            {
                EnableBackupTimer(false);
            }
        }

        /// <summary>
        /// Shows the upload dialog and opens the uploaded code file from the temp folder as a
        /// project. Any exception is only written to the console.
        /// </summary>
        public void ShowUploadProgramDialog()
        {
            try
            {
                IDialogManager dialog = new WindLDR.DialogManager.dialogManager();
                List<IOperandDataBackup> lstOperandsData = new List<IOperandDataBackup>();
                if (dialog.ShowFormUploadProgram(ref lstOperandsData))
                {
                    // isUploadedCodeFile stays true while the COD file is being opened. It is
                    // reset afterward, but only on the path with no exception.
                    isUploadedCodeFile = true;
                    string codFilename = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "Upload.COD";
                    isProgramUploaded = true;
                    if (OpenCODFile(codFilename, false))
                    {
                        GetProgramEditor().LstOperandDataBackup = lstOperandsData;
                        if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
                        {
                            GlobalFunctions.RefreshOperandDataFromProjectWindow();
                        }
                        if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                        {
                            SetCRButtonAndShowCRWindow(string.Empty);
                        }
                    }
                    isUploadedCodeFile = false;
                }
            }
            catch
            {
                Console.WriteLine("Upload Program Failed");
            }
        }

        public virtual DialogResult SaveFileAs(string fileTypeFilter)
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Computes a reflected CRC-16 with polynomial 0x8408 and an initial value of 0, one byte
        /// at a time, shifting out the low bit first. An empty array gives 0.
        /// </summary>
        private ushort CalculateCRCccitt(byte[] byteArray)
        {
            ushort crc = 0;
            uint length = (uint)byteArray.Length;

            for (uint i = 0; i < length; i++)
            {
                // i is always less than length inside the loop, so the 0xFF branch is never taken.
                byte currentB = (byte)(i < length ? byteArray[i] : 0xFF);
                crc = (ushort)(crc ^ currentB);

                for (int j = 0; j < 8; j++)
                    crc = (ushort)(((crc & 0x0001) > 0) ? ((crc >> 1) ^ 0x8408) : (crc >> 1));
            }
            return crc;
        }

        protected bool CheckFileExtension(string fileName)
        {
            // .pjw is always accepted. .pn4 is accepted only when running as WNV4.
            string extension = Path.GetExtension(fileName);
            if (extension != null && extension.Equals(".pjw", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            if (WindOINV3.WNVManager.Default.IsWNV4 && extension != null && extension.Equals(".pn4", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes the current project, asks what to do if another process already has the file
        /// open, then opens the file. It returns true when the user cancels at the read-only
        /// prompt, so the caller does not treat that as a failure. Exceptions are logged and return
        /// false.
        /// </summary>
        public bool OpenFile(string extension, string filename)
        {
            try
            {
                bool result = false;
                bool isClosed = true;
                GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
                GlobalFunctions.IsNeedValidateCheck = false;
                // isClosed is false when not running as WNV4, even if the close itself succeeded,
                // so nothing is opened in that case.
                isClosed = WindOINV3.WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, true, false) && WindOINV3.WNVManager.Default.IsWNV4;
                if (isClosed)
                {
                    WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;
                    // Wind Lite Connect Changes.
                    WindOINV3.WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
                }

                if (isClosed)
                {
                    string processName;
                    if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.CheckIfProjectIsAlreadyOpen(filename, out processName))
                    {
                        string projectName = Path.GetFileNameWithoutExtension(filename);
                        // OK opens the file read-only. Cancel abandons the open.
                        if (MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_APPLICATION_MENU_READONLY_ERROR_MESSAGE_50"), projectName, processName), XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            WindOINV3.WNVManager.Default.IsFileReadOnly = true;
                        }
                        else
                        {
                            WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                            isClosed = false;
                            result = true;
                        }
                    }
                    else
                    {
                        WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                    }
                }

                if (isClosed)
                {
                    result = OpenFile(extension, filename, false);
                }
                else
                    WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);

                return result;
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
                return false;
            }
        }
        /// <summary>
        /// Opens a file by extension. Versioned formats are skipped when the version check fails,
        /// and .ldr is also skipped when forceConversion is set. An unknown extension leaves result
        /// false.
        /// </summary>
        public bool OpenFile(string extension, string filename, bool forceConversion, bool isCalledFromUpload = false)
        {
            WindOINV3.Serialization.SerializationManager.Default.IsCalledFromUpload = isCalledFromUpload;
            string lowerExtension = extension.ToLowerInvariant();
            bool result = false;
            SetFileOpeningState(ProjectState.OpeningFile);

            //#160080 - save status of file opened
            FileInfo fileInfo = new FileInfo(filename);
            // The read-only flag is captured before opening and written back for .pjw and .pn4, so
            // the file status shown afterward matches the file on disk.
            bool isReadOnly = fileInfo.IsReadOnly;

            try
            {
                // The backup tick handler is detached while opening. It is attached again only
                // through SetBackupTimer when automatic save is on.
                Instance.backupTimer.Tick -= backupTimer_Tick;

                switch (lowerExtension)
                {
                    case @".pjw":
                        if (!CheckWindLDRVersion(filename))
                        {
                            break;
                        }

                        //#160080 - To display file status
                        fileInfo.IsReadOnly = isReadOnly;
                        result = OpenProjectFile(filename, false);
                        break;

                    case @".ldr":
                        if (forceConversion || (!CheckWindLDRVersion(filename)))
                        {
                            break;
                        }
                        result = OpenLadderFile(filename);
                        break;

                    case @".cod":
                        if (!CheckWindLDRVersion(filename))
                        {
                            break;
                        }
                        result = OpenCODFile(filename, false);
                        break;

                    case @".zld":
                        result = OpenDownloaderFile(filename);
                        break;

                    case @".pn4":
                        if (WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            //#160080 - To display file status
                            fileInfo.IsReadOnly = isReadOnly;
                            result = OpenWNV3Project(filename, false);
                        }
                        break;
                }

                if (result)
                {
                    // Post-open setup is skipped for a new WNV4 project.
                    if (!(WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.IsNewProject))
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            int diagramId = mainForm.GetActiveDocument().DiagramID;
                            ILadder programEditor = mainForm.ScreenManager.GetMainProgram();
                            // If the PLC function area settings were changed while loading, the
                            // document is marked modified so the change is saved.
                            if (programEditor != null && programEditor.GetPlc().GetFunctionAreaSettings().IsModified)
                            {
                                SetModifiedFlag(diagramId, true);
                            }

                            if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave)
                            {
                                SetBackupTimer();
                            }
                            if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0)
                            {
                                WindLDR.MessageHandler.MessageHandler.ShowMessages();
                            }
                        }
                        // The current dock bar is saved first and restored after the
                        // cross-reference window is shown, because showing that window can change
                        // the current bar.
                        DevComponents.DotNetBar.DockContainerItem currentDockContainerItem = MainForm.currentDockContainerItem;

                        if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                        {
                            // A left mouse button still held down during a subroutine open is
                            // flagged, so the click is not acted on again later.
                            if (GlobalFunctions.ProgramType == FT1AProgramType.SUB && Control.MouseButtons == MouseButtons.Left)
                            {
                                GlobalFunctions.IsUnnecessaryLeftClick = true;
                            }
                            SetCRButtonAndShowCRWindow(string.Empty);

                            RefresCrossReferenceData();
                            if (mainForm.GetActiveDocument() != null)
                            {
                                //#751252 - Subroutine name is not displayed in Crossreference window
                                User32.SetFocus(mainForm.GetActiveDocument().Handle);
                            }
                        }
                        mainForm.SetCurrentBar(currentDockContainerItem);
                    }
                }
                SetFileOpeningState(ProjectState.Opened);
            }
            catch (Exception ex)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
                // After an exception this returns true, not false, so callers do not run their own
                // failure handling on top of the error shown here.
                return true;
            }
            return result;
        }

        public virtual List<TCE.ICore.Data.DeviceInfo> SaveCrossReferenceFile()
        {
            return new List<TCE.ICore.Data.DeviceInfo>();
        }
        /// <summary>
        /// Asks for a file, or takes the command-line path on a command-line launch, and opens it.
        /// The initial folder comes from the close-after-download state, the current project path
        /// or the default location.
        /// </summary>
        public bool OpenFile(string fileTypeFilter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            LDRDocument activeDocument = null;

            if (mainForm.GetActiveDocument() != null)
            {
                activeDocument = mainForm.GetActiveDocument();
            }
            ILadder programEditor = mainForm.ScreenManager.GetMainProgram();

            if (!WindOINV3.WNVManager.Default.IsFileNewForNV && WindOINV3.WNVManager.Default.IsClosingDownload)
            {
                openFileDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.DefaultFileLocation);
            }
            else if (!WindOINV3.WNVManager.Default.IsFileNewForNV)
            {
                if (!string.IsNullOrEmpty(WindOINV3.WNVManager.Default.CurrentProjectSavePath))
                {
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(WindOINV3.WNVManager.Default.CurrentProjectSavePath);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.DefaultFileLocation))
                {
                    openFileDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.DefaultFileLocation);
                }
            }

            openFileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType(fileTypeFilter);
            XMLResourceManager resManager = XMLResourceManager.Default;
            bool result = false;
            string fileName = string.Empty;
            // The dialog is skipped only on the first open after a command-line launch. The flag
            // cleared below makes later opens use the dialog.
            if (IsOpenFileFromExeOrAppMenu())
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                    CheckofOpenProjectFromApplication(fileName, ref result);

                    if (!result)
                        WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);

                }
            }
            else
            {
                fileName = MainForm.FilePathFromCommandLine;
                CheckofOpenProjectFromApplication(fileName, ref result);
                mainForm.IsBeforeOpenFileFromCommandLineArguments = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true unless the app was launched with a file argument that has not been opened
        /// yet.
        /// </summary>
        public bool IsOpenFileFromExeOrAppMenu()
        {
            bool status = false;
            if (!mainForm.IsLaunchedFromCommandLineArguments ||
                ((!mainForm.IsBeforeOpenFileFromCommandLineArguments && mainForm.IsLaunchedFromCommandLineArguments)))
                status = true;

            return status;
        }

        /// <summary>
        /// Opens a file chosen by the user, sets result, and converts older .n2g, .n3g and .nft
        /// projects. In compare mode the current project is kept open and the chosen project is
        /// unpacked for comparison instead.
        /// </summary>
        public void CheckofOpenProjectFromApplication(string strfileName, ref bool result)
        {
            bool isClosed = true;
            bool isConverting = false;
            GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
            GlobalFunctions.IsNeedValidateCheck = false;
            string lowerExtension = Path.GetExtension(strfileName).ToLowerInvariant();
            if (lowerExtension == ".n2g" || lowerExtension == ".n3g" || lowerExtension == ".nft")
            {
                isConverting = true;
            }
            if (GlobalFunctions.IsCompareProject)
            {
                isClosed = true;
            }
            else
            {
                // The conversion flag is passed to CloseProject when an old format is being
                // opened.
                isClosed = WindOINV3.WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, false, isConverting) && WindOINV3.WNVManager.Default.IsWNV4;
            }
            if (isClosed && !GlobalFunctions.IsCompareProject)
            {
                WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;
                // Wind Lite Connect Changes.
                WindOINV3.WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
            }

            if (isClosed)
            {
                string processName;
                if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.CheckIfProjectIsAlreadyOpen(strfileName, out processName))
                {
                    string projectName = Path.GetFileNameWithoutExtension(strfileName);
                    if (MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_APPLICATION_MENU_READONLY_ERROR_MESSAGE_50"), projectName, processName), XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        WindOINV3.WNVManager.Default.IsFileReadOnly = true;
                    }
                    else
                    {
                        WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                        isClosed = false;
                        WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
                        // When the user cancels the read-only prompt, the current project is also
                        // closed here, unlike in the OpenFile overload.
                        CloseCurrentProject(-1, CloseReason.None, true, false);
                    }
                }
                else
                {
                    WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                }
            }

            if (isClosed)
            {
                string strfileExtension = Path.GetExtension(strfileName).ToLowerInvariant();
                // clicking openproject menu first enable WNV Home tab and then open file
                WindOINV3.WNVManager.Default.mainForm.ribTabWNVHome.Checked = true;
                if (GlobalFunctions.IsCompareProject)
                {
                    WindOINV3.Controls.WNVCompareProjects.ProjectName = Path.GetFileNameWithoutExtension(strfileName);
                    CreateWorkingDirectoryToCompare();
                    WindOINV3.Controls.WNVCompareProjects.ProjectFullPath = strfileName;
                    // Compare mode returns with result false after unpacking and registering the
                    // decompress callback, so nothing else is opened.
                    DecompressProject(strfileName, WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForLDR);
                    WindOINV3.Controls.WNVCompareProjects.decompressProject = DecompressProject;
                    WindOINV3.Controls.WNVCompareProjects.CancelFlag = false;
                    result = false;
                    return;
                }
                switch (strfileExtension)
                {
                    case ".pjw":
                    case ".ldr":
                    case ".cod":
                    case ".zld":
                        {
                            result = OpenFile(strfileExtension, strfileName);
                            break;
                        }
                    case ".pn4":
                        {
                            WindOINV3.WNVManager.Default.CurrentProjectFileName = Path.GetFileNameWithoutExtension(strfileName);
                            result = OpenWNV3Project(strfileName, false);
                            WindOINV3.WNVManager.Default.currentProjectFilePath = strfileName;
                            break;
                        }
                    case ".n2g":
                    case ".n3g":
                        {
                            result = OpenWNV2Project(strfileName);
                            break;
                        }
                    case ".nft":
                        {
                            result = OpenOldWNV3Project(strfileName);
                            break;
                        }
                    default:
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Opens a .pn4 project and records its paths. On failure the partly opened project is
        /// closed again.
        /// </summary>
        public bool OpenWNV3Project(string strfileName, bool isbackupProject)
        {
            bool result = OpenProjectFile(strfileName, isbackupProject);
            WindOINV3.WNVManager.Default.PreviewFilePath = strfileName;
            WindOINV3.WNVManager.Default.IsConverted = false;
            WindOINV3.WNVManager.Default.SaveProjectPath = Path.GetDirectoryName(strfileName);

            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                WindOINV3.WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(strfileName);
            }

            if (result)
            {
                //#286645
                WindOINV3.WNVManager.Default.JudgeOpenProject(strfileName, true);
            }
            else
            {
                WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
                Instance.CloseCurrentProject(-1, CloseReason.None, true, false);
            }
            return result;
        }

        public static void CloseProject(string strfileName)
        {
            WindOINV3.WNVManager.Default.IsNewProject = false;
            mainForm.RemoveFromFileHistory(strfileName);
            WindOINV3.WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, true, false);
            WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
        }

        private bool OpenWNV2Project(string strfileName)
        {
            // The WNV bar items and tabs are cleared before converting, so nothing from the
            // earlier project is left in the bar.
            mainForm.wnvBar.Items.Clear();
            mainForm.wnvBar.DockTabControl.Tabs.Clear();
            bool result = OpenNV2ProjectFile(strfileName);
            if (!result)
            {
                WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
                CloseCurrentProject(-1, CloseReason.None, true, false);
            }
            return result;
        }
        private bool OpenOldWNV3Project(string strfileName)
        {
            mainForm.wnvBar.Items.Clear();
            mainForm.wnvBar.DockTabControl.Tabs.Clear();
            // Unlike the .n2g and .n3g path, SaveInfoWindowStatus is left unchanged here when the
            // open fails.
            bool result = OpenNV3ProjectFile(strfileName);
            if (!result)
            {
                CloseCurrentProject(-1, CloseReason.None, true, false);
            }
            return result;
        }
    }
}
