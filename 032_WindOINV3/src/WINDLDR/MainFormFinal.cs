/*
 * Closes and opens projects for a main form that hosts a program editor (ladder or function block
 * diagram) and, when IsWNV4 is set, a screen project. CloseProject takes one of two paths. If a
 * program editor exists, it leaves any running simulator or monitor mode, tears down documents and
 * the current project, and deletes the editor's folders. If there is no editor but an IsWNV4
 * project that is not new is open, it may ask whether to save, then saves, discards or cancels
 * before tearing down and deleting the temporary folder. Unless it returns early, both paths end
 * by resetting shared state on the MainController, WNVManager and TCEManager singletons.
 * Drag-and-drop and OpenProject route a file by its extension, and opening a .pn4 project first
 * calls CloseProject and goes on only if that returns true.
 */
using DevComponents.DotNetBar;
using FBD;
using FBDScreenManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;


namespace WINDLDR
{
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    using System.ServiceModel;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
       
        /// <summary>
        /// Returns false when the close is cancelled or blocked: the user chose Cancel, saving
        /// failed, a modified project hit a device or modem fault, or the FBD simulator was still
        /// running after the exit command. The early returns skip the shared resets at the end of
        /// the method. needToCloseAllDocks and isFromNV2orNV3 are used only on the no-editor path,
        /// where they are passed on to CloseCurrentProject.
        /// </summary>
        public bool CloseProject(CloseReason projectCloseReson, bool needToCloseAllDocks = true, 
            bool isFromNV2orNV3 = false)
        {
            // Runs first and unconditionally, before either path and before any early return.
            WindOINV3.WNVManager.Default.SetWindLDRWCFLogOff();
            WindLDR.Globals.Functions.GlobalFunctions.IsKeepWinfontLeft = false;
            bool result = true;
            CommonInterfaces.IProgramEditor programEditor = null;
            // Read before anything is closed; on the no-editor path it decides both whether the
            // save prompt can appear and whether CloseCurrentProject is called.
            bool isOpenFileFromExeOrAppMenu = MainController.Instance.IsOpenFileFromExeOrAppMenu();
            bool checkResult = false;
            // Defaults to Yes, so when no prompt is shown (for example when Invoker is WindO) the
            // save path still runs without asking, unless the command-line or communication-error
            // check later sets it to None.
            DialogResult ret = DialogResult.Yes;

            // The main editor comes from the FBD screen manager for function block diagrams and
            // from the ladder screen manager otherwise; a null result sends control to the else
            // path.
            if (this.ActiveProgramEditor == FT1AProgramType.FunctionBlockDiagram)
            {
                programEditor = this.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                programEditor = this.ScreenManager.GetMainProgram();
            }

            // Holds a folder path ending in a backslash; it later sets which folder is deleted
            // and, in the discard path, where .XRF files are written.
            string savedFile = string.Empty;
            if (programEditor != null)
            {
                XMLResourceManager resManager = XMLResourceManager.Default;
                try
                {
                    // The trailing backslash makes savedFile a folder path. Example: editor file
                    // C:\T\P\main.ldr gives savedFile "C:\T\P\".
                    savedFile = Path.GetDirectoryName(programEditor.FileName) + "\\";
                    //exit mode
                    if (EditorMode != EnumEditorMode.InvalidMode)
                    {
                        // Each running mode is left by sending its own numeric command to
                        // ExcuteFileMenuCommand; InvalidMode means no such mode is active and
                        // nothing is sent.
                        switch (EditorMode)
                        {
                            case EnumEditorMode.SimulatorMode:
                                MainController.Instance.ExcuteFileMenuCommand(5000);
                                break;

                            case EnumEditorMode.Monitor:
                                MainController.Instance.ExcuteFileMenuCommand(5011);
                                break;

                            case EnumEditorMode.FBDSimulator:
                                MainController.Instance.ExcuteFileMenuCommand(5012);
                                // EditorMode is read again after the exit command. If the FBD
                                // simulator is still active, the form is refocused and the method
                                // will return false, but the teardown below still runs.
                                if (EditorMode == EnumEditorMode.FBDSimulator)
                                {
                                    this.Focus();
                                    result = false;
                                }
                                break;
                        }
                    }

                    // The compare-projects tree is cleared here only when neither the controller
                    // nor, in IsWNV4 mode, the screen manager reports unsaved changes.
                    if (!MainController.Instance.IsProjectModified())
                    {
                        if (!WindOINV3.WNVManager.Default.IsWNV4 || !WindOINV3.WNVManager.Default.IsProjectModified())
                        {
                            this.wnvCompareProjects.ClearNode();
                        }
                    }

                    // Only IOException is caught here, so a file error stops the rest of this
                    // teardown but still lets the INI write, the cross-reference close and the
                    // modem close run. Any other exception reaches the outer catch.
                    try
                    {
                        // formClosingReason carries the caller's reason only while documents and
                        // the project are being closed, and is reset to None afterwards.
                        this.formClosingReason = projectCloseReson;
                            CloseAllDocuments();

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVScreenEntityManager.Default.CloseAllScreensTab();
                            }
                            //-1 to close all programs
                            MainController.Instance.CloseCurrentProject(-1, CloseReason.None, true, false);
                            // The active-user and text-group lists are cleared in both the status
                            // bar and the ribbon, together with the quick access toolbar combos,
                            // so no names from the closed project remain.
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVManager.Default.CloseProject(CloseReason.UserClosing, false);
                            }

                            this.formClosingReason = CloseReason.None;
                            string tempFolder = WindLDR.Serialization.LadderSerialiser.TempFolderPath;
                            string AppPath = Path.GetDirectoryName(programEditor.FileName);

                            // Deletes the editor's folder recursively. The empty-path check covers
                            // a file name with no folder part, and the Exists check avoids an
                            // exception for a folder that is already gone.
                            if (!string.IsNullOrEmpty(AppPath) && Directory.Exists(AppPath))
                            {
                                Directory.Delete(AppPath, true);

                            }
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                // DirectoryInfo.Parent of a path with a trailing backslash is the
                                // folder one level up. Continuing the example, C:\T\P is removed
                                // above and C:\T is removed here.
                                DirectoryInfo di = new DirectoryInfo(savedFile);
                                if (Directory.Exists(di.Parent.FullName))
                                {
                                    Directory.Delete(di.Parent.FullName, true);
                                }
                            }
                            MainController.Instance.DeleteBackupProject(true);
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                EnableDisableHomeTabControlOnProjectClose();
                            }
                    }
                    catch (IOException exception)
                     {
                         Console.WriteLine("File handling exception :" + exception.Message);
                    }

               
                     // Ribbon and quick access toolbar settings are saved to the INI only when the
                     // form was invoked as WindO.
                     if (Invoker == TALVINIAApplications.WindO)
                    {
                        WriteApplicationParametersToINIFile();
                    }

                    // When the application is exiting the owned forms close anyway. Otherwise the
                    // first cross-reference dialog found is flagged IsClosed before Close, and the
                    // loop stops there.
                    if (projectCloseReson != CloseReason.ApplicationExitCall)
                    {
                        foreach (Form child in this.OwnedForms)
                        {
                            if (child is WindLDR.DialogManager.CrossReferenceDialog)
                            {
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).IsClosed = true;
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).Close();
                                break;
                            }
                        }
                    }
                    // The modem connection is closed last on this path and is skipped only if an
                    // exception escapes to the outer catch.
                    MainController.Instance.CloseModemConnection();

                }
                catch (Exception exc)
                {
                    // Any exception other than the inner IOException ends this path with a message
                    // box; the shared resets after the if/else still run.
                    MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // Runs only for an IsWNV4 project that is not new. After a completed close,
                // IsNewProject is set to true below, so calling this method a second time does
                // nothing here and only the shared resets run.
                if (!WindOINV3.WNVManager.Default.IsNewProject && WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // The folder that holds the temporary folder path, ending in a backslash,
                    // becomes savedFile; the teardown below deletes it recursively.
                    string tmpFolderPath = Path.GetDirectoryName(WindOINV3.WNVManager.Default.TemporaryFolderPath) + "\\";
                    savedFile = tmpFolderPath;
                    XMLResourceManager resManager = XMLResourceManager.Default;
                    // The project counts as modified if either the controller or the screen
                    // manager reports changes.
                    bool isProjectModified = MainController.Instance.IsProjectModified() || (wnvManager.IsWNV4
                        && WindOINV3.WNVManager.Default.IsProjectModified());
                    // True only when a current OI type exists, its control function is enabled and
                    // IsWindLDRNeedSave(false) holds. It can trigger the prompt by itself and is
                    // passed on to CloseProject later when the user chooses No.
                    checkResult = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null
                        && WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled()
                        && WindOINV3.WNVManager.Default.IsWindLDRNeedSave(false);
                    if (isProjectModified || checkResult)
                    {
                        string messgAskingSave = resManager.GetMLString("IDS_MESSAGE_106", "{0} is modified. Do you want to save it?");
                        string titleInfo = resManager.GetMLString("WNV_ONLINE_MESSAGE_TITLE", "WindO/I-NV4");

                        // Cleared before the prompt. The cancel paths below set it to the dialog
                        // or save result so that callers can read how the close ended.
                        FileHistoryDlgResult = DialogResult.None;
                        string fileName = string.Empty;
                        if (WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            fileName = Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName);
                        }
                        else
                        {
                            fileName = Path.GetFileName(programEditor.FileName);
                        }
                        if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WindO)
                        {
                            ShowMainForm(FormWindowState.Maximized);
                        }
                        #region Begin
                        // The Yes/No/Cancel prompt appears only when the invoker is not WindO, the
                        // project was opened from the exe or the application menu, and
                        // IsShowSavingConfirmDialog is set. Showing it also clears
                        // IsWindLDRCommunicationError.
                        if (Invoker != TALVINIAApplications.WindO)
                        {
                            if (isOpenFileFromExeOrAppMenu && this.IsShowSavingConfirmDialog)
                            {
                                messgAskingSave = String.Format(messgAskingSave, fileName);
                                ret = MessageBox.Show(messgAskingSave, titleInfo, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                IsWindLDRCommunicationError = false;
                            }
                        }
                        // None matches none of the three branches below, so the project is closed
                        // without saving, without resetting modify flags and without a status
                        // message to NV2.
                        if ((IsBeforeOpenFileFromCommandLineArguments && IsLaunchedFromCommandLineArguments) || IsWindLDRCommunicationError)
                        {
                            ret = DialogResult.None;
                        }
                        // Yes: save first. Only an OK result from SaveFile lets the close go on.
                        if (ret == DialogResult.Yes)
                        {
                            if (isProjectModified)
                            {
                                // With unsaved changes and the device out of service or a modem
                                // fault, saving is not tried. The error is shown and false is
                                // returned before anything is closed.
                                if (WindOINV3.WNVManager.Default.CommunicationErrorType == WindLDRConstants.CommunicationErrorType.DeviceIsOutOfService ||
                                    WindOINV3.WNVManager.Default.CommunicationErrorType == WindLDRConstants.CommunicationErrorType.ModemFault)
                                {
                                    MessageBox.Show(WindOINV3.WNVManager.Default.mainForm, WindOINV3.WNVManager.Default.GetErrorMessageByAction(),
                                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return false;
                                }
                            }
                            // ret is replaced by the save result, so the later CloseProject call
                            // sees OK rather than Yes.
                            ret = MainController.Instance.SaveFile();
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            if (ret == DialogResult.OK)
                            {
                                this.wnvManager.SaveProject();

                                // If saving the help file fails after the project is saved, the
                                // close is aborted: NV2 is told "Cancel" and false is returned
                                // with the project still open.
                                if (!WindOINV4.WNVHelp.WNVHelpFile.SaveSucceed())
                                {
                                    WindOINV3.WNVManager.Default.ShowSaveProjectFaildMessage(true);
                                    //reset the focus to main form.
                                    this.Focus();
                                    FileHistoryDlgResult = ret;
                                    MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                                    return false;
                                }

                                // The delete, compress and extract steps run with the file watcher
                                // unregistered, and it is registered again afterwards. The initial
                                // web page files are removed before CompressProject runs and
                                // extracted again after it.
                                this.wnvManager.UnregisterFileWatcher();
                                WindOINV4.WebPageEditor.NV4WebPageEditor.DeleteInitialFiles(this.wnvManager.GetWebPageFolderPath());
                                MainController.Instance.CompressProject();
                                WindOINV4.WebPageEditor.NV4WebPageEditor.ExtractInitialFiles(this.wnvManager.GetWebPageFolderPath());
                                this.wnvManager.RegisterFileWatcher();
                            }
                            else
                            {
                                //reset the focus to main form.
                                this.Focus();
                                FileHistoryDlgResult = ret;
                                MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                                return false;
                            }
                            WindOINV3.WNVManager.Default.CommunicationCDC.m_byOption = 3;
                        }
                        else if (ret == DialogResult.Cancel)
                        {
                            //reset the focus to main form.
                            this.Focus();
                            // Cancel: nothing is closed. The exception log display is re-enabled,
                            // the result is recorded, NV2 is told "Cancel" and false is returned.
                            ErrorLogHandler.Instance.IsShowExceptionLog = true;
                            FileHistoryDlgResult = ret;
                            //Send message to nv2
                            MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                            return false;
                        }
                        else if (ret == DialogResult.No)
                        {
                            // No: unsaved edits are dropped. The undo/redo history is cleared and
                            // passing a null stack sets the state of both toolbar buttons.
                            WindOINV3.WNVScreenEntityManager.Default.ClearUndoRedoStackList();
                            EnableDisableUndoRedoToolStripButton_WNV(null, btnUndo);
                            EnableDisableUndoRedoToolStripButton_WNV(null, btnRedo);
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();

                            #region add the code to delete the xref if user didn't save program
                            if (Invoker == TALVINIAApplications.WindLDR && programEditor != null)
                            {
                                string labelFileName = Path.GetFileNameWithoutExtension(programEditor.FileName);
                                string tempXrf = Path.ChangeExtension(savedFile + "temp" + labelFileName, ".XRF");
                                string labelFileXrf = Path.ChangeExtension(savedFile + labelFileName, ".XRF");
                                string appFileXrf = Path.ChangeExtension(programEditor.SavedFilePath, ".XRF");

                                if (!File.Exists(tempXrf))
                                {
                                    List<TCE.ICore.Data.DeviceInfo> crwList = MainController.Instance.ExportCRWData();
                                    WindLDR.TagManager.TagFileSerializer crwTable = new WindLDR.TagManager.TagFileSerializer();
                                    crwTable.SerializeCRWLst(appFileXrf, crwList);
                                    
                                    if (File.Exists(tempXrf))
                                    {
                                        File.Delete(tempXrf);
                                    }

                                    if (File.Exists(labelFileXrf))
                                    {
                                        File.Delete(labelFileXrf);
                                    }
                                    File.Copy(appFileXrf, labelFileXrf, true);
                                }
                            }
                            #endregion
                            // Modify flags are reset so the teardown below does not treat the
                            // dropped edits as pending, and NV2 is told "No".
                            WindOINV3.WNVManager.Default.ResetModifyFlags(false);
                            MainController.Instance.SendCloseExitProjectMessageStatusToNV2("No");
                        }
                        #endregion End
                        // Reached after a Yes that saved, a No, or a None result.
                        this.wnvCompareProjects.ClearNode();
                    }
                    // Teardown for the no-editor path. As on the editor path, an IOException skips
                    // the rest of this block but not the INI write or the modem close.
                    try
                    {
                        this.formClosingReason = projectCloseReson;
                            CloseAllDocuments();

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVScreenEntityManager.Default.CloseAllScreensTab();
                            }

                            // CloseCurrentProject runs only when the project came from the exe,
                            // the application menu or the command line, and it receives the
                            // caller's needToCloseAllDocks and isFromNV2orNV3.
                            if (isOpenFileFromExeOrAppMenu || IsLaunchedFromCommandLineArguments)
                            {
                                //-1 to close all programs
                                MainController.Instance.CloseCurrentProject(-1, CloseReason.None, needToCloseAllDocks, isFromNV2orNV3);
                            }
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                // The second argument is true only when the user chose No and
                                // checkResult was set.
                                WindOINV3.WNVManager.Default.CloseProject(CloseReason.UserClosing, ret == DialogResult.No && checkResult);
                            }

                            this.formClosingReason = CloseReason.None;
                            string appName = string.Empty;
                            string tempFolder;
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                tempFolder = this.wnvManager.TemporaryFolderPath;
                            }
                            else
                            {
                                tempFolder = WindLDR.Serialization.LadderSerialiser.TempFolderPath;
                            }

                            string AppPath = string.Empty;

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                if (!string.IsNullOrEmpty(WindOINV3.WNVManager.Default.CurrentProjectSavePath))
                                {
                                    AppPath = Path.GetDirectoryName(WindOINV3.WNVManager.Default.CurrentProjectSavePath);
                                }
                            }
                            else
                            {
                                AppPath = Path.GetDirectoryName(programEditor.FileName);
                            }

                            // savedFile is the folder worked out at the start of this path, so the
                            // recursive delete removes the temporary project data.
                            DirectoryInfo di = new DirectoryInfo(savedFile);

                            // This delete has its own IOException catch, so a locked file does not
                            // skip the backup deletion and UI resets that follow.
                            try
                            {
                                if (Directory.Exists(di.FullName))
                                {
                                    Directory.Delete(di.FullName, true);
                                }
                            }
                            catch (IOException exception)
                            {
                                Console.WriteLine("File handling exception :" + exception.Message);
                            }
                            MainController.Instance.DeleteBackupProject(true);
                            // Marks the screen project as closed, then updates the home tab and
                            // quick access toolbar, turns off security functions and refreshes the
                            // toolbar tooltips.
                            this.wnvManager.IsNV4Closed = true;
                            EnableDisableHomeTabControlOnProjectClose();
                            EnableDisableForQATWhenClosing();
                            WindOINV3.CDC.UserManagerCDC.Instance.UseSecurityFunctions = false;
                            SetToolTipsForQAT(MainRibbon.QuickToolbarItems, ButtonNameListForQAT);
                    }
                    catch (IOException exception)
                    {
                        Console.WriteLine("File handling exception :" + exception.Message);
                    }

                    if (Invoker == TALVINIAApplications.WindO)
                    {
                        WriteApplicationParametersToINIFile();
                    }

                    if (projectCloseReson != CloseReason.ApplicationExitCall)
                    {
                        foreach (Form child in this.OwnedForms)
                        {
                            if (child is WindLDR.DialogManager.CrossReferenceDialog)
                            {
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).IsClosed = true;
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).Close();
                                break;
                            }
                        }
                    }

                    MainController.Instance.CloseModemConnection();

                    // Marks the state as new and writable, which keeps a later CloseProject call
                    // off the save path.
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        WindOINV3.WNVManager.Default.IsNewProject = true;
                        WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                    }
                }
            }
            // Shared resets reached from both paths, and also when neither path applies. Only the
            // early returns skip them.
            WindOINV3.WNVManager.Default.CurrentRecoveryProject = string.Empty;
            MainController.Instance.EnableBackupTimer(false);
            // The latest program-file and operand-type selections are cleared so they do not carry
            // over into the next project.
            if (!string.IsNullOrEmpty(TCE.TCEManager.Instance.LatestProgramFileCombo))
            {
                TCE.TCEManager.Instance.LatestProgramFileCombo = string.Empty;
            }
            if (!string.IsNullOrEmpty(TCE.TCEManager.Instance.LatestOperandTypeCombo))
            {
                TCE.TCEManager.Instance.LatestOperandTypeCombo = string.Empty;
            }
            // -1 means no simulator window is known. Otherwise WM_CLOSE is sent from a background
            // task, because SendMessage blocks until the target window handles the message and
            // would otherwise hold the UI thread.
            if (WindOINV3.WNVManager.Default.SimulatorHwnd != -1)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    return WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(WindOINV3.WNVManager.Default.SimulatorHwnd,
                    0x0010, // WM_CLOSE
                    0, // Always null
                    0);// Always null
                });
            }
            // Script debug entries are cleared last, after the project they describe has been
            // closed.
            WindLDR.ScriptManager.ScriptHandler.Instance.ScriptDebugInfoDictionary.Clear();
            return result;
        }

        /// <summary>
        /// Static and works through the static mainForm field. It disables the option and editing
        /// buttons that need an open screen project and lets the screen manager update its change
        /// buttons with true.
        /// </summary>
        private static void EnableDisableForQATWhenClosing()
        {
            mainForm.nvOption.btnProperties.Enabled = false;
            mainForm.nvOption.btnReshape.Enabled = false;
            mainForm.nvOption.btnCopyToPictureManager.Enabled = false;
            mainForm.nvOption.btnExportToNV.Enabled = false;
            mainForm.nvOption.btnImportToNV4.Enabled = false;
            mainForm.nvOption.btnChangeSecurityGroup.Enabled = false;
            mainForm.nvOption.btnSecurityGrpSetting.Enabled = false;
            mainForm.nvOption.btnChangeProductSeries.Enabled = false;
            mainForm.nvOption.btnChangeCoomunicationDriver.Enabled = false;
            mainForm.nvOption.btnPreview.Enabled = false;
            mainForm.nvOption.btnGridSetting.Enabled = false;
            mainForm.nvOption.btnSnapToGrid.Enabled = false;
            WindOINV3.WNVScreenEntityManager.Default.EnableDisableChangeButtons(true);
            mainForm.nvEditing.BtnAlign.Enabled = false;
        }

        /// <summary>
        /// The file history is saved first, then the QAT layout and the ribbon expanded state are
        /// set in NV4PREFERENCES.INI. SaveProfileAndRefresh must come last to write those values.
        /// </summary>
        private void WriteApplicationParametersToINIFile()
        {
            SaveFileHistory();
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT", "QATLayout", this.ribbonMain.QatLayout);
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT", "RibbonState", this.ribbonMain.Expanded.ToString());
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAllProject();
        }

        /// <summary>
        /// The screen project is saved only when the program save returns OK and IsWNV4 is set, and
        /// isUpload is passed on to it.
        /// </summary>
        public void SaveAllProject(bool isUpload = false)
        {
            if (MainController.Instance.SaveFile() == DialogResult.OK && wnvManager.IsWNV4)
            {
                SaveWNVProject(isUpload);
            }
        }

        /// <summary>
        /// Close raises the form's closing events, so any close handling attached to them runs from
        /// here.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        /// <summary>
        /// Opens a single dropped file. It stops early if the user keeps monitoring after the
        /// confirmation, rejects file drops while any editor mode other than InvalidMode is active,
        /// and rejects more than one file. Exceptions are written to the console rather than shown.
        /// </summary>
        internal void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string mlString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                    .GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
                // A true result means monitoring goes on, so the drop is ignored.
                if (this.IsMonitorContinued(mlString))
                {
                    return;
                }
                XMLResourceManager resManager = XMLResourceManager.Default;
                if (EditorMode != EnumEditorMode.InvalidMode)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        string message = resManager.GetMLString("IDS_FILE_DRAGDROP_PROHIBITED", "Files can be opened only when WindLDR is in edit mode.");
                        string caption = resManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
                    // Several files dropped at once are refused with an error, so only the first
                    // element is ever read below.
                    if (files != null && files.Length > 1)
                    {
                        string msg = resManager.GetMLString("IDS_FILE_DRAG_DROP_ERROR");
                        string title = resManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string filePath = files.GetValue(0).ToString();
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // The extension is lowercased and then looked up as a substring of the
                        // joined filter text. For example, "Plant.NFT" gives ".nft", which occurs
                        // in the filter, so the file is opened.
                        string fileExtension = Path.GetExtension(filePath).ToLowerInvariant();
                        string filter = resManager.GetMLString("FILE_TYPE_WNV3PROJECT", "WindO/I-NV3 Project (*.nft) | *.nft") + "|" +
                            resManager.GetMLString("FILE_TYPE_WNV2PROJECT_ALL", "WindO/I-NV2 Project (*.n2g; *.n3g, *.n1f, *.n2f, *.n3f, *.n4f, *.n2s) | *.n2g;*.n3g;*.n1f;*.n2f;*.n3f;*.n4f;*.n2s") + "|" +
                            resManager.GetMLString("FILE_TYPE_WNV3PROJECT_OLD", "WindO/I-NV3 Project (*.nft) | *.nft");
                        if (filter.Contains(fileExtension))
                        {
                            this.OpenProject(filePath);
                        }
                        else
                        {
                            string strInavalidPrjFile = filePath + "\n" +
                                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                                            .GetMLString("WNV_INVALIDPRJFILE_50");
                            MessageBox.Show(this, strInavalidPrjFile, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.OpenProject(filePath);
                    }
                    // Modify flags are reset after any drop handled in IsWNV4 mode, whatever the
                    // open result was.
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        wnvManager.ResetModifyFlags(false);
                    }
                }
            }
            catch (Exception argExp)
            {
                Console.WriteLine("Error in DragDrop function: " + argExp.Message);
            }
        }

        /// <summary>
        /// Dispatches on the lowercased extension, so ".LDR" and ".ldr" go the same way. The Home
        /// tab is selected and the conversion and validation flags are cleared before any branch
        /// runs.
        /// </summary>
        internal void OpenProject(string fileName)
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
            WindOINV3.WNVManager.Default.mainForm.ribTabWNVHome.Checked = true;
            WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
            GlobalFunctions.IsNeedValidateCheck = false;
            switch (fileExtension)
            {
                // Ladder-program files go straight to the controller without closing the current
                // project here.
                case ".pjw":
                case ".ldr":
                case ".cod":
                case ".zld":
                    MainController.Instance.OpenFile(fileExtension, fileName);
                    break;

                // A .pn4 project needs IsWNV4 mode. The current project is closed first, and a
                // cancelled or failed close leaves isCommit false.
                case ".pn4":
                    if (wnvManager.IsWNV4)
                    {
                        bool isCommit = true;
                        isCommit = this.CloseProject(CloseReason.UserClosing, true, isFromNV2orNV3: false) && wnvManager.IsWNV4;
                        if (isCommit)
                        {
                            // After a successful close the save path is cleared and this process
                            // and project are added to the open-projects list before the duplicate
                            // check.
                            WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;
                            wnvManager.AddCurrentProcessAndProjectInOpenProjList();
                        }
                        if (isCommit)
                        {
                            string workingProcessId;
                            // If another process already has the file open, OK opens it read-only
                            // and Cancel stops the open; otherwise the file is opened writable.
                            if (wnvManager.IsWNV4 && wnvManager.CheckIfProjectIsAlreadyOpen(fileName, out workingProcessId))
                            {
                                string projectName = Path.GetFileNameWithoutExtension(fileName);
                                string warningMessage = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_APPLICATION_MENU_READONLY_ERROR_MESSAGE_50"), projectName, workingProcessId);
                                if (MessageBox.Show(this, warningMessage,
                                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    WindOINV3.WNVManager.Default.IsFileReadOnly = true;
                                }
                                else
                                {
                                    WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                                    isCommit = false;
                                }
                            }
                            else
                            {
                                WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                            }
                        }

                        if (isCommit)
                        {
                            // A successful open marks the project as not converted and passes it
                            // to JudgeOpenProject. Menus are enabled whenever the manager is
                            // loaded with a project that is not new, whatever OpenProjectFile
                            // returned.
                            if (MainController.Instance.OpenProjectFile(fileName, false))
                            {
                                WindOINV3.WNVManager.Default.IsConverted = false;
                                WindOINV3.WNVManager.Default.JudgeOpenProject(fileName, true);
                            }
                            if (wnvManager.IsLoaded && !WindOINV3.WNVManager.Default.IsNewProject)
                            {
                                mainForm.EnableMenus(true, false);
                            }
                        }
                        else
                        {
                            // When the open is called off, the download and upload controls are
                            // set back with true.
                            WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);
                        }
                    }
                    else
                    {
                        MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                // Older-format screen projects also need IsWNV4 mode; when the open fails, the
                // download and upload controls are set back.
                case ".n2g":
                case ".n2f":
                case ".n2s":
                case ".n3g":
                case ".n3f":
                case ".n1f":
                case ".n4f":
                    if (wnvManager.IsWNV4)
                    {
                        if (false == MainController.Instance.OpenNV2ProjectFile(fileName))
                        {
                            WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);
                        }
                    }
                    else
                    {
                        MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // .nft projects are passed to the controller in either mode, without the mode
                // check used above.
                case ".nft":
                    MainController.Instance.OpenNV3ProjectFile(fileName);
                    break;
                default:
                    MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Sets the drag effect. A form that cannot take focus accepts nothing, and file drops are
        /// accepted as Copy only when no editor mode is active.
        /// </summary>
        internal void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (!this.CanFocus)
            {
                e.Effect = DragDropEffects.None;
                return;
            } 
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && EditorMode == EnumEditorMode.InvalidMode)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                if (e.Data.GetDataPresent(typeof(WindOINV3.CDC.DragDropCDC)))
                {
                    
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            // With an active screen, the ribbon buttons are refreshed each time a drag enters the
            // form.
            if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                WindOINV3.WNVScreenEntityManager.Default.EnableDisableOnButtonONRibbone();
            }
        }        

        /// <summary>
        /// The INI sits in an UpdateCheck folder next to the startup folder. Example: StartupPath
        /// C:\App\Bin gives C:\App\UpdateCheck\UpdateCheck.ini. The check is launched and true
        /// returned only when NOTIFY reads "T" (default "F"), and any read error returns false.
        /// </summary>
        private bool LaunchUpgradeCheck()
        {
            string updateCheckIniPath = Directory.GetParent(Application.StartupPath).FullName + @"\UpdateCheck\UpdateCheck.ini";
            if (File.Exists(updateCheckIniPath))
            {
                try
                {
                    if (iniCollection.GetINIFile(updateCheckIniPath).ReadValue("SETTINGS", "NOTIFY", "F") == "T")
                    {
                        WindLDR.Globals.Functions.GlobalFunctions.LaunchUpgradeCheck(false);
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        #region comandline
        /// <summary>
        /// Splitting into at most two parts keeps later colons in the value. "/file:C:\a.ldr" gives
        /// "C:\a.ldr". The argument must contain a colon.
        /// </summary>
        private static string GetArgumentValue(string argument)
        {
            char[] separator = { ':' };
            return argument.Split(separator, 2)[1];
        }
        #endregion

        /// <summary>
        /// Returns the first command-line argument that names an existing .pjw, .ldr or .cod file,
        /// checked in argument order, or an empty string if none does.
        /// </summary>
        private static string GetFilePathFromArguments()
        {
            foreach (string argument in commandLineArguments)
            {
                if (File.Exists(argument))
                {
                    //Get the file extension
                    string fileExtension = Path.GetExtension(argument).ToLowerInvariant();
                    if ((fileExtension == ".pjw") ||
                        (fileExtension == ".ldr") ||
                        (fileExtension == ".cod"))
                    {
                        return argument;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Undo/redo buttons are updated only while a screen is active; with none active the
        /// buttons keep their state.
        /// </summary>
        public void EnableDisableUndoRedoToolstripButtons_WNV(Stack<WindOINV3.Common.ICommand> currentUndoStack, Stack<WindOINV3.Common.ICommand> currentRedoStack)
        {
            if (WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                EnableDisableUndoRedoToolStripButton_WNV(currentUndoStack, this.btnUndo);
                EnableDisableUndoRedoToolStripButton_WNV(currentRedoStack, this.btnRedo);
            }
        }

        /// <summary>
        /// After the tab strip is redrawn, focus goes back to the active document through the
        /// native SetFocus, if a document is open.
        /// </summary>
        public void HideTabStripCloseButton(bool hide)
        {
            this.tabStrip1.CloseButtonVisible = !hide;
            this.tabStrip1.Refresh();
            if (this.GetActiveDocument() != null)
            {
                User32.SetFocus(this.GetActiveDocument().Handle);
            }
        }

        /// <summary>
        /// Closes every MDI child, which raises each child's own closing events; CloseProject sets
        /// formClosingReason before calling this.
        /// </summary>
        public void CloseAllDocuments()
        {
            foreach (System.Windows.Forms.Form childform in this.MdiChildren)
            {
                childform.Close();
            }
        } 
    } 
}
