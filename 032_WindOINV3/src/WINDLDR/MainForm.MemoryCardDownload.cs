/*
 * Collects the project files to send to the target device or its external memory card, and starts
 * card downloads and uploads on a worker thread. The card buttons refresh the shared commCDC
 * object, fill it with port, multidrop channel, selected files and caption, and then start a
 * thread that builds the progress dialog handler from that same object. GetDownloadFiles builds
 * the internal memory list one extension at a time from the project data folder, with per-model
 * conditions. GetFileExtensionAddFileToDownloadList does the matching and the special cases: it
 * filters screen and recipe files and passes MQTT and EtherNet/IP files on as trimmed copies.
 * GetDownloadFiles reads commCDC.m_eMultiDrop and m_eOIType, so commCDC must be assigned and
 * prepared before it runs.
 */
#region Using Directives

using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.ServiceModel;

using WindOINV3.DialogEventHandlers;
using WindOINV3.Serialization;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using WindOINV3.Common.MultiOIType;
using WindOINV3.GlobalLibrary;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.DeviceCommunication;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar.Rendering;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using WindLDR;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WindOINV4.WCFNetNamedPipeService;

#endregion

namespace WINDLDR
{
	#region Type: MainForm

    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// Returns the files whose current hash differs from the one stored in
        /// LastDownloadProjectFilesHashDict, plus any file with no stored entry, in input order.
        /// For example, if a.o2f is stored with a hash equal to its current one, it is dropped. A
        /// new b.o2f is kept. An empty input gives an empty list.
        /// </summary>
        List<string> CheckAndRemoveUnModifiedFiles(List<string> downloadFiles, bool isUseFullPath = false)
        {
            List<string> newList = new List<string>();
            string fileName = string.Empty;
            foreach (var file in downloadFiles)
            {
                // The lookup key is either the bare file name or the full path, so it must match
                // how the dictionary was filled. With name-only keys, two files of the same name
                // in different folders share one entry. The hash itself is always computed from
                // the file path.
                if (isUseFullPath)
                    fileName = file;
                else
                    fileName = Path.GetFileName(file);
                if (WNVManager.Default.LastDownloadProjectFilesHashDict.ContainsKey(fileName))
                {
                    if (WNVHelperFunction.GetFileHashCode(file) != WNVManager.Default.LastDownloadProjectFilesHashDict[fileName])
                        newList.Add(file);
                }
                else
                    newList.Add(file);
            }
            return newList;
        }

