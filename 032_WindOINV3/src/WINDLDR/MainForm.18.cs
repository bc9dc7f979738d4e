using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CommonClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindOINV3.ConfigurationManager;
using WLRNV4CommonLibraries.EDS;
using ErrorLog = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
        #region Properties

        /// <summary>
        /// True while this form marks a layout load or while the bar manager is itself loading one,
        /// so handlers can ignore dock events fired by the load.
        /// </summary>
        public bool IsLayoutLoading
        {
            get
            {
                return isLayoutLoading || mainBarManager.IsLoadingLayout;
            }
            set
            {
                isLayoutLoading = value;
            }
        }

        /// <summary>
        /// Set by HideMainForm; it records that the window was hidden by the application, not
        /// closed by the user.
        /// </summary>
        public bool IsMainFormHideForFT1ATouch
        {
            get
            {
                return isMainFormHideForFT1ATouch;
            }
            set
            {
                isMainFormHideForFT1ATouch = value;
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Loads the docking layout and stores the toolbar visibility and auto hide states.
        /// </summary>
        /// <returns>true if the layout was loaded</returns>
        internal bool LoadLayout()
        {
            bool isLayoutLoaded = false;
            try
            {
                string layoutFilePath = string.Empty;
                // In WNV4 mode the layout path comes from the manager and loading is attempted
                // without an existence check, so a missing file reaches the catch below and the
                // result is false.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    layoutFilePath = WindOINV3.WNVManager.Default.LayoutFilePath;
                    UpdateLayoutWNV4();
                    mainBarManager.LoadLayout(layoutFilePath);
                    isLayoutLoaded = true;
                }
                else
                {
                    layoutFilePath = LadderSerialiser.LayoutFilePath;
                    if (File.Exists(layoutFilePath))
                    {
                        mainBarManager.LoadLayout(layoutFilePath);
                        isLayoutLoaded = true;
                    }
                }

                // Run after loading so every toolbar dock container found in the restored layout
                // is placed at a corrected location.
                foreach (Toolbars toolbar in Enum.GetValues(typeof(Toolbars)))
                {
                    DockContainerItem dockContainer = GetToolbarDockContainer(toolbar);
                    if (dockContainer != null)
                    {
                        CorrectDockContainerLocation(dockContainer);
                    }
                }

                // A restored splitter distance wider than the part library control is reset to
                // half its width, e.g. a width of 400 gives a distance of 200.
                if (wnvPartLibrary1.splitContainer1.SplitterDistance > wnvPartLibrary1.Size.Width)
                {
                    wnvPartLibrary1.splitContainer1.SplitterDistance = wnvPartLibrary1.Size.Width / 2;
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading, including the correction steps after a successful
                // load, reports the layout as not loaded, so the preferences below keep their
                // earlier values.
                isLayoutLoaded = false;
                Console.WriteLine("Layout XML could not be loaded. \nReason: " + ex.Message);
            }

            // The display preferences and auto hide states are taken from the layout only when it
            // loaded, so they follow the restored windows.
            if (isLayoutLoaded)
            {
                WindLDROptionsData.LadderPreferences.DisplayProjectExplorer = GetToolbarVisibility(Toolbars.ProjectWindow);
                WindLDROptionsData.LadderPreferences.DisplayToolbox = GetToolbarVisibility(Toolbars.Toolbox);
                WindLDROptionsData.LadderPreferences.DisplayInfoWindow = GetToolbarVisibility(Toolbars.InfoWindow);
                WindLDROptionsData.LadderPreferences.DisplayTagCommentEditor = GetToolbarVisibility(Toolbars.TagCommentEditor);
                WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow = GetToolbarVisibility(Toolbars.CrossReference);
                WindLDROptionsData.LadderPreferences.DisplayPropertySheet = GetToolbarVisibility(Toolbars.PropertySheet);

                // Null bars are skipped because the collection is walked as loaded.
                foreach (Bar bar in mainBarManager.Bars)
                {
                    if (bar != null)
                    {
                        bar.AutoSyncBarCaption = true;
                    }
                }

                // These six windows are the same ones whose visibility is stored above; the table
                // filled here is read back by RestoreAutoHideState.
                StoreAutoHideState(Toolbars.ProjectWindow);
                StoreAutoHideState(Toolbars.InfoWindow);
                StoreAutoHideState(Toolbars.Toolbox);
                StoreAutoHideState(Toolbars.TagCommentEditor);
                StoreAutoHideState(Toolbars.CrossReference);
                StoreAutoHideState(Toolbars.PropertySheet);
            }
            return isLayoutLoaded;
        }

        /// <summary>
        /// Selects the dock container of the given toolbar window in its bar.
        /// </summary>
        internal void BringToolbarToFront(Toolbars toolbarWindow)
        {
            DockContainerItem dockContainer = GetToolbarDockContainer(toolbarWindow);
            // The dock container is selected only when it sits in a Bar; a container without a
            // parent control is left alone.
            if (dockContainer != null && dockContainer.ContainerControl != null)
            {
                Bar bar = dockContainer.ContainerControl as Bar;
                if (bar != null)
                {
                    bar.SelectedDockContainerItem = dockContainer;
                }
            }
        }

        /// <summary>
        /// Remembers the auto hide state of the given toolbar window.
        /// </summary>
        internal void StoreAutoHideState(Toolbars toolbarWindow)
        {
            DockContainerItem dockContainer = GetToolbarDockContainer(toolbarWindow);
            if (dockContainer != null)
            {
                Bar bar = dockContainer.ContainerControl as Bar;
                if (bar != null)
                {
                    toolbarAutoHideStatusTable[toolbarWindow] = bar.AutoHide;
                }
            }
        }

        /// <summary>
        /// Restores the remembered auto hide state of the given toolbar window.
        /// </summary>
        internal void RestoreAutoHideState(Toolbars toolbarWindow)
        {
            DockContainerItem dockContainer = GetToolbarDockContainer(toolbarWindow);
            if (dockContainer != null)
            {
                Bar bar = dockContainer.ContainerControl as Bar;
                if (bar != null)
                {
                    // A window that was never stored is restored as not auto hidden.
                    bar.AutoHide = toolbarAutoHideStatusTable.ContainsKey(toolbarWindow) ? toolbarAutoHideStatusTable[toolbarWindow] : false;
                    // The bar layout is recalculated so the new auto hide state takes effect at
                    // once.
                    bar.RecalcLayout();
                }
            }
        }

        #endregion

        #region Private Functions

        private void ChangeUILanguage()
        {
            mainForm.ribTabWNVHome.Checked = true;
            MultiLanguage.Default.UpdateStrings(this);
        }

        private void mainBarManager_ActiveDockContainerChanged(object sender, ActiveDockContainerChangedEventArgs e)
        {
            // While the tag comment editor is active the common shortcuts are turned off and back
            // on when it loses focus; the part library shortcuts stay off.
            if (e.Item != null && e.Item.Equals(GetToolbarDockContainer(Toolbars.TagCommentEditor)))
            {
                EnableDisableCommonShortcuts(!e.IsActive);
                WindOINV3.Windows.PartLibraryManager.Default.EnableDisableShortCuts(false);
            }
            else if (e.Item != null && e.Item.Equals(GetToolbarDockContainer(Toolbars.WNVPartList)))
            {
                WindOINV3.Windows.PartLibraryManager.Default.EnableDisableShortCuts(e.IsActive);
                EnableDisableCommonShortcuts(true);
            }
            else
            {
                TCE.TCEManager.Instance.EnableDisableShorCuts(false);
                WindOINV3.Windows.PartLibraryManager.Default.EnableDisableShortCuts(false);
            }

            // Only the event for the container that is now the active one updates the duplicate
            // screen button and the quick access buttons.
            if (e.Item != null && mainBarManager.ActiveDockContainerItem.Text == e.Item.Text)
            {
                if (e.Item.Text == XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_0") && WindOINV3.WNVManager.Default.ProjectWindowTreeManager != null)
                {
                    WindOINV3.WNVManager.Default.ProjectWindowTreeManager.EnableDisableDuplicateScreen();
                }
                else
                {
                    mainForm.nvOption.btnDuplicateScreen.Enabled = false;
                }

                // The object list window turns the quick access buttons off and returns; every
                // other window turns them on.
                if (e.Item.Text == XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"))
                {
                    WindOINV3.Windows.ObjectListManager.Default.EnableDisableButtonsForQAT(false);
                    return;
                }
                WindOINV3.Windows.ObjectListManager.Default.EnableDisableButtonsForQAT(true);
            }
        }

        internal LDRDocument GetActiveDocument()
        {
            // Returns null when no child is active or the active child is not an LDRDocument.
            if (ActiveMdiChild != null)
            {
                return ActiveMdiChild as LDRDocument;
            }
            return null;
        }

        private void qatRibbonMain_ToolTipVisibleChanged(object sender, EventArgs e)
        {
            // The tooltip text is set each time its visibility changes so it shows the current
            // language string.
            qatRibbonMain.ToolTipControl.Text = XMLResourceManager.Default.GetMLString("Apltip_QAT");
        }

        private void btnText_Click(object sender, EventArgs e)
        {
        }

        private void propertyWindow_OnPropertyEditorHelpButtonPress(object sender, EventArgs e)
        {
            MainController.Instance.GetHelpOnSelectedRungElement();
        }

        /// <summary>
        /// Reads the application mode from the ini file and sets the program type.
        /// </summary>
        private void ReadProgramTypeFromWindLDRIni()
        {
            // A missing or zero mode falls to the default case and gives Ladder.
            int applicationMode = 0;
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4)
            {
                // In WindO_NV4 mode the ini file is read from the ConfigurationData folder one
                // level above the executable folder, not from windLDRIniFile.
                DirectoryInfo applicationFolder = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                string parentFolderPath = applicationFolder.Parent.FullName;
                GlobalFunctions.WnvIniFileName = string.Format("{0}\\{1}\\{2}", parentFolderPath, "ConfigurationData", "NV.ini");
                INIFile wnvIniFile = new INIFile(GlobalFunctions.WnvIniFileName);
                wnvIniFile.ReadSections();
                applicationMode = Convert.ToInt32(wnvIniFile.ReadValue("FBDSettings", "Application Mode", 0));
            }
            else
            {
                applicationMode = Convert.ToInt32(windLDRIniFile.ReadValue("FBDSettings", "Application Mode", 0));
            }

            // Mode 2 selects FBD; 1 and any other value select Ladder.
            switch (applicationMode)
            {
                case 1:
                    GlobalFunctions.ProgramType = FT1AProgramType.Ladder;
                    break;
                case 2:
                    GlobalFunctions.ProgramType = FT1AProgramType.FBD;
                    break;
                default:
                    GlobalFunctions.ProgramType = FT1AProgramType.Ladder;
                    break;
            }
            // The old type and the active editor start equal to the type just read.
            GlobalFunctions.OldProgramType = GlobalFunctions.ProgramType;
            mainForm.activeEditor = GlobalFunctions.ProgramType;
        }

        private void CloseSubRoutineForms()
        {
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is LadderEditorPage)
                {
                    LadderEditorPage editorPage = childForm as LadderEditorPage;
                    // Every ladder editor page with a DiagramID other than -1 is closed; the page
                    // with -1 stays open.
                    if (editorPage.DiagramID != -1)
                    {
                        editorPage.Close();
                    }
                }
            }
        }

        private void ShowWLRWindow()
        {
            IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
            // A minimized main window is restored before it is raised.
            if (IsIconic(mainWindowHandle))
            {
                ShowWindowAsync(mainWindowHandle, 9);
            }
            MakeTop(this);
        }

        private void MakeTop(Form form)
        {
            // Full opacity is set first so a form made transparent is visible when raised.
            Opacity = 1d;
            SetWindowPos(form.Handle, HWND_TOP, 0, 0, 0, 0, 3u);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        #endregion

        #region Public Functions

        public void HideMainForm()
        {
            mainForm.Hide();
            mainForm.IsMainFormHideForFT1ATouch = true;
        }

        public void ShowMainForm(FormWindowState formState, bool flag)
        {
            if (flag)
            {
                // When flag is true the extra diagram pages are closed before the window is shown.
                CloseSubRoutineForms();
            }
            ShowWLRWindow();
            if (GetActiveDocument() != null)
            {
                LDRDocument activeDocument = GetActiveDocument();
                // The main form and the active document take the requested window state.
                WindowState = formState;
                ShowInTaskbar = true;
                activeDocument.WindowState = formState;
                tabStripExtender1.SynchronizeTabs();
                foreach (Form childForm in MdiChildren)
                {
                    if (childForm is LadderEditorPage)
                    {
                        activeDocument = childForm as LadderEditorPage;
                        // The ladder editor page with DiagramID -1 is always maximized, whatever
                        // state was requested.
                        if (activeDocument.DiagramID == -1)
                        {
                            activeDocument.WindowState = FormWindowState.Maximized;
                        }
                    }
                }
            }
            else
            {
                tabStripExtender1.SynchronizeTabs();
            }
            // TopMost is set and cleared around Show so the window comes to the front without
            // staying above other windows.
            TopMost = true;
            BringToFront();
            Show();
            TopMost = false;
            Focus();
            // The layout is reloaded on each show, which also stores the display preferences and
            // auto hide states again.
            LoadLayout();
        }

        #endregion

        #region Preference Files

        /// <summary>
        /// Returns false only when the loaded NV4 profile has sections but none named
        /// NV4OPTIONS_DEFAULT_COMMON_PARTS; an empty or absent profile returns true.
        /// </summary>
        private bool CheckNV4PREFERENCESBeforeCompareForSetDeviceFlagValue()
        {
            bool isSetDeviceAutomatically = true;
            if (Configuration.Default.Profiles.ContainsKey("NV4PREFERENCES.INI")
                && Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.Count != 0
                && !Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.ContainsKey("NV4OPTIONS_DEFAULT_COMMON_PARTS"))
            {
                isSetDeviceAutomatically = false;
            }
            return isSetDeviceAutomatically;
        }

        /// <summary>
        /// With false, SetDeviceAutomatically is forced to "0" after the merge has added the
        /// section, since the merge would otherwise bring in the default value.
        /// </summary>
        private void ChangeNV4PREFERENCESAfterCompare(bool isSetDeviceAutomatically)
        {
            if (!isSetDeviceAutomatically)
            {
                // This index needs the section to exist, so it must run after the default file is
                // merged.
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["NV4OPTIONS_DEFAULT_COMMON_PARTS"].KeyValueItem["SetDeviceAutomatically"] = "0";
            }
        }

        /// <summary>
        /// Copies the sample part libraries into the temporary folder when they are missing.
        /// </summary>
        private void CopySampleLibFolder()
        {
            try
            {
                string sampleSourcePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "Sample";
                string tempFolderPath = LadderSerialiser.TempFolderPath;
                string sampleDestinationPath = string.Concat(tempFolderPath, Path.DirectorySeparatorChar.ToString(), PartLibraryConstants.PART_LIB_SAMPLE);
                // A missing destination is created, and it stays empty when the source folder does
                // not exist.
                if (!Directory.Exists(sampleDestinationPath))
                {
                    Directory.CreateDirectory(sampleDestinationPath);
                    if (Directory.Exists(sampleSourcePath))
                    {
                        WindOINV3.CDC.Helper.CopyFullPathToDest(sampleSourcePath, sampleDestinationPath);
                    }
                }
                else
                {
                    DirectoryInfo destinationFolder = new DirectoryInfo(sampleDestinationPath);
                    int sampleLibraryCount = 0;
                    // Only sub-folders named in SAMPLE_LIBRARY_LIST are counted; other folders
                    // neither add to nor spoil the count.
                    foreach (DirectoryInfo libraryFolder in destinationFolder.GetDirectories())
                    {
                        if (PartLibraryConstants.SAMPLE_LIBRARY_LIST.Contains(Path.GetFileName(libraryFolder.FullName)))
                        {
                            sampleLibraryCount++;
                        }
                    }
                    // When any listed library is missing the whole destination is deleted and
                    // copied again, so folders added there are lost.
                    if (sampleLibraryCount < PartLibraryConstants.SAMPLE_LIBRARY_LIST.Count)
                    {
                        Directory.Delete(sampleDestinationPath, true);
                        if (Directory.Exists(sampleSourcePath))
                        {
                            WindOINV3.CDC.Helper.CopyFullPathToDest(sampleSourcePath, sampleDestinationPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ComapareNV4PreferfenceFile()
        {
            try
            {
                string defaultIniPath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "NV4PREFERENCES.INI";
                // The profile file path is set before the merge so the profile read under this key
                // belongs to the current mode.
                LadderSerialiser.GetNV4PreferenceINIFilePath(WindOINV3.WNVManager.Default.IsWNV4);
                ComaparePreferenceFile(defaultIniPath, "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ComapareSimulatorPreferfenceFile()
        {
            try
            {
                string defaultIniPath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "SIMULATORPREFERENCES.INI";
                LadderSerialiser.GetSimulatorPreferenceINIFilePath(WindOINV3.WNVManager.Default.IsWNV4);
                ComaparePreferenceFile(defaultIniPath, "SIMULATORPREFERENCES.INI");
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("SIMULATORPREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void CompareBACNetPreferfenceFile()
        {
            try
            {
                string tempFolderPath = LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
                string bacnetIniPath = string.Concat(tempFolderPath, Path.DirectorySeparatorChar.ToString(), "BACNET.INI");
                if (!File.Exists(bacnetIniPath))
                {
                    // An empty BACNET.INI is created only when none exists; the stream is closed
                    // at once so the file is not left locked.
                    using (File.Create(bacnetIniPath))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ComapareNV4PublicPreferfenceFile()
        {
            try
            {
                string defaultIniPath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "NV4PREFERENCES_PUBLIC.INI";
                string publicLicensePath = WindOINV3.CDC.Helper.GetPublicLicensePath();
                LadderSerialiser.GetNV4PublicPreferenceINIFilePath(string.Concat(publicLicensePath, Path.DirectorySeparatorChar.ToString(), "NV4PREFERENCES_PUBLIC.INI"));
                ComaparePreferenceFile(defaultIniPath, "NV4PREFERENCES_PUBLIC.INI");
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES_PUBLIC.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Adds the sections and keys of the default ini file that the loaded profile lacks.
        /// </summary>
        /// <param name="iniPath">path of the default ini file</param>
        /// <param name="fileKey">key of the loaded profile</param>
        private void ComaparePreferenceFile(string iniPath, string fileKey)
        {
            // The default file is only read; values are added to the profile in memory, and only
            // some callers save it afterwards.
            IniFile defaultIniFile = new IniFile() { Name = iniPath };
            defaultIniFile.Read();
            IProfile profile = Configuration.Default.Profiles[fileKey];
            Section profileSection = null;
            foreach (KeyValuePair<string, Section> defaultSection in defaultIniFile.Sections)
            {
                string sectionName = defaultSection.Key;
                // A section absent from the profile is added empty and then gets every default
                // key.
                if (!profile.Sections.ContainsKey(sectionName))
                {
                    profileSection = new Section(sectionName);
                    profile.Sections.Add(sectionName, profileSection);
                }
                else
                {
                    profileSection = profile.Sections[sectionName];
                }

                foreach (KeyValuePair<string, string> keyValue in defaultSection.Value.KeyValueItem)
                {
                    // Existing keys keep the profile value; only missing keys take the default, so
                    // the merge never overwrites a user setting.
                    if (!profileSection.KeyValueItem.ContainsKey(keyValue.Key))
                    {
                        profileSection.KeyValueItem.Add(keyValue.Key, keyValue.Value);
                    }
                }
            }
        }

        #endregion

        #region Help Buttons

        private void BtnUSBDriver_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.USBDriver);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnReadme_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.Readme);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnRevisionHistory_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.RevisionHistory);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnVersionInfo_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.VersionInfo);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnSoftwareRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.SoftwareRegistration);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnDownloadCenter_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.DownloadCenter);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnContactQA_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.ShowHelperFilesOrWebSites(WindOINV3.CDC.HelperDocumentType.ContactQA);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnUpdateSettings_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.RunUpdateCheckApplication("/MAINTENANCE");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        #region EDS

        private static void InitializeEDSManager()
        {
            EDSManager edsManager = EDSManager.Instance;
            string separator = Path.DirectorySeparatorChar.ToString();
            // The EDS folder path is a separator, "Talvinia" and a separator, relative to a root
            // this form does not choose.
            edsManager.FolderPath = string.Concat(separator, "Talvinia", Path.DirectorySeparatorChar.ToString());
            EDSManager.Instance.ActAddErrorLog = new Action<string, string>(AddErrorLog);
            // The temporary path is read each time the delegate runs, so it follows the current
            // project.
            EDSManager.Instance.FuncProjectTemporaryFolderPath = new Func<string>(() =>
            {
                string temporaryFolderPath = WindOINV3.WNVManager.Default.TemporaryFolderPath;
                return string.Concat(temporaryFolderPath, Path.DirectorySeparatorChar.ToString());
            });
            EDSManager.Instance.FuncGlobalParseValue = new Func<string, object, object>(GlobalFunctions.ParseValueGenericObject);
        }

        private static void AddErrorLog(string errMsg, string errStackTrace)
        {
            // EDS errors are logged as warnings, not errors.
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(errMsg, errStackTrace, ErrorType.Exception), null);
        }

        /// <summary>
        /// Imports the EDS files shipped beside the application.
        /// </summary>
        private void CopyEDSFolder()
        {
            // The manager must be set up before any EDS file is read or imported below.
            InitializeEDSManager();
            bool isNewFileFound = false;
            string applicationFolderPath = Path.GetDirectoryName(Application.ExecutablePath);
            string edsImportFolderPath = string.Concat(applicationFolderPath, Path.DirectorySeparatorChar.ToString(), EDSConstants.EDSImportFolder);
            EDSAppInfoManager deletedInfoManager = new EDSAppInfoManager(Path.Combine(EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSDelInfoFilename));
            // A deleted-info file that exists but cannot be loaded is removed, so no file is
            // treated as deleted.
            if (deletedInfoManager.IsExistedAppInfoFile() && !deletedInfoManager.LoadXML())
            {
                deletedInfoManager.DeleteAppInfoFile();
            }

            DirectoryInfo edsImportFolder = new DirectoryInfo(edsImportFolderPath);
            if (edsImportFolder.Exists)
            {
                foreach (FileInfo edsFile in edsImportFolder.GetFiles(string.Concat("*", EDSConstants.EDSFileExtension), SearchOption.TopDirectoryOnly))
                {
                    // A file not yet imported whose key is in the deleted list is skipped, so a
                    // file the user removed is not imported again.
                    if (!EDSController.DoesImportedEDSfileExist(edsFile.FullName, EnumEDSImportType.WindLDRRegistered))
                    {
                        string edsKey = string.Empty;
                        if (EDSDataManager.Instance.ReadEDSFile(edsFile.FullName, ref edsKey, EnumEDSImportType.WindLDRRegistered, false) == EnumEDSExitCode.NOERROR && deletedInfoManager.ContainsEDSAppInfo(edsKey))
                        {
                            continue;
                        }
                        // Files already imported are still imported again below but do not count
                        // as new.
                        isNewFileFound = true;
                    }
                    string importMessage = string.Empty;
                    EDSController.ImportEDSOneFile(edsFile.FullName, EnumEDSImportType.WindLDRRegistered, ref importMessage, true);
                }

                // When a new file was found the app info file is deleted.
                if (isNewFileFound)
                {
                    EDSAppInfoManager appInfoManager = new EDSAppInfoManager(Path.Combine(EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSAppInfoFilename));
                    if (appInfoManager.IsExistedAppInfoFile())
                    {
                        appInfoManager.DeleteAppInfoFile();
                    }
                }
                // The parsed EDS data is cleared once the import ends, and only when the import
                // folder exists.
                EDSDataManager.Instance.ClearEDSData();
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
