/*
 * Drives the ladder editor's main form: it builds the main program page for a new or opened
 * project, opens and reuses pages for subroutines, user-defined macros, recipes and the module
 * configuration page, saves projects and cross reference data, and keeps the property sheet, help,
 * cross reference window and verification messages in step with the selection. Most methods reach
 * program data through mainForm.ScreenManager and mainForm.TagManager, keyed by diagram ID: -1 is
 * the main program and -2 the module configuration page. Sub pages copy their temporary folder and
 * path from the main page, so each opener first re-adds the main page through AddMainProgram when
 * it is closed. Two fields carry state across calls: previousRungElement lets the property sheet
 * skip rebuilding for an unchanged selection, and customHTMLWatcher keeps the project window's web
 * page node tracking the custom HTML folder.
 */
#region Default Namespace

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PropertySheetManager;
using PropertySheetManager.PropertyClassess;
using TCE;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.CommunicationManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindOINV4.TagManager;
using FunctionAreaSettings = WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

#endregion

namespace WINDLDR
{
    internal partial class LDRMainController : MainController
    {
        /// <summary>
        /// Holds the element whose property sheet RefreshPropertySheet(element, symbolTable) built
        /// last. ShowPropertySheetForSelectedInstruction and
        /// objPropertyHandler_RefreshPropertySheet compare the current selection with it by
        /// reference and skip the rebuild only when both are the same non-null element.
        /// RefreshPropertySheet overwrites it on every call, with null as well, so clearing the
        /// selection makes the next selection rebuild.
        /// </summary>
        private IRungElement previousRungElement;

        /// <summary>
        /// Forwards the generic new-program request to the ladder path. The editor is cast to
        /// ILadder, so an editor of another kind throws InvalidCastException here.
        /// createNewInstance becomes onLadderFileNew's isNewFile, the PLC name is left empty so the
        /// ini default applies, and oldProgramTemporaryFolderPath goes into the projectFileName
        /// parameter. isFileNew is not read.
        /// </summary>
        public override void OnNewProgram(bool createNewInstance, IProgramEditor diagramEditor, string oldProgramTemporaryFolderPath, params bool[] isFileNew)
        {
            ILadder ladder = (ILadder)diagramEditor;

            // Set before onLadderFileNew runs, so the form reports a new file even when
            // createNewInstance is false and an existing ladder is being shown.
            mainForm.IsFileNew = true;
            onLadderFileNew(createNewInstance, ladder, string.Empty, oldProgramTemporaryFolderPath);
        }

