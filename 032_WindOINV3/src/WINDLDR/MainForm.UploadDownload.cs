/*
 * Handles moving projects between the editor and an operator interface: uploading a project from
 * the device or from an external memory folder, downloading the open project, reading target
 * information, editing communication settings and downloading expansion modules. Upload and
 * project download fill the form-wide commCDC object, then construct the progress dialog handler
 * on a thread-pool thread through a delegate's BeginInvoke, and a callback re-enters on the UI
 * thread to finish. After a successful upload, ClosedUploadDialogProcess reads the files from the
 * upload temporary folder, rebuilds the project, removes that folder and saves the result. Before
 * a download, project.cod is backed up and decrypted, and DownloadCallBack puts the backup back
 * afterwards.
 */
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using CommonClasses;
using CommonInterfaces;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WINDLDR.DialogEventHandlers;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogEventHandlers;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.Serialization484;
using WindOINV4.MonitorManager;
using WindOINV4.WCFNetNamedPipeService;
using CDC = WindOINV3.CDC;
using DeviceCommunication = WindOINV3.DeviceCommunication;
using MultiOIType = WindOINV3.Common.MultiOIType;
using ProjectDB = WindOINV3.ProjectDB;

namespace WINDLDR
{
    /// <summary>
    ///     Represents the main class of the PLC Ladder software.
    /// </summary> 
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region WNV Functions Region

        /// <summary>
        /// Prepares commCDC for an upload and starts the progress dialog in the background; when
        /// IsMonitorContinued returns true, or CloseProject refuses to close the current project,
        /// nothing is started.
        /// </summary>
        private void btnWNV3Upload_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_WHEN_MONITORING_CONFIRMATION_50");
                if (this.IsMonitorContinued(msg))
                {
                    return;
                }

                // commCDC is the form field that closeDelegate and ClosedUploadDialogProcess read
                // later, so every value set in this method is what those methods see once the
                // upload finishes.
                commCDC = WNVManager.Default.CommunicationCDC;

