/*
 * Tracks unsaved project changes and rebuilds the workspace for a new project. Two sets of dirty
 * flags are kept in the settings objects, script lists and managers. IsModified drives the normal
 * save, and IsTimerPeriodModified drives periodic checks; each set has its own reset method. Open
 * with an empty name tears down the screens and recreates the project objects. It then either runs
 * NewFile, which closes the current project and shows the OI type dialog, or only calls
 * Initialize. After that it imports tag comments, creates the first screen, starts WindLDR and
 * reinstalls the screen event handlers. InitProjectSettingCDC fills the project settings with
 * defaults from the protocol's SIF file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TCE;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.Windows;
using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region Methods

        /// <summary>
        /// To check if any project data has been modified within the timer period.
        /// </summary>
        /// <returns>If need saving, return true; otherwise, return false.</returns>
        public bool IsTimerPeriodProjectModified()
        {
            // Outside WNV4 mode nothing is checked and the result is always false. Inside it, the
            // checks run in order and the first dirty flag found returns true, so later sources
            // are not read.
            if (Default.IsWNV4)
            {

                if (WNVScreenEntityManager.Default.IsTimerPeriodScreenListModified)
                {
                    return true;
                }

                if (WNVScreenEntityManager.Default.IsTimerPeriodModified())
                {
                    return true;
                }

                if (this.alarmlogSettingsCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.recipeSettingsCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.projectSettingCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.operationLogDataCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.PreventiveMaintenanceCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.isTimerPeriodGlobalScriptModified)
                {
                    return true;
                }

                if (this.ChannelDataSettingsCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (PictureManager.PictureManager.Default.IsTimerPreiodModified)
                {
                    return true;
                }

                if (this.projectCDC.EmailSettingsCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.projectCDC.DataCopyCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.projectCDC.FtpFileTransferCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.projectCDC.EmailAddressBookCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (this.projectCDC.FTPServerManagerCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                if (UserManagerCDC.Instance.IsTimerPeriodModified)
                {
                    return true;
                }

                // Each of the 16 trigger slots is read by index, so multipleProjectScriptCDC must
                // hold at least 16 entries here. Unlike the reset methods, this loop does not
                // check the array for null.
                for (int triggerIndex = 0; triggerIndex < 16; triggerIndex++)
                {
                    if (this.multipleProjectScriptCDC[triggerIndex].IsTimerPeriodModified)
                    {
                        return true;
                    }
                }

                if (RepresentationManager.Default.PartLibraryDataTimerPeriodModified)
                {
                    return true;
                }

                foreach (int index in WNVManager.Default.ScriptListWNV.Keys)
                {
                    if (WNVManager.Default.ScriptListWNV[index].IsTimerPeriodModified)
                    {
                        return true;
                    }
                }

                if (this.projectTimerPeriodModified)
                {
                    return true;
                }

                if (Default.MessageBrowserCDC.IsTimerPeriodModified)
                {
                    return true;
                }

                // The WindLDR side only counts when an OI type is set and it has the control
                // function enabled. Otherwise that program's state is ignored.
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null
                    && WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    if (WNVManager.Default.IsWindLDRNeedSave(true))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the save-related IsModified flags. Pass true to also clear
        /// IsNeedToSaveAllScreenAgain.
        /// </summary>
        public void ResetModifyFlags(bool isResetSaveAllScreenAgain = false)
        {
            // ProjectModified is not simply cleared. It takes the value of oldProjectConverting,
            // so a project still being converted stays marked as modified after a save.
            this.ProjectModified = oldProjectConverting;

            WNVScreenEntityManager.Default.ResetModifyStatus();

            // These settings objects are reset only in WNV4 mode. The flags after this block are
            // cleared in every mode.
            if (instance.IsWNV4)
            {
                this.alarmlogSettingsCDC.IsModified = false;
                this.recipeSettingsCDC.IsModified = false;
                this.projectCDC.SoundSettingsCDC.IsModified = false;
                this.projectSettingCDC.IsModified = false;
                this.ChannelDataSettingsCDC.IsModified = false;
                this.operationLogDataCDC.IsModified = false;
                this.PreventiveMaintenanceCDC.IsModified = false;
                this.MultimediaCDC.IsModified = false;
                this.projectCDC.EmailAddressBookCDC.IsModified = false;
                this.projectCDC.EmailSettingsCDC.IsModified = false;
                this.projectCDC.SnsAccountListCDC.IsModified = false;
                this.projectCDC.DataCopyCDC.IsModified = false;
                this.projectCDC.FTPServerManagerCDC.IsModified = false;
                this.projectCDC.FtpFileTransferCDC.IsModified = false;
                this.printSettingCDC.IsModified = false;
            }
            this.isGlobalScriptModified = false;

            UserManagerCDC.Instance.IsModified = false;
            // MessageBrowserCDC can be null here, so it is guarded. The UserManager and
            // PictureManager singletons are written without a check.
            if (Default.MessageBrowserCDC != null)
            {
                Default.MessageBrowserCDC.IsModified = false;
            }

            PictureManager.PictureManager.Default.IsModified = false;

            WNVScreenEntityManager.Default.IsScreenListModified = false;

            if (multipleProjectScriptCDC != null)
            {
                for (int triggerIndex = 0; triggerIndex < 16; triggerIndex++)
                {
                    multipleProjectScriptCDC[triggerIndex].IsModified = false;
                }
            }

            RepresentationManager.Default.PartLibraryDataModified = false;

            foreach (int index in Default.ScriptListWNV.Keys)
            {
                Default.ScriptListWNV[index].IsModified = false;
            }

            if (isResetSaveAllScreenAgain)
            {
                Default.IsNeedToSaveAllScreenAgain = false;
            }
        }

        /// <summary>
        /// Mirrors ResetModifyFlags for the timer-period flags, so the next call to
        /// IsTimerPeriodProjectModified sees only changes made after this reset.
        /// </summary>
        public void ResetTimerPeriodModifyFlags()
        {
            this.projectTimerPeriodModified = false;

            WNVScreenEntityManager.Default.ResetTimerPeriodModifyStatus();

            // Only the objects that IsTimerPeriodProjectModified polls under WNV4 are reset here.
            if (instance.IsWNV4)
            {
                this.alarmlogSettingsCDC.IsTimerPeriodModified = false;
                this.recipeSettingsCDC.IsTimerPeriodModified = false;
                this.projectSettingCDC.IsTimerPeriodModified = false;
                this.ChannelDataSettingsCDC.IsTimerPeriodModified = false;
                this.operationLogDataCDC.IsTimerPeriodModified = false;
                this.PreventiveMaintenanceCDC.IsTimerPeriodModified = false;
                this.projectCDC.EmailSettingsCDC.IsTimerPeriodModified = false;
                this.projectCDC.FtpFileTransferCDC.IsTimerPeriodModified = false;
                this.projectCDC.EmailAddressBookCDC.IsTimerPeriodModified = false;
                this.projectCDC.DataCopyCDC.IsTimerPeriodModified = false;
                this.projectCDC.FTPServerManagerCDC.IsTimerPeriodModified = false;
            }

            this.isTimerPeriodGlobalScriptModified = false;

            UserManagerCDC.Instance.IsTimerPeriodModified = false;

            if (Default.MessageBrowserCDC != null)
            {
                Default.MessageBrowserCDC.IsTimerPeriodModified = false;
            }

            PictureManager.PictureManager.Default.IsTimerPreiodModified = false;

            WNVScreenEntityManager.Default.IsTimerPeriodScreenListModified = false;

            if (multipleProjectScriptCDC != null)
            {
                for (int triggerIndex = 0; triggerIndex < 16; triggerIndex++)
                {
                    multipleProjectScriptCDC[triggerIndex].IsTimerPeriodModified = false;
                }
            }

            RepresentationManager.Default.PartLibraryDataTimerPeriodModified = false;

            foreach (int index in Default.ScriptListWNV.Keys)
            {
                Default.ScriptListWNV[index].IsTimerPeriodModified = false;
            }
        }
        #endregion Methods

        #region NV4Open

        /// <summary>
        /// Open the specified temporaly file.
        /// </summary>
        /// <param name="fileName">File name of  wnv4 temp file</param>
        /// <param name="isBackupFile">Check if file open for backup</param>
        public void Open(string fileName, bool isBackupFile)
        {
            // All the work happens only for an empty string. A non-empty name, and also null
            // because it is not equal to string.Empty, leaves the method with no effect.
            if (fileName == string.Empty)
            {
                // The old screen list, its event handlers and the diagram are released first. The
                // handlers are added again near the end, after the new screen list exists.
                WNVScreenEntityManager.Default.WorkSpaceScreenList.DisposeScreenList();
                WNVScreenEntityManager.Default.ReleaseEventHandlers();
                mainForm.wnvScreenDiagram1.DisposeScreenDiagram();

                //To refresh and make sure, after new project cancel, no any popup triggered again
                objProjectSurrogateCDC = new ProjectSurrogateCDC();
                // Fresh CDC instances replace the previous project's data before the new-project
                // or initialize path runs, so that code starts from default objects.
                Default.MessageBrowserCDC = new MessageBrowserCDC();
                Default.projectCDC = new ProjectCDC();
                Default.CommunicationCDC = new CommunicationCDC();
                Default.PrintSettingCDC = new PrintSettingsCDC();
                Default.ifPrintInProgress = false;
                Default.InitializeCommunicationCDC();
                Default.LoadProjectscriptData();

                //Same open and CS3(In Wind File Menu Click) for create new file from temp file after download from Win
                //or from application Menu CS3 (LoadTempFileDetail)
                bool isLoadScreen = !isBackupFile && WINDLDR.MainController.Instance.IsOpenFileFromExeOrAppMenu();
                // A new project is set up only when this is not a backup and the open was started
                // from the executable or the application menu. Otherwise only Initialize runs and
                // a new ProtocolManager is built from the current project settings.
                bool isNewProjectOpeningSuccess = false;
                if (isLoadScreen)
                {
                    // NewFile returns true only when the user confirmed the OI type dialog. A
                    // false result skips the screen creation and WindLDR start below.
                    isNewProjectOpeningSuccess = NewFile("");
                }
                else
                {
                    Initialize();
                    Default.ProtocolManager = new ProtocolManager(this.projectSettingCDC);
                }

                Default.LoadProjectSettingInformation(true);
                // The symbol table created with -1 is registered with the tag manager before any
                // comments are imported into NV3SymbolTable.
                Default.WNV3TagManager.AddSymbolTable(CreateSymbolTable(-1));
                // Comments are imported only for a new project that has program files. The first
                // import always uses programFilesForAll[0].
                if (isLoadScreen && NV3ProgramFiles.Default.programFilesForAll.Count > 0)
                {

                    //open user/comment tag from tag file according tag file's program files count.
                    string path = string.Empty;
                    // The comment file path is the application folder joined with a relative path
                    // read from NV4.INI. If that key is missing, the default is an empty string
                    // and the path is just the folder plus a separator, so File.Exists fails and
                    // no comments are imported.
                    path = WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "TCE_FILE_PATH", "HGSpecDeviceFile", string.Empty);
                    Dictionary<string, string> tagsWithCom = ImportCommentForLSMandLSDOrControlDevice(path);
                    NV3HelperFunctions.WNVSymbolTable = NV3SymbolTable;
                    foreach (string tag in tagsWithCom.Keys)
                    {
                        NV3HelperFunctions.CheckAndAddNewSymbol(string.Empty, tag, tagsWithCom[tag], NV3ProgramFiles.Default.programFilesForAll[0].ToString(), NV3ProgramFiles.Default.programFilesForInternal.ToString(), NV3SymbolTable, true, true);
                    }

                    // When a control device is enabled, programFilesForAll must hold a second
                    // entry. Its tag file name is used here where the first import used
                    // programFilesForInternal.
                    if(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                    {
                        path = WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "TCE_FILE_PATH", "ControlDeviceFile", string.Empty);
                        tagsWithCom = ImportCommentForLSMandLSDOrControlDevice(path);
                        foreach (string tag in tagsWithCom.Keys)
                        {
                            NV3HelperFunctions.CheckAndAddNewSymbol(string.Empty, tag, tagsWithCom[tag], NV3ProgramFiles.Default.programFilesForAll[1].ToString(), NV3ProgramFiles.Default.programFilesForAll[1].TagFileName, NV3SymbolTable, true, true);
                        }
                    }

                    // The symbol table with the imported comments is written to the temporary
                    // folder before the serializer's SymbolTable reference is pointed at it.
                    WindOINV3.Serialization.SerializationManager.Default.SaveFile(this.TemporaryFolderPath, NV3SymbolTable);
                }

                WindOINV3.Serialization.SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;
                if (isLoadScreen && isNewProjectOpeningSuccess)
                {
                    // The keypad popup screens are loaded before the base screen is created. Each
                    // screen in the list then has its device holder dictionary rebuilt.
                    LoadDefaultKeyPadPopupScreen();

                    WNVScreenEntityManager.Default.CreateNewScreen("Base Screen", string.Empty, false);

                    foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                    {
                        WNVScreenEntityManager.Default.RefreshDeviceHolderComponentDict(screen);
                    }

                    // These flags are set before WindLDR starts, so it reads all device
                    // information for a new project that uses its default file.
                    this.IsNewWindLDRProject = true;
                    TCEManager.Instance.DocMgr.UpdateDevicesForWindLDR.Clear();
                    this.IsReadAllDeviceInfo = true;
                    this.InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.use_default_file, WindLDRConstants.WLRAction.NormalOpenProject, WindLDRConstants.CommunicationErrorType.DefaultResetCummunication);
                    this.StartWindLDRTask();

                    //if OI type is not controlable, do special handling for transaction control.
                    if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        // An OI type without the control function gets the special ribbon setup in
                        // place of the normal control handling.
                        this.SetFT2JRibbonControls(true);
                    }
                }

                Default.LoadOperationLogSettings();

                // The alarm log, channel data, protocol, recipe and script list objects are
                // recreated on every empty open, whichever path ran above.
                Default.alarmlogSettingsCDC = new AlarmLogSettingsCDC(128, 16);
                if (isLoadScreen)
                {
                    // The FTP transfer timeout defaults are applied only for a new project; a
                    // backup or initialize-only open keeps the values as they are.
                    Default.projectCDC.FTPServerManagerCDC.SetDefaultValueForTransferTimeout(Default.projectCDC.FTPServerManagerCDC.FTPServerList);
                }
                Default.ChannelDataSettingsCDC = new ChannelDataSettingCDC(20);
                Default.ProtocolCDC = new ProtocolCDC();
                Default.recipeSettingsCDC = new RecipeDataSettingCDC(64, 16);
                Default.ScriptListWNV = new SortedList<int, IScript>();

                Default.LoadUserManagerData();

                //Initialize Picture Runtime Manager
                PictureManager.PictureManager.Default.Initialize(Default.TemporaryFolderPath, this.projectSettingCDC.InstallationType);
                LoadRACCDC();
                Default.OnOffButtonStatus = "ON";
                WNVScreenEntityManager.Default.InitializeDefaultProperties();

                // The message list is cleared before the info window shows project errors, so only
                // messages from this open appear.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                // The part library and the object list are set up only when a screen exists; a
                // cancelled new project can leave no active screen.
                if (Default.ActiveScreen != null)
                {
                    PartLibraryManager.Default.InitializeData();
                    ObjectListManager.Default.Initialize(true);
                    ObjectListManager.Default.MainForm.wnvObjectList1.chkFrontLayer.Checked = true;
                    ObjectListManager.Default.MainForm.wnvObjectList1.chkPart.Checked = true;
                    ObjectListManager.Default.MainForm.wnvObjectList1.chkDrawing.Checked = true;
                }

                // The Accessed time is set here, after Created and Modified were set to the same
                // kind of value in InitProjectSettingCDC.
                uint currentTime = GetCurrentTime();
                this.projectSettingCDC.Accessed = currentTime;

                //Initialize Work Space Screen List
                WNVScreenEntityManager.Default.WorkSpaceScreenList.InitialScreenList();

                // Setup screen handlers
                WNVScreenEntityManager.Default.InitializeEventHandlers();
                mainForm.wnvScreenDiagram1.AddEventHandlers();

                // Every screen is flagged as modified so the next save writes all of them,
                // including the new base screen and the keypad popups.
                foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    screen.GetComponent().IsModified = true;
                }

                if (Default.ActiveScreen != null)//Make sure has screen, if no screen exists, avoid crash
                {
                    PictureManager.PictureManager.Default.ActiveScreenType = Default.ActiveScreen.GetComponent().Type;
                    PictureManager.PictureManager.Default.ActiveScreenNumber = Default.ActiveScreen.GetComponent().Number;
                }

                // The backup timer starts only after a confirmed new project, and only when
                // automatic file save is on.
                if (isLoadScreen && isNewProjectOpeningSuccess) // if is new temp files and is auto save on than do the backup process
                {
                    if (WindOINV4OptionsCDC.Instance.AutomaticFileSave)
                    {
                        WINDLDR.MainController.Instance.SetBackupTimer();
                    }
                }

                // Fix bug, enable shortcuts according current focused dock container.
                EnableTCEAndLibraryShortCutWhenInit();

            }
        }

        /// <summary>
        /// Decides which docked panel gets focus and keyboard shortcuts after opening. The part
        /// list and the tag comment editor must not both keep shortcuts active.
        /// </summary>
        public void EnableTCEAndLibraryShortCutWhenInit()
        {
            // If the part list tab is selected, it takes focus and the library shortcuts;
            // otherwise the library shortcuts are turned off.
            if (mainForm.dockContainerPartList.Selected)
            {
                mainForm.dockContainerPartList.Focus();
                TCEManager.Instance.EnableDisableShorCuts(false);
                Windows.PartLibraryManager.Default.EnableDisableShortCuts(true);
            }
            else
            {
                Windows.PartLibraryManager.Default.EnableDisableShortCuts(false);
            }

            if (mainForm.dockTagCommentEditor.Selected)
            {
                // The tag comment editor takes over unless the part list is selected and floating
                // while the editor is docked. For example, both selected with a docked part list
                // makes the editor win; a floating part list with a docked editor leaves the part
                // list in control.
                if (!mainForm.dockContainerPartList.Selected
                    || (mainForm.dockContainerPartList.ContainerControl as DevComponents.DotNetBar.Bar).Docked
                    || !(mainForm.dockTagCommentEditor.ContainerControl as DevComponents.DotNetBar.Bar).Docked)
                {
                    mainForm.dockTagCommentEditor.Focus();
                    TCEManager.Instance.EnableDisableShorCuts(true);
                    Windows.PartLibraryManager.Default.EnableDisableShortCuts(false);
                }
            }
            else
            {
                TCEManager.Instance.EnableDisableShorCuts(false);
            }
        }

        /// <summary>
        /// //To Load keyPadPopup screen from Standard program
        /// </summary>
        private void LoadDefaultKeyPadPopupScreen()
        {
            //Key pad popup screens is stored in sample NV4 and copied from "Standard" program folder.
            string tempPath = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryStandardKeypadFolderPath(this.projectSettingCDC.InstallationType);
            // Every file in the keypad folder whose name ends with the screen extension is copied
            // into the temporary folder and loaded as a screen. The match is case-sensitive.
            string screenExtn = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn();
            string sourcefileName;
            string destFilePath;

            if (System.IO.Directory.Exists(tempPath))
            {
                foreach (string fileName in System.IO.Directory.GetFiles(tempPath))
                {
                    if (fileName.EndsWith(screenExtn))
                    {
                        sourcefileName = System.IO.Path.GetFileName(fileName);
                        destFilePath = this.temporaryFolderPath + "\\" + sourcefileName;
                        // File.Copy is called without overwrite, so it throws if a file with the
                        // same name is already in the temporary folder.
                        File.Copy(fileName, destFilePath);
                        LoadScreen(destFilePath);
                    }
                }
            }
        }
        #endregion NV4Open

        /// <summary>
        /// This method closes the current project and launches the OI Type dialog for a new project.
        /// </summary>
        public bool NewFile(string DefaultPath)
        {
            // The result is true only when the old project closed and the OI type dialog returned
            // OK. A failed close returns false and skips everything else.
            bool isSuccess = false;
            // First we close the existing project in an intelligent manner so that any file
            // deletion, closing open handles down the project to a few physical files is necessary
            // can happen as a chained transaction
            if (CloseProject(CloseReason.UserClosing, false))
            {
                // Clearing the save path means the first save of the new project needs a new
                // location.
                this.currentProjectSavePath = String.Empty;

                mainForm.IsProjectClosed = false;
                DeviceCommunicationManager.Default.isProjectClosed = false;

                if (mainForm.wnvBar.Items.Count > 0)
                {
                    mainForm.wnvBar.Items.Clear();
                }              
                // The OI type dialog will reset all the values in projectCDC to default.
                OITypeDlgHandler oitDialog = new OITypeDlgHandler(objProjectSurrogateCDC, WINDLDR.MainForm.Instance);

                // The dialog result is read right after the handler is built; OK sets up the new
                // project and anything else marks the NV4 side as closed.
                if (DialogResult.OK == oitDialog.OITypeDialog.DialogResult)
                {
                    Default.IsNV4Closed = false;
                    // Each handler is removed before it is added, so repeated new projects keep
                    // exactly one subscription per event instead of stacking duplicates.
                    Helper.getCurrentOIType -= WNVScreenEntityManager_getCurrentOIType;
                    Helper.getCurrentOIType += WNVScreenEntityManager_getCurrentOIType;
                    Helper.getCurrentOIModel -= WNVScreenEntityManager_getCurrentOIModel;
                    Helper.getCurrentOIModel += WNVScreenEntityManager_getCurrentOIModel;
                    string defaultProtocol = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
                    // The default properties container is rebuilt from the model string of the
                    // chosen OI type, so defaults follow the new selection.
                    WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC = new DefaultPropertiesContainerCDC(defaultProtocol);

                    WNVScreenEntityManager.Default.MainForm.wnvBar.Visible = true;
                    WNVScreenEntityManager.Default.LoadGridSettingsFromIni();
                    RepresentationManager.Default.Initialize();
                    RepresentationManager.Default.ReadRepresentationData();
                    //Reset the public list and tmp folder path since new project.
                    NV3HelperFunctions.DeviceList = null;
                    NV3HelperFunctions.TempFolderPath = String.Empty;
                    WindLDROptionsData optionData = WindLDROptionsData.Instance;
                    isSuccess = true;
                }

                else
                {
                    // Even after a cancel, the representation data is reloaded, and Initialize
                    // below still runs, so the UserManager and project settings are reset either
                    // way.
                    Default.IsNV4Closed = true;
                    RepresentationManager.Default.Initialize();
                    RepresentationManager.Default.ReadRepresentationData();
                }

                Initialize();
                Default.ProtocolManager = new ProtocolManager(this.projectSettingCDC);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds a map of tag to comment from a text file; a missing file gives an empty map. Each
        /// CRLF line is split on commas into at most three fields, so commas inside the last field
        /// stay in the comment.
        /// </summary>
        public Dictionary<string, string> ImportCommentForLSMandLSDOrControlDevice(string path)
        {
            Dictionary<string, string> tabsWithCom = new Dictionary<string, string>();
            string tag = string.Empty;
            string com = string.Empty;
            if (File.Exists(path))
            {
                string importLines;
                // FileShare.ReadWrite lets the file be read even when another process has it open
                // for writing.
                using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
                {
                    importLines = reader.ReadToEnd();
                }
                String[] strUnits = importLines.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string strUnit in strUnits)
                {
                    string[] strs = strUnit.Split(",".ToString().ToCharArray(), 3);
                    tag = strs[0];
                    for (int index = 0; index < strs.Length; index++)
                    {
                        string commentGet = string.Empty;
                        com = ",".ToString();
                        string fieldText = strs[index];
                        // Only the last field counts as the comment, when a line has two or three
                        // fields. For example, "T1,c" gives comment "c", and "T1,x,a,b" gives
                        // "a,b" from field 2. A line with one field adds nothing.
                        if (index == 2 && strs.Length == 3 || index == 1 && strs.Length == 2)
                        {
                            fieldText = TCEManager.Instance.ConvertCommnetForImport(fieldText, com);
                            commentGet = fieldText;
                        }
                        if (!string.IsNullOrEmpty(commentGet))
                        {
                            // Dictionary.Add throws if the same tag appears on two lines with
                            // non-empty comments. An empty comment after conversion is skipped.
                            tabsWithCom.Add(tag, commentGet);
                        }
                    }
                }
            }
            return tabsWithCom;
        }

        /// <summary>
        /// Handler attached to Helper.getCurrentOIModel in NewFile; it reports the current model
        /// string.
        /// </summary>
        private string WNVScreenEntityManager_getCurrentOIModel()
        {
            return ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
        }

        private eOIType WNVScreenEntityManager_getCurrentOIType()
        {
            return ConfigurationDataBase.Default.GetCurrentOIType();
        }

        /// <summary>
        /// Initialize UserManagerCDC and project settings for new project.
        /// since need new NV4 object after cancel new project.
        /// </summary>
        public void Initialize()
        {
            // The user manager and the project settings are reset, and the cached hashes from the
            // last download are cleared, so the next download does not compare against the old
            // project.
            UserManagerCDC.Instance.Initialize();
            this.InitProjectSettingCDC();  
            this.lastDownloadProjectFilesHashDict.Clear();
            Default.SetDefaultNetworkAdapter();
        }

        /// <summary>
        /// Get init project setting from Sif file.
        /// </summary>
        private void InitProjectSettingCDC()
        {
            // The SIF file is chosen from the protocol on objProjectSurrogateCDC, so that protocol
            // must be set before this runs. The existing settings object is filled in place and
            // then stored back.
            string sifFile = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(Default.objProjectSurrogateCDC.Protocol);
            ProjectSettingCDC projectSetting = Default.projectSettingCDC;
            ConfigurationDataBase.Default.OItypeData.GetDefaultForHostIFNetwork(sifFile, ref projectSetting);
            projectSetting.ProjectName = Default.ProjectName;
            projectSetting.User = ConfigurationDataBase.Default.ProjectData.QueryUserNameFromUserInformation();
            // If no user name can be read, the fallback "Unknown" is used.
            if (String.IsNullOrEmpty(projectSetting.User))
            {
                projectSetting.User = "Unknown";
            }
            projectSetting.Comments = String.Empty;
            projectSetting.OSCountryCode = (byte)ConfigurationDataBase.Default.ProjectData.QueryOSCode();
            uint currentTime = GetCurrentTime();
            projectSetting.Created = currentTime;
            projectSetting.Modified = currentTime;
            WindLDROptionsData optionData = WindLDROptionsData.Instance;
            projectSetting.OriginalProjectPath = WindOINV4OptionsCDC.Instance.DefaultFileLocation;

            List<WindOINV3.Common.CDC.CommunicationDriverCDC> commDrivers = projectSetting.LstCommunicationDriver;
            List<ParameterInfo> parameters = new List<ParameterInfo>(4);
            // With a SIF file, FetchSifData must return at least one driver and four parameters,
            // because indexes 0 to 3 are read. Without a SIF file, the driver parameters are left
            // unchanged.
            if (!String.IsNullOrEmpty(sifFile))
            {
                FetchSifData(sifFile, ref commDrivers, 0, ref parameters);
                projectSetting.LstCommunicationDriver = commDrivers;
                commDrivers[0].Parameter1 = (short)(parameters[0].Default);
                commDrivers[0].Parameter2 = (short)(parameters[1].Default);
                commDrivers[0].Parameter3 = (short)(parameters[2].Default);
                // The fourth parameter is a check state: a default of 1 or 2 turns it on, and any
                // other value, such as 0, turns it off.
                commDrivers[0].Parameter4 = ((parameters[3].Default == 1) || (parameters[3].Default == 2)) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }

            // When the protocol shows the host port extension, the first driver gets fixed
            // defaults. These are a timeout of 2, port 502, an interval of 10, and four client
            // addresses converted to network byte order.
            if (SetHostPortExtensionVisiblity(projectSetting.Protocol))
            {
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.TimeOut = 2;
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.PortNo = 502;
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.ProcessingInterval = 10;
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress1 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.1");
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress2 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.2");
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress3 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.3");
                projectSetting.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress4 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.4");
            }

            Default.projectSettingCDC = projectSetting;

        }
    }
}
