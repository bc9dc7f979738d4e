/*
 * Loads a project's data files from the temporary folder into the manager's objects and the main
 * form, then checks the fonts used by text-manager messages and screen parts against the fonts
 * installed on the machine. LoadProject closes the current project, prepares the WindLDR side,
 * then reads settings, tags, messages, bitmaps, network and screen data in a fixed sequence,
 * showing or hiding project-tree nodes and ribbon buttons according to the current OI type. After
 * screens are loaded, CheckWindowsFont walks every message and every screen component, recursing
 * into groups through CheckWindowsFontPartObject, and replaces fonts that are not installed with
 * the system default through ResetWindowsFontCDC. The current message list is shared state:
 * CheckWindowsFont clears it, the checks fill it with warnings, and a non-empty list makes
 * LoadProject ask the user whether to continue.
 */
namespace WindOINV3
{
    using CoreSystem = System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using WINDLDR;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.ConfigurationManager;
    using WindOINV3.Data.DataObjects.Screen;
    using WindOINV3.DialogEventHandlers;
    using WindOINV3.ProjectDB;
    using WindOINV3.Serialization;

    /// <summary>
    /// This class represents the WNV manager that contains all the essential data and object representations for WNV.
    /// </summary>
    public partial class WNVManager
    {
        #region Functions

