/*
 * Saves the open project and answers the inter-process messages sent by the application that
 * launched this one. SaveProjectToFile writes the cross-reference data to an XRF file in the
 * temporary folder and copies it beside the project and into a sub-folder. It then saves the
 * project, clears the modified flags and refreshes the toolbar and project tree. The two Init
 * methods create a communicator and subscribe handlers to its messenger by message id.
 * WM_TEMP_FOLDER_PATH stores the folder and file names on NV2IComCommunicator, and WM_OPEN_PROJECT
 * later reads them back. WM_PARENT_HWND starts a watchdog timer that closes this program once the
 * window's owning process is gone.
 */
#region Includes...
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using FBCommonInterfaces;
using ICom;
using WindLDR.CommunicationManager.TCE;
using WindLDR.DataClasses;
using WindLDR.DataClasses.CommunicationManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

#endregion Includes...

namespace WINDLDR
{
    using Globals = WindLDR.Globals;
    public partial class MainController
    {
        #region Create New Application


        #endregion Create New Application

        #region Save Project 
        /// <summary>
        ///     Save Project to file
        /// </summary>
        /// <param name="proceedWithSave">check if prompt is needed</param>
        /// <param name="filePath"> file path</param>
        /// <param name="tempFolderPath">temperory folder path</param>
        /// <param name="activeDocumentPath">the current active file name</param>
        /// <param name="dialogResult">Dialog Result</param>
        /// <returns></returns>
        public virtual bool SaveProjectToFile(bool proceedWithSave, string filePath, string tempFolderPath, string activeDocumentPath, DialogResult dialogResult)
        {
            // Skipping the save still counts as success. Every path that reaches a return
            // statement returns true, so callers cannot use the result to tell a saved project
            // from a cancelled or failed one.
            if (!proceedWithSave || dialogResult != DialogResult.OK)
                return true;
            try
            {
                // A read-only project file is not overwritten. The user is warned and sent to Save
                // As instead, and proceedWithSave is cleared so the in-place save steps below are
                // skipped.
                if (File.Exists(activeDocumentPath))
                {
                    if ((new FileInfo(activeDocumentPath)).IsReadOnly == true)
                    {
                        string warning = xmlResourceManager.GetMLString("WARNING_0");

                        // The resource text uses "%s" rather than a .NET format placeholder, so
                        // the path is put in with Replace. string.Format is given no arguments
                        // here and passes the text through unchanged.
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", activeDocumentPath),
                            warning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        proceedWithSave = false;
                        SaveFileAs("WindLDR Project File (*.pjw)|*.pjw");
                    }
                }

                // This stays false after the read-only branch, so only the cross-reference refresh
                // and window update after the try block run in that case.
                if (proceedWithSave)
                {
                    var oldCrossRefFile = string.Empty;
                    var newCrossRefFile = string.Empty;
                    var newCRW = ExportCRWData();
                    string fileName = string.Empty;
                    // The XRF name follows the project being saved. It comes from filePath
                    // normally, or from the panel project's current file name when IsWNV4 is set.
                    if (!WindOINV3.WNVManager.Default.IsWNV4)
                        fileName = Path.GetFileNameWithoutExtension(filePath);
                    else
                        fileName = Path.GetFileNameWithoutExtension(WindOINV3.WNVManager.Default.CurrentProjectFileName);
                    // The folder and file name are joined by plain concatenation, so
                    // tempFolderPath must already end with a separator. For example, a
                    // tempFolderPath ending in "tmp\" and a fileName of "Line1" give
                    // "tmp\Line1.XRF".
                    string temporaryNewXrfFile = Path.ChangeExtension(tempFolderPath + fileName, ".XRF");
                    // The XRF file is only serialized for the WindLDR invoker or in IsWNV4 mode.
                    // The copy steps at 89 rely on this file existing, and they run only for the
                    // WindLDR invoker.
                    if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.WindLDR || WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        var tagFileHandler = new TagFileSerializer();
                        tagFileHandler.SerializeCRWLst(temporaryNewXrfFile, this.ExportCRWData());
                    }
                    if (!WindOINV3.WNVManager.Default.IsWNV4)
                        TCE.TCEManager.Instance.RefreshCRWData(newCRW);
                    // Custom HTML files are removed only when the current PLC cannot use them. The
                    // system HTML data and the web page editor system files are deleted on every
                    // save that reaches this point.
                    if (!IsPLCSupportsCustomHTML())
                    {
                        DeleteAllCustomHTMLFiles(null);
                    }
                    CustomHtmlData.DeleteSystemHtmlData();
                    CustomHtmlData.DeleteWebPageEditorSystemFiles();
                    // The order matters here. The fresh temporary XRF is first copied beside the
                    // project file. Any stale copies in the temporary folder and its sub-folder
                    // are deleted. The project-side copy is then copied back, so the temporary
                    // file matches what sits next to the project.
                    if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.WindLDR)
                    {
                        oldCrossRefFile = Path.ChangeExtension(activeDocumentPath, ".XRF");
                        File.Copy(temporaryNewXrfFile, oldCrossRefFile, true);
                        // strTemp names a sub-folder of tempFolderPath. The copy at 119 puts a
                        // second XRF there, after that folder has been created.
                        newCrossRefFile = Path.ChangeExtension(tempFolderPath + strTemp + fileName, ".XRF");
                        if (File.Exists(newCrossRefFile))
                            File.Delete(newCrossRefFile);
                        if (File.Exists(temporaryNewXrfFile))
                            File.Delete(temporaryNewXrfFile);
                        File.Copy(oldCrossRefFile, temporaryNewXrfFile, true);
                    }
                    Instance.SaveProject();

                    // Reached only after the project itself has been written by SaveProject above.
                    IProgramEditor currentActiveProgramFile = GetMainProgram();

                    // In the panel editor's mode there is no main program: 032's copy of this save had no such step.
                    if (!WindOINV3.WNVManager.Default.IsWNV4 && constProjectFileName != Path.GetFileNameWithoutExtension(currentActiveProgramFile.FileName))
                    {
                        // Pushes the new cross-reference data into the tag editor's record of the
                        // main program. This happens only outside IsWNV4 mode and when the main
                        // program's file name differs from constProjectFileName.
                        UpdateTCEProgramFile(currentActiveProgramFile, newCRW);
                    }

                    if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.WindLDR)
                    {
                        // The launching tool is told the file was saved before the sub-folder copy
                        // is made.
                        mainForm.WCFIComCommunicator.SendSaveNotification(activeDocumentPath);

                        //save xrf file in temporary directory for HGxG
                        if (!(Directory.Exists(tempFolderPath + strTemp)))
                        {
                            Directory.CreateDirectory(tempFolderPath + strTemp);
                        }
                            // Both paths were set at 91 and 93 in the same invoker branch, so they
                            // are never empty here.
                            File.Copy(oldCrossRefFile, newCrossRefFile, true);
                    }

