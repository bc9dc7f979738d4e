/*
 * Handles the main form's docking layout, display preferences, startup files, ribbon state,
 * program size bar and background timers. LoadLayout reads the saved bar layout and copies each
 * tool window's visibility into WindLDROptionsData.LadderPreferences. It also snapshots auto hide
 * states into toolbarAutoHideStatusTable, which RestoreAutoHideState later reads back. The
 * preference routines merge default INI sections and keys into already loaded configuration
 * profiles, and CopyEDSFolder imports EDS files shipped beside the executable. SetBarProgramSize
 * picks an FBD or ladder maximum and passes both sizes to one display routine. Two timers run
 * apart from the UI thread: a tag-info poll started on activation and a 30-second check on the
 * association simulator.
 */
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
using Section = WindOINV3.ConfigurationManager.Section;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
        #region Properties

        /// <summary>
        /// True while either this form's own flag is set or mainBarManager reports that it is
        /// loading a layout. Setting false therefore does not hide a load still running inside the
        /// bar manager; the setter only changes the form's own flag.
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
        /// Plain flag that HideMainForm sets to true after hiding the form, so other code can tell
        /// that the form was hidden for the touch workflow rather than closed.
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
            // Starts false, so a missing layout file or any exception makes the method return
            // false and skips the preference updates below.
            bool isLayoutLoaded = false;
            try
            {
                string layoutFilePath = string.Empty;
                // In WNV4 mode the layout file is loaded without an existence check, after
                // UpdateLayoutWNV4 runs. If the load throws, the catch below turns the result into
                // false.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    layoutFilePath = WindOINV3.WNVManager.Default.LayoutFilePath;
                    UpdateLayoutWNV4();
                    mainBarManager.LoadLayout(layoutFilePath);
                    isLayoutLoaded = true;
                }
                else
                {
                    // Outside WNV4 mode the serializer's layout path is loaded only when the file
                    // exists. A missing file leaves the result false without raising anything, so
                    // the current preferences stay as they were.
                    layoutFilePath = LadderSerialiser.LayoutFilePath;
                    if (File.Exists(layoutFilePath))
                    {
                        mainBarManager.LoadLayout(layoutFilePath);
                        isLayoutLoaded = true;
                    }
                }

                // Walks every Toolbars value and adjusts the position of each dock container that
                // exists after the layout was applied. Values without a container come back null
                // and are skipped.
                foreach (Toolbars toolbar in Enum.GetValues(typeof(Toolbars)))
                {
                    DockContainerItem dockContainer = GetToolbarDockContainer(toolbar);
                    if (dockContainer != null)
                    {
                        CorrectDockContainerLocation(dockContainer);
                    }
                }

                // A saved splitter distance wider than the part library control is reset to half
                // the control width. For example, a width of 300 with a distance of 450 becomes
                // 150.
                if (wnvPartLibrary1.splitContainer1.SplitterDistance > wnvPartLibrary1.Size.Width)
                {
                    wnvPartLibrary1.splitContainer1.SplitterDistance = wnvPartLibrary1.Size.Width / 2;
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading or position correction only writes to the console, so
                // no error log entry is made and callers see just the false result.
                isLayoutLoaded = false;
                Console.WriteLine("Layout XML could not be loaded. \nReason: " + ex.Message);
            }

            // Preferences and auto hide states are refreshed only after a successful load, so a
            // failed load keeps the values already held.
            if (isLayoutLoaded)
            {
                // Reads the visibility of each tool window back from the loaded layout, so the
                // options data matches what the restored layout actually shows.
                WindLDROptionsData.LadderPreferences.DisplayProjectExplorer = GetToolbarVisibility(Toolbars.ProjectWindow);
                WindLDROptionsData.LadderPreferences.DisplayToolbox = GetToolbarVisibility(Toolbars.Toolbox);
                WindLDROptionsData.LadderPreferences.DisplayInfoWindow = GetToolbarVisibility(Toolbars.InfoWindow);
                WindLDROptionsData.LadderPreferences.DisplayTagCommentEditor = GetToolbarVisibility(Toolbars.TagCommentEditor);
                WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow = GetToolbarVisibility(Toolbars.CrossReference);
                WindLDROptionsData.LadderPreferences.DisplayPropertySheet = GetToolbarVisibility(Toolbars.PropertySheet);

                // Turns on caption syncing for each non-null bar that the loaded layout created.
                foreach (Bar bar in mainBarManager.Bars)
                {
                    if (bar != null)
                    {
                        bar.AutoSyncBarCaption = true;
                    }
                }

                // Snapshots the auto hide state of six tool windows for RestoreAutoHideState.
                // WNVPartList is not among them, so restoring it falls back to false.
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
            // The container's ContainerControl is the Bar that hosts it. Making the container the
            // bar's selected item brings that tab forward, and nothing happens when the container
            // or its Bar is absent.
            DockContainerItem dockContainer = GetToolbarDockContainer(toolbarWindow);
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
            // The indexer overwrites any earlier entry, so repeated calls keep the latest state.
            // Nothing is recorded when the container or its hosting Bar is missing.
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
            // A toolbar with no stored entry gets auto hide off. RecalcLayout is called after the
            // change so the bar lays itself out again in the new state.
            DockContainerItem dockContainer = GetToolbarDockContainer(toolbarWindow);
            if (dockContainer != null)
            {
                Bar bar = dockContainer.ContainerControl as Bar;
                if (bar != null)
                {
                    bar.AutoHide = toolbarAutoHideStatusTable.ContainsKey(toolbarWindow) ? toolbarAutoHideStatusTable[toolbarWindow] : false;
                    bar.RecalcLayout();
                }
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Checks the home ribbon tab before MultiLanguage rewrites the form's strings for the
        /// current language.
        /// </summary>
        private void ChangeUILanguage()
        {
            mainForm.ribTabWNVHome.Checked = true;
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// The first block decides which shortcut sets are live from the container whose activity
        /// changed. The tag comment editor turns common shortcuts off while active and back on when
        /// it loses activity. The part list turns its own shortcuts on or off with its activity and
        /// always enables common ones. Any other container turns off both the tag comment editor
        /// and part library shortcuts.
        /// </summary>
        private void mainBarManager_ActiveDockContainerChanged(object sender, ActiveDockContainerChangedEventArgs e)
        {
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

            // The second block runs only when the changed item is the currently active one. Both
            // are matched by their caption text, so the comparisons below rely on localized
            // strings.
            if (e.Item != null && mainBarManager.ActiveDockContainerItem != null && mainBarManager.ActiveDockContainerItem.Text == e.Item.Text)
            {
                // With the project window active, the tree manager decides the duplicate screen
                // button state; with any other item active, the button is disabled.
                if (e.Item.Text == XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_0") && WindOINV3.WNVManager.Default.ProjectWindowTreeManager != null)
                {
                    WindOINV3.WNVManager.Default.ProjectWindowTreeManager.EnableDisableDuplicateScreen();
                }
                else
                {
                    mainForm.nvOption.btnDuplicateScreen.Enabled = false;
                }

                // An active object list turns its quick access buttons off and returns, and any
                // other active item turns them on.
                if (e.Item.Text == XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"))
                {
                    WindOINV3.Windows.ObjectListManager.Default.EnableDisableButtonsForQAT(false);
                    return;
                }
                WindOINV3.Windows.ObjectListManager.Default.EnableDisableButtonsForQAT(true);
            }
        }

        /// <summary>
        /// Returns null both when there is no active MDI child and when that child is not an
        /// LDRDocument, because the as-cast yields null.
        /// </summary>
        internal LDRDocument GetActiveDocument()
        {
            if (ActiveMdiChild != null)
            {
                return ActiveMdiChild as LDRDocument;
            }
            return null;
        }

        /// <summary>
        /// Reloads the quick access toolbar tooltip from the resource strings on each visibility
        /// change, so it follows the current language.
        /// </summary>
        private void qatRibbonMain_ToolTipVisibleChanged(object sender, EventArgs e)
        {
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
            // The mode defaults to 0 and is also read with 0 as the fallback, which the switch
            // below maps to ladder.
            int applicationMode = 0;
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4)
            {
                // For the NV4 invoker the INI path is built one level above the executable's
                // folder. With the executable in X\Bin, the file is X\ConfigurationData\NV.ini,
                // and that path is also kept in GlobalFunctions.WnvIniFileName.
                DirectoryInfo applicationFolder = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                string parentFolderPath = applicationFolder.Parent.FullName;
                GlobalFunctions.WnvIniFileName = string.Format("{0}\\{1}\\{2}", parentFolderPath, "ConfigurationData", "NV.ini");
                INIFile wnvIniFile = new INIFile(GlobalFunctions.WnvIniFileName);
                wnvIniFile.ReadSections();
                applicationMode = Convert.ToInt32(wnvIniFile.ReadValue("FBDSettings", "Application Mode", 0));
            }
            else
            {
                // Any other invoker reads the same key from the already open windLDRIniFile.
                applicationMode = Convert.ToInt32(windLDRIniFile.ReadValue("FBDSettings", "Application Mode", 0));
            }

            // A mode of 1 gives ladder and 2 gives function block diagram. Every other value,
            // including the 0 default, also gives ladder.
            switch (applicationMode)
            {
                case 1:
                    GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                    break;
                case 2:
                    GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
                    break;
                default:
                    GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                    break;
            }
            // The old program type and the active editor are set equal to the value just read, so
            // all three agree after this call.
            GlobalFunctions.OldProgramType = GlobalFunctions.ProgramType;
            mainForm.activeEditor = GlobalFunctions.ProgramType;
        }

        private void CloseSubRoutineForms()
        {
            // Closes each ladder editor page whose DiagramID is not -1, while pages with -1 stay
            // open. MdiChildren returns an array, so closing forms during the loop does not
            // disturb it.
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is LadderEditorPage)
                {
                    LadderEditorPage editorPage = childForm as LadderEditorPage;
                    if (editorPage.DiagramID != -1)
                    {
                        editorPage.Close();
                    }
                }
            }
        }

        private void ShowWLRWindow()
        {
            // When the process main window is minimized, ShowWindowAsync is sent the given show
            // command before the form is raised.
            IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
            if (IsIconic(mainWindowHandle))
            {
                ShowWindowAsync(mainWindowHandle, 9);
            }
            MakeTop(this);
        }

        private void MakeTop(Form form)
        {
            // Forces full opacity, so a form made transparent becomes visible again, then places
            // the given form's handle at the top of the z-order through SetWindowPos with
            // HWND_TOP.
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
            // Hides the shared mainForm instance and records the touch-related hide in its flag.
            mainForm.Hide();
            mainForm.IsMainFormHideForFT1ATouch = true;
        }

        public void ShowMainForm(FormWindowState formState, bool flag = false, bool loadLayout = true)
        {
            // With flag true, subroutine pages are closed before the window is restored.
            if (flag)
            {
                CloseSubRoutineForms();
            }
            ShowWLRWindow();
            // With an active document, both the form and that document take the requested window
            // state and the form returns to the taskbar. Afterwards every ladder editor page with
            // DiagramID -1 is maximized, whatever state was requested.
            if (GetActiveDocument() != null)
            {
                LDRDocument activeDocument = GetActiveDocument();
                WindowState = formState;
                ShowInTaskbar = true;
                activeDocument.WindowState = formState;
                tabStripExtender1.SynchronizeTabs();
                foreach (Form childForm in MdiChildren)
                {
                    if (childForm is LadderEditorPage)
                    {
                        activeDocument = childForm as LadderEditorPage;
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
            // TopMost is switched on only around BringToFront and Show, so the window rises above
            // others without staying topmost.
            TopMost = true;
            BringToFront();
            Show();
            TopMost = false;
            Focus();
            // The layout is reloaded on a show unless loadLayout is false (a caller that brings a
            // tab forward itself); this also stores the display preferences and auto hide states again.
            if (loadLayout)
            {
                LoadLayout();
            }
        }

        #endregion

        #region Preference Files

        private bool CheckNV4PREFERENCESBeforeCompareForSetDeviceFlagValue()
        {
            // Returns false only when the NV4PREFERENCES.INI profile exists, holds at least one
            // section and lacks the default common parts section. It returns true in every other
            // case, including a missing or empty profile. It must run before the merge, which may
            // add that section from the defaults.
            bool isSetDeviceAutomatically = true;
            if (Configuration.Default.Profiles.ContainsKey("NV4PREFERENCES.INI")
                && Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.Count != 0
                && !Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.ContainsKey("NV4OPTIONS_DEFAULT_COMMON_PARTS"))
            {
                isSetDeviceAutomatically = false;
            }
            return isSetDeviceAutomatically;
        }

        private void ChangeNV4PREFERENCESAfterCompare(bool isSetDeviceAutomatically)
        {
            // When the check above found the section missing, the value is forced to "0" after the
            // merge. This relies on the merge having added the section from the default file.
            if (!isSetDeviceAutomatically)
            {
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
                // The source is a plain concatenation, so the configuration data path must already
                // end with a separator. The destination is the temporary folder plus the sample
                // library folder name.
                string sampleSourcePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "Sample";
                string tempFolderPath = LadderSerialiser.TempFolderPath;
                string sampleDestinationPath = string.Concat(tempFolderPath, Path.DirectorySeparatorChar.ToString(), PartLibraryConstants.PART_LIB_SAMPLE);
                // A missing destination is created and filled from the source when the source
                // exists. If the source is absent an empty folder remains, and the count check
                // below rebuilds it on a later call.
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
                    // Counts only the destination subfolders whose names appear in the sample
                    // list. For example, with three listed names, two of them present and one
                    // extra folder, the count is 2, which is below 3 and triggers the rebuild.
                    foreach (DirectoryInfo libraryFolder in destinationFolder.GetDirectories())
                    {
                        if (PartLibraryConstants.SAMPLE_LIBRARY_LIST.Contains(Path.GetFileName(libraryFolder.FullName)))
                        {
                            sampleLibraryCount++;
                        }
                    }
                    // When any listed library is missing the whole destination is deleted, made
                    // again and copied again, so folders added there are lost.
                    if (sampleLibraryCount < PartLibraryConstants.SAMPLE_LIBRARY_LIST.Count)
                    {
                        Directory.Delete(sampleDestinationPath, true);
                        Directory.CreateDirectory(sampleDestinationPath);
                        if (Directory.Exists(sampleSourcePath))
                        {
                            WindOINV3.CDC.Helper.CopyFullPathToDest(sampleSourcePath, sampleDestinationPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller carries on without the
                // sample libraries.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ComapareNV4PreferfenceFile()
        {
            try
            {
                // Builds the default file path by concatenation and merges it into the profile
                // keyed NV4PREFERENCES.INI. Unlike the simulator and public variants, this one
                // does not save or refresh the profile afterwards.
                string defaultIniPath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "NV4PREFERENCES.INI";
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
                // Merges the simulator defaults into its profile, then persists and reloads that
                // profile through the configuration database.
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
                // Only makes sure an empty BACNET.INI exists in the temporary folder, with no
                // merging. The using block disposes the created stream at once, so the file is not
                // left open.
                string tempFolderPath = LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
                string bacnetIniPath = string.Concat(tempFolderPath, Path.DirectorySeparatorChar.ToString(), "BACNET.INI");
                if (!File.Exists(bacnetIniPath))
                {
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
                // The merged profile file lives under the public license path rather than the
                // temporary folder, and it is saved and refreshed after the merge.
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
            // Only adds what is missing and never overwrites existing values. For example, default
            // [A] x=1 y=2 merged into profile [A] x=5 leaves the profile with [A] x=5 y=2. The
            // profile must already be loaded under fileKey, and exceptions reach the caller's
            // catch.
            IniFile defaultIniFile = new IniFile() { Name = iniPath };
            defaultIniFile.Read();
            IProfile profile = Configuration.Default.Profiles[fileKey];
            // Reused for each default section; it points at either a newly added or an existing
            // profile section before its keys are merged.
            Section profileSection = null;
            foreach (KeyValuePair<string, Section> defaultSection in defaultIniFile.Sections)
            {
                string sectionName = defaultSection.Key;
                if (!profile.Sections.ContainsKey(sectionName))
                {
                    // A section the profile lacks is added empty, and the key loop below then
                    // fills it with all of the default keys.
                    profileSection = new Section(sectionName);
                    profile.Sections.Add(sectionName, profileSection);
                }
                else
                {
                    profileSection = profile.Sections[sectionName];
                }

                foreach (KeyValuePair<string, string> keyValue in defaultSection.Value.KeyValueItem)
                {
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
                // Each help button hands its own document type to the shared help display routine
                // and logs any exception, so a failure to open the document does not stop the
                // form.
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
                // Starts the update check application with the maintenance argument, and any
                // launch failure is logged.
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
            // Sets up callbacks on the shared EDSManager instance before any EDS work is done. The
            // non-WNV4 branch reads the project temporary folder from GlobalFunctions and uses a
            // two-level folder path with separators at both ends.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                EDSManager.Instance.FuncProjectTemporaryFolderPath
                    = () => { return GlobalFunctions.ProjectTemporaryFolderPath; };

                EDSManager.Instance.FolderPath = Path.DirectorySeparatorChar + "Talvinia"
                    + Path.DirectorySeparatorChar + "WindLDR.NET.V703" + Path.DirectorySeparatorChar;

                // The static AddErrorLog below matches the manager's two-string error callback, so
                // EDS errors go to the common error log.
                EDSManager.Instance.ActAddErrorLog = AddErrorLog;

                EDSManager.Instance.FuncGlobalParseValue = GlobalFunctions.ParseValueGenericObject;
                return;
            }

            // The WNV4 branch sets the same four callbacks, but with a one-level folder path and a
            // different temporary folder source.
            EDSManager edsManager = EDSManager.Instance;
            string separator = Path.DirectorySeparatorChar.ToString();
            // The EDS folder path is a separator, "Talvinia" and a separator, relative to a root
            // this form does not choose.
            edsManager.FolderPath = string.Concat(separator, "Talvinia", Path.DirectorySeparatorChar.ToString());
            EDSManager.Instance.ActAddErrorLog = new Action<string, string>(AddErrorLog);
            // The lambda reads WNVManager's temporary folder on each call rather than once here,
            // so later changes are seen, and it appends a trailing separator.
            EDSManager.Instance.FuncProjectTemporaryFolderPath = new Func<string>(() =>
            {
                string temporaryFolderPath = WindOINV3.WNVManager.Default.TemporaryFolderPath;
                return string.Concat(temporaryFolderPath, Path.DirectorySeparatorChar.ToString());
            });
            EDSManager.Instance.FuncGlobalParseValue = new Func<string, object, object>(GlobalFunctions.ParseValueGenericObject);
        }

        /// <summary>
        /// Adapts a message and a stack trace into an exception-type entry in the shared error log.
        /// </summary>
        private static void AddErrorLog(string errMsg, string errStackTrace)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(errMsg, errStackTrace, ErrorType.Exception), null);
        }

        /// <summary>
        /// Imports the EDS files shipped beside the application.
        /// </summary>
        private void CopyEDSFolder()
        {
            // InitializeEDSManager runs first, so the manager's folder and callbacks are set
            // before any import below uses them.
            InitializeEDSManager();
            bool isNewFileFound = false;
            string applicationFolderPath = Path.GetDirectoryName(Application.ExecutablePath);
            string edsImportFolderPath = string.Concat(applicationFolderPath, Path.DirectorySeparatorChar.ToString(), EDSConstants.EDSImportFolder);
            // The deleted-info file lists EDS keys that were removed. A file that exists but fails
            // to load is deleted, so no key is then treated as removed.
            EDSAppInfoManager deletedInfoManager = new EDSAppInfoManager(Path.Combine(EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSDelInfoFilename));
            if (deletedInfoManager.IsExistedAppInfoFile() && !deletedInfoManager.LoadXML())
            {
                deletedInfoManager.DeleteAppInfoFile();
            }

            DirectoryInfo edsImportFolder = new DirectoryInfo(edsImportFolderPath);
            if (edsImportFolder.Exists)
            {
                // Scans only top-level files with the EDS extension in the import folder next to
                // the executable.
                foreach (FileInfo edsFile in edsImportFolder.GetFiles(string.Concat("*", EDSConstants.EDSFileExtension), SearchOption.TopDirectoryOnly))
                {
                    // A file not yet imported is read to get its key. If the read succeeds and the
                    // key is on the deleted list, the file is skipped entirely. Otherwise it
                    // counts as new. Files already imported skip this check and are imported again
                    // below.
                    if (!EDSController.DoesImportedEDSfileExist(edsFile.FullName, EnumEDSImportType.WindLDRRegistered))
                    {
                        string edsKey = string.Empty;
                        if (EDSDataManager.Instance.ReadEDSFile(edsFile.FullName, ref edsKey, EnumEDSImportType.WindLDRRegistered, false) == EnumEDSExitCode.NOERROR && deletedInfoManager.ContainsEDSAppInfo(edsKey))
                        {
                            continue;
                        }
                        isNewFileFound = true;
                    }
                    string importMessage = string.Empty;
                    EDSController.ImportEDSOneFile(edsFile.FullName, EnumEDSImportType.WindLDRRegistered, ref importMessage, true);
                }

                // When at least one new file was found, the application info file in the
                // registered folder is removed.
                if (isNewFileFound)
                {
                    EDSAppInfoManager appInfoManager = new EDSAppInfoManager(Path.Combine(EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSAppInfoFilename));
                    if (appInfoManager.IsExistedAppInfoFile())
                    {
                        appInfoManager.DeleteAppInfoFile();
                    }
                }
                // Clears the data read during the scan, and does so only when the import folder
                // exists.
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
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base form release its handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace WINDLDR
{
    // Members that only 048_WINDLDR/src/MainForm.ProgramSizeBar.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Constants;
    using CommonClasses.DataClasses;
    using CommonClasses.DataClasses.ErrorLogHandler;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ScreenEntityManager;
    using TCE;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using WindLDR.Globals.Enums;
    using System.Diagnostics;
    using Microsoft.Win32;
    using System.IO.Ports;
    using Timer = System.Timers.Timer;
    using System.ServiceModel;
    using CommunicationManager.TCE;
    using WLRNV4CommonLibraries.EDS;
    using WindLDR.Globals.ResourceManagement;
    using DevComponents.DotNetBar;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;

    partial class MainForm
    {
        /// <summary>
        /// Enabling and Disabling of control buttons.
        /// </summary>
        public void EnableDisableControls()
        {
            // Picks one of three branches from the active document's type. A null document is
            // neither type, so it falls to the last branch.
            if (GetActiveDocument() is RecipeEditor)
            {
                EnableDisableRibbonControls(this.RibInstruction, false);
                EnableDisableRibbonControls(this.RibLine, false);
                EnableDisableRibbonControls(this.RibEditing, false);
                EnableDisableRibbonControls(this.RibBookmark, false);
                EnableDisableRibbonControls(this.RibFind, false);
                EnableDisableRibbonControls(this.RibClipboard, false);
                // In a recipe editor the editing groups are all off, and the subroutine group is
                // on only in VIEW mode. The user-defined macro buttons also need the PLC type to
                // allow macros.
                bool enable = false;
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    enable = true;
                }

                EnableDisableRibbonControls(this.RibSubroutine, enable);
                if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                        = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
                }
                else
                {
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                        = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = enable;
                }
            }
            else if (GetActiveDocument() is ExpansionModuleEditor)
            {
                // In an expansion module editor in VIEW mode, coil selection, copy, paste and
                // delete stay usable while rung and line editing is blocked.
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    ButtonSelectCoilMain.Enabled = true;
                    ButtonSelectCoil.Enabled = true;
                    ButtonSelectRung.Enabled = false;
                    ButtonSelectAll.Enabled = false;
                    ButtonBasicInstructions.Enabled = false;
                    ButtonAdvancedInstructions.Enabled = false;
                    ButtonMacroInstructions.Enabled = false;

                    EnableDisableRibbonControls(RibLine, false);
                    EnableDisableRibbonControls(RibBookmark, false);
                    EnableDisableRibbonControls(RibFind, false);
                    ButtonPasteMain.Enabled = true;
                    ButtonCopy.Enabled = true;
                    ButtonIncrementalPaste.Enabled = false;
                    ButtonCut.Enabled = false;
                    // The whole Editing group is enabled first, and the individual buttons below
                    // are then disabled. Reversing the order would let the group call switch them
                    // back on.
                    EnableDisableRibbonControls(RibEditing, true);
                    ButtonEditCoil.Enabled
                        = ButtonIncrementCoil.Enabled
                        = ButtonDecrementCoil.Enabled
                        = ButtonSwitchCoil.Enabled
                        = ButtonEditRungComment.Enabled
                        = ButtonSplitRung.Enabled
                        = ButtonJoinRung.Enabled
                        = ButtonEnableDisableRung.Enabled
                        = ButtonInsert.Enabled
                        = ButtonInsertColumn.Enabled
                        = ButtonInsertLadderLine.Enabled
                        = ButtonInsertRung.Enabled
                        = ButtonAppend.Enabled
                        = ButtonAppendLadderLine.Enabled
                        = ButtonAppendColumn.Enabled
                        = ButtonAppendRung.Enabled = false;

                    ButtonDeleteColumn.Enabled
                        = ButtonDeleteLadderLine.Enabled
                        = ButtonDeleteRung.Enabled = false;

                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = true;

                    TCEManager.Instance.EnableDisableShorCuts(false);
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.CROSSREFERENCE
                    || GlobalFunctions.EditorMode == EnumEditorMode.Search)
                {
                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = false;
                    ButtonPaste.Enabled
                        = ButtonPasteMain.Enabled
                        = ButtonCopy.Enabled = false;
                    ButtonSelectRung.Enabled = false;
                    ButtonSelectAll.Enabled = false;
                    EnableDisableRibbonControls(RibBookmark, false);
                }
            }
            else
            {
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    // For any other document in VIEW mode, every group is enabled and then the
                    // view controls follow. EnabledisableColumnButton runs last, so its decisions
                    // override the group enable.
                    EnableDisableRibbonControls(this.RibInstruction, true);
                    EnableDisableRibbonControls(this.RibLine, true);
                    EnableDisableRibbonControls(this.RibEditing, true);
                    EnableDisableRibbonControls(this.RibBookmark, true);
                    EnableDisableRibbonControls(this.RibFind, true);
                    EnableDisableRibbonControls(this.RibClipboard, true);
                    EnableDisableRibbonControls(this.RibSubroutine, true);
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                            = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
                    }
                    else
                    {
                        this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                            = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = true;
                    }
                    ButtonPropertySheet.Enabled = true;
                    ButtonToolBox.Enabled = true;
                    ButtonZoom.Enabled = true;
                    ButtonZoomRungWidth.Enabled = true;
                    ButtonNoOfColumns.Enabled = true;
                    ButtonLineWidth.Enabled = true;
                    ButtonCommentLines.Enabled = true;
                    ButtonIncrementalPaste.Enabled = true;
                    this.NumberOfColumnsControlContainer.Control.Enabled = true;
                    this.LineWidthControlContainer.Control.Enabled = true;
                    this.CommentLinesControlContainer.Control.Enabled = true;
                    EnabledisableColumnButton();
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.CROSSREFERENCE
                    || GlobalFunctions.EditorMode == EnumEditorMode.Search)
                {
                    ButtonSelectCoilMain.Enabled
                        = ButtonSelectCoil.Enabled
                        = ButtonSelectRung.Enabled
                        = ButtonSelectAll.Enabled = true;
                    EnableDisableRibbonControls(RibBookmark, true);
                    EnableDisableRibbonControls(RibFind, true);
                    ButtonFind.Enabled
                        = ButtonFindInstruction.Enabled
                        = ButtonFindMain.Enabled
                        = ButtonGoto.Enabled = true;
                    ButtonReplace.Enabled = ButtonReplaceMain.Enabled = false;
                    ButtonInvertNONC.Enabled = false;
                    ButtonDeleteColumn.Enabled
                        = ButtonDeleteLadderLine.Enabled
                        = ButtonDeleteRung.Enabled = false;
                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = false;
                    ButtonPaste.Enabled
                        = ButtonPasteMain.Enabled
                        = ButtonIncrementalPaste.Enabled = false;
                }
            }

            // These checks run after the branches, so for the simulator invoker in VIEW mode New
            // and Close stay off whichever branch ran.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NewV4Simulator
                && GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
            {
                this.btnNew.Enabled = false;
                this.btnClose.Enabled = false;
            }

            // During association simulation the setup button is disabled whatever the mode or
            // document.
            if (GlobalFunctions.IsAssociationSimulation)
            {
                this.ButtonSimulationSetup.Enabled = false;
            }
        }

        /// <summary>
        /// This function sets the progress bar based on the current program size and error status.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        public void SetBarProgramSize(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            // FBD programs use a fixed maximum per PLC type, while ladder programs take the
            // maximum from the main program's function area settings.
            if (GlobalFunctions.IsFBDProgram())
            {
                SetBarProgramSizeFBD(curProgramSize, errorStatus);
            }
            else
            {
                SetBarProgramSizeLadder(curProgramSize, errorStatus);
            }
        }

        /// <summary>
        /// This function displays the program size according to the current progress.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="maxProgramSize">Maximum Program Size,total program size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        private void SetBarProgramSizeDisp(long curProgramSize, long maxProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            var resourceManager = XMLResourceManager.Default;
            // Initial resets the bar to zero with the normal colour and shows the maximum in the
            // tooltip, returning before any percentage is worked out.
            if (errorStatus == PROGRAM_SIZE_STATUS.Initial)
            {
                progressBarSize.Value = 0;
                progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                progressBarSize.Text
                    = string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_0"), 0);
                progressBarSize.Tooltip
                    = string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_ON_TOOLTIP_0"),
                        0,
                        maxProgramSize);

                return;
            }

            // Only SizeOverError switches the bar to the error colour; every other status keeps
            // the normal colour.
            switch (errorStatus)
            {
                case PROGRAM_SIZE_STATUS.SizeOverError:
                    progressBarSize.ColorTable = eProgressBarItemColor.Error;
                    break;
                case PROGRAM_SIZE_STATUS.OtherError:
                    progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                    break;
                default:
                    progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                    break;
            }

            // The percentage is computed in floating point and truncated. For example, 9500 of
            // 38000 gives 25, while 41000 of 38000 gives 107, which is clamped below.
            int barPercent = (int)(curProgramSize * 100.0 / maxProgramSize);

            // The percentage may exceed one hundred for an oversized program.
            if (barPercent > 100)
            {
                barPercent = 100;
            }

            // The text shows the current size and the tooltip shows current and maximum, both
            // unclamped.
            progressBarSize.Value = barPercent;
            progressBarSize.Text = 
                string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_0"),
                curProgramSize);
            progressBarSize.Tooltip =
                string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_ON_TOOLTIP_0"),
                curProgramSize,
                maxProgramSize);
        }

        /// <summary>
        /// This function displays the each fbd program program size
        /// according to the current progress by program size category.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        private void SetBarProgramSizeFBD(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            // FT1A display types and other FT1A types use 38000 and FT1A_X12 uses 10000. For a
            // non-FT1A PLC the method returns without touching the bar, which keeps its previous
            // state.
            long totalSize = -1;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    // FT1A Display
                    totalSize = 38000;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12)
                {
                    // FT1A 12
                    totalSize = 10000;
                }
                else
                {
                    // Other FT1A types
                    totalSize = 38000;
                }
            }
            else
            {
                // program size for other FBD type
                return;
            }
            SetBarProgramSizeDisp(curProgramSize, totalSize, errorStatus);
        }

        public static long GetMaxProgramSize(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings ifas)
        {
            // The maximum comes from the PLC-type helper for the 128 KB setting and is doubled
            // when mnemonics use word addressing. For example, 15000 becomes 30000.
            long totalSize = PLCTypeDependentFunctionality.Instance.GetMaxUserProgramSize(ifas.Is128kbEnabled);

            if (EnumMnemonicsAddressUnit.Word == PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit())
            {
                totalSize *= 2;
            }

            return totalSize;
        }

        /// <summary>
        /// Ladder version of SetBarProgramSize.
        /// </summary>
        /// <param name="curProgramSize"></param>
        /// <param name="errorStatus"></param>
        private void SetBarProgramSizeLadder(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            try
            {
                // Any failure here, such as a missing main program, ends in the silent catch below
                // and leaves the bar as it was.
                long totalSize = GetMaxProgramSize(screenEntityManager.GetMainProgram().GetPlc().GetFunctionAreaSettings());

                // The current size is doubled under word addressing just like the maximum, so both
                // are in the same unit. For example, 5000 of a 15000 maximum becomes 10000 of
                // 30000, still 33 percent.
                if (EnumMnemonicsAddressUnit.Word == PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit())
                {
                    curProgramSize *= 2;
                }

                SetBarProgramSizeDisp(curProgramSize, totalSize, errorStatus);
            }
            catch
            {
                // Do nothing even if there is an error, lest the main form does not launch.
            }
        }

        /// <summary>
        /// Get the Application Info by merging ApplicationInfo.xml and ApplicationInfo.xml on temp folder.
        /// </summary>
        /// <param name="WindLDRApplicationInfoFileName">The file name of Application Info.</param>
        /// <param name="WindLDRApplicationInfoFileNameOnTempFolder">The file name of Application Info on temp folder.</param>
        /// <returns>The ApplicationInfo object.</returns>
        private INIFile GetApplicationInfo(string WindLDRApplicationInfoFileName, string WindLDRApplicationInfoFileNameOnTempFolder)
        {
            // Starts from the base INI object. When the temporary-folder copy exists, its values
            // overlay two sections of the base object, which is then returned.
            var iniFile = INICollection.Instance.GetINIFile(WindLDRApplicationInfoFileName);

            if (File.Exists(WindLDRApplicationInfoFileNameOnTempFolder))
            {
                var iniFileNameOnTempFolder = INICollection.Instance.GetINIFile(WindLDRApplicationInfoFileNameOnTempFolder);
                var sectionOnTempFolderList = new List<Section>();

                //Convert Name into a new format.
                foreach (var sectionOnTempFolderKeyValuePair in iniFileNameOnTempFolder.Sections)
                {
                    // Each temporary section is rebuilt with its keys passed through
                    // ConvertPLCNameToV818FromBeforeV817, so its names match those in the base
                    // file.
                    var section = new Section(sectionOnTempFolderKeyValuePair.Key);

                    var keyValueDictionary = sectionOnTempFolderKeyValuePair.Value.KeyValuePair;

                    for (int valueDicPos = 0; valueDicPos < keyValueDictionary.Count; valueDicPos++)
                    {
                        var key = GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(keyValueDictionary.ToList()[valueDicPos].Key);
                        section.AddKeyValuePair(key, keyValueDictionary.ToList()[valueDicPos].Value);
                    }

                    sectionOnTempFolderList.Add(section);
                }

                //Update Section by ApplicationInfo.xml on temp folder.
                foreach (var sectionOnTempFolder in sectionOnTempFolderList)
                {
                    iniFileNameOnTempFolder.Sections[sectionOnTempFolder.SectionName] = sectionOnTempFolder;
                }

                // Both sections are fetched from the base file before the loop and updated in
                // place.
                var supportedPLCTypeForWLRSection = iniFile.Sections["SupportedPLCTypeForWLR"];
                var supportedPLCTypeForWNV3Section = iniFile.Sections["SupportedPLCTypeForWNV3"];

                //Update KeyValuePair by ApplicationInfo.xml on temp folder.
                foreach (var iniSection in iniFileNameOnTempFolder.Sections.Keys)
                {
                    var keyValueDictionary = iniFileNameOnTempFolder.Sections[iniSection].KeyValuePair;

                    // Only keys already present in the base section take the temporary value; keys
                    // missing from the base are ignored. For example, base A=1 B=1 with temporary
                    // A=0 C=1 gives A=0 B=1. Sections other than these two are not merged.
                    if (iniSection == "SupportedPLCTypeForWLR")
                    {
                        for (int keyValueDicPos = 0; keyValueDicPos < keyValueDictionary.Count; keyValueDicPos++)
                        {
                            string key = keyValueDictionary.ToList()[keyValueDicPos].Key;

                            if(supportedPLCTypeForWLRSection.KeyValuePair.ContainsKey(key))
                            {
                                supportedPLCTypeForWLRSection.KeyValuePair[key] = keyValueDictionary.ToList()[keyValueDicPos].Value;
                            }
                        }
                    }
                    else if(iniSection == "SupportedPLCTypeForWNV3")
                    {
                        for (int keyValueDicPos = 0; keyValueDicPos < keyValueDictionary.Count; keyValueDicPos++)
                        {
                            string key = keyValueDictionary.ToList()[keyValueDicPos].Key;

                            if (supportedPLCTypeForWNV3Section.KeyValuePair.ContainsKey(key))
                            {
                                supportedPLCTypeForWNV3Section.KeyValuePair[key] = keyValueDictionary.ToList()[keyValueDicPos].Value;
                            }
                        }
                    }
                }
                iniFile.Sections["SupportedPLCTypeForWLR"] = supportedPLCTypeForWLRSection;
                iniFile.Sections["SupportedPLCTypeForWNV3"] = supportedPLCTypeForWNV3Section;
            }

            return iniFile;
        }

        /// <summary>
        /// Gets the Instance of the Program
        /// </summary>
        /// <returns>Program instance.</returns>
        public WindLDR.CommonInterfaces.RungManagement.IProgram DelegateCurrentProgram()
        {
            // Uses the active document's DiagramID to pick the program from the main program, so
            // an active LDRDocument must be present.
            CommonClasses.LDRDocument doc = GetActiveDocument();

            return this.ScreenManager.GetMainProgram().GetCurrentProgram(doc.DiagramID);
        }

        private void btnUSBDriverInstall_Click(object sender, EventArgs e)
        {
            // Call USBDriverInstallation dialog box
            MainController.Instance.ExcuteFileMenuCommand(10030);
        }

        private void btnReadme_Click(object sender, EventArgs e)
        {
            //Call ReadMe dialog box
            MainController.Instance.ExcuteFileMenuCommand(10031);
        }

        private void btnRevHist_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)RibbonControlConstants.FILE_MENU_REVISION_HISTORY_STRIP_BUTTON);
        }

        private void btnVerInfo_Click(object sender, EventArgs e)
        {
            //Call Version Information dialog box
            MainController.Instance.ExcuteFileMenuCommand(10032);
        }

        private void btnSoftReg_Click(object sender, EventArgs e)
        {
            //Call Software Registration dialog box
            MainController.Instance.ExcuteFileMenuCommand(10033);
        }

        private void btnDownloadCenter_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(10034);
        }

        private void btnContactUS_Click(object sender, EventArgs e)
        {
            //Call Contact US dialog box
            MainController.Instance.ExcuteFileMenuCommand(10035);
        }

        private void btnUpdateSetting_Click(object sender, EventArgs e)
        {
            // Starts the upgrade check with the two flags shown.
            GlobalFunctions.LaunchUpgradeCheck(false, true);
        }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)RibbonControlConstants.FILE_MENU_PROPERTY_STRIP_BUTTON);
        }

        /// <summary>
        /// Get Tag Information From Tag Manager.
        /// </summary>
        /// <param name="o">Object of Run.</param>
        private void GetTagInfo(object o)
        {
            // Runs on a thread-pool timer every 100 ms and does nothing unless activation has set
            // the flag, which is cleared at the end. This gives one fetch per qualifying
            // activation.
            if (!execGetTagInfoTimer)
            {
                return;
            }

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times this method runs.
            tagManager.ChangeCurrentCell -= new EventHandler<TagEventArgs>(TagManage_ChangeCurrentcell);
            tagManager.ChangeCurrentCell += new EventHandler<TagEventArgs>(TagManage_ChangeCurrentcell);

            // Both start at -1 and keep that value unless GetCurrentCell writes them. Note that
            // this call takes column before row.
            int row = -1;
            int column = -1;
            TCEManager.Instance.TCEMain.GetCurrentCell(ref column, ref row);

            // Any pending grid edit is cancelled before the tag manager is asked for the cell's
            // tag information.
            TCEManager.Instance.TCEMain.CancelEditTCEGridView();

            NV4Communicator.Instance.GetTagInfo((Form)this, tagManager, column, row);

            execGetTagInfoTimer = false;
        }

        /// <summary>
        /// When is in foreground on the window manager.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs</param>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The panel editor's copy hooked its own handler to Activated.
                MainForm_Activate(sender, e);
                return;
            }

            // The timer is created once with a 100 ms delay and period and then keeps running;
            // later activations only set the flag it checks.
            if (timerGetTagInfo == null)
            {
                timerGetTagInfo = new System.Threading.Timer(GetTagInfo, null, 100, 100);
            }

            // The fetch is requested only when the form is visible, the PLC-type helper exists and
            // requires it, and showMainFormFlg is false.
            if (this.Opacity != 0
                && PLCTypeDependentFunctionality.Instance != null
                && PLCTypeDependentFunctionality.Instance.MustExecuteGetTagInfoInNV4()
                && !showMainFormFlg)
            {
                execGetTagInfoTimer = true;
            }

            // File name configuration dialogs are brought along with the form on every non-WNV4
            // activation.
            WindLDR.DialogManager.dialogManager.ActivateFileNameConfigurationDialogs((Form)this);
        }

        /// <summary>
        /// When is in background on the window manager.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs</param>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Under the same visibility and PLC-type conditions used on activation, losing the
            // foreground cancels any edit in progress in the grid.
            if (this.Opacity != 0
                && PLCTypeDependentFunctionality.Instance != null
                && PLCTypeDependentFunctionality.Instance.MustExecuteGetTagInfoInNV4())
            {
                TCEManager.Instance.TCEMain.CancelEditTCEGridView();
            }
        }

        /// <summary>
        /// Event trigger by TagManager when cell of the cell has changed.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="args">TagEventArgs.</param>
        private void TagManage_ChangeCurrentcell(object sender, TagEventArgs args)
        {
            // A null argument is ignored. SetCurrentCell takes row before column, the reverse of
            // GetCurrentCell above.
            if (args == null)
            {
                return;
            }
            TCEManager.Instance.TCEMain.SetCurrentCell(args.RowIndex, args.ColumnIndex);
        }

        private void tabStrip1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse on the tab strip keeps the tabs in line with the open documents.
            SyncronizeTab();
        }

        /// <summary>
        /// Start the timer for Association Simulation.
        /// </summary>
        public void StartAssociationTimer()
        {
            // The 30-second timer and its handler are created only once, so repeated starts only
            // re-enable it without adding handlers. Its Elapsed event runs off the UI thread.
            if (this.associationTimer == null)
            {
                this.associationTimer = new Timer(30000);
                this.associationTimer.Elapsed += new System.Timers.ElapsedEventHandler(AssociationTimer_Tick);
            }
            this.associationTimer.Enabled = true;
        }

        /// <summary>
        /// Stop the timer for Association Simulation.
        /// </summary>
        public void StopAssociationTimer()
        {
            if (this.associationTimer != null)
            {
                // Stopping only disables the timer and keeps it for a later start.
                this.associationTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Tick event for timer in Association Simulation.
        /// </summary>
        /// <param name="sender">reference to the calling objects</param>
        /// <param name="e">event parameters</param>
        private void AssociationTimer_Tick(object sender, EventArgs e)
        {
            // Shutdown defaults to true, so the simulation is stopped unless a live simulator
            // process is found. A missing handle or a zero process id is enough to stop it.
            bool shutdown = true;
            try
            {
                // PLC COMM Check
                if (GlobalFunctions.IsSimulationPLCError)
                {
                    // Returning here still runs the finally block, so a PLC communication error
                    // both stops the simulation and shows the error message.
                    return;
                }

                if (SimulatorCommunicator.Instance.SimulatorHandler > 0)
                {
                    int processId;
                    MainController.GetWindowThreadProcessId(
                       (IntPtr)SimulatorCommunicator.Instance.SimulatorHandler, out processId);

                    if (processId > 0)
                    {
                        // Process.GetProcessById throws when no process has that id. The catch
                        // below turns that into a shutdown and an error log entry.
                        shutdown = Process.GetProcessById(processId) == null;
                    }
                }
            }
            catch (Exception ex)
            {
                shutdown = true;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (shutdown)
                {
                    // Elapsed runs off the UI thread, so both the stop and the message box are
                    // posted to the form's thread with BeginInvoke.
                    this.BeginInvoke(new Action(StopAssociationSimulation));
                }
                if (GlobalFunctions.IsSimulationPLCError)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("ERROR_MSG_PLC_COMMUNICATION_ERROR"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            }
        }
    }
}
