/*
 * Moves files between the project folder on the PC and the device's memory card over the Ethernet
 * session. It reads card files into folders under the project path, sends project, driver, runtime
 * and font files to the card, and sends or fetches single files. Each command wraps one or more
 * m_DeviceAPI DAPI_* exchanges in a short retry loop: isAbort is checked before each attempt, and
 * after a failed call it retries only when m_DeviceCDC.m_byACKOrNAK is 21, waiting between
 * attempts. Data passes through the shared m_DeviceCDC fields. A local file is loaded with
 * FileOperations in Open mode before it is sent, a received file is written with Create mode
 * afterwards, and the byte buffer is cleared once an exchange is done. Multi-file reads loop until
 * m_bLastFileToProcess is true, and results are reported through ShowListView and the progress
 * calls.
 */
using System;
using System.IO;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.CDC;
using WindLDR.Globals.Enums;
using WindOINV3.DeviceCommunication.HELPERs;

namespace WindOINV3.DeviceCommunication
{
    internal partial class HGxGEthernetSession : Session
    {
        #region SEQUENCE

        /// <summary>
        /// This function gets all the files in a specific CF location
        /// gh
        /// </summary>
        /// <param name="a_byDataType"></param>
        /// <returns></returns>
        private bool CMD_GH(byte a_byDataType)
        {
            // After the loop this holds only the result for the last file handled, or false after
            // an abort or a refused save. It is not a combined result over all files.
            bool bStatus = false;
            // Cleared before the loop because the loop condition reads this flag. A true value
            // left from an earlier transfer would end the loop before any request is made.
            m_DeviceCDC.m_bLastFileToProcess = false;

            string completefilepath = string.Empty;

            string sIPLocation = string.Concat(Path.DirectorySeparatorChar, "IP", m_pCommunicationCDC.m_sCurrentIPAddress, Path.DirectorySeparatorChar);
            // Each pass requests one file. The loop ends when the flag, read after the DAPI_GH
            // exchange, becomes true, or when an abort is requested.
            while (!(m_DeviceCDC.m_bLastFileToProcess == true))
            {
                // Released before each request so the previous file's bytes do not remain in the
                // shared buffer for this pass.
                m_DeviceCDC.m_pByteBuffer = null;

                ShowFileProgess(0, string.Empty, true, 100);
                // Makes up to three attempts. A failed call is retried only when m_byACKOrNAK is
                // 21, and any other failure stops at once. For example: fail with 21, fail with
                // 21, then succeed gives two 3 s waits and a true status.
                for (int i = 0; i < 3; i++)
                {
                    // Abort on request
                    if (isAbort)
                    {
                        // An abort here only leaves the retry loop. The same check after the loop
                        // is what ends the outer file loop.
                        EthernetDeviceAPI.m_bExecuteOnce = false;
                        bStatus = false;
                        System.Threading.Thread.Sleep(6000);
                        break;
                    }
                    bStatus = m_DeviceAPI.DAPI_GH(a_byDataType);
                    if (bStatus == true)
                    {
                        break;
                    }
                    if (m_DeviceCDC.m_byACKOrNAK != 21)
                    {
                        break;
                    }
                    else
                    {
                        // The static m_bExecuteOnce on EthernetDeviceAPI is reset before the next
                        // attempt. Being static, it is shared by every session, not just this one.
                        EthernetDeviceAPI.m_bExecuteOnce = false;
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                // Abort on request
                if (isAbort)
                {
                    EthernetDeviceAPI.m_bExecuteOnce = false;
                    bStatus = false;
                    System.Threading.Thread.Sleep(6000);
                    break;
                }

                // Checked after the attempts. Once the flag is set, no file name is processed, the
                // file progress is hidden, and the status from that final call is returned.
                if (m_DeviceCDC.m_bLastFileToProcess == true)
                {
                    ShowFileProgess(0, string.Empty, false, 100);
                    break;
                }

                // The local target is chosen by the extension (compared case-insensitively) and by
                // a_byDataType. Where a branch has two path assignments, the IP-folder one comes
                // second and overwrites the first. So an editor actor always gets the IP
                // subfolder.
                string fileName = m_DeviceCDC.m_sCFFileName;
                string folderName = string.Empty;

                // CSV files go straight into the project path or its IP subfolder. Unlike the
                // other branches, this one creates no directory.
                if (string.Compare(Path.GetExtension(fileName), ".CSV", true) == 0)
                {
                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + fileName;
                    }
                    else
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + fileName;
                    }
                }
                else if (string.Compare(Path.GetExtension(fileName), ".wav", true) == 0)
                {
                    if (!m_bIsCalledFromUploadCFData)
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + @"SLib" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + @"SLib" + Path.DirectorySeparatorChar;
                    }

                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"SLib" + Path.DirectorySeparatorChar + fileName;

                        folderName = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"SLib" + Path.DirectorySeparatorChar;
                    }
                    if (!Directory.Exists(folderName)) Directory.CreateDirectory(folderName);    // If not exists, then creates new one.
                }
                else if (string.Compare(Path.GetExtension(fileName), ".lst", true) == 0)
                {
                    if (!m_bIsCalledFromUploadCFData)
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + @"MLib" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + @"MLib" + Path.DirectorySeparatorChar;
                    }

                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"MLib" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"MLib" + Path.DirectorySeparatorChar;
                    }
                    if (!Directory.Exists(folderName)) Directory.CreateDirectory(folderName);    // If not exists, then creates new one.


                }
                else if ((string.Compare(Path.GetExtension(fileName), ".mp4", true) == 0 ||
                            string.Compare(Path.GetExtension(fileName), ".avi", true) == 0)
                            
                                         && a_byDataType == DataBlock.DataType_MovieDir)
                {
                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"MOVIE" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"MOVIE" + Path.DirectorySeparatorChar;
                    }
                    if (!Directory.Exists(folderName)) Directory.CreateDirectory(folderName);    // If not exists, then creates new one.

                }
                else if (string.Compare(Path.GetExtension(fileName), ".mp4", true) == 0
                                         && a_byDataType == DataBlock.DataType_RecordingDir)
                {
                    if (!m_bIsCalledFromUploadCFData)
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + @"Record" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + @"Record" + Path.DirectorySeparatorChar;
                    }

                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"Record" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"Record" + Path.DirectorySeparatorChar;
                    }
                    if (!Directory.Exists(folderName)) Directory.CreateDirectory(folderName);    // If not exists, then creates new one.

                }


                else
                {
                    if (!m_bIsCalledFromUploadCFData)
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + "Lib" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + "Lib" + Path.DirectorySeparatorChar;
                    }

                    if (m_pCommunicationCDC.m_eActor == eActor.eEditor || (m_bIsCalledFromUploadCFData))
                    {
                        completefilepath = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"Lib" + Path.DirectorySeparatorChar + fileName;
                        folderName = m_pCommunicationCDC.m_sProjectPath + sIPLocation + @"Lib" + Path.DirectorySeparatorChar;
                    }
                    if (!Directory.Exists(folderName)) Directory.CreateDirectory(folderName);    // If not exists, then creates new one.

                }

                // Only data types 3, 6, 9, 128, RecordingDir and MovieDir add the local path to
                // m_arrCFFileNames. Files of other types are still saved but not listed. For
                // example, a_byDataType 6 with "A.CSV" adds its path.
                bool bAddFileName = false;
                switch (a_byDataType)
                {
                    case 3:
                    case 6:
                    case 9:
                    case 128: { bAddFileName = true; break; }
                    default:
                        {
                            bAddFileName = (a_byDataType == DataBlock.DataType_RecordingDir || a_byDataType == DataBlock.DataType_MovieDir);
                            break;
                        }
                }
                // An empty file name is never added to the list, even for a listed data type.
                if (bAddFileName && !string.IsNullOrEmpty(fileName))
                {
                    m_pCommunicationCDC.m_arrCFFileNames.Add(completefilepath);
                }
                // The file is written only when the exchange succeeded and the built path resolves
                // inside the project folder. A name with ".." segments that climbs out, or a path
                // still empty, is marked as failed instead.
                if (bStatus == true && IsPathUnderFolder(completefilepath, m_pCommunicationCDC.m_sProjectPath))
                {
                    bStatus = FileOperations(completefilepath, FileMode.Create, false);
                }
                else
                {
                    bStatus = false;

                }
                // The entry is shown first without a result, then shown again with the OK or
                // failed text.
                ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), string.Empty, false);
                if (bStatus == false)
                {
                    // On failure the received data is dropped, so it does not stay in the shared
                    // buffer.
                    m_DeviceCDC.m_pByteBuffer = null;
                    ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), progressFailed, true);
                }
                else
                {
                    ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), progressOk, true);
                }



                ShowFileProgess(0, string.Empty, false, 100);
            }

            // Overall progress advances only when the last handled file succeeded.
            if (bStatus == true)
            {
                ShowProgess(UpdateProgress());
            }
            return (bStatus);
        }

        /// <summary>
        /// Writes data to the memory card: it first confirms the card is usable, optionally sends
        /// individual files through CMD_GG_EX, then calls DownloadFilesToExternalMemory. Both
        /// failure exits clear m_bAckGG.
        /// </summary>
        private bool CMD_GG()
        {
            bool bStatus = true;
            // Fails fast, without any transfer, when no usable card is reported after the polling
            // in IsExternalMemoryEnable.
            if (IsExternalMemoryEnable() == false)
            {
                ShowListView(downloadingTheDataToMemoryCard, progressFailed, false);
                m_bAckGG = false;
                bStatus = false;
                return (bStatus);
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_MEMORY_CARD_50"), XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), false);

                ShowFileProgess(0, string.Empty, true, 100);

                // MainDir is the default. It is switched to Runtime only in simulation-download
                // mode.
                byte byFolder = DataBlock.DataType_MainDir;


                // In DataDownloadSimulation mode, files are sent one at a time in this order:
                // project files, drivers, the runtime if forced, and the optional font. The first
                // failure skips everything after it. The device name gets a "PROJECT", "DRIVER",
                // "SYSTEM" or "FONT" prefix joined by a backslash.
                if (m_pCommunicationCDC.m_byOption == (byte)Communication.DataDownloadSimulation)
                {
                    byFolder = DataBlock.DataType_Runtime;

                    int nFileCount = m_pCommunicationCDC.m_arrFileNames.Count;
                    // The last-file flag is true only for the final project entry. For example,
                    // with three entries it is set when j is 2.
                    for (int j = 0; j < nFileCount; j++)
                    {
                        string frontSlash = "\\";
                        string actualFile = m_pCommunicationCDC.m_sProjectPath + m_pCommunicationCDC.m_arrFileNames[j];
                        // For example, the entry "Main.dat" is read from project path + "Main.dat"
                        // and stored on the device as "PROJECT\Main.dat".
                        string projectFile = "PROJECT" + frontSlash + m_pCommunicationCDC.m_arrFileNames[j];

                        // Set this process is last file process.
                        m_DeviceCDC.m_bLastFileToProcess = (j == nFileCount - 1);
                        bStatus = CMD_GG_EX(actualFile, projectFile, byFolder);
                        if (bStatus == false)
                        {
                            break;
                        }
                    }

                    if (bStatus == true)
                    {
                        string frontSlash = "\\";

                        char[] pSeparator = { Path.DirectorySeparatorChar };
                        char[] sFullDriverName = new char[3];
                        char[] sDriverDrive = new char[256];
                        char[] driverFileName = new char[256];
                        String sDriverExtension;
                        String sDriverProjectFileName;

                        // Only the driver's file name and extension reach the device name. For
                        // example, "C:\Drv\X.bin" is stored as "DRIVER\X.bin".
                        foreach (string item in m_pCommunicationCDC.m_sDriverFilePath)
                        {
                            driverFileName = Path.GetFileNameWithoutExtension(item).ToCharArray();
                            sDriverExtension = Path.GetExtension(item);
                            sDriverDrive = Path.GetPathRoot(item).TrimEnd(pSeparator).ToCharArray();
                            String pFolderPointer = Path.GetDirectoryName(item);
                            String sFolder = pFolderPointer.Substring(item.IndexOf(Path.VolumeSeparatorChar) + 1);
                            sFolder = String.Concat(sFolder, Path.DirectorySeparatorChar);
                            sFullDriverName = sFolder.ToCharArray();                            
                            sDriverProjectFileName = String.Concat("DRIVER" + frontSlash + new String(driverFileName) + sDriverExtension);

                            bStatus = CMD_GG_EX(item, sDriverProjectFileName, byFolder);
                            if (bStatus == false)
                            {
                                break;
                            }
                        }

                        if (bStatus == true)
                        {
                            // The runtime file is sent only when m_bForceRuntime is set, under the
                            // "SYSTEM" prefix.
                            if (m_pCommunicationCDC.m_bForceRuntime)
                            {
                                driverFileName = Path.GetFileNameWithoutExtension(m_pCommunicationCDC.m_sRuntimeFilePath).ToCharArray();
                                sDriverExtension = Path.GetExtension(m_pCommunicationCDC.m_sRuntimeFilePath);
                                sDriverDrive = Path.GetPathRoot(m_pCommunicationCDC.m_sRuntimeFilePath).TrimEnd(pSeparator).ToCharArray();
                                String pFolderPointer = Path.GetDirectoryName(m_pCommunicationCDC.m_sRuntimeFilePath);
                                String sFolder = pFolderPointer.Substring(m_pCommunicationCDC.m_sRuntimeFilePath.IndexOf(Path.VolumeSeparatorChar) + 1);
                                sFolder = String.Concat(sFolder, Path.DirectorySeparatorChar);
                                sFullDriverName = sFolder.ToCharArray();
                                sDriverProjectFileName = String.Concat("SYSTEM" + frontSlash + new String(driverFileName) + sDriverExtension);
                                bStatus = CMD_GG_EX(m_pCommunicationCDC.m_sRuntimeFilePath, sDriverProjectFileName, byFolder);
                            }
                        }

                        if (bStatus == true)
                        {
                            // The font file is sent only when m_bDownloadOptionalFont is set,
                            // under the "FONT" prefix.
                            if (m_pCommunicationCDC.m_bDownloadOptionalFont)
                            {
                                driverFileName = Path.GetFileNameWithoutExtension(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath).ToCharArray();
                                sDriverExtension = Path.GetExtension(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath);
                                sDriverDrive = Path.GetPathRoot(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath).TrimEnd(pSeparator).ToCharArray();
                                String pFolderPointer = Path.GetDirectoryName(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath);
                                String sFolder = pFolderPointer.Substring(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath.IndexOf(Path.VolumeSeparatorChar) + 1);
                                sFolder = String.Concat(sFolder, Path.DirectorySeparatorChar);
                                sFullDriverName = sFolder.ToCharArray();
                                sDriverProjectFileName = String.Concat("FONT" + frontSlash + new String(driverFileName) + sDriverExtension);
                                bStatus = CMD_GG_EX(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath, sDriverProjectFileName, byFolder);
                            }
                        }
                    }
                }
                else
                {
                    // Outside simulation mode no single files are sent here; the method goes
                    // straight to the bulk transfer below.
                    byFolder = DataBlock.DataType_MainDir;
                }

                try
                {

                    // Because of the short-circuit, the bulk transfer runs only when every earlier
                    // step succeeded. An exception from it is logged and counts as failure.
                    bStatus = bStatus && DownloadFilesToExternalMemory();

                }
                catch (Exception ex)
                {
                    bStatus = false;
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }


                // An abort turns even a completed transfer into a failure.
                if (isAbort)
                    bStatus = false;

                // Failure clears m_bAckGG. Success leaves it as it was.
                if (bStatus == false)
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_MEMORY_CARD_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    m_bAckGG = false;
                }
                else
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_CONNECTED_OI_UNIT_50"), XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50"), false);
                }

                ShowFileProgess(0, string.Empty, false, 100);
                return (bStatus);
            }
        }

        /// <summary>
        /// Polls the card state with CMD_GE(true) up to three times, reading m_TargetCFInfoCDC
        /// after each poll. Not inserted or unformatted waits 30 s and polls again, with no wait
        /// after the third try, so the worst case is two waits (60 s) and then false. Any other
        /// status counts as usable.
        /// </summary>
        private bool IsExternalMemoryEnable()
        {
            bool bStatus = false;
            for (int i = 0; i < 3; i++)
            {
                CMD_GE(true);

                if (m_DeviceCDC.m_TargetCFInfoCDC.Status == CompactFlashInfo.CF_NOT_INSERTED ||
                        m_DeviceCDC.m_TargetCFInfoCDC.Status == CompactFlashInfo.CF_UNFORMATTED)
                {
                    if (i >= 2)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(30000);
                    }
                }
                else
                {
                    bStatus = true;
                    break;
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Returns true only when filePath resolves to a location inside baseFolder. An empty base
        /// means the current directory.
        /// </summary>
        private static bool IsPathUnderFolder(string filePath, string baseFolder)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops sibling names from matching. Base "C:\Proj" becomes
            // "C:\Proj\", so "C:\Project2\a.csv" is refused while "C:\Proj\Lib\a.csv" passes. The
            // base folder itself is also refused.
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." first, so "C:\Proj\..\x.csv" becomes "C:\x.csv" and is
            // refused. The comparison ignores case.
            return Path.GetFullPath(filePath).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        #endregion


        #region REQUEST COMMAND OUTPUT SEQUENCEs

        /// <summary>
        /// Sends one local file, described by downloadFileInformation, to the device: it loads
        /// FullPath with FileOperations in Open mode, then makes up to three DAPI_GO attempts.
        /// </summary>
        public override bool CMD_GO_EX(DownloadUploadFileInformationCDC downloadFileInformation)
        {
            bool bStatus = false;
            String sTemp = string.Empty;

            Char[] sFolder = new Char[256];
            Char[] sFile = new Char[256];
            // The display text uses the name without extension followed by the sFolder characters,
            // which hold the extension. For example, "Data.csv" shows as "Data.csv...".
            sFile = Path.GetFileNameWithoutExtension(downloadFileInformation.FileOrFolderName).ToCharArray();
            sFolder = Path.GetExtension(downloadFileInformation.FileOrFolderName).ToCharArray();
            String pFolderPointer = Path.GetDirectoryName(downloadFileInformation.FolderPath);
            String sFolderString = pFolderPointer.Substring(downloadFileInformation.FileOrFolderName.IndexOf(Path.VolumeSeparatorChar) + 1);
            sFolderString = String.Concat(sFolderString, Path.DirectorySeparatorChar);
            sTemp = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_FILE_50");
            sTemp += " ";
            sTemp += new String(sFile);
            sTemp += new String(sFolder);
            sTemp += "...";


            ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(UpdateProgress());


            try
            {

                // If the file cannot be loaded, no DAPI_GO attempt is made and the entry is
                // reported as failed.
                bStatus = FileOperations(downloadFileInformation.FullPath, FileMode.Open, false);


                if (bStatus == true)
                {
                    // The transfer is marked as not compressed before sending.
                    m_DeviceCDC.m_bCompressedFile = false;
                    if (bStatus == true)
                    {

                        // Makes up to three attempts, with an abort check before each. A failure
                        // with m_byACKOrNAK 21 waits 3 s and retries; any other failure stops at
                        // once.
                        for (int i = 0; i < 3; ++i)
                        {
                            // Abort on request
                            if (isAbort)
                            {
                                bStatus = false;
                                break;
                            }

                            bStatus = m_DeviceAPI.DAPI_GO(downloadFileInformation);
                            if (bStatus == true)
                            {
                                break;
                            }
                            else if (m_DeviceCDC.m_byACKOrNAK != 21)
                            {
                                break;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(3000);
                            }
                        }
                    }
                    // The buffer and its size are reset together after the exchange, whether it
                    // succeeded or not.
                    if (m_DeviceCDC.m_pByteBuffer != null)
                    {
                        m_DeviceCDC.m_pByteBuffer = null;
                        m_DeviceCDC.m_dwSizeOfByteBuffer = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception while loading or sending is logged and reported as a failure of
                // this file.
                bStatus = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }


            if (bStatus == false)
            {
                ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                m_DeviceCDC.m_pByteBuffer = null;
            }
            else
            {
                ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
            }
            return (bStatus);
        }

        /// <summary>
        /// Get the current status of the OI-Unit
        /// </summary>
        /// <param name="sourceFolderPath"></param>
        /// <returns></returns>
        public override bool CMD_GK(String sourceFolderPath)
        {
            bool bStatus = false;

            // The result comes straight from DAPI_GK, with no retry, abort check or progress
            // output.
            bStatus = m_DeviceAPI.DAPI_GK(sourceFolderPath);
            
            return (bStatus);
        }

        /// <summary>
        /// Sends the list of files for downloading.
        /// </summary>
        /// <param name="sourceFolderPath"></param>
        /// <returns></returns>
        public override bool CMD_GL(String sourceFolderPath, string fileListID)
        {
            bool bStatus = true;

            // DAPI_GL is called FileCount times with the same arguments, and only the last result
            // is returned. A FileCount of 0 returns true without any call; a FileCount of 3 makes
            // three calls.
            for (int i = 0; i < m_DeviceCDC.FileCount; i++)
            {
                bStatus = m_DeviceAPI.DAPI_GL(sourceFolderPath, fileListID);
            }

            return (bStatus);
        }

        /// <summary>
        /// Fetches one card file named by fileInformationCDC, then saves it into the matching
        /// subfolder under the project path and lists that local path.
        /// </summary>
        public override bool CMD_GP(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            string completefilepath = string.Empty;

            bool bStatus = false;
            m_DeviceCDC.m_pByteBuffer = null;

            // Cleared so the receive loop runs at least once.
            m_DeviceCDC.m_bLastFileToProcess = false;

            while (!(m_DeviceCDC.m_bLastFileToProcess == true))
            {
                ShowFileProgess(0, string.Empty, true, 100);
                // Makes up to three attempts. Success resets the error code to 0 and marks the
                // status true.
                for (int i = 0; i < 3; i++)
                {
                    // Abort on request
                    if (isAbort)
                    {
                        EthernetDeviceAPI.m_bExecuteOnce = false;
                        bStatus = false;
                        System.Threading.Thread.Sleep(6000);
                        
                        break;
                    }

                    if (m_DeviceAPI.DAPI_GP(fileInformationCDC))
                    {
                        m_DeviceCDC.m_uiErrorCode = 0;
                        bStatus = true;
                        break;
                    }


                    // Memory info is cleared after every failed call, before deciding whether to
                    // retry.
                    m_DeviceAPI.ClearMemoryInfo();
                    if (m_DeviceCDC.m_byACKOrNAK != 21)                     
                    {
                        break;
                    }
                    else
                    {
                        // With 21, the error code picks the next step. RECEIVE_CFDATA_ERROR waits
                        // 3 s and retries. NO_SUCH_FILE sets the last-file flag, ending the outer
                        // loop with a false status. Any other code retries at once.
                        if (m_DeviceCDC.m_uiErrorCode == (uint)CommonUtilities.EERROR_CODE.RECEIVE_CFDATA_ERROR)
                        {
                            EthernetDeviceAPI.m_bExecuteOnce = false;
                            System.Threading.Thread.Sleep(3000);
                        }
                        else if (m_DeviceCDC.m_uiErrorCode == (uint)CommonUtilities.EERROR_CODE.NO_SUCH_FILE)
                        {
                            m_DeviceCDC.m_bLastFileToProcess = true;
                            break;
                        }
                    }
                }
                // An abort ends the receive loop. A local entry is still made below if a file name
                // was recorded.
                if (isAbort)
                {
                    break;
                }
            }

            if (bStatus == true)
            {
                ShowFileProgess(0, string.Empty, false, 100);
            }

            // Nothing is saved or listed unless a file name was recorded for the exchange.
            if (string.IsNullOrEmpty(m_DeviceCDC.m_sCFFileName) == false)
            {
                string folderName = string.Empty;

                //This string stores the folder adress from the CF ( M:\xx )
                string sFrontSlashReplaced = fileInformationCDC.FolderPath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                // Substring uses the original FolderPath length. This is valid because replacing
                // one character with another keeps the length. It drops only the leading
                // separator.
                sFrontSlashReplaced = sFrontSlashReplaced.Substring(1, fileInformationCDC.FolderPath.Length - 1);

                // FolderPath must begin with one separator, then CFAccessFolder, then another
                // separator. For example, "/CF/Data" becomes "\CF\Data", then "CF\Data". If
                // CFAccessFolder were "CF", removing 3 characters leaves "Data", so "a.bin" goes
                // to project path + "Data\a.bin".
                completefilepath = m_pCommunicationCDC.m_sProjectPath + sFrontSlashReplaced.Remove(0, m_pCommunicationCDC.CFAccessFolder.Length + 1) +
                                                        Path.DirectorySeparatorChar +
                                                        fileInformationCDC.FileOrFolderName;

                folderName = m_pCommunicationCDC.m_sProjectPath + sFrontSlashReplaced.Remove(0, m_pCommunicationCDC.CFAccessFolder.Length + 1) + Path.DirectorySeparatorChar;

                if (!Directory.Exists(folderName))
                    Directory.CreateDirectory(folderName);    // If not exists, then creates new one.

                // The path is listed before saving, so it is added even when the exchange failed.
                m_pCommunicationCDC.m_arrCFFileNames.Add(completefilepath);

                if (bStatus == true)
                {
                    // The received data is written only after a successful exchange. A failed
                    // write turns the result into failure.
                    if (FileOperations(completefilepath, FileMode.Create, false))
                    {
                        bStatus = true;
                    }
                    else
                    {
                        bStatus = false;
                    }
                }
                else
                {
                    bStatus = false;
                }
                ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), string.Empty, false);

                if (bStatus == false)
                {
                    m_DeviceCDC.m_pByteBuffer = null;
                    ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), progressFailed, true);
                }
                else
                {
                    ShowListView(uploadProgressUploadingFile + Path.GetFileName(completefilepath), progressOk, true);
                }

                ShowFileProgess(0, string.Empty, false, 100);

                // Overall progress advances only when the file was both received and saved.
                if (bStatus == true)
                {
                    ShowProgess(UpdateProgress());
                }
            }
            return bStatus;
        }

        public override bool CMD_GB(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            // A direct pass-through to DAPI_GB, with no retry, abort check or list output.
            return m_DeviceAPI.DAPI_GB(fileInformationCDC);
        }

        public override bool CMD_GM(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            // A direct pass-through to DAPI_GM, with no retry, abort check or list output.
            return m_DeviceAPI.DAPI_GM(fileInformationCDC);
        }

        /// <summary>
        /// Sends one local file to the card into the area chosen by a_byFolder. CMD_GG calls it for
        /// each file in simulation mode.
        /// </summary>
        public override bool CMD_GG_EX(String a_sActualFilename, String a_sStoringFileName, byte a_byFolder)
        {
            bool bStatus = false;

            Char[] sFile = Path.GetFileNameWithoutExtension(a_sActualFilename).ToCharArray();
            Char[] sExtension = Path.GetExtension(a_sActualFilename).ToCharArray();

            String sTemp = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_FILE_50");
            sTemp += " ";
            // In simulation mode the list shows the prefixed storing name, for example
            // "DRIVER\X.bin". Otherwise it shows the plain file name.
            if (m_pCommunicationCDC.m_byOption == (byte)Communication.DataDownloadSimulation)
            {
                sTemp += a_sStoringFileName;
            }
            else
            {
                sTemp += new String(sFile);
                sTemp += new String(sExtension);
            }
            sTemp += "...";

            ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(UpdateProgress());

            try
            {
                // The local file is loaded first. If that fails, nothing is sent and the entry is
                // reported as failed.
                bStatus = FileOperations(a_sActualFilename, FileMode.Open, false);

                if (bStatus == true)
                {
                    String sFileName = new String(sFile) + new String(sExtension);
                    m_DeviceCDC.m_bCompressedFile = false;

                    // Makes up to four attempts, with an abort check before each. Only a failure
                    // with m_byACKOrNAK 21 is retried, after a 3 s wait.
                    for (int i = 0; i < 4; ++i)
                    {
                        // Abort on request
                        if (isAbort)
                        {
                            bStatus = false;
                            break;
                        }

                        // The name sent is the prefixed storing name in simulation mode, for
                        // example "PROJECT\Main.dat". Otherwise it is just the file name and
                        // extension, for example "Main.dat".
                        if (m_pCommunicationCDC.m_byOption == (byte)Communication.DataDownloadSimulation)
                        {
                            bStatus = m_DeviceAPI.DAPI_GG(a_sStoringFileName, a_byFolder);
                        }
                        else
                        {
                            bStatus = m_DeviceAPI.DAPI_GG(sFileName, a_byFolder);
                        }

                        if (bStatus == true || m_DeviceCDC.m_byACKOrNAK != 21)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(3000);
                    }

                    // The buffer and its size are reset after the exchange, whatever the outcome.
                    if (m_DeviceCDC.m_pByteBuffer != null)
                    {
                        m_DeviceCDC.m_pByteBuffer = null;
                        m_DeviceCDC.m_dwSizeOfByteBuffer = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                bStatus = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            // A failure also drops the buffer, and the list entry is updated with the failed or OK
            // text.
            if (bStatus == false)
            {
                ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                m_DeviceCDC.m_pByteBuffer = null;
            }
            else
            {
                ShowListView(sTemp, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
            }
            return (bStatus);
        }


        #endregion
    }
}