                    // When a backup path has been supplied, the copy at that path is replaced by
                    // the project file just saved. The source path is rebuilt from the active
                    // document's parent folder and file name.
                    if (!(String.IsNullOrEmpty(backupPathForWCF)))
                    {
                        string projectNameForBackupCopy = (GlobalFunctions.AppendDirectorySeparator(Directory.GetParent(activeDocumentPath).FullName) + Path.GetFileName(Path.GetFileName(activeDocumentPath)));
                        //Delete the backup copy as the file is being saved..
                        if (File.Exists(backupPathForWCF)) File.Delete(backupPathForWCF);
                        File.Copy(projectNameForBackupCopy, backupPathForWCF);
                    }
                    //Mark Main Program as unmodified
                    mainForm.FBDScreenManager.SetModifiedFlagForAllPrograms(false);
                    //Mark Main Program as unmodified
                    mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                    //Set Program Name in Root Node
                    mainForm.ProjectWindow.SetFileName(Path.GetFileName(activeDocumentPath));
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    //Change Save Button State
                    mainForm.EnableSaveButton(false);
                    // File history is kept only when not running as the WindLDR invoker. In IsWNV4
                    // mode the panel project's save path is recorded instead of the active
                    // document path.
                    if (mainForm.Invoker != Globals.Enums.TALVINIAApplications.WindLDR)
                    {
                        if (!WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            mainForm.AddToFileHistory(activeDocumentPath);
                        }
                        else
                        {
                            mainForm.AddToFileHistory(WindOINV3.WNVManager.Default.CurrentProjectSavePath);
                        }
                    }

