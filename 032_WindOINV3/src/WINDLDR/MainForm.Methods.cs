/*
 * Partial MainForm members that set up the editor when a project is created, opened or recovered,
 * and that keep ribbon, quick-access toolbar and status-bar controls in step with whether a
 * project or screen is open. LoadWNVProject wires the form and fresh data containers into the
 * shared WNVManager and WNVScreenEntityManager singletons and opens the project. It then calls
 * InitializeT2F and EnableDisableHomeTabControlOnProjectClose to derive project settings and
 * button states. The dock-tab handlers react to screen tabs closing: DockTabClosing may pass the
 * close to CloseScreen and cancel the default one, and DockTabClosed disables editing controls
 * through HideRibbonButtons and the mask methods once no tab or active screen remains.
 */
namespace WINDLDR
{
    using DevComponents.DotNetBar;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.TagManager;
    using WindOINV3;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.ProjectDB;
    using WindOINV4.MonitorEventHandlers;
    using WindOINV4.WCFNetNamedPipeService;
    using CDC = WindOINV3.CDC;

    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, WindOINV3.Common.IObserver, INVServerToWindLDR
    {
        /// <summary>Gets or sets a value indicating whether flag for save message.
        /// </summary>
        public bool FlagForSaveMessage
        {
            get
            {
                return this.flagForSaveMessage;
            }

            set
            {
                this.flagForSaveMessage = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether is format pattern dialog.
        /// </summary>
        public bool IsWNVRibbonFormatPatternDisplayed
        {
            get
            {
                return this.isWNVRibbonFormatPatternDisplayed;
            }

            set
            {
                this.isWNVRibbonFormatPatternDisplayed = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether  is format style of background and foreground.
        /// </summary>
        public bool IsWNVRibbonFormatBkForeClrDisplayed
        {
            get
            {
                return this.isWNVRibbonFormatBkForeClrDisplayed;
            }

            set
            {
                this.isWNVRibbonFormatBkForeClrDisplayed = value;
            }
        }

        /// <summary>Create and initialize NV3 project</summary>
        /// <param name="isBackupFile">RecoveryProject</param>
        /// <param name="isToRefeshQat">To call QAT buttons' enabled,disabled mechanism or not</param>
        private void LoadWNVProject(bool isBackupFile, bool isToRefeshQat = true)
        {

            try
            {
                // Turns on showing of exception logs before any other step, so a failure caught at
                // the end of this method is logged with it on.
                ErrorLogHandler.Instance.IsShowExceptionLog = true;
                // Read once up front; the same flag later decides both whether the status bar is
                // rebuilt and whether the size inputs get bounds from the base screen.
                bool isOpenFileFromAppMenu = MainController.Instance.IsOpenFileFromExeOrAppMenu();

                CDC.Helper.ApplicationPath = Application.StartupPath;

                // Each load gives the manager a new recipe settings container and an empty project
                // script list, so nothing carries over from the previous project; the project
                // container comes from its singleton instance.
                WNVManager.Default.projectCDC = CDC.ProjectCDC.Instance;
                WNVManager.Default.recipeSettingsCDC = new CDC.RecipeDataSettingCDC();
                WNVManager.Default.MultipleProjectScriptCDC = new System.Collections.Generic.List<CDC.ProjectScriptCDC>();
                WNVScreenEntityManager.Default.MainForm = this;
                WNVManager.Default.mainForm = this;

                WNVManager.Default.DownloadDataOption = 3;
                // The tree manager is built once, bound to this form's project window, and reused
                // on later loads with only its project name reset. It must exist before
                // EnableDisableForQATWhenNew, which calls ResetSecurityGroup on it.
                if (WNVManager.Default.ProjectWindowTreeManager == null)
                {
                    WNVManager.Default.ProjectWindowTreeManager = new WindOINV3.Windows.ProjectWindowTreeManager(this.wnvProjectWindow1);
                }
                else
                {
                    WNVManager.Default.ProjectWindowTreeManager.ResetProjectName();
                }

                WNVScreenEntityManager.Default.MainForm = this;

                // Re-enables the quick-access toolbar change buttons and product, driver and grid
                // options before any project is opened.
                EnableDisableForQATWhenNew();
                this.SetToolTipsForQAT(this.MainRibbon.QuickToolbarItems, ButtonNameListForQAT);
                // Fills the manager's communication container from the configuration database;
                // this read happens before Open is called.
                ConfigurationDataBase.Default.GetCommunicationSettings(WNVManager.Default.CommunicationCDC);

                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileTwoColumnContainer"].SubItems["menuFileItems"].SubItems["btnNew"].Tag = "TXT=WNV_FILEBUTTONNEW_50;";
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileTwoColumnContainer"].SubItems["menuFileItems"].SubItems["btnNew"].Text = XMLResourceManager.Default.GetMLString("WNV_FILEBUTTONNEW_50");
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileTwoColumnContainer"].SubItems["menuFileItems"].SubItems["btnSaveAs"].Tag = "TXT=WNV_FILEBUTTONSAVEAS_50;";
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileTwoColumnContainer"].SubItems["menuFileItems"].SubItems["btnSaveAs"].Text = XMLResourceManager.Default.GetMLString("WNV_FILEBUTTONSAVEAS_50");
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileBottomContainer"].SubItems["buttonOptions"].Tag = "TXT=WNV_FILEBUTTONOPTIONS_50;";
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileBottomContainer"].SubItems["buttonOptions"].Text = XMLResourceManager.Default.GetMLString("WNV_FILEBUTTONOPTIONS_50");
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileBottomContainer"].SubItems["btnExit"].Tag = "TXT=WNV_FILEBUTTONEXIT_50;";
                ((ButtonItem)this.buttonFile).SubItems["menuFileContainer"].SubItems["menuFileBottomContainer"].SubItems["btnExit"].Text = XMLResourceManager.Default.GetMLString("WNV_FILEBUTTONEXIT_50");

                // Opens with an empty path; the recovery flag is passed on so Open can tell a
                // backup load apart from a normal one.
                WNVManager.Default.Open(string.Empty, isBackupFile);

                // On a backup load the converted flag is cleared and the recovery project is
                // judged, passing on the caller's choice of whether to refresh the toolbar
                // buttons.
                if (isBackupFile)
                {
                    WNVManager.Default.IsConverted = false;
                    WNVManager.Default.JudgeOpenProject(WNVManager.Default.CurrentRecoveryProject, isToRefeshQat);
                }

                // Adds a symbol table with ID -1 only when GetSymbolTable(-1) returns null, so
                // repeated loads keep a single table with that ID.
                if (WNVManager.Default.WNV3TagManager.GetSymbolTable(-1) == null)
                {
                    WNVManager.Default.WNV3TagManager.AddSymbolTable(this.CreateSymbolTable(-1));
                }

                if (isOpenFileFromAppMenu)
                {
                    // The status bar is rebuilt only when the file was opened from the executable
                    // or app menu, using the caller's toolbar refresh choice.
                    this.InitializeWNVStatusBar(isToRefeshQat);
                }

                CDC.MonitorManagerCDC.Instance.Initialize();
                ConfigurationDataBase.Default.GetMonitorDialogInformation();

                // The shared message list is cleared before ShowProjectErrorMessages runs, so the
                // info window starts empty for this project.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                // Runs after Open and the recovery step, so the endian and option settings it
                // writes are set on the project settings that are current at this point.
                this.InitializeT2F();

                // Arrange X and Y inputs accept 0 to 32767, the largest signed 16-bit value;
                // setting Text to null leaves the boxes blank rather than showing a stale value.
                this.nvFormatArrange.intInptArrangeX.Minimum = 0;
                this.nvFormatArrange.intInptArrangeX.Maximum = 32767;
                this.nvFormatArrange.intInptArrangeX.Text = null;
                this.nvFormatArrange.intInptArrangeY.Minimum = 0;
                this.nvFormatArrange.intInptArrangeY.Maximum = 32767;
                this.nvFormatArrange.intInptArrangeY.Text = null;

                //initialize the Home Tab's controls enabled,disabled value
                this.EnableDisableHomeTabControlOnProjectClose();

                if (isOpenFileFromAppMenu)
                {
                    // The size inputs are bounded by the base screen's size plus one. For a base
                    // screen of 800 by 480 the width input allows 1 to 801 and the height input 1
                    // to 481; these bounds are only changed when the flag read at the start is
                    // set.
                    Size currentOITypeBasicScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
                    this.nvFormatsize.intInptWidth.Minimum = 1;
                    this.nvFormatsize.intInptWidth.Maximum = currentOITypeBasicScreenSize.Width + 1;
                    this.nvFormatsize.intInptWidth.Text = null;
                    this.nvFormatsize.intInptHeight.Minimum = 1;
                    this.nvFormatsize.intInptHeight.Maximum = currentOITypeBasicScreenSize.Height + 1;
                    this.nvFormatsize.intInptHeight.Text = null;
                }

                // Key tips for the four Format dialog launchers come from the resource manager, so
                // they follow the current UI language.
                this.nvShapeStyle.RibbonBarShapeStyle.DialogLauncherKeyTip = XMLResourceManager.Default.GetMLString("WNV_RIBBON_FORMAT_SHAPE_STYLE_50");
                this.nvTextStyle.RibbonBarTextStyle.DialogLauncherKeyTip = XMLResourceManager.Default.GetMLString("WNV_RIBBON_FORMAT_TEXT_STYLE_50");
                this.nvFormatArrange.RibbonBarArrange.DialogLauncherKeyTip = XMLResourceManager.Default.GetMLString("WNV_RIBBON_FORMAT_ARRANGE_50");
                this.nvFormatsize.RibbonBarSize.DialogLauncherKeyTip = XMLResourceManager.Default.GetMLString("WNV_RIBBON_FORMAT_SIZE_50");

                ScriptMonitorDialogHandler.InitializeScriptMonitorDialogHandler();

                // Records the current process and project in the open-project list once all of the
                // setup above has succeeded.
                WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();

                // Skipped on a backup load or once NV4 is closed; otherwise the web page editor,
                // TCP server and file watcher are started again, and the expansion-module download
                // ribbon is set up from whether the current OI type has analog modules enabled.
                if (!isBackupFile && !WNVManager.Default.IsNV4Closed)
                {
                    // restart the Web Page Editor and TCP Sever and file watcher after open project from menu
                    WNVManager.Default.InitWebPageEditor();
                    WNVManager.Default.StartTCPServer();
                    WNVManager.Default.RegisterFileWatcher();
                    InitialRibbonForExpansionModuleDownload(CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled());
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the load where it happened and is only logged, not rethrown,
                // so the steps after the failing one are skipped and the caller gets no signal of
                // it.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Static, so it reaches the option and editing controls through the static mainForm
        /// reference rather than this; Align is left disabled because nothing is selected on a new
        /// project.
        /// </summary>
        private static void EnableDisableForQATWhenNew()
        {
            WNVScreenEntityManager.Default.EnableDisableChangeButtons(true);
            WNVManager.Default.ProjectWindowTreeManager.ResetSecurityGroup();

            mainForm.nvOption.btnChangeProductSeries.Enabled = true;
            mainForm.nvOption.btnChangeCoomunicationDriver.Enabled = true;
            mainForm.nvOption.btnSnapToGrid.Enabled = true;
            mainForm.nvOption.btnGridSetting.Enabled = true;

            mainForm.nvEditing.BtnAlign.Enabled = false;
        }
    
        /// <summary>Initialize HOME TAB when project open,close,new</summary>
        public void EnableDisableHomeTabControlOnProjectClose()
        {
            // Communication type is read from the preferences INI file with an empty-string
            // default, then compared with "0" below. A missing key yields an empty string, which
            // takes the non-"0" branches and disables the memory card items.
            WNVManager.Default.CommunicationType = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", string.Empty);
            // With NV4 closed, compare, online clear, project-data download and memory card format
            // are turned off and the multimedia, sound and SNS buttons are shown. The memory card
            // download and upload items still follow the communication type.
            if (WNVManager.Default.IsNV4Closed)
            {
                this.nvProjects.ButtonCompare.Enabled = false;
                this.nvTouchScreen.ButtonOnlineClear.Enabled = false;
                this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineProjectData"].Enabled = false;
                this.nvProjects.ButtonDownload.SubItems["btnProjectData"].Enabled = false;
                this.nvSystemSetup.ButtonMultimedia.Visible = true;
                this.nvSystemSetup.ButtonSound.Visible = true;
                this.nvSystemSetup.ButtonSNS.Visible = true;

                //formatMemorycard need't care the device type 
                this.nvTouchScreen.ButtonFormatMemoryCard.Enabled = false;

                if (WNVManager.Default.CommunicationType == "0")
                {
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCard"].Enabled = true;
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCardRunning"].Enabled = true;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCard"].Enabled = true;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCardRunning"].Enabled = true;
                    this.nvProjects.ButtonWNV3Upload.SubItems["btnWNV3UploadMemoryCard"].Enabled = true;
                    this.nvTransfer.ButtonOnlineUpload.SubItems["btnWNV3OnlineUploadMemoryCard"].Enabled = true;
                }
                else
                {
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCard"].Enabled = false;
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCardRunning"].Enabled = false;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCard"].Enabled = false;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCardRunning"].Enabled = false;
                    this.nvProjects.ButtonWNV3Upload.SubItems["btnWNV3UploadMemoryCard"].Enabled = false;
                    this.nvTransfer.ButtonOnlineUpload.SubItems["btnWNV3OnlineUploadMemoryCard"].Enabled = false;
                }

                // Only this branch forces a repaint of the configuration ribbon panel, after its
                // buttons have become visible.
                this.ribbonPanelWNVConfiguration.Refresh();
            }
            else
            {
                this.nvProjects.ButtonCompare.Enabled = true;
                this.nvTouchScreen.ButtonOnlineClear.Enabled = true;
                this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineProjectData"].Enabled = true;
                this.nvProjects.ButtonDownload.SubItems["btnProjectData"].Enabled = true;

                if (WNVManager.Default.CommunicationType == "0")
                {
                    // Memory card format is enabled only when the type is "0" and the current OI
                    // type supports formatting external memory.
                    this.nvTouchScreen.ButtonFormatMemoryCard.Enabled = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFormatExternalMemory();
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCard"].Enabled = true;
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCardRunning"].Enabled = true;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCard"].Enabled = true;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCardRunning"].Enabled = true;
                    this.nvProjects.ButtonWNV3Upload.SubItems["btnWNV3UploadMemoryCard"].Enabled = true;
                    this.nvTransfer.ButtonOnlineUpload.SubItems["btnWNV3OnlineUploadMemoryCard"].Enabled = true;
                }
                else
                {
                    this.nvTouchScreen.ButtonFormatMemoryCard.Enabled = false;
                    
                    // Overrides the enable done a few lines above, so with NV4 open and a non-"0"
                    // communication type online clear ends up disabled.
                    this.nvTouchScreen.ButtonOnlineClear.Enabled = false;

                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCard"].Enabled = false;
                    this.nvProjects.ButtonDownload.SubItems["btnDownloadMemoryCardRunning"].Enabled = false;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCard"].Enabled = false;
                    this.nvTransfer.ButtonOnlineDownload.SubItems["btnOnlineDownloadMemoryCardRunning"].Enabled = false;
                    this.nvProjects.ButtonWNV3Upload.SubItems["btnWNV3UploadMemoryCard"].Enabled = false;
                    this.nvTransfer.ButtonOnlineUpload.SubItems["btnWNV3OnlineUploadMemoryCard"].Enabled = false;
                }
            }

            // Download is re-enabled when an OI type is set and its control function is not
            // enabled, whatever the branches above decided for its sub-items.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null)
            {
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    this.nvProjects.ButtonDownload.Enabled = true;
                }
            }

            // Passes the button's final Enabled state, after all overrides above, so its sub-items
            // match the button itself.
            WNVScreenEntityManager.Default.EnableDisableSubItem(
                          this.nvTouchScreen.ButtonOnlineClear, this.nvTouchScreen.ButtonOnlineClear.Enabled);
        }

        /// <summary>Initialize Type2 FDB Items-Endian。 </summary>
        private void InitializeT2F()
        {
            // Starts from the endian codes of the main protocol; only the first code in the array
            // is used below.
            string[] t2FEndianByDBType = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(WNVManager.Default.projectSettingCDC.Protocol);

            //Per CR-029, Endian differences in T2 and F2 storage models, when choosing a NC4 series modular. T2 layout will have default of Big Endian. F2 default to small endian
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsStorageMethodOfNumericDataForControlDeviceSupport() && WNVManager.Default.projectSettingCDC != null && WNVManager.Default.projectSettingCDC.LstCommunicationDriver.Count >= 4)
            {
                //get the NC4/NS series iO module driver
                t2FEndianByDBType = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol);
                // When the current OI type supports a storage method for the control device and at
                // least four drivers are configured, the driver at index 3 supplies the code
                // instead. A code of "2" (Automatic) is replaced by "1", so that driver resolves
                // to SmallEndian.
                if (t2FEndianByDBType.Length >= 1)
                {
                    t2FEndianByDBType[0] = t2FEndianByDBType[0] == "2" ? "1" : t2FEndianByDBType[0]; //IO module T2/F2 Endian setting - force to use F2F layout (in NC4 network unit)
                }
            }

            if (t2FEndianByDBType.Length >= 1)
            {
                // Codes map as "0" to BigEndian, "1" to SmallEndian and "2" to Automatic. Any
                // other code leaves the existing storage method as it is, while an empty array
                // sets it to NULL.
                switch (t2FEndianByDBType[0])
                {
                    case "0":
                        WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData = CDC.eStorageMethodOfNumericData.BigEndian;
                        break;
                    case "1":
                        WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData = CDC.eStorageMethodOfNumericData.SmallEndian;
                        break;
                    case "2":
                        WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData = CDC.eStorageMethodOfNumericData.Automatic;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData = CDC.eStorageMethodOfNumericData.NULL;
            }

            // If the OITypeSystem is NV in NV4, OptionSettings will not be the null
            if (ConfigurationDataBase.Default.GetCurrentOIType() == CDC.eOIType.NV)
            {
                // The option settings value depends only on whether the current OI type is NV:
                // 0x02 for NV and 0x00 for every other type.
                WNVManager.Default.projectSettingCDC.OptionSettings = 0x02;
            }
            else
            {
                WNVManager.Default.projectSettingCDC.OptionSettings = 0x00;
            }
        }

        /// <summary>Dissociate the clicked event and change the status of ribbons.</summary>
        /// <param name="sender">this object</param>
        /// <param name="e">After Dock Tab Closed</param>
        private void wnvBar_DockTabClosed(object sender, DockTabClosingEventArgs e)
        {
            // HideRibbonButtons sets ActiveScreen to null, so when the last tab closes the masking
            // step below always runs as well.
            if (this.wnvBar.DockTabControl.Tabs.Count == 0)
            {
                this.HideRibbonButtons();
            }

            if (WNVManager.Default.ActiveScreen == null)
            {
                // With no active screen, group and state selection, the option buttons and the
                // change buttons are put into their no-screen state.
                this.MaskGroupSelection(true);
                this.MaskStateSelection();
                this.MaskButtonsForQAT();
            }
        }

        /// <summary>
        /// Disables the option buttons that need an open screen, then calls
        /// EnableDisableChangeButtons with true, the same call EnableDisableForQATWhenNew makes.
        /// </summary>
        private void MaskButtonsForQAT()
        {
            mainForm.nvOption.btnProperties.Enabled = false;
            mainForm.nvOption.btnReshape.Enabled = false;
            mainForm.nvOption.btnCopyToPictureManager.Enabled = false;
            mainForm.nvOption.btnExportToNV.Enabled = false;
            mainForm.nvOption.btnImportToNV4.Enabled = false;
            mainForm.nvOption.btnChangeSecurityGroup.Enabled = false;
            mainForm.nvOption.btnPreview.Enabled = false;
            mainForm.nvOption.btnSnapToGrid.Enabled = false;
            WNVScreenEntityManager.Default.EnableDisableChangeButtons(true);
        }

        public void HideRibbonButtons()
        {
            // Disables the screen, focus-order and active-user controls on the Screens ribbon.
            NVRibbonScreens.ButtonON.Enabled = false;
            NVRibbonScreens.ButtonReset.Enabled = false;
            NVRibbonScreens.ButtonFocusOrder.Enabled = false;
            NVRibbonScreens.lblActiveUser.Enabled = false;
            NVRibbonScreens.ComboBoxActiveUser.Enabled = false;

            // Must be cleared before EnableDisableNextPreviousScreenButtons runs, so that method
            // sees no active screen when it sets the next and previous buttons.
            WNVManager.Default.ActiveScreen = null;
            this.EnableDisableNextPreviousScreenButtons();

            this.nvEditing.BtnArrange.Enabled = false;
            this.nvEditing.BtnAlign.Enabled = false;
            this.nvEditing.BtnAlignLeft.Enabled = false;
            this.nvEditing.BtnAlignCenter.Enabled = false;
            this.nvEditing.BtnAlignRight.Enabled = false;
            this.nvEditing.BtnAlignTop.Enabled = false;
            this.nvEditing.BtnAlignMiddle.Enabled = false;
            this.nvEditing.BtnAlignBottom.Enabled = false;
            this.nvEditing.BtnSendToBack.Enabled = false;
            this.nvEditing.BtnBringToFront.Enabled = false;
            this.nvEditing.BtnHorizontalSpacing.Enabled = false;
            this.nvEditing.BtnVerticalSpacing.Enabled = false;
            this.nvEditing.BtnRotate.Enabled = false;
            this.nvEditing.BtnRotateRight.Enabled = false;
            this.nvEditing.BtnRotateLeft.Enabled = false;
            this.nvEditing.BtnFlipHorizontal.Enabled = false;
            this.nvEditing.BtnFlipVertical.Enabled = false;
            this.nvEditing.BtnUnGroup.Enabled = false;
            this.nvEditing.BtnGroup.Enabled = false;

            // Delete stays enabled while any screen exists in the project, because it does not
            // need an open tab; the other editing, drawing and part buttons need one.
            this.nvHomeScreens.ButtonWNVDelete.Enabled = WNVScreenEntityManager.Default.ScreenList.Count > 0;
            this.nvDrawing.ButtonWNVShapes.Enabled = false;
            // Sub-items are disabled through EnableDisableSubItem as well as the parent button, so
            // they stay disabled if a sub-item is reached another way.
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvDrawing.ButtonWNVShapes, false);
            this.nvDrawing.ButtonWNVPicture.Enabled = false;
            this.nvDrawing.ButtonWNVText.Enabled = false;

            this.nvPartObject.ButtonWNVButtons.Enabled = false;
            this.nvPartObject.ButtonWNVLamps.Enabled = false;
            this.nvPartObject.ButtonWNVDataDisplays.Enabled = false;
            this.nvPartObject.ButtonWNVCharts.Enabled = false;
            this.nvPartObject.BtnWNVCommands.Enabled = false;
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvPartObject.ButtonWNVButtons, false);
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvPartObject.ButtonWNVLamps, false);
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvPartObject.ButtonWNVDataDisplays, false);
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvPartObject.ButtonWNVCharts, false);
            WNVScreenEntityManager.Default.EnableDisableSubItem(this.nvPartObject.BtnWNVCommands, false);

            this.nvZoom.ButtonZoom.Enabled = false;

            this.nvWindow.ButtonCloseAll.Enabled = false;
            this.nvWindow.BtnTile.Enabled = false;

            this.nvShowHide.CheckBoxPartName.Enabled = false;
            this.nvShowHide.CheckBoxDeviceAddress.Enabled = false;
            this.nvShowHide.CheckBoxTriggerCondition.Enabled = false;
            this.nvShowHide.CheckBoxCommand.Enabled = false;
            this.nvShowHide.CheckBoxPopupScreen.Enabled = false;
            this.nvShowHide.CheckBoxFrontLayer.Enabled = false;
            this.nvShowHide.ButtonOverlayScreens.Enabled = false;
            this.nvShowHide.CheckBoxGridLine.Enabled = false;
            this.nvShowHide.CheckBoxDisplay.Enabled = false;
            this.nvShowHide.CheckBoxInput.Enabled = false;

            this.nvClipBoard.ButtonWNVPaste.Enabled = false;
            this.nvClipBoard.ButtonWNVCut.Enabled = false;
            this.nvClipBoard.ButtonWNVCopy.Enabled = false;
            this.nvClipBoard.ButtonWNVDuplicate.Enabled = false;

            // Clears the object list, since no screen remains whose objects it could show.
            WindOINV3.Windows.ObjectListManager.Default.ClearObjectList();

            //statusbar buttons
            this.btnWNVStbrSnapToGrid.Enabled = false;
            this.btnWNVStbrPreview.Enabled = false;
            this.btnWNVStbrZoom.Enabled = false;
            this.btnWNVStbrZoomSlider.Enabled = false;

            // Undo and redo are disabled together with the status-bar snap, preview and zoom
            // controls.
            this.btnRedo.Enabled = false;
            this.btnUndo.Enabled = false;
        }

        /// <summary>Dock tab closing event.</summary>
        /// <param name="sender">this object</param>
        /// <param name="e">Dock tab closing event.</param>
        private void wnvBar_DockTabClosing(object sender, DevComponents.DotNetBar.DockTabClosingEventArgs e)
        {
            // Stays empty when the active screen is neither a Base Screen nor a Popup Screen; the
            // suffix checked below then becomes " []".
            string screenname = string.Empty;
            if (WNVManager.Default.ActiveScreen != null)
            {
                switch (WNVManager.Default.ActiveScreen.GetComponent().Type)
                {
                    case "Base Screen":
                        screenname = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
                        break;
                    case "Popup Screen":
                        screenname = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
                        break;
                }
            }

            if (WNVManager.Default.ActiveScreen != null)
            {
                // A tab belongs to the active screen when the first space-separated word of its
                // text equals the screen number and the text ends with " [" plus the localized
                // screen label, compared in upper case. For example, with screen number 5 the text
                // "5 Main [label]" matches, while "15 Main [label]" does not.
                if (e.DockContainerItem.Text.Trim().Split(' ')[0] == WNVManager.Default.ActiveScreen.GetComponent().Number.ToString() && e.DockContainerItem.Text.ToUpperInvariant().EndsWith(" [" + screenname.ToUpperInvariant() + "]"))
                {
                    // When the user is not already closing the screen, the close goes through
                    // CloseScreen and the default tab close is cancelled; otherwise the tab closes
                    // normally.
                    if (!WNVManager.Default.ActiveScreen.GetComponent().IsUserClosing)
                    {
                        this.CloseScreen();
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Public factory that LoadWNVProject uses to create the table with ID -1 when none exists;
        /// each call returns a new table for the given ID.
        /// </summary>
        public ISymbolTable CreateSymbolTable(int symbolTableID)
        {
            return new SymbolTable(symbolTableID);
        }
    }
}
