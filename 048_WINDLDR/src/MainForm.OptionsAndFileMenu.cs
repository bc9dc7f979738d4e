/*
 * Loads startup options from INI files and runs the File menu and window lifecycle of the main
 * form, with most handlers split into an IsWNV4 path and a WindLDR-only path.
 * InitWindLDROptionData and SetModeOfApplicatin fill shared singletons and GlobalFunctions flags
 * that later code reads. GetPLCTypeFromINIFile also replaces the windLDRIniFile field, so later
 * reads and writes use the freshly loaded INI. New, Close and form closing go through a
 * CloseProject overload: it may prompt to save, returns false to abort, and on success tears down
 * documents and the project folder. WndProc exchanges backup file names with other windows through
 * custom messages, and FormClosed releases pipes, processes and the mouse hook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DevComponents.DotNetBar;
using WLRNV4CommonLibraries.EDS;

using WindLDR.Globals;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Serialization;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.TagManager;
using WindLDR.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;

using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;

using WindOINV4.WCFNetNamedPipeService;
using CommunicationManager.TCE;

using TCE;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV,WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Global Variables
        /// <summary>
        /// Fills the WindLDROptionsData singleton and LadderPreferences from WindLDR.ini, along
        /// with the error-log settings and the assembly description. It also sets the zoom slider,
        /// so the form's controls must already exist when this runs. Missing keys fall back to the
        /// defaults passed to ReadValue; for example, an absent ZoomScale gives 100 and a
        /// ZoomFactor of 1.0.
        /// </summary>
        private void InitWindLDROptionData(string selectedLanguage)
        {
            WindLDROptions.WindLDROptionsData windLDROptions = WindLDROptions.WindLDROptionsData.Instance;
            windLDROptions.LoadWNVResources = true;
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // Read NV4 Error Message Setting
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
            }
            ErrorLogHandler.Instance.ReadValuesFromIniFile();

            // The description is taken only when exactly one AssemblyDescriptionAttribute is
            // found; otherwise GetAssemblyDescription is set to an empty string.
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            string descriptionValue = string.Empty;
            if (attributes.Length == 1)
            {
                descriptionValue = ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
            GlobalFunctions.GetAssemblyDescription = descriptionValue;
            windLDROptions.StartupLanguage = selectedLanguage;
            windLDROptions.SelectedLanguage = selectedLanguage;
            windLDROptions.AutomaticFileSave = windLDRIniFile.ReadValue("WindLDROptions", "AutomaticSave", true);
            // Automatic save starts from the INI value, which is true when the key is missing. It
            // is then forced off for the Ftagedit, TCE_SC, TCE_FB and TCE_FBSC invokers; the &=
            // and the && chain can only clear it, never set it.
            windLDROptions.AutomaticFileSave &= invoker != TALVINIAApplications.Ftagedit;
            windLDROptions.AutomaticFileSave = invoker != TALVINIAApplications.TCE_SC && invoker != TALVINIAApplications.TCE_FB && invoker != TALVINIAApplications.TCE_FBSC && windLDROptions.AutomaticFileSave;
            // The duration comes from the NV4 preferences INI through the configuration database,
            // not from WindLDR.ini, and defaults to 10.
            windLDROptions.AutomaticFileSaveDuration = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "AutomaticSaveDuration", 10);
            windLDROptions.IsTagNameColumnHidden = windLDRIniFile.ReadValue("WindLDROptions", "HideTagColumnInTCE", false);
            WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled = windLDRIniFile.ReadValue("WindLDROptions", "IMEDisable", false);
            WindLDROptions.WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked = windLDRIniFile.ReadValue("WindLDROptions", "CompleteTagNames", true);
            // These two keys are stored as integers. Only the value 1 turns validation on, so 0 or
            // any other number turns it off.
            WindLDROptions.WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked = windLDRIniFile.ReadValue("WindLDROptions", "ValidateHostName", 1) == 1;
            WindLDROptions.WindLDROptionsData.LadderPreferences.IsEmailValidationChecked = windLDRIniFile.ReadValue("WindLDROptions", "ValidateEmailAddress", 1) == 1;

            // ZoomScale is stored as a whole percentage, and Convert.ToInt32 throws on non-numeric
            // text. The factor is the percentage divided by 100; for example, 150 gives 1.5f.
            int zoomPercentage = Convert.ToInt32(windLDRIniFile.ReadValue("Zoom", "ZoomScale", "100"));
            btnStbrZoomSlider.Value = zoomPercentage;
            WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor = zoomPercentage / 100f;

            // The module configuration editor has its own zoom key, so its factor is independent
            // of the ladder zoom slider.
            zoomPercentage = Convert.ToInt32(windLDRIniFile.ReadValue("Zoom", "ZoomScaleModuleConfigurationEditor", "100"));
            WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor = zoomPercentage / 100f;
            // A disabled save with a zero duration is treated as an unset pair: both are reset to
            // on and 10 and written back to WindLDR.ini. This runs after the invoker check, so it
            // also turns saving on for the invokers excluded above whenever the duration reads 0.
            if (windLDROptions.AutomaticFileSave == false && windLDROptions.AutomaticFileSaveDuration == 0)
            {
                windLDROptions.AutomaticFileSave = true;
                windLDROptions.AutomaticFileSaveDuration = 10;
                windLDRIniFile.WriteValue("WindLDROptions", "AutomaticSave", windLDROptions.AutomaticFileSave.ToString());
                windLDRIniFile.WriteValue("WindLDROptions", "AutomaticSaveDuration", windLDROptions.AutomaticFileSaveDuration.ToString());
            }

            //Load the values from ini.
            WindLDROptions.WindLDROptionsData.Instance.EditPortNumber = windLDRIniFile.ReadValue("WindLDROptions", "WebEditPortNumber", 8080);
            WindLDROptions.WindLDROptionsData.Instance.SimulationPortNumber = windLDRIniFile.ReadValue("WindLDROptions", "WebSimulationPortNumber", 49000);
            // In IsWNV4 mode the NV4 option data is initialised last, using the invoker this form
            // was started by.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                WindOINV3.WNVManager.Default.InitWindOIWNV4OptionCDC(this.invoker);
            }
        }

        /// <summary>
        /// Collects the theme colour, screen-tip style and default save folder and passes them to
        /// toolBarService in a single call.
        /// </summary>
        public void SetCustomizationDataForWindLDROptions()
        {
            // ScreeTipStyle is the key name as it appears in the INI. Both values default to an
            // empty string when their keys are absent.
            string activeColor = windLDRIniFile.ReadValue("WindLDROptions", "ThemeColor", string.Empty);
            string screenTipStyle = windLDRIniFile.ReadValue("WindLDROptions", "ScreeTipStyle", string.Empty);

            // Outside IsWNV4 mode the personal folder is passed with a trailing directory
            // separator. In IsWNV4 mode it is passed without one, so GetDefaultSaveLocation
            // receives different text for the same folder in the two modes.
            string defaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar;
            string defaultSaveLocation = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDefaultSaveLocation(defaultFilePath);
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                defaultSaveLocation = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDefaultSaveLocation(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }

            toolBarService.SetCustomizationDataForWindLDROptions(activeColor, screenTipStyle, defaultSaveLocation);
        }

        /// <summary>
        /// Appends the ten entries RecentlyUsedInstruction1 to RecentlyUsedInstruction10 to
        /// recentlyUsedInstructions without clearing the list first. Each absent key adds an empty
        /// string, so every call adds exactly ten entries.
        /// </summary>
        private void UpdateRecentlyUsedInstructionFromIni()
        {
            for (int intCount = 1; intCount <= 10; intCount++)
            {
                recentlyUsedInstructions.Add(windLDRIniFile.ReadValue("RecentlyUsedInstructions", "RecentlyUsedInstruction" + intCount.ToString(), string.Empty));
            }
        }

        /// <summary>
        /// Clears the shared recentlyUsedInstructions list and refills it with the ten
        /// RecentlyUsedFunctionBlocks entries, so afterwards that field holds function blocks. The
        /// returned reference is the field itself, not a copy.
        /// </summary>
        public List<string> UpdateRecentlyUsedFunctionBlocksFromIni()
        {
            recentlyUsedInstructions.Clear();
            for (int intCount = 1; intCount <= 10; intCount++)
            {
                recentlyUsedInstructions.Add(windLDRIniFile.ReadValue("RecentlyUsedFunctionBlocks", "RecentlyUsedFunctionBlocks" + intCount.ToString(), string.Empty));
            }
            return recentlyUsedInstructions;
        }


        /// <summary>
        /// Sets five GlobalFunctions debug flags from Debug.ini in the serialiser's temp folder.
        /// Each flag is true only when its value is exactly "1", and a missing file resets all five
        /// to false.
        /// </summary>
        private void SetModeOfApplicatin()
        {
            string debugFile = LadderSerialiser.TempFolderPath;
            debugFile += @"\Debug.ini";
            if (File.Exists(debugFile))
            {
                INIFile windLdrDebugIniFile = new INIFile(debugFile);
                windLdrDebugIniFile.ReadSections();
                GlobalFunctions.IsInDebugMode = windLdrDebugIniFile.ReadValue("Mode", "DebugMode", string.Empty).Equals("1") ? true : false;
                GlobalFunctions.IsSaveScriptIntermediateCode = windLdrDebugIniFile.ReadValue("Mode", "IntermediateCode", string.Empty).Equals("1") ? true : false;
                GlobalFunctions.IsSaveCommunicationLog = windLdrDebugIniFile.ReadValue("Mode", "CommunicationLog", string.Empty).Equals("1") ? true : false;
                GlobalFunctions.IsSaveAppInterfaceLog = windLdrDebugIniFile.ReadValue("Mode", "AppInterfaceLog", string.Empty).Equals("1") ? true : false;
                if (windLdrDebugIniFile.ReadValue("Mode", "InlineExpansionMode", string.Empty) == "1")
                {
                    GlobalFunctions.IsInlineExpansionMode = true;
                }
                else
                {
                    GlobalFunctions.IsInlineExpansionMode = false;
                }
            }
            else
            {
                GlobalFunctions.IsInDebugMode = false;
                GlobalFunctions.IsSaveScriptIntermediateCode = false;
                GlobalFunctions.IsSaveCommunicationLog = false;
                GlobalFunctions.IsSaveAppInterfaceLog = false;
                GlobalFunctions.IsInlineExpansionMode = false;
            }
        }
        #endregion

        #region Common Event handler

        /// <summary>Event handler for when the WindLDR MainForm is about to close</summary>
        /// <param name="sender" type="object">MainForm object which raised the event.</param>
        /// <param name="e" type="CancelEventArgs">Event arguments that accompany the event, which
        /// specify whether the event arguments should be cancelled by the handler.</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In IsWNV4 mode the whole close decision is made in this block and the method then
            // returns, so none of the WindLDR-only steps below run.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                try
                {
                    string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CLOSE_NV4_WHEN_MONITORING_CONFIRMATION_50");
                    // Cancel is reset to false first, so a cancel set by an earlier handler is
                    // dropped; only the checks below can stop this close.
                    e.Cancel = false;

                    // When the user closes a WINDOINV4-invoked instance and the close did not come
                    // from the owner, the layout is saved and the form is hidden instead of
                    // closed.
                    if (mainForm.FormClosingReason != CloseReason.FormOwnerClosing
                        && e.CloseReason == CloseReason.UserClosing && GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WINDOINV4)
                    {
                        mainForm.SaveLayout();
                        mainForm.HideMainForm();
                        e.Cancel = true;
                        return;
                    }
                    // Ask for user confirmation when the application is in MonitorConnectedMode.
                    if (IsMonitorContinued(confirmMessage))
                        e.Cancel = true;

                    else if (CloseProject(e.CloseReason, true, false))
                    {
                        // Temporary folders are removed only when the close is not an
                        // Application.Exit call and the process count, which includes this
                        // process, is at most 1. For example, a count of 2 leaves them in place.
                        if (e.CloseReason != CloseReason.ApplicationExitCall)
                        {
                            int proccessCount = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length;

                            if (proccessCount <= 1)
                            {
                                MainController.Instance.DeleteTemporaryFolders();
                            }

                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are written to the NV4 error log. Cancel keeps whatever value it
                    // had when the exception was thrown, so the window may still close.
                    TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }
                return;
            }

            // Outside IsWNV4 mode, a close already cancelled by another handler is left alone.
            if (e.Cancel)
            {
                return;
            }
            // The web page editor is exited before any prompt, so it is closed even if the user
            // cancels later.
            MainController.Instance.ExitWebPageEditor();

            // When the owner is closing this form, the hide-instead-of-close and
            // association-simulation checks are skipped.
            if (mainForm.FormClosingReason != CloseReason.FormOwnerClosing)
            {
                // This is for close button provided on the top right corner of the parent window.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // For the Vtagedit, TCE_FB and TCE_FBSC invokers, the user's close button
                    // saves the layout and only hides the window. The TCE_FB and TCE_FBSC invokers
                    // also run DisableKeyborad before returning.
                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.Vtagedit ||
                        GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TCE_FB ||
                        GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TCE_FBSC)
                    {
                        mainForm.SaveLayout();
                        mainForm.HideMainForm();
                        e.Cancel = true;
                        if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TCE_FB ||
                        GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TCE_FBSC)
                        {
                            DisableKeyborad.Run();
                        }
                        return;
                    }
                }
                // While association simulation runs, the user must confirm the close. On OK,
                // StopAssociationSimulation runs only when the simulator communicator reports it
                // could not stop the simulation itself; Cancel keeps the form open.
                if (GlobalFunctions.IsAssociationSimulation)
                {
                    if (MessageBox.Show(this, XMLResourceManager.Default.GetMLString("ASSOCATION_SIMULATION_CONFIRMATION_1"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        if (!SimulatorCommunicator.Instance.StopAssociationSimulationFromWindLDR())
                        {
                            StopAssociationSimulation();
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // A false from CloseProject means a save prompt or dialog was cancelled or the script
            // editor stayed open, so the form stays open. On success the IComEditor invoker always
            // deletes temporary folders, and every other invoker deletes them unless the close
            // came from Application.Exit.
            if (CloseProject(e.CloseReason))
            {
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.IComEditor)
                {
                    MainController.Instance.DeleteTemporaryFolders();
                }
                else if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    MainController.Instance.DeleteTemporaryFolders();
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// To avoid maximising WindLDR when maximising Vtagedit/ WindLDR.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // In IsWNV4 mode, maximising or restoring the window restores the screen diagram's
            // scroll position when its dock panel is visible; minimising does nothing.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    if (panelDockContainerScreenDiagram.Visible)
                        wnvScreenDiagram1.RestoreScrollPosition();
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    if (panelDockContainerScreenDiagram.Visible)
                        wnvScreenDiagram1.RestoreScrollPosition();
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                // Outside IsWNV4 mode, maximising selects the first ribbon tab other than the
                // current one and then selects the original tab again. The loop stops after that
                // one switch, and the type-name comparison skips items whose type is not exactly
                // RibbonTabItem.
                RibbonTabItem selectedTabItem = MainRibbon.SelectedRibbonTabItem;
                foreach (BaseItem tabItem in MainRibbon.Items)
                {
                    if (tabItem.GetType().ToString() == typeof(RibbonTabItem).ToString() && tabItem.Name != selectedTabItem.Name)
                    {
                        ((RibbonTabItem)tabItem).Select();
                        MainRibbon.SelectedRibbonTabItem = selectedTabItem;
                        break;
                    }
                }
            }
        }
        #endregion

        #region File Menu Events
        private void btnNew_Click(object sender, EventArgs e)
        {
            // For a new project in IsWNV4 mode, the monitor check comes first. Then the WindLDR
            // project is closed and recreated, and then the NV project is closed and reloaded. A
            // false from either close stops the handler, and the steps done before it stay done.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                try
                {
                    string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CREATE_PROJECT_WHEN_MONITORING_CONFIRMATION_50");

                    // The save path is cleared only after the monitor check, so it is kept if the
                    // user cancels here.
                    // Handle Monitor Case
                    if (IsMonitorContinued(confirmMessage))
                        return;
                    WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;

                    if (!mainForm.CloseProject(CloseReason.UserClosing, true, false))
                        return;

                    WindOINV3.WNVManager.Default.IsFileReadOnly = false;

                    // CreateNewProgramForWindLDR rereads the PLC type from WindLDR.ini and starts
                    // a fresh program before the NV side is touched.
                    CreateNewProgramForWindLDR();

                    mainForm.tabStrip1.Visible = false;

                    // A refusal here stops the handler after the new WindLDR program was already
                    // created, but before the NV project is reloaded.
                    if (!WindOINV3.WNVManager.Default.CloseProject(CloseReason.UserClosing, false))
                    {
                        return;
                    }

                    // After loading, a fresh IPAddressCDC replaces the previous one and the
                    // project is flagged as new and writable. The monitor manager is also told to
                    // rebuild its screen list.
                    LoadWNVProject(false, true);
                    WindOINV3.WNVManager.Default.IPAddressCDC = new WindOINV3.CDC.IPAddressCDC();
                    WindOINV3.WNVManager.Default.IsFileNewForNV = true;
                    WindOINV3.WNVManager.Default.IsFileReadOnly = false;

                    WindOINV4.MonitorManager.WNVMonitorManager.Instance.IsUpdateScreenList = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged; any steps done before the exception stay done.
                    TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }
                return;
            }

            // Outside IsWNV4 mode, a refused close leaves the current project open and changes
            // nothing else.
            if (!mainForm.CloseProject(CloseReason.UserClosing))
            {
                return;
            }

            // GetPLCTypeFromINIFile also reloads windLDRIniFile, so the Default PLC write below
            // goes to the freshly loaded INI.
            GlobalFunctions.PLCType = GetPLCTypeFromINIFile();

            try
            {
                // The application INI records, per PLC, whether it is supported, with one section
                // for the Vtagedit invoker and another for WindLDR. A missing entry counts as
                // supported. An unsupported PLC is replaced through SetPLCTypeFromApplicationInfo
                // before being saved as the new default.
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.Vtagedit)
                {
                    if (!GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV3", GlobalFunctions.CurrentPLC, true))
                    {
                        SetPLCTypeFromApplicationInfo("SupportedPLCTypeForWNV3");
                    }
                }
                else
                {
                    if (!GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", GlobalFunctions.CurrentPLC, true))
                    {
                        SetPLCTypeFromApplicationInfo("SupportedPLCTypeForWLR");
                    }
                }
                // Update New PLC to WindLDR.ini
                windLDRIniFile.WriteValue("Preferences", "Default PLC", GlobalFunctions.CurrentPLC);
            }
            catch
            {
                // Any failure in the block above is reported as a missing or corrupt application
                // info file, and the application exits without creating a program.
                string messageBoxTitle = "WindLDR";
                System.Windows.Forms.MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support."), GlobalFunctions.CurrentWindLDRAppliInfoFileName), messageBoxTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            // Non-FT1A PLCs always start a new project as ladder, with both the current and the
            // old program type set. FT1A PLCs keep their current program type.
            if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.OldProgramType = FT1AProgramType.LadderDiagram;
            }
            MainController.Instance.ReInitalizeInstanceValue();
            MainController.Instance.OnNewProgram(true, null, string.Empty, new bool[] { true });
            TagCommentEditorWindow.RefreshOperandCombo();
            // The program size bar is reset to its initial state for the empty program.
            SetBarProgramSize(0, PROGRAM_SIZE_STATUS.Initial);
        }

        /// <summary>
        /// Reads the program type, reloads windLDRIniFile from the INI collection and publishes it
        /// as GlobalFunctions.WindLDRIni. It then converts the Default PLC entry, or OpenNet when
        /// the key is missing, through the old-name conversion into an EnumPLCTypes value. Callers
        /// also depend on the field being replaced as a side effect.
        /// </summary>
        public EnumPLCTypes GetPLCTypeFromINIFile()
        {
            ReadProgramTypeFromWindLDRIni();
            iniCollection = INICollection.Instance;
            windLDRIniFile = iniCollection.GetINIFile(LadderSerialiser.GetINIFilePath(false));
            GlobalFunctions.WindLDRIni = windLDRIniFile;
            //Load the PLC and set the PLC prev and curr value as same.
            return GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(windLDRIniFile.ReadValue("Preferences", "Default PLC", "OpenNet")));
        }

        private void btnOpenDownloader_Click(object sender, EventArgs e)
        {
            // The size bar is reset only when OpenFile reports that a file was opened.
            if (MainController.Instance.OpenFile("Downloader Project (*.zld)|*.zld"))
            {
                SetBarProgramSize(0, PROGRAM_SIZE_STATUS.Initial);
            }
        }



        private void btnSaveAsDownloader_Click(object sender, EventArgs e)
        {
            MainController.Instance.SaveFileAs("Downloader Project (*.zld)|*.zld");
        }


        /// <summary>
        /// Ladder documents show rung, line and column positions. FBD documents hide those and show
        /// the snap-to-grid, grid settings and page-boundary items instead. Zoom, program size and
        /// mode appear for either type, and with no document open all of them are hidden. The
        /// progress bar follows the program size label, and the status bar layout is recalculated
        /// once after all changes.
        /// </summary>
        public void SetStatusBarContextMenu(bool isDocumentOpen)
        {
            if (isDocumentOpen)
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    ConfigureStatusBar("lblStbrRungPosition", false);
                    ConfigureStatusBar("lblStbrLinePosition", false);
                    ConfigureStatusBar("lblStbrColumnPosition", false);

                    ConfigureStatusBar("btnMenuSnapToGrid", true);
                    ConfigureStatusBar("btnMenuGridSettings", true);
                    ConfigureStatusBar("btnMenuSetPageBoundryDisplay", true);
                }
                else
                {
                    ConfigureStatusBar("lblStbrRungPosition", true);
                    ConfigureStatusBar("lblStbrLinePosition", true);
                    ConfigureStatusBar("lblStbrColumnPosition", true);

                    ConfigureStatusBar("btnMenuSnapToGrid", false);
                    ConfigureStatusBar("btnMenuGridSettings", false);
                    ConfigureStatusBar("btnMenuSetPageBoundryDisplay", false);
                }
                ConfigureStatusBar("btnStbrZoomSlider", true);
                ConfigureStatusBar("btnStbrStatusbarZoom", true);
                ConfigureStatusBar("lblStbrProgramSize", true);
                ConfigureStatusBar("lblStbrMode", true);
                progressBarSize.Visible = lblStbrProgramSize.Visible;
            }
            else
            {
                ConfigureStatusBar("lblStbrRungPosition", false);
                ConfigureStatusBar("lblStbrLinePosition", false);
                ConfigureStatusBar("lblStbrColumnPosition", false);
                // The mode label is hidden when no document is open.
                ConfigureStatusBar("lblStbrMode", false);

                ConfigureStatusBar("btnMenuSnapToGrid", false);
                ConfigureStatusBar("btnMenuGridSettings", false);

                ConfigureStatusBar("btnStbrZoomSlider", false);
                ConfigureStatusBar("btnStbrStatusbarZoom", false);

                ConfigureStatusBar("btnMenuSetPageBoundryDisplay", false);
                ConfigureStatusBar("lblStbrProgramSize", false);
                progressBarSize.Visible = lblStbrProgramSize.Visible;
            }
            MainStatusBar.RecalcLayout();
        }

        public void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown while PrintPreview runs and is set back to the default
            // after it returns.
            this.Cursor = Cursors.WaitCursor;
            MainController.Instance.PrintPreview();
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Returns false only when the user cancels a save prompt or save dialog, or when the
        /// script editor stays open. Every other path, including caught exceptions, ends by
        /// clearing EDS data and returning true. With no main program or circuit, all closing steps
        /// are skipped.
        /// </summary>
        public bool CloseProject(CloseReason projectCloseReson)
        {
            IProgramEditor project = null;
            if (mainForm.ActiveProgramEditor == FT1AProgramType.FunctionBlockDiagram)
            {
                project = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                project = mainForm.ScreenManager.GetMainProgram();
            }

            if (project != null)
            {

                XMLResourceManager resManager = XMLResourceManager.Default;
                try
                {
                    // This is the folder of the project file with a trailing backslash; for
                    // example, C:\w\Prog.ldr gives C:\w\. It is used to build the .XRF paths for
                    // the Ftagedit invoker.
                    string projectProgramPath = Path.GetDirectoryName(project.FileName) + @"\";
                    // An open sub-editor is closed first through a file menu command chosen by
                    // EditorMode. For the script editor, if the mode is still SCEditor after the
                    // command, the editor did not close, so focus returns here and the project
                    // stays open.
                    if (EditorMode != EnumEditorMode.Nothing)
                    {
                        switch (EditorMode)
                        {
                            case EnumEditorMode.FBEditor:
                                MainController.Instance.ExcuteFileMenuCommand(5000);
                                break;
                            case EnumEditorMode.FTagEditor:
                                MainController.Instance.ExcuteFileMenuCommand(5011);
                                break;
                            case EnumEditorMode.SCEditor:
                                {
                                    MainController.Instance.ExcuteFileMenuCommand(5012);
                                    if (EditorMode == EnumEditorMode.SCEditor)
                                    {
                                        Focus();
                                        return false;
                                    }
                                }
                                break;
                        }
                    }
                    // Modeless dialogs are closed before the save prompt, whatever the user
                    // answers later.
                    dialogManager.CloseModelessDialogs(this, ModelessDialogs.None);
                    // The save prompt is considered only for a modified project, and only on a PLC
                    // that supports closing from the application menu or under the Vtagedit
                    // invoker. Otherwise the Ftagedit branch further down may still export CRW
                    // data.
                    if (MainController.Instance.IsProjectModified() && (PLCTypeDependentFunctionality.Instance.SupportsAppMenuClose() || GlobalFunctions.ApplicationInvoker == TALVINIAApplications.Vtagedit))
                    {
                        // display a user prompt to save if project has been modified
                        string message = resManager.GetMLString("IDS_MESSAGE_106", "Do you want to save the changes you made to {0}?");
                        string caption = resManager.GetMLString("IDS_Warning", "Warning");
                        FileHistoryDlgResult = DialogResult.None;
                        string fileName = Path.GetFileName(project.FileName);

                        if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.Vtagedit)
                        {
                            ShowMainForm(FormWindowState.Maximized, false, true);
                        }

                        // The Vtagedit invoker gets no message box: dlgResult stays Yes, so a
                        // modified project is always saved, after the main form is shown
                        // maximised.
                        DialogResult dlgResult = DialogResult.Yes;
                        if (Invoker != TALVINIAApplications.Vtagedit)
                        {
                            // The {0} placeholder in the prompt is filled with the file name
                            // alone, for example Prog.ldr, not the full path.
                            message = string.Format(message, fileName);
                            dlgResult = MessageBox.Show(message, caption,
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                        // If Yes save the project
                        if (dlgResult == DialogResult.Yes)
                        {
                            // When a Vtagedit close comes with a close or exit message, the
                            // program is compiled for NV2 and the result is reported. The project
                            // is then written to the NV2 temporary folder under the name
                            // NV2IComCommunicator reports. Any other case goes through the normal
                            // SaveFile flow.
                            if (Invoker == TALVINIAApplications.Vtagedit && IsCloseOrExitProjectMessage())
                            {
                                bool isCompileSuccessfull = MainController.Instance.ConvertProgramToCodeFileForNV2(true);

                               // Update NV with latest WLR project file.
                               MainController.Instance.SendCompileMessageStatusToNV2(isCompileSuccessfull,MainController.Instance.IsProjectModified());
                                bool isUpdateWLRDocument = true;
                                LDRDocument loadedDocument = mainForm.GetActiveDocument() as LadderEditorPage;
                                // If no ladder editor page is active, the main circuit or main
                                // program is added as a document so that it has a DiagramID and
                                // paths to save with.
                                if (loadedDocument == null)
                                {
                                    if (GlobalFunctions.IsFBDProgram())
                                    {
                                        var mainCircuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                                        loadedDocument = MainController.Instance.AddMainCircuit(mainCircuit);
                                    }
                                    else
                                    {
                                        loadedDocument = MainController.Instance.AddMainProgram((ILadder)project);
                                    }
                                }
                                int diagramId = loadedDocument.DiagramID;
                                mainForm.TagManager.GetSymbolTable(diagramId);
                                string projectNV2FilePath = mainForm.NV2IComCommunicator.ProjectFileName;
                                projectNV2FilePath = NV2IComCommunicator.TemporaryFolderPath + @"\" + projectNV2FilePath;
                                loadedDocument.FilePath = projectNV2FilePath;
                                MainController.Instance.SaveProjectToFile(isUpdateWLRDocument, loadedDocument.FileName, loadedDocument.TemporaryFolderPath, projectNV2FilePath, DialogResult.OK);
                            }
                            else
                            {
                                dlgResult = MainController.Instance.SaveFile();
                                // A cancelled save dialog aborts the close and is recorded in
                                // FileHistoryDlgResult, which was reset to None before the prompt.
                                if (dlgResult == DialogResult.Cancel)
                                {
                                    Focus();
                                    FileHistoryDlgResult = DialogResult.Cancel;
                                    return false;
                                }
                            }
                        }
                        // If No, don't save the project
                        else
                        {
                            if (dlgResult == DialogResult.Cancel)
                            {
                                Focus();
                                FileHistoryDlgResult = dlgResult;
                                return false;
                            }
                            if (dlgResult == DialogResult.No)
                            {
                                // For the Ftagedit invoker, discarding changes still writes CRW
                                // data. Unless a temp-prefixed .XRF exists, the exported data is
                                // serialised to the .XRF beside SavedFilePath and copied over the
                                // project folder's .XRF. With C:\w\Prog.ldr, the checked file is
                                // C:\w\tempProg.XRF and the copy target is C:\w\Prog.XRF.
                                if (Invoker == TALVINIAApplications.Ftagedit)
                                {
                                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(project.FileName);
                                    string newFileName = Path.ChangeExtension(projectProgramPath + @"temp" + fileNameWithoutExtension, ".XRF");
                                    string oldFileName = Path.ChangeExtension(projectProgramPath + fileNameWithoutExtension, ".XRF");
                                    string saveFileName = Path.ChangeExtension(project.SavedFilePath, ".XRF");

                                    if (!File.Exists(newFileName))
                                    {
                                        MainController.Instance.ExportCRWData();
                                        TagFileSerializer tagFileSerializer = new TagFileSerializer();
                                        tagFileSerializer.SerializeCRWLst(saveFileName, MainController.Instance.ExportCRWData());

                                        if (File.Exists(newFileName))
                                        {
                                            File.Delete(newFileName);
                                        }

                                        if (File.Exists(oldFileName))
                                        {
                                            File.Delete(oldFileName);
                                        }
                                        File.Copy(saveFileName, oldFileName, true);
                                    }
                                }
                            }
                        }
                    }
                    else if (Invoker == TALVINIAApplications.Ftagedit)
                    {
                        // An unmodified project under the Ftagedit invoker gets the same .XRF
                        // export and copy as a No answer above, with the same temp-prefixed file
                        // check.
                        string projectFileName = Path.GetFileNameWithoutExtension(project.FileName);
                        string referenceFileName = Path.ChangeExtension(projectProgramPath + @"temp" + projectFileName, ".XRF");
                        string projectCRWFilePath = Path.ChangeExtension(projectProgramPath + projectFileName, ".XRF");
                        string savedCRWFilePath = Path.ChangeExtension(project.SavedFilePath, ".XRF");

                        if (!File.Exists(referenceFileName))
                        {
                            MainController.Instance.ExportCRWData();
                            TagFileSerializer tagFileSerializer = new TagFileSerializer();
                            tagFileSerializer.SerializeCRWLst(savedCRWFilePath, MainController.Instance.ExportCRWData());
                            if (File.Exists(referenceFileName))
                            {
                                File.Delete(referenceFileName);
                            }
                            if (File.Exists(projectCRWFilePath))
                            {
                                File.Delete(projectCRWFilePath);
                            }
                            File.Copy(savedCRWFilePath, projectCRWFilePath, true);
                        }
                    }

                    try
                    {
                        // formClosingReason holds the caller's reason while all documents and the
                        // current project are closed, then returns to None for later closes.
                        formClosingReason = projectCloseReson;
                        CloseAllDocuments();
                        MainController.Instance.CloseCurrentProject(-1, CloseReason.None);
                        MainController.Instance.ExitWebPageEditor();
                        formClosingReason = CloseReason.None;

                        // The whole folder holding the project file is deleted recursively once
                        // the documents are closed; an empty folder name or a missing folder is
                        // skipped.
                        string keyProjectFolderPath = Path.GetDirectoryName(project.FileName);

                        if (!string.IsNullOrEmpty(keyProjectFolderPath) && Directory.Exists(keyProjectFolderPath))
                        {
                            Directory.Delete(keyProjectFolderPath, true);
                        }

                        // Delete Custom Monitor Menus.
                        mainForm.ClearCustomMonitorMenuitems();

                        MainController.Instance.DeleteBackupProject();

                        // Reset Properties DataGridView
                        mainForm.PropertyWindow.SetPropertyGridDisplay(null, string.Empty);
                    }
                    catch (IOException ex)
                    {
                        // IO errors from closing or deleting are only written to the console. The
                        // remaining steps of this inner try are skipped, and the method carries
                        // on.
                        Console.WriteLine("File handling exception :" + ex.Message);
                    }
                    // The Vtagedit invoker writes its application parameters to the INI after
                    // every close. The modem connection and the compiler's device string map are
                    // reset for every caller.
                    if (Invoker == TALVINIAApplications.Vtagedit)
                    {
                        WriteApplicationParametersToINIFile();
                    }
                    MainController.Instance.CloseModemConnection();
                    CCompiler.IsDelValidateDeviceStringMap = null;
                }
                catch (Exception ex)
                {
                    // Any other failure is shown to the user, but the method still clears EDS data
                    // and returns true.
                    MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            EDSDataManager.Instance.ClearEDSData();
            return true;
        }
        #endregion
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.FileButtons.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using DevComponents.DotNetBar;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using WindLDR;
    using WindLDR.CommonExceptions;
    using WindLDR.ConfigurationManagement;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Configuration;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;
    using WindLDR.ScriptManager;
    using WindLDR.Serialization;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.Controls;
    using WindOINV3.DialogEventHandlers;
    using WindOINV3.Drawing;
    using WindOINV3.PictureManager;
    using WindOINV3.Serialization;
    using Timer = System.Windows.Forms.Timer;
    using System.Collections.Generic;

    partial class MainForm
    {
		/// <summary>
		/// Every message first forces the visual style state on. The two backup file name messages
		/// and 0x53 are then handled here, and all other messages go to the base form.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// When DevComponents.DotNetBar.Office2007RibbonForm create, its VisualStyleState setting to None.
			// This will cause that wESButton size will be abnormal when Win8 DPI setting change.
			// Because VisualStyleState is no longer be None after "this.wESButton3.SuperTip" code execute.
			// So I add following code to make VisualStyleState as some value when DPIChanged.
			if (Application.VisualStyleState != System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled)
			{
				Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
			}
			string destinationAddress;
			switch (m.Msg)
			{
				// A reply from another window. LParam points at a CopyDataStruct whose address
				// holds a Unicode file name relative to the temp folder; the full path is built
				// and removed from allBackedupProjects.
				case WM_RECEIVE_BACKUPFILENAME:
					CopyDataStruct param = (CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(CopyDataStruct));
					destinationAddress = Marshal.PtrToStringUni(param.destinationAddress);
					destinationAddress = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + destinationAddress;
					allBackedupProjects.Remove(destinationAddress);
					break;
				// 0x53 is the Win32 WM_HELP message. Outside IsWNV4 mode it is passed to the base
				// form. In IsWNV4 mode help opens when a form of this application is active or the
				// WLR action is not EditNewWLR; otherwise the message is swallowed.
				case 0x53:	// F1
					if (!WNVManager.Default.IsWNV4)
					{
						base.WndProc(ref m);
						break;
					}
					if (Form.ActiveForm != null || WNVManager.Default.WLRAction != WindLDRConstants.WLRAction.EditNewWLR)
					{
						WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked(this, null);
					}
					break;

				default:
					// A request: LParam is the requesting window's handle, and the current backup
					// file name is sent back to it as WM_RECEIVE_BACKUPFILENAME. When there is no
					// backup name, nothing is sent.
					if (m.Msg == WM_SEND_BACKUPFILENAME)
					{
						destinationAddress = MainController.Instance.BackupFileName;
						if (destinationAddress != string.Empty)
						{
							CopyDataStruct copyData = new CopyDataStruct();
							// The buffer holds the UTF-16 name plus a terminator; for example,
							// "AB" gives (2 + 1) * 2 = 6 bytes. LocalAlloc flag 0x0040 zero-fills
							// the buffer, so copying only the 2 characters leaves the last two
							// bytes as the terminating null.
							copyData.size = (destinationAddress.Length + 1) * 2;
							copyData.destinationAddress = LocalAlloc(0x0040, copyData.size);
							Marshal.Copy(destinationAddress.ToCharArray(), 0, copyData.destinationAddress, destinationAddress.Length);
							copyData.dwData = (IntPtr)1;
							// SendMessage is synchronous, so the receiving window has handled the
							// message before copyData is disposed.
							SendMessage(m.LParam, WM_RECEIVE_BACKUPFILENAME, IntPtr.Zero, ref copyData);
							copyData.Dispose();
						}
					}
					else
					{
						base.WndProc(ref m);
					}
					break;
			}
		}

		/// <summary>
		/// Parameters are written and the configuration assembly is released only when the close
		/// did not come from Application.Exit. The finally block runs on every path, including the
		/// early returns outside IsWNV4 mode, so UnHookForMouseWheel is always called.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				WriteApplicationParametersToINIFile();
				ConfigurationDataManager.Instance.ReleaseConfigurationDataAssembly();
			}
			try
			{
				#region WindO-NV : Added for WindOINV3.0
				// The TCE manager is closed on every close, before the mode check.
				TCE.TCEManager.Instance.Close();
				#endregion WindO-NV : Added for WindOINV3.0

				if (!WNVManager.Default.IsWNV4)
				{
					return;
				}

				// In IsWNV4 mode the message pipe server is closed and leftover simulator
				// processes are killed. When the current OI type needs WindLDR and it exists, its
				// terminate pipe server is closed and the WindLDR process is ended.
				WindOINV3.DeviceCommunication.WCFPipeServerManager.Default.CloseWCFPipeServer(WindOINV3.DeviceCommunication.WCFPipeServerManager.ServerType.MessageService);
				WindOINV4.SimulatorUtility.SimulatorGarbageProcessManager.KillAllGarbageSimulatorProcess();

				if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
				{
					if (WindOINV3.WNVManager.Default.IsWindLDRExists())
					{
						WindOINV3.DeviceCommunication.WCFPipeServerManager.Default.CloseWCFPipeServer(WindOINV3.DeviceCommunication.WCFPipeServerManager.ServerType.TerminateWindLDRService);
						WindOINV3.WNVManager.Default.TerminateWindLDRProcess(true);
					}
				}

			}
			catch (Exception ex)
			{
				// Outside IsWNV4 mode a failure is only printed to the console; in IsWNV4 mode it
				// goes to the error log.
				if (!WNVManager.Default.IsWNV4)
				{
					Console.WriteLine("Error in TCE close: " + ex.Message);
					return;
				}
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
			finally
			{
				if (WNVManager.Default.IsWNV4)
				{
					ClearClipboardTempFile();
				}
				UnHookForMouseWheel();
			}

		}

		/// <summary>
		/// Deletes both copy-paste temp files only when no process of that name is running, or the
		/// single one found is this process. For example, two running instances leave both files in
		/// place.
		/// </summary>
		private void ClearClipboardTempFile()
		{
			Process[] processes = Process.GetProcessesByName("WINDOI-NV4");
			if (processes.Length == 0 ||
				(processes.Length == 1 && Process.GetCurrentProcess().Id == processes[0].Id))
			{
				if (File.Exists(Helper.GetCopyPasteFullPathWithoutCDC()))
				{
					File.Delete(Helper.GetCopyPasteFullPathWithoutCDC());
				}

				if (File.Exists(Helper.GetCopyPasteFullPathWithCDC()))
				{
					File.Delete(Helper.GetCopyPasteFullPathWithCDC());
				}
			}
		}

		/// <summary>
		/// Create New Program for WindLDR
		/// </summary>
		public void CreateNewProgramForWindLDR()
		{
			// This path neither checks the PLC against the application INI nor resets
			// OldProgramType or the program size bar, unlike the WindLDR-only path of
			// btnNew_Click.
			GlobalFunctions.PLCType = GetPLCTypeFromINIFile();

			// Only FT1A PLCs keep their program type. Every other type is reset to ladder (LadderDiagram, the
			// name the other pieces read; SST is a member the enum gained later that no code reads).
			if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
			{
				GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
			}

			MainController.Instance.ReInitalizeInstanceValue();
			MainController.Instance.OnNewProgram(true, null, string.Empty, new bool[] { true });
			this.TagCommentEditorWindow.RefreshOperandCombo();
		}

		private void btnOpenWLR_Click(object sender, EventArgs e)
		{
			// Outside IsWNV4 mode, WindLDR project, ladder and code files can be opened, and the
			// size bar is reset on success. The IsWNV4 path below builds its own filter.
			if (!WNVManager.Default.IsWNV4)
			{
				string fileFilter = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD";
				if (MainController.Instance.OpenFile(fileFilter))
				{
					SetBarProgramSize(0, PROGRAM_SIZE_STATUS.Initial);
				}
				return;
			}

			string filter = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD";
			string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");

			#region WindO-NV : NV3, NV4 : Added for WindOINV3.0

			if (WNVManager.Default.IsWNV4)
			{
				// In compare mode only .nft project files are offered; otherwise .pn4, .n2g/.n3g
				// and .nft projects are listed.
				if (WindLDR.Globals.Functions.GlobalFunctions.IsCompareProject)
				{
					filter = "WindO/I-NV3 Project (*.nft) | *.nft";
				}
				else
				{
					filter = "WindO/I-NV4 Project (*.pn4)|WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g|WindO/I-NV3 Project (*.nft) | *.nft";
				}
			}

			#endregion WindO-NV : NV3, NV4 : Added for WindOINV3.0

			// When IsMonitorContinued returns true, the open is abandoned.
			if (!IsMonitorContinued(confirmMessage))
			{
				if (MainController.Instance.OpenFile(filter))
				{
					#region WindO-NV : Added for WindOINV3.0

					// Reset file opened and Handle Enable/Disable of Home Tab Controls
					// WindO/I-NV2 file opened. Hence file reset is needed.
					if (!WNVManager.Default.IsWNV4 || !WNVManager.Default.IsNewProject)
					{
						// This block runs only when the opened file did not leave IsNewProject
						// set. It hides the tab strip, resets the modify flags, updates the home
						// tab controls, and enables Close, Save and Save As.
						if (WNVManager.Default.IsWNV4)
						{
							this.tabStrip1.Visible = false;
							WNVManager.Default.ResetModifyFlags(false);
						}

						EnableDisableHomeTabControlOnProjectClose();

						if (WNVManager.Default.IsWNV4)
						{
							this.btnClose.Enabled = true;
							this.btnSave.Enabled = true;
							this.btnSaveAs.Enabled = true;
						}
					}

					#endregion WindO-NV : Added for WindOINV3.0
				}
			}
		}

		private void btnSaveAsWLR_Click(object sender, EventArgs e)
		{
			if (!WNVManager.Default.IsWNV4)
			{
				MainController.Instance.SaveFileAs("WindLDR Project File (*.pjw)|*.pjw");
				return;
			}

			#region WindO-NV : Added for WindOINV3.0

			if (WNVManager.Default.IsWNV4)
			{
				// The title and file history are updated only when a save path is set after
				// SaveWNVProjectAs returns.
				SaveWNVProjectAs(null);
				if (!string.IsNullOrEmpty(WNVManager.Default.CurrentProjectSavePath))
				{
					MainController.Instance.SetApplicationTitleText(WNVManager.Default.CurrentProjectSavePath);
					AddToFileHistory(WNVManager.Default.CurrentProjectSavePath);
				}
			}

			#endregion WindO-NV : Added for WindOINV3.0
		}

		public void btnPrintSettings_Click(object sender, EventArgs e)
		{
			if (!WNVManager.Default.IsWNV4)
			{
				MainController.Instance.PrintSettings();
				return;
			}

			try
			{
				// In IsWNV4 mode, constructing PrintSettingsDlgHandler is the whole action, and
				// any exception from it is logged.
				PrintSettingsDlgHandler printSettingsHandler = new PrintSettingsDlgHandler();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}

		private void btnPrintDocument_Click(object sender, EventArgs e)
		{
			if (!WNVManager.Default.IsWNV4)
			{
				this.Cursor = Cursors.WaitCursor;
				MainController.Instance.PrintDocument();
				this.Cursor = Cursors.Default;
				return;
			}

			try
			{
				// IfPrintInProgress blocks a second print while one is running. The flag and the
				// cursor are reset both after printing and in the catch block, so a failed print
				// does not leave printing locked.
				if (!WNVManager.Default.IfPrintInProgress)
				{
					WNVManager.Default.IfPrintInProgress = true;
					this.Cursor = Cursors.WaitCursor;
					PrintManager printUtility = new PrintManager(WNVManager.Default.PrintSettingCDC);
					printUtility.printDocument(true, this, false, false);
					WNVManager.Default.IfPrintInProgress = false;
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
				WNVManager.Default.IfPrintInProgress = false;
				this.Cursor = Cursors.Default;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Outside IsWNV4 mode the project is closed, and the Ftagedit invoker then closes the
			// form whether or not CloseProject succeeded.
			if (!WNVManager.Default.IsWNV4)
			{
				CloseProject(CloseReason.UserClosing);

				if (Invoker == TALVINIAApplications.Ftagedit)
				{
					Close();
				}
				return;
			}

			try
			{
				string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CLOSE_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
				// Handle Monitor Case
				if (!IsMonitorContinued(confirmMessage))
				{
					#region WindO-NV : Added for WindOINV3.0

					// IsNewProject is cleared before the close attempt, so it stays cleared even
					// if the close is cancelled.
					if (WNVManager.Default.IsWNV4)
					{
						WNVManager.Default.IsNewProject = false;
					}
					#endregion WindO-NV : Added for WindOINV3.0

					if (CloseProject(CloseReason.UserClosing, true, false))
					{
						#region WindO-NV : Added for WindOINV3.0
						// Only a successful close clears the save path and records this process in
						// the open project list.
						if (WNVManager.Default.IsWNV4)
						{
							WNVManager.Default.CurrentProjectSavePath = string.Empty;
							WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
						}
						#endregion WindO-NV : Added for WindOINV3.0
					}

					// The WindLDR invoker closes the form after the attempt, whatever its result,
					// and FormClosing then runs its own checks.
					if (this.Invoker == TALVINIAApplications.WindLDR)
					{
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}
    }
}