                commCDC.m_sProjectPath = WNVManager.Default.TemporaryFolderPath;
                // The first argument is true when the current OI type is not Linux series or the
                // device communication manager reports the project closed; the second is the
                // stored Port Name from NV4PREFERENCES.INI, with an empty default.
                commCDC.m_sPortName = Helper.GetCommunicationPortName((!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()) || DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed, ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
                commCDC.m_byPortType = Helper.GetCommunicationPortType(commCDC.m_sPortName);
                string communicateWith = ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
                // Only the exact string "0", which is also the default when the key is missing,
                // selects single drop; any other stored value selects
                // ETHERNET_SETTING_FILE_FOR_BROADCAST, which this method handles as an upload from
                // a chosen external memory folder.
                commCDC.m_eMultiDrop = communicateWith == "0" ? CDC.e_MultiDrop.e_SingleDrop : CDC.e_MultiDrop.ETHERNET_SETTING_FILE_FOR_BROADCAST;
                commCDC.WorkItem = 4;
                if (commCDC.m_eMultiDrop == e_MultiDrop.ETHERNET_SETTING_FILE_FOR_BROADCAST)
                {
                    // Records whether the progress dialog was already started inside the nested
                    // branches, so the fallback start below does not run a second time.
                    bool isReturnProcess = false;

                    // The version starts empty. IdentifyProjectForUploadingFromCFForHGXG receives
                    // commCDC by ref, and the version is cleared again if the upload dialog is
                    // cancelled.
                    commCDC.m_sProjectVersion = string.Empty;

                    if (!CloseProject(CloseReason.UserClosing, true))
                    {
                        return;
                    }

                    string selectExternalMemoryFolderPath = string.Empty;
                    // The chosen path is passed by ref and the dialog's DialogResult is read as
                    // soon as construction returns, so the folder is expected in
                    // selectExternalMemoryFolderPath by then.
                    SelectExternalMemoryFolderDlgHandler selectExternalMemoryFolderDlgHandler = new SelectExternalMemoryFolderDlgHandler(ref selectExternalMemoryFolderPath);

                    if (selectExternalMemoryFolderDlgHandler.selectExternalMemoryFolderDialog.DialogResult == DialogResult.OK)
                    {
                        // Splits the folder into root and remainder: "E:\Backup\Proj" gives
                        // CFDrive "E:\" (length 3) and CFAccessFolder "Backup\Proj".
                        commCDC.CFDrive = Path.GetPathRoot(selectExternalMemoryFolderPath);
                        commCDC.CFAccessFolder = selectExternalMemoryFolderPath.Substring(commCDC.CFDrive.Length);
                        WNVManager.Default.parentWindow = this;
                        if (WNVManager.Default.IdentifyProjectForUploadingFromCFForHGXG(ref commCDC))
                        {
                            // Only after the upload dialog returns OK is the project path switched
                            // to the working directory and the progress dialog started from this
                            // branch.
                            if (new UploadProjectHandler(commCDC, true).UploadProjectDialog.DialogResult == DialogResult.OK)
                            {
                                isReturnProcess = true;
                                LadderSerialiser serialiser = new LadderSerialiser();
                                commCDC.m_sProjectPath = MainController.Instance.GetWorkingDirectoryPath();

                                delSetUploadCloseCallback del = new WINDLDR.MainForm.delSetUploadCloseCallback(this.ShowUploadProgressDialog);
                                del.BeginInvoke(new AsyncCallback(this.closeDelegate), null);
                            }
                            else
                            {
                                commCDC.m_sProjectVersion = string.Empty;
                            }
                        }
                    }
                    // If the folder dialog, project identification or upload dialog did not
                    // succeed, the progress dialog is still started, with commCDC as it stands at
                    // this point.
                    if (!isReturnProcess)
                    {
                        delSetUploadCloseCallback del = new WINDLDR.MainForm.delSetUploadCloseCallback(this.ShowUploadProgressDialog);
                        del.BeginInvoke(new AsyncCallback(this.closeDelegate), null);
                    }
                }
                else if (CloseProject(CloseReason.UserClosing, true))
                {
                    // The single-drop path fixes actor, option 5 and header-only messages before
                    // starting the progress dialog in the background.
                    commCDC.m_eActor = eActor.MODE_SOURCE_UPLOAD_SELECTION;
                    commCDC.m_byOption = 5;
                    commCDC.m_eShowMessageMode = eShowMessageMode.SHOW_HEADER_ONLY;

                    delSetUploadCloseCallback del = new WINDLDR.MainForm.delSetUploadCloseCallback(this.ShowUploadProgressDialog);
                    del.BeginInvoke(new AsyncCallback(this.closeDelegate), null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the error log; the user sees no message from this
                // handler.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Exits upon completion of backgroud thread execution
        /// </summary>
        /// <param name="result"> IResult</param>
        private void closeDelegate(IAsyncResult result)
        {
            // BeginInvoke runs this callback on a thread-pool thread, so it calls itself again
            // through the synchronous Invoke and returns. Everything below, including EndInvoke,
            // then runs on the UI thread.
            if (this.InvokeRequired) //Placed in the close method as Close method will be called from another thread
            {
                delCloseUploadCFCardData d =
                    new delCloseUploadCFCardData(this.closeDelegate);
                this.Invoke(d, new object[] { result });
                return;
            }

            // UploadSuccess comes from the handler that ShowUploadProgressDialog stored in
            // dloadProgressDlgHandler, which is read here only after that method has returned.
            if (dloadProgressDlgHandler.UploadSuccess)
            {
                // A supported OI type id leads to importing the project. Otherwise, an upload from
                // FT1A Touch is still imported, and any other successful upload only shows a
                // success message.
                if (ConfigurationDataBase.Default.ProjectData.QueryAllSupportedOITypesIDs().ContainsValue((byte)commCDC.m_eOIType))
                {
                    bool isReadZNVProcessSuccess = true;
                    string zNVFilePath = string.Empty;
                    // For single-drop uploads from a Linux-series OI, zNV files are read first.
                    // ReadZNVFilesByPath receives commCDC, so m_sProjectPath is switched to the
                    // upload temporary folder for the call and restored afterwards.
                    if (commCDC.m_eMultiDrop != CDC.e_MultiDrop.ETHERNET_SETTING_FILE_FOR_BROADCAST
                        && Helper.GetOIType(commCDC.m_eOIType).IsLinuxSeries())
                    {
                        zNVFilePath = commCDC.UploadZNVTempPath;
                        string currentTemporaryFolder = commCDC.m_sProjectPath; // save
                        commCDC.m_sProjectPath = commCDC.UploadTemporaryFolderPath; // set for read zNV.
                        isReadZNVProcessSuccess = WNVManager.Default.ReadZNVFilesByPath(zNVFilePath, commCDC, true);
                        commCDC.m_sProjectPath = currentTemporaryFolder; // restore
                    }
                    // For other uploads zNVFilePath stays empty and the success flag stays true,
                    // so File.Exists is false and the import goes ahead. A failed zNV read skips
                    // the import and leaves the file in place.
                    if (isReadZNVProcessSuccess)
                    {
                        if (File.Exists(zNVFilePath))
                        {
                            File.Delete(zNVFilePath);
                        }
                        this.ClosedUploadDialogProcess();
                    }
                }
                else if (GlobalFunctions.IsUploadFromFT1ATouch)
                {
                    this.ClosedUploadDialogProcess();
                }
                else
                {

                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_UPLOAD_SUCCEED_MESSAGE_50"), XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (!string.IsNullOrEmpty(commCDC.UploadTemporaryFolderPath))
            {
                // Removes the parent of the upload folder: for "C:\Tmp\Up\Proj" the substring up
                // to the last separator is "C:\Tmp\Up".
                Helper.RemoveFolder(commCDC.UploadTemporaryFolderPath.Substring(0, commCDC.UploadTemporaryFolderPath.LastIndexOf(Path.DirectorySeparatorChar)));
            }

            // Both upload-source flags are cleared after every completion, whatever the result, so
            // the next upload starts with them false.
            GlobalFunctions.IsUploadFromFT1ATouch = false;
            GlobalFunctions.IsUploadFromHG3G4GHG5FWithNV2 = false;

            // EndInvoke has to be called on the same delegate instance that BeginInvoke used, so
            // it is recovered from AsyncResult.AsyncDelegate; it would rethrow any exception that
            // escaped ShowUploadProgressDialog.
            AsyncResult _delAsyncResult = (AsyncResult)result;
            delSetUploadCloseCallback instance = (delSetUploadCloseCallback)_delAsyncResult.AsyncDelegate;
            instance.EndInvoke(result);
        }

        /// <summary>
        /// Process method for wind trigger while upload is closed from dialog form
        /// </summary>
        private void ClosedUploadDialogProcess()
        {
            // SerializationManager's temporary folder has to point at the upload folder before the
            // ReadCompressed calls below, which read the tag and bitmap data files of
            // m_sProjectName from there.
            SerializationManager.Default.TemporaryFolderPath = commCDC.UploadTemporaryFolderPath;
            ProjectSO projectSO = new ProjectSO();
            eOIType oiType = eOIType.E_INVALID_HG;

            bool isCurrentVersionCompare = true;
            string version = string.Empty;

            // When the project type and version are read and the version check is current, the 484
            // serializer reads the tag data; in every other case the default serializer does.
            // isCurrentVersionCompare starts true, and that value also drives the conversion
            // chosen further down.
            if (projectSO.GetProjectOITypeAndVersion(commCDC.UploadTemporaryFolderPath,
                commCDC.m_sProjectName, ref oiType, ref version, ref isCurrentVersionCompare))
            {
                if (isCurrentVersionCompare)
                {
                    SerializationManager484.Default.TemporaryFolderPath = commCDC.UploadTemporaryFolderPath;
                    SerializationManager484.Default.ReadCompressedTagDataFile(commCDC.m_sProjectName);
                }
                else
                {
                    SerializationManager.Default.ReadCompressedTagDataFile(commCDC.m_sProjectName);
                }
            }
            else
            {
                SerializationManager.Default.ReadCompressedTagDataFile(commCDC.m_sProjectName);
            }
            // Bitmap data is always read through the default serializer, whichever serializer read
            // the tag data.
            SerializationManager.Default.ReadCompressedBitmapDataFile(commCDC.m_sProjectName);
            // The path is folder, separator, project name, "." and the project data extension from
            // the configuration database.
            WNVManager.Default.UpdateProjectNameForT2F(commCDC.UploadTemporaryFolderPath + Path.DirectorySeparatorChar + commCDC.m_sProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn());
            mainForm.CreateNewProgramForWindLDR();

            ILadder mainProgram;
            // WNV4 uses a new Ladder instance; otherwise the existing main program from
            // ScreenManager is used. Either way, its ID locates the LDRDocument whose path is set
            // next.
            if (WNVManager.Default.IsWNV4)
            {
                mainProgram = new Ladder();
            }
            else
            {
                mainProgram = mainForm.ScreenManager.GetMainProgram();
            }

            LDRDocument doc = mainForm.FindDocument(((IProgramEditor)mainProgram).ID);
            // Outside WNV4 the document keeps its current extension. WNV4 always uses ".pn4":
            // m_sProjectPath "C:\Work" with project name "Line1" gives "C:\Work\Line1.pn4".
            if (!WNVManager.Default.IsWNV4)
            {
                doc.FilePath = commCDC.m_sProjectPath + Path.DirectorySeparatorChar + commCDC.m_sProjectName + Path.GetExtension(doc.FilePath);
            }
            else
            {
                doc.FilePath = commCDC.m_sProjectPath + Path.DirectorySeparatorChar + commCDC.m_sProjectName + ".pn4";
            }
            ((IProgramEditor)mainProgram).IsFileNew = false;
            // The uploaded files are copied into the WNV temporary folder before the conversion,
            // and CurrentProjectFileName is pointed into that folder afterwards.
            Helper.CopyFilesToDestinationFolder(commCDC.UploadTemporaryFolderPath, WNVManager.Default.TemporaryFolderPath);
            WNVManager.Default.SaveProjectPath = commCDC.m_sOriginalProjectPath;
            // The save path and the current file name both take the document path, and ProjectName
            // is that path's file name without extension, for example "Line1".
            WNVManager.Default.CurrentProjectFileName = WNVManager.Default.CurrentProjectSavePath = doc.FilePath;
            WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(doc.FilePath);            
            // Update property to false.
            WNVManager.Default.IsFileNewForNV = false;
            WNVManager.Default.DeleteSecurityScreens();
            WNVManager.Default.PreviewFilePath = doc.FilePath;
            MainController.Instance.SetApplicationTitleText(WNVManager.Default.CurrentProjectSavePath);
            string currentVersion = ProjectDB.ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();

            // These two serializer settings apply only to the conversion below and are reset to an
            // empty string and false right after it.
            SerializationManager.Default.OpenProjectVersion = commCDC.m_sProjectVersion;
            SerializationManager.Default.IsConvertForHeadsize = !isCurrentVersionCompare;

            // A current version converts through the WNV2 path, or through the WNV3 path for FT1A
            // Touch after IsLoaded is cleared, which the end of this method checks. Otherwise
            // ProcessAfterCompareVersion decides on a WNV4 conversion, then an openable project is
            // loaded, and in the remaining case the project is closed.
            if (isCurrentVersionCompare)
            {
                if (!GlobalFunctions.IsUploadFromFT1ATouch)
                {
                    MainController.Instance.DecompressWNV2ProjectAndConvert(doc.FilePath, true);
                }
                else
                {
                    WNVManager.Default.IsLoaded = false;
                    MainController.Instance.DecompressWNV3ProjectAndConvert(doc.FilePath, true);
                }
            }
            else if (WNVManager.Default.ProcessAfterCompareVersion(commCDC.m_sProjectVersion, currentVersion))
            {

                WNVManager.Default.OldProjectName = commCDC.m_sProjectName;

                MainController.Instance.DecompressWNV4ProjectAndConvert(doc.FilePath, commCDC.m_sProjectVersion, WNVManager.Default.TemporaryFolderPath, true, true);
            }
            else if (WNVManager.Default.IsProjectOpenable)
            {
                OpenProjectResult dlgResult = WNVManager.Default.LoadProject(mainForm, true, true, true);
                // Taken together, this condition holds only when dlgResult is FAIL_DOWNLOADING,
                // because the two inequalities follow from that equality.
                if (dlgResult != OpenProjectResult.FAIL_UNKNOWN && dlgResult != OpenProjectResult.NOT_WIND
                    && dlgResult == OpenProjectResult.FAIL_DOWNLOADING)
                {
                    WNVManager.Default.IsNewProject = false;
                    WNVManager.Default.ResetModifyFlags(false);
                    CloseProject(CloseReason.UserClosing, true);
                }
            }
            else
            {
                WNVManager.Default.IsNewProject = false;
                CloseProject(CloseReason.UserClosing, true);
            }

            SerializationManager.Default.OpenProjectVersion = string.Empty;
            SerializationManager.Default.IsConvertForHeadsize = false;
            // Removes the parent of the upload temporary folder in the same way as closeDelegate
            // does on failure, after all reading and conversion from it is done.
            Helper.RemoveFolder(commCDC.UploadTemporaryFolderPath.Substring(0, commCDC.UploadTemporaryFolderPath.LastIndexOf(Path.DirectorySeparatorChar)));

            // Outside FT1A Touch, an openable project gets its file name moved into the temporary
            // folder with the same file name, for example "C:\Work\Line1.pn4" becomes "<temporary
            // folder>\Line1.pn4"; sound data is then loaded and everything is saved. For FT1A
            // Touch, a project that did not load is closed without saving the info window status.
            if (!GlobalFunctions.IsUploadFromFT1ATouch)
            {
                if (WNVManager.Default.IsProjectOpenable)
                {
                    WNVManager.Default.CurrentProjectFileName = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar +
                                                                Path.GetFileName(WNVManager.Default.CurrentProjectFileName);   // set back the conpressed project name.
                    GetSoundLibraryDataRangeData();
                    WNVManager.Default.IsFileNewForNV = false;
                    mainForm.SaveAllProject(true);
                }
                else
                {
                    WNVManager.Default.CurrentProjectFileName = string.Empty;
                }
            }
            else if (GlobalFunctions.IsUploadFromFT1ATouch && !WNVManager.Default.IsLoaded)
            {
                WNVManager.Default.SaveInfoWindowStatus = false;
                WNVManager.Default.mainForm.CloseProject(CloseReason.UserClosing, true);
            }

            // Modify flags are cleared at the end of every branch, so the freshly uploaded project
            // is not reported as changed.
            WNVManager.Default.ResetModifyFlags(false);
        }

        /// <summary>
        /// Get Sound library data rang data
        /// </summary>
        private void GetSoundLibraryDataRangeData()
        {
            // Runs only for OI types with sound files. The sound settings of the uploaded project
            // are loaded into projectCDC.SoundSettingsCDC first, and the library data range is
            // read after them.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                SoundSettingsSO soundSettingsSO = new SoundSettingsSO();
                soundSettingsSO.GetSoundSettings(WNVManager.Default.projectCDC.SoundSettingsCDC, commCDC.m_sProjectName);
                soundSettingsSO.GetSoundLibraryDataRangeData();
            }
        }

        /// <summary>
        /// Call DownloadProgressDlgHandler method
        /// </summary>
        private void ShowUploadProgressDialog()
        {
            // Runs on a thread-pool thread through BeginInvoke. The handler it constructs is kept
            // in dloadProgressDlgHandler so closeDelegate can read UploadSuccess; a constructor
            // exception is only logged.
            try
            {
                dloadProgressDlgHandler = new DownloadProgressDlgHandler("UPLOAD", commCDC, this);
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Resolves the port the same way as the upload handler, sets option 23 and constructs the
        /// progress handler directly on the UI thread, with no completion callback.
        /// </summary>
        private void btnTargetInformation_Click(object sender, EventArgs e)
        {
            commCDC = WNVManager.Default.CommunicationCDC;
            commCDC.m_sPortName = Helper.GetCommunicationPortName((!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()) || DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed, ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
            commCDC.m_byPortType = Helper.GetCommunicationPortType(commCDC.m_sPortName);
            commCDC.m_byOption = 23;
            dloadProgressDlgHandler = new DownloadProgressDlgHandler("TARGETINFO", commCDC, this);
        }

        /// <summary>
        /// The project's enabled state is refreshed only when the settings dialog returns OK.
        /// </summary>
        private void btnCommunicationSettings_Click(object sender, EventArgs e)
        {
            if (new CommunicationSettingsDialogHandler(WNVManager.Default.CommunicationCDC, false).communicationSettingsDialog.DialogResult == DialogResult.OK)
            {
                WNVScreenEntityManager.Default.EnableDisableProject();
            }
        }

        /// <summary>
        /// IsMonitorContinued is passed to the expansion module dialog as a delegate. On OK, the
        /// progress handler uses WNVManager's CommunicationCDC directly and does not touch the
        /// commCDC field.
        /// </summary>
        private void BtnDownloadExpansionModule_Click(object sender, EventArgs e)
        {
            try
            {
                if (new ExpansionModuleDialogHandler(IsMonitorContinued, true).DialogResult == DialogResult.OK)
                {
                    new DownloadProgressDlgHandler("EXPANSION MODULE", WNVManager.Default.CommunicationCDC, this);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Open project to get the files to download
        /// </summary>
        /// <returns>true - if project is opened otherwise false.</returns>
        private bool OpenProjectForDownload()
        {
            // IsClosingDownload is true while OpenFile runs and is set back to false before
            // returning, whether or not a project was opened.
            WNVManager.Default.IsClosingDownload = true;
            string fileFilter = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD";
            if (WNVManager.Default.IsWNV4)
            {
                fileFilter = "WindO/I-NV4 Project (*.pn4)|WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g|WindO/I-NV3 Project (*.nft) | *.nft";
            }
            var isSuccess = MainController.Instance.OpenFile(fileFilter);

            if (isSuccess)
            {
                WNVManager.Default.ResetModifyFlags(false);
                this.EnableDisableHomeTabControlOnProjectClose();
            }
            WNVManager.Default.IsClosingDownload = false;
            return isSuccess;
        }

        /// <summary>
        /// To add downloading features for o/i.
        /// </summary>
        /// <param name="sender"> object</param>
        /// <param name="e"> EventArgs</param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Order matters: the DHCP setting is copied, a closed project is opened (waiting for
            // WindLDR when the OI type needs it), the project is saved and validated, and only
            // then is commCDC filled and the download dialog shown.
            try
            {
                this.isErrorMessageShown = false;

                // Finds the Ethernet interface in the project's interface list and copies its DHCP
                // setting to the communication interface, which later goes into
                // commCDC.DHCPSetting.
                int index = Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
                EthernetInterfaceCDC communicationInterfaceCDC = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[index];
                WNVManager.Default.projectSettingCDC.CommunicationInterface.DHCPSetting = communicationInterfaceCDC.DHCPSetting;
                if (mainForm.IsProjectClosed)
                {
                    // Open project
                    WNVManager.Default.IsStartFromDownloadButton = true;
                    if (!this.OpenProjectForDownload())
                    {
                        return;
                    }
                    if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
                    {
                        DateTime oStateStarting = DateTime.Now;
                        // This waits up to 180000 ms (3 minutes), polling every 100 ms while
                        // pumping messages, for the companion WindLDR process to appear and finish
                        // starting, or report a communication error. After the loop, any of the
                        // failure conditions exits the project.
                        while ((!WNVManager.Default.IsWindLDRExists() || !WNVManager.Default.IsWindLDRStartingComplete) && !this.IsWindLDRCommunicationError
                            && DateTime.Now < oStateStarting.AddMilliseconds(180000))
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        if (!WNVManager.Default.IsWindLDRStartingComplete || !WNVManager.Default.IsWindLDRExists()
                            || this.IsWindLDRCommunicationError)
                        {
                            WNVManager.Default.ExitProjectWhenWLRCommunicationError(true, true);
                            return;
                        }
                    }
                }

                // A failed or refused save stops the download before any files are gathered.
                if (!SaveProject())
                {
                    return;
                }

                WNVManager.Default.SaveNecessaryFilesForDownload();

                // isErrorMessageShown was cleared at the start of the click and is checked after
                // validation, so the download goes ahead only while it is still false and
                // IsHasWarningAndStop is not set.
                this.ValidateProjectBeforeDownloading(true, false);

                if (this.IsHasWarningAndStop)
                {
                    return;
                }

                if (!this.isErrorMessageShown)
                {
                    commCDC = WNVManager.Default.CommunicationCDC;
                    WNVManager.Default.SetCommunicationInfo(this.commCDC);
                    commCDC.m_eShowMessageMode = eShowMessageMode.SHOW_HEADER_ONLY;
                    commCDC.m_eActor = eActor.MODE_SOURCE_DOWNLOAD_SELECTION;
                    commCDC.m_eOIType = ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType();

                    commCDC.m_uiDownLoadDataSize = WNVManager.Default.projectSettingCDC.UserDataSize;

                    // Font load address and size are fixed constants; 0x3C000 is ORed into
                    // m_dwFontInformation, so bits already set there are kept.
                    commCDC.m_dwFontLoadAddress = 0x390000;
                    commCDC.m_dwFontLoadSize = 0x70000;
                    commCDC.m_dwFontInformation = commCDC.m_dwFontInformation | 0x3C000;

                    commCDC.m_iPortNo = 2101;
                    commCDC.m_bForceRuntime = false;
                    commCDC.m_bDownloadOptionalFont = false;
                    commCDC.m_sCaption = "Download Project";
                    // The path ends with a separator, and GetDownloadFiles receives it in that
                    // form.
                    commCDC.m_sProjectPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
                    this.CopyWindLDRRelatedFilesToTempFolder();

                    commCDC.m_sDriverFilePath = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryDriverSystemProgram(WNVManager.Default.projectSettingCDC.Protocol, WNVManager.Default.projectSettingCDC);
                    commCDC.m_sRuntimeVersion = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
                    commCDC.OSVersion = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryOSVersion();
                    commCDC.m_sRuntimeFilePath = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryRuntimeFilePath();
                    commCDC.m_sLoaderFilePath = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryLoaderFilePath();
                    commCDC.OSFilePath = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryOSFilePath();
                    commCDC.DHCPSetting = WNVManager.Default.projectSettingCDC.CommunicationInterface.DHCPSetting;
                    commCDC.WorkItem = 2;
                    commCDC.PLCSYSBinPath = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryPLCSysBinFilePath();

                    // Constructing DownloadDlgHandler shows the download dialog, and its
                    // DialogResult decides between starting the transfer and the cancel path.
                    DownloadDlgHandler downloadDialogHandler = new DownloadDlgHandler(commCDC);
                    if (downloadDialogHandler != null && downloadDialogHandler.downloadDialog.DialogResult == DialogResult.OK)
                    {
                        // While monitoring is active, IsDownloadStart is set and the monitor timer
                        // handler is run once straight away.
                        if (WNVMonitorManager.Instance.MonitorMode != MonitorMode.NONE)
                        {
                            WNVMonitorManager.Instance.IsDownloadStart = true;
                            WNVMonitorManager.Instance.monitorTimer_Tick(null, null);
                        }

                        // project.cod is backed up and decrypted before the file lists are built,
                        // and DownloadCallBack moves the backup back once the progress dialog
                        // finishes.
                        DecryptCodFileIfNecessary();
                        commCDC.m_arrFileNames = this.GetDownloadFiles(commCDC.m_sProjectPath, false);
                        this.GetCFDownloadFiles();
                        GetDownloadStartLogoFiles();
                        // This returns false only when comparing against the hashes from the last
                        // download removed every file from all three lists.
                        if (this.CheckAndRemoveUnModifiedFiles())
                        {
                            SetCommunicationDriversForDownload(commCDC);
                            // The progress dialog runs on a thread-pool thread, and
                            // DownloadCallBack is called when it returns.
                            delegateDownload del = new WINDLDR.MainForm.delegateDownload(this.ShowDownloadProgressDialog);
                            del.BeginInvoke(new AsyncCallback(this.DownloadCallBack), null);
                        }
                        else
                        {
                            // Nothing changed since the last download: the user is told, and the
                            // monitor flags are set to show the download has ended.
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_NO_MODIFICATION_50"), XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            WNVScreenEntityManager.Default.EnableDisableProject();
                            WNVMonitorManager.Instance.IsDownloadStart = false;
                            WNVMonitorManager.Instance.IsDownloadEnd = true;
                        }
                    }
                    else
                    {
                        // The download dialog was cancelled: only the project's enabled state is
                        // refreshed.
                        WNVScreenEntityManager.Default.EnableDisableProject();

                        // Do not want system to confirm modification and ask to save when close.
                        WNVManager.Default.ProjectModified = false;
                        RepresentationManager.Default.PartLibraryDataModified = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                WNVManager.Default.IsStartFromDownloadButton = false;
            }
        }

        /// <summary>
        /// Decrypt Cod File If Necessary before download.
        /// </summary>
        private void DecryptCodFileIfNecessary()
        {
            // A leftover project.cod.tmp is deleted first because File.Copy without overwrite
            // throws when the destination exists. The original is then copied to the .tmp file and
            // decrypted in place.
            string temporaryDirectory = WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar;
            string codFilePath = temporaryDirectory + "project.cod";
            string tmpCodFilePath = temporaryDirectory + "project.cod.tmp";

            if (File.Exists(tmpCodFilePath))
            {
                File.Delete(tmpCodFilePath);
            }

            if (File.Exists(codFilePath))
            {
                File.Copy(codFilePath, tmpCodFilePath);
                WNVManager.Default.DecryptCodFileIfNecessary(codFilePath);
            }
        }

        /// <summary>
        /// Restore Cod File To Encrypted state.
        /// </summary>
        private void RestoreCodFileToEncrypted()
        {
            // Reverses DecryptCodFileIfNecessary: the decrypted project.cod is deleted, because
            // File.Move throws if the destination exists, and the backup is renamed back. Without
            // a backup, nothing changes.
            string temporaryDirectory = WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar;
            string codFilePath = temporaryDirectory + "project.cod";
            string tmpCodFilePath = temporaryDirectory + "project.cod.tmp";

            if (File.Exists(tmpCodFilePath))
            {
                if (File.Exists(codFilePath))
                {
                    File.Delete(codFilePath);
                }

                File.Move(tmpCodFilePath, codFilePath);
            }
        }

        /// <summary>
        /// This is called on a thread-pool thread after the progress dialog returns and re-enters
        /// on the UI thread. EndInvoke is not called here.
        /// </summary>
        private void DownloadCallBack(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the pool thread until the UI-thread run of this method has
                // finished.
                this.Invoke(new Action<IAsyncResult>(this.DownloadCallBack), new object[] { result });
                return;
            }

            // The backed-up cod file is restored before the project controls are enabled again.
            this.RestoreCodFileToEncrypted();
            WNVScreenEntityManager.Default.EnableDisableProject();

            // Do not want system to confirm modification and ask to save when close.
            WNVManager.Default.ProjectModified = false;
            RepresentationManager.Default.PartLibraryDataModified = false;
        }

        /// <summary>
        /// Sets the communication Driver for Download files depending on the External Module files found
        /// </summary>
        /// <param name="commCDC"> CommunicationCDC</param>
        /// <param name="isEnforce"> true - if project need to set for com driver otherwise false.</param>
        public void SetCommunicationDriversForDownload(CommunicationCDC commCDC, bool isEnforce = false)
        {
            // Rebuilds the driver list when isEnforce is set, or for a non-broadcast download with
            // option 2. Each configured driver gives one entry in the same order, and an empty
            // protocol becomes the not-use protocol name: protocols "A" and "" give "A" and that
            // name.
            if (isEnforce || (commCDC.m_eMultiDrop != CDC.e_MultiDrop.ETHERNET_SETTING_FILE_FOR_BROADCAST && commCDC.m_byOption == 2))
            {
                string notUseProtocol = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetNotUseProtocol();
                commCDC.externalDeviceCommunicationCDC.Clear();
                foreach (CommunicationDriverCDC communicationDriverCDC in WNVManager.Default.projectSettingCDC.LstCommunicationDriver)
                {
                    ExternalDeviceCommunicationCDC extDeviceCommunicationCDC = new ExternalDeviceCommunicationCDC();
                    extDeviceCommunicationCDC.CommunicationDriver = string.IsNullOrEmpty(communicationDriverCDC.Protocol) ? notUseProtocol : communicationDriverCDC.Protocol;
                    commCDC.externalDeviceCommunicationCDC.Add(extDeviceCommunicationCDC);
                }
            }
        }

        /// <summary>
        /// method to get the files for download
        /// </summary>
        /// <returns>true - if project have files or data otherwise false.</returns>
        private bool CheckAndRemoveUnModifiedFiles()
        {
            // Filtering happens only for a non-broadcast download with option 2 when hashes from a
            // previous download exist; otherwise the lists are unchanged and true is returned.
            bool anyFileOrDataToDownload = true;
            if (commCDC.m_eMultiDrop != CDC.e_MultiDrop.ETHERNET_SETTING_FILE_FOR_BROADCAST && commCDC.m_byOption == 2 && WNVManager.Default.LastDownloadProjectFilesHashDict.Count > 0)
            {
                commCDC.m_arrFileNames = this.CheckAndRemoveUnModifiedFiles(commCDC.m_arrFileNames);
                commCDC.m_arrCFFileNames = this.CheckAndRemoveUnModifiedFiles(commCDC.m_arrCFFileNames);
                // DownloadFileList is filtered by its FullPath values and then rebuilt from the
                // surviving paths, in the order the filter returns them.
                List<String> downloadFiles = commCDC.DownloadFileList.Select(file => file.FullPath).ToList();
                downloadFiles = CheckAndRemoveUnModifiedFiles(downloadFiles, true);
                List<DownloadUploadFileInformationCDC> downloadFileList = new List<DownloadUploadFileInformationCDC>();
                for (int i = 0; i < downloadFiles.Count; i++)
                {
                    // Find returns the first entry with a matching path, so duplicate paths each
                    // map to that first entry.
                    DownloadUploadFileInformationCDC fileInformation = commCDC.DownloadFileList.Find(file => file.FullPath == downloadFiles[i]);
                    downloadFileList.Add(fileInformation);
                }
                commCDC.DownloadFileList = downloadFileList;
                // False only when the plain file list, the CF file list and DownloadFileList are
                // all empty after filtering.
                anyFileOrDataToDownload = commCDC.m_arrFileNames.Count != 0 || commCDC.m_arrCFFileNames.Count != 0 || commCDC.DownloadFileList.Count != 0;
            }
            return anyFileOrDataToDownload;
        }

        #endregion
    }
}