        /// <summary>
        /// This method is used to load the project 
        /// from the ".proj" file into the different objects.
        /// </summary>
        /// <param name="mainForm">main form of the application</param>
        /// <param name="isUpload">is to upload flag</param>
        /// <param name="isToRefeshQat">Flag decide to refresh the Qat or not</param>
        /// <param name="needShowOpenScreenDialog">Flag decide to open screen or not</param>
        /// <returns>whether loading is successed, failed or cancelled</returns>
        public OpenProjectResult LoadProject(MainForm mainForm,
            bool isUpload = false, bool isToRefeshQat = true, bool needShowOpenScreenDialog = true)
        {
            // Starts as Success and is only ever changed to CancelOpen or Fail, so IsLoaded at the
            // end is true only when no branch below lowered it.
            OpenProjectResult result = OpenProjectResult.Success;

            Default.DownloadDataOption = 3;

            // Nothing is loaded unless the current project closes. If the close is refused, result
            // becomes CancelOpen and the method falls through to set IsLoaded and the trigger map.
            if (CloseProject(System.Windows.Forms.CloseReason.UserClosing, false))
            {
                // IsLoadingProject is raised here and lowered in the finally block, so it stays
                // true for the whole load, including when an exception or the font-cancel return
                // ends it early.
                mainForm.IsBeforeOpenFileFromCommandLineArguments = false;
                // Cleared before loading; the password-cancel branch and the catch block set it
                // back to true.
                this.isNewProject = false;
                this.IsLoadingProject = true;

                try
                {
                    if (isUpload)
                    {
                        // Avoid Auto saving opened project after user switch to Upload
                        this.oldProjectName = string.Empty;
                        // Upload starts WindLDR in New file mode with the Upload action, while the
                        // normal path below uses Existing mode with no action.
                        InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.New,
                            WindLDRConstants.WLRAction.Upload,
                            WindLDRConstants.CommunicationErrorType.No);
                    }
                    else
                    {
                        // The old project name is taken from the temporary folder here and cleared
                        // again in the finally block, so it only has a value while this load runs.
                        this.oldProjectName = this.GetCorrectProjectName(this.temporaryFolderPath);
                        InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.Existing,
                            WindLDRConstants.WLRAction.NoAction,
                            WindLDRConstants.CommunicationErrorType.No);
                    }

                    // loading project
                    BeforeLoadProject();

                    // Reads the OI type before the steps below that ask CurrentOITypeHelper for
                    // the current OI type and ConfigurationDataBase for its type string.
                    ReadProjectOITypeFromT2F();

                    // Initialize the BACnet settings for the machine type
                    WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitialMachineTypeForBACNet();
                    // The NV4 BACnet setting is initialized only when the project has a BACnet
                    // table and the OI type starts BACnet by NV; InitialMachineTypeForBACNet runs
                    // first and this call passes the BACNetManager machine type.
                    if (Default.projectSettingCDC.BACNetDataTable != null && CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
                    {
                        Default.projectSettingCDC.BACNetDataTable.InitializeSettingForNV4(GartaVan.BACNet.BACNetManager.Instance.MachineType);
                    }

                    // Read data storage area information from the ConfigurationDataBase_Settings xml file.
                    WNVConfigurationDataReader.Instance.ReadDataStorageAreaInfomrationFromXML();

                    //Read the data storage area management values for the OI type
                    WNVConfigurationDataReader.Instance.ReadDataStorageAreaManagementValues(ConfigurationDataBase.Default.GetCurrentOITypeString());
                    // The storage-area limits read for this OI type become the serialization
                    // manager's LK and LKR address limits; the casts to short are unchecked by
                    // default, so only limits up to 32767 keep their value.
                    SerializationManager.Default.MaxLKAddress = (short)DataStorageAreaManagementValues.Instance.MaxLimitLK;
                    SerializationManager.Default.MaxLKRAddress = (short)DataStorageAreaManagementValues.Instance.MaxLimitLKR;

                    InitializeTCE(true);

                    //update data to TagManager
                    WindOINV4.TagManager.NV3HelperFunctions.WNVSymbolTable = WNVManager.Default.NV3SymbolTable;

                    //Clear information block list
                    SerializationManager.Default.TagInformationBlock.Clear();

                    // Both readers work from the temporary folder; the second one also takes the
                    // project name.
                    WindOINV4.TagManager.NV4TagFileSerializer.ReadABTagFiles(this.TemporaryFolderPath);
                    SerializationManager.Default.ReadABTagDataFile(projectName, this.TemporaryFolderPath);

                    //Initialize MonitorOITypes
                    WindOINV3.CDC.MonitorManagerCDC.Instance.Initialize();

                    //Update monitor dialog references
                    ConfigurationDataBase.Default.GetMonitorDialogInformation();

                    //Read project settings
                    ReadProjectSettingDataFile();

                    ReadPrintSettingDataFile();

                    // A converted project is marked as a new file for NV; the flag is only set
                    // here, never cleared.
                    if (Default.IsConverted)
                    {
                        Default.IsFileNewForNV = true;
                    }
                    /// NV4 Screen Optimize
                    /// Call for Initializing of the Picture Manager Intilize the Picture List
                    PictureManager.PictureManager.Default.Initialize(WNVManager.Default.TemporaryFolderPath, projectSettingCDC.InstallationType);

                    //Read information for the DataStorageArea
                    this.InitReadDataStorageArea();

                    // The rest of the load runs only when an old NV3 project is being converted or
                    // the password dialog is confirmed; because of short-circuit evaluation the
                    // dialog is not shown during such a conversion, and a refusal leads to the
                    // CancelOpen branch at the end.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3 || ConfirmToOpenEnterPasswordDialog(false))
                    {
                        // Read the communication settings
                        ReadCommunicationInterfaceDataFile();

                        SetABTagDataFile();

                        //Load information about the PLC
                        SetDRAVEVIOConfigure();

                        //Load message library
                        ReadMessageLibraryDataFile(Default.ProjectName, SerializationManager.Default.TemporaryFolderPath + "\\");

                        ReadLogSettingDataFile();

                        // The multimedia node in the project tree and its system-setup button are
                        // shown or hidden by the same OI type check, and the multimedia file is
                        // read only when that check passes.
                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_MULTIMEDIA_SETTINGS_50"),
                            CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable());
                        mainForm.nvSystemSetup.ButtonMultimedia.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();

                        if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                        {
                            ReadMultimediaSettingDataFile();
                        }

                        // Passes the project's MaxLKRAddress first and MaxLKAddress second, taken
                        // from the project settings rather than from the storage-area limits used
                        // earlier.
                        WindOINV4.TagManager.NV3HelperFunctions.SetMaxLKAndLKRDeviceAddress(projectCDC.ProjectSettingCDC.MaxLKRAddress, projectCDC.ProjectSettingCDC.MaxLKAddress);

                        //Load tag database
                        ReadWNVSymbolTableFromTagFiles();

                        // Read compressed bitmap out directly from c2f.
                        if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
                        {
                            // The compressed bitmap file is read only for OI types that keep the
                            // c2f file, while the t3f bitmap read below runs for every OI type.
                            ReadCompressedBitmapDataFile();
                        }

                        // Some interactions require bitmap objects from t3f but not c2f. 
                        ReadBitmapDataFile(Default.ProjectName, temporaryFolderPath);

                        ////if File difference bug
                        string fileExtn = "." + WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryCompressedTagDataFileExtn();
                        // The extension is built with a leading dot from the compressed tag data
                        // extension before it is handed to the rename check.
                        WindOINV3.Serialization.SerializationManager.Default.CheckIfNecessaryToRenameFile(projectSettingCDC.ProjectName, projectSettingCDC.TempFolderPath, fileExtn);

                        //Load sound setting
                        ReadSoundSettings();

                        // Network Setting
                        SerializationManager.Default.ReadNetworkSettingsDataFile(projectSettingCDC, projectCDC, Default.ProjectName);

                        //BACnet
                        if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null
                            && WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled()
                            && WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV()
                            && projectSettingCDC.IsUseBACnet)
                        {
                            // BACnet settings are read only when an OI type exists, BACnet is
                            // enabled, it starts by NV and the project uses BACnet; any one false
                            // condition skips the read.
                            SerializationManager.Default.ReadBACNetSettingsDataFile(projectSettingCDC);
                        }

                        // MQTT
                        if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() && projectSettingCDC.EnableMQTT)
                        {
                            // MQTT settings are read only when the OI type supports MQTT and the
                            // project enables it; isUpload is passed through to the reader.
                            SerializationManager.Default.ReadMQTTSettingFile(projectSettingCDC, isUpload);
                        }

