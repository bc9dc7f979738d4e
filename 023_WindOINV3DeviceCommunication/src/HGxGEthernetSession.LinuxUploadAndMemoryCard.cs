/*
 * Moves project, external-memory and memory-card data between the PC and a Linux-based device over
 * FTP, and checks OS and runtime versions before a download. Each transfer follows one order:
 * generate a time-based user and password and pass them to CMD_LB, then start the thread running
 * SendLoopLF. It then logs into FTPUtility.Instance with the same pair and copies files, stops
 * that thread, sends LD through SendLDIfNecessary and, on some paths, ends with CMD_AH. The FTP
 * connection lives in the shared FTPUtility.Instance, while isAbort, isSendLB, isSendLD, isStopLF
 * and lfThread carry state between these steps and the rest of the session.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV4.LinuxCommunicationUtility;

namespace WindOINV3.DeviceCommunication
{
    internal partial class HGxGEthernetSession : Session
    {
        /// <summary>
        /// Shows an in-progress line and a result line only when IsAutoRunPLC is set; DAPI_LG is
        /// called either way and its result returned.
        /// </summary>
        public bool CMD_LG()
        {
            bool result = false;
            string message = string.Empty;
            bool isAutoRunPLC = m_pCommunicationCDC.IsAutoRunPLC;
            if (isAutoRunPLC)
            {
                message = XMLResourceManager.Default.GetMLString("WNV_LINUX_PLC_AUTORUN");
                ShowListView(message, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            }
            result = m_DeviceAPI.DAPI_LG(m_pCommunicationCDC.IsAutoRunPLC);
            if (isAutoRunPLC)
            {
                ShowResultMessage(message, result);
            }
            return result;
        }

        /// <summary>
        /// 從LINUX上傳專案資料
        /// </summary>
        /// <returns></returns>
        public bool UploadProjectDataFromLinux()
        {
            bool result = true;
            try
            {
                if (!isAbort)
                {
                    // A failed mode change returns at once, before credentials exist or LB is
                    // sent, so no LD is owed.
                    result = ChangeMode(Convert.ToByte(6));
                    if (!result) return result;
                    SetProgressBarManually(70, false);
                    // The same user and password go to CMD_LB and, inside GetProjectDataFromLinux,
                    // to the FTP login, so both must use this one pair.
                    string user = TOTPUtility.GetTimeBasedUser(16);
                    string password = TOTPUtility.TOTPGenerator(15);
                    result = CMD_LB(user, password, true);
                    // If CMD_LB fails nothing further is sent, not even LD, and the method returns
                    // false.
                    if (result)
                    {
                        ShowListView(messageForLinuxTransferData, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
                        result = GetProjectDataFromLinux(user, password);
                        ShowResultMessage(messageForLinuxTransferData, result);

                        // The SendLoopLF thread started in GetProjectDataFromLinux is stopped
                        // before LD is sent, whether or not the transfer succeeded.
                        StopLFThread();
                        SendLDIfNecessary(ref result);
                        // CMD_AH runs only if the transfer and LD both succeeded.
                        result = result ? CMD_AH() : false;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                // The parameterless overload sends LD only if LB went out and LD has not, so an
                // exception after LB still gets a matching LD and one after LD does not send it
                // twice.
                SendLDIfNecessary();
                //Log Error
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
            return result;
        }

        /// <summary>
        /// Gets the project data from linux.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is get project data from linux] [the specified user]; otherwise, <c>false</c>.
        /// </returns>
        private bool GetProjectDataFromLinux(string user, string password)
        {
            bool result = true;
            try
            {
                //Upload znvPath
                string znvPath = CDC.Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.znv");
                // The path is deleted if it already exists so the download writes a fresh file.
                if (File.Exists(znvPath))
                {
                    File.Delete(znvPath);
                }
                // Both paths are stored on the communication CDC; GetExternalMemoryDataFromLinux
                // and GetWebPageDataFromLinux read UploadTemporaryFolderPath to place every
                // downloaded file.
                m_pCommunicationCDC.UploadTemporaryFolderPath = GetTempFolder(m_pCommunicationCDC.m_sProjectPath);
                m_pCommunicationCDC.UploadZNVTempPath = znvPath;

                // Started here and left running even when a later step throws; the caller stops
                // it.
                StartLFThread();
                FTPUtility.Instance.InitialFTPConnectionInfo(m_pCommunicationCDC.m_sCurrentIPAddress, user, password, Encoding.Default, 2539.ToString());
                // The project file comes first, then external memory; an exception in either is
                // logged and turns the result false without running the rest.
                FTPUtility.Instance.DownloadFile("tmp/project.znv", znvPath);

                GetExternalMemoryDataFromLinux();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 從Linux下載External Memory資料
        /// </summary>
        private void GetExternalMemoryDataFromLinux()
        {
            // Each category is fetched only if its check state is E_CHECKED. All land under the
            // temporary upload folder: recipes as .CSV files only, pictures into Lib with no
            // filter, sounds as .wav into SLib.
            string remoteFolder = string.Empty;
            string externalRootFolder = m_DeviceCDC.ExternalFolderPath + "/";
            string tempFolder = m_pCommunicationCDC.UploadTemporaryFolderPath;
            //下載Recipe資料
            if (m_pCommunicationCDC.UploadCFRecipeData == eCheckState.E_CHECKED)
            {
                remoteFolder = externalRootFolder + "RECIPE";
                UploadAllFileByFolder(remoteFolder, tempFolder + Path.DirectorySeparatorChar, new string[] { ".CSV" });
            }
            //下載Picture資料
            if (m_pCommunicationCDC.UploadCFPictureData == eCheckState.E_CHECKED)
            {
                remoteFolder = externalRootFolder + "PICTURE";
                UploadAllFileByFolder(remoteFolder, tempFolder + Path.DirectorySeparatorChar + "Lib");
            }
            //下載Sound資料
            if (CDC.Helper.GetOIType(m_pCommunicationCDC.m_eOIType).IsSoundFileAvailable() && m_pCommunicationCDC.UploadCFSoundData == eCheckState.E_CHECKED)
            {
                // Sound also needs the OI type to support sound files, so a checked box is ignored
                // on types without it.
                remoteFolder = externalRootFolder + "SOUND";
                UploadAllFileByFolder(remoteFolder, tempFolder + Path.DirectorySeparatorChar + "SLib", new string[] { ".wav" });
            }

            //下載Web內容
            if (m_pCommunicationCDC.UploadWebPageDataFromExternalMemory == eCheckState.E_CHECKED)
            {
                GetWebPageDataFromLinux();
            }
        }

        /// <summary>
        /// Gets the web page data from linux.
        /// </summary>
        private void GetWebPageDataFromLinux()
        {
            string webPageRootFolder = string.Empty;
            string viewFolder = string.Empty;

            string imageFolder = string.Empty;
            string settingFirstFolder = string.Empty;
            string settingSecondFolder = string.Empty;
            string imageLampFolder = string.Empty;
            string imageSwitchFolder = string.Empty;
            string imageVideoFolder = string.Empty;

            // InitialAllWebPageFolder fills all eight remote paths; if the external folder, the
            // web page root or the viewer folder is missing on the device, nothing is created or
            // downloaded.
            InitialAllWebPageFolder(ref webPageRootFolder, ref viewFolder, ref imageFolder, ref settingFirstFolder, ref settingSecondFolder, ref imageLampFolder, ref imageSwitchFolder, ref imageVideoFolder);
            if (!IsAllWebPageRootPathExists(webPageRootFolder, viewFolder))
            {
                return;
            }

            // The root and viewer paths serve only the existence check; files come from these five
            // folders.
            var uploadFolderArray = new List<string>();
            uploadFolderArray.Add(settingFirstFolder);
            uploadFolderArray.Add(settingSecondFolder);
            uploadFolderArray.Add(imageLampFolder);
            uploadFolderArray.Add(imageSwitchFolder);
            uploadFolderArray.Add(imageVideoFolder);

            string localRootFolder = m_pCommunicationCDC.UploadTemporaryFolderPath + Path.DirectorySeparatorChar;
            string localWebPageRootFolder = localRootFolder + "WEBPAGE";
            string localViewRootFolder = localWebPageRootFolder + Path.DirectorySeparatorChar + "viewer";
            string localSettingRootFolder = localViewRootFolder + Path.DirectorySeparatorChar + "setting";

            //local端的強制建立WebPage, viewer, Setting資料夾 
            //避免有設定，但遠端 EXT 沒有包含 三層folder
            CreateOrCheckLocalFolder(localWebPageRootFolder);
            CreateOrCheckLocalFolder(localViewRootFolder);
            CreateOrCheckLocalFolder(localSettingRootFolder);

            //local端的\viewer\image不需要建立，該資料可避免 image\image.lamp.0 與 image\image.lamp.0\general 空資料夾

            string localSettingImageFolder = localSettingRootFolder + Path.DirectorySeparatorChar + "image";
            CreateOrCheckLocalFolder(localSettingImageFolder);

            // These local folders are made from the remote paths with ConvertWebPageFolder, the
            // same way each download's target is made.
            string localImageLampFolder = localRootFolder + ConvertWebPageFolder(imageLampFolder);
            // Created ahead of the downloads, so these image folders exist even when their remote
            // folder is missing, unless the WEBPAGE tree is later removed.
            CreateOrCheckLocalFolder(localImageLampFolder);

            string localImageSwitchFolder = localRootFolder + ConvertWebPageFolder(imageSwitchFolder);
            CreateOrCheckLocalFolder(localImageSwitchFolder);

            string localImageVideoFolder = localRootFolder + ConvertWebPageFolder(imageVideoFolder);
            CreateOrCheckLocalFolder(localImageVideoFolder);

            //Download 遠端檔案 
            bool isWebFolderExist = false;
            // Each remote folder is downloaded only if it exists, into the local path
            // ConvertWebPageFolder derives from it, matching the folders created above.
            foreach (string remoteFolder in uploadFolderArray)
            {
                if (FTPUtility.Instance.IsDirectoryExist(CDC.Helper.GetLinuxParentFolderPath(remoteFolder), remoteFolder))
                {
                    UploadAllFileByFolder(remoteFolder, localRootFolder + ConvertWebPageFolder(remoteFolder));
                    isWebFolderExist = true;
                }
            }
            //如果沒有web pageroot 資料夾，則需要刪除剛剛強制建立資料夾
            if(!isWebFolderExist)
            {
                // Reached only when none of the five existed: the whole local WEBPAGE tree built
                // above, image folders included, is removed recursively. If at least one existed,
                // empty folders for the missing ones stay.
                Directory.Delete(localRootFolder + "WEBPAGE", true);
            }
        }

        private string ConvertWebPageFolder(string folderPath)
        {
            // Removes every occurrence of the external folder path plus "/" and turns "/" into
            // "\"; with ExternalFolderPath "E", "E/WEBPAGE/viewer" becomes "WEBPAGE\viewer".
            return folderPath.Replace(m_DeviceCDC.ExternalFolderPath + "/", string.Empty).Replace("/", "\\");
        }

        private bool IsAllWebPageRootPathExists(string webPageRootFolder, string viewFolder)
        {
            bool result = false;
            // Checks the external folder, then the web page root, then the viewer folder, each
            // only if the one before exists and each against its own parent path.
            result = FTPUtility.Instance.IsDirectoryExist(CDC.Helper.GetLinuxParentFolderPath(m_DeviceCDC.ExternalFolderPath), m_DeviceCDC.ExternalFolderPath);
            if (result)
            {
                result = FTPUtility.Instance.IsDirectoryExist(CDC.Helper.GetLinuxParentFolderPath(webPageRootFolder), webPageRootFolder);
            }
            if (result)
            {
                result = FTPUtility.Instance.IsDirectoryExist(CDC.Helper.GetLinuxParentFolderPath(viewFolder), viewFolder);
            }

            return result;
        }

        private bool DownloadDataToCFCardForLinux()
        {
            bool result = true;
            try
            {
                if (result)
                {
                    SetProgressBarManually(70, false);
                    string user = TOTPUtility.GetTimeBasedUser(16);
                    string password = TOTPUtility.TOTPGenerator(15);
                    result = CMD_LB(user, password, false);
                    if (result)
                    {
                        StartLFThread();
                        ShowListView(messageForLinuxTransferData, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
                        result = DownloadCFDetailDataForLinux(user, password);
                        ShowResultMessage(messageForLinuxTransferData, result);
                    }
                    // Unlike the project upload, no mode change comes first, and the thread stop
                    // and LD step run even when CMD_LB failed.
                    StopLFThread();
                    SendLDIfNecessary(ref result);
                    // CMD_AH is skipped when m_byOption is 19 or 31, and whenever an earlier step
                    // failed.
                    if (result && m_pCommunicationCDC.m_byOption != 19 && m_pCommunicationCDC.m_byOption != 31)
                    {
                        result = CMD_AH();
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                SendLDIfNecessary();
                //Log Error
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }

            return result;
        }


        private bool DownloadCFDetailDataForLinux(string user, string password)
        {
            bool result = true;
            try
            {
                // isAbort is checked before each file, so an abort stops between files and files
                // already sent stay on the device.
                for (int i = 0; i < m_pCommunicationCDC.m_arrCFFileNames.Count; i++)
                {
                    if (isAbort)
                    {
                        break;
                    }

                    // Connection info is set again before every file.
                    FTPUtility.Instance.InitialFTPConnectionInfo(m_pCommunicationCDC.m_sCurrentIPAddress, user, password, Encoding.Default, 2539.ToString());
                    DownloadFileToCFCard(m_pCommunicationCDC.m_arrCFFileNames[i]);
                }
            }
            catch (Exception ex)
            {
                // The first file that throws ends the loop; later files are not tried and the
                // method returns false.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                result = false;
            }

            return result;
        }

        private void DownloadFileToCFCard(string filePath)
        {
            bool ignore = false;
            bool shouldCreateCFFolder = true;
            string subFolder = string.Empty;

            // Path.GetExtension keeps the dot, so Remove drops it. A path with no extension gives
            // an empty string and Remove throws, which the caller's catch turns into failure.
            string extensionName = Path.GetExtension(filePath).Remove(0, 1);
            // Each extension selects a remote subfolder under the external folder: CSV to RECIPE;
            // bmp, jpg, jpeg, jpe or jfif to PICTURE; wav to SOUND; mp4 or avi to MOVIE. lst keeps
            // an empty subfolder and skips folder creation; any other extension is skipped without
            // error.
            if ("CSV".Equals(extensionName.ToUpperInvariant()))
            {
                subFolder = "RECIPE";
            }
            else if ("bmp,jpg,jpeg,jpe,jfif".Split(',').Contains(extensionName.ToLowerInvariant()))
            {
                subFolder = "PICTURE";
            }
            else if ("wav".Equals(extensionName.ToLowerInvariant()))
            {
                subFolder = "SOUND";
            }
            else if ("lst".Equals(extensionName.ToLowerInvariant()))
            {
                subFolder = string.Empty;
                shouldCreateCFFolder = false;
            }
            else if ("mp4".Equals(extensionName.ToLowerInvariant()) || "avi".Equals(extensionName.ToLowerInvariant()))
            {
                subFolder = "MOVIE";
            }
            else
            {
                ignore = true;
            }

            if (!ignore)
            {
                subFolder = m_DeviceCDC.ExternalFolderPath + "/" + subFolder;
                string targetPath = subFolder + "/" + Path.GetFileName(filePath);
                if (shouldCreateCFFolder)
                {
                    // Only the one subfolder level is checked and made, with the external folder
                    // passed as its parent.
                    CreateOrCheckFTPFolder(m_DeviceCDC.ExternalFolderPath, subFolder);
                }
                FTPUtility.Instance.UploadFile(targetPath, filePath);
            }
        }

        private bool UploadMemoryCardFileFromLinux()
        {
            bool result = true;
            try
            {
                // There is no abort check or mode change here, since the abort check is inside
                // UploadCFDetailDataForLinux. The stop and LD steps below run whatever CMD_LB
                // returned, and no CMD_AH follows.
                SetProgressBarManually(70, false);
                string user = TOTPUtility.GetTimeBasedUser(16);
                string password = TOTPUtility.TOTPGenerator(15);
                result = CMD_LB(user, password, false);
                if (result)
                {
                    ShowListView(messageForLinuxTransferData, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
                    result = UploadCFDetailDataForLinux(user, password);
                    ShowResultMessage(messageForLinuxTransferData, result);
                }

                StopLFThread();
                SendLDIfNecessary(ref result);
            }
            catch (Exception ex)
            {
                result = false;
                SendLDIfNecessary();
                //Log Error
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }

            return result;
        }

        /// <summary>
        /// Uploads the CF detail data for linux.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is upload CF detail data for linux] [the specified user]; otherwise, <c>false</c>.
        /// </returns>
        private bool UploadCFDetailDataForLinux(string user, string password)
        {
            bool result = true;
            try
            {
                // An abort returns false before the SendLoopLF thread starts or FTP is set up.
                if (isAbort)
                {
                    return false;
                }
                StartLFThread();
                FTPUtility.Instance.InitialFTPConnectionInfo(m_pCommunicationCDC.m_sCurrentIPAddress, user, password, Encoding.Default, 2539.ToString());
                string remoteFolder = string.Empty;
                string externalRootFolder = m_DeviceCDC.ExternalFolderPath + "/";
                // "IP" and the address are appended straight to the project path with no separator
                // added here, so project path "P\" and address X give "P\IPX".
                string localFolder = m_pCommunicationCDC.m_sProjectPath + "IP" + m_pCommunicationCDC.m_sCurrentIPAddress;

                // Alarm logs, data logs, recipes and operation logs all go as .CSV into the same
                // local folder, so a later category replaces an earlier file of the same name;
                // captures and pictures share Lib.
                if (m_pCommunicationCDC.m_CFUploadData.m_bAlarmLogData)
                {
                    remoteFolder = externalRootFolder + "ALARMLOG";
                    UploadAllFileByFolder(remoteFolder, localFolder, new string[] { ".CSV" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bLoggingData)
                {
                    remoteFolder = externalRootFolder + "DATALOG";
                    UploadAllFileByFolder(remoteFolder, localFolder, new string[] { ".CSV" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bRecipeData)
                {
                    remoteFolder = externalRootFolder + "RECIPE";
                    UploadAllFileByFolder(remoteFolder, localFolder, new string[] { ".CSV" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bScreenHardCopyData)
                {
                    remoteFolder = externalRootFolder + "CAPTURE";
                    UploadAllFileByFolder(remoteFolder, localFolder + Path.DirectorySeparatorChar + "Lib");
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bPictureData)
                {
                    remoteFolder = externalRootFolder + "PICTURE";
                    UploadAllFileByFolder(remoteFolder, localFolder + Path.DirectorySeparatorChar + "Lib");
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bOperationData)
                {
                    remoteFolder = externalRootFolder + "OPERATIONLOG";
                    UploadAllFileByFolder(remoteFolder, localFolder, new string[] { ".CSV" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bSoundData)
                {
                    remoteFolder = externalRootFolder + "SOUND";
                    UploadAllFileByFolder(remoteFolder, localFolder + Path.DirectorySeparatorChar + "SLib", new string[] { ".wav" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bMovieFilesData)
                {
                    remoteFolder = externalRootFolder + "MOVIE";
                    UploadAllFileByFolder(remoteFolder, localFolder + Path.DirectorySeparatorChar + "MOVIE", new string[] { ".mp4", ".avi" });
                }
                if (m_pCommunicationCDC.m_CFUploadData.m_bMovieList)
                {
                    // The movie list is read from the external folder itself, taking only .lst
                    // files into MLib.
                    remoteFolder = m_DeviceCDC.ExternalFolderPath;
                    UploadAllFileByFolder(remoteFolder, localFolder + Path.DirectorySeparatorChar + "MLib", new string[] { ".lst" });
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                result = false;
            }

            return result;
        }

        private void CreateOrCheckFTPFolder(string parentPath, string folderPath)
        {
            if (!FTPUtility.Instance.IsDirectoryExist(parentPath, folderPath))
            {
                FTPUtility.Instance.CreateDirectory(folderPath);
            }
        }

        private void CreateOrCheckLocalFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
        }

        private void ShowResultMessage(string message, bool isSuccess)
        {
            // Turns the flag into the OK or FAILED text and passes true as the last ShowListView
            // argument, where the in-progress lines pass false.
            string finalResult = isSuccess ? XMLResourceManager.Default.GetMLString("WNV_OK_1_50") : XMLResourceManager.Default.GetMLString("WNV_FAILED_50");
            ShowListView(message, finalResult, true);
        }

        /// <summary>
        /// Uploads all file.
        /// </summary>
        /// <param name="remoteFolder">The remote folder.
        /// folderPath = ext/webpage/~ 沒有特定副檔名
        /// </param>
        /// <param name="localFolder">The local folder.</param>
        /// <param name="fileFilterArray">The file filter array.</param>
        private void UploadAllFileByFolder(string remoteFolder, string localFolder, string[] fileFilterArray = null)
        {
            string localFile = string.Empty;

            List<string> fileList = FTPUtility.Instance.GetFileListByFolder(remoteFolder);

            // Extensions are compared with their dot and ignoring case, so "a.csv" passes a ".CSV"
            // filter.
            foreach (string file in fileList)
            {
                //if filter is null or file name extesion equals file filter, then continue
                if (fileFilterArray == null || fileFilterArray.Any(filter => (string.Compare(Path.GetExtension(file), filter, true) == 0)))
                {
                    if (CDC.Helper.IsInvalidLinuxFileName(Path.GetFileNameWithoutExtension(file), false))
                    {
                        //ignore invalid name files.
                        continue;
                    }

                    localFile = localFolder + Path.DirectorySeparatorChar + file;
                    // Names such as "..\x" that GetFullPath resolves outside localFolder are
                    // skipped, not written.
                    if (!IsPathInsideFolder(localFolder, localFile))
                    {
                        //ignore files that would be written outside the local folder.
                        continue;
                    }
                    // The local folder is made only once a file qualifies, so a category with no
                    // matching files leaves no empty folder.
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                    // An existing local file is deleted first, so the download replaces it.
                    if (File.Exists(localFile))
                    {
                        File.Delete(localFile);
                    }

                    FTPUtility.Instance.DownloadFile(remoteFolder + "/" + file, localFile);
                }
            }

            // Progress advances once per call, after the whole folder, even when no file matched.
            ShowProgess(UpdateProgress());
        }

        private static bool IsPathInsideFolder(string folder, string path)
        {
            // Appending the separator after trimming stops a sibling with a longer name from
            // matching: folder "C:\A\B" becomes "C:\A\B\", so "C:\A\BC\x" fails while "C:\A\B\x"
            // passes. Case is ignored.
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        private void StartLFThread()
        {
            // Each call makes a new foreground thread running SendLoopLF and overwrites lfThread.
            lfThread = new Thread(() => { this.SendLoopLF(); });
            lfThread.Start();
        }
        private void StopLFThread()
        {
            try
            {
                // isStopLF is set before Join, which blocks until SendLoopLF returns.
                isStopLF = true;
                if (lfThread != null) lfThread.Join();
            }
            finally
            {
                // If Join did not finish, as when it throws, a thread still running or waiting is
                // aborted and the field cleared. After a normal Join the thread is stopped and
                // lfThread keeps its reference.
                if (lfThread != null)
                {
                    if ((lfThread.ThreadState == ThreadState.Running) ||
                        (lfThread.ThreadState == ThreadState.Background) ||
                        (lfThread.ThreadState == ThreadState.WaitSleepJoin))
                    {
                        lfThread.Abort();
                        lfThread = null;
                    }
                }
            }
        }

        private bool CheckOSAndSystemVersionWhenRootfsA()
        {
            bool result = true;
            string message = string.Empty;
            string title = string.Empty;
            ShowProgess(UpdateProgress());

            // Both comparisons take the communication-side version first and the device version
            // second; IsInvalid from either fails the check before any prompt.
            WNVManagerConstants.VersionCompareResult uploadOSVersionResult = CDC.Helper.CompareVersionAABBCCDD(m_pCommunicationCDC.OSVersion, m_DeviceCDC.OSVersion);
            WNVManagerConstants.VersionCompareResult uploadRuntimeVersionResult = CDC.Helper.CompareVersionAABBCCDD(m_pCommunicationCDC.m_sRuntimeVersion, m_DeviceCDC.m_sSystemVersionNo);

            // Only the first matching branch runs, in this order: forced OS download, no OS on the
            // device, IsLess for OS, IsLess for runtime, IsBigger for OS, IsBigger for runtime.
            // When none match, result stays true and neither download flag is set.
            if (WNVManagerConstants.VersionCompareResult.IsInvalid == uploadOSVersionResult || WNVManagerConstants.VersionCompareResult.IsInvalid == uploadRuntimeVersionResult)
            {
                result = false;
            }
            else if (m_pCommunicationCDC.IsDownloadOS)
            {
                // Both flags are set before the prompt, so they stay set even when the user
                // answers No.
                isDownloadRuntime = true;
                isDownloadOS = true;
                title = GetIPAddressErrorMsg(true, comfirmMessageForDownloadOSAndRuntime, ipAddressMessage);

                if (DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, title, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    result = false;
                    // On No, a failed line is shown and isShowDownloadErrorMessage is cleared; the
                    // other confirm branches below do the same.
                    isShowDownloadErrorMessage = false;
                }
            }
            else if (!m_DeviceCDC.IsOSExist)
            {
                title = GetIPAddressErrorMsg(true, messageForLinuxOSDiff, ipAddressMessage);
                if (DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, title, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    result = false;
                    isShowDownloadErrorMessage = false;
                }
                else
                {
                    isDownloadOS = true;
                    isDownloadRuntime = true;
                }
            }
            else if (WNVManagerConstants.VersionCompareResult.IsLess == uploadOSVersionResult)
            {
                // IsLess gives an OK-only error and fails without offering a download.
                message = GetIPAddressErrorMsg(true, messageForLinuxObsoleteOS, ipAddressMessage);
                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, message, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                result = false;
            }
            else if (WNVManagerConstants.VersionCompareResult.IsLess == uploadRuntimeVersionResult)
            {
                message = GetIPAddressErrorMsg(true, messageForLinuxObsoleteRuntime, ipAddressMessage);
                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, message, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                result = false;
            }
            else if (WNVManagerConstants.VersionCompareResult.IsBigger == uploadOSVersionResult)
            {
                title = GetIPAddressErrorMsg(true, messageForLinuxOSDiff, ipAddressMessage);
                if (DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, title, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    result = false;
                    isShowDownloadErrorMessage = false;
                }
                else
                {
                    isDownloadOS = true;
                    isDownloadRuntime = true;
                }
            }
            else if (WNVManagerConstants.VersionCompareResult.IsBigger == uploadRuntimeVersionResult)
            {
                title = GetIPAddressErrorMsg(true, messageForLinuxRuntimeDiff, ipAddressMessage);
                if (DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, title, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    result = false;
                    isShowDownloadErrorMessage = false;
                }
                else
                {
                    // A runtime that compares IsBigger, with the OS equal, sets only
                    // isDownloadRuntime.
                    isDownloadRuntime = true;
                }
            }
            return result;
        }

        private bool CheckOSWhenRootfsB()
        {
            bool result = true;
            // Both downloads are always flagged. The confirmation is asked only when ResetClick is
            // 0; otherwise the result is true without a prompt.
            isDownloadOS = true;
            isDownloadRuntime = true;
            if (m_DeviceCDC.ResetClick == 0)
            {
                string message = GetIPAddressErrorMsg(true, messageForLinuxOSDiff, ipAddressMessage);
                if (DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, message, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    result = false;
                    isShowDownloadErrorMessage = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the LD if necessary.
        /// </summary>
        /// <param name="result">if set to <c>true</c> [result].</param>
        private void SendLDIfNecessary(ref bool result)
        {
            // LD is sent if LB was sent or the step succeeded, and result stays true only when it
            // was true and LD also succeeded. True with a failed LD gives false, while false stays
            // false even if LD succeeds.
            if (isSendLB || result)
            {
                var isExitSuccessfully = CMD_LD();
                result = (result) ? isExitSuccessfully : false;
            }
        }
        private void SendLDIfNecessary()
        {
            // Used from catch blocks: sends LD only when LB went out and LD has not, and ignores
            // LD's result since the caller has already failed.
            if (isSendLB && !isSendLD)
            {
                CMD_LD();
            }
        }
    }
}