                    // A saved project makes the pending auto-backup obsolete. The backup is
                    // deleted and the backup timer is restarted.
                    if ((!string.IsNullOrEmpty(Instance.BackupFileName)))
                    {
                        DeleteBackupProject();
                        EnableBackupTimer(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user. Execution continues to the refresh steps
                // below and the method still returns true.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These refreshes run whether the save completed, was skipped for a read-only file, or
            // failed with an exception.
            if (mainForm.Invoker == Globals.Enums.TALVINIAApplications.WindLDR)
            {
                mainForm.WCFIComCommunicator.RefreshCRWData();
            }
            if (mainForm.IsCrossRefWindowVisible)
            {
                SetCRButtonAndShowCRWindow(string.Empty);
            }

            return true;
        }

        /// <summary>
        /// Restores the dockable windows from the saved layout, falling back to the ladder
        /// preferences when loading fails. isNewFile controls whether the cross-reference window is
        /// shown as well.
        /// </summary>
        protected void SetToolBarDisplay(bool isNewFile)
        {
            //Loading previous screen layout
            mainForm.IsLayoutLoading = true;
            // IsLayoutLoading is true while the layout or its fallback is applied, and it is reset
            // afterwards whether or not loading succeeded.
            if (!mainForm.LoadLayout())
            {
                // if failed display all as per default else as per settings...
                // Set default layout...
                mainForm.ShowHideToolbar(Toolbars.Toolbox, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayToolbox);
                mainForm.ShowHideToolbar(Toolbars.ProjectWindow, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayProjectExplorer);
                mainForm.ShowHideToolbar(Toolbars.TagCommentEditor, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayTagCommentEditor);
                mainForm.ShowHideToolbar(Toolbars.InfoWindow, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayInfoWindow);
                // The cross-reference toolbar is left out of the fallback in IsWNV4 mode.
                if (!WindOINV3.WNVManager.Default.IsWNV4)
                {
                    mainForm.ShowHideToolbar(Toolbars.CrossReference, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow);
                }
                mainForm.ShowHideToolbar(Toolbars.UserDefinedMacroSheet, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayUserDefinedMacroSheet);
            }
            mainForm.IsLayoutLoading = false;

            // Checked after the layout step, so the project window comes to the front even when a
            // saved layout was loaded.
            if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayProjectExplorer == true)
            {
                mainForm.BringToolbarToFront(Toolbars.ProjectWindow);
            }

            //Cross Reference window can't be desplayed in Layout as it requires active project
            //activate cross referencing display it during new project/open (from start)...

            if (isNewFile && Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
            {
                // The cross-reference window needs an open project, so it is only shown for a new
                // file when the preference asks for it. Its auto-hide state is then restored from
                // the layout.
                SetCRButtonAndShowCRWindow(string.Empty);
                mainForm.RestoreAutoHideState(Toolbars.CrossReference);
            }
        }
        #endregion Save Project

        /// <summary>
        /// Extracts the archive named by projectName into the parent of workingDirectory, not into
        /// workingDirectory itself. For example, a working directory "...\Work\LDR" extracts into
        /// "...\Work".
        /// </summary>
        public void DecompressProject(string projectName, string workingDirectory)
        {
            var dirName = Path.GetDirectoryName(projectName);
            DirectoryInfo parentDirectoryInfo = new DirectoryInfo(workingDirectory);
            // This throws if workingDirectory is a root directory, because Parent is null there.
            workingDirectory = parentDirectoryInfo.Parent.FullName;
            ArchiveManager archiveManager = new ArchiveManager();
            archiveManager.DecompressFiles(dirName, workingDirectory, Path.GetFileName(projectName));
        }
        /// <summary>
        /// Packs the panel project's working folder (the folder that holds WNV3 and LDR) into the
        /// project file it is saved under, the reverse of DecompressProject.
        /// </summary>
        public void CompressProject()
        {
            // The archive is written to the project's save path, and the folder packed is the one
            // that holds the temporary folder.
            string projectFile = WindOINV3.WNVManager.Default.CurrentProjectSavePath;
            string workingDirectory = Path.GetDirectoryName(WindOINV3.WNVManager.Default.TemporaryFolderPath);
            ArchiveManager archiveManager = new ArchiveManager();
            archiveManager.CompressFolder(workingDirectory, Path.GetDirectoryName(projectFile), Path.GetFileName(projectFile));
        }

        /// <summary>
        /// Hands the file to open (empty for none) to the configuration tool that started this
        /// program.
        /// </summary>
        public void SupplyHandleInformationToWCF(string information)
        {
            // Passes the value straight through to the WCF communicator without checking it.
            mainForm.WCFIComCommunicator.SupplyHandleInformationToWCF(information);
        }

        /// <summary>
        /// adding subscription messages for WCF Communication initialisez
        /// </summary>
        public void InitializeCommunicationManager()
        {
            // A new communicator replaces any earlier one, so handlers registered on a previous
            // messenger no longer receive messages. This must run before the launching tool starts
            // sending.
            mainForm.WCFIComCommunicator = new WCFCommunicator();

            Messenger iComMessenger = mainForm.WCFIComCommunicator.IComMessenger;
            // Each subscription pairs a message id with a handler and a payload type, and the
            // handler casts the incoming data to that type. Some raw ids share a handler: 6027 and
            // 6028 both save, and WM_T_TAG_UPDATED and 6036 both update device information.
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_CREATE_PROJECT, CreateProjectFileForWCF, typeof(ProjectSettingInformation));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_OPEN_PROJECT, OpenProjectFileForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6027, SaveProjectFileForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6048, AutoSaveProjectFileForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6049, SetBackupSavePathForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6028, SaveProjectFileForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_CLOSE_PROJECT, CloseProjectFileForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6044, RefreshCRWDataForWCF, typeof(TCE.ICore.Data.IComString));
            iComMessenger.SubscribeMsg(6045, CRWCellClick, typeof(TCE.ICore.Data.CrossReference));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_T_TAG_UPDATED, UpdateDeviceInformationForNV2, typeof(TCE.ICore.Data.Device));
            iComMessenger.SubscribeMsg(6036, UpdateDeviceInformationForNV2, typeof(TCE.ICore.Data.Device));
            iComMessenger.SubscribeMsg(6047, PassTagFileToWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6051, PassPLCTypeToWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6052, IsLDRProgramFileModified, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6053, ProcessShowTCEMessageForWCF, typeof(StringCDC));
            iComMessenger.SubscribeMsg(6054, ProcessUpdateProgramFileForWCF, typeof(ProjectSettingInformation));
            iComMessenger.SubscribeMsg(6055, ProcessReplaceDeviceForWCF, typeof(WindLDR.DataClasses.TCE.ReplaceDevice));
            iComMessenger.SubscribeMsg(6057, ProcessChangePLCTypeForWCF, typeof(StringCDC));
        }
        /// <summary>
        /// adding subscription messages for WCF Communication initialisez for NV2
        /// </summary>
        internal void InitNV2CommunicationManager()
        {
            // Same pattern as InitializeCommunicationManager, but on NV2IComCommunicator and with
            // the NV2 handlers.
            mainForm.NV2IComCommunicator = new CommunicationManager.TCE.NV2Communicator();

            Messenger iComMessenger = mainForm.NV2IComCommunicator.IComMessenger;

            // The order in which the parent sends these messages matters. WM_PARENT_HWND arms the
            // watchdog, and WM_TEMP_FOLDER_PATH must arrive before WM_OPEN_PROJECT or
            // WM_CREATE_PROJECT, because those read the folder it stores.
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_PARENT_HWND, OnParentHwnd, typeof(TCE.ICore.Data.IComString));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_TEMP_FOLDER_PATH, OnSetTempFolderPath, typeof(TCE.ICore.Data.IComString));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_CHANGED_TYPE, OnChangedType, typeof(TCE.ICore.Data.IComString));

            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_CREATE_PROJECT, OnCreateNewProjectForNV2, typeof(TCE.ICore.Data.IComData));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_OPEN_PROJECT, OnOpenProjectForNV2, typeof(TCE.ICore.Data.IComData));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_SAVE_PROJECT, OnSaveProject, typeof(TCE.ICore.Data.IComString));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_CLOSE_PROJECT, OnCloseProject, typeof(TCE.ICore.Data.IComData));

            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_EXIT_PROJECT, OnExitProject, typeof(TCE.ICore.Data.IComData));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_T_DOWNLOAD_PROJECT, OnDownLoadProject, typeof(TCE.ICore.Data.IComData));

            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_T_TAG_UPDATED, OnOnTagCommentUpdation, typeof(TCE.ICore.Data.Device));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_T_SHOW_WNDLDR, OnLdrShow, typeof(TCE.ICore.Data.IComData));
            iComMessenger.SubscribeMsg((int)CommunicationDataSendMessages.WM_MONITORING_DATA, OnMonitoringData, typeof(TCE.ICore.Data.IComString));
        }

        /// <summary>
        /// This method handles the parent window handle received from NV2
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool OnParentHwnd(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_PARENT_HWND");

            // An explicit cast is used, so a payload of another type throws here rather than
            // giving null. Only a null payload returns false.
            TCE.ICore.Data.IComString parentHwnd = (TCE.ICore.Data.IComString)data;
            if (parentHwnd == null)
            {
                return false;
            }
            // A key other than "Parent" is ignored, and the method still returns true.
            if (parentHwnd.Key == "Parent")
            {
                // int.Parse is not inside a try, so a non-integer value throws to the messenger.
                // Parsing and then calling ToString normalises the text; for example, " 00123" is
                // stored as "123".
                int i = int.Parse(parentHwnd.Value, NumberStyles.Integer);
                mainForm.NV2IComCommunicator.NV2Handle = i.ToString();

                //Initiate Parenting Handle Check Method.The very instant when the Parent process is closed, the Application should close.
                watchdogTimer.Interval = Instance.watchdogTimerInterval;
                // Removing the handler before adding it keeps a repeated WM_PARENT_HWND from
                // attaching nv2Timer_Elapsed twice. The timer is then started with the
                // controller's watchdog interval.
                watchdogTimer.Elapsed -= nv2Timer_Elapsed;
                watchdogTimer.Elapsed += nv2Timer_Elapsed;
                watchdogTimer.Start();
            }
            return true;
        }

        /// <summary>
        /// Maps the received model number to the enhanced or basic touch-analog flag. It then sets
        /// the PLC type and refreshes the dependent UI and tag-editor state. It returns false only
        /// for a null payload, and true otherwise, even after an exception.
        /// </summary>
        private bool OnChangedType(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            try
            {
                ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_CHANGED_TYPE");

                TCE.ICore.Data.IComString imodule = (TCE.ICore.Data.IComString)data;

                if (imodule == null)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("IModule Type received from WNV is null.' - WM_CHANGED_TYPE", "Info", Globals.Enums.ErrorType.Developer));
                    return false;
                }
                // The key's value is not used, but a non-integer key still throws FormatException.
                // That exception is logged by the catch, and none of the updates after this point
                // happen.
                Convert.ToInt32(imodule.Key);
                int iModelType = Convert.ToInt32(imodule.Value);
                // FT1A03TSE and FT1A07KSE set the enhanced flag. FT1A03TS and FT1A07KS clear it.
                // Any other number also clears it and logs an error.
                switch (iModelType)
                {
                    case (int)Globals.Enums.EnumGMModelTypes.FT1A03TS:
                    case (int)Globals.Enums.EnumGMModelTypes.FT1A07KS:
                        Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = false;
                        break;

                    case (int)Globals.Enums.EnumGMModelTypes.FT1A03TSE:
                    case (int)Globals.Enums.EnumGMModelTypes.FT1A07KSE:
                        Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = true;
                        break;

                    default:
                        Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = false;
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Incorrect Model type received.' - WM_CHANGED_TYPE", "Info", Globals.Enums.ErrorType.Developer));
                        break;
                }

                // The PLC type is FT1A03TS_Analog for every model number. Only the enhanced flag
                // varies, and it is copied to the buttons and to TCEManager.
                WindLDR.Globals.Functions.GlobalFunctions.PLCType = Globals.Enums.EnumPLCTypes.FT1A03TS_Analog;
                mainForm.UpdatedButtonInputs(Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected);
                TCE.TCEManager.Instance.IsFT1ATouchAnalogSelected = Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected;

                //update tag browser data with current program file like timestamp
                IProgramEditor mainProgram = GetMainProgram();
                if (mainProgram != null)
                {
                    // The main program is pushed to the tag editor again with device name comments
                    // included, so it reflects the changed type. With no main program, this and
                    // the cross-reference refresh are skipped.
                    UpdateTCEProgramFile(mainProgram, ExportCRWData(), new Enum[] { Globals.Enums.AutoCommentImport.IncludeDeviceNameComment });

                    //update amber lock count 
                    if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
                    {
                        SetCRButtonAndShowCRWindow(string.Empty);
                    }
                }

                // The monitor-mode buttons are re-evaluated for the new type even when there is no
                // main program.
                mainForm.SetPIDMonitorModeEnableState();
                mainForm.SetCommunicationMonitorModeEnableState();
                mainForm.SetPulseMonitorModeEnableState();

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Issue with received Model type - WM_CHANGED_TYPE " + ex.Message, "Info", Globals.Enums.ErrorType.Developer));
            }

            return true;
        }

        /// <summary>
        /// Define Timer event during the interval to determine the operation of the Main Process itself
        /// Clause <!------> When it starts up alone outside TCE4
        ///          - During TCE4's Independence and Life and Death Consumption
        ///          - NV4's death and self-destruction

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void nv2Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // NV2Handle must have been set by OnParentHwnd, because int.Parse throws on null or
            // non-numeric text. The handle is turned into the id of the process that owns that
            // window.
            uint ProcessID = 0;
            GetWindowThreadProcessId((IntPtr)(int.Parse(mainForm.NV2IComCommunicator.NV2Handle, NumberStyles.Integer)), out ProcessID);
            //if the parent process is closed or killed (i.e. killed by task manager)
            if ((System.Diagnostics.Process.GetProcessById((Int32)ProcessID) == null) || (ProcessID == 0))
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Define Timer event during the interval to determine the operation of the Main Process itself
        /// Clause <!------> When it starts up alone outside TCE4
        ///          - During TCE4's Independence and Life and Death Consumption
        ///          - NV4's death and self-destruction

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void nv4Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Watchdog for the NV4 parent. It reads the window handle from NV4Communicator, and if
            // the handle is unusable or its owning process is gone, it logs and closes this
            // program through KillWindLDRProcess.
            uint ProcessID = 0;
            int windowHandle = 0;
            bool canConvert = true;

            //user does not launch from NXG but due to thread blocking the watchdog timer run
            //since NV4Handler is empty, tryparse empty string will cause exception
            //due to exception, the Kill Process method will not be call
            if (String.IsNullOrEmpty(CommunicationManager.TCE.NV4Communicator.Instance.NV4Handler))
            {
                canConvert = false;
            }
            else
            {
                if (!int.TryParse(CommunicationManager.TCE.NV4Communicator.Instance.NV4Handler, NumberStyles.Integer, CultureInfo.InvariantCulture, out windowHandle))
                {
                    canConvert = false;
                }
            }

            if (!canConvert)
            {
                string errMsg = string.Format("nv4Timer_Elapsed : handle Error = '{0}'", CommunicationManager.TCE.NV4Communicator.Instance.NV4Handler);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(errMsg, String.Empty, Globals.Enums.ErrorType.Developer));
                // The close runs through the form's Invoke, so KillWindLDRProcess, which closes
                // the form, runs on the form's thread.
                mainForm.Invoke(new MethodInvoker(() =>
                {
                    KillWindLDRProcess();
                }));
                // Return here so GetWindowThreadProcessId is never called with the unparsed zero
                // handle.
                return;
            }

            GetWindowThreadProcessId((IntPtr)windowHandle, out ProcessID);

            //if the parent process is closed or killed (i.e. killed by task manager)
            if ((System.Diagnostics.Process.GetProcessById((Int32)ProcessID) == null) || (ProcessID == 0))
            {
                string commErrMsg = "Since the process of NV4 does not exist, this application is terminated.";
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(commErrMsg, String.Empty, Globals.Enums.ErrorType.Developer));
                mainForm.Invoke(new MethodInvoker(() =>
         {
             KillWindLDRProcess();
         }));
            }
        }

        /// <summary>
        /// Deletes the temporary folders for the current PLC family, then force-closes the main
        /// form. Other PLC types skip the deletion and go straight to closing.
        /// </summary>
        private void KillWindLDRProcess()
        {
            // Clean up temp folder
            try
            {
                // Instance is cast to the controller subclass that matches the PLC type. A
                // mismatch throws InvalidCastException, which the catch below treats as a failed
                // deletion.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsHGxG_V(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                {
                    ((LDRHGxGMainController)Instance).DeleteTemporaryFolders();
                }
                else if (Globals.Functions.GlobalFunctions.IsFT2ATouch(Globals.Functions.GlobalFunctions.PLCType) ||
                        Globals.Functions.GlobalFunctions.IsFT1J(Globals.Functions.GlobalFunctions.PLCType))
                {
                    ((LDRMainController)Instance).DeleteTemporaryFolders();
                }
            }
            catch (Exception deleteFailureException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(deleteFailureException.Message, deleteFailureException.StackTrace, Globals.Enums.ErrorType.Exception));
                // When cleanup fails, the error is logged and the form is left open; the close
                // below does not run.
                return;
            }

            //Force close on Outlook mode... 
            try
            {
                // The reason is set before Close, so the form's closing logic sees an owner-driven
                // close rather than a user close.
                mainForm.FormClosingReason = CloseReason.FormOwnerClosing;
                mainForm.Close();
            }
            catch (Exception forceCloseException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(forceCloseException.Message, forceCloseException.StackTrace, Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Updating the Temporary Folder Path
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool OnSetTempFolderPath(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            // Stores the temporary folder from Key, and the project, code and comment file names
            // from Value, on NV2IComCommunicator. OnOpenProjectForNV2 reads the folder later.
            ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_TEMP_FOLDER_PATH");

            TCE.ICore.Data.IComString tempFolderPath = (TCE.ICore.Data.IComString)data;

            if (tempFolderPath == null)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Temporary folder path received from WNV2 is either null or blank - WM_TEMP_FOLDER_PATH", "Info", Globals.Enums.ErrorType.Developer));
                return false;
            }
            else
            {
                string value = tempFolderPath.Key;
                mainForm.NV2IComCommunicator.TemporaryFolderPath = value;

                // Value is split on ':' and each piece is sorted by its ending. Pieces ending in
                // anything else are ignored, and a later piece with the same ending overwrites an
                // earlier one. For example, "a.pjw:a.cod:a.cmt" sets all three names.
                foreach (string i in tempFolderPath.Value.Split(':'))
                {
                    if (i.EndsWith(".pjw"))
                    {
                        mainForm.NV2IComCommunicator.ProjectFileName = i;
                        continue;
                    }
                    if (i.EndsWith(".cod"))
                    {
                        mainForm.NV2IComCommunicator.CodeFileName = i;
                        continue;
                    }
                    if (i.EndsWith(".cmt"))
                    {
                        mainForm.NV2IComCommunicator.CommentFileName = i;
                        continue;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When Create Project Happens from NV2
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool OnCreateNewProjectForNV2(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            try
            {
                // Flags for a launched open are set, a new program is created, and the open
                // handler is called to load the folder's file. That handler clears
                // isFileOpeningLockedForLaunchingFormNV in its own finally.
                ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_CREATE_PROJECT");

                mainForm.IsPlcChanged = true;
                WindLDR.Globals.Functions.GlobalFunctions.PLCType = Globals.Enums.EnumPLCTypes.FT1A03TS_Analog;
                Instance.CurrentFileState = Globals.Enums.ProjectState.ExistingFile;
                isProjectOpenInProgressForNV = true;
                isFileOpeningLockedForLaunchingFormNV = true;
                // No catch is used here. An exception from OnNewProgram or the open reaches the
                // messenger, although isProjectOpenInProgressForNV is still cleared by the
                // finally.
                Instance.OnNewProgram(true, null, string.Empty, true);
                // The open handler's result is not used, so this handler returns true even when no
                // file was opened.
                OnOpenProjectForNV2(ref data, ref tag);
            }
            finally
            {
                isProjectOpenInProgressForNV = false;

            }

            return true;
        }

        /// <summary>
        /// When Open Project Happens from NV2
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool OnOpenProjectForNV2(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            // Loads the first project or code file found in the temporary folder set by
            // WM_TEMP_FOLDER_PATH. Its finally always sets the state to Opened and releases the
            // opening lock, whatever the outcome.
            try
            {
                ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_OPEN_PROJECT");
                Instance.CurrentFileState = Globals.Enums.ProjectState.ExistingFile;
                isFileOpeningLockedForLaunchingFormNV = true;

                // Formatting a null path gives an empty string, so a missing WM_TEMP_FOLDER_PATH
                // lands in the else branch below instead of throwing.
                string strTempFolderPath = string.Format("{0}", mainForm.NV2IComCommunicator.TemporaryFolderPath);

                if (!string.IsNullOrEmpty(strTempFolderPath))
                {
                    // .pjw files take priority, and .cod files are used only when there are none.
                    // When several files match, files[0] depends on the file system's order.
                    var files = Directory.GetFiles(strTempFolderPath, "*.pjw");
                    if (files.Length <= 0)
                    {
                        files = Directory.GetFiles(strTempFolderPath, "*.cod");
                    }
                    if (files.Length <= 0)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Project file received from WNV2 is empty. - WM_OPEN_PROJECT ", "Info", Globals.Enums.ErrorType.Developer));
                        return false;
                    }

                    // The first .HG.tag file becomes the tag file. With none, the global tag file
                    // name is cleared so an earlier project's value is not reused.
                    string[] tagFiles = Directory.GetFiles(strTempFolderPath, "*.HG.tag");
                    if (tagFiles.Length != 0)
                    {
                        Globals.Functions.GlobalFunctions.TagFileNameForNV2 = tagFiles[0];
                    }
                    else
                    {
                        Globals.Functions.GlobalFunctions.TagFileNameForNV2 = string.Empty;
                    }

                    string fileName = files[0];
                    //open the ldr file received from the NV2
                    string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();

                    // A three-letter search pattern also matches longer extensions, so a "*.pjw"
                    // search can return, for example, "x.pjwx". That file fails this check and
                    // hides the main form.
                    if (fileExtension == ".pjw" || fileExtension == ".ldr" || fileExtension == ".cod" || fileExtension == ".zld")
                    {
                        OpenFile(fileExtension, fileName);
                    }
                    else
                    {
                        mainForm.HideMainForm();
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Project file received from WNV2 not with correct Extension. - WM_OPEN_PROJECT ", "Info", Globals.Enums.ErrorType.Developer));
                        return false;
                    }
                    return true;
                }
                else
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Temporary folder path received from WNV2 is either null or blank. - WM_OPEN_PROJECT ", "Info", Globals.Enums.ErrorType.Developer));
                    return false;
                }
            }
            catch (Exception)
            {
                // The exception details are not logged, only a fixed message, and false is
                // returned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Error while opening project when WLR launched from WNV2", "Info", Globals.Enums.ErrorType.Exception));
                return false;
            }
            finally
            {
                Instance.CurrentFileState = Globals.Enums.ProjectState.Opened;
                isFileOpeningLockedForLaunchingFormNV = false;
            }
        }

        #region Virtual Functions
        /// <summary>
        /// Base version that returns null. Callers get null unless a subclass overrides it.
        /// </summary>
        internal virtual CommonClasses.LDRDocument AddMainCircuit(ICircuitDiagram circuitDiagram)
        {
            return null;
        }

        #endregion Virtual Functions
    }
}
