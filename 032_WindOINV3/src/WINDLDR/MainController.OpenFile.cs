/*
 * Opens project files and runs the editor's monitor, simulation, download, upload and
 * external-save actions. The two-argument OpenFile and CheckofOpenProjectFromApplication close the
 * current project, resolve a file that another process already has open, and then route by
 * extension to the four-argument OpenFile or to the WNV loaders. The four-argument OpenFile loads
 * the file and then restores the auto-save timer, messages and cross-reference window.
 * StartMonitorSimulation and the download dialog first convert the active ladder or FBD program to
 * a code file. The methods share the static mainForm, the flags on WNVManager.Default and the
 * backupTimer, whose Tick handler is removed while a file opens or preferences change.
 */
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
        /// Empties the mnemonic list of every rung in the given ladder. ShowRestrictionError calls
        /// it on the main ladder after clearing both ladders' top-level mnemonic lists, so no
        /// converted mnemonics are left after an error.
        /// </summary>
        private static void ClearMnenonics(ILadder ladderTemp)
        {
            foreach (var item in ladderTemp.AllRungs)
            {
                item.GetMnemonicList().ClearMnemonicList();
            }
        }

        /// <summary>
        /// Outside WNV4 the answer comes from GlobalFunctions for the current PLC type.
        /// SaveProgramFileFromWCF uses a false answer to delete all custom HTML files before it
        /// saves.
        /// </summary>
        public bool IsPLCSupportsCustomHTML()
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                return GlobalFunctions.IsPLCSupportsCustomHTML(GlobalFunctions.PLCType);
            }
            // In WNV4, custom HTML is supported only on the EH150 controller type.
            return GlobalFunctions.PLCType.Equals(EnumPLCTypes.EH150) ? true : false;
        }

        /// <summary>
        /// Reads the whole code file and passes the bytes to the PLC object, which fills both
        /// outputs and gives the result. If the file is missing, both arrays are null and the
        /// method returns false. StartMonitorSimulation ignores the return value and passes the
        /// arrays on as they are, so in Monitor or OnlineEdit mode, where no code file name is
        /// produced, the manager receives nulls.
        /// </summary>
        private bool GetCRCandSumCheck(string codeFileName, out byte[] CRC, out byte[] sumCheck)
        {
            byte[] codeData = null;

            // File.Exists returns false for an empty name, so an empty codeFileName takes the null
            // branch below.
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
        /// updateScreenTimer is started at the end of a successful StartMonitorSimulation, so this
        /// handler redraws the active document on every tick while monitoring or simulating.
        /// </summary>
        private void updateScreenTimer_Tick(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        /// <summary>
        /// An FBD document is only invalidated and repaints on its next paint message. A ladder
        /// page is drawn at once with its own graphics object. Every exception is caught and
        /// dropped, so a failed redraw never leaves the timer handler.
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
                    // A null active document passes this explicit cast as null. A document that is
                    // not a LadderEditorPage throws, and the empty catch below ends the call.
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
        /// Applies changed preferences to the open program. For FBD it refreshes the main form and
        /// invalidates the diagram. For ladder it rebuilds undo/redo stacks when the fixed-column
        /// setting changed, moves each program's selection and applies toolbar options. It then
        /// re-evaluates the auto-save timer if those settings changed, and finally repaints the
        /// page.
        /// </summary>
        public void UpdateScreenForLadderPreferences()
        {
            try
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    if (!WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        mainForm.UpdateFBDPreferencesOnMainForm();
                    }
                    FBDScreenManager.FunctionalBlockDiagram currentDocument = (FBDScreenManager.FunctionalBlockDiagram)mainForm.GetActiveDocument();
                    if (currentDocument != null)
                    {
                        currentDocument.Invalidate();
                    }
                }
                else
                {
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // Removing a handler that is not attached has no effect in C#, so this
                        // line does not fail when the Tick handler was already detached.
                        Instance.backupTimer.Tick -= backupTimer_Tick;
                    }
                    ILadder iLadder = mainForm.ScreenManager.GetMainProgram();
                    // The fixed-column flag is read from the main ladder and not from each
                    // program. When it is set, every program in AllPrograms gets a new stack, and
                    // the flag is cleared only after the loop.
                    foreach (IProgram program in iLadder.AllPrograms)
                    {
                        // Changed Recreate Stack depending on check value
                        if (((WindLDR.DataClasses.Program)iLadder).IsFixNoOfColsCheckChanged)
                        {
                            // Undo entries recorded under the old column layout are discarded by
                            // removing the stack and creating an empty one under the same program
                            // ID. The pivot point is then reset to the program's current start
                            // position.
                            mainForm.ScreenManager.RemoveUndoAndRedoStack(program.ID);
                            mainForm.ScreenManager.CreateNewUndoAndRedoStack(program.ID);
                            if (!WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                mainForm.EnableDisableUndoRedoToolstripButtons();
                            }
                            mainForm.ScreenManager.UpdatePivotPoint(program.ID, program.GetCurrentStartPostion());
                        }
                        if (!WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            mainForm.UpdateLadderPreferencesOnMainForm();
                        }
                        // The selection moves to the screen point of the program's current rung
                        // and start position, converted from logical coordinates.
                        mainForm.ScreenManager.ChangeSelectionArea(program.ID, WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(program.CurrentRungIndex),
                            program.GetCurrentStartPostion()), 1000, -1);
                        // This call is inside the loop, so toolbar options are applied once for
                        // each program.
                        mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                    }
                    ((WindLDR.DataClasses.Program)iLadder).IsFixNoOfColsCheckChanged = false;

                    // Each mode reads its own changed-flag and its own editing modes. WNV4 uses
                    // the CDC options with PrimaryMode or RunTestMode, and the other mode uses
                    // WindLDROptionsData with Edit or OnlineEdit. Only the WNV4 branch sets the
                    // timer interval here.
                    if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged)
                    {
                        // The duration is in minutes and the timer interval is in milliseconds.
                        // For example, a duration of 5 gives 5 * 60 * 1000 = 300000.
                        Instance.backupTimer.Interval = WindLDROptionsData.Instance.AutomaticFileSaveDuration * 60 * 1000;
                        if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave &&
                            (mainForm.EditorMode.Equals(EnumEditorMode.PrimaryMode) || mainForm.EditorMode.Equals(EnumEditorMode.RunTestMode)))
                        {
                            SetBackupTimer();
                        }
                        else
                        {
                            EnableBackupTimer(false);
                        }
                        // The changed-flag is cleared, so a later preference update with no
                        // auto-save change leaves the timer as it is.
                        WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged = false;
                    }
                    else if (!WindOINV3.WNVManager.Default.IsWNV4 && WindLDROptionsData.Instance.IsAutoSaveSettingsChanged)
                    {
                        // When auto-save is off or the editor is in neither Edit nor OnlineEdit
                        // mode, the timer is disabled.
                        if (WindLDROptionsData.Instance.AutomaticFileSave && (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.OnlineEdit))
                            SetBackupTimer();
                        else EnableBackupTimer(false);

                        WindLDROptionsData.Instance.IsAutoSaveSettingsChanged = false;
                    }

                    // As in UpdateScreen, a null document skips the repaint, and a document of
                    // another type throws into the empty catch.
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

        /// <summary>
        /// There are three outcomes. Start with auto-save on arms the timer, start false disables
        /// it, and start with auto-save off changes nothing. Only the WNV4 CDC auto-save option is
        /// consulted.
        /// </summary>
        public void BackUpTimerSwitching(bool start)
        {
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
        /// This base version only returns Cancel and opens no dialog.
        /// </summary>
        public virtual DialogResult SaveFileAs(string fileTypeFilter)
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// The comparison ignores case, so ".PJW" also passes. A ".pjw" name is accepted in every
        /// mode, but ".pn4" only in WNV4. A null name gives a null extension, and a name without an
        /// extension gives an empty one, so both return false.
        /// </summary>
        protected bool CheckFileExtension(string fileName)
        {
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
        /// false. Outside WNV4 the ladder program's close (which asks to save a changed project)
        /// comes first, then the file is opened (the ladder program's copy).
        /// </summary>
        public bool OpenFile(string extension, string filename)
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The && short-circuits. If the close is refused, the file is not opened and false
                // is returned.
                return mainForm.CloseProject(CloseReason.UserClosing) && OpenFile(extension, filename, false);
            }
            try
            {
                bool result = false;
                bool isClosed = true;
                // Both global flags are reset before the close, so this open always starts with
                // conversion and validation turned off.
                GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
                GlobalFunctions.IsNeedValidateCheck = false;
                isClosed = WindOINV3.WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, true, false) && WindOINV3.WNVManager.Default.IsWNV4;
                if (isClosed)
                {
                    // After a successful close the save path is cleared, and the current process
                    // and project are added to the open-project list before the already-open check
                    // below.
                    WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;
                    // Wind Lite Connect Changes.
                    WindOINV3.WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
                }

                if (isClosed)
                {
                    string processName;
                    // The OK answer opens the file read-only through IsFileReadOnly. The Cancel
                    // answer stops the open but sets result true. When no other process has the
                    // file, the read-only flag is reset to false.
                    if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.CheckIfProjectIsAlreadyOpen(filename, out processName))
                    {
                        string projectName = Path.GetFileNameWithoutExtension(filename);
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

                // Opening is skipped when the close was refused (result false) or the user
                // cancelled at the prompt (result true). In both cases the panel editor's download
                // and upload controls are enabled again.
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
                // Exceptions from the close, the prompt or the open are logged as developer
                // errors, and false is returned.
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
                return false;
            }
        }
        /// <summary>
        /// Loads one file by extension and runs the work that follows a successful load. The
        /// ".pjw", ".ldr" and ".cod" files first pass a version check. An unknown extension, a
        /// failed version check or ".pn4" outside WNV4 leaves result false. Success re-arms
        /// auto-save, marks the project changed when the function area settings were modified,
        /// shows load messages and the cross-reference window. An exception shows an unknown-error
        /// message, is logged and returns true.
        /// </summary>
        public virtual bool OpenFile(string extension, string filename, bool forceConversion, bool isCalledFromUpload = false)
        {
            WindOINV3.Serialization.SerializationManager.Default.IsCalledFromUpload = isCalledFromUpload;
            // The extension is lowercased, so ".LDR" matches ".ldr". A null extension throws here,
            // before the try block.
            string lowerExtension = extension.ToLowerInvariant();
            bool result = false;
            SetFileOpeningState(ProjectState.OpeningFile);

            //save status of file opened
            FileInfo fileInfo = new FileInfo(filename);
            // The read-only attribute is taken before any loader runs. For ".pjw" and ".pn4" it is
            // written back just before loading.
            bool isReadOnly = fileInfo.IsReadOnly;

            try
            {
                // The auto-save Tick handler is detached for the whole load. After a successful
                // open it is re-armed through SetBackupTimer, but only when the CDC auto-save
                // option is on.
                Instance.backupTimer.Tick -= backupTimer_Tick;

                switch (lowerExtension)
                {
                    case @".pjw":
                        if (!CheckWindLDRVersion(filename))
                        {
                            break;
                        }

                        //To display file status
                        fileInfo.IsReadOnly = isReadOnly;
                        result = OpenProjectFile(filename, false);
                        break;

                    case @".ldr":
                        // With forceConversion set, a ".ldr" file is not opened and its version is
                        // not checked, so result stays false.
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
                        // Downloader files are opened without the version check.
                        result = OpenDownloaderFile(filename);
                        break;

                    case @".pn4":
                        // A ".pn4" file opens only in WNV4 and goes through OpenWNV3Project, which
                        // also sets the manager's path fields.
                        if (WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            //To display file status
                            fileInfo.IsReadOnly = isReadOnly;
                            result = OpenWNV3Project(filename, false);
                        }
                        break;
                }

                if (result)
                {
                    // A successful open of a new project in WNV4 skips all of the follow-up work
                    // below.
                    if (!(WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.IsNewProject))
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            int diagramId = mainForm.GetActiveDocument().DiagramID;
                            ILadder programEditor = mainForm.ScreenManager.GetMainProgram();
                            // When loading modified the PLC's function area settings, the active
                            // diagram is flagged as modified, so the opened project shows as
                            // changed.
                            if (programEditor != null && programEditor.GetPlc().GetFunctionAreaSettings().IsModified)
                            {
                                SetModifiedFlag(diagramId, true);
                            }

                            if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.AutomaticFileSave)
                            {
                                SetBackupTimer();
                            }
                            // Messages collected by the loader are shown once, after the document
                            // exists.
                            if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0)
                            {
                                WindLDR.MessageHandler.MessageHandler.ShowMessages();
                            }
                        }
                        // The current dock bar is saved here and restored at the end of this
                        // block, so opening the cross-reference window does not change which bar
                        // is current.
                        DevComponents.DotNetBar.DockContainerItem currentDockContainerItem = MainForm.currentDockContainerItem;

                        if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                        {
                            // For a SUB program with the left mouse button still held from the
                            // open, IsUnnecessaryLeftClick is set before the cross-reference
                            // window appears.
                            if (GlobalFunctions.ProgramType == FT1AProgramType.SUB && Control.MouseButtons == MouseButtons.Left)
                            {
                                GlobalFunctions.IsUnnecessaryLeftClick = true;
                            }
                            SetCRButtonAndShowCRWindow(string.Empty);

                            RefresCrossReferenceData();
                            if (mainForm.GetActiveDocument() != null)
                            {
                                //Subroutine name is not displayed in Crossreference window
                                User32.SetFocus(mainForm.GetActiveDocument().Handle);
                            }
                        }
                        mainForm.SetCurrentBar(currentDockContainerItem);
                    }
                }
                // The state becomes Opened whether or not a loader succeeded. Only an exception
                // skips this line.
                SetFileOpeningState(ProjectState.Opened);
            }
            catch (Exception ex)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
                return true;
            }
            return result;
        }

        /// <summary>
        /// This base version returns an empty list of device info.
        /// </summary>
        public virtual List<TCE.ICore.Data.DeviceInfo> SaveCrossReferenceFile()
        {
            return new List<TCE.ICore.Data.DeviceInfo>();
        }
        /// <summary>
        /// Opens a project chosen in a file dialog, or the path given on the command line, through
        /// CheckofOpenProjectFromApplication and returns its result. The dialog's starting folder
        /// depends on the manager's flags. A cancelled dialog returns false without closing
        /// anything.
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

            // The starting folder is chosen in three cases. With an open project that is closing
            // after a download, it is the default file location. With an open project otherwise,
            // it is the folder of the current save path, so "Projects\Line1.pn4" gives "Projects".
            // For a new project, it is the default location when one is set.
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
            // Only a command-line launch whose file has not yet been opened takes the else branch.
            // All other calls show the dialog.
            if (IsOpenFileFromExeOrAppMenu())
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                    CheckofOpenProjectFromApplication(fileName, ref result);

                    // The panel editor's download and upload buttons (the ladder page has none).
                    if (!result && WindOINV3.WNVManager.Default.IsWNV4)
                        WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);

                }
            }
            else
            {
                // The command-line path is opened once. Clearing
                // IsBeforeOpenFileFromCommandLineArguments sends every later call to the dialog
                // branch.
                fileName = MainForm.FilePathFromCommandLine;
                CheckofOpenProjectFromApplication(fileName, ref result);
                mainForm.IsBeforeOpenFileFromCommandLineArguments = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true in two cases: the app was not launched with command-line arguments, or it
        /// was and the command-line file has already been handled. Returns false only while a
        /// launched-with-arguments file is still waiting to open.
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
        /// unpacked for comparison instead. Outside WNV4 the ladder program's files go to
        /// OpenFile(extension, filename), as its drag and drop does, or in compare mode are unpacked
        /// for comparison with the open ladder project.
        /// </summary>
        public void CheckofOpenProjectFromApplication(string strfileName, ref bool result)
        {
            bool isClosed = true;
            bool isConverting = false;
            GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
            GlobalFunctions.IsNeedValidateCheck = false;
            // The extension is lowercased once for both modes. A name without an extension gives
            // an empty string, which in WNV4 reaches the invalid-extension message.
            string lowerExtension = Path.GetExtension(strfileName).ToLowerInvariant();
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                if (GlobalFunctions.IsCompareProject)
                {
                    // The ladder project picked to compare with is unpacked into a working folder
                    // of its own; the open project stays open.
                    WindOINV3.Controls.WNVCompareProjects.ProjectName = Path.GetFileNameWithoutExtension(strfileName);
                    WindOINV3.Controls.WNVCompareProjects.ProjectFullPath = strfileName;
                    // This branch stores the folder returned by CreateWorkingDirectoryToCompare.
                    // The WNV4 compare branch below discards that return value and reads
                    // TemporaryFolderPathForLDR instead.
                    WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForLDR = CreateWorkingDirectoryToCompare();
                    new ArchiveManager().DecompressFiles(Path.GetDirectoryName(strfileName), WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForLDR, Path.GetFileName(strfileName));
                    WindOINV3.Controls.WNVCompareProjects.CancelFlag = false;
                    // In compare mode result is always false, and nothing is closed or opened.
                    result = false;
                    return;
                }
                // The two-argument OpenFile does the close and the already-open check itself, so
                // this branch skips both steps below.
                result = OpenFile(lowerExtension, strfileName);
                return;
            }
            // The older ".n2g", ".n3g" and ".nft" formats set isConverting, which is passed to
            // CloseProject as its third argument.
            if (lowerExtension == ".n2g" || lowerExtension == ".n3g" || lowerExtension == ".nft")
            {
                isConverting = true;
            }
            // Compare mode keeps the current project open, so the close and the open-project
            // registration are skipped.
            if (GlobalFunctions.IsCompareProject)
            {
                isClosed = true;
            }
            else
            {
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
                // Unlike the two-argument OpenFile, Cancel here closes the current project through
                // CloseCurrentProject and leaves result as the caller passed it, which is false
                // from OpenFile(fileTypeFilter).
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
                    // The chosen project is unpacked into the compare folder, and the compare
                    // control is given DecompressProject as a delegate.
                    DecompressProject(strfileName, WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForLDR);
                    WindOINV3.Controls.WNVCompareProjects.decompressProject = DecompressProject;
                    WindOINV3.Controls.WNVCompareProjects.CancelFlag = false;
                    result = false;
                    return;
                }
                switch (strfileExtension)
                {
                    // These four extensions go through the two-argument OpenFile. That method
                    // closes the project and runs the already-open check again before the
                    // four-argument overload loads the file.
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
                            // The project file name without extension is stored before the load,
                            // and the full path only after it.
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
                            // Any other extension shows an error and returns false, with the
                            // current project already closed.
                            MessageBox.Show(xmlResourceManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Loads a ".pn4" project through OpenProjectFile and sets the preview path, save folder
        /// and, in WNV4, the project name, whether or not the load succeeded. For example,
        /// "Projects\Line1.pn4" gives the save folder "Projects" and the name "Line1". Success
        /// hands the path to JudgeOpenProject. Failure closes the current project with
        /// SaveInfoWindowStatus set to false.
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
                WindOINV3.WNVManager.Default.JudgeOpenProject(strfileName, true);
            }
            else
            {
                WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
                Instance.CloseCurrentProject(-1, CloseReason.None, true, false);
            }
            return result;
        }

        /// <summary>
        /// Clears the new-project flag and removes the file from the history before closing the
        /// project, then sets SaveInfoWindowStatus to false.
        /// </summary>
        public static void CloseProject(string strfileName)
        {
            WindOINV3.WNVManager.Default.IsNewProject = false;
            mainForm.RemoveFromFileHistory(strfileName);
            WindOINV3.WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, true, false);
            WindOINV3.WNVManager.Default.SaveInfoWindowStatus = false;
        }

        /// <summary>
        /// The WNV bar's items and tabs are cleared before an ".n2g" or ".n3g" project is loaded. A
        /// failed load closes the current project after setting SaveInfoWindowStatus to false.
        /// </summary>
        private bool OpenWNV2Project(string strfileName)
        {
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
        /// <summary>
        /// Follows OpenWNV2Project but calls the ".nft" loader and leaves SaveInfoWindowStatus
        /// unchanged when the load fails.
        /// </summary>
        private bool OpenOldWNV3Project(string strfileName)
        {
            mainForm.wnvBar.Items.Clear();
            mainForm.wnvBar.DockTabControl.Tabs.Clear();
            bool result = OpenNV3ProjectFile(strfileName);
            if (!result)
            {
                CloseCurrentProject(-1, CloseReason.None, true, false);
            }
            return result;
        }
    }
}

