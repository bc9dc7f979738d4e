/*
 * Runs the version-up conversion of an older project inside a modal progress dialog and hands back
 * whether it succeeded through the constructor's ref parameter. The constructor stores the inputs,
 * then Init builds the dialog and shows it modally. The dialog's Shown event starts a background
 * thread running StartToVersionUp, and closing the dialog aborts that thread if it is still
 * running. StartToVersionUp takes exactly one of four routes, chosen from the global conversion
 * flags and the old version. It sizes the progress bar for that route and runs chained
 * VersionUpFor steps, each guarded by the value versionUpResult was left with. The shared fields
 * versionUpResult and oldProjectTemporaryFolderPath are rewritten along the way, and the temporary
 * folder goes back through EncryptDecryptFiles at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Enums;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Reflection;
using System.Diagnostics;

namespace WindOINV3.DialogEventHandlers
{
    partial class VersionUpProcessDialogHandlers
    {
        #region Fields

        /// <summary>
        /// The modal dialog whose progress bar, list view and controls this class drives; it is
        /// created in Init, and StartToVersionUp on the worker thread also sets its progress bar
        /// maximum.
        /// </summary>
        VersionUpProcessDialog versionUpProcessDialog;
        private string projectFilePath = string.Empty;
        /// <summary>
        /// Folder holding the old project's extracted files. Routes 1 and 2 replace it with
        /// WNVManager.Default.TemporaryFolderPath once their first stage succeeds, so the final
        /// EncryptDecryptFiles call works on whichever folder the field holds by then.
        /// </summary>
        private string oldProjectTemporaryFolderPath = string.Empty;
        /// <summary>
        /// Version string of the project being opened; it is compared against thresholds such as
        /// "1.1.0" to decide which steps run and how large the progress bar maximum must be.
        /// </summary>
        private string oldVersion = string.Empty;
        /// <summary>
        /// Overall outcome, written on the worker thread and copied to the caller's ref parameter
        /// once the dialog has closed; it keeps its default of false on any path that never assigns
        /// it, such as a failed first stage in routes 1 and 2.
        /// </summary>
        bool versionUpResult;
        /// <summary>
        /// Passed unchanged to every EncryptDecryptFiles call as its third argument.
        /// </summary>
        bool isUpload;
        /// <summary>
        /// Worker thread running StartToVersionUp; it is kept in a field so FormClosed can abort it
        /// if the dialog is closed while it is still alive.
        /// </summary>
        Thread subThread;

        /// <summary>
        /// Localized status texts, looked up once when the handler is constructed; versionUpFailed
        /// is the text written against the last process entry when conversion fails.
        /// </summary>
        string versionUpCompleted = XMLResourceManager.Default.GetMLString("WNV_CONVERT_PROJECT_COMPLETED_50");
        string versionUpFailed = XMLResourceManager.Default.GetMLString("WNV_CONVERT_PROJECT_FAILED_50");
        string versionUpClose = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_CLOSE_50");

        string versionUpConvertingProjectMessage = XMLResourceManager.Default.GetMLString("WNV_CONVERT_PROJECT_MESSAGE_50");

        /// <summary>
        /// Project file names built from the project name plus the extension each query returns.
        /// Field initializers run before the constructor body, so these use
        /// WNVManager.Default.ProjectName as it is when the handler is created, not any name
        /// assigned later during conversion.
        /// </summary>
        string b2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
        string m2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn();
        string c2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn();
        string l2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn();
        string p2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();
        string t2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
        string v2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn();
        string u2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn();
        string s2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn();
        string q2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn();
        string e2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn();
        string d2fFileName = WNVManager.Default.ProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn();

        /// <summary>
        /// Status entries for the dialog's process list. On failure the last key is taken as the
        /// step that failed.
        /// </summary>
        Dictionary<string, string> currentProcessList = new Dictionary<string, string>();

        #endregion

        #region Constructor

        /// <summary>
        /// From the caller's point of view the whole conversion is synchronous. Init shows the
        /// dialog modally, so the constructor returns, and copies versionUpResult into result, only
        /// after the dialog has closed. The fields must be stored before Init, because the worker
        /// started from the dialog reads them.
        /// </summary>
        public VersionUpProcessDialogHandlers(string projectFilePath, string oldProjectTemporaryFolderPath, string oldVersion, bool isUplaod, ref bool result)
        {
            this.projectFilePath = projectFilePath;
            this.oldProjectTemporaryFolderPath = oldProjectTemporaryFolderPath;
            this.oldVersion = oldVersion;
            this.isUpload = isUplaod;
            Init();
            // Read after ShowDialog has returned; if the dialog closed before the worker finished,
            // this is whatever value the worker had set up to that point.
            result = versionUpResult;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates and configures the dialog, wires its events, then blocks in ShowDialog until the
        /// dialog closes. SubscribeEvents must come before ShowDialog, or the Shown handler that
        /// starts the conversion would never be attached in time.
        /// </summary>
        void Init()
        {
            versionUpProcessDialog = new VersionUpProcessDialog();

            #region Bidi
            // Applies the current language's strings to the dialog's controls before it is
            // displayed.
            MultiLanguage.Default.UpdateStrings(versionUpProcessDialog);
            #endregion

            // Turns on the progress bar's text display.
            versionUpProcessDialog.versionUpProgressBar.TextVisible = true;
            // DoubleBuffered is a protected Control property, so it is set through reflection on
            // the list view instance to reduce flicker while entries change during conversion.
            versionUpProcessDialog.versionUpProcessListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(versionUpProcessDialog.versionUpProcessListView, true, null);

            SubscribeEvents();

            versionUpProcessDialog.ShowDialog();
        }

        /// <summary>
        /// Attaches the two handlers that start and stop the worker thread.
        /// </summary>
        void SubscribeEvents()
        {
            // Shown is raised only the first time a form is displayed, so exactly one worker is
            // started per dialog, and only once the dialog is on screen.
            versionUpProcessDialog.Shown += new EventHandler(versionUpProcessDialog_Shown);
            versionUpProcessDialog.FormClosed += new FormClosedEventHandler(versionUpProcessDialog_FormClosed);
        }

        /// <summary>
        /// Prepares the manager and starts the conversion thread; anything thrown while doing so is
        /// logged and no worker runs.
        /// </summary>
        void versionUpProcessDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // Runs on the UI thread before the worker exists, so StartToVersionUp never runs
                // ahead of it.
                WNVManager.Default.BeforeLoadProject();

                // StartToVersionUp runs off the UI thread so the modal dialog keeps processing
                // messages while the steps execute.
                subThread = new Thread(StartToVersionUp);
                // A thread's culture is assigned before Start so that every step on the worker
                // runs under it from the first line.
                subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                subThread.Start();
            }
            catch (Exception ex)
            {
                // Only logged: the dialog stays open with no conversion running until it is
                // closed, and the caller then receives false.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Stops a conversion still running when the dialog closes, so the worker does not outlive
        /// the dialog. A thread that has finished, or was never started, is left alone.
        /// </summary>
        void versionUpProcessDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // IsAlive turns false once StartToVersionUp returns, so a completed conversion is not
            // touched.
            if (subThread != null && subThread.IsAlive)
            {
                try
                {
                    // Abort interrupts the worker wherever it is. Remaining steps, the failure
                    // report and the final EncryptDecryptFiles in StartToVersionUp may then not
                    // run, and that method's catch receives the abort and logs it.
                    subThread.Abort();
                }
                catch (ThreadAbortException ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }
            }
        }

        /// <summary>
        /// Worker-thread body. It picks a route, sets the progress bar maximum for that route, runs
        /// the conversion steps, reports a failure, re-encrypts the temporary folder and restores
        /// the P2F read flag. Any exception is logged by the catch at the end and skips everything
        /// after the point where it was thrown, including the final EncryptDecryptFiles call.
        /// </summary>
        void StartToVersionUp()
        {
            try
            {
                // Set true through the ref argument of VersionUpForNV2484ToNV4, or by route 4.
                // While it is true, no failure message is shown even when versionUpResult is
                // false.
                bool converted = false;
                // Version of the running program. A project older than this takes route 3, and any
                // other project takes route 4, unless route 1 or 2 applies first.
                string currentExecuteProgramVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
                // Handed to the converter helper before any step runs, so every step sees the
                // version the project started from.
                WindOINV4.NV4Converter.Common.NV4ConverterHelper.SetOriginalVersion(oldVersion);

                // Both globals are set before any step reads project files. The P2F flag is set
                // back to true after the steps, and the Windows-1258 flag stays true for
                // everything that follows.
                GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = true;
                GlobalFunctions.IsNeedToDecryptP2FBeforeRead = false;

                // Route 1: the NV2 conversion flag is set and CheckNV2Version48x accepts
                // oldVersion. Routes are tested in this order, so an old version matching both the
                // NV2 and NV3 checks takes this one.
                if (GlobalFunctions.IsConvertingOldProjectFromNV2 && WNVManager.Default.CheckNV2Version48x(oldVersion))
                {
                    // One tick per screen file for each per-screen pass, plus fixed ticks for
                    // project-wide passes; the inline comments tie each term to its step. There
                    // are 16 screen-file terms and constants summing to 62, so 10 screen files
                    // give 16 × 10 + 62 = 222. GetScreenFiles is called afresh for every term.
                    versionUpProcessDialog.versionUpProgressBar.Maximum = 7 + //  SetupVariables()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + //  PopulateMultiStageActionTable()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + //  ModifyProjectSize(keypad setting)
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + //  ConvertParameterReference()
                                                                            3 + // ConvertParameterReference(Send + receive upload)
                                                                            2 + // ConvertTouchSwitchStatus()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 4 + // ConvertTouchSwitchMomentaryDuration() 
                                                                            2 + // ConvertTouchSwitchMomentaryDuration()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyCommandTouchSwitchActionFromMomentaryToMomentary()
                                                                            2 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyTriggerConditionTouchSwitchActionFromMomentaryToMomentary()
                                                                            2 +
                                                                            4 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count +
                                                                            6 + // ModifyDigitalLamp()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateOldTextboxForFFloatStyle()
                                                                            2 + // UpdateContactModePulldownList()
                                                                            3 + // UpdateNotConfigContactMode()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyRelativeAddressOutputTypeWithMaskingIndicator()
                                                                            3 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateProjectForSoundAddresses() to UpdateProjectForAnimation()
                                                                            3 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count +
                                                                            4 + // UpdateProjectForTagScreenSwitchingTagCondition
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // Modify Digital Clock Control And ModifyDigitalClockCondition
                                                                            2 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateLegacyNoffset() + UpdateForRetypeFloat
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateForRetypeFloat
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateLegacyNoffset() + UpdateForRetypeString
                                                                            2 +
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateForRetypeString
                                                                            1 +
                                                                            1; // ConverterFilesForNV0110() project settings (t2f) entry

                    // converted goes in by ref and may be set during the first stage; it then
                    // decides whether the failure message further down is shown.
                    VersionUpForNV2484ToNV4(ref converted);
                }
                else if (GlobalFunctions.IsConvertingOldProjectFromNV3 && WNVManager.Default.CheckNV3Version(oldVersion))
                {
                    // Route 2 sizing has 18 screen-file terms and constants summing to 70, so 10
                    // screen files give 18 × 10 + 70 = 250. The count is taken from the original
                    // temporary folder before the first stage moves the field to a new one.
                    versionUpProcessDialog.versionUpProgressBar.Maximum = 3 + WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // SetupVariables()
                                                                            7 + // PopulateMultiStageActionTable()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + //  ModifyProjectSize(keypad setting)
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + //  ConvertParameterReference()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 +
                                                                            3 + // ConvertParameterReference(Send + receive upload)
                                                                            2 + // ConvertTouchSwitchStatus()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 4 + // ConvertTouchSwitchMomentaryDuration() 
                                                                            2 + // ConvertTouchSwitchMomentaryDuration()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyCommandTouchSwitchActionFromMomentaryToMomentary()
                                                                            2 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyTriggerConditionTouchSwitchActionFromMomentaryToMomentary()
                                                                            2 +
                                                                            4 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count +
                                                                            6 + // ModifyDigitalLamp()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateOldTextboxForFFloatStyle()
                                                                            2 + // UpdateContactModePulldownList()
                                                                            3 + // UpdateNotConfigContactMode()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // ModifyRelativeAddressOutputTypeWithMaskingIndicator()
                                                                            3 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateProjectForSoundAddresses() to UpdateProjectForAnimation()
                                                                            3 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count +
                                                                            4 + // UpdateProjectForTagScreenSwitchingTagCondition
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2 + // Modify Digital Clock Control And ModifyDigitalClockCondition
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 5 + // UpdateNetworkHMIIP()
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateLegacyNoffset() + UpdateForRetypeFloat
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateForRetypeFloat
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateLegacyNoffset() + UpdateForRetypeString
                                                                            2 +
                                                                            1 +
                                                                            WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + // UpdateForRetypeString
                                                                            1 +
                                                                            1; // ConverterFilesForNV0110() project settings (t2f) entry

                    // First stage for an NV3 project. Only if it returns true is the result handed
                    // on to the same NV2 chain as route 1. If it fails, versionUpResult stays
                    // false, converted stays false, and the NV3 failure message follows.
                    if (VersionUpForNV3Ver578())
                    {
                        // Raised before the NV2 chain runs, so anything checking the NV2 flag
                        // during the chain treats this project as an NV2 conversion; this method
                        // never lowers it again.
                        GlobalFunctions.IsConvertingOldProjectFromNV2 = true;
                        // The project name and folder now refer to the first stage's output rather
                        // than the original project. The folder field is also what the final
                        // EncryptDecryptFiles call in this method uses.
                        WNVManager.Default.OldProjectName = WNVManager.Default.VersionUpProjectName;
                        oldProjectTemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                        // Route 2 shares the converted flag with route 1, so a value set during
                        // the NV2 first stage also suppresses the failure message here.
                        VersionUpForNV2484ToNV4(ref converted);
                    }
                }
                else if (CDC.Helper.CompareVersion(oldVersion, currentExecuteProgramVersion) == WNVManagerConstants.VersionCompareResult.IsLess)
                {
                    // Route 3 covers a project older than the running program. Each threshold the
                    // old version is below adds that step's ticks, mirroring the version checks of
                    // the steps below. For oldVersion 2.1.3 and 10 screen files, the 2.2.0, 2.3.0,
                    // 3.0.0, 3.1.0, 3.2.0, 3.3.0 and 3.4.0 checks add 14, 12, 1, 11, 12, 11 and 1,
                    // giving 62.
                    int maximumProgress = 0;

                    if (CDC.Helper.CompareVersion(oldVersion, "1.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // A plain assignment gives the same total as += here, because
                        // maximumProgress is still 0 at this point.
                        maximumProgress = (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count * 1) + 2;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 2;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.4.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 3;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {

                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.6.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // The 1.6.0 threshold adds nothing; the same holds for 1.16.0 and 2.0.0
                        // further down, matching the blocks below that run no conversion step for
                        // those ranges.
                        maximumProgress = maximumProgress;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 4;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.9.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.10.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 3;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.11.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 4);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.12.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 6);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.13.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 2;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.14.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 3);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.15.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 3);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "1.16.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress = maximumProgress;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "2.0.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress = maximumProgress;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "2.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 3);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "2.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 4);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "2.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "3.0.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 1;
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "3.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 1);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "3.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 2);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "3.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += (WNVManager.Default.GetScreenFiles(oldProjectTemporaryFolderPath).Count + 1);
                    }
                    if (CDC.Helper.CompareVersion(oldVersion, "3.4.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        maximumProgress += 1;
                    }
                    // Assigned once, after all thresholds are summed and before any step runs.
                    versionUpProcessDialog.versionUpProgressBar.Maximum = maximumProgress;

                    // Only projects at 3.1.0 or later go through EncryptDecryptFiles with false
                    // before the steps. The call with true after the steps is made whichever route
                    // ran.
                    if (CDC.Helper.CompareVersion(oldVersion, "3.1.0") != WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        CDC.Helper.EncryptDecryptFiles(oldProjectTemporaryFolderPath, false, isUpload);
                    }

                    // Version 1.0.0 ~ 1.1.0
                    if (CDC.Helper.CompareVersion(oldVersion, "1.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // Steps run from the oldest range to the newest. A step runs only when
                        // oldVersion is below its block's upper threshold and the preceding block
                        // left versionUpResult true. For oldVersion 1.12.3 the first step to run
                        // is VersionUpForNV0113, since 1.12.3 is below 1.13.0 but not below
                        // 1.12.0; every later block's threshold is also above it.
                        this.versionUpResult = VersionUpForNV110();
                    }
                    else
                    {
                        // A project already at 1.1.0 or later needs no first step, so the chain
                        // starts from a true result.
                        this.versionUpResult = true;
                    }

                    // Version 1.1.0 ~ 1.2.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV120();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.2.0 ~ 1.3.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV130();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.3.0 ~ 1.4.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.4.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV140();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.4.0 ~ 1.5.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV150();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.5.0 ~ 1.6.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.6.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // The 1.5.0 to 1.6.0 range has no conversion step, and unlike its
                        // neighbours this block has no else branch.
                        this.versionUpResult = true;
                    }

                    // Version 1.6.0 ~ 1.7.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV170();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.7.0 ~ 1.8.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV180();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.8.0 ~ 1.9.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.9.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV190();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.9.0 ~ 1.10.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.10.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0110();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.10.0 ~ 1.11.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.11.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0111();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.11.0 ~ 1.12.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.12.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0112();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.12.0 ~ 1.13.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.13.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0113();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.13.0 ~ 1.14.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.14.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0114();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.14.0 ~ 1.15.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.15.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0115();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.15.0 ~ 1.16.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "1.16.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // The 1.16.0 and 2.0.0 thresholds have no step either, and both branches
                        // of these two blocks assign the same value.
                        this.versionUpResult = true;
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 1.16.0 ~ 2.0.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "2.0.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = true;
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 2.0.0 ~ 2.1.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "2.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // Conversion resumes with the 2.0.0 to 2.1.0 range, whose step runs for
                        // any project below 2.1.0 that reached this block with a true result.
                        this.versionUpResult = VersionUpForNV0201();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 2.1.0 ~ 2.2.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "2.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0202();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 2.2.0 ~ 2.2.5
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "2.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // The threshold checked is 2.3.0, while the range comment names 2.2.5; the
                        // code runs this step for any version below 2.3.0.
                        this.versionUpResult = VersionUpForNV0203();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 2.2.5 ~ 3.0.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "3.0.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0300();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 3.0.0 ~ 3.1.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "3.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0301();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 3.1.0 ~ 3.2.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "3.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0302();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 3.2.0 ~ 3.3.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "3.3.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        this.versionUpResult = VersionUpForNV0303();
                    }
                    else
                    {
                        this.versionUpResult = true;
                    }

                    // Version 3.3.0 ~ 3.4.0
                    if (this.versionUpResult == true && CDC.Helper.CompareVersion(oldVersion, "3.4.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                    {
                        // The last block has no else branch, so versionUpResult keeps this step's
                        // return value, or the previous block's value when the step does not run.
                        this.versionUpResult = VersionUpForNV0304();
                    }
                }
                else if (CDC.Helper.CompareVersion(oldVersion, currentExecuteProgramVersion) != WNVManagerConstants.VersionCompareResult.IsLess)
                {
                    // Route 4: the project is as new as the running program or newer, so nothing
                    // is converted and both flags report success.
                    converted = true;
                    versionUpResult = true;
                }

                // A failure is reported only when versionUpResult is false and converted was never
                // set; route 4 never reaches this.
                if (!versionUpResult && !converted)
                {
                    // The last key in currentProcessList is taken as the step that failed, and its
                    // status is set to the failed text. With an empty list, ElementAt(-1) throws,
                    // and the catch below logs it, skipping the message and the re-encryption.
                    UpdateProgressList(currentProcessList.Keys.ElementAt(currentProcessList.Keys.Count - 1), versionUpFailed);

                    // NV3 projects get a message naming WNVManager.Default.OldProjectName. That
                    // name has already been replaced by VersionUpProjectName if the first stage
                    // succeeded. Other projects get a fixed invalid-file message with no name.
                    if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        PopupMessageBoxOnUIThread(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_FILE_50"), WNVManager.Default.OldProjectName),
                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        PopupMessageBoxOnUIThread(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_WNV2_PROJECT_FILE_50"),
                                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    }
                }

                // Runs on every route that gets this far, including route 4. It works on
                // oldProjectTemporaryFolderPath as it stands now, which routes 1 and 2 may have
                // pointed at the first stage's output folder.
                CDC.Helper.EncryptDecryptFiles(oldProjectTemporaryFolderPath, true, isUpload);
                // Restores the value cleared at the start of this method, once the steps and
                // re-encryption are done.
                GlobalFunctions.IsNeedToDecryptP2FBeforeRead = true;

                // Runs once the result is known, whether the conversion succeeded, failed or was
                // not needed.
                EnableDisableControls();

                // Only NV3 conversions close the dialog from here. For other routes the dialog
                // stays open until it is closed, and only then does the constructor return.
                if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                {
                    AutoCloseDialog();
                }
            }
            catch (Exception ex)
            {
                // Only logged: versionUpResult keeps the value it had when the exception occurred,
                // and that is what the constructor hands back once the dialog closes.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs the NV2 first stage, then, if it returns true, every step from the 1.1.0 range to
        /// the 3.4.0 range in order, with no version checks. Each step runs only while
        /// versionUpResult is still true, so the first failing step leaves false as the result and
        /// all later steps are skipped. If the first stage fails, nothing else runs and
        /// versionUpResult is left as it was. The parameter is the caller's converted flag, passed
        /// straight to the first stage.
        /// </summary>
        void VersionUpForNV2484ToNV4(ref bool failedForOtherReasons)
        {
            // NV2(4.85) -> NV4
            if (VersionUpForNV2484(ref failedForOtherReasons))
            {
                // Raised for the duration of the chain and cleared at the end. An exception from
                // any step propagates to StartToVersionUp's catch and leaves it set.
                WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.IsFromNV2 = true;
                // Points the project name and the folder field at the first stage's output before
                // the chain runs. In route 2 these same assignments were already made after the
                // NV3 stage and are now made again after the NV2 stage.
                WNVManager.Default.OldProjectName = WNVManager.Default.VersionUpProjectName;
                oldProjectTemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

                // Version 1.0.0 ~ 1.1.0
                versionUpResult = VersionUpForNV110();

                // Version 1.1.0 ~ 1.2.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV120();
                }

                // Version 1.2.0 ~ 1.3.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV130();
                }

                // Version 1.3.0 ~ 1.4.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV140();
                }

                // Version 1.4.0 ~ 1.5.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV150();
                }

                // Version 1.6.0 ~ 1.7.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV170();
                }

                // Version 1.7.0 ~ 1.8.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV180();
                }

                // Version 1.8.0 ~ 1.9.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV190();
                }

                // Version 1.9.0 ~ 1.10.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0110();
                }

                // Version 1.10.0 ~ 1.11.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0111();
                }

                // Version 1.11.0 ~ 1.12.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0112();
                }

                // Version 1.12.0 ~ 1.13.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0113();
                }

                // Version 1.13.0 ~ 1.14.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0114();
                }

                // Version 1.14.0 ~ 1.15.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0115();
                }

                // Version 2.0.0 ~ 2.1.0
                if (this.versionUpResult == true)
                {
                    // There are no steps here for the 1.5.0 to 1.6.0, 1.15.0 to 1.16.0 and 1.16.0
                    // to 2.0.0 ranges, matching the blocks in StartToVersionUp that only set the
                    // result, so 1.15.0 leads straight to 2.1.0.
                    this.versionUpResult = VersionUpForNV0201();
                }

                // Version 2.1.0 ~ 2.2.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0202();
                }

                // Version 2.2.0 ~ 2.2.5
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0203();
                }

                // This extra step runs only for NV3 projects. It sits between VersionUpForNV0203
                // and VersionUpForNV0300, and like the others it is skipped once a step has
                // failed.
                if (GlobalFunctions.IsConvertingOldProjectFromNV3 && this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0300OnlyWhenOpenNV3Project();
                }

                // Version 2.2.5 ~ 3.0.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0300();
                }

                // Version 3.0.0 ~ 3.1.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0301();
                }

                // Version 3.1.0 ~ 3.2.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0302();
                }

                // Version 3.2.0 ~ 3.3.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0303();
                }

                // Version 3.3.0 ~ 3.4.0
                if (this.versionUpResult == true)
                {
                    this.versionUpResult = VersionUpForNV0304();
                }

                // This line sits inside the success branch, so the flag is left untouched when the
                // first stage fails and is cleared only when the whole chain returns normally.
                WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.IsFromNV2 = false;
            }
        }
        #endregion
    }
}
