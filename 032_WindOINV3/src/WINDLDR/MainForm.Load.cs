/*
 * Runs the main form's start-up. MainForm_Load finds the executable folder and opens the INI file
 * for the current mode. In WNV4 mode it also compares preference files and copies library folders.
 * It then sets language, communication, script, toolbar, ribbon and layout state, and finally
 * opens a recovered, command-line or new project. The order matters because later steps read
 * globals set by earlier ones, such as GlobalFunctions.WindLDRIni, GlobalFunctions.PLCType and
 * GlobalObjects.CommSettings. Smaller helpers wire up color picker label localization, dialog
 * managers, a temporary folder callback, re-centring of off-screen floating bars and PID monitor
 * preferences read from the INI file.
 */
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
using TALVINIA.Check.WindOINV4;
using DevComponents.DotNetBar;
using ErrorType = WindLDR.Globals.Enums.ErrorType;
using TALVINIA.Instructions;
using TALVINIA.Instructions.WNV3;
using TALVINIA.Instructions.WNV3.FTString;
using TALVINIA.Instructions.WNV3.FTString.FormattedConvert;
using TALVINIA.Instructions.WNV3.FTString.Move;
using TALVINIA.Instructions.WNV3.MathInstructions;
using TALVINIA.Instructions.WNV3.Numerical;
using FTAIStandardFormat = TALVINIA.Instructions.FTString.FormattedConvert.FTAIStandardFormat;
using FTDate = TALVINIA.Instructions.FTString.FTDate;
using FTSearch = TALVINIA.Instructions.FTString.FTSearch;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.Plugins;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.DataClasses;
using CommonDialog;
using WindLDR.Downloads;
using WindLDR.DrawingEngine;
using WindLDR.FBDPropertySheetManager;
using WindLDR.Global;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager;
using WindLDR.Serialization;
using WindLDR.MonitorSimulationManager.LadderMonitor;
using WindLDR.MonitorSimulationManager.WatchTableManager;
using WindLDR.CommandDispatcher;
using WindLDR.CommonInterfaces.Exceptions;
using WindLDR.CommonInterfaces.Serialization.Properties;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.ConfigurationManagement.SettingsManagement.Options;
using WindLDR.Docking;
using WindLDR.Dockings;
using WindLDR.ExceptionManager;
using WindLDR.ExceptionManager.FT1AException;
using WindLDR.FBDScreenManager;
using WindLDR.FBDScreenManager.Manager;
using WindLDR.FontManagement;
using WindLDR.Global.Interfaces;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Globals.Clipboard;
using WindLDR.Globals.Functions;
using WindLDR.Globals.GraphicsSettings;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.LadderToFBDRung;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Interface;
using WindLDR.MessageHandler;
using WindLDR.MonitorSimulationManager.Addressing;
using WindLDR.MonitorSimulationManager.LadderMonitor.Helper;
using WindLDR.MonitorSimulationManager.MonitorCommunication;
using WindLDR.PLCDataClasses;
using WindLDR.PLCDataClasses.FT1AToLadderConvert;
using WindLDR.PLCDataFileManager;
using WindLDR.ProjectSavingManager;
using WindLDR.RepresentationManager;
using WindLDR.Ribbon;
using WindLDR.TagManager;
using FB = FBCommonInterfaces;
using WindLDR.WCFNetNamedPipeService;
using Check = WindLDR.CommandDispatcher.Check;
using DataVariableType = WindLDR.Globals.DataVariableType;
using Exception = System.Exception;
using FunctionsHelper = WindLDR.Globals.Functions.GlobalFunctions;
using TALVINIAFunctions = WindLDR.Globals.Functions.TALVINIAFunctions;
using PLCType = WindLDR.Globals.PLCType;
using WindLDR.Globals.WindLDROptions.WindLDROptionsData;
using WindLDR.MonitorSimulationManager.LadderMonitor.PLCDataReadWrite;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Manager;
using WindLDR.WindLDRTask;
using WindLDR.WindLDRTask.MouseTask;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager;
using WindOINV3.RepresentationManager;
using WindOINV4.MonitorManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV3.WindOINNV3;
using WindOINV4.WindOINNV4;
using WindOINV3.WindOINNV3.Ver484;
using Serializer = WindLDR.Serialization.Serializer;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, INVServerToWindLDR
    {
        #region Common Functions

        /// <summary>
        ///     Initializes settings, language, services and the project when the main form is loaded.
        /// </summary>
        /// <param name="sender"> The event source.</param>
        /// <param name="e"> The event data.</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Any exception that escapes the steps below is logged by the catch at the end of this
            // method, and all remaining start-up steps are skipped; the process exits only where
            // Application.Exit is called.
            try
            {
                // The flag is only ever set here and never cleared. The later
                // IsLaunchedFromCommandLineArguments checks use it to skip the recovery dialog and
                // to open the command-line file at the end.
                if (CheckArgumentForPN4(commandLineArguments))
                    isLaunchedFromCommandLineArguments = true;

                // Stays empty outside WNV4 mode, so the ribbon AutoSize step below can only run in
                // WNV4 mode with English stored in NV4.INI.
                string preferredEnv = string.Empty;
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // Both mapping initializations run before the first read from the
                    // configuration database; Japanese is passed as the fallback when NV4.INI has
                    // no language entry.
                    WindOINV4.AutoMapperHelp.AutoMapperDelegate.Instance.InitializeAutoMapperManager();
                    GartaVan.AutoMapperHelpCommon.AutoMapperManager.InitialMapping();
                    preferredEnv = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile(
                        "NV4.INI", "LANGUAGE", "Language",
                        Languages.Japanese.ToString());
                }

                // Exact, case-sensitive comparison: only the literal "English" turns on ribbon
                // AutoSize.
                if (preferredEnv == "English")
                {
                    ribbonMain.AutoSize = true;
                }

                // Hooks this form's callback into the helper so that callers there get the
                // temporary folder for the current mode; each run of this method adds one more
                // subscription.
                WindOINV3.CDC.Helper.getTemporaryFolderPath += MainForm_getTemporaryFolderPath;

                //Initialize to default WindowSize for ScriptEditor Dialog
                ScriptEditorDialog.scriptEditorformWidth = 0;
                ScriptEditorDialog.scriptEditorformHeight = 0;

                // Check if we're in design mode. If so, do nothing.
                if (DesignMode) return;

                ConfigurationManager configurationManager = ConfigurationManager.Instance;
                // Both holders get the folder of the running executable. The factory-reset source
                // files and the TCE configuration path below are built from
                // ConfigurationManager.ApplicationPath, so it must be set first.
                ConfigurationManager.ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
                MessageHandler.ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
                string strPreferredEnvName;
                iniCollection = INICollection.Instance;

                // The INI path depends on WNV4 mode. This instance may be replaced by the
                // factory-reset block, and it is published through GlobalFunctions.WindLDRIni for
                // the rest of start-up.
                windLDRIniFile =
                    iniCollection.GetINIFile(
                        LadderSerialiser.GetINIFilePath( WindOINV3.WNVManager.Default.IsWNV4));

                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // The flag is captured before the preference file comparisons and handed to
                    // ChangeNV4PREFERENCESAfterCompare afterwards, so the value from before the
                    // compares is the one that gets applied.
                    bool autoStickMarkerTempData = CheckNV4PREFERENCESBeforeCompareForSetDeviceFlagValue();

                    ComapareNV4PreferfenceFile();
                    ComapareSimulatorPreferfenceFile();
                    CompareBACNetPreferfenceFile();
                    ComapareNV4PublicPreferfenceFile();

                    ChangeNV4PREFERENCESAfterCompare(autoStickMarkerTempData);
                    CopySampleLibFolder();
                    CopyEDSFolder();

                    // In WNV4 mode, start-up always begins with the new-project flag set.
                    WindOINV3.WNVManager.Default.IsNewProject = true;

                }

                // Published before SetModeOfApplicatin and every later step that reads the INI
                // file through GlobalFunctions.
                GlobalFunctions.WindLDRIni = windLDRIniFile;
                GlobalObjects.MainFormName = Name;

                //Set Application Mode
                SetModeOfApplicatin();

                try
                {
                    string strFTViewIni = string.Empty;
                    string strFTViewIniOriginal = string.Empty;
                    string strFTViewLayoutOriginal = string.Empty;
                    string strFTViewLayout = string.Empty;
                    string strFTViewFolder = string.Empty;
                    // A reset runs only when Display/FactoryReset reads "1"; a missing key falls
                    // back to "0" and skips it. The reset replaces the temporary copies of
                    // WINDLDR.ini and the layout file with the ones in the application folder.
                    if (windLDRIniFile.ReadValue("Display", "FactoryReset", "0") == "1")
                    {
                        //Original Project file path and name
                        strFTViewIniOriginal = ConfigurationManager.ApplicationPath + "\\WINDLDR.ini";
                        // The layout destination comes from LadderSerialiser, and the source is
                        // Layout.xml in the application folder; the INI destination is WINDLDR.ini
                        // in the temporary folder.
                        strFTViewLayout = LadderSerialiser.LayoutFilePath;

                        //Original Layout file path and name;
                        strFTViewFolder = ConfigurationManager.ApplicationPath +
                                          Path.DirectorySeparatorChar +
                                          Path.GetFileName(ConfigurationManager.ApplicationPath + "\\Layout.xml");

                        //Backup Project file path and name
                        strFTViewIni = LadderSerialiser.TempFolderPath + "\\WINDLDR.ini";

                        // Both source files must exist; otherwise ReInstallApplicationError is
                        // called and the temporary files are left as they are.
                        if (File.Exists(strFTViewIniOriginal) && File.Exists(strFTViewFolder))
                        {
                            // The destinations are deleted first because File.Copy without the
                            // overwrite flag throws when the target exists, while File.Delete does
                            // not throw for a file that is missing.
                            File.Delete(strFTViewIni);
                            File.Delete(strFTViewLayout);
                            File.Copy(strFTViewIniOriginal,strFTViewIni);
                            File.Copy(strFTViewFolder,strFTViewLayout); //Because of the reset need to update temp folder and layout file.

                            // Drops the collection's entry for the copied INI file and fetches the
                            // INI file again, then republishes it so that later reads use the
                            // reset contents.
                            iniCollection.RemoveINIFile(strFTViewIni);
                            windLDRIniFile =
                                iniCollection.GetINIFile(
                                    LadderSerialiser.GetINIFilePath(false));

                            GlobalFunctions.WindLDRIni = windLDRIniFile;


                        }
                        else
                        {
                            GlobalFunctions.ReInstallApplicationError();
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A failure during the reset is only written to the console; start-up
                    // continues with whichever INI instance is current at that point.
                    Console.WriteLine("Error in Factory Reset: " + ex.Message);
                }

                ReadProgramTypeFromWindLDRIni();
                if (invoker == TALVINIAApplications.PN4Viewer)
                {
                    // For this invoker the PLC type is fixed. All other invokers read "Default
                    // PLC" from Preferences, falling back to "OpenNet", and either value is then
                    // mapped to its actual display name.
                    selectedPLCType = "FT1A Touch";
                }
                else
                {
                    //get program type and PLC type from WINDLDR.INI
                    selectedPLCType = windLDRIniFile.ReadValue("Preferences", "Default PLC",
                        "OpenNet");
                }


                //Actual PLC display name will be used within WindLDR even FT1A.
                //Conflict between PLC type and program type was resolved when modifying WindLDR.INI. So, whether or not to remove the code below so that "ProgramType" entry in WindLDR.INI will be affected will be dediced.
                selectedPLCType =
                    GlobalFunctions.GetActualPLCDisplayName(selectedPLCType);

                // The language name comes from NV4.INI in WNV4 mode and from
                // WindLDROptions/SelectedLanguage in the main INI otherwise; both fall back to
                // Japanese. The value is handed to InitWindLDROptionData.
                strPreferredEnvName = string.Empty;
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    strPreferredEnvName = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile(
                        "NV4.INI", "LANGUAGE", "Language",
                        Languages.Japanese.ToString());
                }
                else
                {
                    strPreferredEnvName = windLDRIniFile.ReadValue("WindLDROptions", "SelectedLanguage",
                        Languages.Japanese.ToString());


                }


                // Add for BACnet.
                WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitializeBACNetManager();

                // The null check adds the encryption-check handler only when none is attached yet,
                // so it is not subscribed a second time.
                if (FunctionsHelper.IsPN4EncryptedOrNot == null)
                    FunctionsHelper.IsPN4EncryptedOrNot += WindOINV3.WNVManager.Default.IsPN4fileEncryptedOrNot;


                // Runs before the TCE language code and the localized title and message strings
                // below are read.
                InitWindLDROptionData(strPreferredEnvName);

                // Set the TCE base path.
                TCE.TCEManager.Instance.SetConfigPath(ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + ConfigurationManager.TCE_ConfigPath);

                // Set the Language for TCE Integration.
                TCE.TCEManager.Instance.SetLanguage(XMLResourceManager.GetLanguageCodeForTCE());

                // When CurrentType is 1, the trial suffix is appended to the title; otherwise
                // ApplicationTrial keeps its current value. The title itself is only set in WNV4
                // mode.
                if (CurrentType == 1)
                {
                    ApplicationTrial = XMLResourceManager.Default.GetMLString("WNV_TRIAL_VERSION_50");
                }

                if (WindOINV3.WNVManager.Default.IsWNV4)
                    mainForm.Text = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50") + ApplicationTrial;
                // With only an OK button the result is normally OK, so this condition ends
                // start-up. Application.Exit does not stop this method, which is why the return
                // follows it and no project is loaded.
                if (IsUTF8Checked())
                {
                    string Message = XMLResourceManager.Default.GetMLString("WNV_UTF8_CHECKED");
                    string Title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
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
                    // The version-up flag is raised only while the part library check runs; the
                    // finally block lowers it again even when the check throws.
                    GlobalFunctions.IsPartLibraryVerisonUP = true;
                    // The version-up runs only when exactly one process has this process's name,
                    // so a second running instance skips it.
                    if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length == 1)
                    {
                        var partLibHandler = new WindOINV3.DialogEventHandlers.PartLibraryVersionUpDlgHandler();
                        partLibHandler.CheckAndVersionUpPartLib();
                    }
                }
                catch (Exception e1)
                {
                    // A failed version-up is logged, and start-up goes on.
                    TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(e1.Message, e1.StackTrace, ErrorType.Exception), null);
                }
                finally
                {
                    GlobalFunctions.IsPartLibraryVerisonUP = false;
                }
                // Registers the handler that supplies localized color picker labels.
                InitDotnetBarControlLanguage();

                // check whether PLCType is FT1A or not
                if (!GlobalFunctions.IsFT1A(FunctionsHelper.GetEnumPLCTypeFromPLCName(selectedPLCType)))
                {
                    // Every non-FT1A PLC type uses the MICRO program type.
                    GlobalFunctions.ProgramType = FT1AProgramType.MICRO;
                }
                else
                {
                    // Change ProgramType if ProgramType == Extended and invoked from WindLDR (for PR2159)
                    if (GlobalFunctions.ProgramType == FT1AProgramType.Extended &&
                        Invoker == TALVINIAApplications.WindLDR)
                    {
                        // For FT1A, Extended is downgraded to MICRO only for the WindLDR invoker;
                        // other invokers keep Extended.
                        GlobalFunctions.ProgramType = FT1AProgramType.MICRO;
                    }
                }

                try
                {
                    // If re-initialization throws, the application exits without logging the
                    // exception, and the rest of start-up is skipped.
                    MainController.Instance.ReInitalizeInstanceValue();
                }
                catch
                {
                    Application.Exit();
                    return;
                }
                InitToolBarSerivce();

                //need to read the communication setting initially
                CommunicationDataSerializer cds = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia",
                    GlobalFunctions.GetWindLDRFolderName());
                // The shared CommSettings object is filled from WINDLDR.ini before the per-invoker
                // overrides below; these are applied in memory after the read.
                GlobalObjects.CommSettings = CommunicationSettings.GetInstance();
                cds.Read(GlobalObjects.CommSettings, WindOINV3.WNVManager.Default.IsWNV4);

                if (mainForm.Invoker == TALVINIAApplications.PN4Viewer)
                {
                    // For this invoker a USB connection is marked as USB CDC, and the Ethernet
                    // port is forced to 2537 whatever the stored value is.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
                    {
                        GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = true;
                    }
                    
                    GlobalObjects.CommSettings.EthernetComm.Port = 2537;
                }


                // The rung parameters, FBD preferences and script format settings are read before
                // the PLC type is published.
                ISerializer serializer = new LadderSerialiser();
                serializer.ReadRungParamters();

                WindLDROptions.WindLDROptionsData.FbdPreferences.ReadIniSettings(windLDRIniFile);

                // Runs after ReadIniSettings, so the FBD graphics properties are updated from
                // preferences that have just been read.
                global::FBDScreenManager.FBDGraphicsSettings.Settings.UpateAllProperties();

                ReadScriptFormatSettingData(windLDRIniFile);

                // The global PLC type is set from selectedPLCType here. The script manager is only
                // prepared for FT1A or FC6A; for other types scriptService is not assigned in this
                // method.
                GlobalFunctions.PLCType = FunctionsHelper.GetEnumPLCTypeFromPLCName(selectedPLCType);
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    scriptService = ScriptService.Instance;
                    scriptService
                        .PrepareScriptManager(
                            windLDRIniFile.ReadValue("Display", "ScriptFunctionList", true));
                }

                enumPLCTypes =
                    GlobalFunctions.PLCType; //It will be used when switching from Web Editor to Ladder Editor
                var configurationManagerForLocalizatwion = ConfigurationManager.Instance;
                // Runs after the option data and PLC type are set up. The QAT display update, file
                // history and tooltip set-up that follow come after it.
                ChangeUILanguage();

                MainController.Instance.UpdateQATDisplayForMultilingual();

                LoadFileHistory();
                InitializeApplicationmenuTooltip();
                LoadAutoCommentImportSettingsFromINI();

                // Register Instruction ToolBar Button
                toolBarService.RegisterInstructionToolBar(selectedPLCType, true);

                // Stays false when the invoker is WindLDR because the backup scan is skipped, so
                // in that case a file or new project is always opened below.
                bool isProjectRecovered = false;

                //check WindLDR or PN4Viewer is opened when invoked from other TALVINIA application
                if (invoker != TALVINIAApplications.WindLDR)
                {
                    //Register backup process path and project path which is current project.
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // In WNV4 mode, the current process and project are registered before the
                        // backup scan. Only the top level of the temporary folder is searched, for
                        // *.pn4 files in WNV4 mode and *.pjw files otherwise.
                        WindOINV3.WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
                        allBackedupProjects =
                            new ArrayList(Directory.GetFiles(LadderSerialiser.TempFolderPath, "*.pn4",
                                SearchOption.TopDirectoryOnly));
                        WindOINV3.WNVManager.Default.CheckRecoveryProjectOpenedForWNV4(allBackedupProjects);
                    }
                    else
                    {
                        allBackedupProjects =
                            new ArrayList(Directory.GetFiles(LadderSerialiser.TempFolderPath, "*.pjw",
                                SearchOption.TopDirectoryOnly));
                    }

                    //Activate other WindLDR process if That is exist
                    string productName = Application.ProductName;
                    // Messages each other process with the same name that IsWow64Process reports
                    // as running under WOW64, that is not this process and whose product name
                    // matches, passing this form's handle.
                    bool onWow64;
                    foreach (Process instance in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                    {
                        // Reading Handle or MainModule can throw for processes this one may not
                        // access; the empty catch skips such a process so the loop goes on to the
                        // rest.
                        try
                        {
                            WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.IsWow64Process(instance.Handle, out onWow64);
                            if (onWow64 && instance.Id != Process.GetCurrentProcess().Id &&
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

                    // Only warns, and deletes nothing. The count is strictly greater than the
                    // limit: with BackupFilesNumber 10, eleven files in the top level of the
                    // backup folder warn and ten do not.
                    if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.Backup)
                    {
                        string path = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.BackupFileLocation;
                        if (Directory.Exists(path) &&
                            Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly).Length >
                            WindOINV3.CDC.WindOINV4OptionsCDC.Instance.BackupFilesNumber)
                        {
                            mainForm.Activate();
                            string strCaption =
                                XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_TITLE");
                            string strMessage = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_BACKUP_FLIES_EXCEEDS_LIMITATION_50");
                            MessageBox.Show(strMessage, strCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    // The recovery dialog is offered only when there is at least one backup and
                    // the start was not from the command line. A successful recovery marks the
                    // project as modified.
                    if (!IsLaunchedFromCommandLineArguments && allBackedupProjects.Count > 0)
                    {
                        if (WindOINV3.WNVManager.Default.IsWNV4)
                            isProjectRecovered = MainController.Instance.ShowProjectRecoveryDialogForWNV4(allBackedupProjects);
                        else
                            isProjectRecovered = MainController.Instance.ShowProjectRecoveryDialog(allBackedupProjects);
                        if (isProjectRecovered)
                            MainController.Instance.SetModifiedFlag(-1, true);
                    }
                }

                LoadLayout(); //should be prior to opening any project to send host invoktion from PCWL.

                // The QAT frequent commands are reset before the default QAT items are set, and
                // the main ribbon tabs are made visible before any project is opened.
                ResetQatFrequentCommand();
                SetDefaultQatItems();
                ribTabWNVHome.Visible = true;
                ribTabWNVConfiguration.Visible = true;
                ribTabWNVOnline.Visible = true;
                ribTabWNVView.Visible = true;
                ribTabFormat.Visible = true;

                // The tag, MQTT and EIP dialog managers are set up after the layout is loaded and
                // before a project is opened.
                InitializeCommonDialogDelegate();

                // Without a recovered project, an empty openFilePath runs file menu command 2000,
                // while a set path is opened according to its extension.
                if (!isProjectRecovered)
                {
                    if (string.IsNullOrEmpty(MainForm.openFilePath))
                    {
                        MainController.Instance.ExcuteFileMenuCommand(2000);
                    }
                    else
                    {
                        MainController.Instance.OpenFile(Path.GetExtension(MainForm.openFilePath), MainForm.openFilePath);
                    }

                }

                Activate();

                // Both caution-skip flags default to false when their INI keys are absent.
                skipOnlineEditCautionForFC4A = windLDRIniFile.ReadValue("OnlineEdit", "Caution001", false);

                skipGeneralOnlineEditCaution = windLDRIniFile.ReadValue("OnlineEditCaution", "Enabled", false);

                ribTabWNVHome.Checked = true;

                // Any non-zero ModbusHex value turns hex display on; a missing key reads as 0.
                GlobalObjects.IsModbusHexChecked = windLDRIniFile.ReadValue("Display", "ModbusHex", 0) != 0;

                // The ribbon is expanded only when RibbonState reads "TRUE" in any letter case; a
                // missing key falls back to true.
                ribbonMain.Expanded = WindOINV3.ProjectDB.ConfigurationDataBase.Default.
                    GetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT",
                        "RibbonState", true.ToString()).ToUpperInvariant() == "TRUE";

                windLDRIniFile.ReadValue("WindLDROptions", "ThemeColor", string.Empty);

                // The screen tip style read here is applied to the ribbon controls and is also
                // stored as the toolbar service's current style.
                string selectedScreenTipStyle =
                    windLDRIniFile.ReadValue("WindLDROptions", "ScreeTipStyle",
                        string.Empty);
                string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                string windLDROptionsDataPublicPlaceFolderPath = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDefaultSaveLocation(myDocuments);

                SetCustomizationDataForWindLDROptions();

                //Set the ScreenTipStyle
                toolBarService.ApplySuperToolTipToRibbonControls(selectedScreenTipStyle);

                // QAT tooltips are set from the button name list built here, and the default QAT
                // items are then handed over as the reset state for the options.
                buttonNameListForQAT = GetButtonNameListForQAT();
                SetToolTipsForQAT(mainForm.MainRibbon.QuickToolbarItems, buttonNameListForQAT);

                // In the QAT item list loaded from .INI file, set the QAT default values retrived from .INI file.
                // These default values help reset QAT button(default).
                toolBarService.SetDefaultQATStateToWindLDROptions(defaultQATItems);

                toolBarService.CurrentScreenTipStyle = selectedScreenTipStyle;

                btnPrintSettings.Visible = true;

                // Reads the PID monitor settings from the Monitor section; a malformed value
                // throws and is caught by this method's outer catch.
                LoadPIDMonitorSettingsPreferencesToINI();

                // The upgrade check runs only for the NV4 invoker.
                if (invoker == TALVINIAApplications.NV4)
                {
                    LaunchUpgradeCheck();
                }

                try
                {
                    // The form, ribbon and status bar are handed to the screen entity manager
                    // before the WNV4 menu and project load use it. Errors in this block are
                    // logged, and start-up continues.
                    WindOINV3.WNVScreenEntityManager.Default.MainForm = this;
                    WindOINV3.WNVScreenEntityManager.Default.RibbonControl = ribbonMain;
                    WindOINV3.WNVScreenEntityManager.Default.WnvStatusBar = mainWNVStatusBar;

                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        CreateWnv3AppMenu();
                        WindOINV3.WNVScreenEntityManager.Default.UpdateMainRibbonControl(WindOINV3.CDC.ApplicationState.RibbonResizeAndFileMenu);
                        // The project is loaded with the recovered flag. After that, WNV recovery
                        // is enabled, the tab strip is hidden and dockSite2 fills the form.
                        LoadWNVProject(isProjectRecovered, false);
                        canRecoveryFileForWNV = true;
                        tabStrip1.Visible = false;
                        dockSite2.Dock = DockStyle.Fill;
                    }

                    // Runs in both modes, followed by a ribbon repaint.
                    SetUseQATItems();
                    ribbonMain.Invalidate();
                }
                catch (Exception ex)
                {
                    TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }

                //----------------------WNV---------------------------------
                Resize += MainForm_Resize;
                // After this point, each time the screen diagram panel becomes visible the diagram
                // is refreshed.
                panelDockContainerScreenDiagram.VisibleChanged += panelDockContainerScreenDiagram_VisibleChanged;
                isChangeDockTabControl = false;
                //----------------------WNV---------------------------------

                if (!isProjectRecovered && IsLaunchedFromCommandLineArguments)
                {
                    // The command-line file is opened through the Open button handler, and only
                    // when no project was recovered; "&Open" is passed as the sender.
                    MainForm.openFilePath = MainForm.FilePathFromCommandLine;
                    btnOpenWLR_Click("&Open", e);
                }

                // Task.Wait(int) takes milliseconds, so the UI thread blocks for up to three
                // minutes. After a timeout it simply continues, and a faulted task throws
                // AggregateException into the outer catch.
                if (WindOINV3.WNVManager.Default.WindLDRTask != null && !WindOINV3.WNVManager.Default.WindLDRTask.IsCompleted)
                    WindOINV3.WNVManager.Default.WindLDRTask.Wait(180000);
            }
            catch (Exception ex)
            {
                // Start-up errors are logged rather than rethrown, so Load returns normally.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void InitializeCommonDialogDelegate()
        {
            // The tag text box is initialized with a new SymbolTable(0) before the MQTT and EIP
            // managers are initialized.
            WindOINV4.TagManager.TagGlobalVariablesManager.InitializeTagTextBox(
                new SymbolTable(0));

            WindOINV3.DialogManager.CommonDelegateMQTT.Instance.InitializeMQTTManager();
            WindOINV3.DialogEventHandlers.CommonDelegate.CommonDelegateEtherNetIP.Instance.InitializeEIPManager();
        }

        /// <summary>
        /// when DockContainer Item Location is Out of the Visible screen, Apply DockContainer Default Location.
        /// </summary>
        /// <param name="dockContainer"> Tobe Checked is Out of the Visible screen. </param>
        private void CorrectDockContainerLocation(DockContainerItem dockContainer)
        {
            // Only a bar that is floating (not docked) and whose computed screen point is off the
            // visible screen is moved; docked bars keep their position.
            Bar bar = null;

            if (dockContainer.ContainerControl != null)
            {
                bar = dockContainer.ContainerControl as Bar;

                Point point = new Point(bar.PointToScreen(bar.Location).X, bar.PointToScreen(bar.Location).Y);

                if (bar != null && !bar.Docked && WindOINV3.CDC.Helper.IsOutOfVisibleScreen(point))
                {
                    int width = Screen.PrimaryScreen.Bounds.Width;
                    int height = Screen.PrimaryScreen.Bounds.Height;

                    // Centres the bar on the primary screen: on a 1920x1080 screen a 400x300 bar
                    // moves to (1920/2-400/2, 1080/2-300/2) = (760, 390).
                    bar.Location = new System.Drawing.Point(
                        width / 2 - bar.Width / 2,
                        height / 2 - bar.Height / 2);
                }
            }
        }

        /// <summary>
        /// The helper's temporary folder callback; it returns the folder chosen by WNV4 mode.
        /// </summary>
        public string MainForm_getTemporaryFolderPath()
        {
            return LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
        }

        private void InitDotnetBarControlLanguage()
        {
            // Subscribed from MainForm_Load; each call adds one more handler.
            LocalizationKeys.LocalizeString += LocalizationKeys_LocalizeString;
        }

        private void LocalizationKeys_LocalizeString(object sender, LocalizeEventArgs e)
        {
            // Only the theme-colors and standard-colors labels are supplied from the resource
            // strings and marked handled; any other key is left unhandled.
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
            // The diagram is refreshed only when the panel becomes visible, not when it is hidden.
            if (this.panelDockContainerScreenDiagram.Visible)
            {
                this.wnvScreenDiagram1.RefreshDiagram();
            }
        }

        private void LoadPIDMonitorSettingsPreferencesToINI()
        {
            // Reads the Monitor section into the shared preferences instance. Convert.ToBoolean
            // accepts "True"/"False" in any letter case and throws FormatException for other text,
            // which propagates to the caller.
            var instance = PIDMonitorSettingsPreferences.Instance;
            string value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVChart", "True");
            instance.PIDMonitorPVChart = Convert.ToBoolean(value);
            // Each color falls back to the instance's current color when its key is missing, so
            // absent entries leave the existing colors as they are.
            instance.PIDMonitorPVColor =
                Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVColor",
                    instance.PIDMonitorPVColor.ToArgb()));

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPChart", "True");
            instance.PIDMonitorSPChart = Convert.ToBoolean(value);
            instance.PIDMonitorSPColor =
                Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPColor",
                    instance.PIDMonitorSPColor.ToArgb()));

            // MV, high alarm and low alarm charts default to off; the PV and SP charts default to
            // on.
            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVChart", "False");
            instance.PIDMonitorMVChart = Convert.ToBoolean(value);
            instance.PIDMonitorMVColor =
                Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVColor",
                    instance.PIDMonitorMVColor.ToArgb()));

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmChart", "False");
            instance.PIDMonitorHighAlarmChart = Convert.ToBoolean(value);
            instance.PIDMonitorHighAlarmColor =
                Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmColor",
                    instance.PIDMonitorHighAlarmColor.ToArgb()));

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmChart", "False");
            instance.PIDMonitorLowAlarmChart = Convert.ToBoolean(value);
            instance.PIDMonitorLowAlarmColor =
                Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmColor",
                    instance.PIDMonitorLowAlarmColor.ToArgb()));

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAutoScalling", "False");
            instance.PIDMonitorAutoScalling = Convert.ToBoolean(value);

            // Convert.ToInt32 throws for non-numeric text. A missing key gives a range of 0 to
            // 400, 10000 plots and an interval of 100.
            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMaximumValue", "400");
            instance.PIDMonitorMaximumValue = Convert.ToInt32(value);

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMinimumValue", "0");
            instance.PIDMonitorMinimumValue = Convert.ToInt32(value);

            // Grid values are loaded between the range limits and the plot count and interval.
            LoadPIDMonitorSettingGridValuesFromINI(instance);

            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorNumberOfPlot", "10000");
            instance.PIDMonitorNumberOfPlot = Convert.ToInt32(value);
            value = windLDRIniFile.ReadValue("Monitor", "PIDMonitorInterval", "100");
            instance.PIDMonitorInterval = Convert.ToInt32(value);
        }

        #endregion
    }
}