namespace WINDLDR
{
    // Members that only 048_WINDLDR/src/MainController.Transfer.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Windows.Forms;
    using WindLDR.Globals.ResourceManagement;
    using WINDLDR;
    using WindLDR.CommonInterfaces.RungManagement;
    using System.Collections.Generic;
    using WindLDR.CommunicationManager;
    using WindLDR.Serialization;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.WindLDROptions;
    using System.IO;
    using WindLDR.DialogManager;
    using WindLDR.CommonInterfaces.DialogManager;
    using CommonClasses.DataClasses.ErrorLogHandler;
    using WindLDR.MessageHandler;
    using WindLDR.CommonInterfaces;
    using MonitorSimulationManager;
    using WindLDR.CommonInterfaces.Serialization;
    using ScriptManager;
    using WindLDR.ScreenEntityManager;
    using WindLDR.CommonInterfaces.TagManager;
    using CommonClasses;
    using CommonClasses.DataClasses;
    using WindLDR.Globals.Enums;
    using System.Drawing;
    using FBDScreenManager;
    using System.Linq;
    using System.Timers;
    using Timer = System.Windows.Forms.Timer;
    using System.Data;
    using CommonInterfaces;
    using System.Diagnostics;
    using System.ServiceModel;
    using WindOINV4.WCFNetNamedPipeService;
    using TCE;
    using TCE.ICore.Data;
    using WindLDR.Globals;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.DataClasses.CommunicationManager;