                        // Enabled copies Visible as it stands before the next statements update
                        // Visible from the OI type, so Enabled follows the visibility the button
                        // had before this step.
                        mainForm.nvSystemSetup.ButtonSound.Enabled = mainForm.nvSystemSetup.ButtonSound.Visible;

                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50"),
                            CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable());
                        mainForm.nvSystemSetup.ButtonSound.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable();

                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG"),
                            CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled());
                        mainForm.nvSystemSetup.ButtonSNS.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled();

                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE"),
                            CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled());
                        mainForm.nvSystemSetup.ButtonDataCopy.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled();

                        //control function
                        bool CFIsEnabled = CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
                        //add
                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING_PENDING"),
                            CFIsEnabled);
                        //edit
                        Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
                            XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING"),
                            CFIsEnabled);
                        //show or hide ribbon
                        Default.mainForm.nvWorkSpace.ButtonControlFunction.Visible = CFIsEnabled;

                        // The system-setup ribbon layout is recalculated before the quick access
                        // toolbar is refreshed, and both are skipped when the caller asks for no
                        // refresh.
                        if (isToRefeshQat)
                        {
                            //Force NV-SubRibbon.
                            mainForm.nvSystemSetup.RibbonBarSystemSetup.RecalcLayout();

                            //Refresh QAT of forms
                            mainForm.RefreshQATForSystemSetupRibbonBar();
                        }

                        // Catch and read script file data if support.
                        ReadScriptFileData(Default.ProjectName, temporaryFolderPath);

                        // An upload creates new recipe settings files in the temporary folder,
                        // while a normal open reads the block transfer settings stored with the
                        // project.
                        if (isUpload)
                        {
                            this.CreateRecipeSettingsFiles(this.temporaryFolderPath, Default.ProjectName);
                        }
                        else
                        {
                            SerializationManager.Default.ReadBlockTransferSettingData(recipeSettingsCDC, 
                                projectCDC, ProjectName);
                        }

                        BeforeLoadScreen();

                        #region Screen Entity Manager
                        // Load Data from ET2 file
                        LoadScreenData(this.temporaryFolderPath);

                        // True when any font was replaced; the user then picks between keeping the
                        // default font and cancelling the open.
                        if (this.CheckWindowsFont())
                        {
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(
                                string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_REPLACE_50"), System.Drawing.SystemFonts.DefaultFont.Name),
                                "WindO/I-NV4",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning))
                            {
                                // This early return skips the IsLoaded assignment and the trigger
                                // map copy at the end of the method, which is why IsLoaded is set
                                // false here; the finally block still runs.
                                result = WindOINV3.CDC.OpenProjectResult.CancelOpen;
                                this.oldProjectConverting = false;
                                this.IsLoaded = false;
                                this.isProjectOpenable = false;
                                return result;
                            }
                            else
                            {
                                // Continuing shows the font warnings that CheckWindowsFont
                                // collected in the message list.
                                WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                            }
                        }

                        // A positive unrecovered text count adds one warning to the same message
                        // list that may already hold font warnings, and the info window is shown
                        // again.
                        if (WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.UnrecoveredTextCount > 0)
                        {
                            var error = new WindLDR.MessageHandler.Error(XMLResourceManager.Default.GetMLString("WNV_INFO_SKIP_UNRECOVERABLE_TEXTDATA_TEXTMANAGER_50"), 
                                WindLDR.CommonExceptions.Severity.Warning, 
                                WindLDR.CommonExceptions.ErrorCategory.GENERAL,
                                ProjectDialog.TEXT_MANAGER);
                            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error, true);
                            WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                        }
                        //for the compatiblity of multilanguage
                        if (ChangeProcessDlgHandler.CharMessageLst.Count > 0)
                        {
                            // Each queued character message is moved to the message list and the
                            // queue is then cleared, so the same messages are not added again on a
                            // later load.
                            ChangeProcessDlgHandler.CharMessageLst.ForEach(u => {
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(u, true);
                                }
                            );
                            ChangeProcessDlgHandler.CharMessageLst.Clear();
                            WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                        }
                        #endregion
                        if (needShowOpenScreenDialog)
                        {
                            // OpenScreenDialog does nothing while a close-download is in progress,
                            // even when the caller asks for the dialog.
                            this.OpenScreenDialog();
                        }

                        //set flag to false.
                        this.IsNewWindLDRProject = false;

                        // Clear updating devices value after finish loading project
                        TCE.TCEManager.Instance.DocMgr.UpdateDevicesForWindLDR.Clear();

                        // Flag is responsible to auto get info All Device
                        this.IsReadAllDeviceInfo = true;
                        // IsReadAllDeviceInfo is raised just before StartWindLDRTask, and the
                        // device update list was cleared just above.
                        StartWindLDRTask();

                        //F:CheckFT2JFileSet Initial Ribbon Control for WindOITE
                        if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                        {
                            // FT2J ribbon controls are set only when the OI type has no control
                            // function.
                            SetFT2JRibbonControls(true);
                        }

                        //Load Picture Manager data
                        if (!WINDLDR.MainController.Instance.IsOpenFileFromExeOrAppMenu())
                        {
                            // A second picture manager initialization runs only when the file was
                            // not opened from the executable or the application menu.
                            PictureManager.PictureManager.Default.InitializeForCommandLinelaunch(
                            Default.projectSettingCDC.InstallationType);
                        }
                        //Read PartLibrary Data
                        SerializationManager.Default.LoadPartsLibraryData(ProjectName);
                        // if OI supports EIP and isUseEIP read data from files
                        if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null
                            && CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() && this.projectCDC.ProjectSettingCDC.IsUseEIP)
                        {
                            // EtherNet/IP data is read only when an OI type exists, it supports
                            // EtherNet/IP and the project uses it; isUpload is passed through.
                            SerializationManager.Default.ReadEtherNetIPData(this.projectCDC, this.temporaryFolderPath, isUpload);
                        }

                        this.AfterLoadProject(isToRefeshQat);
                        this.AddCurrentProcessAndProjectInOpenProjList(); 
                        InitWebPageEditor();
                        ProjectWindowTreeManager.UpdatePictureManagerNode();

                        // updte sound settings node.
                        ProjectWindowTreeManager.UpdateSoundSettingsNode();

                        //update Password-enabled screens.
                        ProjectWindowTreeManager.UpdatePasswordInputScreensNode();


                        // Open to allow connection by partner applications
                        Default.StartTCPServer();

                        // Register File Watcher
                        Default.RegisterFileWatcher();

                        // Set state of Simulator Ribbon Buttons
                        SetSimulatorRibbonButtonState();
                        mainForm.InitialRibbonForExpansionModuleDownload(CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled());
                    }
                    else
                    {
                        // Password refused: modify flags are reset, the project is marked not
                        // openable and as new, and CancelOpen is returned after the finally block
                        // runs.
                        this.ResetModifyFlags(true);
                        this.oldProjectConverting = false;
                        this.isProjectOpenable = false;
                        result = WindOINV3.CDC.OpenProjectResult.CancelOpen;
                        this.isNewProject = true;
                    }
                }
                catch (CoreSystem.Exception ex)
                {
                    // The exception is logged and not rethrown, so the caller sees Fail and the
                    // project is treated as new again.
                    this.isNewProject = true;
                    result = OpenProjectResult.Fail;
                    TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                        new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message,
                        ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
                }
                finally
                {
                    // Runs on every exit from the try block, including the font-cancel return, so
                    // the loading flag, the old project names and the tag helper's device list,
                    // folder path and bitmap dictionary are always reset.
                    this.IsLoadingProject = false;

                    this.oldProjectName = string.Empty;
                    WindOINV3.Serialization.SerializationManager.Default.OldProjectName = string.Empty;

                    // release data
                    WindOINV4.TagManager.NV3HelperFunctions.DeviceList = null;
                    WindOINV4.TagManager.NV3HelperFunctions.TempFolderPath = string.Empty;
                    WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ClearBitmapDic();
                }
            }
            else
            {
                // Close refused: no project data is touched.
                result = OpenProjectResult.CancelOpen;
            }

            this.IsLoaded = (result == OpenProjectResult.Success);

            //Check when is load project okey then clear 
            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap =
                    new Dictionary
                        <ulong,
                        TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>(
                            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

            return result;
        }

        private void OpenScreenDialog()
        {
            // Nothing happens while a close-download is in progress; otherwise a new handler is
            // built for all screens in Open mode, and since the instance is not kept, its
            // constructor does the work.
            if (!this.isClosingDownload)
            {
                new OpenCloseDeleteScreenDlgHandler("All", eScreenDialogType.Open,
                    WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen, null, true);
            }
        }

        /// <summary>
        /// This is to restore the font property to default if font installed on the machine is differnt from designed font
        /// </summary>
        /// <returns>Boolean value whether styles replaced or not</returns>
        private bool CheckWindowsFont()
        {
            WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen;
            MessageCDC messageCDC = null;
            WindowsFontCDC windowsFontCDC = null;
            // The list is cleared first, so the return value counts only warnings added during
            // this check.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            #region TextManager
            // Keys are tuples of group number and text index; the index is shown to the user
            // one-based, so index 0 appears as 1.
            foreach (CoreSystem.Tuple<int, int> textID in MessageBrowserCDC.MessageRefDic.Keys)
            {
                messageCDC = MessageBrowserCDC.MessageRefDic[textID];
                // Only messages whose FontIndex is 8 are checked; all others keep their font data
                // unchanged.
                if (8 == messageCDC.FontIndex)
                {
                    windowsFontCDC = messageCDC.WinFontCDC;
                    // The check works on a copy of the stored LOGFONT, and the copy is written
                    // back in both branches.
                    LOGFONT lfFont = new LOGFONT(windowsFontCDC.WinLogFont);
                    // When the font is not installed, the returned LOGFONT is stored first and
                    // ResetWindowsFontCDC then overwrites only its face name, italic, weight and
                    // character set, so the other fields keep the values returned by the check.
                    if (!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont))
                    {
                        windowsFontCDC.WinLogFont = lfFont;
                        // The group name is split on '-' and its second piece is used; for "A-B"
                        // that is "B", and a name without a dash gives an empty string.
                        string[] textArray = MessageBrowserCDC.GroupNameDic[textID.Item1].Split('-');
                        var error = new WindLDR.MessageHandler.Error(string.Format(XMLResourceManager.Default
                            .GetMLString("WNV_INFO_WINDOW_FONT_WARNING_TEXTMANAGER_50"),
                            (textArray.Count() > 1 ? textArray[1] : string.Empty), (textID.Item2 + 1).ToString(), windowsFontCDC.FaceName,
                            System.Drawing.SystemFonts.DefaultFont.Name),
                            WindLDR.CommonExceptions.Severity.Warning, 
                            WindLDR.CommonExceptions.ErrorCategory.GENERAL,
                            ProjectDialog.TEXT_MANAGER);
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error, true);
                        this.ResetWindowsFontCDC(windowsFontCDC);
                        this.oldProjectConverting = true;
                    }
                    else
                    {
                        // An installed font still takes the face name returned by the check, which
                        // may differ from the stored name.
                        windowsFontCDC.FaceName = lfFont.lfFaceName;
                        windowsFontCDC.WinLogFont = lfFont;
                    }
                }
            }
            #endregion

            #region Part object
            // Only top-level components are passed here; components inside groups are reached by
            // the GROUP case recursing.
            for (int i = 0; i < WNVScreenEntityManager.Default.ScreenList.Count; i++)
            {
                screen = WNVScreenEntityManager.Default.ScreenList[i].GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent;
                foreach (WindOINV3.Common.IComponent component in screen.ComponentList)
                {
                    CheckWindowsFontPartObject(component, screen);
                }
            }

            #endregion

            return (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0);
        }

        /// <summary>
        /// to check the font styles for part objects
        /// </summary>
        /// <param name="component">part object</param>
        /// <param name="screen">screen contains part object</param>
        private void CheckWindowsFontPartObject(WindOINV3.Common.IComponent component, WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen)
        {
            // This instance is only a placeholder; every case that uses partCDC replaces it with
            // the component's own data.
            WindOINV3.CDC.PartLabelCDC partCDC = new WindOINV3.CDC.PartLabelCDC();
            string strMessage = string.Empty;
            LOGFONT lfFont = new LOGFONT();
            switch (component.ComponentType)
            {
                #region PILOTLAMP, BITBUTTON, KEYBUTTON, WORDBUTTON,GOTOSCREENBUTTON,PRINTBUTTON,MULTIBUTTON
                // These seven part types share the label data; their OFF and ON fonts are checked
                // one after the other, and each missing font adds its own warning.
                case "PILOTLAMP":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":

                    partCDC = ((WindOINV3.CDC.PartLabelCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC);

                    // Checked only when the part does not use the text browser and its FontIndex
                    // is 8.
                    if ((WindOINV3.CDC.eCheckState.E_CHECKED != partCDC.UseTextBrowser) &&
                        (8 == partCDC.FontIndex))
                    {
                        lfFont = new LOGFONT(partCDC.WinFontOFFCDC.WinLogFont);
                        if (!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont))
                        {
                            partCDC.WinFontOFFCDC.WinLogFont = lfFont;
                            strMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_WARNING_PARTOBJECT_50"),
                                 screen.Type, screen.Number, partCDC.PartName,
                                 partCDC.WinFontOFFCDC.FaceName, System.Drawing.SystemFonts.DefaultFont.Name);
                            this.ResetWindowsFontCDC(partCDC.WinFontOFFCDC);
                            this.AddPartObjectMessage(strMessage, component, screen);
                        }
                        else
                        {
                            partCDC.WinFontOFFCDC.FaceName = lfFont.lfFaceName;
                            partCDC.WinFontOFFCDC.WinLogFont = lfFont;
                        }


                        // The ON font starts from a fresh copy, so the result of the OFF font
                        // check does not carry over.
                        lfFont = new LOGFONT(partCDC.WinFontONCDC.WinLogFont);
                        if (!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont))
                        {
                            partCDC.WinFontONCDC.WinLogFont = lfFont;
                            strMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_WARNING_PARTOBJECT_50"),
                                 screen.Type, screen.Number, partCDC.PartName,
                                 partCDC.WinFontONCDC.FaceName, System.Drawing.SystemFonts.DefaultFont.Name);
                            this.ResetWindowsFontCDC(partCDC.WinFontONCDC);
                            this.AddPartObjectMessage(strMessage, component, screen);
                        }
                        else
                        {
                            partCDC.WinFontONCDC.FaceName = lfFont.lfFaceName;
                            partCDC.WinFontONCDC.WinLogFont = lfFont;
                        }
                    }
                    break;
                #endregion

                #region MULTISTATELAMP
                // Multi-state lamps keep a font for each state in StateDataArray, and each is
                // checked once the text browser is off and FontIndex is 8.
                case "MULTISTATELAMP":
                    CDC.MultiStateLampCDC multiStateCDC =
                        ((WindOINV3.CDC.MultiStateLampCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC);

                    if ((WindOINV3.CDC.eCheckState.E_CHECKED != multiStateCDC.UseTextBrowser) &&
                        (8 == multiStateCDC.FontIndex))
                    {
                        for (int i = 0; i < multiStateCDC.StateDataArray.Count; i++)
                        {
                            // The element is taken as a local copy and written back through
                            // StateDataArray[i] after each change, so a change made only to the
                            // local copy would not be kept.
                            WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT stateStrut = multiStateCDC.StateDataArray[i];
                            lfFont = stateStrut.FontData;
                            // ischanged is true when the font is not installed; FontData takes the
                            // returned LOGFONT before any reset.
                            bool ischanged = !WindOINV3.CDC.Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont);
                            stateStrut.FontData = lfFont;
                            if (ischanged)
                            {
                                strMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_WARNING_PARTOBJECT_50"),
                                    screen.Type, screen.Number, multiStateCDC.PartName,
                                    stateStrut.FontName, System.Drawing.SystemFonts.DefaultFont.Name);
                                this.ResetWindowsFontCDC(ref stateStrut);
                                multiStateCDC.StateDataArray[i] = stateStrut;
                                this.AddPartObjectMessage(strMessage, component, screen);
                            }
                            else
                            {
                                // When the font is installed only the state's font name is
                                // updated, because FontData was already stored above.
                                stateStrut.FontName = lfFont.lfFaceName;
                                multiStateCDC.StateDataArray[i] = stateStrut;
                            }

                            // The state at index 1 also drives the lamp's OFF font: it is reset
                            // when that state's font was missing, otherwise it takes the state's
                            // face name, and neither case adds a separate warning.
                            if (1 == i)
                            {
                                if (ischanged)
                                {
                                    this.ResetWindowsFontCDC(multiStateCDC.WinFontOFFCDC);
                                }
                                else
                                {
                                    multiStateCDC.WinFontOFFCDC.FaceName = lfFont.lfFaceName;
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region NUMERICALDISPLAY
                // Numerical display and input are checked by a FontName of "Windows" instead of
                // FontIndex, only their OFF font is checked, and the text browser setting is not
                // consulted.
                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                    partCDC = ((WindOINV3.CDC.PartLabelCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC);

                    if (partCDC.FontName.ToString() == "Windows")
                    {
                        lfFont = new LOGFONT(partCDC.WinFontOFFCDC.WinLogFont);
                        if (!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont))
                        {
                            partCDC.WinFontOFFCDC.WinLogFont = lfFont;
                            strMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_WARNING_PARTOBJECT_50"),
                                 screen.Type, screen.Number, partCDC.PartName,
                                 partCDC.WinFontOFFCDC.FaceName, System.Drawing.SystemFonts.DefaultFont.Name);
                            this.ResetWindowsFontCDC(partCDC.WinFontOFFCDC);
                            this.AddPartObjectMessage(strMessage, component, screen);
                        }
                        else
                        {
                            partCDC.WinFontOFFCDC.FaceName = lfFont.lfFaceName;
                            partCDC.WinFontOFFCDC.WinLogFont = lfFont;
                        }
                    }



                    break;
                #endregion

                #region TEXTCOMPONENT
                // Text components are checked when they do not use the text browser and
                // IsWindowsFont is true; their warning names the component type instead of a part
                // name.
                case "TEXTCOMPONENT":
                    WindOINV3.CDC.TextCDC textCDC = ((WindOINV3.Data.DataObjects.ShapeComponents.TextComponent)component).TextCDC;

                    if ((WindOINV3.CDC.eCheckState.E_CHECKED != textCDC.UseTextBrowser) && ((true == textCDC.IsWindowsFont)))
                    {
                        lfFont = new LOGFONT(textCDC.WinFontCDC.WinLogFont);
                        if (!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref lfFont))
                        {
                            textCDC.WinFontCDC.WinLogFont = lfFont;
                            strMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_FONT_WARNING_PARTOBJECT_50"),
                                   screen.Type, screen.Number, WNVScreenEntityManager.Default.GetTypeName(component.ComponentType),
                                   textCDC.WinFontCDC.FaceName, System.Drawing.SystemFonts.DefaultFont.Name);
                            this.ResetWindowsFontCDC(textCDC.WinFontCDC);
                            this.AddPartObjectMessage(strMessage, component, screen);
                        }
                        else
                        {
                            textCDC.WinFontCDC.FaceName = lfFont.lfFaceName;
                            textCDC.WinFontCDC.WinLogFont = lfFont;
                        }
                    }

                    break;
                #endregion
                // Group members are checked recursively with the same screen, so warnings for
                // nested parts point at the screen that holds the group; other component types are
                // ignored.
                case "GROUP":
                    {
                        var groudComponent = ((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)component);

                        foreach (WindOINV3.Common.IComponent item in groudComponent.ComponentList)
                        {
                            CheckWindowsFontPartObject(item, screen);
                        }
                    }
                    break;
                default:
                    break;
            }            
        }

        /// <summary>
        /// to reset the winFontCDC to default if font installed on the machine is differnt from designed font
        /// </summary>
        /// <param name="winFontCDC">winFondCDC </param>
        /// <param name="isPartLib">whether the font belongs to the parts library</param>
        public void ResetWindowsFontCDC(WindowsFontCDC winFontCDC, bool isPartLib = false)
        {
            // Face name, style name and code page come straight from the system default font.
            winFontCDC.FaceName = System.Drawing.SystemFonts.DefaultFont.Name;
            winFontCDC.StyleName = Helper.GetWindowsFontStyle(System.Drawing.SystemFonts.DefaultFont.Style.ToString());
            winFontCDC.CodePage = (int)System.Drawing.SystemFonts.DefaultFont.GdiCharSet;
            LOGFONT logFont = new LOGFONT();
            // A fresh LOGFONT is filled from the default font, and only its face name, italic,
            // weight and character set are copied, so fields such as height stay as the project
            // stored them.
            System.Drawing.SystemFonts.DefaultFont.ToLogFont(logFont);
            winFontCDC.WinLogFont.lfFaceName = logFont.lfFaceName;
            winFontCDC.WinLogFont.lfItalic = logFont.lfItalic;
            winFontCDC.WinLogFont.lfWeight = logFont.lfWeight;
            winFontCDC.WinLogFont.lfCharSet = logFont.lfCharSet;
            // Parts library fonts are reset without setting oldProjectConverting; every other
            // reset sets it.
            if (!isPartLib)
            {
                this.oldProjectConverting = true;
            }
        }

        /// <summary>
        /// to reset the strut to default if font installed on the machine is differnt from designed font
        /// </summary>
        /// <param name="stateStrut">stateStrut </param>
        public void ResetWindowsFontCDC(ref MultiStateLampCDC.STATEDATA_STRUCT stateStrut)
        {
            #region Reset font information
            // Unlike the WindowsFontCDC overload, the character set is stored as a string made
            // from the default font's GDI character set.
            stateStrut.FontName = System.Drawing.SystemFonts.DefaultFont.Name;
            stateStrut.FontStyle = Helper.GetWindowsFontStyle(System.Drawing.SystemFonts.DefaultFont.Style.ToString());
            stateStrut.CharSet = Helper.GetCharactersetString((int)System.Drawing.SystemFonts.DefaultFont.GdiCharSet);
            LOGFONT logFont = new LOGFONT();
            System.Drawing.SystemFonts.DefaultFont.ToLogFont(logFont);
            #endregion

            #region Set font information
            // As in the other overload, only the face name, italic, weight and character set of
            // FontData are replaced.
            stateStrut.FontData.lfFaceName = logFont.lfFaceName;
            stateStrut.FontData.lfItalic = logFont.lfItalic;
            stateStrut.FontData.lfWeight = logFont.lfWeight;
            stateStrut.FontData.lfCharSet = logFont.lfCharSet;
            #endregion
            // This overload has no parts library option, so it always sets oldProjectConverting.
            this.oldProjectConverting = true;
        }

        /// <summary>
        /// to add part object message to messagelist
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="com">component</param>
        /// <param name="screen">screen</param>
        private void AddPartObjectMessage(string message, WindOINV3.Common.IComponent com, WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen)
        {
            // The target holds the screen type and number, the component type and its entity ID,
            // which tie the warning to the component on its screen.
            var target = new InfoWindowTarget();
            target.ScreenType = screen.Type;
            target.ScreenNumber = screen.Number;
            target.ComponentType = com.ComponentType;
            target.ComponentID = com.EntityID;
            // Part warnings use the NonConformityUse category, while text-manager font warnings
            // use GENERAL.
            var error = new WindLDR.MessageHandler.Error(message, WindLDR.CommonExceptions.Severity.Warning, WindLDR.CommonExceptions.ErrorCategory.NonConformityUse, target);
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error, true);
            // Marks the screen as modified, since its stored fonts were changed.
            screen.IsModified = true;
        }

        #endregion
    }
}
