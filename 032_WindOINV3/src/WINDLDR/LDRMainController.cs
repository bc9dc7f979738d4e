/*
 * Drives the ladder-program side of the main window: creating a new or reopened main program page,
 * opening subroutine pages, saving and save-as, clearing undo history, refreshing the property
 * sheet for the selected rung element, showing help, writing cross-reference data and printing.
 * Most methods take the main ladder from mainForm.ScreenManager.GetMainProgram() and its page from
 * mainForm.FindDocument, and create the page through AddMainProgram when none is open. Several of
 * them branch on WNVManager.Default.IsWNV4 and in that mode work on a freshly constructed Ladder
 * instead of the screen manager's. Save paths hand an ISerializer built from LadderSerialiser the
 * file name, parent folder, the page's temporary folder, the ladder, the symbol table and the
 * custom monitor list. The previousRungElement field is shared by the property-sheet methods, and
 * GlobalFunctions statics such as PLCType, CurrentPLC, IsEndianUpperWord and IsProgramSimulated
 * are read and written as shared state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using WindOINV3;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.TagManager;
using WindLDR.MessageHandler;
using WindLDR.Serialization;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Data;
using WindLDR.Globals.PortList;
using WindLDR.Globals.ControlList;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindLDR.PropertySheetManager;
using WindLDR.ProjectDB;
using WindLDR.Helpers;
using WindLDR.ProjectDB.Data;
using WindLDR.DialogManager;
using WindLDR.WndLDRDataManager.DataClasses;
using WindLDR.CompareProject;
using WindLDR.Data;
using WindLDR.DataClasses.ProjectInformation;
using TCE.ICore.Data;
using WindLDR.WCFNamedPipeHost;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.PLCDataFilesManagement;
using WindLDR.Helpers.DataClasses;
using WindLDR.RepresentationManager;
using WindLDR.ScriptManager;
using WindLDR.SDKWrapper1;
using WindLDR.Serialization.RTConfig;
using WindLDR.Serialization.DataClasses;
using WindLDR.ScriptFunction;
using WindLDR.SDMLib.SDMData;
using static TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Helpers;
using WindLDR.DctSDK;

namespace WINDLDR
{
    using WindLDR;
    using WndLDRDataManager.DataClasses;

    /// <summary>
    /// Subclass of MainController that fills in the ladder-editor behaviour. It relies on the
    /// inherited mainForm, xmlResourceManager, commandHandler and nextDocumentNumber members being
    /// set before any method runs.
    /// </summary>
    class LDRMainController : MainController
    {
        /// <summary>
        /// Entry point for a new program. The isFileNew flags are not read, and mainForm.IsFileNew
        /// is set to true whatever createNewInstance is. The editor must implement ILadder or the
        /// cast throws. oldProgramTemporaryFolderPath is forwarded as onLadderFileNew's
        /// projectFileName, so its folder and name shape the new page's FilePath, and
        /// selectedPLCName is passed as an empty string.
        /// </summary>
        public override void OnNewProgram(Boolean createNewInstance, CommonInterfaces.IProgramEditor diagramEditor, string oldProgramTemporaryFolderPath, params Boolean[] isFileNew)
        {
            ILadder ladder = (ILadder)diagramEditor;
            mainForm.IsFileNew = true;
            onLadderFileNew(createNewInstance, ladder, string.Empty, oldProgramTemporaryFolderPath);
        }

        /// <summary>
        /// Builds the main program page for either a new project (isNewFile true) or an already
        /// loaded ladder (isNewFile false). The order matters: all open documents are closed, the
        /// page is created and named, the PLC type is resolved, the page is shown, then the screen,
        /// ladder, tool windows, undo stacks and PLC-dependent globals are set up. A null ladder is
        /// accepted only when isNewFile is true, because the ladder is then fetched or created
        /// below.
        /// </summary>
        public void onLadderFileNew(bool isNewFile, ILadder ladder, string selectedPLCName, string projectFileName)
        {
            // A reopen with no ladder has nothing to display, so the method stops before any
            // document is closed.
            if (!isNewFile && ladder == null)
            {
                return;
            }

            mainForm.ActiveProgramEditor = Enums.FT1AProgramType.LadderDiagram;
            // Closing every document first leaves the main page about to be created as the only
            // MDI child, which the layout check further down depends on.
            mainForm.CloseAllDocuments();

            // CreateNewDocument also registers a symbol table for the page's DiagramID and gives
            // it a default numbered name, which the branches below may overwrite.
            LadderEditorPage ladderPage = CreateNewDocument(CommonClasses.DocumentTypes.MainProgram, isNewFile) as LadderEditorPage;

            if (isNewFile)
            {
                if (!string.IsNullOrEmpty(projectFileName))
                {
                    if (WNVManager.Default.IsWNV4)
                    {
                        // For WNV4 the ".pn4" suffix is set on the default name that
                        // CreateNewDocument set, and the directory of projectFileName is ignored.
                        // For example, a default name that already ends in ".pn4" keeps a single
                        // ".pn4".
                        ladderPage.FilePath = Path.ChangeExtension(ladderPage.FilePath, ".pn4");
                    }
                    else
                    {
                        // In this mode the page takes the folder and base name of projectFileName
                        // with a ".pjw" extension; for example "C:\proj\line1.old" becomes
                        // "C:\proj\line1.pjw". Any other extension is discarded.
                        ladderPage.FilePath = Path.GetDirectoryName(projectFileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(projectFileName);
                        ladderPage.FilePath = ladderPage.FilePath + ".pjw";
                    }
                }
                // The document counter is advanced only for new files; reopening an existing
                // project leaves the numbering unchanged.
                ++nextDocumentNumber;
                // The PLC type is loaded before it is read from GlobalFunctions.PLCType on the
                // following lines, so the page and main form pick up the default or selected PLC.
                LoadDefaultPLCTypeFromIni(selectedPLCName);
            }

            if (!isNewFile && WNVManager.Default.IsWNV4 && !string.IsNullOrEmpty(projectFileName))
            {
                // On reopen in IsWNV4 mode, only the file name of projectFileName is kept and its
                // folder is dropped; for example "C:\proj\a.pn4" becomes "a.pn4".
                ladderPage.FilePath = Path.GetFileName(projectFileName);
            }

            // Chained assignment: the same PLC type value goes both to the page and to
            // mainForm.CurrentPLC.
            mainForm.CurrentPLC = ladderPage.PLCType = GlobalFunctions.PLCType;
            ladderPage.PLCName = GlobalFunctions.CurrentPLC;

            mainForm.ShowTabPage(ladderPage);

            if (isNewFile)
            {
                // The main screen is created for this page's DiagramID, graphics and client area
                // before a ladder is taken, so for new files the ladder argument from the caller
                // is always replaced below.
                mainForm.ScreenManager.CreateMainScreen(ladderPage.DiagramID, ladderPage.GetGraphicsObject(), ladderPage.ClientRectangle);

                if (!WNVManager.Default.IsWNV4)
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                }
                else
                {
                    ladder = new WindLDR.DataClasses.Ladder();
                }
                // Applies the new-project file settings to the page and ladder using the original
                // projectFileName argument.
                SetFileSettingForNewProject(ladderPage, projectFileName, ladder);

                // For an FT1A controller outside IsWNV4 mode, the user is asked whether ladder
                // program editing on the LCD is enabled. The dialog starts from the current
                // function area setting, and both the setting and the stored function area data
                // are updated only when the dialog returns OK.
                if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && !mainForm.WNVManager.IsWNV4)
                {
                    FAS_FT1A FAS_FT1A = ladder.GetPlc().GetFunctionAreaSettings() as FAS_FT1A;
                    DialogManager.frmFT1ALadderProgramEditingDialog ft1aLadderProgramEditingDialog = new DialogManager.frmFT1ALadderProgramEditingDialog(FAS_FT1A.LCDSetting.LadderProgramEditingEnabled);
                    if (ft1aLadderProgramEditingDialog.ShowDialog() == DialogResult.OK)
                    {
                        FAS_FT1A.LCDSetting.LadderProgramEditingEnabled = ft1aLadderProgramEditingDialog.LcdLadderSettings;
                        FAS_FT1A.UpdateFunctionAreaSettingData(ft1aLadderProgramEditingDialog.LcdLadderSettings);
                    }
                }

                if (WNVManager.Default.IsWNV4)
                {
                    // The new-project flag is cleared once the page is built, so later calls treat
                    // the project as existing.
                    WNVManager.Default.IsNewProject = false;
                }
            }

            if (!WNVManager.Default.IsWNV4)
            {
                // Continuation lines are always removed first, so re-adding them below when
                // IsRPRFixed is set does not double them on a ladder that already had them.
                ladder.RemoveContinuationLines();
            }

            if (!WNVManager.Default.IsWNV4)
            {
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    ladder.AddContinuationLines();
                }

                // Rung start pixels are recalculated after continuation lines are removed or
                // added, because those changes alter rung geometry.
                ladder.RecalculateRungStartPixels();
                ladder.SavedFilePath = ladderPage.FilePath;
            }

            // Layout restoration runs only when the main page is the sole MDI child;
            // IsLayoutLoading is raised around the tool-window changes and lowered afterwards. The
            // save button is disabled because a freshly built page has no changes yet.
            if (mainForm.MdiChildren.Length == 1)
            {
                mainForm.IsLayoutLoading = true;
                if (isNewFile && WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                {
                    // The cross-reference window and property sheet are shown according to
                    // LadderPreferences only for new files; reopening keeps the current dock
                    // layout.
                    SetCRButtonAndShowCRWindow(string.Empty);
                    mainForm.RestoreAutoHideState(Toolbars.CrossReference);
                }
                if (isNewFile && WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayPropertySheet)
                {
                    mainForm.ShowHideDockContainer(Toolbars.PropertySheet, true);
                    mainForm.RestoreAutoHideState(Toolbars.PropertySheet);
                }
                mainForm.IsLayoutLoading = false;
                mainForm.EnableSaveButton(false);
            }

            if (mainForm.GetActiveDocument() != null)
            {
                User32.SetFocus(mainForm.GetActiveDocument().Handle);
            }

            // A MessageList is added with -1 as its argument before the toolbar rung information
            // is refreshed.
            MessageHandler.AddMessageList(new MessageList(-1));

            var toolBarService = ToolBarService.Instance;
            toolBarService.SetRungInfo();

            // The cross-reference and find-instruction dialogs are refreshed so that they reflect
            // the new main program rather than the documents closed above.
            UpdateCrossReferenceDialog();
            UpdateFindInstructionDialog();

            if (!WNVManager.Default.IsWNV4)
            {
                // Comment-download settings are stored in slots 0 to 8, one per configuration key;
                // the second argument is 1 for slots 0, 2, 7 and 8 and 0 for the others.
                ladder.SetCommentDownloadSetting(0, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                ladder.SetCommentDownloadSetting(1, GetCommentDownloadSettings("Comment Download_Exclude_SDR_SIR", 0));
                ladder.SetCommentDownloadSetting(2, GetCommentDownloadSettings("Comment Download RungComments", 1));
                ladder.SetCommentDownloadSetting(3, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                ladder.SetCommentDownloadSetting(4, GetCommentDownloadSettings("Comment Download FileName", 0));
                ladder.SetCommentDownloadSetting(5, GetCommentDownloadSettings("Comment Download Bookmarks", 0));
                ladder.SetCommentDownloadSetting(6, GetCommentDownloadSettings("Comment Download RungCommentFormats", 0));
                ladder.SetCommentDownloadSetting(7, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                ladder.SetCommentDownloadSetting(8, GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));
            }

            if (mainForm.GetActiveDocument() != null)
                mainForm.GetActiveDocument().Invalidate();

            // All undo and redo stacks are cleared, then a fresh pair is created for the active
            // page's DiagramID, so no edits from a previous project can be undone into this one.
            mainForm.ScreenManager.ClearUndoRedoStackList();
            if (mainForm.GetActiveDocument() != null)
                mainForm.ScreenManager.CreateNewUndoAndRedoStack(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);

            // A newly built program is marked as not simulated.
            GlobalFunctions.IsProgramSimulated = false;

            if (!WNVManager.Default.IsWNV4)
            {
                // The extra data register flag follows the PLC's D10000 setting. Word endianness
                // is read from the function area settings only for FC5A and FT1A controllers;
                // every other PLC type is treated as upper-word first.
                GlobalFunctions.IsEnableExtraDataRegister = ladder.GetPlc().IsD10000Enabled();

                if (GlobalFunctions.IsFC5A(ladder.GetPlc().GetPLCType()) || GlobalFunctions.IsFT1A(ladder.GetPlc().GetPLCType()))
                {
                    GlobalFunctions.IsEndianUpperWord = ladder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }
            }

            // The instruction toolbar, help buttons and menus are refreshed for the PLC that was
            // resolved above.
            toolBarService.RegisterInstructionToolBar(GlobalFunctions.CurrentPLC, false);
            mainForm.SetHelpButtonsState(true);
            mainForm.SetHelpButtonsForSelectedPLC(GlobalFunctions.PLCType);
            mainForm.EnableMenus(true, false);

            switch (GlobalFunctions.PLCType)
            {
                // For this PLC type the custom HTML folders are created beside the project; see
                // CreateCustomHTMLRootFolder.
                case Enums.EnumPLCTypes.Haniell_BASE:
                    LDRMainController.Instance.CreateCustomHTMLRootFolder(ladder);
                    break;
                default:
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        // The script service is prepared once, from the "ScriptFunctionList" value
                        // in the "Display" section of the serializer's INI file. Later calls reuse
                        // the existing service and only create the script folder for the ladder.
                        if (mainForm.ScriptService == null)
                        {
                            INIFile scriptFunctionFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                            mainForm.ScriptService = ScriptService.Instance;
                            mainForm.ScriptService.PrepareScriptManager(scriptFunctionFile.ReadValue("Display", "ScriptFunctionList", true));
                        }
                        CreateScriptFolder(ladder);
                    }
                    break;
            }

            // Subroutine folders and the toolbar display are adjusted last, once the PLC type and
            // the new-file state are final.
            DeleteOrAddSubroutineFolderOnProgramType();
            SetToolBarDisplay(isNewFile);
        }

        /// <summary>
        /// Opens an editor page for a subroutine that has no page yet. A protected subroutine first
        /// asks for its password unless skipPassword is set, and a wrong or cancelled entry returns
        /// without creating anything. Any exception is logged as a developer error and written to
        /// the console, and the method returns normally.
        /// </summary>
        private void CreateNewProgramScreen(ISubroutine subroutine, bool skipPassword)
        {
            if (subroutine == null)
            {
                return;
            }

            try
            {
                if (subroutine.IsProtected && !skipPassword)
                {
                    // ShowProtectErrorDialog receives the subroutine's stored password and number;
                    // a false result means the protection was not removed and no page is opened.
                    if (!((WindLDR.CommonInterfaces.DialogManager.IDialogManager)new dialogManager()).ShowProtectErrorDialog(mainForm, Enums.ProtectionRemovalMode.PassTwo_Remove, subroutine.Password, subroutine.Number))
                    {
                        return;
                    }
                }

                // The main program page is looked up by -1 in IsWNV4 mode and by the MAINPROGRAM
                // number otherwise. If it is missing it is added, because the subroutine page
                // copies the main page's TemporaryFolderPath.
                CommonClasses.LDRDocument mainPorgram = mainForm.FindDocument(WindOINV3.WNVManager.Default.IsWNV4 ? -1 : (int)Enums.SpecialSubroutines.MAINPROGRAM);
                if (mainPorgram == null)
                {
                    ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                    mainPorgram = AddMainProgram(ladder);
                }
                LadderEditorPage ladderPage = CreateNewDocument(CommonClasses.DocumentTypes.Subroutine, true) as LadderEditorPage;
                // The subroutine's display text serves as both the tab caption and the FilePath,
                // and its ID becomes the page's DiagramID so ScreenManager, undo stacks and
                // FindDocument can match it.
                ladderPage.Text = subroutine.DisplayText;
                ladderPage.FilePath = ladderPage.Text;
                ladderPage.DiagramID = subroutine.ID;
                ladderPage.IsNewProject = false;
                ladderPage.TemporaryFolderPath = mainPorgram.TemporaryFolderPath;
                // The program screen is registered under the subroutine ID with the page's
                // graphics and client area, and takes the editor mode currently set on the main
                // form.
                mainForm.ScreenManager.AddProgramScreen(subroutine.ID, ladderPage.CreateGraphics(), ladderPage.ClientRectangle, subroutine);
                mainForm.ScreenManager.SetEditorMode(subroutine.ID, mainForm.EditorMode);
                // While rungs are being created with display suppressed, or while a project is
                // loading, the page is built but its tab is not shown.
                if (MainController.Instance.CurrentFileState != Enums.ProjectState.DoNotShowWhileCreatingRungs_Neture && MainController.Instance.CurrentFileState != Enums.ProjectState.Load)
                {
                    mainForm.ShowTabPage(ladderPage);
                }
                mainForm.EnableSaveButton(false);
                // Each subroutine page gets its own undo and redo stack keyed by its DiagramID.
                mainForm.ScreenManager.CreateNewUndoAndRedoStack(ladderPage.DiagramID);

                ToolBarService.Instance.SetRungInfo();

                ladderPage.Invalidate();
                User32.SetFocus(ladderPage.Handle);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message,ex.StackTrace, Enums.ErrorType.Developer));
                Console.WriteLine(ex.Message);
            }
        }

        
        /// <summary>
        /// Saves the project under a name chosen in a SaveFileDialog. For an FBD program it defers
        /// to SaveFile. Otherwise it repeats the dialog until a save succeeds, the user cancels or,
        /// for the ".zld" filter, the mnemonic conversion fails. It returns OK only after
        /// SaveProject has been called; every other exit returns Cancel.
        /// </summary>
        public override DialogResult SaveFileAs(string fileTypeFilter)
        {
            DialogResult dialogResult = DialogResult.Cancel;
            bool showDialog = false;
            string projectFileName = string.Empty;
            int ladderDiagramID = -1;
            CommonClasses.LDRDocument mainPorgram = null;
            if (GlobalFunctions.IsFBDProgram())
            {
                dialogResult = MainController.Instance.SaveFile();
            }
            else
            {
                if (WNVManager.Default.IsWNV4)
                {
                    ladderDiagramID = -1;
                }

                // The current input language is saved and switched to the system default while the
                // dialog is open, and restored after the loop.
                InputLanguage ene = InputLanguage.CurrentInputLanguage;
                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                // The main page is found by the ladder's ID or added when missing; its DiagramID
                // selects the symbol table below and stays -1 when there is no ladder.
                if (ladder != null)
                    mainPorgram = mainForm.FindDocument(ladder.ID);
                if (mainPorgram == null && ladder != null)
                    mainPorgram = AddMainProgram(ladder);

                if (mainPorgram != null)
                    ladderDiagramID = mainPorgram.DiagramID;
              
                ISerializer serialize = new WindLDR.Serialization.LadderSerialiser();

                string ldrFilePath = string.Empty;
                WindLDR.Globals.WindLDROptions.WindLDROptionsData OptionsData = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladderDiagramID);
                bool IsOnlineMode = false;
                SaveFileDialog aSaveFileDlg = new SaveFileDialog();
                string fileNameForSavingZld;
                fileNameForSavingZld = string.Empty;

                // IsOnlineMode gates the dialog loop. It stays true for the project filters and is
                // replaced by the result of the mnemonic conversion for the ".zld" filter, so a
                // failed conversion skips the dialog entirely.
                IsOnlineMode = true;

                // Filters are matched by exact string, including the spaces around the "|" in the
                // ".nft" filter, so callers must pass these literals unchanged.
                if (fileTypeFilter == "Downloader Project (*.zld)|*.zld")
                {
                    aSaveFileDlg.Filter = GlobalFunctions.GetCultureSpecificFileType("Downloader Project (*.zld)|*.zld");
                    aSaveFileDlg.InitialDirectory = OptionsData.DefaultFileLocation;
                    aSaveFileDlg.FileName = Path.GetFileNameWithoutExtension(mainPorgram.FilePath);
                    // For the ".zld" filter the ladder is converted to mnemonics before the dialog
                    // opens, and fileNameForSavingZld receives the file name through the ref
                    // argument.
                    IsOnlineMode = ConvertLadderToMnemonics(ladder, ref fileNameForSavingZld, false, false);

                }
                else
                {
                    if (fileTypeFilter == "WindO/I-NV3 Project (*.nft) | *.nft")
                    {
                        aSaveFileDlg.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
                    }
                    else
                    {
                        aSaveFileDlg.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                    }
                    if (ladder != null)
                    {
                        // The dialog starts with the ladder's current file name. A new file opens
                        // in the configured default folder when one is set, and an existing file
                        // opens in the main page's folder when that folder still exists.
                        aSaveFileDlg.FileName = Path.GetFileName(ladder.FileName);
                        projectFileName = aSaveFileDlg.FileName;
                        if (ladder.IsFileNew)
                        {
                            if (!string.IsNullOrEmpty(OptionsData.DefaultFileLocation))
                            {
                                aSaveFileDlg.InitialDirectory = OptionsData.DefaultFileLocation;
                            }
                        }
                        else
                        {
                            if (Directory.Exists(Path.GetDirectoryName(mainPorgram.FilePath)) && fileTypeFilter != "Downloader Project (*.zld)|*.zld")
                            {
                                aSaveFileDlg.InitialDirectory = Path.GetDirectoryName(mainPorgram.FilePath);
                            }
                        }
                    }
                }
                aSaveFileDlg.FilterIndex = 1;
                showDialog = true;


                if (GlobalFunctions.IsCompareProject)
                {
                    aSaveFileDlg.Title = XMLResourceManager.Default.GetMLString("WNV_FILE_DIALOG_DESTINATION");
                }

                // Each pass shows the dialog once. Cancelling clears showDialog and ends the loop.
                // A rejected name, a read-only target or a caught exception leaves showDialog true
                // and shows the dialog again.
                while (showDialog && IsOnlineMode)
                {
                    try
                    {
                        if (aSaveFileDlg.ShowDialog() == DialogResult.OK)
                        {
                            bool aFileIsWriteable = true;
                            string aFileName = string.Empty;

                            // The chosen name is copied into the WNVManager project name and path
                            // properties before the checks below run, so a name that is rejected
                            // still leaves these properties holding it.
                            projectFileName = aSaveFileDlg.FileName;
                            WNVManager.Default.ProjectName = aSaveFileDlg.FileName;
                            WNVManager.Default.NewProjectName = aSaveFileDlg.FileName;
                            
                            WNVManager.Default.CurrentProjectSavePath = WNVManager.Default.CurrentProjectFileName = aSaveFileDlg.FileName;

                            // An existing read-only file is refused with a write-protected warning
                            // naming the full path, and the dialog is shown again.
                            if (File.Exists(aSaveFileDlg.FileName))
                            {
                                FileInfo aFile = new FileInfo(aSaveFileDlg.FileName);
                                if (aFile.IsReadOnly)
                                {
                                    aFileName = aFile.FullName;
                                    aFileIsWriteable = false;
                                }
                            }
                            if (aFileIsWriteable)
                            {
                                if (fileTypeFilter.Equals("Downloader Project (*.zld)|*.zld"))
                                {                                  
                                    // For the ".zld" filter, a file name longer than 100
                                    // characters shows an error message.
                                    if (Path.GetFileName(aSaveFileDlg.FileName).Length > 100)
                                    {
                                        string message = xmlResourceManager.GetMLString("MAX_FILENAME_LENGTH");
                                        string caption = xmlResourceManager.GetMLString("IDS_ERROR");
                                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                                else
                                {
                                    showDialog = false;
                                    if (fileTypeFilter.Equals("WindO/I-NV3 Project (*.nft) | *.nft"))
                                    {
                                        string shortFilename = Path.GetFileName(aSaveFileDlg.FileName);
                                        // For the ".nft" filter the file name is limited by its
                                        // UTF-8 byte count rather than its character count. For
                                        // example, 20 characters that take three bytes each give
                                        // 60 bytes, which exceeds 50 and is rejected. The full
                                        // path is then limited to 260 characters.
                                        if (System.Text.Encoding.UTF8.GetByteCount(Path.GetFileName(shortFilename)) > 50)
                                        {
                                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALIDFILE_50"), XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            showDialog = true;
                                            continue;
                                        }
                                        else if (aSaveFileDlg.FileName.Length > 260)
                                        {
                                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FILETOOLONG_50"), XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            showDialog = true;
                                            continue;
                                        }
                                    }
                                    // Cross-reference device data is exported before saving;
                                    // outside IsWNV4 mode it is also pushed to TCEManager.
                                    List<DeviceInfo> deviceInformation = ExportCRWData();
                                    if (!WNVManager.Default.IsWNV4)
                                    {
                                        TCE.TCEManager.Instance.RefreshCRWData(deviceInformation);
                                    }

                                    ldrFilePath = aSaveFileDlg.FileName;

                                    // A name whose extension CheckFileExtension does not accept
                                    // gets ".pjw" appended, so "plant" becomes "plant.pjw".
                                    if (!CheckFileExtension(ldrFilePath))
                                    {
                                        ldrFilePath += ".pjw";
                                    }
                                    if (mainPorgram != null)
                                    {
                                        // The main page takes the full saved path. The ".XRF"
                                        // cross-reference file is written into the page's
                                        // temporary folder under the new base name. The temporary
                                        // folder path is joined without a separator, so it must
                                        // end in one; for example "C:\tmp\" and "plant" give
                                        // "C:\tmp\plant.XRF".
                                        mainPorgram.FilePath = Path.GetFullPath(ldrFilePath);                                     
                                        
                                        string fileName = Path.GetFileNameWithoutExtension(mainPorgram.FilePath);
                                        string crFilePath = Path.ChangeExtension(mainPorgram.TemporaryFolderPath + fileName, ".XRF");
                                        new WindLDR.TagManager.TagFileSerializer().SerializeCRWLst(crFilePath, deviceInformation);

                                        // Custom HTML files are deleted when the PLC does not
                                        // support them, and system HTML data is always deleted
                                        // before saving.
                                        if (!IsPLCSupportsCustomHTML())
                                        {
                                            DeleteAllCustomHTMLFiles();
                                        }
                                        CustomHtmlData.DeleteSystemHtmlData();
                                    }

                                    if (WNVManager.Default.IsWNV4)
                                    {
                                        // In IsWNV4 mode the serializer is given a fresh Ladder,
                                        // an empty custom monitor list and WNVManager's temporary
                                        // folder instead of the main page's ladder and folder.
                                        serialize.SaveProject(Path.GetFileName(ldrFilePath), Directory.GetParent(ldrFilePath).FullName, WNVManager.Default.TemporaryFolderPath, new WindLDR.DataClasses.Ladder(), symbolTable, new CustomMonitorDataList(), false, WNVManager.Default.IsWNV4);
                                    }
                                    else
                                    {
                                        serialize.SaveProject(Path.GetFileName(ldrFilePath), Directory.GetParent(ldrFilePath).FullName, mainPorgram.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, WNVManager.Default.IsWNV4);
                                    }
                                    // After a successful write every program is marked unmodified
                                    // and showDialog is already false, so the loop ends with OK.
                                    mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                                    dialogResult = DialogResult.OK;
                                }
                            }
                            else
                            {
                                string caption = xmlResourceManager.GetMLString("WARNING_0");
                                // The localized warning text, with "%s is Write Protected." as its
                                // fallback, has "%s" replaced by the read-only file's full path.
                                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", aFileName), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            showDialog = false;
                        }
                    }
                    catch (PathTooLongException)
                    {
                        // An overlong path shows an error, restores the dialog's file name to the
                        // name chosen on that pass and shows the dialog again.
                        showDialog = true;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FILETOOLONG_50"), XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        aSaveFileDlg.FileName = projectFileName;
                    }
                    catch (Exception)
                    {
                        // Any other exception shows a generic error and the dialog opens again;
                        // IsOnlineMode is forced true so the retry also happens for the ".zld"
                        // filter.
                        MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        showDialog = true;
                        IsOnlineMode = true;
                    }
                }
                aSaveFileDlg.Dispose();
                InputLanguage.CurrentInputLanguage = ene;
            }

            return dialogResult;
        }

        /// <summary>
        /// Brings a subroutine page to the front: an already open page is activated, repainted,
        /// focused and its tab synchronized, and a missing page is created through
        /// CreateNewProgramScreen. An unknown subroutine number does nothing.
        /// </summary>
        public override void ShowSubroutinePage(int subroutineNumber, bool skipPassword)
        {
            ISubroutine subroutine = mainForm.ScreenManager.GetMainProgram().GetSubroutine(subroutineNumber);
            CommonClasses.LDRDocument document = subroutine != null ? mainForm.FindDocument(subroutine.ID) : null;

            if (subroutine != null)
            {
                if (document == null)
                {
                    CreateNewProgramScreen(subroutine, skipPassword);
                }
                else
                {
                    document.Activate();
                    document.Invalidate();
                    User32.SetFocus(document.Handle);
                    mainForm.SyncronizeTab();
                }
            }
        }

        /// <summary>
        /// Adds a subroutine to the main ladder, applies the protection flag and password, and
        /// opens it with skipPassword true so the creator is not asked for the password just set.
        /// The main program is then marked modified.
        /// </summary>
        public override void CreateNewSubroutine(int subroutineNumber, string subroutineName, bool isProtected, string password)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            ISubroutine subroutine = ladder.CreateNewSubroutine(subroutineNumber, subroutineName);
            subroutine.IsProtected = isProtected;
            subroutine.Password = password;
            ShowSubroutinePage(subroutineNumber, true);
            mainForm.ScreenManager.SetModifiedFlag(ladder.ID, true);
        }

        /// <summary>
        /// Routes a diagram ID to the matching page. The MAINPROGRAM number opens the main page and
        /// any other value is treated as a subroutine number. The program returned is fetched
        /// before routing, whichever branch runs.
        /// </summary>
        public override IProgram ShowTabPage(int ladderDiagramID)
        {
            IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);
            if (ladderDiagramID == (int)Enums.SpecialSubroutines.MAINPROGRAM)
            {
                ShowMainProgramPage();
                return program;
            }
            else
            {
                ShowSubroutinePage(ladderDiagramID, false);
                return program;
            }
        }

        /// <summary>
        /// Saves the project to its current path. OpenSaveFileDialog may change needToSaveFile, the
        /// path and dialogResult through its ref arguments, for example by asking for a name. The
        /// project is written only when all three checks pass; otherwise the result is Cancel and
        /// nothing is saved.
        /// </summary>
        public override DialogResult SaveFile()
        {
            DialogResult aResult = DialogResult.OK;
            bool needToSaveFile = true;
           
            CommonClasses.LDRDocument mainProgram = new CommonClasses.LDRDocument();

            ILadder ladder = null;
            // In IsWNV4 mode a fresh Ladder is used in place of the screen manager's main program,
            // and the save path comes from WNVManager.CurrentProjectSavePath instead of the page's
            // FilePath.
            if (!WNVManager.Default.IsWNV4)
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                ladder = new WindLDR.DataClasses.Ladder();
            }

            // With no main ladder there is nothing to save, so the method reports OK.
            if (ladder == null)
            {
                mainProgram.Dispose();
                return DialogResult.OK;
            }

            CommonClasses.LDRDocument doc = mainForm.FindDocument(((ILadder)ladder).ID);

            if (doc == null)
            {
                if (!WNVManager.Default.IsWNV4)
                {
                    doc = AddMainProgram(ladder);
                }
                
            }

            int ladderDiagramID = doc.DiagramID;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladderDiagramID);
            string saveLdrFilePath = string.Empty;
            if (!WNVManager.Default.IsWNV4) 
            {
                  saveLdrFilePath = (doc).FilePath; 
            
            }
            else
            {
                  saveLdrFilePath = WNVManager.Default.CurrentProjectSavePath;
            }

            DialogResult dialogResult = DialogResult.OK;
            OpenSaveFileDialog(ref needToSaveFile, ladder, doc, ref saveLdrFilePath, ref dialogResult);
            // CheckForABTagWhenSaving is called only after the dialog step has approved the save,
            // because the && operators short-circuit. A successful save also clears every undo and
            // redo stack.
            if (needToSaveFile && dialogResult == DialogResult.OK && WNVManager.Default.CheckForABTagWhenSaving())
            {
                SaveProjectToFile(needToSaveFile, ((ILadder)ladder).FileName, doc.TemporaryFolderPath, saveLdrFilePath, dialogResult);
                ClearUndoRedoList();
                aResult = dialogResult;
            }
            else
            {
                needToSaveFile = false;
                aResult = DialogResult.Cancel;
            }

            if (mainProgram != null)
            {
                mainProgram.Dispose();
            }

            return aResult;
        }

        /// <summary>
        /// Writes the project to its current path without any dialog. Only the non-IsWNV4 path
        /// calls the serializer, so in IsWNV4 mode nothing is written; the page is still looked up
        /// or added. Directory.GetParent requires a saved path that has a parent folder.
        /// </summary>
        public override void SaveProject()
        {
            ILadder ladder = null;
            if (!WNVManager.Default.IsWNV4)
            {
                 ladder = mainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                ladder = new WindLDR.DataClasses.Ladder();
            }
            CommonClasses.LDRDocument doc = mainForm.FindDocument(ladder.ID);
            if (doc == null)
            {
                doc = AddMainProgram(ladder);
            }


            int ladderDiagramID = doc.DiagramID;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladderDiagramID);
            string saveLdrFilePath =string.Empty;
            if (WNVManager.Default.IsWNV4)
            {
                 saveLdrFilePath = WNVManager.Default.CurrentProjectSavePath;
            }
            else
            {
               saveLdrFilePath = doc.FilePath;
            }
            ISerializer serializer = new WindLDR.Serialization.LadderSerialiser();
            if (!WNVManager.Default.IsWNV4)
            {
                serializer.SaveProject(Path.GetFileName(saveLdrFilePath), Directory.GetParent(saveLdrFilePath).FullName, doc.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, WNVManager.Default.IsWNV4);
            }
        }

        /// <summary>
        /// Creates the custom HTML root folder with "user" and "system" subfolders. This happens
        /// only when the ladder has a file name, the root does not exist yet and the root's parent
        /// is the project file's folder. For example, project "C:\p\a.pjw" and root "C:\p\html"
        /// share "C:\p", so the folders are created.
        /// </summary>
        public override void CreateCustomHTMLRootFolder(ILadder ladder)
        {
            if (ladder != null && ladder.FileName != string.Empty)
            {
                string htmlRootFolder = GlobalFunctions.CustomHTMLRootFolderPath;
                if (!Directory.Exists(htmlRootFolder))
                {
                    string projectFilePath = Path.GetDirectoryName(ladder.FileName);
                    string rootFilePath = Path.GetDirectoryName(htmlRootFolder);
                    if (projectFilePath == rootFilePath)
                    {
                        if (!string.IsNullOrEmpty(htmlRootFolder))
                        {
                            Directory.CreateDirectory(htmlRootFolder);
                            Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(htmlRootFolder) + "user");
                            Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(htmlRootFolder) + "system");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the page object for a document type. A main program page gets a numbered default
        /// name, the localized main-program caption and a new symbol table registered under its
        /// DiagramID. A subroutine page is returned bare for the caller to fill in, and any other
        /// type returns null.
        /// </summary>
        private CommonClasses.LDRDocument CreateNewDocument(CommonClasses.DocumentTypes documentType, bool isNewFile = true)
        {
            LadderEditorPage ladderPage = null;
            switch (documentType)
            {
                case CommonClasses.DocumentTypes.MainProgram:     
                    ladderPage = new MainProgramPage();
                    int MainCount = GetNextDocumentNo();
                    // The "##00" format pads the document number to at least two digits: 3 becomes
                    // "03", 12 stays "12" and 123 becomes "123".
                    string fileName = xmlResourceManager.GetMLString("DEFAULT_PROJECT_NAME") + MainCount.ToString("##00");
                    if (WNVManager.Default.IsWNV4)
                    {
                        // In IsWNV4 mode a reopened file gets no default path here, because the
                        // caller sets the path from the project file name.
                        if (isNewFile)
                            ladderPage.FilePath = fileName + ".pn4";
                    }
                    else
                    {
                        ladderPage.FilePath = fileName + ".pjw";
                    }
                    ladderPage.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");

                    mainForm.TagManager.AddSymbolTable(CreateSymbolTable(ladderPage.DiagramID));
                    break;
                case CommonClasses.DocumentTypes.Subroutine:
                    ladderPage = new SubroutinePage();
                    break;
                default:
                    break;
            }

            return ladderPage;
        }

        /// <summary>
        /// Clears undo and redo history for the main program, looked up by -1, and then for every
        /// subroutine ID in the ladder's SubroutineInfoList. Stacks that do not exist are skipped.
        /// </summary>
        public override void ClearUndoRedoList()
        {
            int ladderDiagramID = -1;

            IStack aUndoStack = mainForm.ScreenManager.GetUndoStack(ladderDiagramID);
            if (aUndoStack != null)
            {
                aUndoStack.ClearStack();
            }

            IStack aRedoStack = mainForm.ScreenManager.GetRedoStack(ladderDiagramID);

            if (aRedoStack != null)
            {
                aRedoStack.ClearStack();
            }

            //Subroutine
            ILadder ladder = null;
            if (!WNVManager.Default.IsWNV4)
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                ladder = new WindLDR.DataClasses.Ladder();
            }
            foreach (int key in ladder.SubroutineInfoList.Keys)
            {
                aUndoStack = mainForm.ScreenManager.GetUndoStack(key);
                if (aUndoStack != null)
                {
                    aUndoStack.ClearStack();
                }

                aRedoStack = mainForm.ScreenManager.GetRedoStack(key);

                if (aRedoStack != null)
                {
                    aRedoStack.ClearStack();
                }
            }
        }

        /// <summary>
        /// Delegates to the screen manager, which holds the modified state of every program.
        /// </summary>
        public override bool IsProjectModified()
        {
            return mainForm.ScreenManager.IsProjectModified();
        }

        public override void SetModifiedFlag(int a_LadderDiagramID, bool a_isModified)
        {
            mainForm.ScreenManager.SetModifiedFlag(a_LadderDiagramID, a_isModified);
        }
        /// <summary>
        /// The rung element last passed to RefreshPropertySheet(element, symbolTable). It is
        /// compared by reference so that selecting the same element again does not rebuild the
        /// property sheet.
        /// </summary>
        IRungElement previousRungElement;
        /// <summary>
        /// Refreshes the property sheet for the element selected in the active page, using the main
        /// program's symbol table. Re-selecting the previous element returns early, and any
        /// exception, such as an active document that is not a LadderEditorPage, is caught and
        /// ignored.
        /// </summary>
        public override void ShowPropertySheetForSelectedInstruction()
        {
            try
            {
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable((int)WindLDR.Globals.Enums.SpecialSubroutines.MAINPROGRAM);
                int ladderDiagramID = (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID;
                IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderDiagramID);
                if (previousRungElement != null && element != null && previousRungElement == element)
                {
                    return;
                }

                RefreshPropertySheet(element, symbolTable);
            }
            catch (Exception eee)
            {

            }
        }

        /// <summary>
        /// Forces a property-sheet refresh for the active page's selection without the
        /// previousRungElement check; it returns when no document is active.
        /// </summary>
        public override void RefreshPropertySheet()
        {
            if ((LadderEditorPage)mainForm.GetActiveDocument() == null)
                return;
            int ladderDiagramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderDiagramID);
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable((int)WindLDR.Globals.Enums.SpecialSubroutines.MAINPROGRAM);
            RefreshPropertySheet(element, symbolTable);
        }

        /// <summary>
        /// For a selected element other than a plain line or single output, creates a property
        /// sheet handler and subscribes its events. Property updates then refresh the sheet,
        /// re-read the selected element and run the special-instruction rung update through
        /// ExcuteFileMenuCommand. previousRungElement is updated even for null or filtered
        /// elements.
        /// </summary>
        public void RefreshPropertySheet(IRungElement element, ISymbolTable symbolTable)
        {
            mainForm.ScreenManager.GetMainProgram().GetPlc();
            if (element != null && CanShowPropertySheetForSelectedElement(element))
            {
                PropertySheetManager.LDRPropertySheetHandler objPropertyHandler = new PropertySheetManager.LDRPropertySheetHandler();

                objPropertyHandler.AfterPropertyUpdationCompleted += new System.EventHandler(objPropertyHandler_AfterPropertyUpdationCompleted);
                objPropertyHandler.DelRefreshPropertySheet += RefreshPropertySheet;
                objPropertyHandler.UpdateRungElementForPropertySheet += new System.EventHandler(objPropertyHandler_UpdateRungElementForPropertySheet);
                objPropertyHandler.DelUpdateSpecialInstructionRung += ExcuteFileMenuCommand;
            }

            previousRungElement = element;
        }

        /// <summary>
        /// Horizontal and vertical lines and single outputs up and down have no property sheet;
        /// every other element type does.
        /// </summary>
        private bool CanShowPropertySheetForSelectedElement(IRungElement element)
        {
            if ((element is HorizontalLine) || (element is VerticalLine) || (element is SingleOutputUp) || (element is SingleOutputDown))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The sender must be an LDRPropertySheetBase. It is given the element currently selected
        /// in the active page so that it edits the current selection.
        /// </summary>
        private void objPropertyHandler_UpdateRungElementForPropertySheet(object sender, EventArgs e)
        {
            LadderEditorPage ladderPage = ((LadderEditorPage)mainForm.GetActiveDocument());
            if (ladderPage != null)
            {
                IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderPage.DiagramID);
                ((PropertySheetManager.PropertyClassess.LDRPropertySheetBase)sender).RungElement = element;
            }
        }

        /// <summary>
        /// Refreshes the property sheet with a caller-supplied symbol table. It is skipped while a
        /// project is loading, when no document is active or when nothing is selected.
        /// </summary>
        public override void RefreshPropertySheet(ISymbolTable symbolTable)
        {
            if (MainController.Instance.CurrentFileState == Enums.ProjectState.Load)
                return;
            if (mainForm.GetActiveDocument() == null)
                return;
            int ladderDiagramID = (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID;
            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderDiagramID);
            if (element != null)
            {
                RefreshPropertySheet(element, symbolTable);
            }
        }
        /// <summary>
        /// Converts the main ladder to mnemonics. On success it refreshes cross-reference data,
        /// reports that the code file was created and repaints the active page. The toolbar rung
        /// information is refreshed whether or not the conversion succeeded.
        /// </summary>
        public override void ConvertProgramToCodeFile()
        {
            string fileName = string.Empty;
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            bool isMnemonic = false;

            isMnemonic = ConvertLadderToMnemonics(ladder, ref fileName, false, false);
            if (isMnemonic)
            {
                RefresCrossReferenceData();
                if (isMnemonic)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_LadderToMnemonic_002", "Conversion to mnemonics succeeded. Code file created."), xmlResourceManager.GetMLString("IDS_LadderToMnemonic", "Ladder To Mnemonic Conversion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (mainForm.GetActiveDocument() != null)
                    mainForm.GetActiveDocument().Invalidate();
            }

            mainForm.ToolBarService.SetRungInfo();
        }

        /// <summary>
        /// Same duplicate-selection check and refresh as ShowPropertySheetForSelectedInstruction,
        /// without its exception handling.
        /// </summary>
        private void objPropertyHandler_RefreshPropertySheet(object sender, EventArgs e)
        {
            int ladderDiagramID = (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID;
            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderDiagramID);
            if (previousRungElement != null && element != null && previousRungElement == element)
            {
                return;
            }
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable((int)WindLDR.Globals.Enums.SpecialSubroutines.MAINPROGRAM);
            RefreshPropertySheet(element, symbolTable);
        }

        /// <summary>
        /// Opens help for the selection on the current rung. A multi-rung selection, or more than
        /// one element inside the rung's bounds, opens the general opcode help entry. With nothing
        /// selected, the vertical line at the current start position is used, and if there is none
        /// the same general entry is shown.
        /// </summary>
        public override void GetHelpOnSelectedRungElement()
        {
            if (mainForm.GetActiveDocument() == null)
                return;
            int ladderDiagramID = (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID;
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            IRung rung = ladder.GetRung(ladder.CurrentRungIndex);
            // Width and height add 1 because UpperLeft and LowerRight are both inclusive; for
            // corners (10,20) and (50,40) the rectangle is 41 by 21.
            IList<IRungElement> rungElementList = rung.GetSelectedRungElementsList(new Rectangle(rung.UpperLeft.X,
                 rung.UpperLeft.Y,
                 rung.LowerRight.X - rung.UpperLeft.X + 1,
                 rung.LowerRight.Y - rung.UpperLeft.Y + 1));

            if (ladder.IsSelectionRungList || rungElementList.Count > 1)
            {
                GlobalFunctions.ShowHelp(mainForm, Enums.HelpFileType.Opcode, 9999);
                return;
            }

            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(ladderDiagramID);

            if (element == null)
            {
                element = ladder.GetRung(ladder.CurrentRungIndex).GetVerticalLineAt(ladder.GetCurrentStartPostion());

                if (element == null)
                {
                    GlobalFunctions.ShowHelp(mainForm, Enums.HelpFileType.Opcode, 9999);
                    return;
                }
            }
            ConfigurationManager configurationManager = ConfigurationManager.Instance;

            switch (element.GetCoilType())
            {
                // Coils of these four special types have their help in the opcode help file.
                case (int)Enums.SpecialInstructions.CoilCodeFTCoil:
                case (int)Enums.SpecialInstructions.CoilCodeFTOnBit:
                case (int)Enums.SpecialInstructions.CoilCodeFTOffBit:
                case (int)Enums.SpecialInstructions.CoilCodeTaskActivator:
                    GlobalFunctions.ShowHelp(mainForm, Enums.HelpFileType.Opcode, element.HelpID);
                    break;
                default:
                    // Any other coil must be valid for the current PLC; an invalid one shows a
                    // no-help error instead of opening the name-table help.
                    if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, element.GetCoilType()))
                    {
                        string message = xmlResourceManager.GetMLString("IDS_NO_HELP");
                        string caption = xmlResourceManager.GetMLString("IDS_HelpError");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    GlobalFunctions.ShowHelp(mainForm, Enums.HelpFileType.NameTable, element.HelpID);
                    break;
            }
        }

        /// <summary>
        /// Shows the operand data list dialog for the main ladder and symbol table, then marks the
        /// main program modified whether or not anything was changed.
        /// </summary>
        public override void ShowOperandDataListDialog()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            ILstOperandData lstOperandData = ladder.LstOperandDataBackup;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable((int)WindLDR.Globals.Enums.SpecialSubroutines.MAINPROGRAM);
            commandHandler.ShowOperandDataListDialog(ladder, false, symbolTable);
            mainForm.ScreenManager.SetModifiedFlag((int)Enums.SpecialSubroutines.MAINPROGRAM, true);
        }

        /// <summary>
        /// Writes cross-reference data for every program in the ladder to a file and returns the
        /// device list that the serializer produces. With no main ladder, no file is written and an
        /// empty list is returned.
        /// </summary>
        public override List<DeviceInfo> SaveCrossReferenceFile()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            List<DeviceInfo> deviceInformation = null;
            if (ladder != null)
            {
                // Rebuilding the path from its folder and file name yields the ladder's own file
                // path; for example "C:\p\a.pjw" stays "C:\p\a.pjw".
                string crFilePath = Path.GetDirectoryName(ladder.FileName) + Path.DirectorySeparatorChar + Path.GetFileName(ladder.FileName);
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
                List<ICrossReferenceInformation> data = new List<ICrossReferenceInformation>();
                // Each program is processed against the main ladder's symbol table, giving one
                // cross-reference entry per program in AllPrograms order.
                foreach (IProgram program in ladder.AllPrograms)
                {
                    WindLDR.DataClasses.Online.CrossReference crossReference = new WindLDR.DataClasses.Online.CrossReference();
                    crossReference.ProcessSymbol(program, symbolTable);
                    ICrossReferenceInformation crossReferenceData = crossReference.GetCrossReferenceData;
                    data.Add(crossReferenceData);
                }
                ISerializer ladderSerializer = new LadderSerialiser();
                // The update-required flag is cleared before the file is written.
                ladder.IsCRDataUpdateRequired = false;
                deviceInformation = ladderSerializer.WriteCrossReferenceFile(crFilePath, symbolTable, data);
            }
            else
            {
                deviceInformation = new List<DeviceInfo>();
            }

            return deviceInformation;
        }

        /// <summary>
        /// Printing and print preview are delegated to the shared printManagement instance on
        /// MainController.
        /// </summary>
        public override  void PrintDocument()
        {
            MainController.printManagement.PrintDocument();
        }

        public override void PrintPreview()
        {
            MainController.printManagement.PrintPreview();
        }
    }
}