    partial class MainController
    {
        private static void GetErrorLocation(ILadder ladder, ILadder ladderTemp, Dictionary<int, Dictionary<int, int>> allProgramRungInfo,
            IRung rung, out int originalRungIndex, out Point errorLocation, Dictionary<int, List<int>> blankLineListInfo,
            int programID)
        {
            //In FT1A, if there are more than one error which are displayed in a same line,
            //The WindLDR shows error message only for first rung
            //To fix this issue, WindLDR shows error message for all rungs
            //The function GetErrorLocation calculates the proper error location and returns the original rung index

            originalRungIndex = rung.RungIndex;
            errorLocation = new Point(0, 0);
            List<int> blankLineNumbers = blankLineListInfo[programID];
            Dictionary<int, int> rungInfo = allProgramRungInfo[programID];
            int startLineNo = (int)rung.StartLineNumber;
            int checkStartNumber = startLineNo;
            int lastCheckNo = startLineNo;

            List<int> blankLines = new List<int>();

            // When the start line itself is blank, it is first moved forward to the next non-blank
            // line. In that case the loop below always finds at least one blank line before the
            // new line.
            while (blankLineNumbers.Contains(checkStartNumber))
            {
                checkStartNumber++;
            }

            // When the start line is not blank, it is moved by the number of blanks below it. With
            // no blank lines below it the line stays the same, and the loop below does not run.
            if (lastCheckNo.Equals(checkStartNumber))
            {
                blankLines = blankLineNumbers.Where(a => a < checkStartNumber).ToList();
                if (blankLines.Count() > 0)
                    checkStartNumber = startLineNo + blankLines.Count();
            }

            // Each pass counts the blank lines before the current result, adds that count to the
            // original start line and skips any blank lines reached. The loop stops when a pass
            // leaves the line unchanged.
            while (!lastCheckNo.Equals(checkStartNumber))
            {
                blankLines = blankLineNumbers.Where(a => a < checkStartNumber).ToList();
                if (blankLines.Count() > 0)
                {
                    lastCheckNo = checkStartNumber;
                    checkStartNumber = startLineNo + blankLines.Count();
                }

                while (blankLineNumbers.Contains(checkStartNumber))
                {
                    checkStartNumber++;
                }
            }

            startLineNo = checkStartNumber;
            // The settled line number is looked up as a key in the program's rung table, and its
            // value is taken as the original rung index.
            var rungInfoCollection = rungInfo.Where(a => a.Key.Equals(startLineNo));
            if (rungInfoCollection.Count() > 0)
            {
                originalRungIndex = rungInfoCollection.First().Value;
                int rungSizeHeight = 0;
                // A programID of -1 sums rung heights in the main program. Any other value sums
                // them in the subroutine whose Number equals programID.
                if (programID == -1)
                {
                    for (int index = 0; index < originalRungIndex; index++)
                    {
                        rungSizeHeight += ladder.GetRung(index).RungSize.Height;
                    }
                }
                else
                {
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
        /// Builds one error and adds it to the current message list. obj must hold at least two
        /// items: a value Convert.ToInt32 accepts for the rung index, and a boxed Point, because
        /// the unboxing cast throws on any other type. The method then clears the mnemonics and
        /// sets result to false and returns it, so callers can return its value directly.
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
            ladder.MnemonicList.ClearMnemonicList();
            ladderTemp.MnemonicList.ClearMnemonicList();
            ClearMnenonics(ladder);
            result = false;

            return result;
        }

        /// <summary>
        /// Starts a monitor or simulation session for the active program. Only Simulation mode
        /// converts the program to a code file, and a failed conversion is the only way success
        /// becomes false. Monitor and OnlineEdit modes only recalculate rung pixels for ladders
        /// with user-defined macros. The monitor manager gets the code file's CRC and sum check,
        /// and a successful start then sets up the UI and starts updateScreenTimer.
        /// </summary>
        public bool StartMonitorSimulation()
        {
            string codeFileName = string.Empty;
            // In ladder mode only a LadderEditorPage counts as the document. In FBD mode any
            // active document is used, and with no document the ID passed on is -1.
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
                    if (!GlobalFunctions.IsFBDProgram() && GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType)
                        && pe != null && pe is ILadder)
                    {
                        (pe as ILadder).RecalculateRungStartPixels();
                    }
                }

            if (success)
            {
                if (document != null)
                {
                    // Before monitoring starts, the document's Tag is cleared and its cursor is
                    // set back to the default.
                    document.Tag = null;

                    document.Cursor = Cursors.Default;
                }
                byte[] CRC;
                byte[] SumCheck;
                GetCRCandSumCheck(codeFileName, out CRC, out SumCheck);
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);
                if (isFBD)
                {
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.FBDMonitorSimulationManager(MainController.mainForm.FBDScreenManager, MainController.mainForm.EditorMode, documentID, pe, symbolTable, protocol, MainController.mainForm.ForceSupported, (FunctionalBlockDiagram)MainController.mainForm.GetActiveDocument());
                }
                else
                {
                    monitorSimulationManager = new MonitorSimulationManager.MonitorSimulationManager.LADMonitorSimulationManager(MainController.mainForm.ScreenManager, MainController.mainForm.EditorMode, documentID, pe, symbolTable, protocol, MainController.mainForm.ForceSupported);
                }
                //To Set IO of Force Data when Force is supported
                if (MainController.mainForm.ForceSupported)
                {
                    // Force I/O is updated before SetCRCandSumCheck and StartMonitorSimulation are
                    // called on the manager.
                    monitorSimulationManager.UpdateForceIO();
                }
                monitorSimulationManager.SetCRCandSumCheck(CRC, SumCheck);
                if (monitorSimulationManager.StartMonitorSimulation())
                {
                    if (MainController.mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        // The shutdown callback may be raised off the UI thread, so it is
                        // marshalled with Invoke. It runs the OnlineMonitor command only if the
                        // editor is still in Monitor mode, so a shutdown after monitoring has
                        // already ended does nothing.
                        monitorSimulationManager.As<WindLDR.MonitorSimulationManager.MonitorSimulationMgr>().DelegateForcedMonitorShutdown = new Action(() =>
                        {
                            mainForm.Invoke(new Action(() =>
                                {
                                    if (
                                        MainController.mainForm.EditorMode ==
                                        EnumEditorMode.Monitor)
                                    {
                                        ExcuteFileMenuCommand(
                                            WindLDR.Globals.Constants.MenuButtonOptions.OnlineMonitor, new int[] {});
                                    }
                                }));
                        });
                    }
                    MainController.mainForm.pictureBox1.Image = WINDLDR.Properties.Resources.connect;
                    MainController.mainForm.controlContainerPictureBox.Visible = true;
                    List<DeviceInfo> crwData = ExportCRWData();
                    TCEManager.Instance.RefreshCRWData(crwData);
                    ShowCrossReferenceDialog(string.Empty, false);
                    if (GlobalFunctions.ProgramType == FT1AProgramType.ExpansionCassette)
                    {
                        // The document found with ID -2 is given the monitor manager, and the
                        // expansion module editor is told that monitoring has started.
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
                            // Each message's screen point is computed from its stored rung index
                            // minus one. A message on RungIndex 3 is placed using rung 2.
                            message.ErrorMousePoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint
                                ((ILadder) pe, message.RungIndex - 1, message.ErrorPositionOnRung);
                        }
                        MainController.mainForm.InfoWindow.ShowErrorMessages(true);
                        if (messageCount > 0)
                        {
                            MainController.mainForm.SetPicture(true);
                        }
                    }
                    dialogManager.UpdateModelessDialogs(MainController.mainForm, monitorSimulationManager);
                    updateScreenTimer.Start();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts the active program to a code file and shows the download dialog. In OnlineEdit
        /// mode the dialog downloads over the current connection and protocol. In other modes it
        /// writes to a file with no connection. A failed conversion returns false without showing
        /// the dialog. Only the ladder path calls InitalizeOnlineEdit, and only after a successful
        /// online download.
        /// </summary>
        public bool ShowDownloadProgramDialog(bool isAutoDownload)
        {
            string codeFileName = string.Empty;    
            IProgramEditor programEditor = GetMainProgram();
            // A new dialogManager is created on each call, so the FBD conversion handler
            // subscribed below never piles up on a shared object.
            IDialogManager tempDialogManger = new dialogManager();
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);
          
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
                        // The dialog can call ConvertFBDToCodeFile again through this event while
                        // it runs.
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
        /// After a successful upload dialog, the code file is opened from Upload.COD in the
        /// serializer's temp folder, and the operand backups the dialog returned are attached. The
        /// project window and the cross-reference window are then refreshed. isUploadedCodeFile is
        /// true only for the duration of the open, while isProgramUploaded stays true after the
        /// method returns.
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
                    isUploadedCodeFile = true;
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
                        // After an upload, communication settings the current PLC type cannot use
                        // are switched off. Modbus TCP maintenance is turned off when unsupported,
                        // and Bluetooth serial is turned off on any non-FC6A type.
                        if (!(PLCTypeDependentFunctionality.Instance.
                            SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()))
                        {
                            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
                        }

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
                // Communication data errors are logged with their type and message. A PLC version
                // mismatch shows the upgrade message, and every other type shows the unknown-error
                // message.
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
        /// Runs only in Edit mode. After the user confirms stopping the PLC, it downloads with
        /// isAutoDownload set to true and, only on success, starts online monitoring. A No answer
        /// or any other mode does nothing.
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
                        ExcuteFileMenuCommand(WindLDR.Globals.Constants.MenuButtonOptions.OnlineMonitor, new int[] { });
                    }
                }
            }
        }

        /// <summary>
        /// Closes TCEManager and registers one program file named from the active ladder page's
        /// text, or from the text of document -1 when the active document is not a ladder page. For
        /// example, "Line1.pjw" gives the name "Line1", the tag file "Line1.tag" and the
        /// cross-reference file "Line1.XRF". The operand combo is then refreshed.
        /// </summary>
        private void AddProjectFileToTCE()
        {
            TCEManager.Instance.Close();
            TCE.ICore.Data.ProgramFile pfile = new TCE.ICore.Data.ProgramFile();
            pfile.Name = System.IO.Path.GetFileNameWithoutExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text);
            pfile.TagFileName = Path.ChangeExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text, ".tag");
            pfile.HostPLCName = GlobalFunctions.CurrentPLC;
            pfile.XRefFileName = System.IO.Path.ChangeExtension(MainController.mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).Text : MainController.mainForm.FindDocument(-1).Text, ".XRF");
            pfile.Type = 2;
            TCEManager.Instance.AddProgramFile(pfile);
            RefreshWCFOperandCombo();
        }

        /// <summary>
        /// Saves the main ladder to the path in data.Value and creates the main program document
        /// first if none exists. Unless it is an auto-backup, the cross-reference data is also
        /// written next to the document and into its temp folder, and the modified flags are
        /// cleared. In both cases the save button is disabled and the undo/redo list is cleared.
        /// </summary>
        public void SaveProgramFileFromWCF(StringCDC data, bool isAutoBackup)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            LDRDocument tempDocument = mainForm.FindDocument(ladder.ID);
            if (tempDocument == null) //no document found. Add the first program created now with main program number
            {
                tempDocument = AddMainProgram(ladder);
            }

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
                    // The cross-reference file sits next to the document file, with ".XRF" in
                    // place of its extension. For example, "Line1.pjw" gives "Line1.XRF".
                    tagFileSerializer.SerializeCRWLst(xRefFolderFileName, ExportCRWData());
                    var scrossRefFileName = Path.GetFileNameWithoutExtension(tempDocument.FilePath);
                    // Both temp names are built by plain string concatenation, so
                    // TemporaryFolderPath and strTemp must already end in separators. One name
                    // includes strTemp and the other does not.
                    crossRefFileName = Path.ChangeExtension(tempDocument.TemporaryFolderPath + strTemp + scrossRefFileName, ".XRF");

                    var crossRefTempFileName = Path.ChangeExtension(tempDocument.TemporaryFolderPath + scrossRefFileName, ".XRF");
                    if (File.Exists(crossRefFileName))
                    {
                        File.Delete(crossRefFileName);
                    }
                    if (File.Exists(crossRefTempFileName))
                    {
                        File.Delete(crossRefTempFileName);
                    }

                    // Stale copies are deleted first, then the fresh file is copied into the temp
                    // folder, before TCEManager is refreshed with the exported data.
                    File.Copy(xRefFolderFileName, crossRefTempFileName, true);
                    TCEManager.Instance.RefreshCRWData(tempData);
                }

                // Custom HTML files are deleted only when the PLC does not support them. The
                // system HTML data and web page editor files are deleted before every save.
                if (!IsPLCSupportsCustomHTML())
                    DeleteAllCustomHTMLFiles(null);
                WindLDR.DataClasses.CustomHtmlData.DeleteSystemHtmlData();
                WindLDR.DataClasses.CustomHtmlData.DeleteWebPageEditorSystemFiles();
                // The project is written under the file name from data.Value, into that path's
                // parent folder, from the document's temp folder.
                serialization.SaveProject(Path.GetFileName(fileName), Directory.GetParent(fileName).FullName, tempDocument.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, false);


                if (!isAutoBackup)
                {
                    // Only the WCF_WINDLDR invoker gets the copy at the strTemp location. The
                    // other invokers get the file history entry below instead.
                    if (mainForm.Invoker == TALVINIAApplications.WCF_WINDLDR)
                        File.Copy(xRefFolderFileName, crossRefFileName, true);
                    mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                }

                mainForm.ProjectWindow.SetFileName(Path.GetFileName(tempDocument.FileName));

                mainForm.EnableSaveButton(false);
                if (mainForm.Invoker != TALVINIAApplications.WCF_WINDLDR)
                {
                    mainForm.AddToFileHistory(fileName);
                }
                ClearUndoRedoList();
            }

            // The cross-reference dialog and the WCF communicator's cross-reference data are
            // refreshed after every save, auto-backup included.
            ShowCrossReferenceDialog(string.Empty, false);
            mainForm.WCFIComCommunicator.RefreshCRWData();
        }
    }
}
