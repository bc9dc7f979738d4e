/*
 * Opens saved projects into the editor's in-memory programs and wires the results into the main
 * form and its shared state. ReadFT1AProject, OpenLDRProjectFile and OpenFBDProjectFile each pass
 * the project to a LadderSerialiser, which fills the given program and a by-ref symbol table from
 * a working directory. The open methods then register that table with the TagManager and restore
 * bookmarks and custom monitor data. They copy the cross-reference file into the working directory
 * and set menus, download-comment options and the GlobalFunctions endian and extra-register flags.
 * When IsWNV4 is set, the ladder path takes a shorter branch without subroutine pages or
 * project-tree updates. The FBD path reads the .fbd circuit and relinks plug and socket blocks
 * through SetPartnerFB and SetSourceDestinationFB. Subroutine import unpacks another project into
 * a Temp folder, imports the chosen subroutines into the main program, and deletes the folder
 * again.
 */
using WindOINV4.TagManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

using DevComponents.DotNetBar;
using FBCommonInterfaces;
using CommonInterfaces;
using CommonClasses;
using Serialization;
using CommunicationManager;
using FBDScreenManager;
using FBDConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.TagManager;
using WindLDR.PLCCommunication;
using WindLDR.Serialization;
using System.Runtime;
using System.ServiceModel;
using WindOINV4.WCFNetNamedPipeService;
using static WindLDR.Globals.Functions.GlobalFunctions;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{    
    public partial class MainController
    {
        #region Methods

        /// <summary>
        /// Reads the FT1A project fileName into program (the main program opened for the panel
        /// editor), unpacked into the program's own folder, with the tags into the main symbol
        /// table. False when the project cannot be read.
        /// </summary>
        public bool ReadFT1AProject(string fileName, ILadder program)
        {
            // The -1 ID is the main symbol table, the same ID OpenFBDProjectFile uses for the main
            // circuit. The table is passed by ref, so OpenProject may hand back a different
            // object.
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            // The trailing separator lets later code build paths by plain concatenation. For
            // example, a program file "W\Main.ldr" gives "W\", and appending "Pump.pjw" gives
            // "W\Pump.pjw".
            string workingDirectory = AppendDirectorySeparator(Path.GetDirectoryName(program.FileName));
            ISerializer serializer = new LadderSerialiser();
            // The last argument is fixed at false here, while the two Open*ProjectFile methods
            // pass WNVManager.Default.IsWNV4.
            return serializer.OpenProject(fileName, mainForm.Invoker, workingDirectory, ref symbolTable, program, false);
        }

        /// <summary>
        /// Returns true only when OpenProject succeeds, the ladder is non-null and the FC6A_F45
        /// HSCx6 check passes. The project name is resolved against workingDirectory, and
        /// mainForm.Invoker, not the invoker argument, is passed on. The download-comment settings,
        /// endian flag, modified flags and EDS copy run after the open whatever its outcome. The
        /// only exceptions are the two early returns, which skip everything.
        /// </summary>
        protected virtual bool OpenLDRProjectFile
        (
            bool isBackedupFile,
            String projectName,
            TALVINIAApplications invoker,
            String workingDirectory,
            ref ISymbolTable symbolTable,
            IProgramEditor program
        )
        {
            // A direct cast, so a program that is not an ILadder throws here. A null program
            // passes through and is caught by the null check only after OpenProject has returned
            // true.
            ILadder ladder = (ILadder)program;
            bool bOpenProjectSuccessful = false;
            LadderEditorPage document = null;
            ISerializer serializer = new LadderSerialiser();

            // OpenProject fills the ladder from the project and may replace symbolTable. The last
            // argument tells it whether IsWNV4 mode is active.
            if (serializer.OpenProject(projectName, mainForm.Invoker, workingDirectory, ref symbolTable, ladder, WindOINV3.WNVManager.Default.IsWNV4))
            {
                // Builds the path of the .ldr copy inside the working directory. Project
                // "Pump.pjw" with working directory "W\" gives "W\Pump.pjw", then "W\Pump.ldr".
                // Custom monitor data is later read from this path.
                string ldrProjectFile = workingDirectory + Path.GetFileName(projectName);
                ldrProjectFile = Path.ChangeExtension(ldrProjectFile, ".ldr");

                if (ladder == null)
                {
                    return false;
                }
                #region ToHandleHSCx6TwoModeOption

                // Only the FC6A_F45 PLC is checked. A project with the two-phase HSCx6 mode
                // enabled while the global option is off is rejected with an error box before
                // success is recorded. When the global option is on but the project does not
                // enable the mode, the special inputs are reinitialized through a cast to
                // FAS_FC6A_Book.
                if (ladder.GetPlc().GetPLCType() == EnumPLCTypes.FC6A_F45)
                {
                    if ((GlobalObjects.TwoPhaseHSCx6Mode == false)
                        && ladder.GetPlc().GetFunctionAreaSettings().IsEnabledTwoPhaseHSCx6Mode())
                    {
                        System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_HIDDEN_FUNCTION_NOT_SUPPORTED_0"),
                            xmlResourceManager.GetMLString("IDS_WINDLDR"),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);

                        return false;

                    }
                    else if ((GlobalObjects.TwoPhaseHSCx6Mode == true)
                        && !ladder.GetPlc().GetFunctionAreaSettings().IsEnabledTwoPhaseHSCx6Mode())
                    {
                        ((FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings()).InitializeSpecialInput();
                    }
                }

                #endregion ToHandleHSCx6TwoModeOption

                // From here the result stays true; none of the later steps clear it.
                bOpenProjectSuccessful = true;
                // The saved rung index and start position are restored before the page is built,
                // because BringCursorToScreenCenter reads them back to place the cursor.
                ladder.CurrentRungIndex = ladder.SavedRungIndex;
                ladder.SetCurrentStartPostion(ladder.SavedPosition);
                CorrectPIDTouchOrPIDAFromProject(ladder);
                // OnNewProgram gets the project name only in IsWNV4 mode; the normal editor gets
                // an empty string.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    Instance.OnNewProgram(false, ladder, projectName);
                }
                else
                {
                    Instance.OnNewProgram(false, ladder, String.Empty);
                }

                // Bookmark menu entries are added from the loaded ladder before any page is looked
                // up, so they are added even when no page is found.
                OpenSavedBookmarks(ladder);

                // The active page is used when it is a LadderEditorPage. Otherwise, outside IsWNV4
                // mode, FindDocument(-1) is cast directly to LadderEditorPage. In IsWNV4 mode with
                // no active ladder page, document stays null, and both this block and the later
                // file-path block are skipped.
                if ((mainForm.GetActiveDocument() is LadderEditorPage))
                {
                    document = (LadderEditorPage)mainForm.GetActiveDocument();
                }
                else if (!WindOINV3.WNVManager.Default.IsWNV4)
                {
                    document = (LadderEditorPage)mainForm.FindDocument(-1);
                }

                // In the panel editor's mode no ladder page is shown (ShowTabPage): 032's copy skipped these steps then.
                if (document != null)
                {
                    // Setting the table's ID to the page's DiagramID before the delete/add keys
                    // the TagManager entry to this page.
                    document.TemporaryFolderPath = workingDirectory;
                    symbolTable.SymbolTableID = document.DiagramID;

                    // Delete and add the symboltable to the list
                    mainForm.TagManager.DeleteSymbolTable(document.DiagramID);
                    mainForm.TagManager.AddSymbolTable(symbolTable);
                    // The tag grid, the tag text box and the normal tag data grid all read the
                    // table registered under ID -1, not the one keyed by DiagramID.
                    TagGridTextBoxXEditControl.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                    TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1));
                    TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1); //Assign normal tagdatagrid with symboltable object from modal tagdatagrid

                    // The PLC holds the same symbol table object that was just registered, so tag
                    // edits through either reference affect one table.
                    ladder.GetPlc().SymbolTable = symbolTable;

                    // Registers the main screen with the page's graphics and client area, then
                    // centers the cursor on the restored rung and position. The cursor call goes
                    // through ActiveMdiChild rather than document.
                    mainForm.ScreenManager.AddMainScreen(document.DiagramID, document.GetGraphicsObject(), document.ClientRectangle, ladder);
                    ((LadderEditorPage)mainForm.ActiveMdiChild).BringCursorToScreenCenter(ladder.CurrentRungIndex, ladder.GetCurrentStartPostion());
                    // The modified flag is cleared after the screen is registered, so the loaded
                    // program starts out unmodified.
                    mainForm.ScreenManager.SetModifiedFlag(document.DiagramID, false);
                    mainForm.ProjectWindow.UpdateOperandDataNode();

                    // Custom monitor data is read from the .ldr path built above, and null means
                    // none was stored. When data is present, the name count of the screen's
                    // program advances by the number of loaded entries; with three entries, it
                    // advances by 3.
                    WindLDR.CommonInterfaces.ICustomMonitorDataList customMonitorDataList = serializer.ReadCustomMonitorData(
                        ldrProjectFile, false);
                    if (customMonitorDataList != null)
                    {
                        ladder.AddCustomMonitorDataList(customMonitorDataList);
                        RebuildAllCustomMonitorMenuItems();
                        (mainForm.ScreenManager.GetProgram(document.DiagramID)).
                            IncrementCustomMonitorNameCount(customMonitorDataList.Count);
                    }

                    // Recorded only when a page was found for the opened project.
                    lastOpenedFileExtension = ".pjw";
                }
            }

            // The file-path and backup handling needs both a page and a successful open.
            if ((document != null) && bOpenProjectSuccessful)
            {
                // Stores the full path. SavedFilePath must take it before the IsNew flags are set.
                document.FilePath = Path.GetFullPath(projectName);
                // Set the File path before Setting ISNEW flag
                ladder.SavedFilePath = document.FilePath;
                // For a backup file, the page and ladder are marked new and the backup file itself
                // is deleted. Only DirectoryNotFoundException is caught, so other delete errors
                // propagate to the caller.
                if (isBackedupFile)
                {
                    document.IsNewProject = true;
                    ladder.IsFileNew = true;
                    document.IsBackupProjectOpened(true);
                    // This is required for 'backedup file opening'
                    // Delete the .Save file
                    try
                    {
                        File.Delete(projectName);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        System.Console.WriteLine("Directory not found.");
                    }
                }
                else
                {
                    // For a normal file, BackupFileName gets only the file name, e.g. "Pump.pjw"
                    // from a full path ending in that name.
                    document.IsNewProject = false;
                    ladder.IsFileNew = false;
                    FileInfo info = new FileInfo(document.FilePath);
                    Instance.BackupFileName = info.Name;
                }

                document.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");

                // Only when invoked as LA, the .XRF file next to the saved project is copied
                // twice, overwriting existing copies. With project "Pump.pjw" and working
                // directory "W\", the copies go to "W\Pump.XRF" and to "W\" + strTemp +
                // "Pump.XRF". The strTemp folder under the working directory is created if
                // missing, and nothing is copied when no .XRF exists beside the project.
                if (mainForm.Invoker == TALVINIAApplications.LA)
                {
                    string ldrFileName = Path.GetFileName(projectName);
                    string tempDirLRFFilePath = Path.ChangeExtension(workingDirectory + ldrFileName, ".XRF");
                    string LDRLOCpath = Path.ChangeExtension(document.FilePath, ".XRF");

                    ldrFileName = strTemp + ldrFileName;
                    string tempXRFPath = Path.ChangeExtension(workingDirectory + ldrFileName, ".XRF");

                    if (File.Exists(LDRLOCpath))
                    {
                        File.Copy(LDRLOCpath, tempDirLRFFilePath, true);
                        if (!Directory.Exists(workingDirectory + strTemp))
                        {
                            Directory.CreateDirectory(workingDirectory + strTemp);
                        }

                        File.Copy(LDRLOCpath, tempXRFPath, true);
                    }

                }


            }

            // The cross-reference dialog is refreshed whether or not the open succeeded.
            UpdateCrossReferenceDialog();

            // Perform any calls to update Ladder settings like DDT usage etc ...
            // all the events subscribed to "IsModified" will get a notification for this
            // function call.
            if (ladder != null)
            {
                // Each option is read by name with the default given as the second argument (1 or
                // 0). The EthernetIP host list entry is always set to true instead of being read.
                // These calls run for any non-null ladder, even when the open failed.
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myTagComment,
                    GetCommentDownloadSettings("Comment Download TagsComments", 1));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myExcludeSDRSIR,
                    GetCommentDownloadSettings("Comment Download_Exclude_SDR_SIR", 0));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myRungComment,
                    GetCommentDownloadSettings("Comment Download RungComments", 1));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myCustomMonitors,
                    GetCommentDownloadSettings("Comment Download CustomMonitors",
                                               0));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myFileName,
                    GetCommentDownloadSettings("Comment Download FileName",
                                               0));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myBookmark,
                    GetCommentDownloadSettings("Comment Download Bookmarks", 0));  //Tags/Comments
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myRemoteHostInfo,
                    GetCommentDownloadSettings("Comment Download RemoteHostList", 1));  //RemoteHostList
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myEmailAddressBook,
                    GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));  //EmailAddressBook
                ladder.SetCommentDownloadSetting(
                    (int)CommentType.myEthernetIPHostList,
                    true);  //Required to check both a) PerformDifferentialDownload
                            //                        b) Rebuilding of Host tags flag.

                ladder.SetCommentDownloadSetting((int)CommentType.myEDSlist,
                                               GetCommentDownloadSettings("CommentDownloadEDS",
                                               1));  //EDS List 


                // The overall comment-download status is read with default 1, after the per-type
                // settings.
                ladder.SetDownloadCommentStatus(GetCommentDownloadSettings("Download Comment", 1));  //Tags/Comments.

            }
            // IsWNV4 mode takes this short branch: menus, toolbar rung info, the extra-register
            // flag and the main page, but no project tree, subroutine pages or script setup. File
            // history is skipped for the WindPROEditor invoker and for backups.
            if (bOpenProjectSuccessful && WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The panel editor's steps, as 032's copy has them: its menus, and no ladder page or project tree.
                if (mainForm.Invoker != TALVINIAApplications.WindPROEditor && isBackedupFile == false)
                {
                    mainForm.AddToFileHistory(projectName);
                }
                mainForm.EnableMenus(true, false);
                mainForm.IsFileNew = false;
                mainForm.ToolBarService.SetRungInfo();
                // Reads the PLC's D10000 setting into the global flag that other code consults for
                // the extra data register range.
                GlobalFunctions.IsEnableExtraDataRegister = ladder.GetPlc().IsD10000Enabled();
                ResetConnectionAndProtocol();
                ShowMainProgramPage();
            }
            else if (bOpenProjectSuccessful)
            {
                // Normal editor branch. Unlike the IsWNV4 branch, history here is skipped for the
                // LA invoker rather than for WindPROEditor.
                mainForm.UpdateLadderPreferencesOnMainForm();

                #region history

                if (mainForm.Invoker != TALVINIAApplications.LA && !isBackedupFile)
                {
                    mainForm.AddToFileHistory(projectName);

                }

                #endregion

                mainForm.EnableMenus(true);
                mainForm.EnableOnlineEditButton();
                // The project window shows the full path set above.
                mainForm.ProjectWindow.SetFileName(document.FilePath);
                mainForm.SetMainContextMenuBarEnableDisable(true);

                mainForm.SetMonitoringContextMenuBarEnableDisable(true);

                // Split/join and column controls are updated only outside online edit and
                // edit-during-run modes. They reflect the cursor position restored from the file
                // and the fixed-RPR preference.
                if ((mainForm.EditorMode != EnumEditorMode.OnlineEdit)
                    && (mainForm.EditorMode != EnumEditorMode.EDITDURINGRUN))
                {
                    bool bSplitStatus = ladder.IsValidSplitPosition();
                    bool bJoinStatus = ladder.IsValidJoinPosition();
                    bool bNoOfColumnStatus = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;
                    mainForm.SetSplitJoinRungState(bSplitStatus, bJoinStatus);
                    mainForm.SetNoOfColumnControlState(bNoOfColumnStatus);
                    mainForm.UpdateDisableRungState();
                }


                mainForm.IsFileNew = false;
                // Starts the tag comment editor for the loaded ladder without any automatic
                // comment import.
                InitializeTagCommentEditor(ladder, AutoCommentImport.None);
                mainForm.ToolBarService.SetRungInfo();
                GlobalFunctions.IsEnableExtraDataRegister = ladder.GetPlc().IsD10000Enabled();

                // The WCF operand list is refreshed only when the main form shows in the taskbar.
                if (mainForm.ShowInTaskbar == true)
                {
                    RefreshWCFOperandCombo();
                }
                ResetConnectionAndProtocol();
                // Opens a page for every subroutine, then for every user-defined macro.
                // CurrentFileState is copied from this controller before each call, so each page
                // is opened under the same file state.
                if (ladder.SubroutineCount > 0)
                {
                    foreach (ISubroutine sub in ladder.Subroutines)
                    {
                        Instance.CurrentFileState = this.currentFileState;
                        Instance.ShowSubroutinePage(sub.Number, true);
                    }
                }
                if (ladder.UserDefineMacroCount > 0)
                {
                    foreach (IUserDefineMacro userMacro in ladder.UserDefineMacros)
                    {
                        Instance.CurrentFileState = this.currentFileState;
                        Instance.ShowUserDefineMacroPage(userMacro.Number, true, true);
                    }
                }

                //Here AllPouLogical's nodes are not visible coz, it is activated earlier then MainProgram.Fix is to
                //show MainProgram's IO & Web Page Editor Node separetly and set the Logical Node selection to AllPouLogical.
                ShowMainProgramPage();
                
                // Project tree nodes are refreshed after all program pages exist, so every
                // subroutine and macro node is present.
                mainForm.ProjectWindow.UpdateAllProgramNodes();
                mainForm.ProjectWindow.UpdateEmailEditorNode();

                // Creates the custom HTML root folder only for PLCs that support it.
                if (Instance.IsPLCSupportsCustomHTML())
                {
                    Instance.CreateCustomHTMLRootFolder(ladder);
                }

                // The web page editor library is extracted into a CustomHTML folder beside the
                // ladder file. Ladder file "W\Pump.ldr" gives "W\CustomHTML\".
                if (GlobalFunctions.IsPLCSupportsWebPageEditor(GlobalFunctions.PLCType))
                {
                    string webPageFilePath = AppendDirectorySeparator(Path.GetDirectoryName(ladder.FileName)) + AppendDirectorySeparator("CustomHTML");
                    WebPageEditor.ExtractWebPageEditorDll(webPageFilePath,false); 
                }

                #region ToHandleScriptDialogFunctionality

                // The script service is created once, with its function list read from the
                // "Display" section of the INI file. Later opens reuse it, but the script folder
                // is created on every open of a PLC that supports scripts.
                if (PLCTypeDependentFunctionality.Instance.SupportsScript())
                {
                    if (mainForm.ScriptService == null)
                    {
                        INIFile ini = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                        mainForm.ScriptService = ScriptService.Instance;
                        mainForm.ScriptService.PrepareScriptManager(ini.ReadValue("Display", "ScriptFunctionList", true));
                    }
                    CreateScriptFolder(ladder);
                }

                #endregion ToHandleScriptDialogFunctionality

                // The expansion module page is shown first and the main program page again
                // afterwards, so the main page ends up active.
                if (GlobalFunctions.IsEnableExpansionModules(GlobalFunctions.PLCType))
                {
                    //Here AllPouLogical's nodes are not visible coz, it is activated earlier then expansion modules page.
                    //Fix is to activate exapnsion module page and inturn it activates main prgram page and make logical 
                    //node selection to IO, then deactivate main program page.                    
                    Instance.ShowFC6AExpansionModulePage();
                    ShowMainProgramPage();
                }
            }



            // Uses the settings' endian value when the PLC supports 32-bit data storage settings;
            // every other PLC gets true.
            if (ladder.GetPlc() != null)
            {
                if (PLCTypeDependentFunctionality.Instance.Supports32BitDataStorageSettingsForDeviceSettingsOfFAS())
                {
                    GlobalFunctions.IsEndianUpperWord = ladder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }
            }
            // Enable / Disable column button for Column view in ILC. This will be called as it is project opening                
            mainForm.EnabledisableColumnButton();

            // Marks every program of the ladder as modified at the end, whatever the open's
            // outcome.
            ladder.SetIsModifiedForAllPrograms(true);

            // Copy again EDS file from project folder to exe directory as it gets deleted when we create new project
            CheckAndCopyEDSFile(ladder);

            return bOpenProjectSuccessful;
        }      

        /// <summary>
        /// Copies each EDS file that the opened project holds and that is missing from the EDS
        /// folder of the application back into that folder (creating a project removes them there).
        /// </summary>
        private void CheckAndCopyEDSFile(ILadder ladder)
        {
            // Nothing is copied when the project's registered EDS folder does not exist.
            DirectoryInfo projectEDSFolder = new DirectoryInfo(WLRNV4CommonLibraries.EDS.EDSController.GetEDSProjectRegisterdFolderName());
            if (!projectEDSFolder.Exists)
            {
                return;
            }
            // Only files with the EDS extension directly in that folder are checked; subfolders
            // are ignored.
            foreach (FileInfo edsFile in projectEDSFolder.GetFiles("*" + WLRNV4CommonLibraries.EDS.EDSConstants.EDSFileExtension, SearchOption.TopDirectoryOnly))
            {
                // Files already registered under the same name are left as they are; only missing
                // ones are copied.
                if (!WLRNV4CommonLibraries.EDS.EDSController.EDSFileExist(edsFile.Name, WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered))
                {
                    WLRNV4CommonLibraries.EDS.EDSController.EDSFileCopy(edsFile.FullName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered, false, edsFile.Name);
                }
            }
        }

        /// <summary>
        /// Scans all 256 bookmark slots of the ladder. For each set slot, it adds a set entry and a
        /// jump entry, both named by the slot index, to the context menu, and clones of both to the
        /// toolbar buttons. The separator is added once, before the first set slot; with no set
        /// slots, nothing is added.
        /// </summary>
        public void OpenSavedBookmarks(ILadder ladder)
        {
            bool isSeperatorAdded = false;

            for (int i = 0; i < 256; i++)
            {
                if (ladder.GetBookmarkStatus((uint)i))
                {
                    if (!isSeperatorAdded)
                    {
                        isSeperatorAdded = true;
                        AddSeperator(isSeperatorAdded);
                    }
                    string bName = ladder.GetBookmarkComment((uint)i);

                    ButtonItem button = new ButtonItem("btnSetBookmark" + i.ToString(), bName);
                    // The slot index is stored as the data text in the button's Tag, and the
                    // button actions read the slot from it.
                    button.Tag = SetTextPart(button.Tag.ToString(), i.ToString(), TextPart.DATA_TEXT);
                    mainForm.SetBookmarkforSavedbookmark(button);
                    mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add(button);
                    // The toolbar gets a clone, so the context menu and the toolbar each hold
                    // their own item.
                    mainForm.ButtonSetBookmark.SubItems.Add((ButtonItem)button.Clone());

                    ButtonItem button1 = new ButtonItem("btnJumpToBookmark" + i.ToString(), bName);
                    // The jump button's Tag is built from the set button's Tag, which already
                    // carries the slot index.
                    button1.Tag = SetTextPart(button.Tag.ToString(), i.ToString(), TextPart.DATA_TEXT);
                    mainForm.JumpToforSavedbookmark(button1);
                    mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(button1);
                    mainForm.ButtonJumpToBookmark.SubItems.Add((ButtonItem)button1.Clone());
                }
            }
        }

        /// <summary>
        /// Rebuilds the set and jump bookmark lists (toolbar and context menu) for the program of
        /// the active page: the ten fixed entries, then one entry for each named bookmark (10 and
        /// above) that the program holds.
        /// </summary>
        public void UpdateBookmarkMenu()
        {
            // Does nothing unless the active page is a LadderEditorPage with a program registered
            // in the ScreenManager.
            LadderEditorPage page = mainForm.GetActiveDocument() as LadderEditorPage;
            if (page == null)
            {
                return;
            }
            IProgram program = mainForm.ScreenManager.GetProgram(page.DiagramID);
            if (program == null)
            {
                return;
            }
            // Clears both lists and adds the default entries before any named ones are appended.
            mainForm.ToolBarService.ClearSetBookmarksbuttons();
            mainForm.ToolBarService.ClearJumpToBookmarkbuttons();
            mainForm.ToolBarService.AddDefaultbookmarkListforSet();
            mainForm.ToolBarService.AddDefaultbookmarkListforJumpTo();
            // Slots 0 to 9 are left to the default entries; only slots 10 to 255 are scanned. If
            // slots 12 and 40 are set, two entries follow the defaults.
            for (uint i = 10; i < 256; i++)
            {
                if (program.GetBookmarkStatus(i))
                {
                    mainForm.ToolBarService.AddTempButton((int)i, program.GetBookmarkComment(i));
                }
            }
        }

        /// <summary>
        /// Adds a line separator to the two context submenus and the two toolbar buttons only when
        /// the flag is true. Each of the four lists gets its own clone of one container holding a
        /// label 2 high and 200 wide.
        /// </summary>
        private void AddSeperator(bool isSeperatorAdded)
        {
            if (isSeperatorAdded)
            {
                ItemContainer itSeperator = new ItemContainer();
                itSeperator.SubItems.Add(new LabelItem() { Height = 2, Width = 200, BorderType = eBorderType.SingleLine });
                mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add(itSeperator);
                ItemContainer itSeperator1 = (ItemContainer)itSeperator.Clone();
                mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(itSeperator1);
                ItemContainer itSeperator2 = (ItemContainer)itSeperator.Clone();
                mainForm.ButtonSetBookmark.SubItems.Add(itSeperator2);
                ItemContainer itSeperator3 = (ItemContainer)itSeperator.Clone();
                mainForm.ButtonJumpToBookmark.SubItems.Add(itSeperator3);
            }
        }

        // To open a FBD Project 
        private bool OpenFBDProjectFile(
            bool isBackedupFile,
            String projectName,
            TALVINIAApplications invoker,
            String workingDirectory,
            ref ISymbolTable symbolTable,
            IProgramEditor circuit)
        {
            // Opens an FBD project. The symbol table is fixed to ID -1, and the circuit is read
            // from the .fbd file in the working directory. The active document is used without a
            // type or null check, and the .XRF copy is done for FC5A or FT1A PLCs. The endian flag
            // is read from the function area settings at the end, whatever the outcome.
            bool bOpenProjectSuccessful = false;
            LDRDocument document = null;
            ISerializer  serializer= new LadderSerialiser();
            string sLDRfileName = String.Empty;
            if (serializer.OpenProject(projectName, mainForm.Invoker, workingDirectory, ref symbolTable, circuit, WindOINV3.WNVManager.Default.IsWNV4))
            {
                // Registers the table under the main ID -1 before the .fbd is read, so the circuit
                // reader sees it through the TagManager and the grids.
                symbolTable.SymbolTableID = -1; // Main Circuit SymboleTable ID set to "-1"

                // Delete and add the symboltable to the list
                mainForm.TagManager.DeleteSymbolTable(-1);
                mainForm.TagManager.AddSymbolTable(symbolTable);
                TagGridTextBoxXEditControl.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1)); //Assign normalTagDatagrid textbox column with symboltable object from modal tagdatagrid
                TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1); //Assign normal tagdatagrid with symboltable object from modal tagdatagrid

                // LadderFileVersion is only known after OpenProject has run, so the circuit is
                // read afterwards, with that version.
                ReadCircuitFromProjectFile(projectName, symbolTable, workingDirectory, (FBCommonInterfaces.ICircuitDiagram)circuit, ((LadderSerialiser)serializer).LadderFileVersion);

                sLDRfileName = Path.GetFileName(projectName);
                string ldrProjectFile = workingDirectory + Path.GetFileName(projectName);
                ldrProjectFile = Path.ChangeExtension(workingDirectory + Path.GetFileName(projectName), ".ldr");

                bOpenProjectSuccessful = true;
                // The bool array passed to OnNewProgram has a single false entry.
                Instance.OnNewProgram(false, circuit, String.Empty, new bool[] { false });

                // Takes the active document right after OnNewProgram.
                document = mainForm.GetActiveDocument();
                document.TemporaryFolderPath = workingDirectory; // Set the temp. file path
                // FilePath briefly holds only the file name, so FileName becomes the temporary
                // folder plus that name, e.g. "W\" + "Pump.pjw". The full path replaces it below.
                document.FilePath = Path.GetFileName(projectName);

                circuit.GetPlc().SymbolTable = symbolTable;

                mainForm.ProjectWindow.UpdateOperandDataNode();

                WindLDR.CommonInterfaces.ICustomMonitorDataList customMonitorDataList = serializer.ReadCustomMonitorData(
                    ldrProjectFile, false);
                if (customMonitorDataList != null)
                {
                    circuit.AddCustomMonitorDataList(customMonitorDataList);
                    RebuildAllCustomMonitorMenuItems();
                    circuit.IncrementCustomMonitorNameCount(customMonitorDataList.Count);
                }

                lastOpenedFileExtension = ".pjw";
                // SavedFilePath receives the bare file name here, while the full path is assigned
                // to the document below.
                circuit.SavedFilePath = document.FilePath;
                circuit.FileName = (document.TemporaryFolderPath + document.FilePath);
            }
            if ((document != null) && bOpenProjectSuccessful)
            {
                // The full path replaces the bare name set earlier. The backup handling below
                // follows the ladder path, without the backup-opened notice.
                document.FilePath = Path.GetFullPath(projectName);
                if (isBackedupFile)
                {
                    document.IsNewProject = true;
                    circuit.IsFileNew = true;
                    // This is required for 'backedup file opening'
                    // Delete the .Save file
                    try
                    {
                        File.Delete(projectName);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        System.Console.WriteLine("Directory not found.");
                    }
                }
                else
                {
                    document.IsNewProject = false;
                    circuit.IsFileNew = false;
                    FileInfo info = new FileInfo(document.FilePath);
                    Instance.BackupFileName = info.Name;
                }

                // "Main Circuit" is the fallback text when the resource string is missing.
                document.Text = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0", "Main Circuit");
                // Rebuilds FileName from the temporary folder and the bare project name, the same
                // value as before the full path was set.
                circuit.FileName = document.TemporaryFolderPath + Path.GetFileName(sLDRfileName);
                // The .XRF copy here depends on the PLC type, FC5A or FT1A, rather than on the
                // invoker. Otherwise it works like the ladder path.
                if (GlobalFunctions.IsFC5A(circuit.GetPlc().GetPLCType()) || GlobalFunctions.IsFT1A(circuit.GetPlc().GetPLCType()))
                {
                    string sLDRffilename = Path.GetFileName(projectName);
                    string tempDirLRFFilePath = Path.ChangeExtension(workingDirectory + sLDRffilename, ".XRF");
                    string LDRLOCpath = Path.ChangeExtension(document.FilePath, ".XRF");

                    sLDRffilename = strTemp + sLDRffilename;
                    string tempXRFPath = Path.ChangeExtension(workingDirectory + sLDRffilename, ".XRF");
                    if (File.Exists(LDRLOCpath))
                    {
                        File.Copy(LDRLOCpath, tempDirLRFFilePath, true);
                        if (!Directory.Exists(workingDirectory + strTemp))
                        {
                            Directory.CreateDirectory(workingDirectory + strTemp);
                        }

                        File.Copy(LDRLOCpath, tempXRFPath, true);
                    }
                }
            }

            // Post-open steps for the FBD path. Script setup runs here without the PLC capability
            // check that the ladder path makes.
            if (bOpenProjectSuccessful)
            {
                mainForm.UpdateLadderPreferencesOnMainForm();

                #region history

                if (mainForm.Invoker != TALVINIAApplications.LA && !isBackedupFile)
                {
                    mainForm.AddToFileHistory(projectName);

                }

                #endregion

                mainForm.EnableMenus(true);
                mainForm.EnableOnlineEditButton();
                mainForm.ProjectWindow.SetFileName(document.FilePath);
                mainForm.SetMainContextMenuBarEnableDisable(true);
                mainForm.SetMonitoringContextMenuBarEnableDisable(true);
                
                InitializeTagCommentEditor(circuit, AutoCommentImport.None);
                GlobalFunctions.IsEnableExtraDataRegister = circuit.GetPlc().IsD10000Enabled();

                if (mainForm.ShowInTaskbar == true)
                {
                    RefreshWCFOperandCombo();
                }
                ResetConnectionAndProtocol();

                //Here AllPouLogical's nodes are not visible coz, it is activated earlier then MainProgram.Fix is to
                //show MainProgram's IO & Web Page Editor Node separetly and set the Logical Node selection to AllPouLogical.
                ShowMainProgramPage();
                
                mainForm.ProjectWindow.UpdateAllProgramNodes();
                mainForm.ProjectWindow.UpdateEmailEditorNode();
                // The window title is set from the project name.
                SetApplicationTitleText(projectName);

                #region ToHandleScriptDialogFunctionality

                if (mainForm.ScriptService == null)
                {
                    INIFile ini = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(ini.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(circuit);

                #endregion ToHandleScriptDialogFunctionality
                // Runs last, after the script folder, whenever the open succeeded.
                DeleteOrAddSubroutineFolderOnProgramType();
                
            }
            // Runs even when the open failed, reading the endian value straight from the circuit's
            // function area settings.
            GlobalFunctions.IsEndianUpperWord = circuit.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
            return bOpenProjectSuccessful;
        }


        /// <summary>
        /// Compares the candidate's allocation number with that of the plug's DestinationFB, then
        /// with that of its SourceFB. On a match, both the plug and its partner are pointed at the
        /// candidate, so the pair stays consistent. It adds 0, 1 or 2 to count; with count 1 and
        /// both matching, it returns 3.
        /// </summary>
        private static int SetSourceDestinationFB(int count, IFunctionBlock fbPlug, IFunctionBlock fbPlugSocket)
        {
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).DestinationFB.OperandStructure.AllocationNumber == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB)).DestinationFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).DestinationFB = fbPlugSocket;
                count++;
            }

            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).SourceFB.OperandStructure.AllocationNumber == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB)).SourceFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).SourceFB = fbPlugSocket;
                count++;
            }
            return count;
        }

        /// <summary>
        /// When the candidate has the same allocation number as the block's current partner, links
        /// the two blocks to each other in both directions and adds 1 to count.
        /// </summary>
        private static int SetPartnerFB(int count, IFunctionBlock fbPlug, IFunctionBlock fbPlugSocket)
        {
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB.OperandStructure.AllocationNumber == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlugSocket).PartnerFB = fbPlug;
                
                count++;
            }
            return count;
        }
        #endregion Methods
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.ProjectFileOpen.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.ResourceManagement;
    using TCE;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.Serialization;
    using DevComponents.DotNetBar;
    using WindLDR.CommonClasses;
    using System.IO;
    using Globals;
    using System.Windows.Forms.VisualStyles;
    using System.Diagnostics;
    using TALVINIA.WNV;
    using System.Linq;

    partial class MainController
    {
        /// <summary>
        /// Reads the .fbd file beside the project name in the working directory. When the file is
        /// missing, the circuit's elements and text objects are left unchanged. After reading,
        /// every plug or socket's partner, source and destination are replaced by the loaded blocks
        /// with matching allocation numbers.
        /// </summary>
        protected void ReadCircuitFromProjectFile(string projectName, ISymbolTable symbolTable, string workingDirectory, 
            FBCommonInterfaces.ICircuitDiagram circuit, int fileVersion)
        {
            string file = workingDirectory + Path.GetFileName(projectName);
            file = Path.ChangeExtension(file, ".fbd");

            if (File.Exists(file))
            {
                FileStream stream = null;
                try
                {
                    // The diagram and then the text objects are read from the stream, in that
                    // order; if either read throws, the catch below swallows the error and the
                    // finally block closes the stream.
                    stream = File.Open(file, FileMode.Open, FileAccess.Read);

                    // The element list is filled from the stream first, using the symbol table and
                    // file version passed in.
                    circuit.FBPElements = FBDSerialization.FBPSerialization.Instance.
                        ReadFunctionalBlockDiagram(stream, symbolTable, fileVersion);

                    // j counts links rewired for the current plug or socket; the inner scan stops
                    // once it reaches 3 (source, destination and partner), and j is reset to 0
                    // before the next plug or socket is scanned.
                    int j = 0;
                    // Comment rectangles are skipped both in the outer and the inner scan. A plug
                    // takes a matching socket as its partner and any other block as a source or
                    // destination. A socket mirrors this, with plugs as partners.
                    foreach (FBCommonInterfaces.IFBEntity fbEntity1 in circuit.FBPElements)
                    {
                        if (fbEntity1.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                        {
                            if (fbEntity1.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                            {
                                FBCommonInterfaces.IFunctionBlock plug = fbEntity1 as FBCommonInterfaces.IFunctionBlock;
                                j = 0;
                                foreach (FBCommonInterfaces.IFBEntity fbEntity2 in circuit.FBPElements)
                                {
                                    // Checked before the element is examined, so the inner loop
                                    // may run one extra iteration after the third link is set; j
                                    // is also reset before each plug or socket is scanned.
                                    if (j == 3)
                                    {
                                        break;
                                    }
                                    if (fbEntity2.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                                    {
                                        FBCommonInterfaces.IFunctionBlock fbPlugSocket = fbEntity2 as FBCommonInterfaces.IFunctionBlock;
                                        if (fbPlugSocket.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                                        {
                                            // With a plug and a socket, only the partner link can
                                            // match; every other block type is tested for source
                                            // and destination instead.
                                            j = SetPartnerFB(j, plug, fbPlugSocket);
                                        }
                                        else
                                        {
                                            j = SetSourceDestinationFB(j, plug, fbPlugSocket);
                                        }
                                    }

                                }
                            }
                            else if (fbEntity1.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                            {
                                FBCommonInterfaces.IFunctionBlock fbPlugSocket = fbEntity1 as FBCommonInterfaces.IFunctionBlock;
                                j = 0;
                                foreach (FBCommonInterfaces.IFBEntity fbEntity2 in circuit.FBPElements)
                                {
                                    if (j == 3)
                                    {
                                        break;
                                    }
                                    if (fbEntity2.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                                    {
                                        FBCommonInterfaces.IFunctionBlock plug = fbEntity2 as FBCommonInterfaces.IFunctionBlock;
                                        if (plug.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                                        {
                                            j = SetPartnerFB(j, fbPlugSocket, plug);
                                        }
                                        else
                                        {
                                            // For a socket, blocks that are not plugs are matched
                                            // against its source and destination, as for plugs.
                                            j = SetSourceDestinationFB(j, fbPlugSocket, plug);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // The text objects follow the diagram in the same stream, so they must be read
                    // after it.
                    circuit.TextObjectElements = FBDSerialization.FBPSerialization.Instance.
                        ReadTextObject(stream, fileVersion);
                    stream.Close();
                }
                catch (Exception)
                {
                    // Any read error is only written to the console; the circuit keeps whatever
                    // was assigned before the error.
                    Console.WriteLine("Not able to open file");
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }

        }

        /// <summary>
        /// The dialog starts in the folder of the active ladder page when that project is saved and
        /// its folder exists. Otherwise it starts in the default file location, when one is set.
        /// Only .pjw files are offered, and only files accepted by CheckWindLDRVersion go on to the
        /// import. Any exception shows a generic error and is logged.
        /// </summary>
        public void ShowOpenFileDialogForImportSubroutine()
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                WindLDROptionsData options = WindLDROptionsData.Instance;

                LadderEditorPage page = null;
                if (mainForm.GetActiveDocument() != null)
                {
                    page = mainForm.GetActiveDocument() as LadderEditorPage;
                }
                if (page != null && page.IsNewProject == false && Directory.Exists(Path.GetDirectoryName(page.FilePath)))
                {
                    openDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(page.FilePath));
                }
                else if (!String.IsNullOrEmpty(options.DefaultFileLocation))
                {
                    openDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(options.DefaultFileLocation);
                }

                openDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    int fileVersion = 0;
                    // fileVersion starts at 0 and is filled by the version check, then passed to
                    // the import.
                    if (CheckWindLDRVersion(openDialog.FileName, ref fileVersion))
                    {
                        ShowImportSubroutineDialog(openDialog.FileName, fileVersion);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(
                    xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Puts the opening state into "subroutine from another project" mode and clears the Temp
        /// folder under the serializer's temporary path. The serializer then unpacks the project's
        /// subroutine files there. Every path that gets past the list call restores the state to
        /// SubroutineBeingOpenedOnProgram and deletes the Temp folder again.
        /// </summary>
        private void ShowImportSubroutineDialog(string projectFilePath, int openingLadderFileVersion)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            ILadder mainProgram = (ILadder)mainForm.ScreenManager.GetMainProgram();
            SetFileOpeningState(ProjectState.SubroutineBeingOpenedFromAnotherProject);

            string strTempFolderPath = LadderSerialiser.TempFolderPath + "\\Temp";
            if (Directory.Exists(strTempFolderPath))
            {
                Directory.Delete(strTempFolderPath, true);
            }

            ISerializer tempSerializer = new LadderSerialiser();
            // The returned names are file names inside the Subroutines subfolder of the Temp
            // folder.
            List<string> fileList = tempSerializer.GetSubroutineListForImprot(projectFilePath, strTempFolderPath);

            if (fileList.Count > 0)
            {
                List<string> selectedList = dialogManager.ShowImportSubroutineDialog(fileList, mainProgram);
                // A null selection means the dialog was cancelled; this restores the opening state
                // set above and returns.
                if (selectedList == null)
                {
                    SetFileOpeningState(ProjectState.SubroutineBeingOpenedOnProgram);
                    if (Directory.Exists(strTempFolderPath))
                    {
                        Directory.Delete(strTempFolderPath, true);
                    }

                    return;
                }
                // An empty selection imports nothing and shows no message.
                if (selectedList.Count > 0)
                {
                    // Imported subroutines use the symbol table of the main program's ID.
                    ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(((IProgramEditor)mainProgram).ID);
                    string strSubroutinePath1 = strTempFolderPath + "\\Subroutines\\";

                    int intCountSubroutineImported = 0;
                    foreach (string strFile in selectedList)
                    {
                        // The limit is checked before each file, so reaching the maximum stops the
                        // loop and leaves the remaining selections unimported.
                        if (mainProgram.SubroutineCount >= mainProgram.MaximumSupportedSubroutines)
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("NO_OF_SUBROUTINES_EXCEEDS_THE_MAX_LIMIT"),
                            xmlResourceManager.GetMLString("IDS_ERROR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                            break;
                        }

                        string strFilePath1 = strSubroutinePath1 + strFile;

                        // The file name is split at its first space. "12 Motor Start" gives number
                        // text "12" and name "Motor Start". A number that does not parse leaves
                        // subroutineNumber at 0, which then goes through the availability check.
                        string subroutineFileName = Path.GetFileNameWithoutExtension(strFile);
                        string subroutineNumberText = subroutineFileName.Substring(0, subroutineFileName.IndexOf(' ', 0));
                        int subroutineNumber = -1;

                        int.TryParse(subroutineNumberText, out subroutineNumber);
                        string strSubroutineName = subroutineFileName.Substring(subroutineNumberText.Length + 1);
                        // Despite its name, error = true means the file may be imported. It
                        // becomes false only when the user cancels the renumbering dialog.
                        bool error = true;

                        // When the number is taken, the dialog lets the user pick another; that
                        // number is used on OK, and the file is skipped on cancel.
                        if (mainProgram.IsSubroutineNumberAvailable(subroutineNumber) == false)
                        {
                            ErrorMessageDialogForSubroutine errorMessageDialogForSubroutine =
                                new ErrorMessageDialogForSubroutine(mainProgram, subroutineNumber);
                            if (errorMessageDialogForSubroutine.ShowDialog() == DialogResult.OK)
                            {
                                subroutineNumber = errorMessageDialogForSubroutine.SelectedSubroutineNumber;
                                error = true;
                            }
                            else
                            {
                                error = false;
                            }
                        }

                        // Files that are not in the Temp folder are skipped silently and are not
                        // counted.
                        if (error == true && File.Exists(strFilePath1))
                        {
                            tempSerializer.ImportSurbrotine(strFilePath1, strSubroutineName,
                                subroutineNumber, ref symbolTable, mainProgram, openingLadderFileVersion);

                            Instance.ShowSubroutinePage(subroutineNumber, true);
                            intCountSubroutineImported = intCountSubroutineImported + 1;
                        }
                    }

                    // The success message shows only the number of files actually imported.
                    if (intCountSubroutineImported > 0)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SUBROUTINES_IMPORTED_SUCCESSFULLY"), intCountSubroutineImported),
                            xmlResourceManager.GetMLString("INFORMATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }

                // Reached when the project held subroutine files and the dialog was not cancelled.
                Instance.CurrentFileState = ProjectState.SubroutineBeingOpenedOnProgram;
            }
            else
            {
                // Shown when the chosen project has no subroutine files.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("NO_SUBROUTINES_FILES_IN_PROGRAM"), Path.GetFileName(projectFilePath)),
                    xmlResourceManager.GetMLString("INFORMATION", "Information"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            SetFileOpeningState(ProjectState.SubroutineBeingOpenedOnProgram);

            // Deletes the unpacked files so the next import starts with an empty Temp folder.
            if (Directory.Exists(strTempFolderPath))
            {
                Directory.Delete(strTempFolderPath, true);
            }
        }
    }
}