        /// <summary>
        /// Rebuilds the whole editor around one main program page. When isNewFile is true a new
        /// ladder is made and the ladder argument is ignored; when it is false the given ladder is
        /// shown and keeps its loaded PLC type. The order matters: documents are closed first, the
        /// page is created and named, the PLC type is settled and copied to the page, the page is
        /// shown, and only then is the main screen created from the page's graphics. Per-PLC
        /// settings, comment download flags, toolbars, menus, scripts and the module configuration
        /// page follow. selectedPLCName feeds LoadDefaultPLCTypeFromIni and projectFileName
        /// supplies the saved path.
        /// </summary>
        public virtual void onLadderFileNew(bool isNewFile, ILadder ladder, string selectedPLCName, string projectFileName)
        {
            //If we neither need to create a new program or open an existing one,
            //don't open the new program and return without doing anything
            if (!isNewFile && ladder == null)
                return;

            // The active editor kind is set before pages are closed and recreated, so calls made
            // while the new page is built see a ladder editor.
            mainForm.ActiveProgramEditor = FT1AProgramType.LadderDiagram;

            // Every open page is closed before the main page is made, so the FindDocument and
            // GetActiveDocument calls below can only find pages opened by this method.
            mainForm.CloseAllDocuments();

            // Creating new file instance

            LadderEditorPage newLADDocument = (LadderEditorPage)(WindOINV3.WNVManager.Default.IsWNV4 ? CreateNewDocument(DocumentTypes.MainProgram, isNewFile) : CreateNewDocument(DocumentTypes.MainProgram));

            // Only a new file gets a default path and a PLC type chosen here; an opened ladder
            // keeps the path the page was given and the PLC type already held in GlobalFunctions.
            if (isNewFile)
            {
                // With no project file name the default name set by CreateNewDocument stays
                // unchanged.
                if (!String.IsNullOrEmpty(projectFileName))
                {
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // For WNV4 the ".pn4" suffix is added to the default name that
                        // CreateNewDocument set, and the directory of projectFileName is ignored.
                        newLADDocument.FilePath = Path.ChangeExtension(newLADDocument.FilePath, ".pn4");
                    }
                    else
                    {
                        // Outside WNV4 mode the directory and base name of projectFileName are
                        // kept and the extension is replaced by .pjw: "D:\Work\Line1.abc" becomes
                        // "D:\Work\Line1" and then "D:\Work\Line1.pjw".
                        newLADDocument.FilePath = Path.GetDirectoryName(projectFileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(projectFileName);
                        newLADDocument.FilePath += ".pjw";
                    }
                }

                // The counter is advanced once per new file, after the page has already taken its
                // default name.
                nextDocumentNumber++;
                // When ReadDefaultPLCFromIni is set the ini default PLC is loaded here; the else
                // branch below loads it again for every invoker except Nv2Compare, where FC6ANT2
                // is set right after and replaces it.
                if (ReadDefaultPLCFromIni)
                {
                    LoadDefaultPLCTypeFromIni(selectedPLCName);
                }
                // For the Nv2Compare invoker the PLC type is fixed and the page path is replaced
                // by the PLC-dependent default project name, so any path built above from
                // projectFileName is dropped.
                if (mainForm.Invoker == TALVINIAApplications.Nv2Compare)
                {
                    GlobalFunctions.PLCType = EnumPLCTypes.FC6ANT2;
                    newLADDocument.FilePath = PLCTypeDependentFunctionality.Instance.GetDefaultProjectName();
                }
                else
                {
                    LoadDefaultPLCTypeFromIni(selectedPLCName);
                }
            }

            // An opened WNV4 project keeps only the file name part of projectFileName, so
            // "dir\Panel.pn4" becomes "Panel.pn4".
            if (!isNewFile && WindOINV3.WNVManager.Default.IsWNV4 && !string.IsNullOrEmpty(projectFileName))
            {
                newLADDocument.FilePath = Path.GetFileName(projectFileName);
            }

            // The PLC type, possibly just changed above, is copied to the form and to the page in
            // one assignment chain so both agree before the page is shown.
            mainForm.CurrentPLC = newLADDocument.PLCType = GlobalFunctions.PLCType;
            newLADDocument.PLCName = GlobalFunctions.CurrentPLC;
            // The page has to be shown before its DiagramID, graphics object and client rectangle
            // are used below to create the main screen.
            mainForm.ShowTabPage(newLADDocument);
            // Error messages stay hidden while the project is set up; CreateProjectFileForWCF
            // turns them on again after this method returns.
            mainForm.InfoWindow.ShowErrorMessages(false);

            if (isNewFile)
            {
                // The main screen is built from the visible page. Outside WNV4 mode the ladder is
                // then fetched from the screen manager, which replaces the null that callers such
                // as CreateProjectFileForWCF pass; in WNV4 mode a bare Ladder object stands in for
                // it.
                mainForm.ScreenManager.CreateMainScreen(newLADDocument.DiagramID, newLADDocument.GetGraphicsObject(), newLADDocument.ClientRectangle);
                if (!WindOINV3.WNVManager.Default.IsWNV4)
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                }
                else
                {
                    ladder = new WindLDR.DataClasses.Ladder();
                }
                // Project file settings are applied to the new ladder before the FT1A dialog below
                // reads its function area settings.
                SetFileSettingForNewProject(newLADDocument, projectFileName, ladder);
                mainForm.UpdateDisableRungState();

                // For FT1A controllers outside WNV4 mode the user chooses whether LCD ladder
                // program editing is allowed. The dialog opens with the current setting, and only
                // OK writes the returned value both to the setting field and to the function area
                // data; Cancel leaves both unchanged.
                if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && !WindOINV3.WNVManager.Default.IsWNV4)
                {
                    FunctionAreaSettings.FAS_FT1A fas_FT1A = ladder.GetPlc().GetFunctionAreaSettings() as FunctionAreaSettings.FAS_FT1A;
                    global::DialogManager.frmFT1ALadderProgramEditingDialog dlg = new global::DialogManager.frmFT1ALadderProgramEditingDialog(fas_FT1A.LCDSetting.LadderProgramEditingEnabled);
                    
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                       fas_FT1A.LCDSetting.LadderProgramEditingEnabled = dlg.LcdLadderSettings; 
                        fas_FT1A.UpdateFunctionAreaSettingData(dlg.LcdLadderSettings);
                    }
                }

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Cleared once the new project is set up, so later code that reads
                    // IsNewProject treats the panel project as existing.
                    WindOINV3.WNVManager.Default.IsNewProject = false;
                }
            }

            mainForm.EnableDisablePrintSettingOptions();

            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // Continuation lines are always removed and then added back only when IsRPRFixed
                // is set, so the loaded ladder follows the current preference whatever it was
                // saved with.
                ladder.RemoveContinuationLines();

                if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    ladder.AddContinuationLines();
                }

                // The view returns to the saved position and rung start pixels are recalculated
                // after the continuation line changes above; SavedFilePath then records the page
                // path as the ladder's saved location.
                ladder.SetCurrentStartPostion(ladder.SavedPosition);
                ladder.RecalculateRungStartPixels();
                ladder.SavedFilePath = newLADDocument.FilePath;
            }

            // Context menus are enabled for editing and monitoring, and the main menu is attached
            // only when a page is active.
            mainForm.SetMainContextMenuBarEnableDisable(true);
            mainForm.SetMonitoringContextMenuBarEnableDisable(true);

            // The panel editor's ladder page is never shown, so no page is active there (032's copy checks each use).
            if (mainForm.GetActiveDocument() != null)
                mainForm.MainContextMenuBar.SetContextMenuEx(mainForm.GetActiveDocument(), mainForm.ToolBarService.ContextMenu);

            // Docked windows are laid out and the project tree rebuilt only when the new main page
            // is the form's single child window; IsLayoutLoading is set for the duration of that
            // layout work and cleared afterwards.
            if (mainForm.MdiChildren.Length == 1)
            {
                mainForm.IsLayoutLoading = true;

                // The cross reference window and the property sheet open automatically only for a
                // new file and only when the ladder preferences ask for them; each is then
                // returned to its saved auto-hide state.
                if (isNewFile == true && WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow == true)
                {
                    SetCRButtonAndShowCRWindow(string.Empty);
                    mainForm.RestoreAutoHideState(Toolbars.CrossReference);
                }

                if (isNewFile == true && WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayPropertySheet == true)
                {
                    mainForm.ShowHideDockContainer(Toolbars.PropertySheet, true);
                    mainForm.RestoreAutoHideState(Toolbars.PropertySheet);
                }

                mainForm.IsLayoutLoading = false;

                // The project tree is rooted at the page's file name, and the save button is
                // disabled because nothing has been changed yet.
                mainForm.ProjectWindow.InitiateTreeView(Path.GetFileName(newLADDocument.FilePath));
                mainForm.EnableSaveButton(false);
            }

            // Adding new message list
            if (mainForm.GetActiveDocument() != null)
                User32.SetFocus(mainForm.GetActiveDocument().Handle);
            // A message list with ID -1 is added, the ID this class uses for the main program in
            // FindDocument and ShowTabPage.
            WindLDR.MessageHandler.MessageHandler.AddMessageList(new WindLDR.MessageHandler.MessageList(-1));

            // Rung information on the toolbar is refreshed before the cross reference and find
            // instruction dialogs are updated for the new program.
            ToolBarService barService = ToolBarService.Instance;
            barService.SetRungInfo();

            UpdateCrossReferenceDialog();
            UpdateFindInstructionDialog();

            // Each comment download option is read with GetCommentDownloadSettings under its own
            // ini key, with a 1 or 0 passed alongside; the program configuration flag alone is set
            // to true without an ini key, and the overall download status is read last.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.TAG, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.TAGCOMMENTS_EXCLUDE_SDRSIR, GetCommentDownloadSettings("Comment Download_Exclude_SDR_SIR", 0));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.RUNGCOMMENTS, GetCommentDownloadSettings("Comment Download RungComments", 1));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.CUSTOMMONITORS, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.FILENAME, GetCommentDownloadSettings("Comment Download FileName", 0));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.BOOKMARKS, GetCommentDownloadSettings("Comment Download Bookmarks", 0));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.RUNG_COMMENT_FORMATS, GetCommentDownloadSettings("Comment Download RungCommentFormats", 0));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.REMOTE_HOST_LIST, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.EMAIL_ADDRESS_BOOK, GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.RECIPIE, GetCommentDownloadSettings("CommentDownloadRecipe", 1));
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.PLCCONFIGURATION_PROGRAM_CONFIGURATION, true);
                ladder.SetCommentDownloadSetting((int)COMMENT_DOWNLOAD.EDS, GetCommentDownloadSettings("CommentDownloadEDS", 1));
                ladder.SetDownloadCommentStatus(GetCommentDownloadSettings("Download Comment", 1));
            }
            if (mainForm.GetActiveDocument() != null)
                mainForm.GetActiveDocument().Invalidate();
            // Undo and redo stacks of the previous project are cleared, a new pair is created for
            // the active page's diagram, and the toolbar buttons are then refreshed to match.
            mainForm.ScreenManager.ClearUndoRedoStackList();
            if (mainForm.GetActiveDocument() != null)
                mainForm.ScreenManager.CreateNewUndoAndRedoStack(((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID);
            mainForm.EnableDisableUndoRedoToolstripButtons();

            // Cleared so the next simulation run is treated as the first for this project.
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The extra data register and endian flags are global, so they are reloaded from
                // the new PLC's settings; when the PLC has no 32-bit data storage setting,
                // upper-word ordering is forced on.
                GlobalFunctions.IsEnableExtraDataRegister = ladder.GetPlc().IsD10000Enabled();

                if (PLCTypeDependentFunctionality.Instance.Supports32BitDataStorageSettingsForDeviceSettingsOfFAS())
                {
                    GlobalFunctions.IsEndianUpperWord = ladder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }
            }

            // Status bar items for PLC selection and cursor position are enabled, and the status
            // bar, instruction toolbar and help buttons are rebuilt for the PLC settled above.
            mainForm.SetStatusBarContextMenu(true);
            mainForm.SetMainStatusBarItemEnableDisable("btnStbrPLCSelection", true);
            mainForm.SetMainStatusBarItemEnableDisable("lblStbrColumnPosition", true);
            mainForm.SetMainStatusBarItemEnableDisable("lblStbrLinePosition", true);
            mainForm.SetMainStatusBarItemEnableDisable("lblStbrRungPosition", true);
            barService.RefreshStatusBarForSelectedPLC();
            barService.RegisterInstructionToolBar(GlobalFunctions.CurrentPLC, false);
            mainForm.SetHelpButtonsForSelectedPLC(GlobalFunctions.PLCType);
            mainForm.InitMainFormForWCF();
            // The panel editor's copy (032) enables its own menus, the form's two-argument EnableMenus.
            if (WindOINV3.WNVManager.Default.IsWNV4)
                mainForm.EnableMenus(true, false);
            else
                mainForm.EnableMenus(true);
            mainForm.EnableDisablePasteButton(true);
            // Split and join buttons and the column control are set only in editing modes; in
            // Monitor or Simulation their state is left as it was.
            if (mainForm.EditorMode != EnumEditorMode.Monitor && mainForm.EditorMode != EnumEditorMode.Simulation)
            {
                bool isValidSplitPosDefault = ((IProgram)ladder).IsValidSplitPosition();
                bool isValidJoinPosDefault = ((IProgram)ladder).IsValidJoinPosition();
                bool isRPRFixed = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;

                mainForm.SetSplitJoinRungState(isValidSplitPosDefault, isValidJoinPosDefault);
                mainForm.SetNoOfColumnControlState(isRPRFixed);
            }

            // IsFileNew marks the ladder as never saved. With the RTC invoker the ladder is marked
            // as existing even when it was just created; CreateProjectFileForWCF sets that invoker
            // before calling here and saves right after.
            if (isNewFile && mainForm.Invoker != TALVINIAApplications.RTC)
            {
                ladder.IsFileNew = true;
            }
            else
            {
                ladder.IsFileNew = false;
            }

            // The backup timer is started only when automatic file save is turned on.
            if (WindLDROptions.WindLDROptionsData.Instance.AutomaticFileSave == true)
            {
                SetBackupTimer();
            }

            // Custom HTML folders are created only for PLCs that support them;
            // CreateCustomHTMLRootFolder also starts the folder watcher.
            if(IsPLCSupportsCustomHTML())    
            {
                MainController.Instance.CreateCustomHTMLRootFolder(ladder);
            }
            
            // For PLCs with scripts the script service is created once and kept on the form, with
            // its function list read from the Display section of the serializer's ini file; each
            // later call only creates the script folder for the current ladder.
            if (PLCTypeDependentFunctionality.Instance.SupportsScript())
            {
                if (mainForm.ScriptService == null)
                {
                    INIFile iniFile = INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(ladder);
            }
            // The subroutine folder is added or removed for the program type, and the toolbar
            // display is set for a new or opened file.
            DeleteOrAddSubroutineFolderOnProgramType();
            SetToolBarDisplay(isNewFile);

            // For PLCs with expansion modules a new file first opens the module configuration page
            // and then switches back, leaving the main program page active.
            if(isNewFile && GlobalFunctions.IsEnableExpansionModules(GlobalFunctions.PLCType))
            {
                ShowFC6AExpansionModulePage();
                ShowMainProgramPage();
            }
            if(isNewFile)
            {
                // The program size bar starts at zero only for a new file; an opened project keeps
                // the size it already shows.
                mainForm.SetBarProgramSize(0, MainForm.PROGRAM_SIZE_STATUS.Initial);
            }

            // Column buttons are enabled or disabled to match the state set above, and a new file
            // ends with the workspace selected.
            mainForm.EnabledisableColumnButton();

            if(isNewFile)
            {
                mainForm.ShowWorkspaceSelectedByDefault();
            }
        }

        /// <summary>
        /// Opens an editor page for a subroutine that already exists in the main ladder. A null
        /// subroutine returns at once. The page takes the subroutine's display text and ID,
        /// registers a program screen with the screen manager, and shares the main page's temporary
        /// folder. Any exception is logged and written to the console and not rethrown, so the
        /// caller sees only that no page opened.
        /// </summary>
        private void CreateNewProgramScreen(ISubroutine subroutine, bool skipPassword)
        {
            if (subroutine == null)
            {
                return;
            }
            try
            {
                //Check for password protect here.
                if (subroutine.IsProtected == true && skipPassword == false)
                {
                    // A protected subroutine asks for its password unless skipPassword is set;
                    // CreateNewSubroutine passes true because the protection was set just now. A
                    // refused password returns before any page is made.
                    dialogManager diag = new dialogManager();

                    if (((IDialogManager)diag).ShowProtectErrorDialog(mainForm, ProtectionRemovalMode.Open, subroutine.Password, subroutine.Number) == false)
                    {
                        return;
                    }
                }

                // The subroutine page needs the main page's temporary folder, so a closed main
                // page is re-added from the screen manager's main program first.
                LDRDocument mainLadDocument = mainForm.FindDocument(-1);
                if (mainLadDocument == null)
                {
                    // Get the main LD; assumes that there will always be a MNL file linked to LD 
                    ILadder ladder = (ILadder)mainForm.ScreenManager.GetMainProgram();
                    mainLadDocument = AddMainProgram(ladder);
                }

                // Creating new file instance
                LadderEditorPage subLADDocument = (LadderEditorPage)CreateNewDocument(DocumentTypes.Subroutine);

                // The display text serves as both the tab caption and the FilePath, and DiagramID
                // takes the subroutine's ID so that FindDocument finds this page the next time it
                // is opened.
                subLADDocument.Text = subroutine.DisplayText;
                subLADDocument.FilePath = subLADDocument.Text;
                subLADDocument.DiagramID = subroutine.ID;
                subLADDocument.IsNewProject = false;
                subLADDocument.TemporaryFolderPath = mainLadDocument.TemporaryFolderPath;

                // The graphics object is needed only while the program screen is registered, and
                // the using block disposes it right after.
                using (Graphics graphics = subLADDocument.CreateGraphics())
                {
                    mainForm.ScreenManager.AddProgramScreen(subroutine.ID, graphics, subLADDocument.ClientRectangle, subroutine);
                }

                // The new screen starts in the form's current editor mode.
                mainForm.ScreenManager.SetEditorMode(subroutine.ID, mainForm.EditorMode);
                // After a download or while a read is in the ReadUndefined state the screen and
                // its undo/redo stacks are registered but the page is disposed without being
                // shown, so the program is ready for use without a tab opening.
                if (MainController.Instance.CurrentFileState == ProjectState.DownloadSuccess ||
                    MainController.Instance.CurrentFileState == ProjectState.ReadUndefined)
                {
                    mainForm.ScreenManager.CreateNewUndoAndRedoStack(subLADDocument.DiagramID);
                    subLADDocument.Dispose();
                    return;
                }
                else
                {
                    mainForm.ShowTabPage(subLADDocument);
                }


                // The remaining steps enable menus, attach the context menu, create the page's
                // undo/redo stacks and refresh the status bar for the newly shown page.
                mainForm.UpdateDisableRungState();
                mainForm.SetMainContextMenuBarEnableDisable(true);
                mainForm.SetMonitoringContextMenuBarEnableDisable(true);
                mainForm.EnableSaveButton(false);

                mainForm.MainContextMenuBar.SetContextMenuEx(subLADDocument, mainForm.ToolBarService.ContextMenu);

                mainForm.ScreenManager.CreateNewUndoAndRedoStack(subLADDocument.DiagramID);
                mainForm.EnableDisableUndoRedoToolstripButtons();
                mainForm.SetStatusBarContextMenu(true);
                ToolBarService.Instance.SetRungInfo();
                mainForm.InitMainFormForWCF();

                // Split, join and column controls are updated only outside Monitor and Simulation,
                // using the subroutine's own split and join positions.
                if (mainForm.EditorMode != EnumEditorMode.Monitor && mainForm.EditorMode != EnumEditorMode.Simulation)
                {
                    bool isValidSplitPosDefault = subroutine.IsValidSplitPosition();
                    bool isValidJoinPosDefault = subroutine.IsValidJoinPosition();
                    bool isRPRFixed = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;

                    mainForm.SetSplitJoinRungState(isValidSplitPosDefault, isValidJoinPosDefault);
                    mainForm.SetNoOfColumnControlState(isRPRFixed);
                }

                subLADDocument.Invalidate();
                User32.SetFocus(subLADDocument.Handle);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));

                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Opens an editor page for an existing user-defined macro in the same way as the
        /// subroutine overload. bShow set to false registers the screen and undo/redo stacks but
        /// disposes the page without showing it. userDefineMacro is used without a null check.
        /// Exceptions are logged and written to the console.
        /// </summary>
        private void CreateNewProgramScreen(IUserDefineMacro userDefineMacro, bool skipPassword, bool bShow = true)
        {
            try
            {
                //Check for password protect here.
                if (userDefineMacro.IsProtected == true && skipPassword == false)
                {
                    dialogManager diag = new dialogManager();
                    // The password dialog receives the external macro number from
                    // UserDefineMacro.ConvertToExternalNo, not the internal Number.
                    int userDefineMacroNo = UserDefineMacro.ConvertToExternalNo(userDefineMacro.Number);
                    if (((IDialogManager)diag).ShowProtectErrorDialog(mainForm, ProtectionRemovalMode.OpenUserDefineMacro, userDefineMacro.Password, userDefineMacroNo) == false)
                    {
                        return;
                    }
                }

                // A closed main page is re-added first because the macro page copies its temporary
                // folder.
                LDRDocument mainLadDocument = mainForm.FindDocument(-1);
                if (mainLadDocument == null)
                {
                    // Get the main LD; assumes that there will always be a MNL file linked to LD 
                    ILadder ladder = (ILadder)mainForm.ScreenManager.GetMainProgram();
                    mainLadDocument = AddMainProgram(ladder);
                }

                // Creating new file instance
                LadderEditorPage UDMDocument = (LadderEditorPage)CreateNewDocument(DocumentTypes.UserDefineMacro);

                UDMDocument.Text = userDefineMacro.DisplayText;
                UDMDocument.FilePath = UDMDocument.Text;
                UDMDocument.DiagramID = userDefineMacro.ID;
                UDMDocument.IsNewProject = false;
                UDMDocument.TemporaryFolderPath = mainLadDocument.TemporaryFolderPath;

                using (Graphics graphics = UDMDocument.CreateGraphics())
                {
                    mainForm.ScreenManager.AddProgramScreen(userDefineMacro.ID, graphics, UDMDocument.ClientRectangle, userDefineMacro);
                }

                mainForm.ScreenManager.SetEditorMode(userDefineMacro.ID, mainForm.EditorMode);
                // Besides a finished download, the OpenSelectedUDMAC state and bShow set to false
                // also register the screen without showing a tab.
                if (MainController.Instance.CurrentFileState == ProjectState.DownloadSuccess ||
                    MainController.Instance.CurrentFileState == ProjectState.OpenSelectedUDMAC ||
                    bShow == false)
                {
                    mainForm.ScreenManager.CreateNewUndoAndRedoStack(UDMDocument.DiagramID);
                    UDMDocument.Dispose();
                    return;
                }
                else
                {
                    mainForm.ShowTabPage(UDMDocument);
                }



                mainForm.UpdateDisableRungState();
                mainForm.SetMainContextMenuBarEnableDisable(true);
                mainForm.SetMonitoringContextMenuBarEnableDisable(true);
                mainForm.EnableSaveButton(false);

                mainForm.MainContextMenuBar.SetContextMenuEx(UDMDocument, mainForm.ToolBarService.ContextMenu);

                mainForm.ScreenManager.CreateNewUndoAndRedoStack(UDMDocument.DiagramID);
                mainForm.EnableDisableUndoRedoToolstripButtons();
                mainForm.SetStatusBarContextMenu(true);
                ToolBarService.Instance.SetRungInfo();
                mainForm.InitMainFormForWCF();

                if (mainForm.EditorMode != EnumEditorMode.Monitor && mainForm.EditorMode != EnumEditorMode.Simulation)
                {
                    bool isValidSplitPosDefault = userDefineMacro.IsValidSplitPosition();
                    bool isValidJoinPosDefault = userDefineMacro.IsValidJoinPosition();
                    bool isRPRFixed = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;

                    mainForm.SetSplitJoinRungState(isValidSplitPosDefault, isValidJoinPosDefault);
                    mainForm.SetNoOfColumnControlState(isRPRFixed);
                }

                // In Monitor, Simulation and WaveformEditor modes the controller is told about the
                // new macro page through OnCreateNewUserDefinedMacroScreen.
                if (mainForm.EditorMode == EnumEditorMode.Monitor
                    || mainForm.EditorMode == EnumEditorMode.Simulation
                    || mainForm.EditorMode == EnumEditorMode.WaveformEditor)
                {
                    MainController.Instance.OnCreateNewUserDefinedMacroScreen(UDMDocument);    
                }
                UDMDocument.Invalidate();
                User32.SetFocus(UDMDocument.Handle);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));

                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Asks for a target file and saves the project, a downloader file or an NV3 project
        /// depending on the exact filter string passed. FBD programs go straight to SaveFile. The
        /// dialog loop repeats after each rejected name and ends on a save, a cancel or an
        /// unexpected error. dialogResult becomes OK only in the project branch after SaveProject;
        /// every other way out, the downloader branch included, returns Cancel.
        /// </summary>
        public override DialogResult SaveFileAs(string fileTypeFilter)
        {
            bool allowSave = false;
            bool keepLoop = false;
            string fileName = string.Empty;
            DialogResult dialogResult = DialogResult.Cancel;

            if (GlobalFunctions.IsFBDProgram())
            {
                return MainController.Instance.SaveFile();
            }
            // The keyboard layout is switched to the system default for the dialog and restored
            // once the loop ends.
            InputLanguage systemLanguage = InputLanguage.CurrentInputLanguage;
            InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;

            // The main page is looked up by the ladder's ID and re-added when closed, because its
            // path and temporary folder are read below.
            ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();
            LDRDocument document = mainForm.FindDocument(ladderProgram.ID);

            // constProjectFileName is set to the current file name without extension before the
            // dialog opens.
            constProjectFileName = Path.GetFileNameWithoutExtension(ladderProgram.FileName);
            
            if (document == null)
            {
                document = AddMainProgram(ladderProgram);
            }

            int ID = document.DiagramID;
            ISerializer serializer = new LadderSerialiser();
            string fileSavePath = string.Empty;
            WindLDROptionsData options = WindLDROptionsData.Instance;
            // The symbol table of the main page's diagram is saved with the project and passed to
            // the program configuration dialog.
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ID);

            SaveFileDialog dialog = new SaveFileDialog();
            string convertString = string.Empty;            

            // allowSave starts true; in the downloader branch a failed conversion to mnemonics
            // turns it false, and then the loop below never runs and Cancel is returned.
            allowSave = true;
            {
                
                // The filter strings are compared exactly, so only these literal values select the
                // downloader or NV3 behaviour; any other value gets the project file filter.
                if (fileTypeFilter == "Downloader Project (*.zld)|*.zld")
                {
                    dialog.Filter = GlobalFunctions.GetCultureSpecificFileType("Downloader Project (*.zld)|*.zld");
                    dialog.InitialDirectory = options.DefaultFileLocation;
                    dialog.FileName = Path.GetFileNameWithoutExtension(document.FilePath);
                    // The ladder is converted to mnemonics before the dialog opens, and
                    // convertString receives the code that SaveDownloaderFile writes later.
                    allowSave = ConvertLadderToMnemonics(ladderProgram, ref convertString, false, false,false);
                }
                else
                {
                    if (fileTypeFilter == "WindO/I-NV3 Project (*.nft) | *.nft")
                    {
                        dialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
                    }
                    else
                    {
                        dialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                    }
                    // The dialog starts with the ladder's current file name, and fileName keeps it
                    // so the dialog can be reset after a PathTooLongException.
                    dialog.FileName = Path.GetFileName(ladderProgram.FileName);

                    fileName = dialog.FileName;

                    // A never-saved ladder opens in the default location when one is set; a saved
                    // ladder opens in its own folder when that folder still exists.
                    if (ladderProgram.IsFileNew == true)
                    {
                        if (!string.IsNullOrEmpty(options.DefaultFileLocation))
                        {
                            dialog.InitialDirectory = options.DefaultFileLocation;
                        }
                    }
                    else if ((Directory.Exists(Path.GetDirectoryName(document.FilePath)) == true &&
                             fileTypeFilter != "Downloader Project (*.zld)|*.zld"))
                    {
                        dialog.InitialDirectory = Path.GetDirectoryName(document.FilePath);
                    }
                }

                // For PLCs whose save-as dialog uses a fixed name, the default file location
                // replaces any directory chosen above.
                if (EnumNameAndCtrlSaveAsButton.SaveAsDialogWithFixedName == PLCTypeDependentFunctionality.Instance.GetNameAndCtrlSaveAsButton())
                {
                    dialog.InitialDirectory = options.DefaultFileLocation;
                }


                dialog.FilterIndex = 1;

                // When comparing projects the dialog title asks for the destination.
                if (GlobalFunctions.IsCompareProject)
                {
                    dialog.Title = XMLResourceManager.Default.GetMLString("WNV_FILE_DIALOG_DESTINATION");
                }

                keepLoop = true;

                // Each pass may show the program configuration dialog and the file dialog; passes
                // end when keepLoop is cleared or allowSave is false.
                while (keepLoop && allowSave)
                {
                    try
                    {
                        // For FC6A downloader files the program configuration dialog appears
                        // before every file dialog, and cancelling it ends the loop without
                        // saving.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && fileTypeFilter == "Downloader Project (*.zld)|*.zld")
                        {
                            if (!((IDialogManager)(new dialogManager())).ShowPLCProgramConfiguration(GetMainProgram(), symbolTable))
                            {
                                keepLoop = false;
                                continue;
                            }
                        }

                        // Cancelling the file dialog ends the loop with the Cancel result.
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // isFileReadOnly starts true and turns false only when the chosen file
                            // exists and is read-only, so true means writing may go ahead;
                            // isReadOnly then holds the full path shown in the warning.
                            bool isFileReadOnly = true;
                            string isReadOnly = string.Empty;
                            fileName = dialog.FileName;
                            // In WNV4 mode the project name, new name, save path and file name are
                            // all set to the chosen path before the name checks below run.
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVManager.Default.ProjectName = dialog.FileName;
                                WindOINV3.WNVManager.Default.NewProjectName = dialog.FileName;

                                WindOINV3.WNVManager.Default.CurrentProjectSavePath = WindOINV3.WNVManager.Default.CurrentProjectFileName = dialog.FileName;
                            }

                            if (File.Exists(dialog.FileName) == true)
                            {
                                FileInfo fileInfo = new FileInfo(dialog.FileName);
                                if (fileInfo.IsReadOnly == true)
                                {
                                    isReadOnly = fileInfo.FullName;
                                    isFileReadOnly = false;
                                }
                            }

                            if (isFileReadOnly == true)
                            {
                                if (fileTypeFilter.Equals("Downloader Project (*.zld)|*.zld"))
                                {
                                    string name = Path.GetFileName(dialog.FileName);
                                    // Downloader names must be at most 100 characters and match
                                    // the pattern; a 101-character name shows the length message
                                    // and the loop asks again.
                                    if (name.Length <= 100)
                                    {
                                        Regex r = new Regex("^[a-zA-Z0-9 _-]+(.zld)?$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
                                        if (r.IsMatch(name))
                                        {
                                            // The loop stops as soon as the name is accepted; only
                                            // a successful SaveDownloaderFile clears undo/redo,
                                            // resets the backup and marks the project as saved.
                                            fileSavePath = dialog.FileName;
                                            keepLoop = false;
                                            // The undo/redo lists are cleared and the project is
                                            // marked as no longer new only when the downloader
                                            // file was written.
                                            if (SaveDownloaderFile(ladderProgram, fileSavePath, convertString))
                                            {
                                                ClearUndoRedoList();
                                                if (!string.IsNullOrEmpty(BackupFileName))
                                                {
                                                    DeleteBackupProject();
                                                    EnableBackupTimer(true);
                                                }

                                                document.IsNewProject = false;
                                                ladderProgram.IsFileNew = false;
                                            }
                                        }
                                        else
                                        {
                                            string caption = string.Empty;
                                            string alphaNumericCheck = string.Empty;

                                            // FC6A gets the program configuration file name
                                            // message with a fixed caption, other PLCs the
                                            // alphanumeric-only message; keepLoop stays true, so
                                            // the dialog opens again afterwards.
                                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && fileTypeFilter == "Downloader Project (*.zld)|*.zld")
                                            {
                                                caption = xmlResourceManager.GetMLString("PLC_PROGRAM_CONFIGURATION_FILENAME_INVALID_0");
                                                alphaNumericCheck = "WindLDR";
                                            }
                                            else
                                            {
                                                caption = xmlResourceManager.GetMLString("ALPHA_NUMERIC_ONLY");
                                                alphaNumericCheck = xmlResourceManager.GetMLString("IDS_ERROR");
                                            }   
                                            MessageBox.Show(caption, alphaNumericCheck, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        string maxFileSizeExceed = xmlResourceManager.GetMLString("MAX_FILENAME_LENGTH");
                                        string shortError = xmlResourceManager.GetMLString("IDS_ERROR");

                                        MessageBox.Show(maxFileSizeExceed, shortError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // The project branch ends the loop by default; the NFT checks
                                    // below set it again and continue so another name can be
                                    // chosen.
                                    keepLoop = false;

                                    #region NFT file name and length check
                                    if (fileTypeFilter.Equals("WindO/I-NV3 Project (*.nft) | *.nft"))
                                    {
                                        string nftFileName = Path.GetFileName(dialog.FileName);
                                        // The NFT file name may take at most 50 bytes in UTF-8, so
                                        // 20 characters of 3 bytes each (60 bytes) are refused; a
                                        // full path over 260 characters is refused next.
                                        if (Encoding.UTF8.GetByteCount(Path.GetFileName(nftFileName)) > 50)
                                        {
                                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALIDFILE_50"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            keepLoop = true;
                                            continue;
                                        }

                                        if (dialog.FileName.Length > 260)
                                        {
                                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FILETOOLONG_50"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            keepLoop = true;
                                            continue;
                                        }
                                    }
                                    #endregion

                                    // Cross reference data is exported before saving; outside WNV4
                                    // mode it is pushed to TCEManager, and the same list goes to
                                    // UpdateTCEProgramFile at the end.
                                    System.Collections.Generic.List<DeviceInfo> crwList = ExportCRWData();
                                    if (!WindOINV3.WNVManager.Default.IsWNV4)
                                    {
                                        TCEManager.Instance.RefreshCRWData(crwList);
                                    }

                                    fileSavePath = dialog.FileName;
                                    // When CheckFileExtension rejects the path, .pjw is appended:
                                    // "dir\Plant" becomes "dir\Plant.pjw".
                                    if (!CheckFileExtension(fileSavePath))
                                    {
                                        fileSavePath += ".pjw";
                                    }

                                    // The page path is made absolute, so the project tree,
                                    // SavedFilePath and the RTC file below all use the full path.
                                    document.FilePath = Path.GetFullPath(fileSavePath);

                                    // For the RTC invoker the cross reference list is also written
                                    // to an .XRF file in the temporary folder, named after the
                                    // project: folder + "Plant" with its extension changed to
                                    // .XRF. The folder path is joined without a separator, so it
                                    // has to end in one.
                                    if (mainForm.Invoker == TALVINIAApplications.RTC)
                                    {
                                        string ladderName = Path.GetFileNameWithoutExtension(document.FilePath);
                                        string newFileName = Path.ChangeExtension(document.TemporaryFolderPath + ladderName, ".XRF");
                                        WindLDR.TagManager.TagFileSerializer tagSerializer = new WindLDR.TagManager.TagFileSerializer();
                                        tagSerializer.SerializeCRWLst(newFileName, ExportCRWData());
                                    }
                                    // Custom HTML files are deleted when the PLC has no custom
                                    // HTML support, and system HTML data and web page editor
                                    // system files are deleted before every save.
                                    if (IsPLCSupportsCustomHTML() == false)
                                    {
                                        DeleteAllCustomHTMLFiles(null);
                                    }

                                    CustomHtmlData.DeleteSystemHtmlData();
                                    CustomHtmlData.DeleteWebPageEditorSystemFiles();

                                    // In WNV4 mode a blank Ladder and an empty custom monitor list
                                    // are saved from the WNV temporary folder; otherwise the real
                                    // ladder and its custom monitors are saved from the page's
                                    // temporary folder.
                                    if (WindOINV3.WNVManager.Default.IsWNV4)
                                    {
                                        serializer.SaveProject(Path.GetFileName(fileSavePath), Directory.GetParent(fileSavePath).FullName, WindOINV3.WNVManager.Default.TemporaryFolderPath, new WindLDR.DataClasses.Ladder(), symbolTable, new CustomMonitorDataList(), false, WindOINV3.WNVManager.Default.IsWNV4);
                                    }
                                    else
                                    {
                                    serializer.SaveProject(Path.GetFileName(fileSavePath),
                                                                Directory.GetParent(fileSavePath).FullName,
                                                                document.TemporaryFolderPath,
                                                                ladderProgram,
                                                                symbolTable,
                                                                ladderProgram.CustomMonitorList,                                                                
                                                                false,
                                                                false);
                                    }

                                    // Once written, every program is marked unmodified and the
                                    // result becomes OK.
                                    mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                                    dialogResult = DialogResult.OK;

                                    mainForm.ProjectWindow.SetFileName(Path.GetFileName(document.FilePath));

                                    // For fixed-name PLCs the project is still written under the
                                    // chosen name, but afterwards the page path and project tree
                                    // show the default project name in the chosen folder: saving
                                    // "dir\Mine.pjw" leaves the page at "dir\" plus the default
                                    // name.
                                    if (EnumNameAndCtrlSaveAsButton.SaveAsDialogWithFixedName == PLCTypeDependentFunctionality.Instance.GetNameAndCtrlSaveAsButton())
                                    {
                                        string defaultProjectName = PLCTypeDependentFunctionality.Instance.GetDefaultProjectName();
                                        document.FilePath = Path.GetDirectoryName(fileSavePath) + Path.DirectorySeparatorChar + defaultProjectName;
                                        mainForm.ProjectWindow.SetFileName(defaultProjectName);
                                    }

                                    document.IsNewProject = false;
                                    ladderProgram.IsFileNew = false;
                                    ladderProgram.SavedFilePath = document.FilePath;

                                    // File history is not updated for the RTC invoker.
                                    if (mainForm.Invoker != TALVINIAApplications.RTC)
                                    {
                                        mainForm.AddToFileHistory(fileSavePath);
                                    }

                                    // After a save the undo/redo lists are cleared, a backup
                                    // project is deleted and the backup timer re-armed when a
                                    // backup name exists, and the TCE program file is updated with
                                    // the exported list.
                                    ClearUndoRedoList();

                                    if (!string.IsNullOrEmpty(BackupFileName))
                                    {
                                        DeleteBackupProject();
                                        EnableBackupTimer(true);
                                    }

                                    UpdateTCEProgramFile(ladderProgram, crwList);
                                }
                            }
                            else
                            {
                                // The read-only warning replaces "%s" with the file's full path;
                                // keepLoop stays true, so another name can be chosen.
                                string caption = xmlResourceManager.GetMLString("WARNING_0");
                                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", isReadOnly), caption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            keepLoop = false;
                        }
                    }
                    catch (PathTooLongException exception)
                    {
                        keepLoop = true;
                        MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dialog.FileName = fileName;
                        ErrorLog log = new ErrorLog("Path is Too Long ", exception.StackTrace, ErrorType.Exception);
                        ErrorLogHandler.Instance.AddErrorLog(log);
                    }
                    catch (Exception exp)
                    {
                        keepLoop = false;
                        MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorLog log = new ErrorLog("Save File ", exp.StackTrace, ErrorType.Exception);
                        ErrorLogHandler.Instance.AddErrorLog(log);
                    }
                }
                // The dialog is disposed and the saved keyboard layout restored after the loop,
                // whether or not a file was written.
                dialog.Dispose();
                InputLanguage.CurrentInputLanguage = systemLanguage;
            }
            // A visible cross reference window is refreshed so it follows the saved project.
            if (mainForm.IsCrossRefWindowVisible)
            {
                SetCRButtonAndShowCRWindow(string.Empty);
            }
            return dialogResult;
        }

        /// <summary>
        /// Looks the subroutine up by number in the main ladder and either creates its page or
        /// brings the open page to the front and syncs the tab strip. CreateNewSubroutine passes
        /// the new subroutine's ID as the number. An unknown number opens nothing, and in every
        /// case the close-all controls are then enabled only when some page is active.
        /// </summary>
        public override void ShowSubroutinePage(int subroutineNumber, bool skipPassword)
        {
            ISubroutine subroutine = mainForm.ScreenManager.GetMainProgram().GetSubroutine(subroutineNumber);
            LDRDocument subRoutineDocument = (subroutine != null) ? mainForm.FindDocument(subroutine.ID) : null;

            if (subroutine != null)
            {
                if (subRoutineDocument == null)
                {
                    CreateNewProgramScreen(subroutine, skipPassword);
                }
                else
                {
                    subRoutineDocument.Activate();
                    subRoutineDocument.Invalidate();
                    User32.SetFocus(subRoutineDocument.Handle);
                    mainForm.SyncronizeTab();
                }
            }
            if (mainForm.GetActiveDocument() == null)
            {
                mainForm.EnableDisableControlForCloseAll(false);
            }
            else
            {
                mainForm.EnableDisableControlForCloseAll(true);
            }
        }

        /// <summary>
        /// Creates the subroutine in the main ladder, applies protection and password, opens its
        /// page without asking for that password, marks the main program modified and refreshes the
        /// project tree.
        /// </summary>
        public override void CreateNewSubroutine(int subroutineNumber, string subroutineName, bool isProtected, string password)
        {
            ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();
            ISubroutine subRoutine = ladderProgram.CreateNewSubroutine(subroutineNumber, subroutineName);
            subRoutine.IsProtected = isProtected;
            subRoutine.Password = password;
            ShowSubroutinePage(subRoutine.ID, true);
            mainForm.ScreenManager.SetModifiedFlag(ladderProgram.ID, true);

            // Update project window with new sub-routine
            mainForm.ProjectWindow.UpdateAllProgramNodes();
        }

        /// <summary>
        /// Builds and saves a new project from settings sent by a remote client. The invoker is set
        /// to RTC first, so onLadderFileNew marks the new ladder as an existing file. The
        /// communication settings from data are applied to the new ladder, its modified flag
        /// follows the function area settings, and the project is saved. true is returned whatever
        /// the save result; exceptions pass to the caller after the finally block.
        /// </summary>
        public override Boolean CreateProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            try
            {
                
                // Symbol update events are suppressed only when automatic comment insertion is not
                // allowed for a first download; the finally block turns them back on in every
                // case.
                if (!IsAutoCommentInsertAllowed(AutoCommentImport.FirstTimeDownload))
                {
                    SuppressSymbolUpdateEvents(true);
                }

                ProjectSettingInformation projectSettingInfo = data as ProjectSettingInformation;
                MainController.mainForm.Invoker = TALVINIAApplications.RTC;
                // ComponentModel is used as the PLC name and FileName as the project file name for
                // the new project.
                this.onLadderFileNew(true, null, projectSettingInfo.ComponentModel, projectSettingInfo.FileName);

                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                if (ladder != null)
                {
                    mainForm.SetBarProgramSize(0, MainForm.PROGRAM_SIZE_STATUS.Initial);
                    ladder.GetPlc().GetFunctionAreaSettings().SetCommunicationSettingsForCreateProject(data);
                    SetModifiedFlag(ladder.ID, ladder.GetPlc().GetFunctionAreaSettings().IsModified);
                    mainForm.InfoWindow.ShowErrorMessages(true);
                    SaveFile();
                }
            }
            finally
            {
                SuppressSymbolUpdateEvents(false);               
            }

            return true;
        }

        /// <summary>
        /// Returns the program for the ID even when no page can be opened for it. -1 opens the main
        /// program, subroutine IDs and user-defined macro IDs open their pages with password
        /// checks, and any other ID only returns the program.
        /// </summary>
        public override IProgram ShowTabPage(int ladderDiagramID)
        {
            IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);

            if (ladderDiagramID == -1)
            {
                ShowMainProgramPage();
            }
            else if (Subroutine.IsSubroutineNo(ladderDiagramID) == true) // Subroutines
            {
                ShowSubroutinePage(ladderDiagramID, false);
            }
            else if (UserDefineMacro.IsUserDefineMacroNo(ladderDiagramID) == true) // UserDefineMacro
            {
                ShowUserDefineMacroPage(ladderDiagramID, false);
            }
            return program;
        }

        /// <summary>
        /// Looks the macro up by number and opens or reuses its page, forwarding bShow so the page
        /// can be prepared without a tab; the close-all controls follow whether a page is active.
        /// The lookup result is used without a null check.
        /// </summary>
        public override void ShowUserDefineMacroPage(int userDefineMacroNumber, bool skipPassword, bool bShow = true)
        {
            IUserDefineMacro userDefineMacro = mainForm.ScreenManager.GetMainProgram().GetUserDefineMacro(userDefineMacroNumber);
            LDRDocument userDefinemacroDocument = mainForm.FindDocument(userDefineMacro.ID);

            if (userDefinemacroDocument == null)
            {
                CreateNewProgramScreen(userDefineMacro, skipPassword, bShow);
            }
            else
            {
                userDefinemacroDocument.Activate();
                userDefinemacroDocument.Invalidate();
                User32.SetFocus(userDefinemacroDocument.Handle);
                mainForm.SyncronizeTab();
            }
            if (mainForm.GetActiveDocument() == null)
            {
                mainForm.EnableDisableControlForCloseAll(false);
            }
            else
            {
                mainForm.EnableDisableControlForCloseAll(true);
            }
        }

        /// <summary>
        /// Creates the macro under its external number, stores protection, password and argument
        /// device types, opens its page without a password prompt, marks the main program modified
        /// and refreshes the project tree.
        /// </summary>
        public override void CreateNewUserDefineMacro(int externalMacroNo, string userDefinedMacroName, bool isProtected, string password, int[] argDeviceType, bool bShow = true)
        {
            ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();
            IUserDefineMacro userDefineMacro = ladderProgram.CreateNewUserDefineMacro(externalMacroNo, userDefinedMacroName);
            userDefineMacro.IsProtected = isProtected;
            userDefineMacro.Password = password;
            userDefineMacro.ArgumentDeviceType = argDeviceType;
            ShowUserDefineMacroPage(userDefineMacro.ID, true, bShow);
            mainForm.ScreenManager.SetModifiedFlag(ladderProgram.ID, true);

            // Update project window with new sub-routine
            mainForm.ProjectWindow.UpdateAllProgramNodes();

        }



        /// <summary>
        /// Prepares the custom HTML folder tree for a ladder that has a file name. Nothing is
        /// created unless the root path is set and sits in the same directory as the ladder file: a
        /// ladder in "dir" and a root "dir\X" pass, a root elsewhere is skipped. The root, its user
        /// and system subfolders and the page file folder are each created only when missing, and
        /// then the folder watcher is registered.
        /// </summary>
        public override void CreateCustomHTMLRootFolder(ILadder ladder)
        {

            if (ladder != null && ladder.FileName != string.Empty)
            {
                string htmlRootPath = GlobalFunctions.CustomHTMLRootFolderPath;

                if (!string.IsNullOrEmpty(htmlRootPath) && Path.GetDirectoryName(ladder.FileName) == Path.GetDirectoryName(htmlRootPath))
                {
                    if (!Directory.Exists(htmlRootPath))
                    {
                        Directory.CreateDirectory(htmlRootPath);
                    }

                    string userSubfolderPath = GlobalFunctions.AppendDirectorySeparator(htmlRootPath) + "user";

                    if (!Directory.Exists(userSubfolderPath))
                    {
                        Directory.CreateDirectory(userSubfolderPath);
                    }

                    string sysSubfolderPath = GlobalFunctions.AppendDirectorySeparator(htmlRootPath) + "system";

                    if (!Directory.Exists(sysSubfolderPath))
                    {
                        Directory.CreateDirectory(sysSubfolderPath);
                    }

                    string subFolderPath = GetSavedFolderForPageFile();

                    if (!Directory.Exists(subFolderPath))
                    {
                        Directory.CreateDirectory(subFolderPath);
                    }
                    RegisterFileWatcher();
                }
            }
        }

        /// <summary>
        /// The single custom HTML folder watcher, created on the first RegisterFileWatcher call and
        /// kept for the controller's lifetime.
        /// </summary>
        private FileSystemWatcher customHTMLWatcher;

        /// <summary>
        /// Watches the custom HTML root folder, so that the project window's web page editor node
        /// follows the files added to it or deleted from it. Only one watcher is created.
        /// </summary>
        private void RegisterFileWatcher()
        {
            if (customHTMLWatcher == null)
            {
                // The watch path is taken once at creation; events are raised through mainForm, so
                // the handlers run on the form's thread, and subfolders such as user and system
                // are watched too.
                customHTMLWatcher = new FileSystemWatcher(GlobalFunctions.CustomHTMLRootFolderPath) { IncludeSubdirectories = true, SynchronizingObject = mainForm };
                customHTMLWatcher.Created += (sender, e) => mainForm.ProjectWindow.UpdateWebPageEditor();
                customHTMLWatcher.Deleted += (sender, e) => mainForm.ProjectWindow.UpdateWebPageEditor();
                customHTMLWatcher.EnableRaisingEvents = true;
            }
        }


        /// <summary>
        /// Makes an empty editor page for a document type. Only the main program gets a default
        /// name, a caption and a new symbol table; subroutine and macro pages come back bare for
        /// the caller to fill in, and any other type returns null. onLadderFileNew outside WNV4
        /// mode and both CreateNewProgramScreen overloads call this one-argument form.
        /// </summary>
        protected LDRDocument CreateNewDocument(DocumentTypes documentType)
        {
            LadderEditorPage document = null;

            switch (documentType)
            {
                case DocumentTypes.MainProgram:
                    {
                        document = new MainProgramPage();
                        int number = GetNextDocumentNo();
                        string projectName = PLCTypeDependentFunctionality.Instance.GetDefaultProjectName();
                        // A default project name without the "{0:D2}" placeholder is used as its
                        // base name; otherwise the localized default name gets the number
                        // formatted "##00", so 7 gives "07" and 123 gives "123". ".pjw" is
                        // appended in both cases.
                        if(!projectName.Contains("{0:D2}"))
                        {
                            projectName = Path.GetFileNameWithoutExtension(projectName);
                        }
                        else
                        {
                        projectName = xmlResourceManager.GetMLString("DEFAULT_PROJECT_NAME") + number.ToString("##00");
                        }

                        projectName += ".pjw";

                        document.FilePath = projectName;
                        document.FilePath = projectName;
                        document.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                        // The symbol table for the page's diagram is replaced by a new one, and
                        // then the tag text box, the global variable manager and the tag grid are
                        // bound to the table with ID -1.
                        mainForm.TagManager.DeleteSymbolTable(document.DiagramID);
                        mainForm.TagManager.AddSymbolTable(CreateSymbolTable(document.DiagramID));
                        TagGridTextBoxXEditControl.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                        TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1));
                        TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                        break;
                    }
                case DocumentTypes.Subroutine:
                    {
                        document = new SubroutinePage();
                        break;
                    }

              
                case DocumentTypes.UserDefineMacro:
                    {
                        document = new UserDefineMacroPage();
                        break;
                    }
            }
            return document;
        }


        public override bool IsProjectModified()
        {
            return mainForm.ScreenManager.IsProjectModified();
        }

        public override void SetModifiedFlag(int a_LadderDiagramID, bool a_isModified)
        {
            mainForm.ScreenManager.SetModifiedFlag(a_LadderDiagramID, a_isModified);
        }

        /// <summary>
        /// Marks for rebuild each rung that uses one of the given coil types. Every program of the
        /// main ladder is scanned; commented rungs and rungs already modified are skipped, and a
        /// rung stops being scanned at its first matching element. An empty list marks nothing, and
        /// nothing happens when there is no main ladder.
        /// </summary>
        public override void SetIsModifiedBySpecificInstructions(List<int> targetInstruction)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            if (ladder != null)
            {
                foreach (IProgram program in ladder.AllPrograms)
                {
                    foreach (IRung rung in program.RungList)
                    {
                        if (!rung.IsRungCommented() && !rung.IsModified)
                        {
                            foreach (IRungElement element in rung.RungElementList)
                            {
                                if (targetInstruction.Contains(element.GetCoilType()))
                                {
                                    rung.IsModified = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new dialog manager is created on each call and its conversion, custom HTML compare,
        /// MPFS2 extraction and script conversion delegates are pointed at this controller before
        /// the verify dialog runs on the main ladder.
        /// </summary>
        public override void ExecuteVerifyProgram()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            IDialogManager diag = new dialogManager();
            diag.DelConvertLadderToMnemonics += (ILadder program, ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize) => ConvertLadderToMnemonics(program, ref codeFileName, convertWithComments, updateLadderWithCommentSize);
            diag.CompareCustomHTMLDel += CompareCustomHTMLData;
            diag.ExtractMPFS2BinFileDel += ExtractMPFS2BinFile;

            diag.DelConvertScriptsToMnemonics += program => ConvertScriptsToMnemonics(program);
            diag.ShowVerifyProgramDialog(mainForm, ladder);
        }

        /// <summary>
        /// Update sheet with selected instance/rung number for UDM
        /// </summary>
        public void RefreshUserDefinedMacroSheetForSelectedUMACROInstruction(IRungElement element)
        {
            // Acts only on ladder pages other than user-defined macro editors, and only when the
            // selected element is a user-defined macro call.
            if (!(mainForm.GetActiveDocument() is LadderEditorPage))
            {
                return;
            }

            //enabling only for ladder editor instance.
            if (UserDefineMacro.IsUserDefineMacroNo(mainForm.GetActiveDocument().DiagramID))
            {
                return;
            }

            if (element == null || (element.GetCursorType() != (int)CursorMoveType.USERDEFINEDMACRO))
            {
                return;
            }

            // The macro number is parsed from the second operand: an AllocationNumber of "12"
            // selects list number 12; with fewer than two operands or a non-integer value the
            // sheet is left unchanged.
            List<WindLDR.Globals.Structures.OperandStruct> operandArray = element.GetOperandList();
            int userDefinedMacroNumber;
            if (operandArray.Count > 1 && int.TryParse(operandArray[1].AllocationNumber, out userDefinedMacroNumber))
            {
                mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(userDefinedMacroNumber);
            }

        }

        public override void ShowPropertySheetForSelectedInstruction()
        {
            try
            {
                // A page that is not a ladder page gives diagram 0 and no element, so the sheet is
                // cleared; the same non-null element as last time returns without rebuilding.
                // Exceptions are only logged.
                int currentDiagramID = (mainForm.GetActiveDocument() is LadderEditorPage) ? ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID : 0;
                IRungElement currentElement = (mainForm.GetActiveDocument() is LadderEditorPage) ? mainForm.ScreenManager.GetSelectedRungElement(currentDiagramID) : null;
                if (previousRungElement != null && currentElement != null && previousRungElement == currentElement)
                {
                    return;
                }
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentDiagramID);
                RefreshPropertySheet(currentElement, symbolTable);
                RefreshUserDefinedMacroSheetForSelectedUMACROInstruction(currentElement);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        public override void RefreshPropertySheet()
        {
            //return if nothing has been loaded yet i.e. tabpages are empty
            if (mainForm.GetActiveDocument() == null || !(mainForm.GetActiveDocument() is LadderEditorPage))
            {
                return;
            }

            // Unlike ShowPropertySheetForSelectedInstruction, this refresh does not compare with
            // previousRungElement, so the sheet is always rebuilt for the current selection.
            int currentDiagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;
            IRungElement currentElement = mainForm.ScreenManager.GetSelectedRungElement(currentDiagramID);
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(currentDiagramID);
            
            if (currentElement is Umacro)
            {
                //While updating a instruction in property sheet need to update the instance no for corresponding UMACRO point.
                //This is not updated in propertysheet as we will have instance no as read only property.
                MainController.Instance.UpdateInstanceNoForUMACRO();
            }
            RefreshPropertySheet(currentElement, symbolTable);
        }

        /// <summary>
        /// Builds the property grid for one element. A new handler is created on each call and its
        /// symbol lookup, update and refresh events are wired back to this controller. The grid is
        /// filled only for elements that have a sheet, are valid for the PLC and are supported by
        /// it; other elements show an empty grid, and null shows an empty title.
        /// previousRungElement is updated at the end in every case.
        /// </summary>
        public void RefreshPropertySheet(IRungElement element, ISymbolTable symbolTable)
        {
            IPlc iPlc = mainForm.ScreenManager.GetMainProgram().GetPlc();
            IProgram currentProgram = mainForm.ScreenManager.GetProgram(mainForm.GetActiveDocument().DiagramID);
            if (element != null && CanShowPropertySheetForSelectedElement(element) == true)
            {
                LDRPropertySheetHandler propertyHandler = new LDRPropertySheetHandler();
                propertyHandler.GetSymbolReference += SymbolRef;
                propertyHandler.GetSymbolRefMacroInstruction += SymbolRefMacroInstruction;
                propertyHandler.GetSymbolRefConfigurationInstruction += SymbolRefConfigurationInstruction;
                propertyHandler.AfterPropertyUpdationCompleted += objPropertyHandler_AfterPropertyUpdationCompleted;
                propertyHandler.DelRefreshPropertySheet += RefreshPropertySheet;
                propertyHandler.UpdateRungElementForPropertySheet += objPropertyHandler_UpdateRungElementForPropertySheet;
                propertyHandler.DelUpdateSpecialInstructionRung += ExcuteFileMenuCommand;

                // An instruction must pass both checks, validity of its cursor ID for the PLC and
                // the PLC's own unsupported instruction check; failing either clears the grid and
                // shows the unsupported message.
                if (HelperFunctions.IsInstructionValidForPLC(GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType())) == true
                    && iPlc.CheckForUnsupportedInstructions(element.GetCoilType()) == true)
                {
                    ShowHideUnSupportedInstructionMessage(false);
                    PropertySheetManager.GirdProperties.LDRPropertyGridItem gridItem = propertyHandler.GetPropertiesOfSelectedInstruction(element, mainForm.TagManager, symbolTable, mainForm.ScreenManager.GetMainProgram());
                    mainForm.PropertyWindow.SetPropertyGridDisplay(gridItem, element.GetInstructionName());
                }
                else
                {
                    //hack to fix bug
                    mainForm.PropertyWindow.SetPropertyGridDisplay(null, string.Empty);
                    ShowHideUnSupportedInstructionMessage(true);
                }
                // The project window is told the current editor mode after any grid built for a
                // real instruction.
                mainForm.ProjectWindow.ChangeEditorMode(mainForm.EditorMode);
            }
            else
            {
                if (element != null)
                {
                    mainForm.PropertyWindow.SetPropertyGridDisplay(null, element.GetInstructionName());
                }
                else
                {
                    mainForm.PropertyWindow.SetPropertyGridDisplay(null, string.Empty);
                }
                ShowHideUnSupportedInstructionMessage(false);
            }
            previousRungElement = element;
        }

        private void ShowHideUnSupportedInstructionMessage(bool isVisible)
        {
            mainForm.PropertyWindow.ShowPropertySheetMessage = isVisible;
        }

        /// <summary>
        /// Horizontal and vertical lines and the single output up and down boxes get no property
        /// sheet; every other element does.
        /// </summary>
        private bool CanShowPropertySheetForSelectedElement(IRungElement element)
        {
            if (element is WindLDR.DataClasses.Instructions.LineElements.HorizontalLine ||
                element is WindLDR.DataClasses.Instructions.LineElements.VerticalLine ||
                element is WindLDR.DataClasses.Instructions.BoxElements.SingleOutputUp ||
                element is WindLDR.DataClasses.Instructions.BoxElements.SingleOutputDown)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called by a sheet to get the current selection: sender must be an LDRPropertySheetBase,
        /// and its RungElement is set to the element selected on the active page.
        /// </summary>
        private void objPropertyHandler_UpdateRungElementForPropertySheet(object sender, System.EventArgs e)
        {
            LadderEditorPage currentDocument = (LadderEditorPage)(mainForm.GetActiveDocument());
            if (currentDocument != null)
            {
                IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(currentDocument.DiagramID);
                ((LDRPropertySheetBase)sender).RungElement = element;
            }
        }

        /// <summary>
        /// Does nothing after a successful download or when the active page is not a ladder page.
        /// It uses the caller's symbol table instead of the page's, and with no selection it clears
        /// the grid and hides the unsupported message.
        /// </summary>
        public override void RefreshPropertySheet(ISymbolTable symbolTable)
        {
            if (MainController.Instance.CurrentFileState == ProjectState.DownloadSuccess)
            {
                return;
            }

            //return if nothing has been loaded yet i.e. tabpages are empty
            if (mainForm.GetActiveDocument() == null || !(mainForm.GetActiveDocument() is LadderEditorPage))
            {
                return;
            }
            int currentDiagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;
            IRungElement currentElement = mainForm.ScreenManager.GetSelectedRungElement(currentDiagramID);
            if (currentElement != null)
            {
                RefreshPropertySheet(currentElement, symbolTable);
            }
            else
            {
                mainForm.PropertyWindow.SetPropertyGridDisplay(null, string.Empty);
                mainForm.PropertyWindow.ShowPropertySheetMessage = false;
            }
        }

        /// <summary>
        /// Converts the ladder to a code file; one PLC-dependent flag drives all three comment size
        /// check arguments. On success the cross reference data is refreshed except for FT1A
        /// display types, a success message is shown and the page repainted; rung info is refreshed
        /// in both outcomes.
        /// </summary>
        public override void ConvertProgramToCodeFile()
        {
            string convertString = string.Empty;
            ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();
            bool result = false;

            bool isCmtFileSizeCheckRequired = PLCTypeDependentFunctionality.Instance.IsCmtFileSizeCheckRequiredWhenConvert();
            result = ConvertLadderToMnemonics(ladderProgram, ref convertString, isCmtFileSizeCheckRequired, isCmtFileSizeCheckRequired, isCmtFileSizeCheckRequired);
            // Update CrossReferenceData for Ladder outputs

            if (result == true)
            {
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) == true)
                {
                    // Nothing to do. Cross Ref does not need an independent file for L5 and L10 
                }
                else
                {
                    RefreshCrossReferenceData();
                }

                if (result == true)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_LadderToMnemonic_002", "Conversion to mnemonics succeeded. Code file created."), xmlResourceManager.GetMLString("IDS_LadderToMnemonic", "Ladder To Mnemonic Conversion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (mainForm.GetActiveDocument() != null)
                {
                    mainForm.GetActiveDocument().Invalidate();
                }
            }
            mainForm.ToolBarService.SetRungInfo();
        }


        /// <summary>
        /// Opens help for the selected instruction on a ladder page, using the main ladder's
        /// current rung. A multiple selection, a rung list selection or an empty cell with no
        /// vertical line opens the general help topic. Pass-through coils go to application help
        /// directly; other coils are first checked against the current PLC, and an unknown coil
        /// shows a no-help message.
        /// </summary>
        public override void GetHelpOnSelectedRungElement()
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }

            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                int currentDiagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;

                ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();

                IRung rung = ladderProgram.GetRung(ladderProgram.CurrentRungIndex);
                // The rectangle covers UpperLeft to LowerRight inclusive: UpperLeft (0, 0) and
                // LowerRight (59, 0) give width 60 and height 1.
                List<IRungElement> elementsList = rung.GetSelectedRungElementsList(new Rectangle(rung.UpperLeft.X, rung.UpperLeft.Y,
                                                                                 rung.LowerRight.X - rung.UpperLeft.X + 1, // by 1 bcoz of COL_WIDTH_PIXEL = 60
                                                                                 rung.LowerRight.Y - rung.UpperLeft.Y + 1));

                if (ladderProgram.IsSelectionRungList == true || elementsList.Count > 1)
                {
                    // Multiple Selection/Rung Selection
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.APPHELP, 9999);
                    return;
                }

                IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(currentDiagramID);

                if (element == null)
                {
                    // With no element selected, the vertical line at the cursor position is used
                    // instead.
                    element = ladderProgram.GetRung(ladderProgram.CurrentRungIndex).GetVerticalLineAt(ladderProgram.GetCurrentStartPostion());
                    if (element == null)
                    {
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.APPHELP, 9999);
                        return;
                    }
                }

                WindLDR.ConfigurationManagement.ConfigurationManager configurationManager = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                // Pass-through coils use the element's HelpID in application help without the coil
                // validation that every other coil type goes through.
                switch (element.GetCoilType())
                {
                    case (int)InstructionType.UP_PASSTHROUGH_COIL:
                    case (int)InstructionType.EXT_UP_PASSTHROUGH_COIL:
                    case (int)InstructionType.DN_PASSTHROUGH_COIL:
                    case (int)InstructionType.P_PASTHROUGH_COIL:
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.APPHELP, element.HelpID);
                        break;
                    default:
                        {
                            if (configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, element.GetCoilType()) == false)
                            {
                                string caption3 = xmlResourceManager.GetMLString("IDS_NO_HELP");
                                string caption4 = xmlResourceManager.GetMLString("IDS_HelpError");
                                MessageBox.Show(caption3, caption4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // For FC6A, FT2A touch and FT1J, the listed cursor IDs map through
                                // GetHelpIDsForFC6A to the instruction or special function help
                                // file, other cursor IDs use the element's HelpID in the
                                // instruction file, and other PLCs use the beginners' help file.
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                                {
                                    int cursorID = GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType());
                                    switch (cursorID)
                                    {
                                        case (int)CursorMoveType.TIME_PROPORTIONAL_OUTPUT: case(int)CursorMoveType.TIME_PROPORTIONAL_OUTPUT_RE:
                                        case (int)CursorMoveType.PWM: case(int)CursorMoveType.MCITA: case(int)CursorMoveType.MCITB: case(int)CursorMoveType.MCITC: //<- Digital Output Instruction
                                        case(int)CursorMoveType.PIDB_SAMPLE : //<- Enhanced Sampling PID Instruction 
                                        case(int)CursorMoveType.S_PID_RUN : case(int)CursorMoveType.AT_STUNING_RUNE: //<- Attunning Instructions
                                        case (int)CursorMoveType.PID_MATH_A: case (int)CursorMoveType.PID_MATH_E: case(int)CursorMoveType.PID_MATH_R://<- PID math instruction
                                            {
                                                GlobalFunctions.ShowHelp(mainForm, HelpFileType.FC6A_INSTRUCTION, GlobalFunctions.GetHelpIDsForFC6A(cursorID));
                                            }
                                            break;

                                        case (int)CursorMoveType.ENCODER: case(int)CursorMoveType.HSEVTREADCOUNT://<- Special Function Instructions
                                            {
                                                GlobalFunctions.ShowHelp(mainForm, HelpFileType.FC6A_SPECIAL_FUNCTION, GlobalFunctions.GetHelpIDsForFC6A(cursorID));

                                            }
                                            break;
                                        case (int)CursorMoveType.HIGHSPDCTR_RE: case(int)CursorMoveType.HIGHSPDCTR://<- Updated for high speed dio instruction.
                                            {
                                                GlobalFunctions.ShowHelp(mainForm, HelpFileType.FC6A_SPECIAL_FUNCTION, GlobalFunctions.GetHelpIDsForFC6A(cursorID));
                                            }
                                            break;
                                        default:
                                            {
                                                GlobalFunctions.ShowHelp(mainForm, HelpFileType.FC6A_INSTRUCTION, element.HelpID);
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.ALPHA_BEGINNERS, element.HelpID);
                                }
                            }
                        }
                        break;
                }
            }
        }

        public override void ShowOperandDataListDialog()
        {
            // Always works on the main ladder and the symbol table with ID -1, whichever page is
            // active.
            ILadder ladderProgram = mainForm.ScreenManager.GetMainProgram();

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

            commandHandler.ShowOperandDataListDialog(ladderProgram, false, symbolTable);
            // The dialog reports no result, so the main program is marked modified even if it
            // made no change.
            SetModifiedFlag(-1, true);
        }

        /// <summary>
        /// Shows cross reference data for an operand; FBD programs are skipped. The program is
        /// taken from the active ladder page, or -1 when none is active. Errors shown by TCEManager
        /// for an explicit operand, and any other exception, end in a message box.
        /// </summary>
        public override void ShowCrossReferenceDialog(string operand, bool isShowWindow)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                return;
            }
            try
            {
                int diagramID = -1;
                if (mainForm.GetActiveDocument() != null && mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    diagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;
                }

                IProgram currentProgram = mainForm.ScreenManager.GetProgram(diagramID);
                // An empty operand is taken from the selection when one cell is selected
                // (UpperLeft equals LowerRight) and no rung list is selected. A valid allocation
                // number is converted to its language form, a "U"-prefixed value loses the prefix
                // ("U25" gives "25"), and otherwise the converted I0000 is used.
                if (operand.Equals(string.Empty))
                {
                    string allocationNo = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("I0000");
                    if (currentProgram != null && currentProgram.IsSelectionRungList == false)
                    {
                        IRung rung = currentProgram.GetRung(currentProgram.CurrentRungIndex);
                        if (rung.UpperLeft == rung.LowerRight)
                        {
                            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(currentProgram.ID);
                            if (element != null)
                            {
                                OperandStruct operandStruct = null;
                                operandStruct = element.GetSelectedOperand(currentProgram.GetCurrentStartPostion());
                                if (operandStruct != null)
                                {
                                    if (GlobalFunctions.IsValidAllocationNumber(operandStruct.AllocationNumber))
                                    {
                                        allocationNo = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandStruct.AllocationNumber);
                                    }
                                    else if (operandStruct.AllocationNumber.Length > 0 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                                    {
                                        allocationNo = operandStruct.AllocationNumber.Substring(1, operandStruct.AllocationNumber.Length - 1);
                                    }
                                }
                            }
                        }
                    }
                    
                    // TCE errors here are only written to the console, so docking below still
                    // runs.
                    try
                    {
                        // With an opacity of 0 the form is fully transparent, and the cross
                        // reference window is neither shown nor docked.
                        if (mainForm.Opacity != 0)
                        {
                            TCEManager.Instance.ShowCrossReference(allocationNo, isShowWindow);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("TCE Exception: " + ex.Message);
                    }
                }
                else
                {
                    TCEManager.Instance.ShowCrossReference(operand, isShowWindow);
                }
                if (mainForm.Opacity != 0)
                {
                    DockCrossRefWindow();
                    if (isShowWindow)
                    {
                        mainForm.ShowHideDockContainer(Toolbars.CrossReference, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        public override void PrintDocument()
        {
            MainController.printManagement.PrintDocument();
        }

        public override void PrintPreview()
        {
            MainController.printManagement.PrintPreview();
        }

        /// <summary>
        /// -2 is the diagram ID of the module configuration page. It is shown only for PLCs with
        /// expansion modules that are not HGxG_V and only when a main ladder exists; an open page
        /// is reused.
        /// </summary>
        public override void ShowFC6AExpansionModulePage()
        {
            if (GlobalFunctions.IsEnableExpansionModules(GlobalFunctions.PLCType) &&
                !GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType) &&
                mainForm.ScreenManager.GetMainProgram() != null)
            {
                LDRDocument expansionModuleDocument = mainForm.FindDocument(-2);

                if (expansionModuleDocument == null)
                {
                    CreateNewSreenForExpansionModule();
                }
                else
                {
                    expansionModuleDocument.Activate();
                    expansionModuleDocument.Invalidate();
                    User32.SetFocus(expansionModuleDocument.Handle);
                    mainForm.SyncronizeTab();
                }
            }
        }

        /// <summary>
        /// Creates the module configuration page for the main ladder, copying the path, new project
        /// flag and, when set, temporary folder from the main page, which is re-added first when
        /// closed.
        /// </summary>
        private void CreateNewSreenForExpansionModule()
        {
            if (GlobalFunctions.IsEnableExpansionModules(GlobalFunctions.PLCType) && !GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
            {
                LDRDocument mainProgram = mainForm.FindDocument(-1);
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                if (ladder != null)
                {
                    if (mainProgram == null)
                    {
                        mainProgram = AddMainProgram(ladder);
                    }
                    LDRDocument newFC6AExpansionModuleDocument = new ExpansionModuleEditor(ladder);
                    newFC6AExpansionModuleDocument.Text = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                    newFC6AExpansionModuleDocument.FilePath = mainProgram.FilePath;
                    newFC6AExpansionModuleDocument.IsNewProject = mainProgram.IsNewProject;
                    if (mainProgram.TemporaryFolderPath != null)
                    {
                        newFC6AExpansionModuleDocument.TemporaryFolderPath = mainProgram.TemporaryFolderPath;
                    }

                    mainForm.ShowTabPage(newFC6AExpansionModuleDocument);
                    if (mainForm.GetActiveDocument() == null)
                    {
                        mainForm.EnableDisableControlForCloseAll(false);
                    }
                    else
                    {
                        mainForm.EnableDisableControlForCloseAll(true);
                    }
                    newFC6AExpansionModuleDocument.Invalidate();
                    User32.SetFocus(newFC6AExpansionModuleDocument.Handle);
                }
            }
        }

        public override void UpdateProjectWindowForFC6AExpansionModule()
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                mainForm.ProjectWindow.UpdateExpansionModuleNode();
            }
        }

        /// <summary>
        /// Closes the module configuration page when a main ladder exists and the page is open.
        /// </summary>
        public override void CloseNotSupportedFC6AExpansionModulePage()
        {
            if (mainForm.ScreenManager.GetMainProgram() != null)
            {
                LDRDocument expansionModuleDocument = mainForm.FindDocument(-2);
                if (expansionModuleDocument != null)
                {
                    expansionModuleDocument.Close();
                }
            }
        }

        /// <summary>
        /// Checks the FC6A module configuration and adds messages to the current message list;
        /// other PLC types return true. The open editor, or a temporary one disposed after use,
        /// checks the modules first. Then a safety relay module on a PLC without support,
        /// incomplete Bluetooth cartridge settings and overlapping digital I/O are checked. Only
        /// the first two turn the result false; the overlap adds a warning.
        /// </summary>
        public override Boolean VerifyExpansionModuleConfiguration()
        {
            bool isRet = true;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                if (ladder != null)
                {
                    // The page with ID -2 is cast to ExpansionModuleEditor; when it is not open, a
                    // temporary editor is created inside the using block and disposed after the
                    // check.
                    ExpansionModuleEditor expansionModuleEditor = (ExpansionModuleEditor)mainForm.FindDocument(-2);
                    if (expansionModuleEditor != null)
                    {
                        isRet = expansionModuleEditor.VerifyExpansionModuleConfiguration();
                    }
                    else
                    {
                        using (ExpansionModuleEditor isVerify = new ExpansionModuleEditor(ladder))
                        {
                            isRet = isVerify.VerifyExpansionModuleConfiguration();
                        }
                    }

                    // At most one safety relay message is added: the scan stops at the first
                    // module group that contains a safety relay module.
                    if (!PLCTypeDependentFunctionality.Instance.SupportsSafetyRelayModule())
                    {
                        foreach (List<IFC6AExpansionModule> moduleGroup in ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList)
                        {
                            if (moduleGroup.Exists(delegate(IFC6AExpansionModule module)
                            {
                                return (module is FC6ASafetyRelayModule) ? true : false;
                            }))
                            {
                                IError error = new WindLDR.MessageHandler.Error();
                                error.SeverityType = WindLDR.CommonExceptions.Severity.Message;
                                error.ProgramName = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                                error.ProgramID = -2;
                                error.ModuleType = WindLDR.CommonExceptions.Facility.ModuleConfiguration;
                                error.ErrorMessage = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_SAFETY_RELAY_MODULE_0", "'Safety relay module cannot be connected to the selected CPU module.");
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                isRet = false;
                                break;
                            }
                        }
                    }


                    //Check bluetooth settings
                    IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
                    FunctionAreaSettings.FAS_FC6A.BluetoothSettings[] bluetoothSettings = new FunctionAreaSettings.FAS_FC6A.BluetoothSettings[3];

                    // All three Bluetooth settings are read from the function area settings; book
                    // cut-down and brick types use FAS_FC6A, other types FAS_FC6A_Book, and each
                    // slot's data is copied into data members before it is read.
                    for (int i = 0; i < bluetoothSettings.Length; ++i)
                    {
                        //BM550
                        if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                        {
                            FunctionAreaSettings.FAS_FC6A fas_FC6A = (FunctionAreaSettings.FAS_FC6A)fas;
                            fas_FC6A.FASToDataMemberBluetoothSettings(i);
                            bluetoothSettings[i] = fas_FC6A.GetBluetoothSettings(i);
                        }
                        //BM600
                        else
                        {
                            FunctionAreaSettings.FAS_FC6A_Book fas_FC6A = (FunctionAreaSettings.FAS_FC6A_Book)fas;
                            fas_FC6A.FASToDataMemberBluetoothSettings(i);
                            bluetoothSettings[i] = fas_FC6A.GetBluetoothSettings(i);
                        }
                    }

                    // bluetoothListCount advances for every cartridge position, PC4 or not, so the
                    // cartridge at index i is checked against Bluetooth setting i: a PC4 at index
                    // 1 uses setting 1 and is reported as slot 2.
                    int bluetoothListCount = 0;
                    List<IFC6AExpansionModule> analogCartridgeInfo = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList;
                    for (int i = 0; i < analogCartridgeInfo.Count; ++i) 
                    {
                        bool isInvalidBluetoothSettting = false;
                        if (analogCartridgeInfo[i] != null &&
                            analogCartridgeInfo[i].FC6AExpansionModuleType == "FC6A-PC4")
                        {
                            FunctionAreaSettings.FAS_FC6A.BluetoothSettings setting = bluetoothSettings[bluetoothListCount];
                            // Remove null and CR, LF, Tab before process
                            char[] delimiters = new char[] { '\0', '\r', '\n', '\t' };
                            // Trailing NUL, CR, LF and tab characters are removed first, so a name
                            // of "\0\0" counts as empty.
                            setting.DeviceName = setting.DeviceName.TrimEnd(delimiters);
                            setting.PINCode = setting.PINCode.TrimEnd(delimiters);
                            //Paring
                            if (string.IsNullOrEmpty(setting.DeviceName))
                            {
                                // A setting is incomplete with an empty device name, password
                                // pairing without a PIN, connection mode on with no remote device
                                // for its index, or an unfinished wizard; only a finished wizard
                                // goes on to the address checks.
                                isInvalidBluetoothSettting = true;
                            }
                            if (setting.Paring == FunctionAreaSettings.FAS_FC6A.BluetoothSettingsParing.HasPassword &&
                                string.IsNullOrEmpty(setting.PINCode))
                            {
                                isInvalidBluetoothSettting = true;
                            }
                            //Remote Host device
                            if (setting.ConnectionModeSwitch == true && ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(bluetoothListCount).Count == 0)
                            {
                                isInvalidBluetoothSettting = true;
                            }
                            //Wizard setting check
                            if (setting.IsBluetoothSettingCompleted == 0)
                            {
                                isInvalidBluetoothSettting = true;
                            }
                            else
                            {
                                // Verifying the Bluetooth status address and bluetooth connection status address
                                WindLDR.TagManager.TagProvider tagProvider = new WindLDR.TagManager.TagProvider();
                                ITagProvider tagMgr = mainForm.TagManager;
                                int programID = -1;
                                ISymbolTable symbolTable = tagMgr.GetSymbolTable(programID);

                                string operandValue;

                                // Verifying Status
                                string statusAllocNqa = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WR) + setting.Status.ToString("D4");
                                if (GlobalFunctions.IsValidAllocationNumber(statusAllocNqa) == true)
                                {
                                    operandValue = statusAllocNqa;
                                }
                                else
                                {
                                    operandValue = symbolTable.GetAllocationNumber(statusAllocNqa);
                                }

                                if (string.IsNullOrEmpty(operandValue))
                                {
                                    isInvalidBluetoothSettting = true;
                                }
                                else if (!(TagValidator.Instance.OperandRangeCheck(operandValue, EnumDataTypes.Bit, (ushort)OperandRange._50 | (ushort)OperandRange._50_RANGE | (ushort)OperandRange._99M)
                                          && GlobalFunctions.IsValidAllocationNumber(operandValue)
                                          && GlobalFunctions.GetOperandType(operandValue) == EnumOperandTypes.WR))
                                {
                                    isInvalidBluetoothSettting = true;
                                }

                                // Verifying Connection Status
                                string connectionStatusAllocNqa = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.SR) + setting.ConnectionStatus.ToString("D4");
                                // The connection status address is checked the same way with the
                                // SR prefix and the system use ranges.
                                if (GlobalFunctions.IsValidAllocationNumber(connectionStatusAllocNqa) == true)
                                {
                                    operandValue = connectionStatusAllocNqa;
                                }
                                else
                                {
                                    operandValue = symbolTable.GetAllocationNumber(connectionStatusAllocNqa);
                                }

                                if (string.IsNullOrEmpty(operandValue))
                                {
                                    isInvalidBluetoothSettting = true;
                                }
                                else if (!(TagValidator.Instance.OperandRangeCheck(operandValue, EnumDataTypes.Bit, (ushort)OperandRange.SYSTEM_USE | (ushort)OperandRange.SYSTEM_USE_RANGE | (ushort)OperandRange._99M)
                                          && GlobalFunctions.IsValidAllocationNumber(operandValue)
                                          && GlobalFunctions.GetOperandType(operandValue) == EnumOperandTypes.SR))
                                {
                                    isInvalidBluetoothSettting = true;
                                }

                            }

                            // One message is added per incomplete cartridge, naming its 1-based
                            // slot.
                            if (isInvalidBluetoothSettting)
                            {
                                IError error = new WindLDR.MessageHandler.Error();
                                error.SeverityType = WindLDR.CommonExceptions.Severity.Message;
                                error.ProgramName = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                                error.ProgramID = -2;
                                error.ModuleType = WindLDR.CommonExceptions.Facility.ModuleConfiguration;
                                string errorMessage = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_15", " There are unconfigured settings in the cartridge on cartridge slot {0}.");
                                errorMessage = string.Format(errorMessage,(i+1));
                                
                                error.ErrorMessage = errorMessage;
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                isRet = false;
                            }
                        }
                        ++bluetoothListCount;
                    }

                    // Check the duplicated I/O when 15 modules type of FC6A-N32TE1P
                    if (!CheckDuplicatedDIO(ladder))
                    {
                        // The overlap is reported with Warning severity and isRet is left
                        // unchanged, so verification can still pass.
                        IError error = new WindLDR.MessageHandler.Error();
                        error.SeverityType = WindLDR.CommonExceptions.Severity.Warning;
                        error.ProgramName = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                        error.ProgramID = -2;
                        error.ModuleType = WindLDR.CommonExceptions.Facility.ModuleConfiguration;
                        error.ErrorMessage = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_WARNING_MESSAGE_8", "{Warning} Module Configuration: I624 to I627 / Q624 to Q627 are shared with digital I/O modules and digital I/O cartridge on cartridge slot 3 when 15 modules of 32 points type of digital I/O module are connected. I624 to I627 / Q624 to Q627 of cartridge slot 3 is valid.");
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }
            return isRet;
        }

        /// <summary>
        /// Returns false when a digital I/O cartridge in the third slot overlaps the address range
        /// reached by digital I/O modules, and true otherwise. Only FC6AT24, FC6AT36 and
        /// FC6AB24RY8CN are checked; other PLC types return true.
        /// </summary>
        private bool CheckDuplicatedDIO(ILadder ladder)
        {
            if (GlobalFunctions.PLCType != EnumPLCTypes.FC6AT24 &&
                GlobalFunctions.PLCType != EnumPLCTypes.FC6AT36 &&
                GlobalFunctions.PLCType != EnumPLCTypes.FC6AB24RY8CN)
            {
                return true;
            }

            // The third cartridge position (index 2) must hold a digital I/O cartridge; an empty
            // slot or another type returns true.
            List<IFC6AExpansionModule> fc6ACartridgeList = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList;
            if (fc6ACartridgeList[2] == null ||
                !FC6AExpansionModulesInfo.IsDigitalIOCartridge(fc6ACartridgeList[2].FC6AExpansionModuleType))
            {
                return true;
            }

            string cartridgeType = fc6ACartridgeList[2].FC6AExpansionModuleType;
            // Only the first module group is scanned.
            List<IFC6AExpansionModule> fc6AModuleList = ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0];

            int inputDeviceCount = 0;
            int outputDeviceCount = 0;
            int diEndAdress = 0;
            int doEndAdress = 0;
            // For each digital I/O module the start address follows from the device count so far,
            // the end address is the start advanced by quantity minus one through IncrementOperand
            // and read back as a number, and the count grows by AdjustDeviceCount. Only the last
            // module's end address is kept for each direction.
            for (int i = 0; i < fc6AModuleList.Count; ++i)
            {
                string moduleName = fc6AModuleList[i].FC6AExpansionModuleType;
                if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleName))
                {
                    int inputQty = ExpansionModuleEditor.GetNumberOfInputs(moduleName);
                    if (inputQty > 0)
                    {
                        int diStartAdress = ExpansionModuleEditor.GetStartAddressForSelectedModule(inputDeviceCount, "Digital I/O module", ExpansionModuleEditor.AddressType.Input, 0);
                        diEndAdress = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.IncrementOperand(GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" + diStartAdress.ToString()), (uint)(inputQty - 1)));
                        inputDeviceCount += ExpansionModuleEditor.AdjustDeviceCount(moduleName, inputQty);
                    }

                    int outputQty = ExpansionModuleEditor.GetNumberOfOutputs(moduleName);
                    if (outputQty > 0)
                    {
                        int doStartAdress = ExpansionModuleEditor.GetStartAddressForSelectedModule(outputDeviceCount, "Digital I/O module", ExpansionModuleEditor.AddressType.Output, 0);
                        doEndAdress = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.IncrementOperand(GlobalFunctions.ConvertStringIntoAllocationNumberFormat("Q" + doStartAdress.ToString()), (uint)(outputQty - 1)));
                        outputDeviceCount += ExpansionModuleEditor.AdjustDeviceCount(moduleName, outputQty);
                    }
                }
            }
            // I/O number
            if ((ExpansionModuleEditor.GetNumberOfInputs(cartridgeType) > 0) 
                && 624 <= diEndAdress)
            {
                // A cartridge with inputs overlaps when the last digital input end address is 624
                // or more.
                return false; 
            }

            // Outputs are checked the same way against the last digital output end address.
            if ((ExpansionModuleEditor.GetNumberOfOutputs(cartridgeType) > 0)
                && 624 <= doEndAdress)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with no main ladder. For PLCs with remote host Ethernet ports, each
        /// connection setting's remote hosts must use the same Ethernet port as the setting. For
        /// PLCs with auto ping, auto ping settings must be on when any connection uses auto ping.
        /// Each failure adds a message and turns the result false, and checking continues.
        /// </summary>
        public override Boolean VerifyRemoteHost()
        {
            if (null == mainForm.ScreenManager.GetMainProgram())
            {
                return false;
            }
            bool isRet = true;
            if (GlobalFunctions.IsEnableRemoteHostEthernettPort(GlobalFunctions.PLCType))
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                FunctionAreaSettings.FAS_FC6A fas = (FunctionAreaSettings.FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
                FunctionAreaSettings.ConnectionSettings[] cs = fas.ConnectionSetting;
                for (int i = 0; i < cs.Length; ++i)
                {
                    FunctionAreaSettings.ConnectionSettings.CommunicationMode cm = cs[i].GetCommunicationMode();
                    // The lambda captures i, cs and isRet and runs during the same iteration, so
                    // it sees the current setting. An unknown host ID is skipped without error.
                    // Port A maps to 1, B to 2 and anything else to 0, and a host with a different
                    // port number adds an error naming setting i+1 and the expected port.
                    Action<int> checkConnectionMode = (remoteHostID) =>
                        {
                            IRemoteHost remoteHost = ladder.RemoteHostList.GetRemoteHost(remoteHostID);
                            if (remoteHost == null)
                            {
                                return;
                            }

                            int ethernetPort = 0;
                            if (cs[i].EthernetPort == FunctionAreaSettings.ConnectionSettings.EthernetPortType.A)
                            {
                                ethernetPort = 1;
                            }
                            else if (cs[i].EthernetPort == FunctionAreaSettings.ConnectionSettings.EthernetPortType.B)
                            {
                                ethernetPort = 2;
                            }
                            if (remoteHost.EthernetPortNumber != ethernetPort)
                            {
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ModuleType = WindLDR.CommonExceptions.Facility.RemoteHostList;
                                error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("ERROR_MSG_MODBUS_TCPCLIENT_MESSAGE4"), (i + 1), ethernetPort);
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                isRet = false;
                            }
                        };
                    //[Bug fix] Auto Ping is not supported for ADMemY, Unsuccessful should be displayed if the table setting is incorrect.
                    if (cm == FunctionAreaSettings.ConnectionSettings.CommunicationMode.ModbusClient
                        || cm == FunctionAreaSettings.ConnectionSettings.CommunicationMode.HostLinkTCPUDP 
                        || cm == FunctionAreaSettings.ConnectionSettings.CommunicationMode.CCLink 
                        || cm == FunctionAreaSettings.ConnectionSettings.CommunicationMode.SelectPLCNetwork)
                    {
                        // The PLC network mode checks the host of every communication request in
                        // the protocol table for connection i+1; the other modes check the
                        // setting's own host. Host numbers are 1-based, so RemoteHostNo 1 looks up
                        // index 0.
                        if (cm == FunctionAreaSettings.ConnectionSettings.CommunicationMode.SelectPLCNetwork)
                        {
                            FunctionAreaSettings.PLCProtocolTable plcProtocolTable = (FunctionAreaSettings.PLCProtocolTable)FunctionAreaSettings.PLCProtocolTable.GetPLCProtocolTable(ladder.PLCProtocolTableList, i + 1);
                            if (null != plcProtocolTable)
                            {
                                for (int j = 0; j < plcProtocolTable.CommunicationRequestList.Count; ++j)
                                {
                                checkConnectionMode((plcProtocolTable.CommunicationRequestList[j].RemoteHostNo) - 1);
                                }
                            }
                        }
                        else
                        {       
                        checkConnectionMode(cs[i].RemoteHostId - 1);
                    }
                }
                }
            }
            if (GlobalFunctions.IsEnableRemoteHostAutoPing(GlobalFunctions.PLCType))
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                FunctionAreaSettings.FAS_FC6A fas = (FunctionAreaSettings.FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
                FunctionAreaSettings.ConnectionSettings[] cs = fas.ConnectionSetting;
                // An error is added when auto ping settings are off but a connection, the Modbus
                // data or the protocol tables use auto ping.
                if (!fas.IsAutoPingSettings() && FunctionAreaSettings.RemoteHostList.IsUsedAutoPing(cs, ladder.GetModbusInfo(), ladder.PLCProtocolTableList))
                {
                    IError error = new WindLDR.MessageHandler.Error();
                    error.ModuleType = WindLDR.CommonExceptions.Facility.FunctionAreaSettings;
                    error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("INFO_WINDOW_ERR_MSG_REMOTE_HOST_LIST_0"), xmlResourceManager.GetMLString("REMOTE_HOST_LIST_ERROR_0"));
                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    isRet = false;
                }
            }
            return isRet;
        }

        /// <summary>
        /// Forwarded only in L3 module configuration mode, and only to a module configuration page
        /// that is already open.
        /// </summary>
        public override void UpdateCRWDataToEMEditor(System.Collections.Generic.List<DeviceInfo> crwDataList)
        {
            if (PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.L3)
            {
                if (mainForm.ScreenManager.GetMainProgram() != null)
                {
                    ExpansionModuleEditor expansionModuleEditor = (ExpansionModuleEditor)mainForm.FindDocument(-2);
                    if (expansionModuleEditor != null)
                    {
                        expansionModuleEditor.UpdateCRWDataToEMEditor(crwDataList);
                    }
                }
            }
        }

        /// <summary>
        /// In L3 mode the module configuration page is told about monitoring changes; when
        /// monitoring starts and no page is open, one is created first. A stop with no page open
        /// does nothing.
        /// </summary>
        public override void NotifyMonitoringToExpansionModuleEditor(bool isInMonitoring, IProtocol protocol)
        {
            if (PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.L3)
            {
                if (mainForm.ScreenManager.GetMainProgram() != null)
                {
                    ExpansionModuleEditor expansionModuleEditor = (ExpansionModuleEditor)mainForm.FindDocument(-2);
                    if (expansionModuleEditor != null)
                    {
                        expansionModuleEditor.MonitoringStatusUpdated(isInMonitoring, protocol);
                    }
                    else
                    {
                        if (isInMonitoring)
                        {
                            CreateNewSreenForExpansionModule();
                            expansionModuleEditor = (ExpansionModuleEditor)mainForm.FindDocument(-2);
                            expansionModuleEditor.MonitoringStatusUpdated(isInMonitoring, protocol);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every open recipe page is updated for the application operating mode; closed recipe
        /// pages are skipped.
        /// </summary>
        public override void ApplicationModeStateOnRecipeEditor()
        {
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType)
                && mainForm.ScreenManager.GetMainProgram() != null)
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();

                if (ladder != null)
                {
                    foreach (IRecipeBlock currentRecipe in ladder.Recipies)
                    {
                        RecipeEditor currentRecipeEditor = (RecipeEditor)mainForm.FindRecipeDocument(currentRecipe.BlockNumber);
                        if (currentRecipeEditor != null)
                        { 
                            currentRecipeEditor.UpdateForApplicationOperatingMode();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes every open recipe page; documents that are not RecipeEditor instances are
        /// skipped.
        /// </summary>
        public void RefreshDialogToOnRecipeEditor()
        {
            if (!GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                return;
            }

            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            if (ladder == null)
            {
                return;
            }

            foreach (IRecipeBlock currentRecipe in ladder.Recipies)
            {
                RecipeEditor currentRecipeEditor = mainForm.FindRecipeDocument(currentRecipe.BlockNumber) as RecipeEditor;
                if (currentRecipeEditor != null)
                {
                    currentRecipeEditor.RefreshDialog();
                }
            }
        }

        /// <summary>
        /// When the main ladder has recipes, their open pages are disposed, every recipe block is
        /// removed and the main program is marked modified; with no recipes nothing changes.
        /// </summary>
        public override void CloseNotSupportedFC6ARecipeTabPage()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            if (ladder != null && ladder.Recipies.Count > 0)
            {
                foreach (IRecipeBlock currentRecipe in ladder.Recipies)
                {
                    RecipeEditor currentRecipeEditor = (RecipeEditor)mainForm.FindRecipeDocument(currentRecipe.BlockNumber);
                    if (currentRecipeEditor != null)
                    {
                        currentRecipeEditor.Dispose();
                    }
                }
                ladder.RemoveAllRecipeBlock();
                SetModifiedFlag(-1, true);
            }
        }

        public override void UpdateProjectWindowForFC6ARecipe()
        {
            mainForm.ProjectWindow.UpdateRecipeNodes();
        }

        /// <summary>
        /// Creates the recipe in the main ladder, opens its page without an info window target and
        /// marks the main program modified.
        /// </summary>
        public override void CreateRecipe(int recipeNo)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            ladder.CreateNewRecipe(recipeNo);
            ShowRecipePage(recipeNo, false, string.Empty);
            mainForm.ScreenManager.SetModifiedFlag(ladder.ID, true);
        }

        /// <summary>
        /// Opens a recipe page or brings an open one forward. An unknown number only updates the
        /// close-all controls and the project window. A new page is opened after
        /// CloseAccessiveRecipeTabPages. An open page is maximized, refreshed and focused, and when
        /// the call comes from the info window the control named by recipeControl receives focus.
        /// </summary>
        public override void ShowRecipePage(int recipeNo, bool isInfoWindowMsg, string recipeControl)
        {
            IRecipeBlock recipe = mainForm.ScreenManager.GetMainProgram().GetRecipe(recipeNo);
            if (recipe != null)
            {
                LDRDocument recipeDocument = mainForm.FindRecipeDocument(recipe.BlockNumber);
                if (recipeDocument == null)
                {
                    mainForm.CloseAccessiveRecipeTabPages();
                    CreateNewRecipeScreen(recipe);
                }
                else
                {
                    recipeDocument.WindowState = FormWindowState.Maximized;
                    recipeDocument.Update();
                    recipeDocument.Activate();
                    recipeDocument.Invalidate();
                    User32.SetFocus(recipeDocument.Handle);
                    mainForm.SyncronizeTab();
                    recipeDocument.Refresh();

                    if (isInfoWindowMsg == true)
                    {
                        ((RecipeEditor)recipeDocument).ControlNamefromInfoWndow = recipeControl;
                        ((RecipeEditor)recipeDocument).SetFocusToControlOnCompilation();
                    }
                    else
                    {
                        recipeControl = string.Empty;
                    }
                }
            }

            if (mainForm.GetActiveDocument() == null)
            {
                mainForm.EnableDisableControlForCloseAll(false);
            }
            else
            {
                mainForm.EnableDisableControlForCloseAll(true);
            }

            mainForm.ShowHideDockContainer(Toolbars.ProjectWindow, true);
        }

        /// <summary>
        /// Only for recipe-enabled PLCs: the page shares the main page's path, new flag and
        /// temporary folder, and its caption is the block number and name, so block 3 named "Mix"
        /// gives "3 Mix". Close-all controls are disabled afterwards.
        /// </summary>
        private void CreateNewRecipeScreen(IRecipeBlock recipe)
        {
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                LDRDocument mainLadDocument = mainForm.FindDocument(-1);
                ILadder ladder = (ILadder)mainForm.ScreenManager.GetMainProgram();

                if (mainLadDocument == null)
                {
                    mainLadDocument = AddMainProgram(ladder);
                }

                LDRDocument recipeEditorDocument = new RecipeEditor(recipe.BlockNumber, ladder, mainForm.TagManager);

                recipeEditorDocument.Text = recipe.BlockNumber.ToString()+" "+recipe.BlockName;

                recipeEditorDocument.FilePath = mainLadDocument.FilePath;
                recipeEditorDocument.IsNewProject = mainLadDocument.IsNewProject;
                recipeEditorDocument.TemporaryFolderPath = mainLadDocument.TemporaryFolderPath;

                mainForm.ShowTabPage(recipeEditorDocument);
                mainForm.EnableDisableControlForCloseAll(false);
                mainForm.ShowHideDockContainer(Toolbars.ProjectWindow, true);
                recipeEditorDocument.Invalidate();
                User32.SetFocus(recipeEditorDocument.Handle);                
            }
        }

        /// <summary>
        /// After confirmation, open recipe pages are disposed, every block is removed and the main
        /// program is marked modified; the project tree is refreshed whatever the answer.
        /// Exceptions are only written to the console.
        /// </summary>
        public override void DeleteAllRecipe()
        {
            try
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();

                string question = xmlResourceManager.GetMLString("QUESTION_MSG_ALL_RECIPE_DELETE_0", "All recipe settings in the project will be deleted. OK to continue?");
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"); 

                if (MessageBox.Show(question, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.OK))
                {
                    foreach (IRecipeBlock recipe in ladder.Recipies)
                    {
                        LDRDocument recipeDocument = mainForm.FindRecipeDocument(recipe.BlockNumber);
                        if (recipeDocument != null)
                        {
                            recipeDocument.Dispose();
                        }
                    }

                    ladder.RemoveAllRecipeBlock();
                    SetModifiedFlag(-1, true);
                }

                mainForm.ProjectWindow.UpdateRecipeNodes();
            }
            catch (Exception)
            {
                Console.WriteLine("Problem while deleting all Recipe.");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="recipeBlockNumber"></param>
        public override void DeleteRecipeBlock(int recipeBlockNumber)
        {
            // The question names the block number. The block is removed only when recipes exist
            // and the user chose OK; the page is disposed and the program marked modified only
            // when RemoveRecipeBlock succeeds. An active recipe editor then refills its block
            // list, and the tree is refreshed whenever recipes existed.
            try
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();

                string question = string.Format(xmlResourceManager.GetMLString("QUESTION_MSG_RECIPE_BLOCK_DELETE_0", "The block {0} will be deleted. OK to continue?"), recipeBlockNumber);
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");

                DialogResult result = MessageBox.Show(question, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (ladder.Recipies.Count > 0)
                {
                    if (result.Equals(DialogResult.OK))
                    {
                        if (ladder.RemoveRecipeBlock(recipeBlockNumber))
                        {
                            LDRDocument recipeDocument = mainForm.FindRecipeDocument(recipeBlockNumber);
                            if (recipeDocument != null)
                            {
                                recipeDocument.Dispose();
                            }

                            SetModifiedFlag(-1, true);
                        }      
                        if (mainForm.GetActiveDocument() is RecipeEditor)
                        {
                            ((RecipeEditor)mainForm.GetActiveDocument()).FillBlockNumberComboBox(((RecipeEditor)mainForm.GetActiveDocument()).BlockEditorNo);
                        }
                    }
                    mainForm.ProjectWindow.UpdateRecipeNodes();
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Problem while deleting subroutine.");
            }
        }
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/LDRMainController.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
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
    using WindLDR.GlobalPropertySheetManager.PropertyClassess;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.DialogManager;
    using TCE.ICore.Data;
    using WindLDR.DataClasses.Instructions.BoxElements;
    using WindLDR.DataClasses.Instructions.LineElements;
    using WindLDR.ScriptManager;
    using static TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR;

    partial class LDRMainController
    {
        /// <summary>
        /// Saves to the current path, letting OpenSaveFileDialog ask for one when needed. Outside
        /// WNV4 mode the main ladder and its page path are used; in WNV4 mode a blank Ladder and
        /// the WNV save path, and the write also needs CheckForABTagWhenSaving to pass. A missing
        /// main ladder returns OK without saving. A write clears undo/redo and returns the dialog
        /// result; otherwise Cancel is returned. The temporary LDRDocument is disposed on every
        /// return.
        /// </summary>
        public override DialogResult SaveFile()
        {
            DialogResult aResult = DialogResult.OK;
            bool needToSaveFile = true;
           
            CommonClasses.LDRDocument mainProgram = new CommonClasses.LDRDocument();

            ILadder ladder = null;
            if (!WNVManager.Default.IsWNV4)
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                ladder = new WindLDR.DataClasses.Ladder();
            }

            if (ladder == null)
            {
                mainProgram.Dispose();
                return DialogResult.OK;
            }

            CommonClasses.LDRDocument doc = mainForm.FindDocument(((ILadder)ladder).ID);

            // Outside WNV4 mode a closed main page is re-added, because its diagram ID, path and
            // temporary folder are needed below.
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
            // OpenSaveFileDialog receives the save flag, path and result by reference, and the
            // decision below uses the values it leaves.
            OpenSaveFileDialog(ref needToSaveFile, ladder, doc, ref saveLdrFilePath, ref dialogResult);
            // The AB tag check reads the panel project, which only the panel editor's mode has.
            if (needToSaveFile && dialogResult == DialogResult.OK && (!WNVManager.Default.IsWNV4 || WNVManager.Default.CheckForABTagWhenSaving()))
            {
                // The ladder's file name, the page's temporary folder and the resolved save path
                // go to SaveProjectToFile, and undo/redo lists are cleared after it.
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
        /// Writes the project without a dialog and returns the serializer's result; in WNV4 mode
        /// nothing is written and true is returned. The path is split into name and folder:
        /// "dir\Plant.pjw" gives "Plant.pjw" and "dir".
        /// </summary>
        public override bool SaveProject()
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
                return serializer.SaveProject(Path.GetFileName(saveLdrFilePath), Directory.GetParent(saveLdrFilePath).FullName, doc.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, WNVManager.Default.IsWNV4);
            }
            return true;
        }

        /// <summary>
        /// Makes a page for the WNV4 path of onLadderFileNew, which passes isNewFile explicitly.
        /// The main program gets the localized default name with the number formatted "##00",
        /// ".pn4" only for a new WNV4 file and ".pjw" outside WNV4; an opened WNV4 project gets no
        /// path here. A symbol table is added for the page without removing an old one. Types other
        /// than main program and subroutine return null.
        /// </summary>
        private CommonClasses.LDRDocument CreateNewDocument(CommonClasses.DocumentTypes documentType, bool isNewFile = true)
        {
            LadderEditorPage ladderPage = null;
            switch (documentType)
            {
                case CommonClasses.DocumentTypes.MainProgram:     
                    ladderPage = new MainProgramPage();
                    int MainCount = GetNextDocumentNo();
                    string fileName = xmlResourceManager.GetMLString("DEFAULT_PROJECT_NAME") + MainCount.ToString("##00");
                    if (WNVManager.Default.IsWNV4)
                    {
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
        /// Clears the undo and redo stacks of the main program (-1) and of each subroutine key in
        /// the ladder's subroutine list; missing stacks are skipped.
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
        /// Refreshes the sheet on the active ladder page unless the selection is the same element
        /// as last time, and always uses the main program's symbol table whichever page is active.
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
        /// Writes cross reference data for every program of the main ladder, each processed with
        /// the main symbol table, and returns the device list the serializer produces; without a
        /// main ladder an empty list is returned. IsCRDataUpdateRequired is cleared before writing.
        /// </summary>
        public override List<DeviceInfo> SaveCrossReferenceFile()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            List<DeviceInfo> deviceInformation = null;
            if (ladder != null)
            {
                // The path is rebuilt from the directory and file name of the ladder's file, so
                // "dir\Plant.pjw" gives "dir\Plant.pjw".
                string crFilePath = Path.GetDirectoryName(ladder.FileName) + Path.DirectorySeparatorChar + Path.GetFileName(ladder.FileName);
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
                List<ICrossReferenceInformation> data = new List<ICrossReferenceInformation>();
                foreach (IProgram program in ladder.AllPrograms)
                {
                    WindLDR.DataClasses.Online.CrossReference crossReference = new WindLDR.DataClasses.Online.CrossReference();
                    crossReference.ProcessSymbol(program, symbolTable);
                    ICrossReferenceInformation crossReferenceData = crossReference.GetCrossReferenceData;
                    data.Add(crossReferenceData);
                }
                ISerializer ladderSerializer = new LadderSerialiser();
                ladder.IsCRDataUpdateRequired = false;
                deviceInformation = ladderSerializer.WriteCrossReferenceFile(crFilePath, symbolTable, data);
            }
            else
            {
                deviceInformation = new List<DeviceInfo>();
            }

            return deviceInformation;
        }
    }
}
