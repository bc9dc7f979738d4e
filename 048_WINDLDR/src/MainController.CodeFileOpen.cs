/*
 * Opens a ladder program from a .COD file and closes the current project. OpenLadderCodeFile reads
 * the temporary code file into a new ladder and symbol table through the given serializer. It
 * checks the project password when needed, converts mnemonics to rungs, and registers the symbol
 * table and main screen with the form. It then sets file paths, brings in uploaded custom HTML for
 * some PLC families and refreshes the editor, subroutine and macro pages. The code shares state
 * through the isUploadedCodeFile and isProgramUploaded flags, GlobalFunctions settings and the
 * form's managers; CloseCurrentProject disposes rung data and removes the views, symbol table and
 * message list for one diagram ID.
 */
using WindOINV4.TagManager;
using CommonClasses;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security;
using TCE;
using ICom;
using TCE.ICore;
using TCE.ICore.Interfaces;

using WindLDR;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using static WindLDR.Globals.ArchiveManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Objects;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.WindLDROptions;

using WindLDR.DataClasses;
using WindLDR.MessageHandler;

using WindLDR.Serialization;
using WindLDR.LadderCompiler;
using WindLDR.TagManager;

using DevComponents.DotNetBar;
using UserControls;
using PropertySheetManager;
using GlobalPropertySheetManager;