        /// <summary>
        /// Rebuilds m_arrCFFileNames from the recipe, picture and sound check states. The web page
        /// option does not add to that list; it appends to ConprosysFileList and DownloadFileList
        /// instead, and those two lists are not cleared here.
        /// </summary>
        private void GetCFDownloadFiles()
        {
            commCDC.m_arrCFFileNames.Clear();
            if (commCDC.m_eDownloadCFRecipeData == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetFileExtensionAddFileToCFDownloadList("CSV", true);
            if (commCDC.m_eDownloadCFPictureData == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetFileExtensionAddFileToCFDownloadList("bmp,jpg,jpeg,jpe,jfif");
            if (commCDC.m_eDownloadCFSoundData == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetFileExtensionAddFileToCFDownloadList("wav");
            if (commCDC.DownloadWebPageDataToExternalMemory == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                AddConprosysFilesToList();
                AddWebPageFilesToList();
            }
            // List files are added whatever the check states are.
            GetFileExtensionAddFileToCFDownloadList("lst");
        }

        /// <summary>
        /// Clears LogoPictureFiles and refills it only when the current model shows a start logo
        /// and the project enables it. The logo.bmp in the start logo folder is converted to
        /// logo.ppm, then logo.ini and the ppm are queued in that order.
        /// </summary>
        private void GetDownloadStartLogoFiles()
        {
            commCDC.LogoPictureFiles.Clear();
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible() && WNVManager.Default.projectSettingCDC.UseStartLogoPicture == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                string logoFolderPath = WindOINV3.CDC.Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath);
                // These paths are joined by plain concatenation, so GetStartLogoFolderPath has to
                // return a path that ends with a separator.
                string bmpPath = logoFolderPath + "logo.bmp";
                string ppmPath = logoFolderPath + "logo.ppm";
                // Any ppm left from an earlier run is removed before the conversion writes a new
                // one.
                if (File.Exists(ppmPath))
                {
                    File.Delete(ppmPath);
                }
                BitmapConverter.Convert24bppBitmapToPPM(bmpPath, ppmPath);
                commCDC.LogoPictureFiles.Add(logoFolderPath + "logo.ini");
                commCDC.LogoPictureFiles.Add(ppmPath);
            }
        }

        /// <summary>
        /// Passes the static value field by reference to ScriptEditorDialog.ScriptCorect, so that
        /// call can replace the field's contents.
        /// </summary>
        static void validtionOnScriptComment()
        {
            WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.ScriptCorect(ref value);
        }

        /// <summary>
        /// Only for OI4SeriesType projects: copies Controller.cmt and Controller.cod from the
        /// ConfigurationData\FT1A folder under the application startup path into the temporary
        /// project folder. Existing copies are overwritten. The source subpath is written with
        /// backslashes, so it assumes Windows paths.
        /// </summary>
        private void CopyWindLDRRelatedFilesToTempFolder()
        {
            if (ConfigurationDataBase.Default.GetCurrentOIType() == WindOINV3.CDC.eOIType.OI4SeriesType)
            {
                string fpSrcPath, asSrcPath;
                fpSrcPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "ConfigurationData\\FT1A\\Controller.cmt";
                asSrcPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "ConfigurationData\\FT1A\\Controller.cod";

                string targetTempFolderPath, fpDestPath, asDestPath;
                targetTempFolderPath = WNVManager.Default.TemporaryFolderPath;
                fpDestPath = targetTempFolderPath + Path.DirectorySeparatorChar + "Controller.cmt";
                asDestPath = targetTempFolderPath + Path.DirectorySeparatorChar + "Controller.cod";
                File.Copy(fpSrcPath, fpDestPath, true);
                File.Copy(asSrcPath, asDestPath, true);
            }
        }
        /// <summary>
        /// Refreshes commCDC from WNVManager and lets the user pick the files. Only if that returns
        /// true does it set the option, actor and work item and start the progress dialog on a new
        /// thread. Any exception is written to the error log, and nothing is shown to the user.
        /// </summary>
        private void btnDownloadMemoryCard_Click(object sender, System.EventArgs e)
        {
            try
            {
                commCDC = WindOINV3.WNVManager.Default.CommunicationCDC;
                if (PrepareMemoryCardDownloadData())
                {
                    commCDC.m_byOption = 18;
                    commCDC.m_eActor = WindOINV3.CDC.eActor.E_ACTOR_NONE;
                    commCDC.WorkItem = 16;
                    // The worker thread gets the culture that ConvertCurrentCulture returns for it
                    // before Start, because a thread's culture must be set before it runs.
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowDownloadCFProgressDialog));
                    thread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(thread);
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same flow as btnDownloadMemoryCard_Click. The only differences are the option value 19
        /// and the work item 64 written into commCDC.
        /// </summary>
        private void btnDownloadMemoryCardRunning_Click(object sender, System.EventArgs e)
        {
            try
            {
                commCDC = WindOINV3.WNVManager.Default.CommunicationCDC;
                if (PrepareMemoryCardDownloadData())
                {
                    commCDC.m_byOption = 19;
                    commCDC.m_eActor = WindOINV3.CDC.eActor.E_ACTOR_NONE;
                    commCDC.WorkItem = 64;
                    thread = new Thread(new ThreadStart(ShowDownloadCFProgressDialog));
                    thread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(thread);
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by the download buttons. It builds the handler with
        /// the "CFDOWNLOAD" mode and the shared commCDC, and keeps it in dloadProgressDlgHandler.
        /// The catch matters because an unhandled exception on a worker thread would end the whole
        /// process.
        /// </summary>
        void ShowDownloadCFProgressDialog()
        {
            try
            {
                dloadProgressDlgHandler = new DownloadProgressDlgHandler("CFDOWNLOAD", commCDC, this);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        
        /// <summary>
        /// Fills commCDC with the communication settings, then asks the user to pick files for the
        /// external memory. It returns false when the dialog is cancelled or when a Linux-series
        /// file name check fails. Otherwise it returns true, even if no chosen file had an accepted
        /// extension.
        /// </summary>
        private bool PrepareMemoryCardDownloadData()
        {
            bool boolvalue = true;
            WindOINV3.CDC.CommunicationCDC communicationCDC = commCDC;
            communicationCDC.m_eMultiDrop = WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_0;
            communicationCDC.m_eShowMessageMode = WindOINV3.CDC.eShowMessageMode.eGENERAL_MODE;
            communicationCDC.m_eActor = WindOINV3.CDC.eActor.E_ACTOR_NONE;
            communicationCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
            // The project path always ends with a separator, so later code can append file names
            // directly.
            communicationCDC.m_sProjectPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            // The first argument is true when the project is closed or the model is not Linux
            // series. The stored Port Name from NV4PREFERENCES.INI defaults to an empty string.
            communicationCDC.m_sPortName = WindOINV3.CDC.Helper.GetCommunicationPortName(DeviceCommunicationManager.Default.isProjectClosed || !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries(), ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
            communicationCDC.m_byPortType = WindOINV3.CDC.Helper.GetCommunicationPortType(communicationCDC.m_sPortName);
            string multidropChannel = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
            // This overwrites the channel 0 set at the top of the method. Any stored value other
            // than "0", for example "2", selects channel 1.
            communicationCDC.m_eMultiDrop = (multidropChannel.Equals("0")) ? WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_0 : WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_1;
            string recipeDataFilePrefix = ConfigurationDataBase.Default.ProjectData.QueryRecipeDataFilePrefix();
            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.Title = XMLResourceManager.Default.GetMLString("WNV_IMPORT_OPEN_TITLE_50");
            openFileDlg.Filter = XMLResourceManager.Default.GetMLString("WNV_CFDOWNLOAD_FILTER_50");
            openFileDlg.FilterIndex = 0;
            openFileDlg.Multiselect = true;
            openFileDlg.RestoreDirectory = true;
            // The initial folder is the configured default location only for a new project not yet
            // saved, and only when that location is set. Otherwise the dialog's own default
            // applies.
            if (WNVManager.Default.IsFileNewForNV && WNVManager.Default.IsNewProject &&
                !string.IsNullOrEmpty(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.DefaultFileLocation))
                openFileDlg.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.DefaultFileLocation);
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Cleared before refilling, so files from an earlier selection never carry over.
                communicationCDC.m_arrCFFileNames.Clear();
                foreach (string filename in openFileDlg.FileNames)
                {
                    #region LinuxSeriesProcess
                    // On Linux-series models, .wav names without the extension must be
                    // alphanumeric, and every other file must pass IsInvalidLinuxFileName. The
                    // first failure shows an error and stops the loop. Files accepted before it
                    // stay in m_arrCFFileNames, but the caller starts nothing because false is
                    // returned.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        if (String.Compare(Path.GetExtension(filename), ".wav", true) == 0)
                        {
                            //Is AlphaNumeric String 
                            if (!GlobalFunctions.IsAlphaNumericString(Path.GetFileNameWithoutExtension(filename)))
                            {
                                //Invalid Character Process
                                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_INVALID_CHARACTERS_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                boolvalue = false;
                                break;
                            }
                        }
                        else if (WindOINV3.CDC.Helper.IsInvalidLinuxFileName(Path.GetFileName(filename), false))
                        {
                            MessageBox.Show(this, XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_FILENAME_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            boolvalue = false;
                            break;
                        }
                    }
                    #endregion

                    // Only these extensions are kept, compared without regard to case, and other
                    // picked files are dropped silently. Choosing only notes.txt leaves the list
                    // empty while the method still returns true.
                    if (String.Compare(Path.GetExtension(filename), ".CSV", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".mp4", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".lst", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".wav", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".bmp", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".jpg", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".jpeg", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".jpe", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".jfif", true) == 0 ||
                        String.Compare(Path.GetExtension(filename), ".avi", true) == 0)
                    {
                        communicationCDC.m_arrCFFileNames.Add(filename);
                    }
                }
            }
            else
            {
                // Cancelling the dialog empties the file list, and the false result stops the
                // caller.
                communicationCDC.m_arrCFFileNames.Clear();
                boolvalue = false;
            }
            // The caption is set on every path, including cancel.
            communicationCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_THE_DATA_TO_EXTERNAL_MEMORY_50");
            return boolvalue;
        }

        #region Wind LDR3 external memory

        /// <summary>
        /// Sets WorkItem before CFUploadDialogHandler receives commCDC. The dialog result is read
        /// as soon as the constructor returns. On OK, the port, the multidrop channel (read the
        /// same way as in PrepareMemoryCardDownloadData), the actor and the caption are written,
        /// and ShowUploadCFProgressDialog is started on a worker thread.
        /// </summary>
        private void btnWNV3UploadMemoryCard_Click(object sender, EventArgs e)
        {
            try
            {
                commCDC = WindOINV3.WNVManager.Default.CommunicationCDC;
                commCDC.WorkItem = 32;
                CFUploadDialogHandler dialogEventHandler = new CFUploadDialogHandler(commCDC);
                if (dialogEventHandler.CFUploadDlg.DialogResult == DialogResult.OK)
                {
                    commCDC.m_byOption = 20;
                    commCDC.m_eActor = WindOINV3.CDC.eActor.eCF_DATA_UPLOAD;
                    commCDC.m_eShowMessageMode = WindOINV3.CDC.eShowMessageMode.eGENERAL_MODE;
                    commCDC.m_sPortName = WindOINV3.CDC.Helper.GetCommunicationPortName(DeviceCommunicationManager.Default.isProjectClosed || !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries(), ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
                    commCDC.m_byPortType = WindOINV3.CDC.Helper.GetCommunicationPortType(commCDC.m_sPortName);
                    string multidropChannel = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
                    commCDC.m_eMultiDrop = (multidropChannel.Equals("0")) ? WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_0 : WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_1;
                    commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_DATA_FROM_EXTERNAL_MEMORY_50");
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowUploadCFProgressDialog));
                    thread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(thread);
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Upload counterpart of ShowDownloadCFProgressDialog. It uses the "CFUPLOAD" mode and the
        /// same dloadProgressDlgHandler field, so a new run replaces the handler reference from the
        /// last one.
        /// </summary>
        void ShowUploadCFProgressDialog()
        {
            try
            {
                dloadProgressDlgHandler = new DownloadProgressDlgHandler("CFUPLOAD", commCDC, this);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion Wind LDR3 external memory

        /// <summary>
        /// Stores in SimulatorFileList the files from the temporary project folder, collected in
        /// simulator mode.
        /// </summary>
        public void GetInternalMemoryFilesForSimulator()
        {
            WNVManager.Default.SimulatorFileList = GetDownloadFiles(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar, true);
        }

        /// <summary>
        /// Builds the internal memory download list by extension, and the order of the calls below
        /// is the order of the result. Most extensions come from ProjectData queries, and model
        /// checks decide which optional types take part. For a model that keeps c2f files, the
        /// compressed bitmap data is always added. The plain bitmap data is added only on multidrop
        /// channel 1 or for the simulator.
        /// </summary>
        private List<string> GetDownloadFiles(string projectDataPath, bool isSimulator)
        {
            List<string> downloadFiles = new List<string>();

            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn());
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
            {
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
                if ((commCDC.m_eMultiDrop == WindOINV3.CDC.e_MultiDrop.MULTIDROP_CHANNEL_1) || isSimulator)
                    GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            }
            else
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            // For MQTT and EtherNet/IP, the simulator flag decides which temporary subfolder
            // receives the trimmed copies.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled())
            {
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn(), isForSimulatorFiles: isSimulator);
            }
            // Recipe data goes through the isF2f path, so each file found is kept only if
            // WNVManager.IsDownloadF2f accepts it.
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn(), true);
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryABTagDataFileExtn());
            // This check reads the type stored in commCDC, not CurrentOITypeHelper, so commCDC
            // must already hold the current type.
            if (commCDC.m_eOIType == WindOINV3.CDC.eOIType.OI4SeriesType)
            {
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryControllerDataFileFileExtn());
                // With the literal "cmt", only files whose path contains project.cmt are kept, as
                // described in GetFileExtensionAddFileToDownloadList.
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, "cmt");
            }
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn());
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn());
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControllerFunctionDataAvailable())
            {
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryControllerFunctionDataFileExtn());
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryCommentDataFileExtn());
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() && CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryBACNetFileExtn());

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled())
                GetFileExtensionAddFileToDownloadList(downloadFiles, projectDataPath, ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn(), isForSimulatorFiles: isSimulator);

            return downloadFiles;
        }

        /// <summary>
        /// Appends every top-level file of the three viewer, images and page folders to
        /// ConprosysFileList, and leaves existing entries in place.
        /// </summary>
        private void AddConprosysFilesToList()
        {
            AddFilesToDownloadList(WNVManager.Default.GetWebPageViewerFolderPath(), commCDC.ConprosysFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageImagesFolderPath(), commCDC.ConprosysFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageFolderPath(), commCDC.ConprosysFileList);
        }

        /// <summary>
        /// Appends every top-level file of the setting, image, video, lamp and switch folders to
        /// DownloadFileList.
        /// </summary>
        private void AddWebPageFilesToList()
        {
            AddFilesToDownloadList(WNVManager.Default.GetWebPageSettingFolderPath(), commCDC.DownloadFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageImageFolderPath(), commCDC.DownloadFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageVideoFolderPath(), commCDC.DownloadFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageLampFolderPath(), commCDC.DownloadFileList);
            AddFilesToDownloadList(WNVManager.Default.GetWebPageSwitchFolderPath(), commCDC.DownloadFileList);
        }

        /// <summary>
        /// Adds one entry for each file directly inside rootDirPath; subfolders are not searched.
        /// rootDirPath must start with TemporaryFolderPath and end with exactly one separator. For
        /// example, with temp C:\T, root C:\T\Web\Img\ and CFAccessFolder CF, the trailing
        /// separator is cut, the temp prefix removed and separators flipped to give /Web/Img. The
        /// result is FolderPath /CF/Web/Img, while FullPath is C:\T\Web\Img\ plus the file name.
        /// </summary>
        private void AddFilesToDownloadList(String rootDirPath, List<WindOINV3.CDC.DownloadUploadFileInformationCDC> downloadList)
        {
            DirectoryInfo rootDir = new DirectoryInfo(rootDirPath);

            WindOINV3.CDC.DownloadUploadFileInformationCDC downloadUploadFileInformationCDC = new WindOINV3.CDC.DownloadUploadFileInformationCDC();

            foreach (FileInfo f in rootDir.GetFiles())
            {
                // A new object for each file, so list entries never share one instance.
                downloadUploadFileInformationCDC = new WindOINV3.CDC.DownloadUploadFileInformationCDC();
                // Define the download and upload folder path
                downloadUploadFileInformationCDC.FolderPath = Path.AltDirectorySeparatorChar + WNVManager.Default.projectSettingCDC.CFAccessFolder + rootDirPath.Substring(0, rootDirPath.Length - 1).Remove(0, WNVManager.Default.TemporaryFolderPath.Length).Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                downloadUploadFileInformationCDC.FileOrFolderName = f.Name;
                downloadUploadFileInformationCDC.FullPath = rootDirPath + f.Name;
                downloadList.Add(downloadUploadFileInformationCDC);
            }
        }

        /// <summary>
        /// Appends to fileNameList the files in projectDataPath, top level only, that match
        /// *.extension, after the special cases below. Extension checks against ProjectData queries
        /// are exact string comparisons. On Windows, a three-letter pattern such as *.cmt also
        /// matches longer extensions that begin with it.
        /// </summary>
        private void GetFileExtensionAddFileToDownloadList(List<String> fileNameList, String projectDataPath, String extension, bool isF2f = false, bool isForSimulatorFiles = false)
        {
            string[] fileNames;
            fileNames = Directory.GetFiles(projectDataPath, string.Format("*.{0}", extension));

            // When no customized password input screen is used, files whose path contains
            // sa3026.o2f through sa3033.o2f are removed: eight numbers, both ends included. The
            // test is a substring match on the full path.
            if (extension == ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn() && !WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen())
            {
                var temp = fileNames.ToList();
                for (int idx = 3026; idx <= 3033; idx++)
                {
                    temp.RemoveAll((f) => f.Contains("sa" + idx + ".o2f"));
                }
                fileNames = temp.ToArray();
            }

            // For recipe files, collects the F2F names of disabled channels in blocks that access
            // the CF card, and lets IsDownloadF2f decide each file against that list. The early
            // return skips the cod, cmt, MQTT and EtherNet/IP handling below.
            if (isF2f)
            {
                List<string> f2fList = new List<string>();
                foreach (var rcpBlock in (from block in WNVManager.Default.recipeSettingsCDC.RecipeBlockArray where block.AccessTo == WindOINV3.CDC.eAccessTo.CF_Card select block).ToList())
                {
                    foreach (var rcpChannel in rcpBlock.RecipeChannelArray)
                    {
                        if (rcpChannel.EnableStatus == WindOINV3.CDC.eEnableStatus.E_DISABLE)
                        {
                            f2fList.Add(WindOINV3.CDC.Helper.FormatF2FName(rcpBlock.BlockIndex, rcpChannel.ChannelIndex));
                        }
                    }
                }

                foreach (var eachFileName in fileNames)
                {
                    if (WNVManager.IsDownloadF2f(eachFileName, f2fList))
                    {
                        fileNameList.Add(eachFileName);
                    }
                }
                return;
            }
            foreach (String eachFileName in fileNames)
            {
                // For cod and cmt, only files whose path contains project.cod or project.cmt, in
                // any case, are added. Other files with these extensions are skipped.
                if (extension.ToLowerInvariant().Equals("cod") || extension.ToLowerInvariant().Equals("cmt"))
                {
                    if (eachFileName.ToUpperInvariant().Contains("project.cod".ToUpperInvariant()) || eachFileName.ToUpperInvariant().Contains("project.cmt".ToUpperInvariant()))
                        fileNameList.Add(eachFileName);
                }
                else
                {
                    // MQTT files are copied into OpenNetWorkSL for the simulator or OpenNetWorkDL
                    // otherwise, under the temporary folder. The copy is trimmed and the copy's
                    // path is listed, so the project file is left unchanged.
                    if (extension == ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn())
                    {
                        string tPath;
                        if (isForSimulatorFiles)
                            tPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "OpenNetWorkSL";
                        else
                            tPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "OpenNetWorkDL";

                        Directory.CreateDirectory(tPath);
                        var newTEMPpath = tPath + Path.DirectorySeparatorChar + Path.GetFileName(eachFileName);
                        //copy the file the temp folder.
                        File.Copy(eachFileName, newTEMPpath, true);
                        //ready to remove 01B002 Prefix
                        using (FileStream fs = new FileStream(newTEMPpath, FileMode.Open, FileAccess.ReadWrite))
                        {
                            // The copy loses its first two bytes in place. It reads everything
                            // from offset 2, cuts the length by two and writes the data back at
                            // offset 0. A 10-byte file becomes 8 bytes holding the original bytes
                            // 2 to 9.
                            byte[] byNVVersion = new byte[fs.Length - 2];
                            fs.Position = 2;
                            fs.Read(byNVVersion, 0, byNVVersion.Length);
                            fs.SetLength(byNVVersion.Length);
                            fs.Position = 0;
                            fs.Write(byNVVersion, 0, byNVVersion.Length);
                        }
                        fileNameList.Add(newTEMPpath);
                    }
                    else if (extension == ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn())
                    {
                        string tPath;
                        if (isForSimulatorFiles)
                            tPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "OpenNetWorkSL";
                        else
                            tPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "OpenNetWorkDL";

                        Directory.CreateDirectory(tPath);
                        var newTEMPpath = tPath + Path.DirectorySeparatorChar + Path.GetFileName(eachFileName);
                        //copy the file the temp folder.
                        File.Copy(eachFileName, newTEMPpath, true);
                        //ready to remove 01B002 Prefix
                        using (FileStream fs = new FileStream(newTEMPpath, FileMode.Open, FileAccess.ReadWrite))
                        {
                            // Same two-byte trim as above: read from offset 2, shorten by two,
                            // rewrite from the start.
                            byte[] byNVVersion = new byte[fs.Length - 2];
                            fs.Position = 2;
                            fs.Read(byNVVersion, 0, byNVVersion.Length);
                            fs.SetLength(byNVVersion.Length);
                            fs.Position = 0;
                            fs.Write(byNVVersion, 0, byNVVersion.Length);
                        }
                        fileNameList.Add(newTEMPpath);
                    }
                    else
                        fileNameList.Add(eachFileName);
                }
            }
        }
    }
    #endregion Type: MainForm
}
