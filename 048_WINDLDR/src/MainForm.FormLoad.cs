/*
 * Runs the main window's startup in one long Load handler. It picks its behaviour from the
 * invoking application, reads the INI files and the configuration database, and settles the PLC
 * type, language, program type and communication settings. It then builds the ribbon, toolbar and
 * layout and opens a recovered, command-line or new project. Most results go into static Globals
 * members and singletons such as MainController.Instance, which later steps read, so the order of
 * the steps matters. On the NV4-driven paths a failure is reported through
 * NV4Communicator.CompleteInitializeWindLDR before returning. The second partial class holds the
 * small handlers and hooks that the Load handler wires up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindOINV4.WCFNetNamedPipeService;
using ConfigurationManagement = WindLDR.ConfigurationManagement;
using MessageHandler = WindLDR.MessageHandler;

namespace WINDLDR
{
    using Globals = WindLDR.Globals;
    using ScriptManager = WindLDR.ScriptManager;
    using Serialization = WindLDR.Serialization;
    public partial class MainForm : IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        /// <summary>
        /// Declared async void because it is an event handler. The only await is the simulator
        /// start at the very end, so everything before it runs synchronously on the UI thread.
        /// Several branches return early, and Application.Exit does not stop this method, so the
        /// return after each exit call is what ends the rest of the startup.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.LDRHGx)
            {
                this.Hide();
            }

            // Sets the flag that later suppresses the WNV4 recovery prompt. It also makes the end
            // of the load open FilePathFromCommandLine through btnOpenWLR_Click.
            if (CheckArgumentForPN4(commandLineArguments))
                isLaunchedFromCommandLineArguments = true;

            // Stays empty outside WNV4 mode, so the English-only ribbon sizing below can only take
            // effect in WNV4 mode.
            string preferredEnv = string.Empty;
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The two mapper initialisations are done only in WNV4 mode, at the top of the
                // load and ahead of everything that reads or loads data.
                WindOINV4.AutoMapperHelp.AutoMapperDelegate.Instance.InitializeAutoMapperManager();
                GartaVan.AutoMapperHelpCommon.AutoMapperManager.InitialMapping();
                // Reads the Language key of the LANGUAGE section of NV4.INI through the
                // configuration database, with the Japanese enum name as the fallback. The same
                // lookup is repeated further down to choose the UI language.
                preferredEnv = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile(
                    "NV4.INI", "LANGUAGE", "Language",
                    Globals.Enums.Languages.Japanese.ToString());
            }

            if (preferredEnv == "English")
            {
                // Only an English language setting lets the ribbon size itself to its content;
                // every other value keeps the designer's sizing.
                ribbonMain.AutoSize = true;
            }

            // Puts the three integer input controls into their ribbon container items, before the
            // ribbon strings and layout are set later in the load.
            this.NumberOfColumnsControlContainer.Control = this.IntInputNoOfColumns;
            this.LineWidthControlContainer.Control = this.IntInputLineWidth;
            this.CommentLinesControlContainer.Control = this.IntInputCommentLines;

            // The panel-editor helper then asks this form for the temporary folder, whose location
            // depends on WNV4 mode at the time of the call.
            WindOINV3.CDC.Helper.getTemporaryFolderPath += MainForm_getTemporaryFolderPath;
            // The panel editor's dialogs bind their help button to this hook when they are made.
            WindOINV3.CDC.Helper.HelpBtnClicked = WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked;

            // Zero width and height reset the static script editor size held in these fields
            // before the editor is next opened.
            ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformWidth = 0;
            ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformHeight = 0;

            // Everything that follows reads files, other processes and singletons, and runs only
            // outside the designer.
            if (!DesignMode)
            {
                var windLDRCCSConfiguration = ConfigurationManagement.ConfigurationManager.Instance;
                // Both managers get the executable's folder as their base path. The factory reset,
                // the TCE path and the application-info path below are all built from it.
                ConfigurationManagement.ConfigurationManager.ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
                MessageHandler.MessageHandler.ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);

                this.iniCollection = Globals.INIFileHandler.INICollection.Instance;
                // GetINIFilePath picks the INI location by WNV4 mode. The object returned here is
                // shared with GlobalFunctions.WindLDRIni once it is published below.
                this.windLDRIniFile = this.iniCollection.GetINIFile(Serialization.LadderSerialiser.GetINIFilePath(WindOINV3.WNVManager.Default.IsWNV4));

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Read before the four preference comparisons and applied only after them, so
                    // the value handed to ChangeNV4PREFERENCESAfterCompare is the one that stood
                    // before they ran.
                    bool autoStickMarkerTempData = CheckNV4PREFERENCESBeforeCompareForSetDeviceFlagValue();

                    ComapareNV4PreferfenceFile();
                    ComapareSimulatorPreferfenceFile();
                    CompareBACNetPreferfenceFile();
                    ComapareNV4PublicPreferfenceFile();

                    ChangeNV4PREFERENCESAfterCompare(autoStickMarkerTempData);
                    CopySampleLibFolder();
                    CopyEDSFolder();

                    WindOINV3.WNVManager.Default.IsNewProject = true;
                }
                else
                {
                    // The ladder's Options write and refresh the preference profile the settings database
                    // names in the panel editor's folder: it stands there from the shipped default.
                    WindOINV3.ConfigurationManager.IProfile preferences = WindOINV3.ConfigurationManager.Configuration.Default.Profiles["NV4PREFERENCES.INI"];
                    Serialization.LadderSerialiser.GetNV4PublicPreferenceINIFilePath(preferences.Name);
                    preferences.Refresh();
                }

                // Published after the mode branch, so GlobalFunctions.WindLDRIni and
                // this.windLDRIniFile refer to the same object. The factory reset below replaces
                // both together.
                Globals.Functions.GlobalFunctions.WindLDRIni = this.windLDRIniFile;

                Globals.Objects.GlobalObjects.MainFormName = this.Name;

                // Runs after the INI is published and before the program type and the PLC are
                // read.
                this.SetModeOfApplicatin();

                // True only when the key holds exactly 1. A missing key reads as 0, and any other
                // number also leaves the mode off.
                Globals.Objects.GlobalObjects.TwoPhaseHSCx6Mode = (this.windLDRIniFile.ReadValue("SpecialPurposeItem", "6xTwoPhaseHighSpeedCounter", 0) == 1);
                // =================================================================
                // === Factory Reset
                // === Two files are restored, WINDLDR.ini and Layout.xml (if those files exist)
                // =================================================================
                try
                {
                    string iniFileOriginal = string.Empty;
                    string layoutFileOriginal = string.Empty;
                    string layoutFileTemp = string.Empty;
                    string iniFileTemp = string.Empty;
                    string datasourceFileTemp = string.Empty;

                    // The flag is compared as the string "1"; "0", a missing key or any other text
                    // skips the reset entirely.
                    if (this.windLDRIniFile.ReadValue("Display", "FactoryReset", "0") == "1")
                    {
                        iniFileOriginal = ConfigurationManagement.ConfigurationManager.ApplicationPath + "\\" + "WINDLDR.ini";
                        layoutFileOriginal = Serialization.LadderSerialiser.LayoutFilePath;
                        // Path.GetFileName strips the folder again, so this resolves to Layout.xml
                        // directly in the application folder. That copy is the source, while
                        // layoutFileOriginal is the path LadderSerialiser uses for the live
                        // layout.
                        layoutFileTemp = ConfigurationManagement.ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + Path.GetFileName(ConfigurationManagement.ConfigurationManager.ApplicationPath + "\\" + "Layout.xml");
                        // The target INI lies in LadderSerialiser.TempFolderPath; the application
                        // folder's WINDLDR.ini is only the source of the copy.
                        iniFileTemp = Serialization.LadderSerialiser.TempFolderPath + "\\" + "WINDLDR.ini";

                        // Both source files must be in the application folder. Otherwise nothing
                        // is deleted or copied, and ReInstallApplicationError is called instead.
                        if (File.Exists(iniFileOriginal) && File.Exists(layoutFileTemp))
                        {
                            // Deleting first lets File.Copy succeed, since it throws when the
                            // target already exists. File.Delete on a path that does not exist
                            // does not throw.
                            File.Delete(iniFileTemp);
                            File.Delete(layoutFileOriginal);
                            File.Copy(iniFileOriginal, iniFileTemp);
                            File.Copy(layoutFileTemp, layoutFileOriginal);
                            // Drops the old temp INI entry from the collection and then fetches
                            // the INI again. The field and the global are both updated, so they
                            // refer to the object obtained after the copy.
                            this.iniCollection.RemoveINIFile(iniFileTemp);
                            this.windLDRIniFile = this.iniCollection.GetINIFile(Serialization.LadderSerialiser.GetINIFilePath(false));
                            Globals.Functions.GlobalFunctions.WindLDRIni = this.windLDRIniFile;
                        }
                        else
                        {
                            Globals.Functions.GlobalFunctions.ReInstallApplicationError();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the reset is only written to the console. Startup continues
                    // with whichever INI object was current at that point.
                    Console.WriteLine("Error in Factory Reset: " + ex.Message);
                }
                // =================================================================


                this.ReadProgramTypeFromWindLDRIni();


                // Chooses the starting PLC name by invoker. FC4A and PN4Viewer fix it, the
                // NV4-driven invokers take it from NV4's arguments, and the rest read the INI's
                // Default PLC with OpenNet as the default.
                if (this.invoker == Globals.Enums.TALVINIAApplications.FC4A)
                {
                    this.selectedPLCType = "FT1A Touch";
                }
                else if (this.invoker == Globals.Enums.TALVINIAApplications.PN4Viewer)
                {
                    this.selectedPLCType = "FT1A Touch";
                }
                else if (this.invoker == Globals.Enums.TALVINIAApplications.LDRHGx || this.invoker == Globals.Enums.TALVINIAApplications.FC5A || this.invoker == Globals.Enums.TALVINIAApplications.FT1J)
                {
                    // Check whether the commandLine arguments are correct or not

                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
                    // InitCommunicator works from the command line NV4 passed. On failure only an
                    // ArgumentError is logged. In every failure case NV4 is still told that
                    // initialisation finished before the application exits.
                    if (!CommunicationManager.TCE.NV4Communicator.Instance.InitCommunicator(commandLineArguments, this))
                    {
                        if (CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize == Globals.Constants.NV4IFReturnValue.ArgumentError)
                        {
                            // Arguments are joined with CRLF, so the log shows the count followed
                            // by each entry on its own line.
                            string msg = String.Format("Error arguments from NV4 : count:{0}, command : {1}", commandLineArguments.Length, string.Join("\r\n", commandLineArguments));

                            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                                new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(msg, string.Empty, Globals.Enums.ErrorType.Exception));
                        }
                        CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                        Application.Exit();
                        return;
                    }

                    // The name from NV4 is also turned into its enum and kept as PLCTypeOfNV4,
                    // separate from PLCType, which is set later from the display name.
                    this.selectedPLCType = CommunicationManager.TCE.NV4Communicator.Instance.PLCName;
                    Globals.Functions.GlobalFunctions.PLCTypeOfNV4 = Globals.Functions.GlobalFunctions.GetEnumPLCTypeFromPLCName(this.selectedPLCType);
                }
                else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5AT)
                {
                    // If the FC5AT communicator cannot be set up, its result is marked
                    // PLCSpecError and the load stops without calling Application.Exit.
                    if (!CommunicationManager.TCE.WindLDRCommunicator.Instance.InitCommunicatorSub(mainForm))
                    {
                        CommunicationManager.TCE.WindLDRCommunicator.Instance.Result = CommunicationManager.TCE.WindLDRCommunicator.ResultCode.PLCSpecError;
                        return;
                    }

                    // The stored name passes through ConvertPLCNameToV818FromBeforeV817 before
                    // use, the same as in the final branch.
                    this.selectedPLCType = Globals.Functions.GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(this.windLDRIniFile.ReadValue("Preferences", "Default PLC", "OpenNet"));
                }
                else
                {
                    this.selectedPLCType = Globals.Functions.GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(this.windLDRIniFile.ReadValue("Preferences", "Default PLC", "OpenNet"));
                }

                // Every branch ends here, so from now on the name is whatever
                // GetActualPLCDisplayName maps it to. PLCType, the communication settings and the
                // toolbar are all derived from this value.
                this.selectedPLCType = Globals.Functions.GlobalFunctions.GetActualPLCDisplayName(this.selectedPLCType);
                // Precedence: WNV4 mode reads NV4.INI (default Japanese), NV4-driven invokers use
                // the language NV4 passed, and the general simulator takes command-line entry 2.
                // All others use SelectedLanguage from the INI, with English as the default.
                string languageName;
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    languageName = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile(
                        "NV4.INI", "LANGUAGE", "Language",
                        Globals.Enums.Languages.Japanese.ToString());
                }
                else if (this.invoker == Globals.Enums.TALVINIAApplications.LDRHGx || this.invoker == Globals.Enums.TALVINIAApplications.FC5A || this.invoker == Globals.Enums.TALVINIAApplications.FT1J)
                {
                    languageName = CommunicationManager.TCE.NV4Communicator.Instance.LanguageType.ToString();
                }
                else if (this.invoker == Globals.Enums.TALVINIAApplications.GeneralSimulator)
                {
                    // Index 2 is the entry after the simulator's window handle, which is read at
                    // the end of the load. A command line with fewer than three entries makes this
                    // throw IndexOutOfRangeException.
                    languageName = commandLineArguments[2];
                }
                else
                {
                    languageName = this.windLDRIniFile.ReadValue("WindLDROptions", "SelectedLanguage", Globals.Enums.Languages.English.ToString());
                }

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Add for BACnet.
                    WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitializeBACNetManager();

                    // Subscribing only while the delegate is null keeps IsPN4fileEncryptedOrNot
                    // from being attached twice if this code runs again.
                    if (Globals.Functions.GlobalFunctions.IsPN4EncryptedOrNot == null)
                        Globals.Functions.GlobalFunctions.IsPN4EncryptedOrNot += WindOINV3.WNVManager.Default.IsPN4fileEncryptedOrNot;
                }

                // Option data is initialised with the language chosen above. The application-info
                // file name further down is picked from the same languageName.
                this.InitWindLDROptionData(languageName);

                // Set the TCE base path.
                TCE.TCEManager.Instance.SetConfigPath(ConfigurationManagement.ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + ConfigurationManagement.ConfigurationManager.TCE_ConfigPath);

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Set the Language for TCE Integration.
                    TCE.TCEManager.Instance.SetLanguage(Globals.ResourceManagement.XMLResourceManager.GetLanguageCodeForTCE());

                    // A CurrentType of 1 appends the localised trial label to the title. Otherwise
                    // ApplicationTrial keeps whatever value it already held, and that value is
                    // appended as it is.
                    if (CurrentType == 1)
                    {
                        ApplicationTrial = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIAL_VERSION_50");
                    }

                    mainForm.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50") + ApplicationTrial;
                    // When IsUTF8Checked is true, an error box with only an OK button is shown.
                    // Once it returns OK, the application exits and the load stops.
                    if (IsUTF8Checked())
                    {
                        string Message = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_UTF8_CHECKED");
                        string Title = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                        MessageBoxButtons buttonsMessageBox = MessageBoxButtons.OK;
                        DialogResult myDialogResult;
                        myDialogResult = MessageBox.Show(Message, Title, buttonsMessageBox, MessageBoxIcon.Error);
                        if (DialogResult.OK == myDialogResult)
                        {
                            Application.Exit();
                            return;
                        }
                    }

                    try
                    {
                        // The flag is raised for the whole part-library step and lowered in
                        // finally, so it is cleared even when the check throws. The exception is
                        // logged and the load goes on.
                        Globals.Functions.GlobalFunctions.IsPartLibraryVerisonUP = true;
                        // GetProcessesByName includes this process, so a count of 1 means no other
                        // process with the same name is running. Only then is the part library
                        // checked and versioned up.
                        if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length == 1)
                        {
                            var partLibHandler = new WindOINV3.DialogEventHandlers.PartLibraryVersionUpDlgHandler();
                            partLibHandler.CheckAndVersionUpPartLib();
                        }
                    }
                    catch (Exception e1)
                    {
                        TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(e1.Message, e1.StackTrace, Globals.Enums.ErrorType.Exception), null);
                    }
                    finally
                    {
                        Globals.Functions.GlobalFunctions.IsPartLibraryVerisonUP = false;
                    }
                    // Attaches LocalizationKeys_LocalizeString to the ribbon library's
                    // localisation event; this call is reached only in WNV4 mode.
                    InitDotnetBarControlLanguage();
                }

                // The rules below change GlobalFunctions.ProgramType only in the listed cases and
                // leave it as found otherwise.
                Globals.Enums.EnumPLCTypes currentPLC = Globals.Functions.GlobalFunctions.GetEnumPLCTypeFromPLCName(this.selectedPLCType);
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // check whether PLCType is FT1A or not
                    // A non-FT1A PLC's program is a ladder, LadderDiagram as the other pieces name it (MICRO, a
                    // member the enum gained later, left the type changed, so no working folder was made).
                    if (!Globals.Functions.GlobalFunctions.IsFT1A(currentPLC))
                    {
                        Globals.Functions.GlobalFunctions.ProgramType = Globals.Enums.FT1AProgramType.LadderDiagram;
                    }
                    else
                    {
                        // Change ProgramType if ProgramType == Extended and invoked from WindLDR (for PR2159)
                        if (Globals.Functions.GlobalFunctions.ProgramType == Globals.Enums.FT1AProgramType.Extended &&
                            this.Invoker == Globals.Enums.TALVINIAApplications.WindLDR)
                        {
                            // Reached only for an FT1A PLC whose program type is Extended when
                            // Invoker is WindLDR; every other FT1A combination keeps its type.
                            Globals.Functions.GlobalFunctions.ProgramType = Globals.Enums.FT1AProgramType.MICRO;
                        }
                    }
                }
                // Non-FT1A PLCs always start as ladder. FT1A keeps the program type read from the
                // INI, except that MICRO under WindPRO is reset to NEW.
                else if (Globals.Functions.GlobalFunctions.IsFT1A(currentPLC) == false)
                {
                    //Normal Mode
                    Globals.Functions.GlobalFunctions.ProgramType = Globals.Enums.FT1AProgramType.LadderDiagram;
                }
                else
                {
                    if (Globals.Functions.GlobalFunctions.ProgramType == Globals.Enums.FT1AProgramType.MICRO && this.Invoker == Globals.Enums.TALVINIAApplications.WindPRO)
                    {
                        //MICRO should never occur here
                        Globals.Functions.GlobalFunctions.ProgramType = Globals.Enums.FT1AProgramType.NEW;
                    }
                }

                try
                {
                    // If reinitialising the controller throws, the load cannot go on. NV4-driven
                    // invokers report UnknownError to NV4, other invokers exit, and both then
                    // return.
                    MainController.Instance.ReInitalizeInstanceValue();
                }
                catch
                {
                    if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.LDRHGx || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5A || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FT1J)
                    {
                        CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                        CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                    }
                    else
                    {
                        Application.Exit();
                    }
                    return;
                }

                // Tag-name autocomplete is forced off when the PLC type does not support it,
                // whatever the options held. A PLC that supports it keeps the stored choice.
                if (Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(currentPLC).SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions() == false)
                {
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked = false;
                }

                this.InitToolBarSerivce();
                // Reads the communication settings from WINDLDR.ini under the folder name returned
                // by GetWindLDRFolderName.
                Serialization.CommunicationDataSerializer communicationDataSerializer = new Serialization.CommunicationDataSerializer("WINDLDR.ini",
                                                                                                    "Talvinia",
                                                                                                    Globals.Functions.GlobalFunctions.GetWindLDRFolderName());

                // The settings object for the selected PLC is taken first and Read then fills it
                // from the INI. The invoker and PLC checks that follow override some of the values
                // read.
                Globals.Objects.GlobalObjects.CommSettings = Globals.PLCCommunication.CommunicationSettings.GetInstance(this.selectedPLCType);
                communicationDataSerializer.Read(Globals.Objects.GlobalObjects.CommSettings, WindOINV3.WNVManager.Default.IsWNV4);
                // For FC4A a serial connection is flagged as USB CDC, and the Ethernet port is
                // reset to the PLC type's default port whatever the INI held.
                if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.FC4A)
                {
                    if (Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial)
                    {
                        // Set to USB when the serial connection is selected.
                        Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = true;
                    }

                    Globals.Objects.GlobalObjects.CommSettings.EthernetComm.Port = Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(currentPLC).GetEthernetPortSettingDefaultPortNo();
                }

                // PN4Viewer does the same for a USB connection, and its Ethernet port is always
                // set to 2537.
                if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.PN4Viewer)
                {
                    if (Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.USB)
                    {
                        Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = true;
                    }

                    Globals.Objects.GlobalObjects.CommSettings.EthernetComm.Port = 2537;
                }

                // Maintenance over Modbus TCP is switched off for PLCs that do not support it, and
                // Bluetooth serial for every non-FC6A PLC, so a value saved for another PLC does
                // not carry over.
                if (Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(currentPLC).SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting() == false)
                {
                    Globals.Objects.GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
                }

                if (Globals.Functions.GlobalFunctions.IsFC6A(currentPLC) == false)
                {
                    Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsBluetooth = false;
                }

                // Applies the settings to the controller once now, and subscribes the same method
                // so that later RefreshCommunicationSettings calls apply them again.
                MainController.Instance.UpdateCommunicationSettings();
                Globals.Functions.GlobalFunctions.RefreshCommunicationSettings +=
                            new Globals.Functions.GlobalFunctions.UpdateCommunicationSettings(MainController.Instance.UpdateCommunicationSettings);

                // Rung parameters are read through the ISerializer interface. FBD preferences then
                // come from the INI, and the FBD graphics settings are refreshed from them.
                WindLDR.CommonInterfaces.Serialization.ISerializer ser = new Serialization.LadderSerialiser();
                ser.ReadRungParamters();

                Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.ReadIniSettings(this.windLDRIniFile);
                global::FBDScreenManager.FBDGraphicsSettings.Settings.UpateAllProperties();

                // Script format, snap-to-grid and page-boundary settings are read from the INI
                // before the UI language and menus are set up below.
                this.ReadScriptFormatSettingData(this.windLDRIniFile);
                this.readSnapToGridData();
                this.ReadPageBoundryDisplayData();

                // PLCType is set before the application-info check, which tests the same
                // selectedPLCType against its supported lists.
                Globals.Functions.GlobalFunctions.PLCType =
                            Globals.Functions.GlobalFunctions.GetEnumPLCTypeFromPLCName(this.selectedPLCType);
                try
                {
                    // Maps the language name to its application-info file; for example, German
                    // gives ApplicationInfo_DE.ini. A name outside these five leaves
                    // CurrentWindLDRAppliInfoFileName as it was.
                    if (languageName == Globals.Enums.Languages.English.ToString())
                    {
                        Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName = "ApplicationInfo_EN.ini";
                    }
                    else if (languageName == Globals.Enums.Languages.Japanese.ToString())
                    {
                        Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName = "ApplicationInfo_JA.ini";
                    }
                    else if (languageName == Globals.Enums.Languages.German.ToString())
                    {
                        Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName = "ApplicationInfo_DE.ini";
                    }
                    else if (languageName == Globals.Enums.Languages.Spanish.ToString())
                    {
                        Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName = "ApplicationInfo_ES.ini";
                    }
                    else if (languageName == Globals.Enums.Languages.Chinese.ToString())
                    {
                        Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName = "ApplicationInfo_ZH.ini";
                    }

                    ConfigurationManagement.ConfigurationManager.ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
                    // The main path is the application folder plus ApplicationInfo and the file
                    // name, and the backup is the same under the temp folder. Both go to
                    // GetApplicationInfo, but only the first must exist.
                    string applicationInfoFile = ConfigurationManagement.ConfigurationManager.ApplicationPath + "\\ApplicationInfo\\" + Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName;
                    string applicationInfoFileBackup = Serialization.LadderSerialiser.TempFolderPath + "\\ApplicationInfo\\" + Globals.Functions.GlobalFunctions.CurrentWindLDRAppliInfoFileName;
                    if (File.Exists(applicationInfoFile))
                    {
                        Globals.Functions.GlobalFunctions.WindLDRApplicationIni = this.GetApplicationInfo(applicationInfoFile, applicationInfoFileBackup);
                        // Each invoker checks the selected PLC against its own supported-types
                        // section. The third argument is the result when the PLC has no entry, so
                        // LDRHGx rejects an unlisted PLC while the others accept it.
                        if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC4A)
                        {
                            if (!Globals.Functions.GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV3", this.selectedPLCType, true))
                            {
                                // FC4A tries to pick a supported PLC from the same section, and
                                // stops the load when SetPLCTypeFromApplicationInfo returns false.
                                if (!this.SetPLCTypeFromApplicationInfo("SupportedPLCTypeForWNV3"))
                                {
                                    return;
                                }
                            }
                        }
                        else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.LDRHGx)
                        {
                            if (!Globals.Functions.GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV4", this.selectedPLCType, false))
                            {
                                // The NV4-driven invokers do not fall back to another PLC: an
                                // unsupported one reports UnknownError to NV4 and stops the load.
                                CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                                CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                                return;
                            }
                        }
                        else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5A)
                        {
                            if (!Globals.Functions.GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT2J", this.selectedPLCType, true))
                            {
                                CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                                CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                                return;
                            }
                        }
                        else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FT1J)
                        {
                            if (!Globals.Functions.GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT1J", this.selectedPLCType, true))
                            {
                                CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                                CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                                return;
                            }

                            // For FT1J, each input or output relay range of the current PLC adds
                            // its start and end to the matching list. For example, a range 0 to 15
                            // adds 0 and 15. Both lists are sorted again after each range.
                            List<ConfigurationManagement.PLCRange> m_ranges = ConfigurationManagement.ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
                            for (int i = 0; i < m_ranges.Count; i++)
                            {
                                if (m_ranges[i].OperandType == Globals.Enums.EnumOperandTypes.InputRelay)
                                {
                                    Globals.Functions.GlobalFunctions.InputRelayDeviceLst.Add(m_ranges[i].StartRange);
                                    Globals.Functions.GlobalFunctions.InputRelayDeviceLst.Add(m_ranges[i].EndRange);
                                }
                                else if (m_ranges[i].OperandType == Globals.Enums.EnumOperandTypes.OutputRelay)
                                {
                                    Globals.Functions.GlobalFunctions.OutputRelayDeviceLst.Add(m_ranges[i].StartRange);
                                    Globals.Functions.GlobalFunctions.OutputRelayDeviceLst.Add(m_ranges[i].EndRange);
                                }
                                Globals.Functions.GlobalFunctions.InputRelayDeviceLst.Sort();
                                Globals.Functions.GlobalFunctions.OutputRelayDeviceLst.Sort();
                            }
                        }
                        else
                        {
                            if (!Globals.Functions.GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", this.selectedPLCType, true))
                            {
                                // Other invokers try another supported PLC from
                                // SupportedPLCTypeForWLR and carry on whether or not one was
                                // found.
                                this.SetPLCTypeFromApplicationInfo("SupportedPLCTypeForWLR");
                            }
                        }
                        // Whatever PLC is now current is written back as Default PLC, which the
                        // INI branch above reads on the next start.
                        this.windLDRIniFile.WriteValue("Preferences", "Default PLC", Globals.Functions.GlobalFunctions.CurrentPLC);
                    }
                    else
                    {
                        // A missing application-info file stops the load for every invoker. The
                        // NV4-driven ones report UnknownError, and FC5AT records PLCSpecError.
                        this.ShowErrorMessageForApplicationInfo();
                        if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.LDRHGx || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5A || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FT1J)
                        {
                            CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                            CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                        }
                        else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5AT)
                        {
                            CommunicationManager.TCE.WindLDRCommunicator.Instance.Result = CommunicationManager.TCE.WindLDRCommunicator.ResultCode.PLCSpecError;
                        }
                        return;
                    }
                }
                catch
                {
                    // Any exception in the language mapping or the support checks is handled the
                    // same way as a missing file.
                    this.ShowErrorMessageForApplicationInfo();
                    if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.LDRHGx || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5A || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FT1J)
                    {
                        CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                        CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                    }
                    else if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5AT)
                    {
                        CommunicationManager.TCE.WindLDRCommunicator.Instance.Result = CommunicationManager.TCE.WindLDRCommunicator.ResultCode.PLCSpecError;
                    }
                    return;
                }

                // Uses the instance for the current PLC type. The script manager is prepared only
                // when scripts are supported, and receives the ScriptFunctionList display flag,
                // which defaults to true.
                if (Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsScript() == true)
                {
                    this.scriptService = ScriptService.Instance;
                    this.scriptService.PrepareScriptManager(this.windLDRIniFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                // From here the UI is built in order. Ribbon strings, the save-as button and the
                // UI language come before the QAT, property window and status bar, and the PLC
                // list is loaded before the instruction toolbar is registered for the selected
                // PLC.
                this.enumPLCTypes = Globals.Functions.GlobalFunctions.PLCType;
                var ldrConfig = ConfigurationManagement.ConfigurationManager.Instance;
                this.UpdateRibbonMenuStrings();
                this.InitializeSaveAsButton();
                this.ChangeUILanguage();
                MainController.Instance.UpdateQATDisplayForMultilingual();
                this.propertyWindow.UpdateMultiLingualValues();
                this.LoadFileHistory();
                this.LoadStatusbarStateFromINI();
                this.InitializeStatusBarContextMenu();
                this.InitializeApplicationmenuTooltip();
                this.toolBarService.LoadPLCList();
                this.LoadAutoCommentImportSettingsFromINI();
                this.toolBarService.RegisterInstructionToolBar(this.selectedPLCType, true);
                // Sets up the tag text box and the MQTT and EtherNet/IP managers, plus BACnet
                // outside WNV4 mode; the EDS manager follows.
                this.InitializeCommonDialogDelegate();
                InitializeEDSManager();

                // Becomes true only when a backed-up project is recovered. It then blocks opening
                // any startup, command-line or new project, and is passed on to LoadWNVProject.
                bool isBackedupProjectExists = false;
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    //check WindLDR or PN4Viewer is opened when invoked from other TALVINIA application
                    if (this.invoker != Globals.Enums.TALVINIAApplications.WindLDR)
                    {
                        //Register backup process path and project path which is current project.
                        WindOINV3.WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
                        // Backups are gathered from the top level of the temp folder only. NV4
                        // looks for *.pn4 files.
                        this.allBackedupProjects =
                            new ArrayList(Directory.GetFiles(Serialization.LadderSerialiser.TempFolderPath, "*.pn4",
                                SearchOption.TopDirectoryOnly));
                        WindOINV3.WNVManager.Default.CheckRecoveryProjectOpenedForWNV4(this.allBackedupProjects);

                        //Activate other WindLDR process if That is exist
                        string productName = Application.ProductName;
                        bool onWow64;
                        // Every other running process with this process name and product name that
                        // runs under WOW64 is sent message 0x8100u along with this form's handle.
                        // Processes this one cannot open make Handle or MainModule throw, and the
                        // empty catch skips them.
                        foreach (System.Diagnostics.Process instance in System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName))
                        {
                            try
                            {
                                // IsWow64Process reports whether a process is 32-bit on 64-bit
                                // Windows. Only those processes are matched, and the current one
                                // is excluded by its Id.
                                WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.IsWow64Process(instance.Handle, out onWow64);
                                if (onWow64 && instance.Id != System.Diagnostics.Process.GetCurrentProcess().Id &&
                                    instance.MainModule.FileVersionInfo.ProductName == productName)
                                {
                                    //When there is already other WindLDR Process is executed, WindLDR is to the to which the far forward.
                                    SendMessage(instance.MainWindowHandle, 0x8100u, IntPtr.Zero, Handle);
                                }
                            }
                            catch
                            {
                            }
                        }

                        // With backups enabled, a warning appears when the top level of the backup
                        // folder holds more files than BackupFilesNumber, for example 11 files
                        // against a limit of 10. A missing folder gives no warning. The form is
                        // activated first so that it is in front when the box appears.
                        if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.Backup)
                        {
                            string path = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.BackupFileLocation;
                            if (Directory.Exists(path) &&
                                Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly).Length >
                                WindOINV3.CDC.WindOINV4OptionsCDC.Instance.BackupFilesNumber)
                            {
                                mainForm.Activate();
                                string strCaption =
                                    Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_TITLE");
                                string strMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_BACKUP_FLIES_EXCEEDS_LIMITATION_50");
                                MessageBox.Show(strMessage, strCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }

                        // The recovery dialog is offered only when backups exist and no file came
                        // on the command line. A recovered project is marked modified.
                        if (!IsLaunchedFromCommandLineArguments && this.allBackedupProjects.Count > 0)
                        {
                            isBackedupProjectExists = MainController.Instance.ShowProjectRecoveryDialogForWNV4(this.allBackedupProjects);
                            if (isBackedupProjectExists)
                                MainController.Instance.SetModifiedFlag(-1, true);
                        }
                    }
                }
                else if ((this.invoker != Globals.Enums.TALVINIAApplications.WindPRO) && (this.invoker != Globals.Enums.TALVINIAApplications.FC5AT))
                {
                    // check if any previous project was not saved after crash
                    string windLDRTempDir = WindLDR.Serialization.LadderSerialiser.TempFolderPath;
                    // Outside WNV4 mode, WindPRO and FC5AT skip backup recovery and the
                    // other-instance message. Every other invoker looks for .pjw backups at the
                    // top of the temp folder.
                    this.allBackedupProjects = new ArrayList(Directory.GetFiles(windLDRTempDir, "*.pjw", SearchOption.TopDirectoryOnly));

                    // Prevent multiple application start
                    string productName = Application.ProductName;
                    // Unlike the WNV4 loop, no WOW64 test is made: any other process with this
                    // process name and product name gets the message.
                    foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName))
                    {
                        try
                        {
                            // Checking versionInfo.ProductName matches not only WindLDR's process included a case opening huge-size project over 100MB.
                            if ((proc.Id != System.Diagnostics.Process.GetCurrentProcess().Id) && (proc.MainModule.FileVersionInfo.ProductName == productName))
                            {
                                SendMessage(proc.MainWindowHandle, 0x8100u, (IntPtr)0, this.Handle);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Every .pjw backup found is offered for recovery, whether or not a file was
                    // given on the command line.
                    if (this.allBackedupProjects.Count > 0)
                    {
                        isBackedupProjectExists = MainController.Instance.ShowProjectRecoveryDialog(this.allBackedupProjects);
                        if (isBackedupProjectExists)
                        {
                            // E.g. Even if the WindLDR was crashed when the project was opened with NV4, it has to be treated as "modified" because the project file saved on WindLDR's temp folder is updated.
                            MainController.Instance.SetModifiedFlag(-1, true);
                        }
                    }
                }

                // Runs whether or not a project was recovered, before the startup project is
                // opened.
                this.LoadLayout();

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // WNV4 mode resets the QAT to its default items and shows its five ribbon
                    // tabs.
                    ResetQatFrequentCommand();
                    SetDefaultQatItems();
                    ribTabWNVHome.Visible = true;
                    ribTabWNVConfiguration.Visible = true;
                    ribTabWNVOnline.Visible = true;
                    ribTabWNVView.Visible = true;
                    ribTabFormat.Visible = true;
                }

                bool isOpenPrjJoystickContLibFileSucceeded = true;
                // A startup project is opened only when nothing was recovered.
                // isOpenPrjJoystickContLibFileSucceeded stays true unless OpenFile below returns
                // false.
                if (!isBackedupProjectExists)
                {
                    if (this.invoker == Globals.Enums.TALVINIAApplications.WindPRO)
                    {
                        this.Invoker = Globals.Enums.TALVINIAApplications.WindPRO;

                        // For WindPRO, the communication manager is initialised and the WCF server
                        // set up before the handle and file arguments are read.
                        MainController.Instance.InitializeCommunicationManager();

                        //Initialize WindLDR as WCF server and dump the WCF EndpointAddress to a text file
                        this.InitMainFormForWCF();

                        // Handle of WindCFG
                        int wcfHWNDIndex = -1;
                        // GetArgumentIndex gives -1 when the argument is absent. A missing
                        // /WCFHWND: leaves the handle unset, and a missing /PRGFILE: leaves
                        // openFilePath as it was.
                        wcfHWNDIndex = GetArgumentIndex(commandLineArguments, "/WCFHWND:");
                        if (wcfHWNDIndex != -1)
                        {
                            this.wcfCommunicator.WindCFGHandle = GetArgumentValue(commandLineArguments[wcfHWNDIndex]);
                        }

                        int openFileArgumentIndex = -1;
                        openFileArgumentIndex = GetArgumentIndex(commandLineArguments, "/PRGFILE:");
                        if (openFileArgumentIndex != -1)
                        {
                            openFilePath = GetArgumentValue(commandLineArguments[openFileArgumentIndex]);
                        }

                        // openFilePath is passed even when no /PRGFILE: entry was given, in which
                        // case it carries whatever the static field already held.
                        MainController.Instance.SupplyHandleInformationToWCF(openFilePath);
                    }
                    else if (this.invoker == Globals.Enums.TALVINIAApplications.FC4A)
                    {
                        // FC4A sets up NV2 communication and clears openFilePath, so nothing is
                        // opened for it here.
                        this.InitCommuncationForNV2();
                        openFilePath = string.Empty;
                    }
                    else if (this.invoker != Globals.Enums.TALVINIAApplications.LDRHGx && this.invoker != Globals.Enums.TALVINIAApplications.FC5AT)
                    {
                        // LDRHGx and FC5AT open nothing here; LDRHGx opens its NV4 file later in
                        // the load. Other invokers with no path get an empty symbol table (FC5A
                        // and FT1J) or run file command 2000.
                        if (string.IsNullOrEmpty(openFilePath))
                        {
                            if (this.invoker == Globals.Enums.TALVINIAApplications.FC5A || this.invoker == Globals.Enums.TALVINIAApplications.FT1J)
                            {
                                // The table is created and given ID -1. Any table already stored
                                // under -1 is deleted before the new one is added, so only the new
                                // one is kept under that key.
                                var adedSymbolTableKey = -1;
                                var adedSymbolTable = MainController.Instance.CreateSymbolTable(adedSymbolTableKey);
                                adedSymbolTable.SymbolTableID = adedSymbolTableKey;

                                this.TagManager.DeleteSymbolTable(adedSymbolTableKey);
                                this.TagManager.AddSymbolTable(adedSymbolTable);
                            }
                            else
                            {
                                MainController.Instance.ExcuteFileMenuCommand(2000);
                            }
                        }
                        else
                        {
                            // The extension tells OpenFile how to open the path. A false result
                            // later closes the project and ends the load before the simulator
                            // step.
                            isOpenPrjJoystickContLibFileSucceeded = MainController.Instance.OpenFile(Path.GetExtension(openFilePath), openFilePath);
                            if (this.WCFIComCommunicator != null)
                            {
                                //Issue Fixed: WCF: Tag Tables are empty after a new program file is created from Mitsubishi PLC.
                                this.WCFIComCommunicator.RefreshOperandCombo(Path.GetFileNameWithoutExtension(openFilePath) + ".tag");
                            }
                        }
                    }
                }

                // Windows takes the designer's mdiClient1, added before IsMdiContainer is set, as
                // the form's MDI client; Mono makes one of its own, kept at the back of the form,
                // and the pages go there. That one takes mdiClient1's place and its handlers, now
                // that the project tree they reach is built.
                if (this.Controls[this.Controls.Count - 1] is MdiClient pagesClient && pagesClient != this.mdiClient1)
                {
                    // The replaced client is disposed before the field takes the new one.
                    // Attaching the handlers sends page adds and removals to
                    // MdiClientControlAddRemove. When the last control is already mdiClient1,
                    // nothing here runs.
                    this.mdiClient1.Dispose();
                    this.mdiClient1 = pagesClient;
                    this.mdiClient1.ControlAdded += new ControlEventHandler(this.MdiClientControlAddRemove);
                    this.mdiClient1.ControlRemoved += new ControlEventHandler(this.MdiClientControlAddRemove);
                }

                // The program-size bar starts in its Initial state, except under WindPRO and for
                // PLCs that support the NV4 interface.
                if (!(this.invoker == Globals.Enums.TALVINIAApplications.WindPRO) && !Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNV4Interface())
                {
                    this.SetBarProgramSize(0, PROGRAM_SIZE_STATUS.Initial);
                }
                this.Activate();
                this.screenEntityManager.DelegateEnableUndoMenuItem += new WindLDR.CommonInterfaces.DialogManager.delUpdateScreen(this.EnableDisableUndoRedoToolstripButtons);

                this.toolBarService.InitializeToolbarButtons();
                this.UpdateLadderPreferencesOnMainForm();
                this.UpdateSystemProgramUpdateButton();

                // Dial-up and shutdown are disabled for an Ethernet connection or passthrough;
                // other connection types leave the buttons as they were.
                if (Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet ||
                    Globals.Objects.GlobalObjects.CommSettings.IsPassthrough == true)
                {
                    this.ButtonDialUp.Enabled = false;
                    this.ButtonShutdown.Enabled = false;
                }

                this.EnableOnlineEditButton();
                // Both online-edit caution flags default to false when their INI keys are absent.
                this.skipOnlineEditCautionForFC4A = windLDRIniFile.ReadValue("OnlineEdit", "Caution001", false);

                this.skipGeneralOnlineEditCaution = windLDRIniFile.ReadValue("OnlineEditCaution", "Enabled", false);
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    ribTabWNVHome.Checked = true;
                }
                else
                {
                    this.ribtabHome.Checked = true;
                }
                // Decimal 0, the default, shows operand values in decimal. Any other value, for
                // example 1, switches to hexadecimal, and the status bar button text follows.
                int shouldDecimal = this.windLDRIniFile.ReadValue("Display", "Decimal", 0);
                int indexOfButton = this.MainStatusBar.Items.IndexOf("btnStbrMonitorNotation");

                if (shouldDecimal == 0)
                {
                    Globals.Objects.GlobalObjects.IsOperandValuesInDec = true;
                    this.mainStatusbar.Items[indexOfButton].Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DECIMAL_0",
                                                                        "Decimal");
                }
                else
                {
                    Globals.Objects.GlobalObjects.IsOperandValuesInDec = false;
                    this.mainStatusbar.Items[indexOfButton].Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("HEXADECIMAL_0",
                                                                        "Hexadecimal");
                }

                // Any nonzero ModbusHex value turns Modbus hexadecimal display on.
                Globals.Objects.GlobalObjects.IsModbusHexChecked = this.windLDRIniFile.ReadValue("Display", "ModbusHex", 0) != 0;

                string m_defaultLayout = this.windLDRIniFile.ReadValue("QATLayout", "QATLayout", string.Empty);

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // The stored text is upper-cased before comparing, so True, true and TRUE all
                    // expand the ribbon. The default is true.ToString(), which is True, so a
                    // missing key leaves the ribbon expanded.
                    ribbonMain.Expanded = WindOINV3.ProjectDB.ConfigurationDataBase.Default.
                        GetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT",
                            "RibbonState", true.ToString()).ToUpperInvariant() == "TRUE";
                }
                else
                {
                    this.ribbonMain.Expanded = this.windLDRIniFile.ReadValue("QATLayout", "RibbonState", true);
                }

                // Forced monitor and data-link initialisation start disabled, and the force I/O
                // status button starts hidden.
                this.ButtonForcedMonitor.Enabled = false;
                this.btnStbForceIO.Visible = false;
                this.ButtonInitializeDataLink.Enabled = false;

                string themeColor = this.windLDRIniFile.ReadValue("WindLDROptions", "ThemeColor", string.Empty);
                string screenTipStyle = this.windLDRIniFile.ReadValue("WindLDROptions", "ScreeTipStyle", string.Empty);

                // Falls back to the user's Documents folder with a trailing separator when the INI
                // has no DefaultSaveLocation.
                string defaultSaveLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar;

                defaultSaveLocation = this.windLDRIniFile.ReadValue("WindLDROptions", "DefaultSaveLocation", defaultSaveLocation);

                this.SetCustomizationDataForWindLDROptions();

                //for tool tip classic style
                this.toolBarService.ApplySuperToolTipToRibbonControls(screenTipStyle);

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // WNV4 mode sets the QAT tooltips from its own button list. Otherwise the QAT
                    // buttons come from the QATLayout string read above, which is empty when
                    // unset.
                    buttonNameListForQAT = GetButtonNameListForQAT();
                    SetToolTipsForQAT(mainForm.MainRibbon.QuickToolbarItems, buttonNameListForQAT);
                }
                else
                {
                    this.SetQuickAccessbarButtons(m_defaultLayout);
                }
                // The default QAT set is passed to the options in both modes, after the QAT itself
                // has been set up.
                this.toolBarService.SetDefaultQATStateToWindLDROptions(this.defaultQATItems);

                this.toolBarService.CurrentScreenTipStyle = screenTipStyle;

                this.EnableDisablePasteButton(true);

                this.btnPrintSettings.Visible = true;

                // FBD programs read their recent function blocks and other programs their recent
                // instructions. Each section also stores the PLC its list was made for.
                if (Globals.Functions.GlobalFunctions.IsFBDProgram())
                {
                    this.UpdateRecentlyUsedFunctionBlocksFromIni();
                    this.recentlyUsedPLC =
                        this.windLDRIniFile.ReadValue("RecentlyUsedFunctionBlocks", "RecentlyUsedInstructions_PLC", string.Empty);
                }
                else
                {
                    this.UpdateRecentlyUsedInstructionFromIni();
                    this.recentlyUsedPLC =
                        this.windLDRIniFile.ReadValue("RecentlyUsedInstructions", "RecentlyUsedInstructions_PLC", string.Empty);
                }

                // Converted the same way as the Default PLC name, so both names are compared in
                // the same form.
                this.recentlyUsedPLC = Globals.Functions.GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(this.recentlyUsedPLC);

                // The recent list goes into the toolbox only when it was made for the selected
                // PLC; a list saved for another PLC is left out.
                if (this.selectedPLCType.Equals(this.RecentlyUsedPLC))
                {
                    this.AddRecentlyUsedInstructionToToolBox(this.RecentlyUsedInstructions);
                }

                this.LoadPIDMonitorSettingsPreferencesToINI();
                this.LoadPIDDMonitorSettingsPreferencesToINI();

                if (this.invoker == Globals.Enums.TALVINIAApplications.NV4)
                {
                    // The upgrade check runs only when NV4 is the invoker.
                    LaunchUpgradeCheck();
                }

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    try
                    {
                        // Hands the form, ribbon and status bar to the WNV screen manager before
                        // the app menu is made and the project loaded. Any exception in this block
                        // is logged, and the load continues.
                        WindOINV3.WNVScreenEntityManager.Default.MainForm = this;
                        WindOINV3.WNVScreenEntityManager.Default.RibbonControl = ribbonMain;
                        WindOINV3.WNVScreenEntityManager.Default.WnvStatusBar = mainWNVStatusBar;
                        // The work space's screen list, which the project's open and close fill and empty.
                        WindOINV3.WNVScreenEntityManager.Default.WorkSpaceScreenList = wnvScreenList1;

                        CreateWnv3AppMenu();
                        WindOINV3.WNVScreenEntityManager.Default.UpdateMainRibbonControl(WindOINV3.CDC.ApplicationState.RibbonResizeAndFileMenu);
                        // Opens the WNV project, told whether a backup was recovered.
                        // canRecoveryFileForWNV is set only after the call returns without
                        // throwing.
                        LoadWNVProject(isBackedupProjectExists, false);
                        canRecoveryFileForWNV = true;
                        // In WNV4 mode the tab strip is hidden and dockSite2 fills the form.
                        tabStrip1.Visible = false;
                        dockSite2.Dock = DockStyle.Fill;

                        SetUseQATItems();
                    }
                    catch (Exception ex)
                    {
                        TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception), null);
                    }

                    //----------------------WNV---------------------------------
                    Resize += MainForm_Resize;
                    // The diagram panel's visibility is hooked only in WNV4 mode, after the
                    // project has been loaded.
                    panelDockContainerScreenDiagram.VisibleChanged += panelDockContainerScreenDiagram_VisibleChanged;
                    //----------------------WNV---------------------------------
                }
                // In both modes, as the panel editor's copy ends its load: from here on a dock window shown or
                // hidden leaves the panel editor's screen tabs as they are.
                isChangeDockTabControl = false;

                // The command-line file is opened through the Open button's handler, after the
                // static openFilePath is set. A recovered project takes precedence over it.
                if (!isBackedupProjectExists && IsLaunchedFromCommandLineArguments)
                {
                    MainForm.openFilePath = MainForm.FilePathFromCommandLine;
                    btnOpenWLR_Click("&Open", e);
                }

                // Blocks the UI thread for at most 180000 ms, that is three minutes, waiting for
                // the WNV-side task. Wait returns false on timeout, and the load continues either
                // way.
                if (WindOINV3.WNVManager.Default.WindLDRTask != null && !WindOINV3.WNVManager.Default.WindLDRTask.IsCompleted)
                    WindOINV3.WNVManager.Default.WindLDRTask.Wait(180000);

                // The tag editor's operand list is refreshed only when the startup open succeeded,
                // no WCF or NV2 communicator exists, and the invoker is not NV4-driven or FC5AT.
                if (isOpenPrjJoystickContLibFileSucceeded && (this.WCFIComCommunicator == null) && (this.NV2IComCommunicator == null) &&
                    Globals.Functions.GlobalFunctions.ApplicationInvoker != Globals.Enums.TALVINIAApplications.LDRHGx &&
                    Globals.Functions.GlobalFunctions.ApplicationInvoker != Globals.Enums.TALVINIAApplications.FC5AT &&
                    Globals.Functions.GlobalFunctions.ApplicationInvoker != Globals.Enums.TALVINIAApplications.FC5A &&
                    Globals.Functions.GlobalFunctions.ApplicationInvoker != Globals.Enums.TALVINIAApplications.FT1J)
                {
                    this.TagCommentEditorWindow.RefreshOperandCombo();
                }

                // Print preview is activated and the configuration panel and ribbon are
                // invalidated, so they repaint with the state set above.
                MainController.Instance.ActivatePrintPreview();

                this.ribPanelConfiguration.Invalidate();
                this.ribbonMain.Invalidate();

                // For LDRHGx, MainController.Instance must be an LDRHGxGMainController or the cast
                // throws. A failed open records UnknownError without returning, and that code
                // reaches NV4 through the CompleteInitializeWindLDR call below.
                if (this.invoker == Globals.Enums.TALVINIAApplications.LDRHGx && !((LDRHGxGMainController)MainController.Instance).OpenNV4File())
                {
                    CommunicationManager.TCE.NV4Communicator.Instance.ErrorCodeAtInitialize = Globals.Constants.NV4IFReturnValue.UnknownError;
                }

                if (this.invoker == Globals.Enums.TALVINIAApplications.LDRHGx || this.invoker == Globals.Enums.TALVINIAApplications.FC5A || Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FT1J)
                {
                    if (!string.IsNullOrEmpty(CommunicationManager.TCE.NV4Communicator.Instance.NV4Handler))
                    {
                        // The exit timer, handled by nv4Timer_Elapsed, is set only when NV4 passed
                        // a non-empty handler.
                        MainController.Instance.SetWindLDRExitTimer(new System.Timers.ElapsedEventHandler(MainController.Instance.nv4Timer_Elapsed));
                    }
                    CommunicationManager.TCE.NV4Communicator.Instance.CompleteInitializeWindLDR(this);
                }
                this.SetHookForMouseWheel();

                // Registers EDS files from the import folder under the executable's folder. Any
                // exception is logged, and the finally block still completes FC5AT initialisation.
                try
                {
                    bool isEDSRefreshInListNeeded = false;
                    string clientExePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
                    string importFolder = clientExePath + WLRNV4CommonLibraries.EDS.EDSConstants.EDSImportFolder;

                    WLRNV4CommonLibraries.EDS.EDSAppInfoManager appInfoManagerFixed = new WLRNV4CommonLibraries.EDS.EDSAppInfoManager(System.IO.Path.Combine(WLRNV4CommonLibraries.EDS.EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSDelInfoFilename));

                    if (appInfoManagerFixed.IsExistedAppInfoFile())
                    {
                        // A file named by EDSDelInfoFilename that exists but fails to load is
                        // deleted.
                        if (appInfoManagerFixed.LoadXML() == false)
                        {
                            appInfoManagerFixed.DeleteAppInfoFile();
                        }
                    }

                    DirectoryInfo directoryInfo = new DirectoryInfo(importFolder);
                    // Only top-level files with the EDS extension are taken. A file not yet
                    // imported is read; if it reads without error and its product name is listed
                    // in that file, it is skipped entirely, otherwise a refresh is flagged. Every
                    // file not skipped is then imported, including ones imported before.
                    foreach (FileInfo fi in directoryInfo.GetFiles("*" + WLRNV4CommonLibraries.EDS.EDSConstants.EDSFileExtension, SearchOption.TopDirectoryOnly))
                    {
                        if (!WLRNV4CommonLibraries.EDS.EDSController.DoesImportedEDSfileExist(fi.FullName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered))
                        {
                            string edsProductName = string.Empty;
                            if (WLRNV4CommonLibraries.EDS.EDSDataManager.Instance.ReadEDSFile(fi.FullName, ref edsProductName,
                                                                                              WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered, false) == WLRNV4CommonLibraries.EDS.EnumEDSExitCode.NOERROR)
                            {
                                if (appInfoManagerFixed.ContainsEDSAppInfo(edsProductName))
                                {
                                    continue;
                                }
                            }

                            isEDSRefreshInListNeeded = true;
                        }

                        string copiedFilePath = string.Empty;
                        WLRNV4CommonLibraries.EDS.EDSController.ImportEDSOneFile(fi.FullName,
                                                                                 WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered, ref copiedFilePath, true);
                    }

                    if (isEDSRefreshInListNeeded)
                    {
                        // After any newly flagged import, the registered app-info file is deleted
                        // if it exists.
                        WLRNV4CommonLibraries.EDS.EDSAppInfoManager appInfoManagerRegistered = new WLRNV4CommonLibraries.EDS.EDSAppInfoManager(System.IO.Path.Combine(WLRNV4CommonLibraries.EDS.EDSController.GetEDSWindLDRegisteredFolderName(), GartaVan.Constants.CommonConstants.EDSAppInfoFilename));

                        if (appInfoManagerRegistered.IsExistedAppInfoFile())
                        {
                            appInfoManagerRegistered.DeleteAppInfoFile();
                        }
                    }

                    // EDS data read during the scan is cleared once the loop ends.
                    WLRNV4CommonLibraries.EDS.EDSDataManager.Instance.ClearEDSData();
                }
                catch (Exception exp)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                               new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exp.Message, exp.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    // The FC5AT communicator is told that initialisation finished whatever
                    // happened above, and the application exits unless its result is Normal. No
                    // return follows, so the method itself carries on.
                    if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.FC5AT)
                    {
                        CommunicationManager.TCE.WindLDRCommunicator.Instance.CompleteInitializeWindLDR();
                        if (CommunicationManager.TCE.WindLDRCommunicator.Instance.Result != CommunicationManager.TCE.WindLDRCommunicator.ResultCode.Normal)
                        {
                            Application.Exit();
                        }
                    }
                }

                // A failed startup file open closes the project and disables undo and redo. It
                // then returns before any simulator association or server is started.
                if (isOpenPrjJoystickContLibFileSucceeded == false)
                {
                    // The project is closed with -1 and CloseReason.None, the same -1 that
                    // SetModifiedFlag receives after recovery.
                    MainController.Instance.CloseCurrentProject(-1, CloseReason.None);
                    this.btnUndo.Enabled = false;
                    this.btnRedo.Enabled = false;
                    return;
                }

                //Pass pipe string to againest association simulator
                if (Globals.Functions.GlobalFunctions.ApplicationInvoker == Globals.Enums.TALVINIAApplications.GeneralSimulator)
                {
                    // This is the only await. The message loop runs again from here until the
                    // simulation start completes.
                    // The simulator's window handle is the first argument ("/NV4SIMUHWND:handle"),
                    // ahead of the language name.
                    await this.StartAssociationSimulation(int.Parse(GetArgumentValue(commandLineArguments[1])));//execute it in the main form key
                }
                else
                {
                    //Create  the Server for the simulator Communication
                    CommunicationManager.TCE.SimulatorCommunicator.Instance.InitWCFServer(this);
                }
            }
        }
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.Load.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using ErrorType = WindLDR.Globals.Enums.ErrorType;
    using WindLDR;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.DataClasses;
    using WindLDR.Global;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.MonitorSimulationManager;
    using WindLDR.Serialization;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ConfigurationManagement;
    using WindLDR.Global.PIDMonitorSettingsPreferences;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.PLCCommunication;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.MessageHandler;
    using WindLDR.TagManager;
    using FB = FBCommonInterfaces;
    using Exception = System.Exception;
    using FunctionsHelper = WindLDR.Globals.Functions.GlobalFunctions;
    using static WindLDR.Globals.WindLDROptions.WindLDROptionsData;
    using WindLDR.ScriptManager;
    using WindLDR.ScriptManager.Dialogs;
    using WindOINV3.DialogManager;
    using WindOINV3.PictureManager;
    using WindOINV4.MonitorManager;
    using WindOINV4.WCFNetNamedPipeService;

    partial class MainForm
    {
        /// <summary>
        /// Called from the load once the toolbar and language are set up. It initialises the tag
        /// text box with a new SymbolTable(0) and the MQTT and EtherNet/IP managers in both modes.
        /// </summary>
        private void InitializeCommonDialogDelegate()
        {
            WindOINV4.TagManager.TagGlobalVariablesManager.InitializeTagTextBox(
                new SymbolTable(0));

            WindOINV3.DialogManager.CommonDelegateMQTT.Instance.InitializeMQTTManager();
            WindOINV3.DialogEventHandlers.CommonDelegate.CommonDelegateEtherNetIP.Instance.InitializeEIPManager();
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The panel editor's load has set these up before its options are read.
                WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitializeBACNetManager();
            }
        }

        /// <summary>
        /// when DockContainer Item Location is Out of the Visible screen, Apply DockContainer Default Location.
        /// </summary>
        /// <param name="dockContainer"> Tobe Checked is Out of the Visible screen. </param>
        private void CorrectDockContainerLocation(DockContainerItem dockContainer)
        {
            // Only a floating bar is moved. When its screen point lies outside the visible screen,
            // it is centred on the primary screen; for example, a 400×300 bar on a 1920×1080
            // screen goes to (760, 390).
            Bar bar = null;

            if (dockContainer.ContainerControl != null)
            {
                bar = dockContainer.ContainerControl as Bar;

                Point point = new Point(bar.PointToScreen(bar.Location).X, bar.PointToScreen(bar.Location).Y);

                if (bar != null && !bar.Docked && WindOINV3.CDC.Helper.IsOutOfVisibleScreen(point))
                {
                    int width = Screen.PrimaryScreen.Bounds.Width;
                    int height = Screen.PrimaryScreen.Bounds.Height;

                    bar.Location = new System.Drawing.Point(
                        width / 2 - bar.Width / 2,
                        height / 2 - bar.Height / 2);
                }
            }
        }

        /// <summary>
        /// Attached to Helper.getTemporaryFolderPath in the load. The folder returned depends on
        /// WNV4 mode at the time of each call.
        /// </summary>
        public string MainForm_getTemporaryFolderPath()
        {
            return LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
        }

        private void InitDotnetBarControlLanguage()
        {
            // Each call adds another subscription; the load calls this once, and only in WNV4
            // mode.
            LocalizationKeys.LocalizeString += LocalizationKeys_LocalizeString;
        }

        private void LocalizationKeys_LocalizeString(object sender, LocalizeEventArgs e)
        {
            // Only the colour picker's theme-colour and standard-colour labels are replaced with
            // localised strings. Other keys are not marked handled and are left to the library.
            if (e.Key == LocalizationKeys.ColorPickerThemeColorsLabel)
            {
                e.LocalizedValue = XMLResourceManager.Default.GetMLString("WNV_THEME_COLORS_50");
                e.Handled = true;
            }
            else if (e.Key == LocalizationKeys.ColorPickerStandardColorsLabel)
            {
                e.LocalizedValue = XMLResourceManager.Default.GetMLString("WNV_STANDARD_COLORS_50");
                e.Handled = true;
            }
        }

        private void panelDockContainerScreenDiagram_VisibleChanged(object sender, EventArgs e)
        {
            // Only a change to visible refreshes the diagram; hiding the panel does nothing. The
            // handler is attached in the load in WNV4 mode.
            if (this.panelDockContainerScreenDiagram.Visible)
            {
                this.wnvScreenDiagram1.RefreshDiagram();
            }
        }
    }
}
