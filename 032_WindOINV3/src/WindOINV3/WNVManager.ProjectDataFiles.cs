/*
 * Saves project data files through the shared SerializationManager, measures the user data a
 * project folder holds, and loads or opens project-level settings such as communication
 * interfaces, global scripts and dialogs. Most public save methods first point
 * SerializationManager.Default.SymbolTable at NV3SymbolTable, then pass it the matching settings
 * object and a target path. CalculateUserDataSize scans a folder once per data-file extension
 * through GetFileExtension and GetFileSize, adding each counted file's length plus 8 into one
 * running uint total. SaveScreensData queues two worker callbacks that prepare serializer state
 * and blocks on resetHandler until SetCompleteStateForSingleThread has counted saveThreadCount
 * down to zero; only then does it save every screen. LoadProjectSettingInformation fills the
 * communication interface from the configuration database, and SetDefaultInterface decides which
 * ports get a selectable protocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using TALVINIA.WNV.ExceptionManager;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.Drawing;
using WindOINV3.DialogEventHandlers;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common.MultiOIType;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3
{
    /// <summary>
    /// windoi manger class
    /// </summary>
    public partial class WNVManager
    {
        /// <summary>
        /// Saves only when four things hold: an OI type is current, it has BACnet enabled, it
        /// reports BACnet started by NV, and the project turns BACnet on. Otherwise nothing is
        /// written. The null test comes first, so the other OI-type calls are never made on null.
        /// The read table is built from the project's BACnet data table and saved with the
        /// settings, into temporaryFolderPath when one is given.
        /// </summary>
        public void SaveBACnetSettings(string temporaryFolderPath = "")
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() &&
                CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV() && projectSettingCDC.IsUseBACnet)
            {
                ReadTableSO readTableSo = WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.CreateReadTableForBACNet
                    (projectSettingCDC.BACNetDataTable);
                SerializationManager.Default.SaveBACNetSettingsDataFile(
                    projectSettingCDC, readTableSo, temporaryFolderPath);
            }
        }
        /// <summary>
        /// The directory path is stored on WNVManager.Default before the save, so later readers of
        /// UserCommunicationDirectoryPath see the folder the protocol data was written to.
        /// </summary>
        public void SaveProtocolManager(ProtocolCDC pProtocolCDC, string a_UserCommunicationDirectoryPath)
        {
            SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;
            WNVManager.Default.UserCommunicationDirectoryPath = a_UserCommunicationDirectoryPath;
            SerializationManager.Default.SaveUserProtocolData(pProtocolCDC, WNVManager.Default.UserCommunicationDirectoryPath);
        }

        /// <summary>
        /// SymbolTable is assigned before serializing, so the alarm log settings are written
        /// against the current NV3 symbol table.
        /// </summary>
        public void SaveAlarmLogSettings(string alarmLogSettingsFilePath)
        {
            SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;
            SerializationManager.Default.SaveAlarmLogSettingsData(alarmlogSettingsCDC, alarmLogSettingsFilePath);
        }

        /// <summary>
        /// Derives three driver codes from the surrogate's Protocol through the configuration
        /// database and copies its installation type into projectSettingCDC. objProjectSurrogateCDC
        /// must hold a ProjectSettingCDC, or the casts throw InvalidCastException. The script list
        /// stored is whatever multipleProjectScriptCDC holds at call time, so LoadProjectscriptData
        /// must run first for a fresh list of 16.
        /// </summary>
        public void SetProjectCDC()
        {
            SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;
            projectSettingCDC.Protocol1 = ConfigurationDataBase.Default.OItypeData.
                QueryDriverHostIFCode(((ProjectSettingCDC)objProjectSurrogateCDC).Protocol);
            projectSettingCDC.Manufacture = ConfigurationDataBase.Default.OItypeData.
                QueryDriverPCMakerCode(((ProjectSettingCDC)objProjectSurrogateCDC).Protocol);
            projectSettingCDC.Protocol2 = ConfigurationDataBase.Default.OItypeData.
                QueryDriverMachineCode(((ProjectSettingCDC)objProjectSurrogateCDC).Protocol);
            projectSettingCDC.InstallationType = ((ProjectSettingCDC)objProjectSurrogateCDC).InstallationType;
            projectSettingCDC.MultipleProjectScriptCDC = multipleProjectScriptCDC;
            // When large font is checked, or the current OI type enables outline fonts, the font
            // information is the bitwise OR of the two static font flags. Otherwise the
            // communication settings' own value is used. CurrentOIType is queried only when large
            // font is not checked, and it must then be non-null.
            projectSettingCDC.FontInformation = projectSettingCDC.UseLargeFont == eCheckState.E_CHECKED
                || CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ?
                CommunicationCDC.m_dwFontInformation | PartDataCDC.FontInfo :
                communicationCDC.FontSettingInfo;
        }

        /// <summary>
        /// Writes projectSettingCDC as given. Like SavePrintSettingData and SaveProjectFileT2f, it
        /// does not assign SymbolTable before writing.
        /// </summary>
        private void SaveProjectData(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager.Default.SaveProjectFile(WNVManager.Default.projectSettingCDC, projectName, temporaryFolderPath);
        }

        private void SavePrintSettingData(string temporaryFolderPath = "")
        {
            SerializationManager.Default.SavePrintSettingFile(WNVManager.Default.printSettingCDC, temporaryFolderPath);
        }

        /// <summary>
        /// The project settings and the message browser data are written together in one serializer
        /// call.
        /// </summary>
        private void SaveProjectFileT2f(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager.Default.SaveT2f(WNVManager.Default.projectSettingCDC,
                WNVManager.Default.MessageBrowserCDC, projectName, temporaryFolderPath);
        }

        public void SaveScriptFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager serializationManager = SerializationManager.Default;
            serializationManager.SymbolTable = Default.NV3SymbolTable;
            // When projectName is empty, the current project's name is used and an empty folder
            // path is passed, so temporaryFolderPath is ignored in that branch.
            if (string.IsNullOrEmpty(projectName))
            {
                string projName;
                projName = WNVManager.Default.projectSettingCDC.ProjectName;
                serializationManager.SaveScriptFile(WNVManager.Default.ScriptListWNV, projName, "");
            }
            else
            {
                serializationManager.SaveScriptFile(WNVManager.Default.ScriptListWNV, projectName, temporaryFolderPath);
            }
        }

        /// <summary>
        /// Function to calculate project size including files and sub directories
        /// </summary>
        /// <param name="dirInfo">A DirectoryInfo reference using which File size is calculated</param>
        /// <returns>A float Value of aggregate file size</returns>
        public float CaculateProjectDataSize(DirectoryInfo dirInfo)
        {
            // The running total is a float, so sums above 16,777,216 bytes may no longer be exact.
            // A directory that does not exist yields 0.
            float size = 0;
            try
            {
                if (!dirInfo.Exists)
                {
                    return size;
                }
                // The inner catch handles NotSupportedException and the outer one
                // UnauthorizedAccessException. Either way the error is logged and the bytes
                // counted so far are returned.
                try
                {
                    foreach (FileInfo fi in dirInfo.GetFiles())
                    {
                        //In case of multiple execution of build solution, exception raised by the fi.Length.
                        if (fi.Exists)
                        {
                            size += fi.Length;
                        }
                    }
                    // Each recursive call has its own handlers. A failure deep in the tree only
                    // drops the rest of that sub-tree, and its partial total is still added here.
                    foreach (DirectoryInfo di in dirInfo.GetDirectories())
                    {
                        size += CaculateProjectDataSize(di);
                    }
                }
                catch (NotSupportedException ex)
                {
                    ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            return size;
        }

        /// <summary>
        /// This function Calculate user data including
        /// screen data, message data, recipe data, device data and
        /// script data
        /// </summary>
        /// <param name="TemporaryFolderPath">Folder Path name</param>
        /// <param name="bitmapDataSize">user bitmap data</param>
        /// <returns> returns number of bytes</returns>
        public uint CalculateUserDataSize(string TemporaryFolderPath, uint bitmapDataSize = 0)
        {
            // Only recipe blocks whose AccessTo is User contribute, and within them only enabled
            // channels; each gives a name formatted from its block and channel index. Only the
            // recipe-data pass (isF2f true) uses this list to decide which recipe files count. The
            // other passes receive it but ignore it.
            List<RecipeBlockCDC> blocks = WNVManager.Default.recipeSettingsCDC.RecipeBlockArray.Where(block => block.AccessTo == eAccessTo.User).ToList();
            List<string> recipeCSVFileNameList = new List<string>();
            foreach (RecipeBlockCDC blockCDC in blocks)
            {
                foreach (RecipeChannelCDC channelCDC in blockCDC.RecipeChannelArray)
                {
                    if (channelCDC.EnableStatus == eEnableStatus.E_ENABLE)
                    {
                        recipeCSVFileNameList.Add(Helper.FormatF2FName(blockCDC.BlockIndex, channelCDC.ChannelIndex));
                    }
                }
            }
            // Each region below turns a configured extension into a search pattern and adds the
            // matching files under TemporaryFolderPath, searched recursively, into
            // projectDataSize.
            uint projectDataSize = 0;
            string fileExtension = string.Empty;
            #region Screen Data
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize,false, recipeCSVFileNameList);
            #endregion
            #region MessageData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region RecipeData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, true, recipeCSVFileNameList);
            #endregion
            #region PartsData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region BitmapData
            // A non-zero bitmapDataSize from the caller replaces the folder scan. Zero means the
            // bitmap files are scanned by CalculateBitmapDataSize, which rounds each file up to
            // whole blocks instead of adding 8.
            if (bitmapDataSize == 0)
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn(), out fileExtension);
                projectDataSize += CalculateBitmapDataSize(TemporaryFolderPath, fileExtension);
            }
            else
                projectDataSize = projectDataSize + bitmapDataSize;
            #endregion
            #region DeviceData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region RecipeSettingData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region ScriptData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region CommunicationInterfaceData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region LogSettingsData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region ABTag
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region SoundData
            // Sound and multimedia files count only when the current OI type supports them.
            // BACnet, EtherNet/IP and MQTT files below also need the project to enable the
            // feature.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn(), out fileExtension);
                GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            }
            #endregion
            #region MovieAndVideoFolder
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn(), out fileExtension);
                GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            }
            #endregion
            #region FtpServerNetworkSettingsData
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn(), out fileExtension);
            GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            #endregion
            #region CS4File
            // The WindLDR code file size is taken from the project settings rather than from the
            // folder scan.
            projectDataSize += WNVManager.Default.projectSettingCDC.WindLDRCodFileSize;
            #endregion
            #region BACNet
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV() &&
               WNVManager.Default.projectSettingCDC.IsUseBACnet)
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryBACNetFileExtn(), out fileExtension);
                GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            }
            #endregion
            #region Ethernet IP
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() &&
                WNVManager.Default.projectSettingCDC.IsUseEIP)
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn(), out fileExtension);
                GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            }
            #endregion
            #region MQTT
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() &&
                WNVManager.Default.projectSettingCDC.EnableMQTT)
            {
                GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn(), out fileExtension);
                GetFileSize(TemporaryFolderPath, fileExtension, ref projectDataSize, false, recipeCSVFileNameList);
            }
            

            #endregion
            return projectDataSize;
        }

        /// <summary>
        /// This function returns formated extension
        /// </summary>
        /// <param name="extension">file extension</param>
        /// <param name="fileExtension">out fileExtension to be returned</param>
        private void GetFileExtension(string extension, out string fileExtension)
        {
            // Example: "abc" becomes "*.abc", a pattern that Directory.GetFiles accepts.
            fileExtension = string.Format("*.{0}", extension);
        }

        /// <summary>
        /// Returns folder size.
        /// </summary>
        /// <param name="TemporaryFolderPath">folder path where project exists</param>
        /// <param name="extension">file extension</param>
        /// <param name="projectDataSize">ref projectDataSize of the folder</param>
        private static void GetFileSize(string TemporaryFolderPath, string extension, ref uint projectDataSize,bool isF2f = false,List<string> recipeCSVFileNameList = null)
        {
            // All subfolders are searched. A folder that does not exist makes Directory.GetFiles
            // throw DirectoryNotFoundException, and nothing here catches it.
            bool isAllowDownload = false;
            string[] fileList = Directory.GetFiles(TemporaryFolderPath, extension, SearchOption.AllDirectories);
            for(int i = 0;i < fileList.Length;i++)
            {
                // In recipe mode a file is skipped unless IsDownloadF2f accepts it against the
                // list of enabled-channel names.
                if (isF2f)
                {
                    if(!IsDownloadF2f(fileList[i],recipeCSVFileNameList))
                    {
                        continue;
                    }
                }
                // Every file, whatever its type, goes through the password-screen check using the
                // screen number taken from its file. It counts unless that number is a password
                // input screen. Such screens count only when a customized password input screen is
                // in use.
                isAllowDownload = false;
                if (!Helper.IsPasswordInputScreen(Helper.GetScreenNumberByO2fFile(fileList[i])))
                {
                    isAllowDownload = true;
                }
                else if (Helper.IsUseCustomizePasswordInputScreen())
                {
                    isAllowDownload = true;
                }
                if(isAllowDownload)
                {
                    FileInfo fileInfo = new FileInfo(fileList[i]);
                    // Each counted file adds its length plus 8 bytes, so a 100-byte file adds 108.
                    // The uint arithmetic wraps past uint.MaxValue unless the build enables
                    // checked arithmetic.
                    projectDataSize += (uint)fileInfo.Length + 8;
                }
            }
        }

        /// <summary>
        /// Function to calculate bitmap data size from all project folders
        /// </summary>
        /// <param name="TemporaryFolderPath">Project directory path</param>
        /// <param name="extension">data extension for bitmap</param>
        /// <returns></returns>
        public uint CalculateBitmapDataSize(string TemporaryFolderPath, string extension)
        {
            // Every matching file in all subfolders is rounded up to whole 131072-byte blocks. A
            // 200000-byte file counts as 2 blocks (262144 bytes), a 131072-byte file as 131072,
            // and an empty file as 0.
            uint bitmapDataSize = 0;
            string[] fileList = Directory.GetFiles(TemporaryFolderPath, extension, SearchOption.AllDirectories);
            foreach (string file in fileList)
            {
                FileInfo fileInfo = new FileInfo(file);
                bitmapDataSize += (uint)Math.Ceiling(((decimal)fileInfo.Length / 131072)) * 131072;
            }
            return bitmapDataSize;
        }
        public void SaveScreensData(string temporaryFolderPath = "")
        {
            // saveThreadCount must equal the number of callbacks queued. Each callback decrements
            // it once in its finally block, and resetHandler is signalled only when it reaches
            // zero. The screens are saved only after both callbacks have set the project settings
            // and cleared the device dictionaries in SerializationManager.
            saveThreadCount = 2;
            ThreadPool.UnsafeQueueUserWorkItem(ProjectSettingWaitCall, null);
            ThreadPool.UnsafeQueueUserWorkItem(TotalReadWriteDeviceForPopupScreenWaitCall, null);
            resetHandler.WaitOne();
            // For each screen, the file path is pointed at the target folder and the screen is
            // saved. The path is then set back to the one for
            // WNVManager.Default.TemporaryFolderPath, so the screen keeps its working-folder path
            // after the save. The third argument is true only when a target folder was given.
            foreach (DrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                screen.GetComponent().FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen.GetComponent(), temporaryFolderPath);
                SerializationManager.Default.SaveScreen(screen.GetComponent(),false,
                    !string.IsNullOrEmpty(temporaryFolderPath));
                screen.GetComponent().FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen.GetComponent(), WNVManager.Default.TemporaryFolderPath);
            }
        }

        /// <summary>
        /// Saves one screen into the temporary folder, passing true as the second argument. It ends
        /// with SetCompleteStateForSingleThread, so if it is queued it must be counted in
        /// saveThreadCount. A state that is not a DrawScreen saves nothing but still decrements the
        /// counter.
        /// </summary>
        private void SaveScreenWaitCall(object state)
        {
            DrawScreen screen;
            try
            {
                screen = state as DrawScreen;
                if (screen != null)
                {
                    screen.GetComponent().FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen.GetComponent(), WNVManager.Default.TemporaryFolderPath);
                    SerializationManager.Default.SaveScreen(screen.GetComponent(), true);
                }
            }
            catch(Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
            }
            finally
            {
                SetCompleteStateForSingleThread();
            }
        }

        /// <summary>
        /// Gives SerializationManager a ProjectSettingCDC constructed from the current settings. A
        /// failure is logged and the counter is still decremented in finally, so the waiting
        /// SaveScreensData is released even when this step throws.
        /// </summary>
        private void ProjectSettingWaitCall(Object state)
        {
            try
            {
                SerializationManager.Default.ProjectSettingCDC = new ProjectSettingCDC(projectSettingCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
            }
            finally
            {
                SetCompleteStateForSingleThread();
            }
        }

        /// <summary>
        /// Replaces both read/write device dictionaries with empty ones, so each save starts with
        /// no devices gathered by an earlier save.
        /// </summary>
        private void TotalReadWriteDeviceForPopupScreenWaitCall(Object state)
        {
            try
            {
                SerializationManager.Default.TotalReadWriteDeviceForPopupScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
                SerializationManager.Default.TotalReadWriteDeviceForBaseScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
            }
            finally
            {
                SetCompleteStateForSingleThread();
            }
        }

        /// <summary>
        /// The lock makes the decrement and the zero test one step across the worker threads, so
        /// only the call that brings the count to zero signals resetHandler. Any exception here is
        /// logged, not rethrown.
        /// </summary>
        private void SetCompleteStateForSingleThread()
        {
            try
            {
                lock (this)
                {
                    saveThreadCount--;
                    if (saveThreadCount == 0)
                    {
                        resetHandler.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private ProjectSettingCDC LoadProjectSettingInformation(bool isNewProject)
        {
            // A new project gets the application path, a date format chosen by country code
            // (English month-day-year for the United States, the system format otherwise) and the
            // creator actor. An opened project only gets the edit actor.
            if (isNewProject)
            {
                Helper.ApplicationPath = Application.StartupPath;
                if (ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.United_States_Of_America)
                {
                    Default.projectSettingCDC.SystemLanguageAndDateFormat = eSystemLanguageAndDateFormat.Eng_MM_DD_YY;
                }
                else
                {
                    Default.projectSettingCDC.SystemLanguageAndDateFormat = eSystemLanguageAndDateFormat.System;
                }
                Default.projectSettingCDC.eActor = eActor.ProjectCreator_WND_A;
            }
            else
            {
                Default.projectSettingCDC.eActor = eActor.WindLDR_Edit;
            }
            // The interface comes from projectCDC.ProjectSettingCDC, is filled from the
            // configuration database and is given defaults by SetDefaultInterface. Each serial 1,
            // 2 or 3 entry is then refreshed with the driver's serial port info for that protocol.
            // The result is stored on projectSettingCDC and returned.
            CommunicationInterface communicationInterface = Default.projectCDC.ProjectSettingCDC.CommunicationInterface;
            ConfigurationDataBase.Default.ProjectData.GetCommunicationInterfaceData(ref communicationInterface);
            SetDefaultInterface(ref communicationInterface);
            for (int i = 0; i < communicationInterface.InterfaceBaseCDC.Count(); i++)
            {
                if (communicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                {
                    InterfaceBaseCDC objPort1SerialInterfaceCDC = communicationInterface.InterfaceBaseCDC[i];
                    // The query works on a local by ref, and the result is written back into the
                    // same slot, so any replacement object the query produces takes effect.
                    ConfigurationDataBase.Default.OItypeData.QueryDriverSerialPortInfo(Default.projectCDC.ProjectSettingCDC.Protocol, ref objPort1SerialInterfaceCDC);
                    communicationInterface.InterfaceBaseCDC[i] = objPort1SerialInterfaceCDC;
                }
                else if (communicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                {
                    InterfaceBaseCDC objPort2SerialInterfaceCDC = communicationInterface.InterfaceBaseCDC[i];
                    ConfigurationDataBase.Default.OItypeData.QueryDriverSerialPortInfo(Default.projectCDC.ProjectSettingCDC.Protocol, ref objPort2SerialInterfaceCDC);
                    communicationInterface.InterfaceBaseCDC[i] = objPort2SerialInterfaceCDC;
                }
                else if (communicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                {
                    InterfaceBaseCDC objPort3SerialInterfaceCDC = communicationInterface.InterfaceBaseCDC[i];
                    ConfigurationDataBase.Default.OItypeData.QueryDriverSerialPortInfo(Default.projectCDC.ProjectSettingCDC.Protocol, ref objPort3SerialInterfaceCDC);
                    communicationInterface.InterfaceBaseCDC[i] = objPort3SerialInterfaceCDC;
                }
            }
            Default.projectSettingCDC.CommunicationInterface = communicationInterface;

            return Default.projectSettingCDC;
        }

        //We have changed this condition because some OIType contains only SERIAL1 or SERIAL2 port and IL2021 contains only ETHR port. so we need to set port property like 
        //this to make it work.
        private void SetDefaultInterface(ref CommunicationInterface objCommunicationInterface)
        {
            // The interface type picks which rule applies below: 1 and 3 use the serial rules and
            // 2 the Ethernet rule. Any other value leaves every non-printer entry at
            // E_PROTOCOL_NA.
            byte Interface = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(Default.projectSettingCDC.Protocol);
            objCommunicationInterface.InterfaceType = Interface;
            bool serial1Exist = false;

            // Only the first entry of a comma-separated port list is parsed, so "1,2" gives port
            // 1. A non-numeric value leaves success false, and then no serial entry is matched by
            // port.
            string ports = ConfigurationDataBase.Default.OItypeData.QuerySerialinfoPort(Default.projectSettingCDC.Protocol);
            int port = -1;
            bool success = false;
            if (ports.Contains(","))
            {
                success = int.TryParse(ports.Split(",".ToArray()[0])[0], out port);
            }
            else
            {
                success = int.TryParse(ports, out port);
            }
            for (int i = 0; i < objCommunicationInterface.InterfaceBaseCDC.Count(); i++)
            {
                // Each entry is first reset. Printers get RRi5B when the OI type allows a printer
                // protocol; every other entry gets E_PROTOCOL_NA.
                if (objCommunicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.Printer)
                {
                    objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol =
                           CurrentOITypeHelper.Instance.CurrentOIType.GetProtocolStatusForPrinter() ? eSelectableProtocol.RRi5B : eSelectableProtocol.E_PROTOCOL_NA;
                }
                else
                {
                    objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                }
                if (Interface == 1 || Interface == 3)
                {
                    var serialPort1List = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial1InterfaceItems();
                    var serialPort2List = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial2InterfaceItems();
                    if (objCommunicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                    {
                        // With no serial 1 item list, only port 0 qualifies. With a list, the port
                        // must be one of the numbers GetPortList maps from it: items for RS232C
                        // and 2-wire map to {0, 1}, so port 1 qualifies.
                        if (serialPort1List == null && success && port == 0)
                        {
                            objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.UD_TCE_485;
                            serial1Exist = true;
                        }
                        else if (serialPort1List != null && success && GetPortList(serialPort1List).Contains(port))
                        {
                            objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.UD_TCE_485;
                            serial1Exist = true;
                        }
                    }
                    else if (!serial1Exist && objCommunicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                    {
                        if (serialPort2List == null && success && port == 0)
                        {
                            objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.UD_TCE_485;
                        }
                        else if (serialPort2List != null && success && GetPortList(serialPort2List).Contains(port))
                        {
                            objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.UD_TCE_485;
                        }
                    }
                }
                else if (Interface == 2)
                {
                    if (objCommunicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                    {
                        objCommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol = eSelectableProtocol.UD_TCE_485;
                    }
                }
                if (objCommunicationInterface.InterfaceBaseCDC[i] is EthernetInterfaceCDC)
                {
                    EthernetInterfaceCDC cdc = (EthernetInterfaceCDC)objCommunicationInterface.InterfaceBaseCDC[i];
                    cdc.IPAddress = Helper.FormatAddressToNetworkbyte(CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultIP());
                    cdc.SubNetMask = Helper.FormatAddressToNetworkbyte("255.255.255.0");
                }
            }
        }
        //Common format has been used for string comparison
        private List<int> GetPortList(string[] portList)
        {
            // Each item is compared with localized resource strings, so the items must come from
            // the same resource set. RS232C maps to 0, 2-wire RS485/422 to 1 and 4-wire to 2.
            // Unmatched items are skipped, duplicates repeat, and a null array gives an empty
            // list.
            List<int> type = new List<int>();
            if (portList != null)
            {
                foreach (var item in portList)
                {
                    if (item == XMLResourceManager.Default.GetMLString("WNV_RS232C_50"))
                    {
                        type.Add(0);
                    }
                    else if (item == XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"))
                    {
                        type.Add(1);
                    }
                    else if (item == XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50"))
                    {
                        type.Add(2);
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// Getting input for Host Command Port Extention 
        /// </summary>
        /// <param name="protocol"></param>
        public bool SetHostPortExtensionVisiblity(string protocol)
        {
            // The driver's device table file is registered as an INI profile keyed by its file
            // name, with the full path set as its name. The sections are cleared, re-read and
            // searched for an EXTENSION section only when File.Exists is false for the profile's
            // string form; on every other path the result stays false. Any exception is shown in a
            // message box, and false is returned.
            bool IsVisibilityEnabled = false;
            try
            {
                string excDriverFile = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(protocol);
                if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, Path.GetFileName(excDriverFile)))
                {
                    Configuration.Default.Profiles[Path.GetFileName(excDriverFile)].Name = excDriverFile;
                    if (!File.Exists(Configuration.Default.Profiles[Path.GetFileName(excDriverFile)].ToString()))
                    {
                        Configuration.Default.Profiles[Path.GetFileName(excDriverFile)].Sections.Clear();
                        Configuration.Default.Profiles[Path.GetFileName(excDriverFile)].Read();
                        if (Configuration.Default.Profiles[Path.GetFileName(excDriverFile)].GetSection("EXTENSION") != null)
                        {
                            IsVisibilityEnabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return IsVisibilityEnabled;

        }

        public OperationLogDataCDC LoadOperationLogSettings()
        {
            // Replaces objTextSettingCDC with a new instance and returns the existing operation
            // log settings unchanged.
            objTextSettingCDC = new TextSettingCDC();
            return operationLogDataCDC;
        }

        /// <summary>
        /// loads the global scrip count
        /// </summary>
        /// <returns></returns>
        public List<ProjectScriptCDC> LoadProjectscriptData()
        {
            // Discards any earlier list and builds 16 new scripts, numbered 1 to 16 in order.
            multipleProjectScriptCDC = new List<ProjectScriptCDC>();
            for (int iLoop = 0; iLoop < 16; iLoop++)
            {
                multipleProjectScriptCDC.Add(new ProjectScriptCDC());
                multipleProjectScriptCDC[iLoop].GlobalScriptNumber = iLoop + 1;
            }
            return multipleProjectScriptCDC;
        }

        /// <summary>
        /// loads UserManagerCDC instance
        /// </summary>
        /// <returns></returns>
        public UserManagerCDC LoadUserManagerData()
        {
            // Returns the shared UserManagerCDC instance; nothing is read from disk here.
            return UserManagerCDC.Instance;
        }

        /// <summary>
        /// Each Open method constructs its dialog handler and keeps no reference to it. Errors
        /// during construction are logged rather than thrown.
        /// </summary>
        public void OpenOperationLogSettings()
        {
            try
            {
                OperationLogDlgHandler objOperationLogDlgHandler = new OperationLogDlgHandler(operationLogDataCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        public void OpenGlobalScript()
        {
            try
            {
                // The dialog gets a new list holding the same script objects. Adding or removing
                // entries does not touch the stored list, but changes to the items themselves do.
                GlobalScriptSettingDlgHandler globalscriptDlgHandler = new GlobalScriptSettingDlgHandler(new List<ProjectScriptCDC>(Default.multipleProjectScriptCDC));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Unlike the other Open methods, this one has no try/catch, so an exception from the
        /// handler reaches the caller.
        /// </summary>
        public void OpenSoundSettings()
        {
            SoundSettingsDlgHandler objSoundSettingsDlgHandler = new SoundSettingsDlgHandler();
        }

        public void OpenUserAccounts()
        {
            try
            {
                UserAccountsDialogHandlers objUserAccountsDlgHandler = new UserAccountsDialogHandlers();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        public void OpenProjectSetting(bool isCalledFromStatusBar, int extDeviceComm, bool isCalledFromMemoryCardFolder = false, bool isCalledFromInfoWindow = false)
        {
            try
            {
                // The live projectSettingCDC is passed, not a new instance, together with the
                // caller's flags.
                ProjectSettingDlgHandler projectSettingDlgHandler = new ProjectSettingDlgHandler(Default.projectSettingCDC, isCalledFromStatusBar, extDeviceComm, isCalledFromMemoryCardFolder,isCalledFromInfoWindow);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        public Font GetFont(int fontIndex)
        {
            Font font = null;
            string fontName = string.Empty;
            // Indices 0 and 5 to 7 map to Courier New, and 1 to 4 each map to a different family.
            // Index 8 returns null. Any other index leaves the name empty but still constructs a
            // 10-point Font with it.
            switch (fontIndex)
            {
                case 0:
                    fontName = "Courier New";
                    break;
                case 1:
                    fontName = "MS Gothic";
                    break;
                case 2:
                    fontName = "NSimSun";
                    break;
                case 3:
                    fontName = "MingLiU";
                    break;
                case 4:
                    fontName = "GulimChe";
                    break;
                case 5:
                    fontName = "Courier New";
                    break;
                case 6:
                    fontName = "Courier New";
                    break;
                case 7:
                    fontName = "Courier New";
                    break;
            }

            if (fontIndex != 8)
                font = new Font(fontName, 10f);

            return font;
        }
    }
}