using FBDDataClasses;
using FBDValidationSpace = FBDValidation;
using WindLDR.DialogManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs;
using System.ServiceModel.Channels;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Registers a message list under ID -1, makes it the current error list and empties it, so
        /// messages raised after this call start from a clean list under that ID.
        /// </summary>
        protected void InitializeInfoWindowMessageList() {
            int userAreaSelectionListID = -1;
            WindLDR.MessageHandler.MessageHandler.AddMessageList(new MessageList(userAreaSelectionListID));
            WindLDR.MessageHandler.MessageHandler.CurrentErrorListID = userAreaSelectionListID;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
        }



        protected virtual bool CheckIfPLCSupportedForUploadProject(string codeFileName) {
            // To check whether the PLC in .COD is supported by WindLDR or not 
            // using the code passed from register number.
            bool returnResult = false;

            try {
                // The INI section read depends on which application launched the program, while
                // the key is always the current PLC. The same PLC can therefore be supported under
                // one launcher and rejected under another.
                if ((int)GlobalFunctions.ApplicationInvoker == (int)TALVINIAApplications.eWINDCONFIGURATOR)
                    returnResult = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV3", GlobalFunctions.CurrentPLC, true);
                else if ((int)GlobalFunctions.ApplicationInvoker == (int)TALVINIAApplications.eFT2J_WNiE)
                    returnResult = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT2J", GlobalFunctions.CurrentPLC, true);
                else if ((int)GlobalFunctions.ApplicationInvoker == (int)TALVINIAApplications.eFT1J_WNiE)
                    returnResult = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT1J", GlobalFunctions.CurrentPLC, true);
                else
                    returnResult = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", GlobalFunctions.CurrentPLC, true);

                // On rejection the user sees one of two texts: an upload failure when the code
                // came from a connected PLC (isUploadedCodeFile), or a plain "not supported" for a
                // selected PLC.
                if (returnResult == false) {
                    // To handle the cases where the firmware in the PLC is not supported i.e. The PLC type is valid for WindLDR
                    // but the firmware version is not.
                    string Title = "WindLDR";
                    string SubMessage = string.Empty;
                    if (isUploadedCodeFile)
                        SubMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_CONNECTED_PLC_NOT_SUPPORTED_0", "Program Upload Failed, Connected PLC is not supported.");
                    else
                        SubMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_SELECTED_PLC_NOT_SUPPORTED_0", "Selected PLC is not supported.");

                    MessageBox.Show(SubMessage, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return returnResult;
            } catch {
                // Any exception while reading the INI file is treated as a missing or damaged
                // application info file: its name is shown and the application is asked to exit.
                string Title = "WindLDR";
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support."), GlobalFunctions.CurrentWindLDRAppliInfoFileName), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            // Reached only through the catch. Application.Exit returns to its caller, so the
            // caller still receives false and must not go on opening the file.
            return false;
        }

        /// <summary>
        /// Opens a FBD .COD file. The base implementation does nothing and returns true.
        /// </summary>
        /// <param name="codeFileName">FullFilename of .COD to be opened</param>
        /// <param name="isFromDownloader">If the file was loaded from the deprecated downloader application.</param>
        /// <param name="workingFolder">Full display path of working directory.</param>
        /// <param name="temporaryCodeFile">Full path of .COD file created in working directory.</param>
        /// <param name="serializer">Current I/O API to be used in file stream access.</param>        
        /// <returns></returns>
        public virtual bool OpenFBDCodeFile(string codeFileName, bool isFromDownloader, string workingFolder, string temporaryCodeFile, ISerializer serializer) {
            return true;
        }

        /// <summary>
        /// Returns false as soon as reading, the password check or the two-phase HSC check fails. A
        /// failed custom HTML move also ends in false, but the later folder, script and module
        /// steps still run first. Note that the ladder is read from temporaryCodeFile; codeFileName
        /// is used only for the saved .pjw path and the file history.
        /// </summary>
        protected virtual bool OpenLadderCodeFile(string codeFileName, bool isFromDownloader, string workingFolder, string temporaryCodeFile, ISerializer serializer) {
            string editorCompilationAPI = string.Empty;
            bool result = false;
            // The new table is filled by ReadCodeFile. It gets the document's DiagramID only after
            // conversion succeeds, just before it is registered with the tag manager.
            WindLDR.CommonInterfaces.TagManager.ISymbolTable compiledSymbolTable = CreateSymbolTable(0);

            ILadder tempLadder = new Ladder();
            result = serializer.ReadCodeFile(temporaryCodeFile, compiledSymbolTable, 1, tempLadder,
                                                                isUploadedCodeFile, true);
            // The program type is set to ladder before any check, so it stays set even when
            // reading fails.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;

            LDRDocument tempDocument = mainForm.GetActiveDocument();
            if (result) {
                // Uploaded code is always password checked. Opened files are checked only when
                // CheckProtectionMode returns 0. Setting the abort result tells the file history
                // dialog that the open was refused.
                if (isUploadedCodeFile || tempLadder.GetPlc().CheckProtectionMode(tempLadder) == 0) {
                    //whether program user has a right to access or not is important. That is scanned here in next line. 
                    result = VerifyProjectPassword(ArchiveManager.LoadProjectPassword());
                    if (!result) {
                        mainForm.FileHistoryDlgResult = System.Windows.Forms.DialogResult.Abort;
                    }
                }
            }

            if (result) {
                // Validate PLC type if 2-phase HSC is used or not
                if (tempLadder.GetPlc().GetPLCType().Equals(EnumPLCTypes.FC6A_K2MRD)) {
                    if (!GlobalObjects.TwoPhaseHSCx6Mode && tempLadder.GetPlc().GetFunctionAreaSettings().IsEnabledTwoPhaseHSCx6Mode()) {
                        MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_HIDDEN_FUNCTION_NOT_SUPPORTED_0"), xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (GlobalObjects.TwoPhaseHSCx6Mode && !tempLadder.GetPlc().GetFunctionAreaSettings().IsEnabledTwoPhaseHSCx6Mode()) {
                        (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book).InitializeSpecialInput();
                    }
                }
                ILadderCompiler ladderCompiler = new WindLDR.LadderCompiler.LadderCompiler();
                // The rungs are rebuilt from the stored mnemonics and the program is handed to
                // OnNewProgram. The mnemonics are then regenerated from those rungs, and the
                // protected rungs and rung pixel positions are recalculated. The active document
                // is fetched again only after OnNewProgram.
                if (ladderCompiler.ConvertMnemonicToLadder(tempLadder, compiledSymbolTable)) {
                    Instance.OnNewProgram(false, tempLadder, string.Empty);
                    ladderCompiler.ConvertLadderToMnemonics(tempLadder, compiledSymbolTable, false);
                    tempLadder.CalculatePartProtectRung();
                    tempLadder.RecalculateRungStartPixels();
                    result = true;

                    // Falls back to the document with ID -1 when the active document is not a
                    // ladder page.
                    tempDocument = mainForm.GetActiveDocument() is LadderEditorPage ? (LadderEditorPage)mainForm.GetActiveDocument() : (LadderEditorPage)mainForm.FindDocument(-1);

                    compiledSymbolTable.SymbolTableID = tempDocument.DiagramID;
                    tempDocument.TemporaryFolderPath = workingFolder;

                    // The old table for this diagram ID is deleted before the new one is added, so
                    // the tag manager holds one table per ID. The text box and grid controls are
                    // then bound to the table with ID -1.
                    mainForm.TagManager.DeleteSymbolTable(tempDocument.DiagramID);
                    mainForm.TagManager.AddSymbolTable(compiledSymbolTable);
                    TagGridTextBoxXEditControl.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                    TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1));
                    TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);

                    // The modified flag is cleared here, right after the main screen is
                    // registered, and set again further down once the UI has been refreshed.
                    mainForm.ScreenManager.AddMainScreen(tempDocument.DiagramID, mainForm.GetActiveDocument().CreateGraphics(), tempDocument.ClientRectangle, tempLadder);
                    mainForm.ScreenManager.SetModifiedFlag(tempDocument.DiagramID, false);
                }
                lastOpenedFileExtension = ".cod";
                // Uploaded code is always marked as a new file; otherwise the flag read from the
                // file is kept.
                tempLadder.IsFileNew = isUploadedCodeFile ? isUploadedCodeFile : tempLadder.IsFileNew;
            }

            if (!result) {
                return false;
            }
            if (tempDocument != null && result) {

                // Only the extension of the ladder's file name changes; for example,
                // "C:\Tmp\prog.cod" becomes "C:\Tmp\prog.pjw".
                editorCompilationAPI = Path.ChangeExtension(tempLadder.FileName, ".pjw");

                // The document gets a bare file name with no folder. The upload flag is cleared so
                // that the next open takes the path branch below.
                if (isProgramUploaded) {
                    tempDocument.FilePath = Path.GetFileName(editorCompilationAPI);
                    tempLadder.SavedFilePath = tempDocument.FilePath;
                    isProgramUploaded = false;
                    EnumPLCTypes currPLCType = tempLadder.GetPlc().GetPLCType();
                    // Custom HTML handling applies only to FC5A_D2S and to the FC6A brick
                    // standard, brick CAN and book standard families.
                    if (currPLCType.Equals(EnumPLCTypes.FC5A_D2S) || GlobalFunctions.IsFC6ABrickStandard(currPLCType) || GlobalFunctions.IsFC6ABrickCAN(currPLCType) || GlobalFunctions.IsFC6ABookStandard(currPLCType)) {
                        string tempFolderRoot = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath);
                        string CustomHtmlFolder = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath);
                        if (currPLCType.Equals(EnumPLCTypes.FC5A_D2S)) {
                            // For FC5A_D2S, the MPFS2 binary is extracted from the temporary
                            // folder into the custom HTML folder, and the redirect location is
                            // read from its index file.
                            ExtractMPFS2BinFile(tempFolderRoot, CustomHtmlFolder);
                            (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC5A_Book).RedirectLocation = CustomHtmlData.ReadIndexFileForRedirectLocation(CustomHtmlFolder);
                        } else {
                            // Copy the uploaded CustomHTML in CPU folder to locally in WindLDR temporary folder.
                            if (GlobalFunctions.IsFC6ABrickStandard(currPLCType) || GlobalFunctions.IsFC6ABrickCAN(currPLCType) || GlobalFunctions.IsFC6ABookStandard(currPLCType)) {
                                // IsHtmlUploaded is cleared first, so it stays false when no
                                // CustomHTML folder was uploaded or when the move fails. Any
                                // existing local folder is deleted because Directory.Move fails if
                                // the target exists. Exceptions are swallowed but set result to
                                // false, which skips the config read and the UI refresh below.
                                try {
                                    (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A).IsHtmlUploaded = false;
                                    if (Directory.Exists(tempFolderRoot + "CustomHTML")) {
                                        if (Directory.Exists(CustomHtmlFolder)) {
                                            Directory.Delete(CustomHtmlFolder, true);
                                        }
                                        Directory.Move(tempFolderRoot + "CustomHTML", CustomHtmlFolder);
                                        // For book models whose web pages do not target the
                                        // project file, the redirect is stored as the CPU
                                        // location. A path starting with "/sd/" marks the target
                                        // as not the CPU; for example, "/sd/index.htm" gives
                                        // IsRedirectTargetCPU = false.
                                        if (tempLadder.GetPlc().GetFunctionAreaSettings() is FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.eProjectFile) {
                                            (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book).RedirectLocationCPU = CustomHtmlData.ReadIndexFileForRedirectLocation(CustomHtmlFolder);
                                            if (CustomHtmlData.ReadIndexFileForRedirectLocation(CustomHtmlFolder).StartsWith("/sd/")) {
                                                (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book).IsRedirectTargetCPU = false;
                                            } else {
                                                (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book).IsRedirectTargetCPU = true;
                                            }
                                        } else {
                                            (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A).RedirectLocation = CustomHtmlData.ReadIndexFileForRedirectLocation(CustomHtmlFolder);
                                        }
                                        (tempLadder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A).IsHtmlUploaded = true;
                                    }
                                } catch { result = false; } // If any exception, do not show to the end user.
                            }
                        }

                        // this sub-flow will read the talvinia.conf file, if it has not been retrieved from CPU, existing in CustomHTML folder, or not.
                        if (result) {
                            // The config file is read from the "system" subfolder of the custom
                            // HTML folder into the function area settings.
                            CustomHtmlData.ReadTalviniaConfigFile(
                                GlobalFunctions.AppendDirectorySeparator(CustomHtmlFolder) + "system", (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Book)tempLadder.GetPlc().GetFunctionAreaSettings());
                        }
                    }
                } else {
                    // The .pjw path is made absolute; a relative "prog.cod" becomes "<current
                    // directory>\prog.pjw".
                    tempDocument.FilePath = Path.GetFullPath(Path.ChangeExtension(codeFileName, ".pjw"));
                    tempLadder.SavedFilePath = tempDocument.FilePath;

                    // A file opened normally is an existing project. A file from the downloader is
                    // flagged as new on the document, the page and the ladder.
                    if (!isFromDownloader) {
                        tempDocument.IsNewProject = false;//no new project
                        tempLadder.IsFileNew = false;
                    } else {
                        tempDocument.IsNewProject = true;//new project
                        (tempDocument as LadderEditorPage).IsDownloaderFileOpened(true);
                        tempLadder.IsFileNew = true;
                    }
                }

                tempDocument.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                // The folder and file name are joined without a separator, so TemporaryFolderPath
                // must end with one; for example, "C:\Work\" + "prog.pjw" gives
                // "C:\Work\prog.pjw".
                tempLadder.FileName = tempDocument.TemporaryFolderPath + Path.GetFileName(editorCompilationAPI);

                // Custom monitor menu items are rebuilt only when the loaded program defines at
                // least one.
                if (tempLadder.CustomMonitorList.Count != 0)
                    RebuildAllCustomMonitorMenuItems();
            }

            // Every newly loaded code updates the tag cross reference accordingly.
            UpdateCrossReferenceDialog();

            if (result) {
                if (mainForm.Invoker != TALVINIAApplications.eDL06 && !isUploadedCodeFile & !isFromDownloader) {
                    // Do not add to file history if:
                    // 1. The invoker is downloader
                    // 2. File was loaded from Upload (TCE) - When user upload program from PLC, previously opened file should not change.
                    // 3. File was from an Installation Software - (tempering given to save space temporarily)
                    mainForm.AddToFileHistory(codeFileName);
                }
                EnumPLCTypes currPLCType = tempLadder.GetPlc().GetPLCType();

                // The word order comes from the PLC's function area settings only when the PLC
                // supports 32-bit data storage settings; otherwise upper-word order is forced.
                if (PLCTypeDependentFunctionality.Instance.Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()) {
                    GlobalFunctions.IsEndianUpperWord = tempLadder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                } else {
                    GlobalFunctions.IsEndianUpperWord = true;
                }

                // Stores in a global whether the loaded PLC has D10000 data registers enabled, for
                // other code to read.
                GlobalFunctions.IsEnableExtraDataRegister = tempLadder.GetPlc().IsD10000Enabled();

                SetModifiedFlag(tempDocument.DiagramID, true);

                mainForm.EnableOnlineEditButton();
                mainForm.ProjectWindow.SetFileName(tempDocument.FilePath);
                mainForm.ProjectWindow.UpdateCustomHTMLNode();
                if (GlobalFunctions.IsFC6ABrickStandard(currPLCType) || GlobalFunctions.IsFC6ABrickCAN(currPLCType) || GlobalFunctions.IsFC6ABookStandard(currPLCType)) {
                    mainForm.ProjectWindow.UpdateWebPageEditor();
                }
                mainForm.MainContextMenuBar.Enabled = true;
                mainForm.MonitoringContextMenuBar.Enabled = true;


                // Split/join rung, column and disabled-rung states are updated only outside the
                // monitoring modes.
                if (mainForm.EditorMode != EnumEditorMode.EditMonitoring && mainForm.EditorMode != EnumEditorMode.Monitor) {
                    bool bSplit = tempLadder.IsValidSplitPosition();
                    bool bJoin = tempLadder.IsValidJoinPosition();
                    mainForm.SetSplitJoinRungState(bSplit, bJoin);
                    mainForm.SetNoOfColumnControlState(WindLDROptionsData.LadderPreferences.IsRPRFixed);
                    mainForm.UpdateDisableRungState();
                } //end of if( mainForm.EditorMode != EnumEditorMode.EditMonitoring &&

                // Refresh reference tags window to clear the current reference tags and all associated properties.
                InitializeTagCommentEditor(tempLadder, AutoCommentImport.PreCompiled);
                mainForm.ToolBarService.SetRungInfo();
                RefreshWCFOperandCombo();

                // Reset both uart protocol and connection information to the current plc selected from the UI.
                ResetConnectionAndProtocol();

                // The file state is set to OpeningFile before each subroutine page is shown. The
                // main program page is shown last so that it ends up in front.
                if (tempLadder.SubroutineCount > 0) {
                    foreach (ISubroutine subroutine in tempLadder.Subroutines) {
                        Instance.CurrentFileState = ProjectState.OpeningFile;
                        Instance.ShowSubroutinePage(subroutine.Number, true);
                    }
                    ShowMainProgramPage();
                }

                if (tempLadder.UserDefineMacroCount > 0) {
                    foreach (IUserDefineMacro udm in tempLadder.UserDefineMacros) {
                        Instance.CurrentFileState = ProjectState.OpeningFile;
                        Instance.ShowUserDefineMacroPage(udm.Number, true, true);
                    }
                }
                mainForm.ProjectWindow.UpdateAllProgramNodes();
                mainForm.ProjectWindow.UpdateEmailEditorNode();
                mainForm.InfoWindow.ShowErrorMessages(false);
            }


            // These steps run whenever the early return was not taken, including after a failed
            // custom HTML move.
            if (Instance.IsPLCSupportsCustomHTML()) {
                Instance.CreateCustomHTMLRootFolder(tempLadder);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsScript()) {
                // The script service is created once and prepared with the ScriptFunctionList
                // value from the "Display" section; later opens reuse it.
                if (mainForm.ScriptService == null) {
                    INIFile configurationFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    ((ScriptService)mainForm.ScriptService).PrepareScriptManager(configurationFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(tempLadder);
            }

            // After the expansion module page is opened, the main program page is shown again so
            // that it stays in front.
            if (PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.Editable) {
                Instance.ShowFC6AExpansionModulePage();
                ShowMainProgramPage();
            }

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                mainForm.ProjectWindow.UpdateRecipeNodes();

            CheckAndCopyEDSFile(tempLadder);

            return result;
        }


        /// <summary>
        /// Maps the protection mode to permission. Mode 0 and any unlisted value allow access; mode
        /// 1 asks for protection removal through a dialog; mode 2 always refuses. An error box
        /// appears only when a message was set, that is, on a cancelled dialog or a prohibited
        /// upload.
        /// </summary>
        protected bool IsUnlockProtection(CommonInterfaces.IProgramEditor programEditor) {
            bool result = false;
            int cond = (int)programEditor.GetPlc().CheckProtectionMode(programEditor);
            string errorMessage = string.Empty;
            switch (cond) {
                case 0:
                default:
                    result = true;
                    break;
                case 1:
                    // If the user cancels or fails the dialog, the file history dialog result is
                    // set to abort, as in the password check during opening.
                    result = ((WindLDR.CommonInterfaces.DialogManager.IDialogManager)new dialogManager()).ShowProtectErrorDialog(mainForm, null, null, programEditor.GetPlc(), ProtectionRemovalMode.Open);
                    if (result == false) {
                        mainForm.FileHistoryDlgResult = System.Windows.Forms.DialogResult.Abort;//abort
                        errorMessage = xmlResourceManager.GetMLString("IDS_OPEN_ERROR_PROTECTED");
                    }
                    break;
                case 2:
                    result = false;
                    errorMessage = xmlResourceManager.GetMLString("PROGRAM_UPLOAD_PROHIBITED");
                    break;
            }//end of switch
            if (errorMessage != string.Empty) {
                MessageBox.Show(errorMessage, xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Disposes every rung element and then every rung of the main program. FBD programs and a
        /// missing main program are skipped. Each element and rung is cast to its concrete type
        /// before Dispose.
        /// </summary>
        private void ReleaseRungData() {
            if (GlobalFunctions.IsFBDProgram()) {
                return;
            }
            ILadder main = mainForm.ScreenManager.GetMainProgram();
            if (main != null)
            {
                for (int rungIndex = 0; rungIndex < main.GetRungCount(); rungIndex++)
                {
                    IRung rung = main.GetRung(rungIndex);
                    for (int rungElementIndex = 0; rungElementIndex < rung.GetRungElementCount(); rungElementIndex++) {
                        (rung.GetRungElement(rungElementIndex) as RungElement).Dispose();
                    }
                    (rung as Rung).Dispose();
                }
            }
        }

        /// <summary>
        /// Rung data is released first because the main program is looked up through the screen
        /// manager, and DeleteAllViews runs afterwards. Both the ladder and FBD views are removed
        /// whatever the program type.
        /// </summary>
        public void CloseCurrentProject(int a_iLadderDiagramID, CloseReason closeReason) {
            ReleaseRungData();
            WindOINV3.WNVManager.Default.UnregisterFileWatcher();
            if (!mainForm.IsMainFormHideForFT1ATouch)
                mainForm.SaveLayout();
            mainForm.ScreenManager.DeleteAllViews();
            mainForm.FBDScreenManager.DeleteAllViews();
            mainForm.TagManager.DeleteSymbolTable(a_iLadderDiagramID);

            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);

            // overwriting the tile bar
            mainForm.Text = applicationName;

            // The panes, menus and PLC status bar are reset only when at most one child window
            // remains and the user did not close it directly.
            if (mainForm.MdiChildren.Length <= 1 && closeReason != CloseReason.UserClosing) {
                // remove custom html nodes from the project window
                mainForm.ProjectWindow.ClearCustomHTMLTree();
                mainForm.ShowHideDockContainer(Toolbars.InfoWindow, false);
                mainForm.ShowHideDockContainer(Toolbars.ProjectWindow, false);
                mainForm.ShowHideDockContainer(Toolbars.TagCommentEditor, false);
                mainForm.ShowHideDockContainer(Toolbars.Toolbox, false);
                mainForm.ShowHideDockContainer(Toolbars.PropertySheet, false);
                mainForm.ShowHideDockContainer(Toolbars.CrossReference, false);
                mainForm.EnableMenus(false);
                mainForm.ShowHideDockContainer(Toolbars.UserDefinedMacroSheet, false);
                // A failure to remove the program file from TCE is only written to the console;
                // TCE is still closed afterwards.
                if (mainForm.CurrentProgramFile != null) {
                    // OE- Clear project in Open Explorer
                    try {
                        TCEManager.Instance.RemoveProgramFile(mainForm.CurrentProgramFile);
                    } catch (Exception ex) {
                        Console.WriteLine("TCE Exception: " + ex.Message);
                    }
                    TCEManager.Instance.Close();
                }

                // Make normal tce displayed instead of hide. (Hide on clicking on help button - IDS_CHANGE_TO_NORMAL_WHEN_CLOSE_NORMAL_WINDOW)
                ToolBarService.Instance.SetCheckedForButtonItemPLCType(GlobalFunctions.CurrentPLC, false);

                // reset to default PLC
                mainForm.MainStatusBar.Items["btnStbrPLCSelection"].Text = GlobalFunctions.CurrentPLC.ToString();
                // The form's PLC goes back to the global PLC type, and the status bar button shows
                // the current PLC name.
                mainForm.CurrentPLC = GlobalFunctions.PLCType;

                mainForm.SetMainStatusBarItemEnableDisable("btnStbrPLCSelection", false);
                mainForm.SetMainContextMenuBarEnableDisable(false);
                mainForm.SetMonitoringContextMenuBarEnableDisable(false);
                mainForm.SetStatusBarContextMenu(false);
                GlobalFunctions.RefreshLadderScreen = null;
                mainForm.SetHelpButtonsState(false);
            }
            // Undo and redo history belongs to one diagram ID, so it is dropped along with that
            // diagram, and the toolbar buttons are refreshed to match.
            mainForm.ScreenManager.RemoveUndoAndRedoStack(a_iLadderDiagramID);
            mainForm.EnableDisableUndoRedoToolstripButtons();

            SetApplicationTitleText(string.Empty);
            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);
            // The global ID counter is reset so that the next project starts numbering from
            // scratch.
            GlobalIDGenerator.Reset();
        }
    }//END MainController
}//END namespace WINDLDR
